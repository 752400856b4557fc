/*
 * Runs an HttpListener endpoint that an external system calls with POSTed JSON, and routes each
 * request by the last segment of its URL to one of two handlers. Start opens the listener and
 * queues the first asynchronous accept. Result queues the next accept on every callback, passes
 * POST bodies to HandleRequest and writes the reply. HandleRequest runs under one static lock, so
 * requests take turns while they read and write state held by DingZhi_JieKou43_Upload and
 * Form_Main. containerData merges container and scale readings into a per-device cache and reports
 * the plate at that device; opengate finds the latest capture of a plate and either triggers the
 * gate or sends a refusal.
 */
using Park_common.logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.otherPay.common;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Contexts;
using System.Text;

namespace Park_charge.otherPay.定制项目._2023.接口43_铁运货场对接
{
    /// <summary>
    /// 2023-3-2 新版铁路货场对接-外部系统主动向停车系统发起请求接口
    /// </summary>
    class DingZhi_JieKou43_Down
    {
        /// <summary>
        /// Reply body serialized with JsonConvert, so these property names are the JSON keys the
        /// caller receives. Each handler starts it at returnCode "00900" with msg 操作失败 and switches
        /// to "00200" only on its success path. qcph is filled only by containerData, and data only
        /// by opengate.
        /// </summary>
        private class ResultVO
        {
            public string returnCode { get; set; }

            public string msg { get; set; }

            public object data { get; set; }

            public string qcph { get; set; }
        }

        /// <summary>
        /// Shared by every call to HandleRequest. The next accept is queued before a request is
        /// processed, so several callbacks can run at once; this lock makes them take turns.
        /// </summary>
        private static readonly object SequenceLock = new object();
        /// <summary>
        /// Single listener for the whole process; Start replaces it and Stop sets it back to null.
        /// </summary>
        private static HttpListener httpServer = null;

        /// <summary>
        /// 开启HTTP服务端。  本身具备 异步特性。
        /// </summary>
        public static void Start()
        {
            try
            {
                httpServer = new HttpListener();
                string http_server_url = "http://" + ParkConfig.ParkServer_DingZhi_JieKou43_IPAddress + ":" + ParkConfig.ParkServer_DingZhi_JieKou43_Port + "/";

                httpServer.Prefixes.Add(http_server_url);
                httpServer.Start();
                // Only one accept is queued here; Result queues the next one each time it runs,
                // which keeps the chain going.
                httpServer.BeginGetContext(new AsyncCallback(Result), httpServer);                

                Park_charge.logs.NetWorkLog.Save("HTTP服务端初始化完毕，正在等待客户端请求---> " + http_server_url);
            }
            catch (System.Exception ex)
            {
                Park_charge.logs.NetWorkLog.Save("HTTP服务端初始化异常：" + ex.Message);
            }

            
        }

        /// <summary>
        /// 关闭http服务端
        /// </summary>
        public static void Stop()
        {
            try
            {
                // Exceptions are swallowed and the field is cleared either way, so a second call
                // just finds a null field.
                if (httpServer != null && httpServer.IsListening) { httpServer.Stop(); }

                httpServer = null;
            }
            catch (System.Exception) { }
        }       

