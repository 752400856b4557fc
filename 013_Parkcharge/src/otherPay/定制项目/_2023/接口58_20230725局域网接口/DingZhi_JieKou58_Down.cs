/*
 * Runs an HTTP listener on a configured address and port that takes JSON POST bodies and routes
 * each one by its "service_name" field to one of three handlers: gate open or close, batch add,
 * update or delete of plates and their owners, and a parking-space summary for each area. Start
 * must be called first to create the listener and queue the first accept. Each accepted request
 * queues the next accept in Result before it handles its own context. HandleRequest then reads the
 * body under a static lock, so only one body is processed at a time. Each handler fills a private
 * ResultVO, which is serialized to JSON and written back as the response body. A gate command goes
 * either to a local channel through a delegate or over the socket service to connected clients.
 */
using Park_common.logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_common.config;
using Park_common.entity.control;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using Park_manage_dao.plate;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace Park_charge.otherPay.定制项目._2023.接口58_20230725局域网接口
{
    class DingZhi_JieKou58_Down
    {
        /// <summary>
        /// Shared by every request, so reading the body, dispatching and all database work in
        /// HandleRequest run for one request at a time, even though Result callbacks can arrive on
        /// different thread-pool threads.
        /// </summary>
        private static readonly object SequenceLock = new object();
        /// <summary>
        /// The one listener used by Start, Stop and Result; Result reads this field rather than the
        /// state object passed to BeginGetContext.
        /// </summary>
        private static System.Net.HttpListener httpServer;

        public static void Start()
        {
            try
            {
                NetWorkLog.Save("HTTP服务端初始化开始。。。");
                httpServer = new System.Net.HttpListener();
                httpServer.Prefixes.Add("http://" + ParkConfig.ParkServer_DingZhi_JieKou58_IPAddress + ":" + ParkConfig.ParkServer_DingZhi_JieKou58_port + "/");
                httpServer.Start();
                // Queues the first asynchronous accept; every later accept is queued from Result,
                // so this single call keeps requests flowing until Stop.
                httpServer.BeginGetContext(Result, httpServer);
                
                NetWorkLog.Save("HTTP服务端初始化完毕，正在等待客户端请求。。。");
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("HTTP服务端初始化异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Stops only a listener that exists and is listening, and swallows any error. After
        /// stopping, the pending accept completes; Result then finds IsListening false and does
        /// nothing, which ends the accept loop.
        /// </summary>
        public static void Stop()
        {
            try
            {
                if (httpServer != null && httpServer.IsListening)
                {
                    httpServer.Stop();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Callback for each accepted connection. It queues the next accept before calling
        /// EndGetContext, so another client can be accepted while this one is handled. The outer
        /// catch logs failures such as EndGetContext throwing.
        /// </summary>
        private static void Result(IAsyncResult ar)
        {
            try
            {
                //2016-10-25 多线程处理请求的获取  
                if (httpServer.IsListening)
                {
                    try
                    {
                        // This must run before the current request is handled; without it the
                        // listener would serve a single request and then stop accepting. An error
                        // here is swallowed so that the current request is still answered.
                        httpServer.BeginGetContext(Result, httpServer);//继续监听剩余类容（重点）
                    }
                    catch (Exception)
                    {
                    }
                    string guid = Guid.NewGuid().ToString();
                    Console.ForegroundColor = ConsoleColor.White;

                    //处理请求信息
                    var context = httpServer.EndGetContext(ar);
                    var request = context.Request;
                    var response = context.Response;
                    // The JSON content type is set both through the property and as a raw header,
                    // and the body text is encoded as UTF-8.
                    context.Response.ContentType = "application/json;charset=UTF-8";
                    context.Response.AddHeader("Content-type", "application/json");//添加响应头信息
                    context.Response.ContentEncoding = Encoding.UTF8;
                    string result = null;
                    // Only POST requests go to HandleRequest; any other method gets a plain text
                    // message in the body with the default status.
                    if (request.HttpMethod == "POST" && request.InputStream != null)
                    {
                        result = HandleRequest(request, response);
                    }
                    else
                    {
                        result = "不是post请求或者传过来的数据为空";
                    }
                    // Writing and closing the writer and the response sends the body to the
                    // client. If that fails, for example because the client has gone away, the
                    // exception is printed and the response is aborted instead.
                    try
                    {
                        //输出结果
                        using (StreamWriter writer = new StreamWriter(response.OutputStream, Encoding.UTF8))
                        {
                            writer.Write(result);//参数是 我返回出去的值
                            writer.Close();
                            response.Close();
                        }
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("网络蹦了：" + ex.ToString());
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
        /// Reads the whole body, decodes it as UTF-8, trims it, logs it, passes it to receiveMsg
        /// and returns the serialized ResultVO. On any exception it sets status 404 and returns the
        /// error text with the stack trace; this works because Result writes the body only after
        /// this method returns.
        /// </summary>
        private static string HandleRequest(System.Net.HttpListenerRequest request, System.Net.HttpListenerResponse response)
        {
            lock (SequenceLock)
            {
                string message = null;
                try
                {
                    //获取请求信息
                    List<byte> lb = new List<byte>();
                    byte[] bb = new byte[2048];
                    int r = 0;
                    int n = 0;
                    // Each pass keeps only the r bytes actually read, and n adds up the total, so
                    // the decode covers exactly the bytes collected. For a 5000-byte body the
                    // reads return 2048, 2048, 904 and then 0, which gives n = 5000.
                    do
                    {
                        r = request.InputStream.Read(bb, 0, bb.Length);
                        n = n + r;
                        lb.AddRange(new ArraySegment<byte>(bb, 0, r));
                    } while (r != 0);
                    message = Encoding.UTF8.GetString(lb.ToArray(), 0, n).Trim();
                    var ip = request.RemoteEndPoint.Address.ToString();
                    var port = request.RemoteEndPoint.Port.ToString();
                    NetWorkLog.Save("HTTP服务收到数据：" + message);

                    var result = new ResultVO();
                    result.code = 0;
                    result.msg = "操作失败";

                    result = receiveMsg(message);

                    string jsonStr_do = JsonConvert.SerializeObject(result);
                    NetWorkLog.Save("HTTP服务返回数据：" + jsonStr_do);
                    return jsonStr_do;
                }
                catch (Exception ex)
                {
                    response.StatusDescription = "404";
                    response.StatusCode = 404;
                    Console.WriteLine("在接收数据时发生错误:" + ex.ToString());
                    return "在接收数据时发生错误:" + ex.ToString();
                }
            }
        }

        /// <summary>
        /// 接收到数据后的处理
        /// </summary>
        private static ResultVO receiveMsg(string data)
        {
            ResultVO result = new ResultVO();
            result.code = 0;
            result.msg = "解析失败";
            JObject json = null;
            try
            {
                //0、解析数据
                json = (JObject)JsonConvert.DeserializeObject(data);

                //1、处理数据
                if (json != null && json.ContainsKey("service_name"))
                {
                    // The match is exact and case-sensitive on the string value of service_name.
                    switch (json.GetValue("service_name").ToString())
                    {
                        case "operate_liftrod"://通道操作 断杆/抬杆
                            result = operate_liftrod(json);
                            break;
                        case "operate_plate":
                            result = operate_plate(json);//车牌操作
                            break;
                        case "query_parkData":
                            result = query_parkData(json);//停车数据查询
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
            //3、返回数据
            return result;
        }

        /// <summary>
        /// 车牌操作
        /// </summary>
        /// <param name="json"></param>
        private static ResultVO operate_plate(JObject json)
        {
            ResultVO result = new ResultVO();
            result.code = 0;
            result.msg = "操作失败";
            JArray datas = null;
            if (json.ContainsKey("data"))
            {
                try
                {
                    // If "data" is not an array, the cast throws and datas stays null, so the
                    // caller gets "未找到data参数集合".
                    datas = (JArray)json.GetValue("data");
                }
                catch (Exception)
                {
                }
            }
            if (datas == null || datas.Count <= 0)
            {
                result.msg = "未找到data参数集合";
                return result;
            }
            List<Dictionary<string, object>> resultList = new List<Dictionary<string, object>>();
            for (int i = 0; i < datas.Count; i++)
            {
                JObject jo = null;
                try
                {
                    jo = (JObject)datas[i];
                }
                catch (Exception)
                {
                }
                if (jo != null)
                {
                    Dictionary<string, object> resJson = new Dictionary<string, object>();
                    string departName = "";
                    if (jo.ContainsKey("departName"))
                    {
                        departName = jo.GetValue("departName").ToString();
                    }
                    string authType = "";
                    if (jo.ContainsKey("authType"))
                    {
                        authType = jo.GetValue("authType").ToString();
                    }
                    int authTypeInt = 0;
                    // A missing or non-numeric authType becomes 0.
                    int.TryParse(authType, out authTypeInt);

                    string plateNumber = "";
                    if (jo.ContainsKey("plateNumber"))
                    {
                        plateNumber = jo.GetValue("plateNumber").ToString();
                    }
                    string personName = "";
                    if (jo.ContainsKey("personName"))
                    {
                        personName = jo.GetValue("personName").ToString();
                    }
                    string plateIdStr = "";
                    if (jo.ContainsKey("plateIdStr"))
                    {
                        plateIdStr = jo.GetValue("plateIdStr").ToString();
                    }

                    string opType = "";
                    if (jo.ContainsKey("opType"))
                    {
                        opType = jo.GetValue("opType").ToString();
                    }
                    int opTypeInt = 0;
                    // A missing or non-numeric opType becomes 0, which matches no case, so the
                    // item is reported with "操作失败" and code 0.
                    int.TryParse(opType, out opTypeInt);

                    string beginTime = "";
                    if (jo.ContainsKey("beginTime"))
                    {
                        beginTime = jo.GetValue("beginTime").ToString();
                    }
                    string endTime = "";
                    if (jo.ContainsKey("endTime"))
                    {
                        endTime = jo.GetValue("endTime").ToString();
                    }
                    string jg = "操作失败";
                    int ret = 0;
                    try
                    {
                    switch (opTypeInt)
                    {
                        //删除车辆
                        case 3:
                            //删除之前对车辆信息进行备份
                            ret = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where (plateIdStr <> '' and plateIdStr is not null ) and plateIdStr='" + plateIdStr.Replace("'", "''") + "'");
                            // The plate is looked up by plateIdStr first, and only a non-empty
                            // plateIdStr can match. The lookup falls back to plateNumber when that
                            // finds no row. ret holds the plate row id, and zero or less means not
                            // found.
                            if (ret <= 0)
                            {
                                ret = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + plateNumber.Replace("'", "''") + "'");
                            }
                            if (ret > 0)
                            {
                                // The owner id is read before the plate row is deleted, because
                                // the check for remaining plates further down needs it after the
                                // row is gone.
                                long personId = DBHelper.ExecuteScalar("select personId from Sys_Park_Plate where id=" + ret);
                                // Every row of the plate view for this plate is copied into an
                                // operation record with OpType 3 before deletion. Non-numeric
                                // columns fall back to 0 through TryParse. A row that fails to
                                // convert or save is skipped and does not stop the delete.
                                DataTable dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateId=" + ret);
                                if (dt != null && dt.Rows.Count > 0)
                                {
                                    for (int n = 0; n < dt.Rows.Count; n++)
                                    {
                                        try
                                        {
                                            PlateOperationRecord pr = new PlateOperationRecord();
                                            pr.personIdStr = dt.Rows[n]["personIdStr"].ToString();
                                            pr.plateIdStr = dt.Rows[n]["plateIdStr"].ToString();
                                            pr.personName = dt.Rows[n]["pName"].ToString();
                                            pr.personPhone = dt.Rows[n]["pPhone"].ToString();
                                            pr.personAddress = dt.Rows[n]["pAddress"].ToString();
                                            pr.plateNumber = dt.Rows[n]["plateNumber"].ToString();
                                            pr.beginTime = dt.Rows[n]["beginTime"].ToString();
                                            pr.endTime = dt.Rows[n]["endTime"].ToString();
                                            long personIdLong = 0;
                                            long.TryParse(dt.Rows[n]["personId"].ToString(), out personIdLong);
                                            pr.personId = personIdLong;
                                            long plateIdLong = 0;
                                            long.TryParse(dt.Rows[n]["plateId"].ToString(), out plateIdLong);
                                            pr.plateId = plateIdLong;
                                            pr.pSex = dt.Rows[n]["pSex"].ToString();
                                            int departIdInt = 0;
                                            int.TryParse(dt.Rows[n]["departId"].ToString(), out departIdInt);
                                            pr.departId = departIdInt;
                                            int pParkSpaceCountInt = 0;
                                            int.TryParse(dt.Rows[n]["pParkSpaceCount"].ToString(), out pParkSpaceCountInt);
                                            pr.pParkSpaceCount = pParkSpaceCountInt;
                                            pr.pNumber = dt.Rows[n]["pNumber"].ToString();
                                            int plateTypeInt = 0;
                                            int.TryParse(dt.Rows[n]["plateType"].ToString(), out plateTypeInt);
                                            pr.plateType = plateTypeInt;
                                            pr.plateParkingSpaceName = dt.Rows[n]["plateParkingSpaceName"].ToString();
                                            int authTypeInt1 = 0;
                                            int.TryParse(dt.Rows[n]["authType"].ToString(), out authTypeInt1);
                                            pr.authType = authTypeInt1;
                                            int pChargeIdInt1 = 0;
                                            int.TryParse(dt.Rows[n]["pChargeId"].ToString(), out pChargeIdInt1);
                                            pr.pChargeId = pChargeIdInt1;
                                            int plateStandardInt1 = 0;
                                            int.TryParse(dt.Rows[n]["plateStandard"].ToString(), out plateStandardInt1);
                                            pr.plateStandard = plateStandardInt1;
                                            decimal balanceDec = 0;
                                            decimal.TryParse(dt.Rows[n]["balance"].ToString(), out balanceDec);
                                            pr.balance = balanceDec;
                                            pr.cNumber = dt.Rows[n]["cNumber"].ToString();
                                            pr.pRemark = dt.Rows[n]["pRemark"].ToString();
                                            pr.cardNumber = dt.Rows[n]["cardNumber"].ToString();
                                            pr.groupName = dt.Rows[n]["groupName"].ToString();

                                            // The operator name comes from the user logged in on
                                            // the main form; if that throws, only this row's
                                            // record is skipped.
                                            pr.OpName = Form_Main.user.userName;
                                            pr.OpType = 3;
                                            pr.OpContent = "平台-车辆删除";
                                            PlateOperationRecordDao.Save(pr);
                                        }
                                        catch (Exception)
                                        {
                                        }
                                    }
                                }
                                //删除车辆信息
                                DBHelper.ExecuteNonQuery("delete from Sys_Park_Plate where id=" + ret);
                                // The person is deleted only when no plate still points to them.
                                // For example, an owner with two plates keeps their person row
                                // after the first plate is deleted.
                                if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where personId=" + personId) <= 0)
                                {
                                    //该人员已无其他车辆时删除人员信息
                                    DBHelper.ExecuteNonQuery("delete from Sys_Park_Person where id=" + personId);
                                }
                                jg = "成功";
                            }
                            else
                            {
                                jg = "找不到此车牌";
                            }
                            break;
                        // Cases 1 and 2 run the same code. The person is matched by exact pName
                        // and the plate by exact plateNumber, and an id above 0 marks an existing
                        // row that will be updated instead of saved.
                        case 1:
                        case 2:
                            int personId_do = DBHelper.ExecuteScalar("select id from Sys_Park_Person where pName='" + personName.Replace("'", "''") + "'");
                            int plateId_do = DBHelper.ExecuteScalar("select id from Sys_Park_Plate where plateNumber='" + plateNumber.Replace("'", "''") + "'");

                            Person person = new Person();
                            person.pName = personName;
                            if (!string.IsNullOrEmpty(departName))
                            {
                                // With a department name, departId is whatever the name lookup
                                // returns. Without one, it falls back to department id 1 and that
                                // row's name.
                                person.departId = DBHelper.ExecuteScalar("select  id from Sys_Park_Depart where dName='" + departName.Replace("'", "''") + "'");
                                person.departName = departName;
                            }
                            else
                            {
                                person.departId = 1;
                                person.departName = DBHelper.ExecuteValue("select  dName from Sys_Park_Depart where id=1");
                            }
                            // These fixed defaults are set for both new and existing persons.
                            person.pParkSpaceCount = 1;
                            person.pSex = "男";
                            // The next number is the current maximum plus one, so a maximum of
                            // 1005 gives "1006". It is computed on every call, including updates;
                            // cNumber for the plate is derived the same way.
                            person.pNumber = (DBHelper.ExecuteScalar("select MAX(pNumber) from Sys_Park_Person") + 1) + "";

                            person.plate = new Plate();
                            person.plate.plateNumber = plateNumber.ToUpper();
                            person.plate.plateType = 1;
                            person.plate.authType = authTypeInt;
                            person.plate.beginTime = beginTime;
                            person.plate.endTime = endTime;
                            person.plate.plateIdStr = plateIdStr;
                            person.plate.cNumber = (DBHelper.ExecuteScalar("select MAX(cNumber) from Sys_Park_Plate") + 1) + "";
                            person.plate.cardNumber = "";

                            // The ids found by the lookups are written into the entities, and zero
                            // stands for a new row in each.
                            person.id = personId_do;
                            person.plate.id = plateId_do;
                            person.plate.personId = personId_do;

                            Park_common.entity.unit.ResultVO vo = new Park_common.entity.unit.ResultVO();
                            vo.Code = 0;
                            vo.Message = "系统异常";
                            // An existing person is updated and a new one is saved. Code 1 in the
                            // returned vo means success, and any other result is reported as a
                            // person failure.
                            if (personId_do > 0)
                            {
                                vo = PersonDao.Update(person);
                            }
                            else
                            {
                                vo = PersonDao.Save(person);
                            }
                            if (vo != null && vo.Code == 1)
                            {
                                // For a new person, the id comes from the Person returned in
                                // vo.data. It is copied to the plate and the person before the
                                // plate is saved, so the plate links to its owner.
                                if (!(personId_do > 0))
                                {
                                    person.plate.personId = (vo.data as Person).id;
                                    person.id = person.plate.personId;
                                }

                                // As with the person, an existing plate id leads to an update and
                                // zero leads to a save.
                                if (plateId_do > 0)
                                {
                                    vo = PlateDao.Update(person.plate);
                                }
                                else
                                {
                                    vo = PlateDao.Save(person.plate);
                                }
                                long plateId_do1 = (vo.data as Plate).id;
                                if (vo.Code == 1)
                                {
                                    //默认绑定权限
                                    string gId = DBHelper.ExecuteValue("select id from Sys_Park_AuthGroup where aName='全部权限组' and (isDel=0 or isDel is null)");
                                    vo = PersonDao.SaveAuthGroup(person.id, gId);

                                    //收费记录表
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
                                    pc.chargeType = 2;
                                    pc.authType = person.plate.authType;

                                    pc.receiveMoney = 0;
                                    pc.factMoney = 0;
                                    pc.remark = "平台下发车辆信息";

                                    // The order number is "M" followed by the current local time
                                    // as 14 digits in yyyyMMddHHmmss form.
                                    pc.orderNumber = "M" + DateTime.Now.ToString("yyyyMMddHHmmss");
                                    DateTime beginTime_d;
                                    // Times that cannot be parsed become DateTime.MinValue.
                                    // payCount is the first element of the month-format
                                    // DateUtil.toResult only when end is after begin. When both
                                    // times are empty, both are MinValue, so payCount is 0.
                                    DateTime.TryParse(beginTime, out beginTime_d);
                                    DateTime endTime_d;
                                    DateTime.TryParse(endTime, out endTime_d);
                                    if (endTime_d > beginTime_d)
                                    {
                                        int[] ress = DateUtil.toResult(beginTime_d, endTime_d, DateUtil.diffResultFormat.month);
                                        int tian = ress[0];
                                        pc.payCount = tian;
                                    }
                                    else
                                    {
                                        pc.payCount = 0;
                                    }

                                    pc.payUnit = "月";
                                    PlateChargeDao.Save(pc);

                                    //操作记录
                                    PlateOperationRecord opRecord = new PlateOperationRecord();
                                    opRecord.personName = person.pName;
                                    opRecord.personPhone = person.pPhone;
                                    opRecord.personAddress = person.pAddress;
                                    opRecord.plateNumber = person.plate.plateNumber;

                                    opRecord.OpName = "网络";
                                    opRecord.OpType = opTypeInt;
                                    opRecord.OpContent = "平台下发车辆信息";

                                    opRecord.beginTime = person.plate.beginTime;
                                    opRecord.endTime = person.plate.endTime;
                                    PlateOperationRecordDao.Save(opRecord);
                                    // Only this exact text counts as success when the item's code
                                    // is built below.
                                    jg = "成功";
                                }
                                else
                                {
                                    // A plate save or update failure is logged, and the DAO
                                    // message is added to the item's msg; the item's code is 0.
                                    NetWorkLog.Save("车牌添加失败：" + vo.Message);
                                    jg = "车牌添加失败：" + vo.Message;
                                }
                            }
                            else
                            {
                                // A person save or update failure is logged the same way, and the
                                // plate step is not attempted.
                                NetWorkLog.Save("人员添加失败：" + vo.Message);
                                jg = "人员添加失败：" + vo.Message;
                            }
                            break;
                    }
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("车牌操作异常：" + ex.Message);
                        jg = "操作失败：" + ex.Message;
                    }
                    // The item code is derived by comparing the text to "成功", so code 1 appears
                    // only when jg is exactly that word.
                    resJson.Add("code", "成功".Equals(jg) ? 1 : 0);
                    resJson.Add("msg", jg);
                    resJson.Add("plateNumber", plateNumber);
                    resJson.Add("plateIdStr", plateIdStr);
                    resultList.Add(resJson);
                }
            }
            result.code = 1;
            result.msg = "操作完成";
            result.data = resultList;
            return result;
        }

        /// <summary>
        /// 通道操作 断杆/抬杆
        /// </summary>
        /// <param name="json"></param>
        private static ResultVO operate_liftrod(JObject json)
        {
            ResultVO result = new ResultVO();
            result.code = 0;
            result.msg = "操作失败";
            if (json != null)
            {
                string channel_id = "";
                if (json.ContainsKey("channel_id"))
                {
                    channel_id = json.GetValue("channel_id").ToString();
                }
                long channel_idInt = 0;
                long.TryParse(channel_id, out channel_idInt);

                string uuid_string = "";
                if (json.ContainsKey("uuid"))
                {
                    uuid_string = json.GetValue("uuid").ToString();
                }
                result.uuid = uuid_string;
                string operate_type = "";
                if (json.ContainsKey("operate_type"))
                {
                    operate_type = json.GetValue("operate_type").ToString();
                }
                int operate_typeInt = 0;
                int.TryParse(operate_type, out operate_typeInt);
                //1开闸 2关闸，转为本机的 0开闸 1关闸
                operate_typeInt -= 1;

                //查询本机最新的通道是否是已有缓存通道
                int n = -1;
                // Takes the first controlList entry whose cNumber equals the channel and whose
                // cCameraState is not 3. Its index n is what the delegate receives, so it has to
                // match that entry's position in controlList.
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == channel_idInt && Form_Main.controlList[i].cCameraState != 3)
                    {
                        n = i;
                        break;
                    }
                }
                if (n >= 0)
                {
                    result.msg = "成功";
                    // If no handler is attached, the null-conditional call does nothing, but the
                    // result still reports success.
                    MyDelegate.onReceiveRemoteOpen?.Invoke(n, operate_typeInt);
                }
                else
                {
                    //查询是否有分机连接
                    int ret = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + channel_idInt);
                    if (ret > 0)
                    {
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            // Builds a message with MsgType 5 whose data holds gateId and the
                            // converted type, and sends it to the whole client list. Success is
                            // reported once it is sent, without waiting for any reply.
                            AllMsg a = new AllMsg();
                            a.Code = 1;
                            a.Message = "成功";
                            a.MsgType = 5;
                            Dictionary<string, string> tcc = new Dictionary<string, string>();
                            tcc.Add("gateId", channel_idInt.ToString());
                            tcc.Add("type", operate_typeInt.ToString());
                            a.Data = tcc;

                            //转发至分机
                            SocketService.SendClientList(JsonConvert.SerializeObject(a));

                            result.msg = "成功";
                        }
                        else
                        {
                            result.msg = "分机未连接上主机,无法转发至分机";
                        }
                    }
                    else
                    {
                        result.msg = "此通道编号" + channel_idInt + "未找到";
                    }
                }
                if ("成功".Equals(result.msg))
                {
                    result.code = 1;
                }
            }
            return result;
        }

        /// <summary>
        /// 停车数据查询
        /// </summary>
        /// <param name="json"></param>
        private static ResultVO query_parkData(JObject json)
        {
            ResultVO result = new ResultVO();
            result.code = 0;
            result.msg = "操作失败";
            List<Dictionary<string, object>> resultList = new List<Dictionary<string, object>>();
            if (json != null)
            {
                if (Form_Main.parkAreasList == null || Form_Main.parkAreasList.Count <= 0)
                {
                    result.msg = "未设置车场区域";
                    return result;
                }
                foreach (KeyValuePair<int, ParkAreas> para in Form_Main.parkAreasList)
                {
                    Dictionary<string, object> res = new Dictionary<string, object>();
                    res.Add("parkName", Form_Main.parkAreasList[para.Key].parkName);
                    res.Add("parkNumber", Form_Main.parkAreasList[para.Key].parkNumber);
                    res.Add("parkLevel", Form_Main.parkAreasList[para.Key].parkLevel);
                    res.Add("allSpaceNumber", Form_Main.parkAreasList[para.Key].allTotalCount);
                    res.Add("remainSpaceNumber", Form_Main.parkAreasList[para.Key].RemainCount);
                    res.Add("useSpaceNumber", Form_Main.parkAreasList[para.Key].TempCount + Form_Main.parkAreasList[para.Key].NoTempCount);
                    resultList.Add(res);
                }
                result.msg = "成功";
                result.code = 1;
                result.data = resultList;
            }
            return result;
        }

        /// <summary>
        /// Response shape serialized with the property names code, msg, uuid and data. code is 1
        /// for success and 0 for failure. uuid is set only by the gate operation and is otherwise
        /// written as null under default Json.NET settings.
        /// </summary>
        private class ResultVO
        {
            public int code
            {
                get; set;
            }
            public string msg
            {
                get; set;
            }
            public string uuid
            {
                get; set;
            }
            /// <summary>
            /// Holds the list of dictionaries from the plate and query handlers, which serializes
            /// as a JSON array of objects.
            /// </summary>
            public object data
            {
                get; set;
            }
        }
    }
}
