/*
 * Runs a small HTTP service that accepts POSTed JSON commands to open or close a gate by channel
 * number, and pushes car entry and exit records with plate images to a configured remote URL as
 * multipart form posts. Incoming requests flow from Start through the BeginGetContext callback
 * Result, then HandleRequest, which reads the body under SequenceLock, then operate_liftrod, which
 * either raises MyDelegate.onReceiveRemoteOpen for a gate in Form_Main.controlList or broadcasts
 * to SocketService clients when the gate exists only in V_Park_Control. Outbound, UploadInOutData
 * (under the obj lock) first re-sends up to 10 of today's unmatched exit records, then turns the
 * caller's DataTable rows into ParkPlateInfo objects for UploadCarInOut. UploadCarInOut posts
 * through HttpUploadFile and, on a success reply, marks the database row so the same record is not
 * picked up again. Start must run before Result can be called, since Result reads the static
 * listener.
 */
using Park_common.logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.otherPay.myentity;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

namespace Park_charge.otherPay.定制项目._2022.接口18_全友家居接口
{
    /// <summary>
    /// 全友家居接口
    /// </summary>
    class DingZhi_JieKou18_Upload
    {
        /// <summary>
        /// Single listener shared by Start, Stop and the Result callback; Result dereferences it
        /// without a null check, so the accept chain only works once Start has assigned it.
        /// </summary>
        private static HttpListener httpServer = null;
        /// <summary>
        /// 接口上传第三方的term_data
        /// </summary>
        public const string indexStr = "{dz18}";

        #region 服务端HTTP服务监听
        //----------------服务端HTTP服务监听----------------------
        public static void Start()
        {
            // Any failure while building or starting the listener is only logged, so the caller
            // cannot tell from Start whether the service is up; httpServer may then be assigned
            // but not listening.
            try
            {
                httpServer = new HttpListener();
                NetWorkLog.Save("HTTP服务端初始化1");
                httpServer.Prefixes.Add("http://" + ParkConfig.ParkServer_DingZhi_JieKou18_serverIP + ":" + ParkConfig.ParkServer_DingZhi_JieKou18_serverPort + "/");
                NetWorkLog.Save("HTTP服务端初始化: http://" + ParkConfig.ParkServer_DingZhi_JieKou18_serverIP + ":" + ParkConfig.ParkServer_DingZhi_JieKou18_serverPort + "/");
                httpServer.Start();
                NetWorkLog.Save("HTTP服务端初始化2");
                // Only one accept is posted here; Result posts the next one itself, so one
                // BeginGetContext is pending at a time. The listener passed as state is not read
                // back, since Result uses the static field.
                httpServer.BeginGetContext(Result, httpServer);
                NetWorkLog.Save("HTTP服务端初始化完毕，正在等待客户端请求。。。");
            }
            catch (System.Exception ex)
            {
                NetWorkLog.Save("HTTP服务端初始异常：" + ex.Message);
            }
        }

        public static void Stop()
        {
            try
            {
                // The IsListening guard makes Stop do nothing before Start or on a second call.
                // After Stop, the pending callback still fires, and Result's own IsListening check
                // keeps it from touching the closed listener.
                if (httpServer != null && httpServer.IsListening)
                {
                    httpServer.Stop();
                }
            }
            catch (System.Exception)
            {
            }
        }