        /// <summary>
        /// 进出车主动下发接口.http请求处理
        /// </summary>
        /// <param name="ar"></param>
        private static void Result(IAsyncResult ar)
        {
            // Callback for each accepted connection. It first queues the next accept so other
            // clients can be taken while this one is answered, then completes this accept with
            // EndGetContext and sets a UTF-8 JSON content type. It then writes whatever string
            // HandleRequest produced, or a fixed message for non-POST requests. Exceptions outside
            // the write block, including any raised when the listener has been stopped, are caught
            // and logged.
            try
            {
                if (httpServer.IsListening)
                {
                    try
                    {
                        // Queuing the next accept is wrapped separately so that a failure there
                        // does not stop this request from being answered.
                        httpServer.BeginGetContext(new AsyncCallback(Result), httpServer);
                    }
                    catch (System.Exception) { }

                    string thisGuid = Guid.NewGuid().ToString();

                    Console.ForegroundColor = ConsoleColor.White;

                    HttpListenerContext context = httpServer.EndGetContext(ar);
                    HttpListenerRequest request = context.Request;  //获得请求对象
                    HttpListenerResponse response = context.Response; //获得响应的对象(注：这个必须在处理下面的代码前面，不然直接获取响应流的时候会报错)
                    context.Response.ContentType = "application/json;charset=UTF-8";
                    context.Response.AddHeader("Content-type", "application/json");
                    context.Response.ContentEncoding = Encoding.UTF8;

                    // A non-POST request still gets the default status 200 with plain message text
                    // rather than a JSON object; only HandleRequest's exception path changes the
                    // status code.
                    string returnObj = null;
                    if (request.HttpMethod == "POST" && request.InputStream != null)
                    {
                        returnObj = HandleRequest(request, response);
                    }
                    else
                    {
                        returnObj = "不是post请求或者传过来的数据为空";
                    }

                    #region -- 将数据写入流输出，这样才能返回数据给http客户端 --
                    try
                    {
                        // The explicit writer Close flushes the text before response.Close sends
                        // the response. If the write throws, for example because the client has
                        // gone away, the response is aborted instead of closed.
                        using (StreamWriter writer = new StreamWriter(response.OutputStream, Encoding.UTF8))
                        {
                            writer.Write(returnObj);
                            writer.Close();

                            response.Close();//必须要有这个，强制响应才能返回数据
                        }
                    }
                    catch (System.Exception ex)
                    {
                        Console.WriteLine("网络蹦了：" + ex.ToString());
                        response.Abort();
                    }
                    #endregion

                }
            }
            catch (System.Exception ex)
            {
                Park_common.logs.Log.Error($"http请求处理异常:\r\n" + ex.Message);
            }
        }


        /// <summary>
        /// 本系统作为http服务端。 此接口由外部系统主动请求
        /// </summary>
        /// <param name="request"></param>
        /// <param name="response"></param>
        /// <returns></returns>
        private static string HandleRequest(HttpListenerRequest request, HttpListenerResponse response)
        {
            lock (SequenceLock)//首先给这个方法加锁。防止多个客户端同时请求数据的时候，导致访问此方法。
            {
                string body = null;
                try
                {
                    // Reads the body in 2048-byte chunks until Read returns 0, appending only the
                    // bytes actually read, then decodes them as UTF-8 and trims whitespace. A
                    // 5000-byte body takes reads of 2048, 2048 and 904 bytes plus a final read of
                    // 0.
                    List<byte> bytes = new List<byte>();
                    byte[] buffer = new byte[2048];
                    int length = 0;
                    int totalLength = 0;
                    do
                    {
                        length = request.InputStream.Read(buffer, 0, buffer.Length);
                        totalLength += length;
                        bytes.AddRange(buffer.Take(length));

                    } while (length != 0);

                    body = Encoding.UTF8.GetString(bytes.ToArray(), 0, totalLength).Trim();
                    var remoteIPAddress = request.RemoteEndPoint.Address.ToString();
                    var remotePort = request.RemoteEndPoint.Port.ToString();
                    string url = request.Url.ToString();
                    string fun = url.Substring(url.LastIndexOf('/') + 1);

                    Park_charge.logs.NetWorkLog.Save("HTTP服务收到数据：" + body+ "|url:"+url);

                    ResultVO resultVO = new ResultVO();
                    resultVO.returnCode = "00900";
                    resultVO.msg = "操作失败";

                    // An unknown name keeps the failure code and reports the name back in msg.
                    switch (fun)
                    {
                        case "opengate":
                            {
                                resultVO = opengate(body);
                            }
                            break;
                        case "containerData":
                            {
                                resultVO = containerData(body);
                            }
                            break;
                        default:
                            {
                                resultVO.msg = "此接口不存在：" + fun;
                            }
                            break;
                    }

                    string returnObj = JsonConvert.SerializeObject(resultVO);
                    Park_charge.logs.NetWorkLog.Save("HTTP服务返回数据：" + returnObj + "|url:" + url);
                    return returnObj;
                }
                catch (System.Exception ex)
                {
                    //最后返回404告诉客户端，服务端出现了异常
                    response.StatusDescription = "404";
                    // On an exception the caller gets status 404 and a plain-text message
                    // containing the full exception text, not a ResultVO; Result still writes that
                    // string.
                    response.StatusCode = 404;
                    Park_charge.logs.NetWorkLog.Save("在接收数据时发生错误:" + ex.ToString());
                    return "在接收数据时发生错误:" + ex.ToString();
                }

            }
        }


