/*
 * Runs a small HTTP listener on the configured address and port that takes JSON POST bodies and
 * sends each one, by its service_name field, either to open or close a barrier gate or to add,
 * modify or delete vehicles and their owners in the park database. Start binds the prefix and
 * posts the first asynchronous accept. Each Result callback posts the next accept before it serves
 * its own request, so requests can overlap, but HandleRequest runs them one at a time under a
 * single static lock. A handled request is answered with a serialized ResultVO written as UTF-8.
 * After Stop, a pending callback finds the listener no longer listening and does nothing.
 */
using Park_common.logs;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Park_common.config;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.unit;
using Park_charge.otherPay.myServer;
using Park_common.unit;
using System.Security.Cryptography;
using Park_common.entity.plate;
using Park_manage_dao.plate;

namespace Park_charge.otherPay.定制项目._2023.接口54_20230530局域网接口
{
    class DingZhi_JieKou54_Down
    {
        /// <summary>
        /// Shared by Start, Stop and every callback; Result reads this field rather than the async
        /// state, so Start must have assigned it before any request arrives.
        /// </summary>
        static HttpListener httpServer = null;
        public static void Start()
        {
            try
            {
                NetWorkLog.Save("HTTP服务端初始化开始。。。");
                httpServer = new HttpListener();
                // HttpListener only accepts prefixes that end with "/", so the trailing slash is
                // required here.
                httpServer.Prefixes.Add("http://" + ParkConfig.ParkServer_DingZhi_JieKou54_IPAddress + ":" + ParkConfig.ParkServer_DingZhi_JieKou54_port + "/");
                httpServer.Start();
                // Only this first accept comes from Start; every later accept is posted from
                // inside Result.
                httpServer.BeginGetContext(new AsyncCallback(Result), httpServer);
                NetWorkLog.Save("HTTP服务端初始化完毕，正在等待客户端请求。。。");

            }
            catch (Exception ex)
            {
                // A bind failure, such as a port already in use, is only logged; the listener is
                // then not listening, so Stop does nothing and no callbacks ever run.
                NetWorkLog.Save("HTTP服务端初始化异常：" + ex.Message);
            }
        }
        public static void Stop()
        {
            try
            {
                // This guard lets Stop be called before Start, after a failed Start, or twice,
                // without touching a listener that is not running.
                if (httpServer != null && httpServer.IsListening)
                {
                    httpServer.Stop();
                }
            }
            catch (Exception)
            {
            }
        }