        /// <summary>
        /// Makes HandleRequest run one request at a time, because Result callbacks run on pool
        /// threads and can overlap.
        /// </summary>
        private static readonly object SequenceLock = new object();
        /// <summary>
        /// The next accept is posted before this context is ended and handled, so another client
        /// can be accepted while this body is read and the gate command runs. Posting it only after
        /// handling would leave the listener with no pending accept during that time.
        /// </summary>
        static void Result(IAsyncResult ar)
        {
            try
            {
                #region 处理客户端请求
                //此处必须判断是否还处于监听状态，否则关闭服务监听之后，会出现异常
                if (httpServer.IsListening)
                {
                    try
                    {
                        // A failure to post the next accept is swallowed, and after that the
                        // service stops taking requests without logging anything.
                        httpServer.BeginGetContext(Result, httpServer);
                    }
                    catch (Exception)
                    {
                    }
                    //------------------------------处理客户端发送的请求-------------------------------
                    var guid_str = Guid.NewGuid().ToString();
                    Console.ForegroundColor = ConsoleColor.White;
                    // EndGetContext needs the IAsyncResult that fired this callback; if it throws,
                    // the outer catch logs to Log.Error and no response is written.
                    var context = httpServer.EndGetContext(ar);
                    var request = context.Request;
                    var response = context.Response;
                    context.Response.ContentType = "application/json;charset=UTF-8";
                    context.Response.AddHeader("Content-type", "application/json");//添加响应头信息
                    // The body below is written with a UTF-8 StreamWriter, which matches this
                    // declared encoding.
                    context.Response.ContentEncoding = Encoding.UTF8;

                    string requestResult = null;
                    //----------------------------------根据请求方式来处理客户端请求-------------------------------------------
                    if (request.HttpMethod == "POST" && request.InputStream != null)//post方式
                    {
                        // HandleRequest returns either the serialized ResultVO JSON or a plain
                        // error text, and both are written back as the body.
                        requestResult = HandleRequest(request, response);//使用post
                    }
                    else
                    {
                        // Other methods get this plain text with the default status 200, and
                        // operate_liftrod is not called.
                        requestResult = "不是post请求或者传过来的数据为空";
                    }

                    //-----------------输出处理--------------
                    try
                    {
                        // Disposing the writer also closes the output stream. If the client is
                        // gone and writing throws, Abort drops the connection instead of a normal
                        // close.
                        using (StreamWriter writer = new StreamWriter(response.OutputStream, Encoding.UTF8))
                        {
                            //超时丢失
                            writer.Write(requestResult);
                            writer.Close();
                            response.Close();
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Console.WriteLine("网络蹦了：" + ex.ToString());
                        response.Abort();
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                //如果失败了
                Park_common.logs.Log.Error("http请求处理异常:\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// 处理客户端请求
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        private static string HandleRequest(HttpListenerRequest request, HttpListenerResponse response)
        {
            lock (SequenceLock)
            {
                string content = null;//传过来的数据
                // Starts as failure (code 0); replaced by whatever operate_liftrod returns once
                // the body is read.
                ResultVO result = new ResultVO();
                result.code = 0;
                result.msg = "失败";
                try
                {
                    //------------------------获取传过来的数据-------------------
                    List<byte> list = new List<byte>();
                    // Reads until Read returns 0 instead of trusting ContentLength, so chunked
                    // bodies work too; for example, reads of 2048, 2048, 904 and then 0 give
                    // iTotal 5000.
                    byte[] arr = new byte[2048];
                    int iRead = 0, iTotal = 0;
                    do
                    {
                        iRead = request.InputStream.Read(arr, 0, arr.Length);
                        iTotal += iRead;
                        // The segment copies only the iRead valid bytes, so stale bytes left in
                        // arr from a longer earlier read never reach the list, and the final read
                        // of 0 adds nothing.
                        list.AddRange(new ArraySegment<byte>(arr, 0, iRead));
                    } while (iRead != 0);
                    // Whitespace around the body is trimmed before it is parsed as JSON.
                    content = Encoding.UTF8.GetString(list.ToArray(), 0, iTotal).Trim();
                    //---------------其他信息-----------------
                    var RemoteEndPoint = request.RemoteEndPoint.Address.ToString();
                    var RemotePort = request.RemoteEndPoint.Port.ToString();
                    var RawUrl = request.Url.ToString();
                    //-------------------消息处理------------------
                    result = operate_liftrod(content);
                    // Json.NET serializes ResultVO's public fields, giving a body such as
                    // {"code":1,"msg":...}.
                    return JsonConvert.SerializeObject(result);
                }
                catch (Exception ex)
                {
                    // Any exception while reading or handling the body turns into status 404 with
                    // the exception text as the body, and Result still writes and closes the
                    // response.
                    response.StatusDescription = "404";
                    response.StatusCode = 404;
                    Console.WriteLine("在接收数据时发生错误:" + ex.ToString());
                    return "在接收数据时发生错误:" + ex.ToString();
                }
            }
        }
        /// <summary>
        /// 操作
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static ResultVO operate_liftrod(string data)
        {
            // Used only as a tag in the two log lines.
            string content = " [远程开闸] ";
            NetWorkLog.Save("收到服务端数据：" + content + data);
            ResultVO result = new ResultVO();
            result.code = 0;
            result.msg = "失败";
            JObject jsonObj = null;
            try
            {
                // Input that is not a JSON object leaves jsonObj null: parse errors and failed
                // casts (for example a JSON array) are caught here. A null jsonObj skips all work
                // and returns code 0 with the default message.
                jsonObj = (JObject)JsonConvert.DeserializeObject(data);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析消息异常：" + ex.Message);
            }
            if (jsonObj != null)
            {
                //通道名称：channel_name
                string channel_name = "";
                if (jsonObj.ContainsKey("channel_name"))
                {
                    channel_name = jsonObj.GetValue("channel_name").ToString();
                }

                //操作类型：operate_type（0=开闸；1=关闸），缺少或无法识别时不操作
                string operate_type = "";
                if (jsonObj.ContainsKey("operate_type"))
                {
                    operate_type = jsonObj.GetValue("operate_type").ToString();
                }
                // Any integer is passed on to the delegate or to socket clients unchanged. A
                // numeric 0 or the string "0" both give oType 0, while a missing field gives ""
                // and typeOk false.
                bool typeOk = int.TryParse(operate_type, out int oType);

                //通道ID：channel_id
                string channel_id = "";
                if (jsonObj.ContainsKey("channel_id"))
                {
                    channel_id = jsonObj.GetValue("channel_id").ToString();
                }
                // An unparsable or missing channel_id leaves gateId 0, and the lookups below then
                // search for cNumber 0.
                long.TryParse(channel_id, out long gateId);

                //判断cNumber
                int iGate = -1;
                // Takes the first local control whose cNumber matches and whose cCameraState is
                // not 3. A matching control in state 3 is passed over, so the request can fall
                // through to the database branch.
                for (int i = 0; i < Form_Main.controlList.Count; i++)
                {
                    if (Form_Main.controlList[i].cNumber == gateId)
                    {
                        if (Form_Main.controlList[i].cCameraState != 3)
                        {
                            iGate = i;
                            break;
                        }
                    }
                }

                // The type check comes first, so even a known gate gets a failure reply and no
                // action when operate_type cannot be parsed.
                if (!typeOk)
                {
                    result.msg = "操作类型" + operate_type + "无法识别";
                }
                else if (iGate >= 0)
                {
                    // Success is set before the delegate runs and stays set even when no handler
                    // is subscribed. The delegate receives the index into controlList, not the
                    // channel number.
                    result.code = 1;
                    result.msg = "成功";
                    //平台端通道操作事件（通道、闸机、相机等），控制闸动作
                    MyDelegate.onReceiveRemoteOpen?.Invoke(iGate, oType);
                }
                else
                {
                    // A gate not handled locally but present in V_Park_Control is forwarded to
                    // every connected socket client as MsgType 5, with gateId and type sent as
                    // strings.
                    int num = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + gateId);
                    if (num > 0)
                    {
                        //群发
                        if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                        {
                            AllMsg all = new AllMsg();
                            all.Code = 1;
                            all.Message = "成功";
                            //5=远程开闸
                            all.MsgType = 5;
                            Dictionary<string, string> gateData = new Dictionary<string, string>();
                            gateData.Add("gateId", gateId + "");
                            gateData.Add("type", oType + "");
                            all.Data = gateData;
                            SocketService.SendClientList(JsonConvert.SerializeObject(all));
                        }

                        // Reported as success whenever the gate exists in the view, even if no
                        // socket clients were connected and nothing was sent.
                        result.code = 1;
                        result.msg = "成功";
                    }
                    else
                    {
                        result.msg = "此通道编号" + gateId + "未找到";
                    }
                }
            }

            NetWorkLog.Save("返回服务端数据：" + content + JsonConvert.SerializeObject(result));
            // The caller serializes this object as the HTTP reply.
            return result;
        }
        #endregion


        #region 上传进出场记录
        /// <summary>
        /// 上传进出场记录（整个通道上传）
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="ioType">1=入场；其他=出场</param>
        /// <param name="real"></param>
        public static void UploadCarInOut(Park_common.entity.chargeSys.ParkPlateInfo plate, int ioType, int real)
        {
            // Builds the form fields of one record: ioType 1 sends the entry lane, time and image
            // as inOutType "1", and any other value sends the exit ones as "2".
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("carNumber", plate.plateNumber);
            data.Add("real", real);
            string imgUrl = "";
            if (ioType == 1)
            {
                data.Add("inOutType", "1");
                data.Add("laneNo", plate.InParkControlNumber.ToString());
                // For example, 9:05:03 AM on 1 March 2023 is sent as 2023-03-01 09:05:03.
                data.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // Plain concatenation, so any path separator must already be at the end of
                // ParkImgUrl or at the start of the image name.
                imgUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
            }
            else
            {
                data.Add("inOutType", "2");
                data.Add("laneNo", plate.OutParkControlNumber.ToString());
                data.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                imgUrl = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
            }
            // plateColor must be non-null; a color containing 黄色 (yellow) gives large vehicle and
            // every other value gives small vehicle.
            if (plate.plateColor.Contains("黄色"))
            {
                data.Add("carType", "大型车");
            }
            else
            {
                data.Add("carType", "小型车");
            }

            // Falls back from the copy image to the original by undoing the "Plate"→"PlateCopy"
            // naming that UploadInOutData applies. The Replace acts on the whole path, including
            // the ParkImgUrl part.
            if (!File.Exists(imgUrl))
            {
                imgUrl = imgUrl.Replace("PlateCopy", "Plate");
            }
            FileInfo file = null;
            string fileName = "";
            // FileInfo throws on a malformed path; that is swallowed and fileName stays empty.
            // Whether the image exists is only logged, and the upload goes ahead either way;
            // HttpUploadFile then sends the fields without a file part.
            try
            {
                file = new FileInfo(imgUrl);
                fileName = file.Name;
            }
            catch (Exception)
            {
            }
            if (file != null && file.Exists)
            {
                NetWorkLog.Save("车牌图片：" + imgUrl + "已存在");
            }
            else
            {
                NetWorkLog.Save("车牌图片：" + imgUrl + "不存在");
            }

            string content = " [进出场接口] ";
            // Records of a car that exits with no entry on file (未入场出场) get a different log tag
            // and a different success update below.
            if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.未入场出场)
            {
                content = " [未入场车出场记录上传] ";
            }

            string str = JsonConvert.SerializeObject(data);
            NetWorkLog.Save("发送服务端数据：" + content + str);
            // On a WebException this is "", which parses to no JObject, so nothing is marked and
            // the record stays eligible for a later upload.
            string res = HttpUploadFile(ParkConfig.ParkServer_DingZhi_JieKou18_httpUrl, imgUrl, fileName, data, Encoding.UTF8);
            NetWorkLog.Save("收到服务端数据：" + content + res);

            JObject jsonObj = null;
            try
            {
                jsonObj = (JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(res);
            }
            catch (System.Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + res);
            }
            if (jsonObj != null)
            {
                if (jsonObj.ContainsKey("success"))
                {
                    // Compared as text, so a JSON 1 or "1" both count as success, while true does
                    // not.
                    if ("1".Equals(jsonObj.GetValue("success").ToString()))
                    {
                        if (plate.plateState == EnumUtil.TPARK_PLATE_STATE.未入场出场)
                        {
                            // For these records inParkId holds the Sys_Park_InOutRecords id, set
                            // in UploadInOutData. Setting cardNumber to '1' takes the row out of
                            // the retry query there, which only selects empty cardNumber.
                            DBHelper.ExecuteNonQuery("update Sys_Park_InOutRecords set cardNumber='1' where id=" + plate.inParkId);
                        }
                        else
                        {
                            if (ioType == 1)
                            {
                                // Appends the {dz18} marker to upload_third, with ISNULL covering
                                // a NULL column; each successful upload of the same row appends it
                                // again. Entries are keyed by inParkId, exits below by outParkId.
                                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + DingZhi_JieKou18_Upload.indexStr + "' where id=" + plate.inParkId);
                            }
                            else
                            {
                                DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + DingZhi_JieKou18_Upload.indexStr + "' where id=" + plate.outParkId);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 分机上下线
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <param name="type"></param>
        public static void UploadOnline(string ipAddress, int type)
        {
            // Posts the extension's address and online/offline type as a form to the second
            // configured URL; the reply is only logged.
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("ipAddress", ipAddress);
            data.Add("type", type);
            string content = " [分机上下线消息] ";
            string str = JsonConvert.SerializeObject(data);
            NetWorkLog.Save("发送服务端数据：" + content + str);
            string res = HttpUtil.PostForm(ParkConfig.ParkServer_DingZhi_JieKou18_httpUrl2, data);
            NetWorkLog.Save("收到服务端数据：" + content + res);
        }
        #endregion

        #region 车辆进出记录上传
        /// <summary>
        /// 车辆进出记录上传
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="type">1=入场；2=出场</param>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // Serializes whole upload passes, including the one-time build of outNames, so
            // concurrent callers wait and never post the same retry rows at once.
            lock (obj)
            {
                DataTable outDt = null;
                // outNames is built once from the controls with cIOType 2. If none are found it
                // stays empty, is rebuilt on the next call, and the retry pass is skipped.
                if (string.IsNullOrEmpty(outNames))
                {
                    if (Form_Main.controlList != null && Form_Main.controlList.Count > 0)
                    {
                        for (int i = 0; i < Form_Main.controlList.Count; i++)
                        {
                            if (Form_Main.controlList[i].cIOType == 2)
                            {
                                if (!string.IsNullOrEmpty(outNames))
                                {
                                    outNames += ",";
                                }
                                // Each name is quoted for the SQL IN list, with embedded quotes
                                // doubled; names A and B'C give 'A','B''C'.
                                outNames += ("'" + (Form_Main.controlList[i].cName ?? "").Replace("'", "''") + "'");
                            }
                        }
                    }
                }
                try
                {
                    // Picks at most 10 unmatched-exit records from today with no cardNumber yet.
                    // Each later call takes the next batch, because successful uploads set
                    // cardNumber. Query errors are swallowed and leave outDt null.
                    string sql = "select Top 10 * from Sys_Park_InOutRecords where plateState=" + (int)EnumUtil.TPARK_PLATE_STATE.未入场出场
                        + " and (cardNumber is null or cardNumber='') and passTime>='"
                        + DateTime.Now.ToString("yyyy-MM-dd") + " 00:00:00' ";//每次启动程序上传当天所有
                    if (!string.IsNullOrEmpty(outNames))
                    {
                        sql += " and passControlName in (" + outNames + ")";
                        outDt = Park_common.unit.DBHelper.ExecuteDataTable(sql);
                    }
                }
                catch (Exception)
                {
                }
                if (outDt != null && outDt.Rows.Count > 0)
                {
                    // Each retry row is uploaded as an exit. plateColor is fixed to blue, so
                    // carType is always small vehicle, and the row id goes into inParkId so that
                    // UploadCarInOut's success branch updates this same row.
                    for (int i = 0; i < outDt.Rows.Count; i++)
                    {
                        Park_common.entity.chargeSys.ParkPlateInfo plate = new Park_common.entity.chargeSys.ParkPlateInfo();
                        plate.plateNumber = outDt.Rows[i]["plateNumber"].ToString();
                        plate.OutParkControlName = outDt.Rows[i]["passControlName"].ToString();
                        // The lane number is not stored in the record, so it is looked up by the
                        // control name.
                        plate.OutParkControlNumber = DBHelper.ExecuteLongValue("select cNumber from V_Park_Control where cName='" + plate.OutParkControlName.Replace("'", "''") + "'");

                        // An unparsable passTime leaves DateTime.MinValue, which is then sent as
                        // 0001-01-01 00:00:00.
                        DateTime.TryParse(outDt.Rows[i]["passTime"].ToString(), out DateTime _OutParkTime);
                        plate.OutParkTime = _OutParkTime;
                        // The record's imgUrl column serves as the copy image name; UploadCarInOut
                        // adds ParkImgUrl in front of it and falls back to the "Plate" path if
                        // that file is missing.
                        plate.OutParkControlImageNameCopy = outDt.Rows[i]["imgUrl"].ToString();
                        plate.plateColor = "蓝色";
                        plate.plateState = Park_common.unit.EnumUtil.TPARK_PLATE_STATE.未入场出场;
                        long.TryParse(outDt.Rows[i]["id"].ToString(), out long inId);
                        plate.inParkId = inId;
                        UploadCarInOut(plate, 2, 0);
                        Park_common.unit.DateUtil.Delay(300);
                    }
                }

                // A null table still lets the retry pass above run, so callers can pass null to
                // only flush pending unmatched exits.
                if (dataTable == null)
                {
                    return;
                }

                //显示验证码模式(0=显示验证码(大牌默认值)；1=显示图片(大牌图片)；2=显示小牌；)
                //默认 0=显示验证码(大牌默认值)
                if (Park_common.config.ParkConfig.ParkNetPay_Type == 0 || Park_common.config.ParkConfig.ParkNetPay_Type == 2)
                {
                    // Caller rows are uploaded only when ParkNetPay_Type is 0 or 2; otherwise they
                    // are ignored, though the retry pass has already run. type 1 means entry, and
                    // any other value is handled as exit.
                    if (type == 1)
                    {
                        //入场
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            // The table must have every column read below; a missing column throws
                            // out of this method, and the lock is still released.
                            Park_common.entity.chargeSys.ParkPlateInfo plate = new Park_common.entity.chargeSys.ParkPlateInfo();
                            plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                            plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                            long.TryParse(dataTable.Rows[i]["id"].ToString(), out long inId);
                            plate.inParkId = inId;
                            int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out int inWay);
                            plate.inWay = inWay;
                            DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime _InParkTime);
                            plate.InParkTime = _InParkTime;
                            plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                            plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                            long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long _InParkControlNumber);
                            plate.InParkControlNumber = _InParkControlNumber;
                            plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                            plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                            // Every "Plate" in the name becomes "PlateCopy", so Plate\a.jpg turns
                            // into PlateCopy\a.jpg; UploadCarInOut reverses this if the copy is
                            // missing.
                            plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                            plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                            int.TryParse(dataTable.Rows[i]["authType"].ToString(), out int authType);
                            plate.authType = authType;
                            plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                            int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out int plateType);
                            plate.plateType = plateType;
                            plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                            int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out int authTypeCode);
                            plate.authTypeCode = authTypeCode;
                            //----------------------------
                            UploadCarInOut(plate, 1, 0);
                            // Delay(200) spaces out consecutive posts to the remote server.
                            Park_common.unit.DateUtil.Delay(200);
                        }
                    }
                    else
                    {
                        //出场
                        for (int i = 0; i < dataTable.Rows.Count; i++)
                        {
                            Park_common.entity.chargeSys.ParkPlateInfo plate = new Park_common.entity.chargeSys.ParkPlateInfo();
                            plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                            plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                            // In exit rows, id is the exit record id and goes into outParkId,
                            // which is the key for the success update, while the entry id comes
                            // from the inParkID column.
                            long.TryParse(dataTable.Rows[i]["id"].ToString(), out long outId);
                            plate.outParkId = outId;
                            int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out int inWay);
                            plate.inWay = inWay;
                            long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out long inId);
                            plate.inParkId = inId;
                            DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime _InParkTime);
                            plate.InParkTime = _InParkTime;
                            plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                            plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                            long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long _InParkControlNumber);
                            plate.InParkControlNumber = _InParkControlNumber;
                            plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                            plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                            plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                            plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                            int.TryParse(dataTable.Rows[i]["authType"].ToString(), out int authType);
                            plate.authType = authType;
                            plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                            int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out int plateType);
                            plate.plateType = plateType;
                            plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                            int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out int authTypeCode);
                            plate.authTypeCode = authTypeCode;
                            DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out DateTime _OutParkTime);
                            plate.OutParkTime = _OutParkTime;
                            plate.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                            long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out long _OutParkControlNumber);
                            plate.OutParkControlNumber = _OutParkControlNumber;
                            plate.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                            plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                            plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");
                            //-----------------------
                            UploadCarInOut(plate, 2, 0);
                            Park_common.unit.DateUtil.Delay(200);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Guards UploadInOutData and the cached outNames it fills.
        /// </summary>
        private static readonly object obj = new object();
        //出口通道名称拼接（用逗号分隔）
        private static string outNames = "";

        /// <summary>
        /// HTTP上传文件
        /// </summary>
        /// <param name="url">http地址</param>
        /// <param name="fileUrl">文件地址</param>
        /// <param name="fileName">文件名称</param>
        /// <param name="data">携带的参数</param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static string HttpUploadFile(string url, string fileUrl, string fileName, Dictionary<string, object> data, Encoding encoding)
        {
            // The tick count in hex makes a boundary that is unlikely to occur in the data. Every
            // part begins with CRLF, "--boundary" and CRLF, so the body opens with a CRLF that
            // multipart treats as a preamble.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            byte[] startBoundaryBytes = Encoding.ASCII.GetBytes("\r\n" + "--" + boundary + "\r\n");
            byte[] endBoundaryBytes = Encoding.ASCII.GetBytes("\r\n" + "--" + boundary + "--\r\n");

            //1.HttpWebRequest
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.Method = "POST";
                request.Accept = "*/*";
                request.KeepAlive = false;
                // Five-second timeout for both the send and the reply. Turning off
                // Expect100Continue sends the body at once instead of first waiting for a 100
                // Continue.
                request.Timeout = 5000;
                request.UseDefaultCredentials = true;
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1650.57 Safari/537.36";

                //2.requestStream参数，和上传文件内容
                MemoryStream postStream = new MemoryStream();
                // Each field is written as a boundary, a disposition header, a blank line and the
                // value's ToString (real 0 becomes "0"). No CRLF follows the value, because the
                // next boundary starts with one.
                string keyHeader1 = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                if (data != null)
                {
                    foreach (string key in data.Keys)
                    {
                        //参数内容，第一行是分界线，接着是参数数据
                        postStream.Write(startBoundaryBytes, 0, startBoundaryBytes.Length);
                        string formitem = string.Format(keyHeader1, key, data[key]);
                        byte[] formitembytes = encoding.GetBytes(formitem);
                        postStream.Write(formitembytes, 0, formitembytes.Length);
                    }
                }
                int bytesRead = 0;
                byte[] buffer = new byte[4096];

                // The file part is added only when the path exists, under the field name "file"
                // and always labelled image/jpeg.
                if (!string.IsNullOrEmpty(fileUrl) && File.Exists(fileUrl))
                {
                    //参数后写上文件，第一行是分界线，接下来文件信息
                    string keyHeader2 = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\n" +
                        "Content-Type: image/jpeg" + " \r\n\r\n";
                    postStream.Write(startBoundaryBytes, 0, startBoundaryBytes.Length);
                    string header = string.Format(keyHeader2, "file", fileName);
                    byte[] headerBytes = encoding.GetBytes(header);
                    postStream.Write(headerBytes, 0, headerBytes.Length);
                    //循环读取文件内容
                    using (FileStream fstream = new FileStream(fileUrl, FileMode.Open, FileAccess.Read))
                    {
                        // The file is copied in 4096-byte chunks into memory. The whole body is
                        // buffered before sending so that ContentLength can be set first.
                        while ((bytesRead = fstream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            postStream.Write(buffer, 0, bytesRead);
                        }
                    }
                }
                //最后添加请求结束的分界线
                postStream.Write(endBoundaryBytes, 0, endBoundaryBytes.Length);
                //获取请求长度
                request.ContentLength = postStream.Length;
                if (postStream != null)
                {
                    // Writing left the position at the end; without rewinding, Read would return 0
                    // and no bytes would be sent even though ContentLength declares them.
                    postStream.Position = 0;
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        buffer = new byte[1024];
                        bytesRead = 0;
                        while ((bytesRead = postStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            requestStream.Write(buffer, 0, bytesRead);
                        }
                    }
                    postStream.Close();
                }

                //3.返回响应结果数据
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (Stream resstream = response.GetResponseStream())
                {
                    // The reply is decoded with the given encoding, or with UTF-8 if that is null.
                    using (StreamReader reader = new StreamReader(resstream, encoding ?? Encoding.UTF8))
                    {
                        string result = reader.ReadToEnd();
                        return result;
                    }
                }
            }
            catch (System.Net.WebException ex)
            {
                // Only WebException is caught, which covers timeouts and the error statuses
                // GetResponse throws on; it is logged and "" is returned. Other exceptions, such
                // as an IOException opening the image, go to the caller.
                NetWorkLog.Save("接收服务端数据异常：" + ex.Message);
            }
            return "";
        }
        #endregion

        /// <summary>
        /// Reply body of the gate command: code 1 means success and 0 means failure, and msg holds
        /// the text shown to the caller.
        /// </summary>
        class ResultVO
        {
            //0=失败；1=成功
            public int code;
            public string msg;
        }
    }
}
