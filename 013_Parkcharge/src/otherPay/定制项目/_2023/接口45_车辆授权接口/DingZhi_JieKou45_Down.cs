/*
 * Runs an HTTP listener that takes vehicle authorization changes pushed by an upstream platform
 * and applies them to the local parking database. Start builds the prefix from configuration and
 * arms the first asynchronous accept. Each Result callback re-arms the next accept before it
 * handles its own request, so the listener keeps serving until Stop stops it and clears the shared
 * field. HandleRequest reads the body under a shared lock, routes on the last URL segment, and
 * turns the ResultInfo it gets back into the JSON reply; only "plateOperation" is routed.
 * plateOperation walks the "data" array and, per element, creates or updates a person and plate
 * (opType 1 or 2) or deletes a plate and possibly its person (opType 3).
 */
using Park_common.logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using Park_manage_dao.plate;
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

namespace Park_charge.otherPay.定制项目._2023.接口45_车辆授权接口
{
    /// <summary>
    /// 此类用于监听上端平台下发数据
    /// </summary>
    class DingZhi_JieKou45_Down
    {
        /// <summary>
        /// The one listener shared by Start, Stop and every Result callback; Stop sets it back to
        /// null.
        /// </summary>
        private static HttpListener httpServer;
        /// <summary>
        /// 启动http监听服务
        /// </summary>
        public static void Start()
        {
            try
            {
                httpServer = new HttpListener();
                String httpUrl = "http://" + ParkConfig.ParkServer_DingZhi_JieKou45_IPAddress + ":" + ParkConfig.ParkServer_DingZhi_JieKou45_Port + "/";
                httpServer.Prefixes.Add(httpUrl);
                httpServer.Start();
                // Arms only the first accept; every later accept is armed from inside Result.
                httpServer.BeginGetContext(new AsyncCallback(Result), httpServer);
                NetWorkLog.Save("HTTP服务端初始化完毕，正在等待客户端请求---> " + httpUrl);
            }
            catch (Exception ex)
            {
                // Any start failure is only logged, and the listener is left not listening, so no
                // requests are served.
                NetWorkLog.Save("HTTP服务端初始化异常：" + ex.Message);
            }
        }

