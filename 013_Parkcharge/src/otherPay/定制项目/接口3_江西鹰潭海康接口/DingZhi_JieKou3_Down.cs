/*
 * Runs a small HTTP server that answers JSON requests about this parking lot: opening a gate,
 * reporting channel camera state, and listing configured channels. Start opens the listener and
 * arms the first asynchronous accept; each accepted request lands in Result, which immediately
 * re-arms the accept, then hands POST bodies to HandleRequest. HandleRequest reads the body, picks
 * a handler from the last URL segment and serializes the handler's ResultVO back to the caller.
 * Handlers compare the request's park_id with the configured one and read channel data from
 * Form_Main.controlList and its parallel handle arrays, or from the database.
 */
using Park_common.logs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_common.config;
using Park_common.entity.otherPay.myentity;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Park_charge.otherPay.定制项目.接口3_江西鹰潭海康接口
{
    class DingZhi_JieKou3_Down
    {
        /// <summary>
        /// Shared by Start, Stop and Result; the listener object is also passed as the async state
        /// but the callback reads this field instead.
        /// </summary>
        private static HttpListener httpServer;
        /// <summary>
        /// Held for the whole of HandleRequest, so requests are handled one at a time even though
        /// accepts overlap.
        /// </summary>
        private static readonly object SequenceLock = new object();

        /// <summary>
        /// Must run before any request is served; the listener only accepts after BeginGetContext
        /// is armed here, and each callback arms the next one.
        /// </summary>
        public static void Start()
        {
            httpServer = new HttpListener();
            // The prefix ends with "/" as HttpListener requires, so any path under this host and
            // port reaches Result and the routing is done by HandleRequest.
            httpServer.Prefixes.Add("http://" + ParkConfig.ParkServer_DingZhi_JieKou3_IP + ":" + ParkConfig.ParkServer_DingZhi_JieKou3_Port + "/");
            httpServer.Start();
            httpServer.BeginGetContext(new AsyncCallback(Result), httpServer);
            NetWorkLog.Save("HTTP服务端初始化完毕，正在等待客户端请求。。。");
        }

        public static void Stop()
        {
            // Any exception from stopping is swallowed, so Stop can be called whether or not Start
            // succeeded.
            try
            {
                // After Stop, IsListening turns false, which is also what makes a pending Result
                // callback skip its work.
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
        /// Async callback for each accepted connection; exceptions that escape the inner blocks end
        /// up in Log.Error with only their message.
        /// </summary>
        private static void Result(IAsyncResult ar)
        {
            try
            {
                if (httpServer.IsListening)
                {
                    try
                    {
                        // Re-arming before EndGetContext lets the next client connect while this
                        // request is still being processed; a failure here is ignored, which
                        // leaves the server no longer accepting.
                        httpServer.BeginGetContext(new AsyncCallback(Result), httpServer);
                    }
                    catch (Exception)
                    {

                    }
                    string guid = System.Guid.NewGuid().ToString();
                    Console.ForegroundColor = ConsoleColor.White;
                    HttpListenerContext context = httpServer.EndGetContext(ar);
                    HttpListenerRequest request = context.Request;
                    HttpListenerResponse response = context.Response;
                    context.Response.ContentType = "application/json;charset=UTF-8";
                    context.Response.AddHeader("Content-type", "application/json");//添加响应头信息
                    context.Response.ContentEncoding = Encoding.UTF8;
                    string returnObj = null;
                    // Non-POST requests get a plain text message, not JSON, and keep the default
                    // status code.
                    if (request.HttpMethod == "POST" && request.InputStream != null)
                    {
                        returnObj = HandleRequest(request, response);
                    }
                    else
                    {
                        returnObj = "不是post请求或者传过来的数据为空";
                    }
                    //返回结果
                    try
                    {
                        // The writer and response are closed explicitly inside the using; if
                        // writing fails the connection is aborted instead so the client is not
                        // left waiting.
                        using (StreamWriter writer = new StreamWriter(response.OutputStream, System.Text.Encoding.UTF8))
                        {
                            writer.Write(returnObj);
                            writer.Close();
                            response.Close();
                        }
                    }
                    catch (Exception ex1)
                    {
                        response.Abort();
                        Console.WriteLine("网络蹦了：" + ex1.ToString());
                    }

                }
            }
            catch (Exception e)
            {
                Log.Error("http请求处理异常:\r\n" + e.Message);
            }
        }

        /// <summary>
        /// Returns the response body as a string; on any exception it sets status 404 and returns
        /// the exception text instead of JSON.
        /// </summary>
        private static String HandleRequest(HttpListenerRequest request, HttpListenerResponse response)
        {
            lock (SequenceLock)
            {
                string line = null;
                try
                {
                    List<Byte> content = new List<byte>();
                    byte[] buffer = new byte[2048];
                    int bytesRead = 0;
                    int allread = 0;
                    //获取body内容
                    do
                    {
                        // Reads in 2048-byte chunks until Read returns 0, so the whole body is
                        // gathered regardless of Content-Length; allread ends equal to
                        // content.Count.
                        bytesRead = request.InputStream.Read(buffer, 0, buffer.Length);
                        allread += bytesRead;
                        content.AddRange(new ArraySegment<byte>(buffer, 0, bytesRead));
                    } while (bytesRead != 0);
                    line = Encoding.UTF8.GetString(content.ToArray(), 0, allread).Trim();
                    string ip = request.RemoteEndPoint.Address.ToString();
                    string port = request.RemoteEndPoint.Port.ToString();
                    string url = request.Url.ToString();
                    //最后一个 / 后面的字符就是 method
                    string method = url.Substring(url.LastIndexOf('/') + 1);
                    NetWorkLog.Save("HTTP服务收到数据：" + line + "|url:" + url);
                    // Defaults used only when the method is unknown; each known handler builds its
                    // own ResultVO.
                    ResultVO resultVO = new ResultVO();
                    resultVO.code = 0;
                    resultVO.msg = "操作失败";
                    switch (method)
                    {
                        //开闸
                        case "opengate":
                            resultVO = opengate(line);
                            break;
                        //获取通道列表
                        case "channelState":
                            resultVO = channelState(line);
                            break;
                        //获取车场配置信息
                        case "parkInfo":
                            resultVO = parkInfo(line);
                            break;
                        default:
                            resultVO.msg = "此接口不存在：" + method;
                            break;
                    }
                    string json = JsonConvert.SerializeObject(resultVO);
                    NetWorkLog.Save("HTTP服务返回数据：" + json + "|url:" + url);
                    return json;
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
        /// Opens a gate either locally, via MyDelegate.onReceiveRemoteOpen with a controlList
        /// index, or by broadcasting to connected socket clients when the channel exists in the
        /// database but not in this machine's list.
        /// </summary>
        private static ResultVO opengate(string data)
        {
            ResultVO resultVO = new ResultVO();
            resultVO.code = 0;
            resultVO.msg = "操作失败";
            JObject jsonObj = null;
            try
            {
                // A body that is not a JSON object either throws here or casts to null; in both
                // cases jsonObj stays null and the failure message is returned with code 0.
                jsonObj = (JObject)JsonConvert.DeserializeObject(data);
            }
            catch (Exception ex1)
            {
                resultVO.msg = "json解析异常：" + ex1.Message;
            }
            if (jsonObj != null)
            {
                string park_id = "";
                if(jsonObj.ContainsKey("park_id"))
                {
                    park_id = jsonObj.GetValue("park_id").ToString();
                }
                // The configured park ID must equal the request's park_id exactly; otherwise
                // nothing else is read and park_id stays null in the response.
                if (!ParkConfig.ParkServer_DingZhi_JieKou3_ParkID.Equals(park_id))
                {
                    resultVO.msg = "车场编号不匹配";
                }
                else
                {
                    resultVO.park_id = park_id;
                    string channelNumber = "";
                    if(jsonObj.ContainsKey("channelNumber"))
                    {
                        channelNumber = jsonObj.GetValue("channelNumber").ToString();
                    }
                    // An unparsable or missing channelNumber leaves cNumber at 0 and the search
                    // continues with 0.
                    long.TryParse(channelNumber, out long cNumber);
                    string openType = "";
                    if (jsonObj.ContainsKey("openType"))
                    {
                        openType = jsonObj.GetValue("openType").ToString();
                    }
                    // Example: openType "1" becomes 0 and "2" becomes 1 after the decrement; a
                    // missing or unparsable openType gives -1.
                    int.TryParse(openType, out int type);
                    //0→入口;1→出口
                    type -= 1;
                    int channel = -1;
                    // Takes the first controlList entry with this number whose cCameraState is not
                    // 3; its position is the channel index passed on to the delegate.
                    for (int t = 0; t < Form_Main.controlList.Count; t++)
                    {
                        if (Form_Main.controlList[t].cNumber == cNumber && Form_Main.controlList[t].cCameraState != 3)
                        {
                            channel = t;
                            break;
                        }
                    }
                    if (channel >= 0)
                    {
                        resultVO.msg = "成功";
                        // If no handler is subscribed the message is still "成功", so the caller
                        // sees success without any gate action here.
                        MyDelegate.onReceiveRemoteOpen?.Invoke(channel, type);
                    }
                    else
                    {
                        // Used only to tell "exists elsewhere" from "unknown"; the count decides
                        // between forwarding and the not-found message.
                        string sql = "select count(1) from V_Park_Control where cNumber=" + cNumber;
                        int count = DBHelper.ExecuteScalar(sql);
                        if (count > 0)
                        {
                            if (SocketService.clientList != null && SocketService.clientList.Count > 0)
                            {
                                AllMsg allMsg = new AllMsg();
                                allMsg.Code = 1;
                                allMsg.Message = "成功";
                                // MsgType 5 with gateId and type is sent to every client in
                                // SocketService.clientList; the reply is "成功" once sent, without
                                // waiting for any client's answer.
                                allMsg.MsgType = 5;
                                Dictionary<String, String> maps = new Dictionary<string, string>();
                                maps.Add("gateId", cNumber + "");
                                maps.Add("type", type + "");
                                allMsg.Data = maps;
                                SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                resultVO.msg = "成功";
                            }
                            else
                            {
                                resultVO.msg = "分机未连接上主机,无法转发至分机";
                            }
                        }
                        else
                        {
                            resultVO.msg = "此通道编号" + cNumber + "未找到";
                        }
                    }
                    // code is derived from the message text, so success must stay the exact string
                    // "成功" in every branch above for code 1 to be returned.
                    if (resultVO.msg.Equals("成功"))
                    {
                        resultVO.code = 1;
                    }
                }
            }
            return resultVO;
        }

        /// <summary>
        /// Reports camera connection state (1 or 0) for one channel when a positive channelNumber
        /// is given, otherwise for every controlList entry whose cCameraState is not 3.
        /// </summary>
        private static ResultVO channelState(string data)
        {
            ResultVO resultVO = new ResultVO();
            resultVO.code = 0;
            resultVO.msg = "操作失败";
            JObject jsonObj = null;
            try
            {
                jsonObj = (JObject)JsonConvert.DeserializeObject(data);
            }
            catch (Exception ex1)
            {
                resultVO.msg = "json解析异常：" + ex1.Message;
            }
            if (jsonObj != null)
            {
                string park_id = "";
                if (jsonObj.ContainsKey("park_id"))
                {
                    park_id = jsonObj.GetValue("park_id").ToString();
                }
                if (!ParkConfig.ParkServer_DingZhi_JieKou3_ParkID.Equals(park_id))
                {
                    resultVO.msg = "车场编号不匹配";
                }
                else
                {
                    resultVO.park_id = park_id;
                    string channelNumber = "";
                    if (jsonObj.ContainsKey("channelNumber"))
                    {
                        channelNumber = jsonObj.GetValue("channelNumber").ToString();
                    }
                    long cNumber = 0;
                    if(!string.IsNullOrEmpty(channelNumber))
                    {
                        long.TryParse(channelNumber, out cNumber);
                    }
                    List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
                    // Zero, negative, missing or unparsable channel numbers all take the
                    // list-everything branch below.
                    if(cNumber>0)
                    {
                        int channel = -1;
                        for (int m = 0; m < Form_Main.controlList.Count; m++)
                        {
                            if (Form_Main.controlList[m].cNumber == cNumber && Form_Main.controlList[m].cCameraState != 3)
                            {
                                channel = m;
                                break;
                            }
                        }
                        if (channel >= 0)
                        {
                            Dictionary<string, object> map = new Dictionary<string, object>();
                            int i = channel;
                            resultVO.msg = "成功";
                            bool camera = false;
                            // The handle arrays are indexed with the same position as controlList;
                            // camera types other than 1 to 4 keep camera false and report state 0.
                            switch (Form_Main.controlList[i].cCameraType)
                            {
                                case 1:
                                    // For type 1 a handle of 0 or more counts as connected, while
                                    // type 3 needs a value above 0; types 2 and 4 need a non-zero
                                    // pointer.
                                    if (Form_Main.QYHandles[i] >= 0)
                                    {
                                        camera = true;
                                    }
                                    break;
                                case 2:
                                    if (Form_Main.ICEHandles[i] != IntPtr.Zero)
                                    {
                                        camera = true;
                                    }
                                    break;
                                case 3:
                                    if (Form_Main.VcHandles[i] > 0)
                                    {
                                        camera = true;
                                    }
                                    break;
                                case 4:
                                    if (Form_Main.DHHandles[i] != IntPtr.Zero)
                                    {
                                        camera = true;
                                    }
                                    break;
                            }
                            if (camera)
                            {
                                map.Add("state", 1);
                            }
                            else
                            {
                                map.Add("state", 0);
                            }

                            map.Add("channelNumber", Form_Main.controlList[i].cNumber);
                            map.Add("channelName", Form_Main.controlList[i].cName);
                            list.Add(map);
                        }
                        else
                        {
                            // The channel may still exist in the database or on another machine;
                            // this handler only looks at the local list and returns code 0 with no
                            // data.
                            resultVO.msg = "本机电脑找不到此通道";
                        }
                    }
                    else
                    {
                        // Success is set before the loop, so an empty controlList returns code 1
                        // with an empty list.
                        resultVO.msg = "成功";
                        for (int m = 0; m < Form_Main.controlList.Count; m++)
                        {
                            if (Form_Main.controlList[m].cCameraState != 3)
                            {
                                Dictionary<string, object> map = new Dictionary<string, object>();
                                int i = m;
                                bool camera = false;
                                switch (Form_Main.controlList[i].cCameraType)
                                {
                                    case 1:
                                        if (Form_Main.QYHandles[i] >= 0)
                                        {
                                            camera = true;
                                        }
                                        break;
                                    case 2:
                                        if (Form_Main.ICEHandles[i] != IntPtr.Zero)
                                        {
                                            camera = true;
                                        }
                                        break;
                                    case 3:
                                        if (Form_Main.VcHandles[i] > 0)
                                        {
                                            camera = true;
                                        }
                                        break;
                                    case 4:
                                        if (Form_Main.DHHandles[i] != IntPtr.Zero)
                                        {
                                            camera = true;
                                        }
                                        break;
                                }
                                if (camera)
                                {
                                    map.Add("state", 1);
                                }
                                else
                                {
                                    map.Add("state", 0);
                                }

                                map.Add("channelNumber", Form_Main.controlList[i].cNumber);
                                map.Add("channelName", Form_Main.controlList[i].cName);
                                list.Add(map);
                            }
                        }
                       
                    }
                    // data is attached only on success; failures serialize data as null.
                    if (resultVO.msg.Equals("成功"))
                    {
                        resultVO.code = 1;
                        resultVO.data = list;
                    }
                }
            }
            return resultVO;
        }

        /// <summary>
        /// Ignores the request body and park_id, and always answers with the configured park ID.
        /// </summary>
        private static ResultVO parkInfo(string data)
        {
            ResultVO resultVO = new ResultVO();
            resultVO.code = 1;
            resultVO.msg = "成功";
            resultVO.park_id = ParkConfig.ParkServer_DingZhi_JieKou3_ParkID;
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            System.Data.DataTable dt = null;
            try
            {
                // A thrown query leaves dt null, which the check below treats the same as a failed
                // query.
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_Control where cCameraState<3");
            }
            catch (Exception)
            {

            }
            // DBHelper answers a failed query with null, a query without rows with an empty table.
            if (dt == null)
            {
                resultVO.code = 0;
                resultVO.msg = "操作失败";
            }
            else if (dt.Rows.Count > 0)
            {
                for (int m = 0; m < dt.Rows.Count; m++)
                {
                    Dictionary<string, object> map = new Dictionary<string, object>();
                    // Values that do not parse become 0, so a non-numeric cNumber or cIOType is
                    // reported as 0 rather than failing the request.
                    long.TryParse(dt.Rows[m]["cNumber"].ToString(), out long cNumber);
                    map.Add("channelNumber", cNumber);
                    map.Add("channelName", dt.Rows[m]["cName"].ToString());
                    int.TryParse(dt.Rows[m]["cIOType"].ToString(), out int cIOType);
                    map.Add("channelType", cIOType);
                    list.Add(map);
                }
            }
            // The list is attached on both paths, so a failed query returns code 0 with an empty
            // list rather than null.
            resultVO.data = list;
            return resultVO;
        }

        /// <summary>
        /// Serialized as is by JsonConvert, so property names are the JSON keys clients see; unset
        /// park_id and data appear as null.
        /// </summary>
        class ResultVO
        {
            public string park_id { get; set; }
            public int code { get; set; }
            public string msg { get; set; }
            public object data { get; set; }
        }
    }
}
