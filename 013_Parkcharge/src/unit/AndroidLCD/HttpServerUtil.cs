/*
 * Listens for HTTP requests on the configured android2 server IP and port and hands each POST body
 * to AndroidLCDUtil2.ReceiveJson. Start creates the listener and arms the first asynchronous
 * accept. Each Result callback re-arms the next accept before handling its own request, so
 * accepting continues until Stop aborts the listener. A POST gets "success" once its body is read,
 * or a 404 with the error text if reading fails; other methods get a fixed text reply.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.config;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace Park_charge.unit.AndroidLCD
{
    class HttpServerUtil
    {
        /// <summary>
        /// Held by HandleRequest so that only one request body is read and dispatched at a time,
        /// even though accepts overlap.
        /// </summary>
        private static readonly Object SequenceLock = new Object();
        private static HttpListener httpServer;

        public static void Start()
        {
            try
            {
                // Any failure in creating, starting or arming the listener is only logged.
                // httpServer may then refer to a listener that is not listening.
                httpServer = new HttpListener();
                httpServer.Prefixes.Add("http://" + ParkConfig.ParkLCD_android2_serverIP + ":" + ParkConfig.ParkLCD_android2_serverPort + "/");
                httpServer.Start();
                httpServer.BeginGetContext(Result, httpServer);
                NetWorkLog.Save("中间件HTTP服务端初始化完毕|IP地址：" + ParkConfig.ParkLCD_android2_serverIP + "|端口：" + ParkConfig.ParkLCD_android2_serverPort + "|正在等待客户端请求。。。");
            }
            catch (Exception e1)
            {
                NetWorkLog.Save("中间件HTTP服务端开启失败：" + e1.Message);
            }
        }

        public static void Stop()
        {
            try
            {
                // Calling Stop on a listener that is already stopped only drops the reference. A
                // later Start always creates a new listener.
                if (httpServer != null)
                {
                    if (httpServer.IsListening)
                    {
                        httpServer.Abort();
                        httpServer.Stop();
                    }
                    httpServer = null;
                }
                NetWorkLog.Save("中间件HTTP服务端已关闭");
            }
            catch (Exception e1)
            {
                NetWorkLog.Save("中间件HTTP服务端关闭失败：" + e1.Message);
            }
        }

        private static void Result(IAsyncResult ar)
        {
            try
            {
                // Callbacks still fire when the listener shuts down. After Abort, IsListening is
                // false and nothing is done; if Stop has already cleared httpServer, the exception
                // is caught and logged below.
                if (httpServer.IsListening)
                {
                    try
                    {
                        // Re-arming before EndGetContext lets the next request be accepted while
                        // this one is processed. A failure here is ignored, and no further
                        // requests are then accepted.
                        httpServer.BeginGetContext(Result, httpServer);
                    }
                    catch (Exception)
                    {
                    }
                    //处理客户端请求  
                    string requestId = System.Guid.NewGuid().ToString();//客户端请求唯一id  
                    Console.ForegroundColor = ConsoleColor.White;
                    HttpListenerContext httpListenerContext = httpServer.EndGetContext(ar);//异步回调函数  
                    HttpListenerRequest request = httpListenerContext.Request;
                    HttpListenerResponse response = httpListenerContext.Response;
                    httpListenerContext.Response.ContentType = "application/json;charset=UTF-8";
                    httpListenerContext.Response.AddHeader("Content-type", "application/json");//添加响应头信息  
                    httpListenerContext.Response.ContentEncoding = Encoding.UTF8;
                    string returnObj = null;//定义返回客户端的信息  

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
                        // Write and close errors are logged and do not stop the accept loop, which
                        // was already re-armed above.
                        using (StreamWriter writer = new StreamWriter(response.OutputStream, Encoding.UTF8))
                        {
                            writer.Write(returnObj);
                            writer.Close();
                            response.Close();
                        }
                    }
                    catch (Exception error)
                    {
                        NetWorkLog.Save("中间件网络蹦了：" + error.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                NetWorkLog.Save("中间件http请求处理异常:\r\n" + e.Message);
            }
        }

        private static string HandleRequest(HttpListenerRequest request, HttpListenerResponse response)
        {
            lock (SequenceLock)
            {
                string result = null;
                try
                {
                    // Reads the body in 2048-byte chunks until Read returns 0; for example, a
                    // 5000-byte body takes reads of 2048, 2048, 904 and 0. gCount equals the list
                    // length, so the whole body is decoded as UTF-8 and trimmed.
                    List<byte> allDataList = new List<byte>();
                    byte[] bytes = new byte[2048];
                    int count = 0;
                    int gCount = 0;
                    do
                    {
                        count = request.InputStream.Read(bytes, 0, bytes.Length);
                        gCount += count;
                        allDataList.AddRange(new ArraySegment<byte>(bytes, 0, count));
                    } while (count != 0);

                    result = Encoding.UTF8.GetString(allDataList.ToArray(), 0, gCount).Trim();

                    var ip = request.RemoteEndPoint.Address.ToString();      //获得客户端IP   
                    var port = request.RemoteEndPoint.Port.ToString();       //获得客户端端口  
                    var url = request.Url.ToString();

                    // The reply is "success" whenever the body was read, whatever ReceiveJson
                    // later finds in it.
                    AndroidLCDUtil2.ReceiveJson(result);
                    return "success";  //最终返回客户端的信息  
                }
                catch (Exception e)
                {
                    // Any read or dispatch error becomes a 404 response with the exception text as
                    // the body.
                    response.StatusDescription = "404";
                    response.StatusCode = 404;
                    NetWorkLog.Save("中间件在接收数据时发生错误:" + e.ToString());
                    return "在接收数据时发生错误:" + e.ToString();
                }
            }
        }
    }
}