        /// <summary>
        /// 停止http监听服务
        /// </summary>
        public static void Stop()
        {
            try
            {
                // Stop is called only while listening; any exception during shutdown is swallowed,
                // and the field is cleared either way.
                if (httpServer != null && httpServer.IsListening)
                {
                    httpServer.Stop();
                }
                httpServer = null;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Serializes every HandleRequest call, so concurrent callbacks read bodies and write to
        /// the database one at a time. Within this process, this also keeps the MAX(pNumber)+1 and
        /// MAX(cNumber)+1 numbering in plateOperation from interleaving.
        /// </summary>
        static readonly object SequenceLock = new object();

        /// <summary>
        /// SQL字符串值转义
        /// </summary>
        /// <param name="value">原始值</param>
        /// <returns></returns>
        private static String SqlValue(String value)
        {
            // Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. a'b
            // becomes a''b; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 请求回调方法
        /// </summary>
        /// <param name="ar"></param>
        private static void Result(IAsyncResult ar)
        {
            try
            {
                // Once Stop has run, the callback does no further work.
                if (httpServer.IsListening)
                {
                    try
                    {
                        // Re-arming comes before EndGetContext so the next request can be accepted
                        // while this one is processed. A failure here is ignored, and no further
                        // requests are accepted after it.
                        httpServer.BeginGetContext(new AsyncCallback(Result), httpServer);
                    }
                    catch (Exception ex)
                    {

                    }

                    String guid = Guid.NewGuid().ToString();
                    Console.ForegroundColor = ConsoleColor.White;


                    // Completes the accept that ar represents; if it throws, the outer catch only
                    // logs the message.
                    HttpListenerContext context = httpServer.EndGetContext(ar);
                    HttpListenerRequest request = context.Request;
                    HttpListenerResponse response = context.Response;
                    // Every reply, error strings included, is labelled as UTF-8 JSON.
                    context.Response.ContentType = "application/json;charset=UTF-8";
                    context.Response.AddHeader("Content-type", "application/json");//添加响应头信息
                    context.Response.ContentEncoding = Encoding.UTF8;
                    String returnObj = null;
                    // A non-POST request gets a plain text message as its body; the status code is
                    // left at its default of 200.
                    if (request.HttpMethod == "POST" && request.InputStream != null)
                    {
                        returnObj = HandleRequest(request, response);
                    }
                    else
                    {
                        returnObj = "不是post请求或者传过来的数据为空";
                    }
                    try
                    {
                        // The writer encodes in UTF-8 to match ContentEncoding, and closing the
                        // response sends the reply to the client.
                        using (StreamWriter writer = new StreamWriter(response.OutputStream, System.Text.Encoding.UTF8))
                        {
                            //写返回客户端数据                    
                            writer.Write(returnObj);
                            writer.Close();
                            response.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("网络蹦了：" + ex.ToString());
                        // If writing fails, the connection is aborted instead of closed normally.
                        response.Abort();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("http请求处理异常:\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 处理提交请求
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        private static String HandleRequest(HttpListenerRequest request, HttpListenerResponse response)
        {

            // Reading, dispatch and all database work run inside the lock.
            lock (SequenceLock)
            {
                string str = null;
                try
                {
                    // 读取请求数据
                    System.Collections.Generic.List<Byte> byte1 = new System.Collections.Generic.List<byte>();
                    // The body is read in 2048-byte chunks until Read returns 0. For example, a
                    // 3000-byte body reads 2048, then 952, then 0, leaving len at 3000.
                    byte[] buffer = new byte[2048];
                    int count = 0, len = 0;
                    do
                    {
                        count = request.InputStream.Read(buffer, 0, buffer.Length);
                        len += count;
                        byte1.AddRange(new ArraySegment<byte>(buffer, 0, count));

                    } while (count != 0);
                    // The body is decoded as UTF-8 whatever charset the request declares, and
                    // surrounding whitespace is trimmed.
                    str = Encoding.UTF8.GetString(byte1.ToArray(), 0, len)
                        .Trim();
                    String remoteIPAddress = request.RemoteEndPoint.Address.ToString();
                    String remotePort = request.RemoteEndPoint.Port.ToString();
                    String url = request.Url.ToString();
                    // The routing key is everything after the last '/' of the full URL, so
                    // ".../plateOperation" gives "plateOperation". Because the full URL includes
                    // any query string, "/plateOperation?x=1" gives "plateOperation?x=1" and falls
                    // to the default case.
                    String file = url.Substring(url.LastIndexOf('/') + 1);
                    NetWorkLog.Save("HTTP服务收到数据：" + str + "|url:" + url);
                    // The failure result is the default, and only plateOperation replaces it.
                    ResultInfo resultInfo = new ResultInfo();
                    resultInfo.returnCode = "0";
                    resultInfo.msg = "操作失败";
                    switch (file)
                    {
                        case "plateOperation":  //平台下发车辆数据
                            resultInfo = plateOperation(str);
                            break;
                        default:
                            // An unknown path keeps returnCode "0" and names the path in the
                            // message.
                            resultInfo.msg = "此接口不存在：" + file;
                            break;
                    }
                    String retStr = JsonConvert.SerializeObject(resultInfo);
                    NetWorkLog.Save("HTTP服务返回数据：" + retStr + "|url:" + url);
                    return retStr;
                }
                catch (Exception ex)
                {
                    // Any exception while reading or dispatching sets status 404 and returns the
                    // exception text as the body instead of JSON.
                    response.StatusDescription = "404";
                    response.StatusCode = 404;
                    NetWorkLog.Save("在接收数据时发生错误:" + ex.ToString());
                    return "在接收数据时发生错误:" + ex.ToString();
                }
            }
        }

        /// <summary>
        /// 下发车牌列表
        /// </summary>
        /// <param name="jsonStr"></param>
        private static ResultInfo plateOperation(String jsonStr)
        {
            // Starts as a failure; only a run with no exceptions over a non-empty "data" array
            // turns it into success.
            ResultInfo resultInfo = new ResultInfo();
            resultInfo.returnCode = "0";
            resultInfo.msg = "操作失败";
            JObject obj = null;
            try
            {
                // If the top-level JSON is not an object, for example an array, the cast throws
                // and its message is reported as a parse error.
                obj = (JObject)JsonConvert.DeserializeObject(jsonStr);
            }
            catch (Exception ex)
            {
                resultInfo.msg = "json解析异常：" + ex.Message;
            }
            // Without a "data" key, the failure result is returned unchanged.
            if (obj != null && obj.ContainsKey("data"))
            {  //如果有data节点，说明是添加或更新车
                JArray datas = null;
                try
                {
                    // If "data" is not an array, the cast fails, datas stays null and the request
                    // reports failure.
                    datas = (JArray)obj.GetValue("data");
                }
                catch (Exception ex)
                {
                }
                // An empty array also reports failure, even though nothing went wrong.
                if (datas != null && datas.Count > 0)
                {  //扫描所有的车辆数据
                    // Only exceptions set this flag. Elements skipped with continue, such as a
                    // failed person save, do not set it, so the reply can still say success.
                    bool hasError = false;
                    for (int i = 0; i < datas.Count; i++)
                    {
                        try
                        {
                            JObject data = (JObject)datas[i];
                            if (data == null)
                                continue;
                            String plateNumber = "";
                            if (data.ContainsKey("plateNumber")) plateNumber = data.GetValue("plateNumber").ToString();
                            String departName = "";
                            // departName is read from the top-level object, not from the element,
                            // so one department applies to every vehicle in the request.
                            if (obj.ContainsKey("departName")) departName = obj.GetValue("departName").ToString();
                            String personName = "";
                            if (data.ContainsKey("personName")) personName = data.GetValue("personName").ToString();
                            String opType = "";
                            if (data.ContainsKey("opType")) opType = data.GetValue("opType").ToString();
                            int iOpType = 0;
                            // A missing or non-numeric opType parses to 0, which matches no case,
                            // so the element is silently ignored.
                            int.TryParse(opType, out iOpType);
                            String beginTime = "";
                            if (data.ContainsKey("beginTime")) beginTime = data.GetValue("beginTime").ToString();
                            String endTime = "";
                            if (data.ContainsKey("endTime")) endTime = data.GetValue("endTime").ToString();
                            // When no person name is given, the plate number stands in for it.
                            // Person lookups below match on this name.
                            if (String.IsNullOrEmpty(personName))
                            {
                                personName = plateNumber;
                            }
                            int plateId = 0;
                            switch (iOpType)
                            {
                                case 1:     //创建月租车
                                case 2:     //修改月租车信息
                                    // The person is matched by exact name; a positive id means an
                                    // existing person, which is updated instead of inserted.
                                    int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + SqlValue(personName) + "'");
                                    // The plate is looked up by the number exactly as received,
                                    // while the number that gets saved is uppercased below.
                                    plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + SqlValue(plateNumber) + "'");
                                    //为人员添加车辆
                                    Person person = new Person();
                                    person.pName = personName;
                                    if (!String.IsNullOrEmpty(departName))
                                    {
                                        // The department id comes from an exact name match on an
                                        // existing department.
                                        person.departId = DBHelper.ExecuteScalar("select  id from Sys_Park_Depart where dName='" + SqlValue(departName) + "'");
                                        person.departName = departName;
                                    }
                                    else
                                    {
                                        // With no department given, the person falls under
                                        // department id 1 and takes that row's name.
                                        person.departId = 1;
                                        person.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
                                    }
                                    person.pParkSpaceCount = 1;
                                    person.pSex = "男";
                                    // New person number = current maximum + 1, e.g. a maximum of
                                    // 57 gives "58". This is computed on update as well and is
                                    // passed to Update.
                                    person.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1) + "";
                                    person.plate = new Plate();
                                    person.plate.plateNumber = plateNumber.ToUpper();
                                    person.plate.plateType = 1;			//车辆类型
                                    person.plate.authType = 20000;		//权限组设置为系统创建的月租权限组
                                    person.plate.beginTime = beginTime;
                                    person.plate.endTime = endTime;
                                    // The card number uses the same maximum + 1 rule over the
                                    // plate table.
                                    person.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1) + "";
                                    person.plate.cardNumber = "";


                                    // A zero id from the lookups above marks a record that Save
                                    // will insert instead of Update.
                                    person.id = personId;
                                    person.plate.id = plateId;
                                    person.plate.personId = personId;

                                    ResultVO resultVO = new ResultVO();
                                    resultVO.Code = 0;
                                    resultVO.Message = "系统异常";
                                    if (personId > 0)
                                    {
                                        resultVO = PersonDao.Update(person);
                                    }
                                    else
                                    {
                                        resultVO = PersonDao.Save(person);
                                    }
                                    // On a person save failure, the error is logged and the loop
                                    // moves to the next element without setting hasError.
                                    if (resultVO == null || resultVO.Code != 1)
                                    {
                                        NetWorkLog.Save("人员添加失败：" + (resultVO == null ? "" : resultVO.Message));
                                        continue;
                                    }
                                    else
                                    {
                                        // A newly saved person's id is taken from the Person
                                        // returned in resultVO.data and linked to the plate before
                                        // the plate is saved.
                                        if (personId <= 0)
                                        {
                                            person.plate.personId = ((Person)resultVO.data).id;
                                            person.id = person.plate.personId;
                                        }
                                        if (plateId > 0)
                                        {
                                            resultVO = PlateDao.Update(person.plate);
                                        }
                                        else
                                        {
                                            resultVO = PlateDao.Save(person.plate);
                                        }
                                        long plateIdLong = ((Plate)resultVO.data).id;
                                        // If the plate save fails, the error is only logged; no
                                        // auth group, charge record or operation record is
                                        // written.
                                        if (resultVO.Code != 1)
                                        {
                                            NetWorkLog.Save("车牌添加失败：" + resultVO.Message);
                                        }
                                        else
                                        {
                                            // The group is found by its name among rows that are
                                            // not marked deleted, and is then assigned to the
                                            // person.
                                            String group_id = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组' and (isDel=0 or isDel is null)");
                                            resultVO = PersonDao.SaveAuthGroup(person.id, group_id);

                                            PlateCharge pc = new PlateCharge();
                                            pc.personId = person.id;
                                            pc.personName = person.pName;
                                            pc.personPhone = person.pPhone;
                                            pc.personAddress = person.pAddress;
                                            pc.plateNumber = person.plate.plateNumber;
                                            pc.pParkSpaceCount = person.pParkSpaceCount;
                                            pc.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                                            pc.createName = "网络";
                                            pc.beginTime = person.plate.beginTime;
                                            pc.endTime = person.plate.endTime;
                                            pc.chargeType = 2;           //月租
                                            pc.authType = person.plate.authType;
                                            // The charge record carries zero money, since the
                                            // platform grants the period without payment here.
                                            pc.receiveMoney = 0M;
                                            pc.factMoney = 0M;
                                            pc.remark = "平台下发车辆信息";
                                            // Order number is "M" followed by the current time as
                                            // 14 digits, yyyyMMddHHmmss.
                                            pc.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");

                                            DateTime beginDate;
                                            // An unparseable time leaves DateTime.MinValue. If
                                            // both fail they are equal, so the else branch sets
                                            // payCount to 0.
                                            DateTime.TryParse(beginTime, out beginDate);
                                            DateTime endDate;
                                            DateTime.TryParse(endTime, out endDate);
                                            if (endDate > beginDate)
                                            {
                                                // The month count is taken as the first element of
                                                // DateUtil.toResult's result for the two dates.
                                                int[] sDiffArr = DateUtil.toResult(beginDate, endDate, DateUtil.diffResultFormat.month);
                                                int payCount = sDiffArr[0];
                                                pc.payCount = payCount;
                                            }
                                            else
                                            {
                                                pc.payCount = 0;
                                            }
                                            pc.payUnit = "月";
                                            PlateChargeDao.Save(pc);

                                            //添加操作记录
                                            PlateOperationRecord pr = new PlateOperationRecord();
                                            pr.personName = person.pName;
                                            pr.personPhone = person.pPhone;
                                            pr.personAddress = person.pAddress;
                                            pr.plateNumber = person.plate.plateNumber;
                                            pr.OpName = "网络";
                                            // The operation record stores the incoming opType,
                                            // which is 1 or 2 in this branch.
                                            pr.OpType = iOpType;
                                            pr.OpContent = "平台下发车辆信息";
                                            pr.beginTime = person.plate.beginTime;
                                            pr.endTime = person.plate.endTime;
                                            Park_manage_dao.plate.PlateOperationRecordDao.Save(pr);

                                        }
                                    }
                                    break;
                                case 3:	//删除月租车
                                    // Deletion is keyed by the plate number as received; if no
                                    // plate matches, nothing happens and the element still counts
                                    // as success.
                                    plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + SqlValue(plateNumber) + "'");
                                    if (plateId > 0)
                                    {
                                        // Every view row for the plate is read so that each one is
                                        // written to the operation log before anything is deleted.
                                        DataTable plateRows = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateId=" + plateId + "");
                                        if (plateRows != null && plateRows.Rows.Count > 0)
                                        {
                                            long delPersonId = 0;
                                            for (int i1 = 0; i1 < plateRows.Rows.Count; i1++)
                                            {
                                                //添加操作记录
                                                PlateOperationRecord pr = new PlateOperationRecord();
                                                pr.personIdStr = plateRows.Rows[i1]["personIdStr"].ToString();
                                                pr.plateIdStr = plateRows.Rows[i1]["plateIdStr"].ToString();
                                                pr.personName = plateRows.Rows[i1]["pName"].ToString();
                                                pr.personPhone = plateRows.Rows[i1]["pPhone"].ToString();
                                                pr.personAddress = plateRows.Rows[i1]["pAddress"].ToString();
                                                pr.plateNumber = plateRows.Rows[i1]["plateNumber"].ToString();
                                                pr.beginTime = plateRows.Rows[i1]["beginTime"].ToString();
                                                pr.endTime = plateRows.Rows[i1]["endTime"].ToString();
                                                long rowPersonId = 0;
                                                long.TryParse(plateRows.Rows[i1]["personId"].ToString(), out rowPersonId);
                                                pr.personId = rowPersonId;
                                                // After the loop, delPersonId holds the person id of
                                                // the last row.
                                                delPersonId = rowPersonId;
                                                long rowPlateId = 0;
                                                long.TryParse(plateRows.Rows[i1]["plateId"].ToString(), out rowPlateId);
                                                pr.plateId = rowPlateId;
                                                pr.pSex = plateRows.Rows[i1]["pSex"].ToString();
                                                // intNum is reused for each column. A failed
                                                // TryParse writes 0 into it, so a bad column yields
                                                // 0, not the previous column's value.
                                                int intNum = 0;
                                                int.TryParse(plateRows.Rows[i1]["departId"].ToString(), out intNum);
                                                pr.departId = intNum;
                                                int.TryParse(plateRows.Rows[i1]["pParkSpaceCount"].ToString(), out intNum);
                                                pr.pParkSpaceCount = intNum;
                                                pr.pNumber = plateRows.Rows[i1]["pNumber"].ToString();

                                                int.TryParse(plateRows.Rows[i1]["plateType"].ToString(), out intNum);
                                                pr.plateType = intNum;
                                                pr.plateParkingSpaceName = plateRows.Rows[i1]["plateParkingSpaceName"].ToString();
                                                int.TryParse(plateRows.Rows[i1]["authType"].ToString(), out intNum);
                                                pr.authType = intNum;
                                                int.TryParse(plateRows.Rows[i1]["pChargeId"].ToString(), out intNum);
                                                pr.pChargeId = intNum;
                                                int.TryParse(plateRows.Rows[i1]["plateStandard"].ToString(), out intNum);
                                                pr.plateStandard = intNum;
                                                decimal decNum = 0M;
                                                decimal.TryParse(plateRows.Rows[i1]["balance"].ToString(), out decNum);
                                                pr.balance = decNum;
                                                pr.cNumber = plateRows.Rows[i1]["cNumber"].ToString();
                                                pr.pRemark = plateRows.Rows[i1]["pRemark"].ToString();
                                                pr.cardNumber = plateRows.Rows[i1]["cardNumber"].ToString();
                                                pr.groupName = plateRows.Rows[i1]["groupName"].ToString();
                                                // The operator name recorded is the user currently
                                                // logged into the main form.
                                                pr.OpName = Form_Main.user.userName;
                                                pr.OpType = 3;
                                                pr.OpContent = "平台-车辆删除";
                                                Park_manage_dao.plate.PlateOperationRecordDao.Save(pr);
                                            }

                                            // The plate row is deleted only after every log record
                                            // has been saved.
                                            DBHelper.ExecuteNonQuery("delete from Sys_Park_Plate where id=" + plateId);

                                            // The person is removed only when no plates remain
                                            // linked to them.
                                            if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where personId=" + delPersonId + "") <= 0)
                                            {
                                                DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where id=" + delPersonId);
                                            }
                                        }
                                    }
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // An exception marks the whole request as failed, but the loop
                            // continues with the next element, and changes already made are kept.
                            hasError = true;
                            NetWorkLog.Save("车辆数据处理异常：" + ex.ToString());
                        }
                    }
                    // Success is reported only when no element threw.
                    if (!hasError)
                    {
                        resultInfo.returnCode = "1";
                        resultInfo.msg = "成功";
                    }
                }
            }
            return resultInfo;
        }
		/// <summary>
		/// The shape of every JSON reply: returnCode "1" means success and "0" means failure. data
		/// is never set in this file, so it serializes as null.
		/// </summary>
		class ResultInfo
		{
			/// <summary>
			/// 返回代码
			/// </summary>
			public String returnCode { get; set; }
			/// <summary>
			/// 返回消息
			/// </summary>
			public String msg { get; set; }
			/// <summary>
			/// 数据
			/// </summary>
			public Object data { get; set; }
		}
	}
}
