/*
 * Runs an HttpListener on the configured address and port. Each request body is parsed as JSON and
 * stored in CarDetailDao under its cameraName, together with its axleCount, and the reply body is
 * "success" or "fail". Every accept callback queues the next BeginGetContext, so the listener
 * keeps accepting requests until Stop closes it.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.config;

namespace Park_charge.otherEquipment.cardetail
{
    /// <summary>
    /// AI车型仪的HTTP服务端（ParkCamera_BigCar_serverIP:serverPort）：设备POST的计数报文
    /// （cameraName=相机联调中填写的名称，axleCount=轴数）存入CarDetailDao，识别到车牌时由CarDetailCameraQuery取用
    /// </summary>
    public class CarDetailServer
    {
        private static HttpListener httpServer;

        public static void Start()
        {
            try
            {
                httpServer = new HttpListener();
                // Registering the prefix or starting the listener can throw; the catch below only
                // logs the error, and the server stays off.
                httpServer.Prefixes.Add("http://" + ParkConfig.ParkCamera_BigCar_serverIP + ":" + ParkConfig.ParkCamera_BigCar_serverPort + "/");
                httpServer.Start();
                // The listener is passed as state so Result can reach it even after Stop has
                // nulled the static field.
                httpServer.BeginGetContext(Result, httpServer);
                NetWorkLog.Save("车型仪HTTP服务端启动|IP地址：" + ParkConfig.ParkCamera_BigCar_serverIP + "|端口：" + ParkConfig.ParkCamera_BigCar_serverPort);
            }
            catch (Exception e1)
            {
                NetWorkLog.Save("车型仪HTTP服务端开启失败：" + e1.Message);
            }
        }

        public static void Stop()
        {
            try
            {
                if (httpServer != null)
                {
                    httpServer.Close();
                    httpServer = null;
                }
            }
            catch (Exception e1)
            {
                NetWorkLog.Save("车型仪HTTP服务端关闭失败：" + e1.Message);
            }
        }

        private static void Result(IAsyncResult ar)
        {
            HttpListener listener = (HttpListener)ar.AsyncState;
            HttpListenerContext context;
            try
            {
                // The next accept is queued before this body is handled, so several requests can
                // be processed at the same time on pool threads.
                context = listener.EndGetContext(ar);
                listener.BeginGetContext(Result, listener);
            }
            catch (Exception)
            {
                // EndGetContext throws once Stop has closed the listener; returning here ends the
                // accept chain without replying.
                return;
            }
            string result = "success";
            try
            {
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                JObject json = JObject.Parse(body);
                // A message without cameraName falls back to one shared empty name, so such
                // messages replace each other.
                string name = json.Value<string>("cameraName") ?? "";
                // Both maps are written under one lock on wardJsonList, so a reader that takes the
                // same lock sees a message and its axle count together; a newer message for the
                // same name replaces the older one.
                lock (CarDetailDao.wardJsonList)
                {
                    CarDetailDao.wardJsonList[name] = json;
                    // A missing or null axleCount is stored as 0; a non-numeric value throws,
                    // which turns the reply into "fail".
                    CarDetailDao.wardCountList[name] = json.Value<int?>("axleCount") ?? 0;
                }
                NetWorkLog.Save("收到车型仪计数：" + name + "|轴数：" + CarDetailDao.wardCountList[name]);
            }
            catch (Exception e1)
            {
                result = "fail";
                NetWorkLog.Save("车型仪数据处理失败：" + e1.Message);
            }
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(result);
                // Errors while writing or closing the reply, such as a client that has already
                // disconnected, are ignored.
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