        private static void Result(IAsyncResult ar)
        {
            try
            {

                // After Stop, the pending accept still completes and its callback lands here; this
                // check keeps that callback from trying to end or serve the request.
                if (httpServer.IsListening)
                {
                    //立刻异步监听当前端口下下一次http请求
                    try
                    {
                        // The next accept is posted before this request is read, so a slow request
                        // does not stop the next connection from being accepted; a failure here is
                        // swallowed so the current request is still served.
                        httpServer.BeginGetContext(new AsyncCallback(Result), httpServer);
                    }
                    catch (Exception)
                    {
                    }

                    string strGuid = System.Guid.NewGuid().ToString();
                    Console.ForegroundColor = ConsoleColor.White;

                    //获取请求信息
                    HttpListenerContext requestContext = httpServer.EndGetContext(ar);
                    HttpListenerRequest request = requestContext.Request;
                    HttpListenerResponse response = requestContext.Response;
                    // Headers and encoding must be set before anything is written to OutputStream,
                    // because the first write sends the headers.
                    requestContext.Response.ContentType = "application/json;charset=UTF-8";
                    requestContext.Response.AddHeader("Content-type", "application/json");//添加响应头信息
                    requestContext.Response.ContentEncoding = Encoding.UTF8;
                    string result = null;
                    // Only POST bodies are parsed; any other method gets back the plain-text
                    // message below rather than JSON.
                    if (request.HttpMethod == "POST" && request.InputStream != null)
                    {
                        result = HandleRequest(request, response);//处理客户端发送的请求并返回处理信息
                    }
                    else
                    {
                        result = "不是post请求或者传过来的数据为空";
                    }

                    try
                    {
                        // The writer encodes the result as UTF-8, which matches the charset
                        // declared in the headers above.
                        using (var stream = new StreamWriter(response.OutputStream, Encoding.UTF8))
                        {
                            stream.Write(result);
                            stream.Close();
                            response.Close();//必须关闭输出流，不然客户端会显示挂起等待
                        }
                    }
                    catch (Exception exx)
                    {
                        Console.WriteLine("网络蹦了：" + exx.ToString() + "");
                    }
                    finally
                    {
                        // Closing in finally means the client is released even when writing the
                        // body failed.
                        response.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions from EndGetContext or from header setup end here and are only logged;
                // the client then gets no answer from this callback.
                Log.Error("http请求处理异常:\r\n" + ex.Message);
            }
        }

        /// <summary>
        ///  处理客户端发送的请求并返回处理信息
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        static readonly object SequenceLock = new object();
        /// <summary>
        /// The lock makes concurrent requests wait for each other, so the read-MAX-then-insert
        /// numbering and the look-up-then-save steps in operate_plate are never interleaved by two
        /// requests to this listener.
        /// </summary>
        private static string HandleRequest(HttpListenerRequest request, HttpListenerResponse response)
        {
            //同步请求操作
            lock (SequenceLock)
            {
                string content = null;
                try
                {
                    List<byte> bytes = new List<byte>();
                    byte[] buffer = new byte[2048];
                    int readLength = 0;
                    int length = 0;
                    // Reads until Read returns 0. For example, a 5000-byte body comes in as 2048,
                    // 2048 and 904 bytes, followed by a zero read that adds nothing, because each
                    // segment is limited to readLength.
                    do
                    {
                        readLength = request.InputStream.Read(buffer, 0, buffer.Length);
                        length += readLength;
                        bytes.AddRange(new ArraySegment<byte>(buffer, 0, readLength));
                    } while (readLength != 0);
                    // Decoding waits until all bytes are collected, so a multi-byte UTF-8
                    // character split across two 2048-byte reads still decodes correctly; Trim
                    // removes surrounding whitespace before the JSON parse.
                    content = Encoding.UTF8.GetString(bytes.ToArray(), 0, length).Trim();

                    string fromIp = request.RemoteEndPoint.Address.ToString();
                    string fromPort = request.RemoteEndPoint.Port.ToString();
                    NetWorkLog.Save("HTTP服务收到数据：" + content);
                    ResultVO resultvo = new ResultVO();
                    resultvo.code = 0;
                    resultvo.msg = "操作失败";
                    // The defaults set just above are replaced completely by what receiveMsg
                    // returns.
                    resultvo = receiveMsg(content);
                    string jsonstring = JsonConvert.SerializeObject(resultvo);
                    NetWorkLog.Save("HTTP服务返回数据：" + jsonstring);
                    return jsonstring;
                }
                catch (Exception e)
                {
                    // Any read or serialization failure gives status 404 with a plain-text body
                    // that contains the exception text, not a ResultVO.
                    response.StatusDescription = "404";
                    response.StatusCode = 404;
                    Console.WriteLine("在接收数据时发生错误:" + e.ToString());
                    return "在接收数据时发生错误:" + e.ToString();
                }
            }
        }

        /// <summary>
        /// The reply envelope. Code is 1 or 0, msg is a readable status, uuid is filled only by
        /// operate_liftrod, and data holds the per-vehicle results from operate_plate.
        /// </summary>
        private class ResultVO
        {
            public int code { get; set; }
            public string msg { get; set; }
            public string uuid { get; set; }
            public object data { get; set; }
        }

        /// <summary>
        /// Parses the body as a JSON object and routes it by service_name. A missing or unknown
        /// service_name, a null parse result, or any exception (for example, a body that is a JSON
        /// array) returns code 0 with the parse-failure message.
        /// </summary>
        private static ResultVO receiveMsg(string data)
        {
            ResultVO resultvo = new ResultVO();
            resultvo.code = 0;
            resultvo.msg = "解析失败";
            JObject message = null;
            try
            {
                message = JsonConvert.DeserializeObject<JObject>(data);
                if (message != null)
                {
                    if (message.ContainsKey("service_name"))
                    {
                        switch (message.GetValue("service_name").ToString())
                        {
                            case "operate_liftrod"://开关道闸
                                resultvo = operate_liftrod(message);
                                break;
                            case "operate_plate"://车辆操作（添加，修改，删除）
                                resultvo = operate_plate(message);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("请求处理异常:\r\n" + ex.ToString());
            }
            return resultvo;
        }

        /// <summary>
        /// 车辆操作（添加，修改，删除）
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        private static ResultVO operate_plate(JObject json)
        {
            // Handles a batch of vehicle operations in data. Each entry is processed and reported
            // separately, so one failure does not stop the rest.
            ResultVO resultvo = new ResultVO();
            resultvo.code = 0;
            resultvo.msg = "操作失败";

            JArray jarr = null;
            if (json.ContainsKey("data"))
            {
                try
                {
                    // If data is not a JSON array, the cast throws and jarr stays null, which the
                    // next check reports.
                    jarr = (JArray)json.GetValue("data");
                }
                catch (Exception)
                {
                }
            }

            // Both a missing array and an empty array return code 0 without any per-entry results.
            if (jarr == null || !(jarr.Count > 0)) { resultvo.msg = "未找到data参数集合"; return resultvo; }

            List<Dictionary<string, object>> results = new List<Dictionary<string, object>>();
            // Elements that are not JSON objects are skipped without adding an entry, so results
            // can be shorter than the input array.
            for (int i = 0; i < jarr.Count; i++)
            {
                JObject child = null;
                try
                {
                    child = (JObject)jarr[i];
                }
                catch (Exception)
                {
                }
                if (child != null)
                {
                    Dictionary<string, object> result = new Dictionary<string, object>();
                    //部门名称
                    string custodianName = "";
                    if (child.ContainsKey("departName")) { custodianName = child.GetValue("departName").ToString(); }
                    //authType	授权类型	1	int
                    string sauthType = "";
                    if (child.ContainsKey("authType")) { sauthType = child.GetValue("authType").ToString(); }
                    int authType = 0;
                    // A missing or non-numeric authType leaves 0.
                    int.TryParse(sauthType, out authType);
                    //车牌号码
                    string plateNumber = "";
                    if (child.ContainsKey("plateNumber")) { plateNumber = child.GetValue("plateNumber").ToString(); }
                    //户主信息		
                    string personName = "";
                    if (child.ContainsKey("personName")) { personName = child.GetValue("personName").ToString(); }
                    //唯一编码
                    string plateIdStr = "";
                    if (child.ContainsKey("plateIdStr")) { plateIdStr = child.GetValue("plateIdStr").ToString(); }
                    //操作类型	1:临时添加
                    //2：修改
                    //3：删除		
                    string sopType = "";
                    if (child.ContainsKey("opType")) { sopType = child.GetValue("opType").ToString(); }
                    int opType = 0;
                    // A missing or non-numeric opType leaves 0. That falls to the default case, so
                    // the entry is reported with code 0 and the default failure message.
                    int.TryParse(sopType, out opType);
                    //开始时间	2023-08-12 15:17:37		
                    string beginTime = "";
                    if (child.ContainsKey("beginTime")) { beginTime = child.GetValue("beginTime").ToString(); }
                    //结束时间	2023-09-12 15:17:40		
                    string endTime = "";
                    if (child.ContainsKey("endTime")) { endTime = child.GetValue("endTime").ToString(); }

                    //先初始化参数
                    string msg = "操作失败";
                    int plateId = 0;
                    try
                    {
                    // opType 1 and 2 take the same upsert path. The person is matched by name and
                    // the plate by plate number, and each is updated if found or inserted if not,
                    // so an add for an existing plate updates it and a modify for an unknown plate
                    // inserts it.
                    switch (opType)
                    {
                        case 1:
                        case 2:
                            //查询是否已经有该人员
                            int personId = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + SqlText(personName) + "'");
                            //根据车牌号码查询是否存在
                            plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + SqlText(plateNumber) + "'");

                            Person person = new Person();
                            person.pName = personName;
                            // A given department name is resolved to its id by name. Without one,
                            // department 1 and its stored name are used.
                            if (!string.IsNullOrEmpty(custodianName))
                            {
                                person.departId = DBHelper.ExecuteScalar("select  id from Sys_Park_Depart where dName='" + SqlText(custodianName) + "'");
                                person.departName = custodianName;
                            }
                            else {
                                person.departId = 1;
                                person.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1"); ;
                            }
                            person.pParkSpaceCount = 1;
                            person.pSex = "男";
                            // The new person number is one above the current maximum; for example,
                            // a maximum of 57 gives "58". The lock in HandleRequest serializes
                            // this step within the listener.
                            person.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1)+"";
                            person.plate = new Plate();
                            // The plate number is stored upper-cased.
                            person.plate.plateNumber = plateNumber.ToUpper();
                            person.plate.plateType = 1;
                            person.plate.authType = authType;
                            person.plate.beginTime = beginTime;
                            person.plate.endTime = endTime;
                            person.plate.plateIdStr = plateIdStr;
                            person.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1)+"";
                            person.plate.cardNumber = "";
                            // These ids hold the lookup results; the branches below use them to
                            // choose Update or Save for the person and for the plate.
                            person.id = personId;
                            person.plate.id = plateId;
                            person.plate.personId = personId;

                            Park_common.entity.unit.ResultVO resultVO = new Park_common.entity.unit.ResultVO();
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
                            if (resultVO != null && resultVO.Code == 1)
                            {
                                if (personId <= 0)
                                {
                                    // A newly saved person's id comes from the returned data and
                                    // is copied onto the plate, so the plate is saved under that
                                    // person.
                                    person.plate.personId = (resultVO.data as Person).id;
                                    person.id = person.plate.personId;
                                }

                                if (plateId > 0)
                                {
                                    resultVO = PlateDao.Update(person.plate);
                                }
                                else {
                                    resultVO = PlateDao.Save(person.plate);
                                }
                                long plateId2 = (resultVO.data as Plate).id;
                                if (resultVO.Code == 1)
                                {
                                    // Links the person to the authorization group named 全部权限组 that
                                    // is not marked deleted.
                                    string authGroupId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组' and (isDel=0 or isDel is null)");
                                    resultVO = PersonDao.SaveAuthGroup(person.id, authGroupId);

                                    // Writes a zero-amount charge record (chargeType 2, payUnit
                                    // "月") so the issued vehicle appears in charge history.
                                    PlateCharge plateCharge = new PlateCharge();
                                    plateCharge.personId = person.id;
                                    plateCharge.personName = person.pName;
                                    plateCharge.personPhone = person.pPhone;
                                    plateCharge.personAddress = person.pAddress;
                                    plateCharge.plateNumber = person.plate.plateNumber;
                                    plateCharge.pParkSpaceCount = person.pParkSpaceCount;
                                    plateCharge.plateParkingSpaceName = person.plate.plateParkingSpaceName;
                                    plateCharge.createName = "网络";
                                    plateCharge.beginTime = person.plate.beginTime;
                                    plateCharge.endTime = person.plate.endTime;
                                    plateCharge.chargeType = 2;
                                    plateCharge.authType = person.plate.authType;
                                    plateCharge.receiveMoney = 0;
                                    plateCharge.factMoney = 0;
                                    plateCharge.remark = "平台下发车辆信息";
                                    

                                    // The order number is "M" followed by the current time to the
                                    // second, so two entries saved in the same second share a
                                    // number.
                                    plateCharge.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                                    DateTime beginDate;
                                    // Unparsable times leave DateTime.MinValue. For example, a
                                    // missing endTime gives endDate equal to MinValue, the
                                    // comparison below is false, and payCount becomes 0.
                                    DateTime.TryParse(beginTime, out beginDate);
                                    DateTime endDate;
                                    DateTime.TryParse(endTime, out endDate);
                                    if (endDate > beginDate)
                                    {
                                        //时间差
                                        int[] jg2 = DateUtil.toResult(beginDate, endDate,DateUtil.diffResultFormat.month);
                                        int jg1 = jg2[0];
                                        plateCharge.payCount = jg1;
                                    }
                                    else
                                    {
                                        plateCharge.payCount = 0;
                                    }
                                    plateCharge.payUnit = "月";
                                    PlateChargeDao.Save(plateCharge);
                                    PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
                                    plateOperationRecord.personName = person.pName;
                                    plateOperationRecord.personPhone = person.pPhone;
                                    plateOperationRecord.personAddress = person.pAddress;
                                    plateOperationRecord.plateNumber = person.plate.plateNumber;
                                    plateOperationRecord.OpName = "网络";
                                    plateOperationRecord.OpType = opType;
                                    plateOperationRecord.OpContent = "平台下发车辆信息";
                                    plateOperationRecord.beginTime = person.plate.beginTime;
                                    plateOperationRecord.endTime = person.plate.endTime;
                                    PlateOperationRecordDao.Save(plateOperationRecord);

                                    // This exact text is the success marker; the per-entry code is
                                    // later derived by comparing msg with it.
                                    msg = "成功";
                                }
                                else
                                {
                                    NetWorkLog.Save("车牌添加失败：" + resultVO.Message);
                                    msg = "车牌添加失败：" + resultVO.Message;
                                }


                            }
                            else
                            {
                                NetWorkLog.Save("人员添加失败：" + resultVO.Message);
                                msg = "人员添加失败：" + resultVO.Message;
                            }
                            break;
                        case 3:
                            // Deletion matches on plateIdStr and ignores rows whose plateIdStr is
                            // empty or null, so a blank plateIdStr in the request never matches a
                            // row.
                            plateId = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where (plateIdStr <> '' and plateIdStr is not null ) and plateIdStr='" + SqlText(plateIdStr) + "'");
                            if (plateId > 0)
                            {
                                long delPersonId = DBHelper.ExecuteScalar("select personId from Sys_Park_Plate where id=" + plateId);
                                // Every view row for the plate is copied into an operation record
                                // before deletion, so the owner and plate details stay in history
                                // after the rows are gone.
                                DataTable beginDelLog = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateId=" + plateId);
                                if (beginDelLog != null && beginDelLog.Rows.Count > 0)
                                {
                                    for (int u = 0; u < beginDelLog.Rows.Count; u++)
                                    {
                                        PlateOperationRecord plateOperationRecord = new PlateOperationRecord();
                                        plateOperationRecord.personIdStr = beginDelLog.Rows[u]["personIdStr"].ToString();
                                        plateOperationRecord.plateIdStr = beginDelLog.Rows[u]["plateIdStr"].ToString();
                                        plateOperationRecord.personName = beginDelLog.Rows[u]["pName"].ToString();
                                        plateOperationRecord.personPhone = beginDelLog.Rows[u]["pPhone"].ToString();
                                        plateOperationRecord.personAddress = beginDelLog.Rows[u]["pAddress"].ToString();
                                        plateOperationRecord.plateNumber = beginDelLog.Rows[u]["plateNumber"].ToString();
                                        plateOperationRecord.beginTime = beginDelLog.Rows[u]["beginTime"].ToString();
                                        plateOperationRecord.endTime = beginDelLog.Rows[u]["endTime"].ToString();
                                        long personId2;
                                        long.TryParse(beginDelLog.Rows[u]["personId"].ToString(), out personId2);
                                        plateOperationRecord.personId = personId2;
                                        long recordPlateId;
                                        long.TryParse(beginDelLog.Rows[u]["plateId"].ToString(), out recordPlateId);
                                        plateOperationRecord.plateId = recordPlateId;
                                        plateOperationRecord.pSex = beginDelLog.Rows[u]["pSex"].ToString();
                                        int departId;
                                        int.TryParse(beginDelLog.Rows[u]["departId"].ToString(), out departId);
                                        plateOperationRecord.departId = departId;
                                        int pParkSpaceCount;
                                        int.TryParse(beginDelLog.Rows[u]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                                        plateOperationRecord.pParkSpaceCount = pParkSpaceCount;
                                        plateOperationRecord.pNumber = beginDelLog.Rows[u]["pNumber"].ToString();
                                        int plateType;
                                        int.TryParse(beginDelLog.Rows[u]["plateType"].ToString(), out plateType);
                                        plateOperationRecord.plateType = plateType;
                                        plateOperationRecord.plateParkingSpaceName = beginDelLog.Rows[u]["plateParkingSpaceName"].ToString();
                                        int recordAuthType;
                                        int.TryParse(beginDelLog.Rows[u]["authType"].ToString(), out recordAuthType);
                                        plateOperationRecord.authType = recordAuthType;
                                        int pChargeId;
                                        int.TryParse(beginDelLog.Rows[u]["pChargeId"].ToString(), out pChargeId);
                                        plateOperationRecord.pChargeId = pChargeId;
                                        int plateStandard;
                                        int.TryParse(beginDelLog.Rows[u]["plateStandard"].ToString(), out plateStandard);
                                        plateOperationRecord.plateStandard = plateStandard;
                                        decimal balance;
                                        decimal.TryParse(beginDelLog.Rows[u]["balance"].ToString(), out balance);
                                        plateOperationRecord.balance = balance;
                                        plateOperationRecord.cNumber = beginDelLog.Rows[u]["cNumber"].ToString();
                                        plateOperationRecord.pRemark = beginDelLog.Rows[u]["pRemark"].ToString();
                                        plateOperationRecord.cardNumber = beginDelLog.Rows[u]["cardNumber"].ToString();
                                        plateOperationRecord.groupName = beginDelLog.Rows[u]["groupName"].ToString();
                                        //收纳到操作记录里去
                                        plateOperationRecord.OpName = Form_Main.user.userName;
                                        plateOperationRecord.OpType = 3;
                                        plateOperationRecord.OpContent = "平台-车辆删除";
                                        PlateOperationRecordDao.Save(plateOperationRecord);

                                    }
                                }
                                DBHelper.ExecuteNonQuery("delete from Sys_Park_Plate where id=" + plateId);

                                //人员名下已无车辆时删除人员
                                if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where personId=" + delPersonId) <= 0)
                                {
                                    DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where id=" + delPersonId);
                                }
                                msg = "成功";
                            }
                            else {
                                msg = "plateIdStr找不到记录";
                            }

                            break;
                        default:
                            break;
                    }
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("车牌操作异常：" + ex.Message);
                        msg = "操作失败：" + ex.Message;
                    }

                    //说明： 1 操作成功  0  操作失败 
                    result.Add("code", "成功".Equals(msg) ? 1 : 0);
                    result.Add("msg", msg);
                    //车牌号码
                    result.Add("plateNumber", plateNumber);
                    //平台生成的唯一车牌标识
                    result.Add("plateIdStr", plateIdStr);

                    results.Add(result);
                }
            }

            // The overall code is 1 whenever the array was iterated, even if every entry failed;
            // callers must read each entry's code in data.
            resultvo.code = 1;
            resultvo.msg = "操作完成";
            resultvo.data = results;
            return resultvo;
        }

        /// <summary>
        /// 开关道闸
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        private static ResultVO operate_liftrod(JObject json)
        {
            // Opens or closes the gate for channel_id. It tries a matching local controller first,
            // then falls back to forwarding to connected extension clients if the channel exists
            // in the database. The returned code is 1 only when the message is the success text.
            ResultVO resultvo = new ResultVO();
            resultvo.code = 0;
            resultvo.msg = "操作失败";

            if (json != null)
            {
                //操作通道号	开关道闸的通道号
                string sdeviceNumber = "";
                if (json.ContainsKey("channel_id")) { sdeviceNumber = json.GetValue("channel_id").ToString(); }
                long deviceNumber = 0;
                // A missing or non-numeric channel_id becomes 0 and is looked up like any other
                // channel number.
                long.TryParse(sdeviceNumber, out deviceNumber);
                //uuid
                string uuid = "";
                if (json.ContainsKey("uuid")) { uuid = json.GetValue("uuid").ToString(); }
                // The uuid is echoed back in the reply so the caller can match it to its request.
                resultvo.uuid = uuid;
                //操作项	1:打开道闸
                //2:关闭道闸
                string soperateType = "";
                if (json.ContainsKey("operate_type")) { soperateType = json.GetValue("operate_type").ToString(); }
                int operateType = 0;
                int.TryParse(soperateType, out operateType);
                //转为本机的 0开闸 1关闸
                operateType -= 1;
                //查询通道是否存在
                int idNum = -1;
                // Finds the first local controller with this channel number whose cCameraState is
                // not 3; its list index, not the channel number, is what the delegate receives.
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == deviceNumber && Form_Main.controlList[i].cCameraState != 3)
                    {
                        idNum = i;
                        break;
                    }
                }
                if (idNum >= 0)
                {
                    resultvo.msg = "成功";
                    // If no handler is subscribed, the invoke is skipped but success is still
                    // reported.
                    MyDelegate.onReceiveRemoteOpen?.Invoke(idNum, operateType);
                }
                else
                {
                    // Channels not handled locally but present in V_Park_Control are treated as
                    // belonging to an extension machine.
                    int cCountTmp = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + deviceNumber);
                    if (cCountTmp > 0)
                    {
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg allMsg_tmp = new AllMsg();
                            allMsg_tmp.Code = 1;
                            allMsg_tmp.Message = "成功";
                            allMsg_tmp.MsgType = 5;
                            Dictionary<string, string> data_tmp = new Dictionary<string, string>();
                            data_tmp.Add("gateId", deviceNumber.ToString());
                            data_tmp.Add("type", operateType.ToString());
                            allMsg_tmp.Data = data_tmp;
                            // The command goes to all connected socket clients as MsgType 5 with
                            // gateId and type; success is reported as soon as it is sent, without
                            // waiting for any acknowledgement.
                            SocketService.SendClientList(JsonConvert.SerializeObject(allMsg_tmp));
                            resultvo.msg = "成功";
                        }
                        else
                        {
                            resultvo.msg = "分机未连接上主机,无法转发至分机";
                        }

                    }
                    else
                    {
                        resultvo.msg = "此通道编号" + deviceNumber + "未找到";
                    }
                }

                resultvo.code = "成功".Equals(resultvo.msg) ? 1 : 0;
            }
            return resultvo;
        }

        /// <summary>
        /// Doubles single quotes so values can sit inside single-quoted SQL literals (O'Brien
        /// becomes O''Brien); null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
    }
}