        #region 箱体车型和地磅百吨信息下发
        /// <summary>
        /// Handles the containerData call. Each known key is read as text, and a missing key
        /// becomes an empty string. sbbh is required and selects the device entry in
        /// DingZhi_JieKou43_Upload.containerDataInfoList that gets replaced. The logs treat a
        /// message with gbzl as a scale reading and one without it as a container reading, and the
        /// merge below lets each kind keep fields the other kind supplied earlier. The reply
        /// succeeds whenever the JSON parses as an object and sbbh is present, even if no plate is
        /// found.
        /// </summary>
        private static ResultVO containerData(string data)
        {
            ResultVO resultVO = new ResultVO();
            resultVO.returnCode = "00900";
            resultVO.msg = "操作失败";

            JObject obj = null;
            try
            {
                // A body that is not valid JSON, or is JSON but not an object, throws here. obj
                // then stays null, and the reply carries the failure code with the exception
                // message.
                obj = (JObject)JsonConvert.DeserializeObject(data);
            }
            catch (Exception e)
            {
                resultVO.msg = "json解析异常：" + e.Message;
            }
            if (obj != null)
            {

                string qcph = "";
                if (obj.ContainsKey("qcph"))
                {
                    qcph = obj.GetValue("qcph").ToString();
                }

                string xbs = "";
                if (obj.ContainsKey("xbs"))
                {
                    xbs = obj.GetValue("xbs").ToString();
                }
                string xh1 = "";
                if (obj.ContainsKey("xh1"))
                {
                    xh1 = obj.GetValue("xh1").ToString();
                }
                string xh2 = "";
                if (obj.ContainsKey("xh2"))
                {
                    xh2 = obj.GetValue("xh2").ToString();
                }
                string ph = "";
                if (obj.ContainsKey("nums"))
                {
                    ph = obj.GetValue("nums").ToString();
                }
                string gbzl = "";
                if (obj.ContainsKey("gbzl"))
                {
                    gbzl = obj.GetValue("gbzl").ToString();
                }
                string jcmbj = "";
                if (obj.ContainsKey("jcmbj"))
                {
                    jcmbj = obj.GetValue("jcmbj").ToString();
                }
                string sbbh = "";
                if (obj.ContainsKey("sbbh"))
                {
                    sbbh = obj.GetValue("sbbh").ToString();
                }

                if (string.IsNullOrEmpty(sbbh))
                {
                    resultVO.msg = "设备编号不能为空";
                    return resultVO;
                }

                DingZhi_JieKou43_Upload.ContainerDataInfo containerDataInfo = new DingZhi_JieKou43_Upload.ContainerDataInfo();
                containerDataInfo.qcph = qcph;
                // When xh1 is absent it is cleared only for a message without gbzl. A scale
                // message leaves the field at the ContainerDataInfo default, so the merge below
                // can fill it from the cache. The same rule applies to xh2.
                if (!string.IsNullOrEmpty(xh1))
                {
                    containerDataInfo.xh1 = xh1;
                }
                else if (string.IsNullOrEmpty(gbzl))//没有地磅
                {
                    containerDataInfo.xh1 = "";
                }

                if (!string.IsNullOrEmpty(xh2))
                {
                    containerDataInfo.xh2 = xh2;
                }
                else if (string.IsNullOrEmpty(gbzl))//没有地磅
                {
                    containerDataInfo.xh2 = "";
                }
                containerDataInfo.jcmbj = jcmbj;
                containerDataInfo.sbbh = sbbh;
                containerDataInfo.gbzl = gbzl;
                containerDataInfo.xbs = xbs;

                // nums is read into ph and parsed as an integer; anything that does not parse, or
                // is zero or negative, becomes 1. For example "3" gives 3, while "" or "-2" give
                // 1.
                int num = 0;
                int.TryParse(ph, out num);
                if (num <= 0)
                {
                    num = 1;
                }
                containerDataInfo.num = num;

                // The cache is created here on first use and is keyed by sbbh, one entry per
                // device.
                if (DingZhi_JieKou43_Upload.containerDataInfoList == null)
                {
                    DingZhi_JieKou43_Upload.containerDataInfoList = new Dictionary<string, DingZhi_JieKou43_Upload.ContainerDataInfo>();
                }

                if (DingZhi_JieKou43_Upload.containerDataInfoList.ContainsKey(sbbh))
                {
                    // A scale message without a plate inherits xbs, xh1 and xh2 from the cached
                    // entry when those are non-empty, overriding any xh1 or xh2 it carried. For
                    // example, a cached xh1 "A" and xbs "2" followed by a message with only sbbh
                    // and gbzl "80" stores xh1 "A", xbs "2" and gbzl "80".
                    if (!string.IsNullOrEmpty(gbzl) && string.IsNullOrEmpty(qcph))
                    {
                        DingZhi_JieKou43_Upload.ContainerDataInfo val = DingZhi_JieKou43_Upload.containerDataInfoList[sbbh];
                        if (val != null)
                        {
                            if (!string.IsNullOrEmpty(val.xbs) && !string.IsNullOrEmpty(gbzl))
                            {
                                containerDataInfo.xbs = val.xbs;
                            }

                            if (!string.IsNullOrEmpty(val.xh1))
                            {
                                containerDataInfo.xh1 = val.xh1;
                            }

                            if (!string.IsNullOrEmpty(val.xh2))
                            {
                                containerDataInfo.xh2 = val.xh2;
                            }
                        }

                    }

                    // Any message with a plate takes the cached gbzl whenever the cache has a
                    // non-empty one, replacing the gbzl the message itself carried.
                    if (!string.IsNullOrEmpty(qcph))
                    {
                        DingZhi_JieKou43_Upload.ContainerDataInfo val = DingZhi_JieKou43_Upload.containerDataInfoList[sbbh];
                        if (val != null)
                        {
                            if (!string.IsNullOrEmpty(val.gbzl))
                            {
                                containerDataInfo.gbzl = val.gbzl;
                            }
                        }
                    }

                    if (string.IsNullOrEmpty(gbzl))
                    {
                        Park_charge.logs.NetWorkLog.Save("箱体缓存--》 设备编号：" + sbbh + "|内容:" + JsonConvert.SerializeObject(containerDataInfo));
                    }
                    else
                    {
                        Park_charge.logs.NetWorkLog.Save("地磅缓存--》 设备编号：" + sbbh + "|内容:" + JsonConvert.SerializeObject(containerDataInfo));
                    }

                    // The merged object replaces the old entry rather than updating it in place.
                    DingZhi_JieKou43_Upload.containerDataInfoList[sbbh] = containerDataInfo;
                }
                else
                {
                    if (string.IsNullOrEmpty(gbzl))
                    {
                        Park_charge.logs.NetWorkLog.Save("箱体缓存--》 设备编号：" + sbbh + "|内容:" + JsonConvert.SerializeObject(containerDataInfo));
                    }
                    else
                    {
                        Park_charge.logs.NetWorkLog.Save("地磅缓存--》 设备编号：" + sbbh + "|内容:" + JsonConvert.SerializeObject(containerDataInfo));
                    }

                    // First message for this device; there is nothing to merge with, so it is
                    // stored as given.
                    DingZhi_JieKou43_Upload.containerDataInfoList.Add(sbbh, containerDataInfo);
                }


                //查询满载车牌号，然后返回
                resultVO.qcph = "";
                // Finds the plate for this device in three steps. The first CInfoList entry whose
                // third_str1 equals sbbh gives a control number. The first controlList entry with
                // that cNumber and a cCameraState other than 3 gives an index. InOutPlateList at
                // that index gives plateNumber. A miss at any step leaves qcph empty.
                if (DingZhi_JieKou43_Upload.CInfoList != null)
                {
                    long controlNumber = 0;
                    foreach (KeyValuePair<long, DingZhi_JieKou43_Upload.CInfo> item in DingZhi_JieKou43_Upload.CInfoList)
                    {
                        if (item.Value.third_str1.Equals(sbbh))
                        {
                            controlNumber = item.Key;
                            break;
                        }
                    }
                    // Control number 0 counts as not found, so a device mapped to key 0 never
                    // returns a plate.
                    if (controlNumber > 0)
                    {
                        int inOut_con_index = -1;
                        for (int i = 0; i < Form_Main.controlList.Count; i++)
                        {
                            if (Form_Main.controlList[i].cNumber == controlNumber && Form_Main.controlList[i].cCameraState != 3)
                            {
                                inOut_con_index = i;
                                break;
                            }
                        }
                        if (inOut_con_index >= 0)
                        {
                            ParkPlateInfo plateInfo = null;
                            if (Form_Main.InOutPlateList != null && Form_Main.InOutPlateList.ContainsKey(inOut_con_index))
                            {
                                plateInfo = Form_Main.InOutPlateList[inOut_con_index];
                                if (plateInfo != null)
                                {
                                    resultVO.qcph = plateInfo.plateNumber;
                                }
                            }
                        }

                    }
                }


                // Reached for every parsed message with a non-empty sbbh, whether or not a plate
                // was found.
                resultVO.returnCode = "00200";
                resultVO.msg = "成功";

            }

            return resultVO;
        }
        #endregion


