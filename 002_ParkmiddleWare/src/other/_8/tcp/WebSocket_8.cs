/*
 * Keeps one WebSocket4Net client in a static field. Sends go out under a lock, each message
 * received goes to Down_8, and opening the connection starts the Quartz_8 heartbeat job. When the
 * socket closes on its own, the Closed handler connects again to the configured server.
 * UnConnection detaches that handler first, so a close that it asks for stays closed.
 */
using System;
using WebSocket4Net;
using Park_common.logs;
using SuperSocket.ClientEngine;

namespace Park_middleWare.other._8.tcp
{
    class WebSocket_8
    {
        //WebSocket 是双工协议, 为了保证线程安全, 发送数据需要加锁。
        private static readonly object syncRoot = new object();
        public static WebSocket webSocket4Net = null;

        private static string ServerIP;
        public static void Connection(string ip, ushort port)
        {
            ServerIP = ip;
            webSocket4Net = new WebSocket("ws://" + ServerIP + ":" + port, "", null, null, "", "", WebSocketVersion.None, null, System.Security.Authentication.SslProtocols.None, 0);

            webSocket4Net.Opened += new EventHandler(WebSocket4Net_Opened);
            webSocket4Net.Error += new EventHandler<ErrorEventArgs>(websocket_Error);
            webSocket4Net.Closed += new EventHandler(websocket_Closed);
            webSocket4Net.MessageReceived += new EventHandler<MessageReceivedEventArgs>(WebSocket4Net_MessageReceived);
            webSocket4Net.Open();
        }

        public static void UnConnection()
        {
            if (webSocket4Net != null)
            {
                try
                {
                    // Removing the handler before Close keeps websocket_Closed from reconnecting.
                    // A new delegate for the same static method equals the one added in
                    // Connection, so the removal takes effect.
                    webSocket4Net.Closed -= new EventHandler(websocket_Closed);
                    webSocket4Net.Close();
                    webSocket4Net.Dispose();
                    Log.Debug("断开服务端 " + ServerIP + " 成功");
                }
                catch (Exception ex)
                {
                    Log.Debug("断开服务端 " + ServerIP + " 异常： " + ex.Message);
                }

            }
        }


        public static void SendMsg(string json, string serviceName)
        {
            lock (syncRoot)
            {
                // A message sent while there is no socket, or while it is not open, is logged and
                // dropped, not queued.
                if (webSocket4Net == null)
                {
                    Log.Debug("发送服务端数据--服务器未连接");
                    return;
                }
                if (webSocket4Net.State == WebSocketState.Open)
                {
                    // A zero with decimals becomes a bare 0 only where a comma follows:
                    // {"a":0.0,"b":1} becomes {"a":0,"b":1}, while a last field such as "a":0.0}
                    // is left as it is.
                    json = json.Replace(":0.0,", ":0,");
                    json = json.Replace(":0.00,", ":0,");
                    Log.Debug("发送服务端数据  【" + serviceName + "】" + ServerIP + " " + json);

                    webSocket4Net.Send(json);
                }
                else
                    Log.Debug("发送服务端数据--服务器连接未打开");
            }
        }


        //接收服务端数据
        private static void WebSocket4Net_MessageReceived(object sender, MessageReceivedEventArgs e)
        {
            Log.Debug("接收服务端数据  " + ServerIP + " " + e.Message);
            Down_8.ReceiveAll(e.Message);
        }

        //连接成功
        private static void WebSocket4Net_Opened(object sender, EventArgs e)
        {
            Log.Debug("连接服务端 " + ServerIP + " 成功");
            Quartz_8.Start();
            Park_common.unit.DateUtil.Delay(500);
        }

        //websocket异常
        static void websocket_Error(object sender, ErrorEventArgs e)
        {
            Log.Debug("连接服务端 " + ServerIP + " 失败，出现异常");
        }
        //websocle断开
        static void websocket_Closed(object sender, EventArgs e)
        {
            Log.Debug("连接服务端 " + ServerIP + " 失败，已关闭");
            // Reconnects only when the socket is neither open nor connecting. It uses the
            // configured address and port rather than the last ip, and a port that UInt16.Parse
            // rejects throws inside this handler.
            if (webSocket4Net.State != WebSocketState.Open && webSocket4Net.State != WebSocketState.Connecting)
            {
                Connection(config.middleConfig.SysUpload8_serverIP, UInt16.Parse(config.middleConfig.SysUpload8_serverPort.ToString()));
            }
        }

    }
}