        #region 地磅开闸
        /// <summary>
        /// Handles the opengate call. After matching cztmism against the configured park id, it
        /// finds the lane where plate qcph was most recently captured. It then acts on action: 0
        /// goes through MyDelegate.onReceiveInOrOutPark, and any other integer sends a refusal to
        /// the lane hardware and passes the record to the UI callback. A successful call returns in
        /// data the plate, park name and id, lane direction, pass time, device number and a tgzt
        /// flag.
        /// </summary>
        private static ResultVO opengate(string data)
        {
            ResultVO resultVO = new ResultVO();
            resultVO.returnCode = "00900";
            resultVO.msg = "操作失败";

            JObject obj = null;
            try
            {
                obj = (JObject)JsonConvert.DeserializeObject(data);
            }
            catch (Exception e)
            {
                resultVO.msg = "json解析异常："+e.Message;
            }

            if (obj != null)
            {
                string czmism = "";
                if (obj.ContainsKey("cztmism"))
                {
                    czmism = obj.GetValue("cztmism").ToString();
                }
                // A request for another park is rejected before any lookup.
                if (!ParkConfig.ParkServer_DingZhi_JieKou43_parkId.Equals(czmism))
                {
                    resultVO.msg = "车站tmism不匹配";
                    return resultVO;
                }

                string qcph = "";
                if (obj.ContainsKey("qcph"))
                {
                    qcph = obj.GetValue("qcph").ToString();
                }

                string action = "";
                if (obj.ContainsKey("action"))
                {
                    action = obj.GetValue("action").ToString();
                }

                int inOut_con_index = -1;
                ParkPlateInfo plateInfo = null;

                Dictionary<int, DateTime> passTimes = new System.Collections.Generic.Dictionary<int, System.DateTime>();

                // Collects every captured record whose plateNumber equals qcph and that has lane
                // info, keyed by lane index. The capture time depends on the lane's cIOType:
                // InParkTime for 1, OutParkTime otherwise. The last match in the scan is kept as
                // the provisional choice.
                if (Form_Main.InOutPlateList != null && Form_Main.InOutPlateList.Count > 0)
                {
                    foreach (KeyValuePair<int, ParkPlateInfo> item in Form_Main.InOutPlateList)
                    {
                        if (item.Value.plateNumber.Equals(qcph))
                        {
                            if (item.Value.controlInfo != null)
                            {
                                passTimes.Add(item.Key, item.Value.controlInfo.cIOType == 1 ? item.Value.InParkTime : item.Value.OutParkTime);

                                inOut_con_index = item.Key;
                                plateInfo = item.Value;
                            }
                        }
                    }

                    // With more than one match, the times are sorted newest first and the first
                    // lane wins. For example, lane 0 captured at 10:00:05 and lane 3 at 10:00:09
                    // gives lane 3. The sorted list is logged for tracing.
                    if (passTimes != null && passTimes.Count > 1)
                    {
                        Park_charge.logs.NetWorkLog.Save("开始查找最近时间的车牌.....");

                        var lst = new List<KeyValuePair<int, DateTime>>(passTimes);
                        lst.Sort((s1, s2) => {
                            return s2.Value.CompareTo(s1.Value);
                        });

                        if (lst != null && lst.Count > 0)
                        {
                            foreach (var item in lst)
                            {
                                Park_charge.logs.NetWorkLog.Save("按车牌识别的时间排序：" + item.Value.ToString("yyyy-MM-dd HH:mm:ss") + "-通道号：" + item.Key);
                            }

                            inOut_con_index = lst[0].Key;
                            if (Form_Main.InOutPlateList.ContainsKey(inOut_con_index))
                            {
                                plateInfo = Form_Main.InOutPlateList[inOut_con_index];
                            }

                            if (plateInfo != null)
                            {
                                Park_charge.logs.NetWorkLog.Save("已找到最近时间的车牌：" + plateInfo.plateNumber + "-通道名称：" + plateInfo.controlInfo.cName + "-通道" + inOut_con_index);
                            }
                            else
                            {
                                Park_charge.logs.NetWorkLog.Save("找不到最近时间的车牌");
                            }
                        }
                        else
                        {
                            Park_charge.logs.NetWorkLog.Save("排序异常：lst=0");
                        }
                    }
                    else if (passTimes != null && passTimes.Count == 1)
                    {
                        if (plateInfo != null)
                        {
                            Park_charge.logs.NetWorkLog.Save("已找到最近时间的车牌：" + plateInfo.plateNumber + "-通道名称：" + plateInfo.controlInfo.cName + "-通道" + inOut_con_index);
                        }
                        else
                        {
                            Park_charge.logs.NetWorkLog.Save("找不到最近时间的车牌");
                        }
                    }
                    else
                    {
                        if (plateInfo != null)
                        {
                            Park_charge.logs.NetWorkLog.Save("已找到最近时间的车牌：" + plateInfo.plateNumber + "-通道名称：" + plateInfo.controlInfo.cName + "-通道" + inOut_con_index);
                        }
                        else
                        {
                            Park_charge.logs.NetWorkLog.Save("找不到最近时间的车牌");
                        }
                    }
                }

                // Stops with the unrecognized-plate message when no match was found or the chosen
                // index is not a key of controlList.
                if (!(inOut_con_index >= 0 && Form_Main.controlList.ContainsKey(inOut_con_index)) || plateInfo == null)
                {
                    resultVO.msg = "此车牌号暂未识别";
                    return resultVO;
                }

               
                // action must parse as an integer. A missing or non-numeric action is rejected,
                // but only after the plate lookup has succeeded.
                int actionType = 0;
                if (!int.TryParse(action, out actionType))
                {
                    resultVO.msg = "action不正确";
                    return resultVO;
                }

                resultVO.msg = "成功";
                
                // The plate colour, prefixed with "opengate_", is passed along with the lane index
                // and its cIOType to the onReceiveInOrOutPark subscriber. With no subscriber,
                // nothing is invoked but the reply still reports success.
                if (actionType == 0)//开闸
                {
                    MyDelegate.onReceiveInOrOutPark?.Invoke(plateInfo.plateNumber, "opengate_" + plateInfo.plateColor, inOut_con_index, Form_Main.controlList[inOut_con_index].cIOType);
                }
                else//不开闸语音提示
                {
                    // Any non-zero action sends the fixed refusal text to the lane's hardware and
                    // stores the same text in plateInfo.resultContent before the record goes to
                    // Form_Main.onInOutParkUI_Public.
                    ThreadHardUtil.MsgInfo msgInfo1 = new ThreadHardUtil.MsgInfo();
                    msgInfo1.content = "未预约车辆";
                    msgInfo1.plateNumber = plateInfo.plateNumber;
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.拒绝进出显示和语音, plateInfo.controlInfo, msgInfo1);

                    plateInfo.resultContent = msgInfo1.content;
                    Form_Main.onInOutParkUI_Public.Invoke(plateInfo, inOut_con_index);
                }
               
                // msg was set to 成功 above and neither branch changes it, so both actions get the
                // success code and tgzt "1".
                if ("成功".Equals(resultVO.msg))
                {
                    resultVO.returnCode = "00200";
                    resultVO.msg = "成功";
                }

                //更新入/出场时间
                if (plateInfo != null)
                {
                    Dictionary<string, object> keyValuePairs = new Dictionary<string, object>();
                    keyValuePairs.Add("qcph", plateInfo.plateNumber);
                    keyValuePairs.Add("czmc", ParkConfig.ParkServer_DingZhi_JieKou43_parkName);
                    keyValuePairs.Add("cztmism", ParkConfig.ParkServer_DingZhi_JieKou43_parkId);
                    // The pass time follows the lane's direction: 1 uses InParkTime, and any other
                    // value uses OutParkTime.
                    int IO = Form_Main.controlList[inOut_con_index].cIOType;
                    keyValuePairs.Add("jcmbj", IO.ToString());
                    keyValuePairs.Add("jcmsj", IO == 1 ? plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") : plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    // sbbh comes from the CInfoList entry for the record's entry or exit control
                    // number, depending on direction. It stays empty when the list is null, has no
                    // such key, or the direction is neither 1 nor 2.
                    string thirdStr1 = "";
                    if (IO == 1 && DingZhi_JieKou43_Upload.CInfoList != null)
                    {
                        if (DingZhi_JieKou43_Upload.CInfoList.ContainsKey(plateInfo.InParkControlNumber))
                        {
                            thirdStr1 = DingZhi_JieKou43_Upload.CInfoList[plateInfo.InParkControlNumber].third_str1;
                        }
                    }
                    else if (IO == 2 && DingZhi_JieKou43_Upload.CInfoList != null)
                    {
                        if (DingZhi_JieKou43_Upload.CInfoList.ContainsKey(plateInfo.OutParkControlNumber))
                        {
                            thirdStr1 = DingZhi_JieKou43_Upload.CInfoList[plateInfo.OutParkControlNumber].third_str1;
                        }
                    }
                    keyValuePairs.Add("sbbh", thirdStr1);//地磅编号
                    keyValuePairs.Add("tgzt", "成功".Equals(resultVO.msg) ? "1" : "0");
                    resultVO.data = keyValuePairs;
                }
               
            }

            return resultVO;
        }

        #endregion


    }

}
