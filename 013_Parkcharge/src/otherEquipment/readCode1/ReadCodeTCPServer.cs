/*
 * Runs a TcpServer that readers in TCP mode connect to, and forwards each received packet to
 * ReadCodeServer.receiveTCPClientMsg as hex text together with the raw bytes. ReadCodeServer.Start
 * calls Init and then Connection, and ReadCodeServer.Stop calls UnConnection, which stops and
 * destroys the server. Per-connection data sits in extra, keyed by connection id, and in
 * clientList, keyed by IP; the send methods read these to address clients. Callbacks are raised by
 * the socket library, and the locks only order the send methods and the accept-time duplicate
 * check against each other.
 */
using HPSocketCS;
using Park_charge.logs;
using Park_charge.otherPay.myServer;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Park_charge.otherEquipment.readCode1
{
    class ReadCodeTCPServer
    {
        /// <summary>
        /// Created by Init; null until then.
        /// </summary>
        public static TcpServer tcpServer;
        public static Extra<ClientInfo> extra = null;

        /// <summary>
        /// Keyed by client IP and emptied when the server shuts down.
        /// </summary>
        public static Dictionary<string, ClientInfo> clientList = null;
        /// <summary>
        /// Each send method has its own lock, so different methods can send at the same time.
        /// syncSendClient3 is also taken by OnAccept.
        /// </summary>
        private static readonly object syncSendClient1 = new object();
        private static readonly object syncSendClient2 = new object();
        private static readonly object syncSendClient3 = new object();

        public static void Init()
        {
            tcpServer = new TcpServer();
            // Values are in milliseconds: keep-alive probing starts after 30 s idle and repeats
            // every second.
            tcpServer.KeepAliveInterval = 1000;
            tcpServer.KeepAliveTime = 30000;
            tcpServer.OnAccept += new TcpServerEvent.OnAcceptEventHandler(OnAccept);
            tcpServer.OnSend += new TcpServerEvent.OnSendEventHandler(OnSend);
            tcpServer.OnReceive += new TcpServerEvent.OnReceiveEventHandler(OnReceive);
            tcpServer.OnClose += new TcpServerEvent.OnCloseEventHandler(OnClose);
            tcpServer.OnShutdown += new TcpServerEvent.OnShutdownEventHandler(OnShutdown);

            extra = new Extra<ClientInfo>();
            clientList = new Dictionary<string, ClientInfo>();
        }
        public static void Connection(string ip, ushort port)
        {
            // The address is set before the null check, so Init must already have created
            // tcpServer.
            tcpServer.IpAddress = ip;
            tcpServer.Port = port;
            if (tcpServer != null)
            {
                if (tcpServer.Start())
                {
                    HLog.Save(DateTime.Now.ToString("HH:mm:ss") + " 扫码读头TCP服务启动成功！IP=" + ip + "|端口=" + port);
                }
                else
                {
                    // On failure a modal warning blocks the calling thread until dismissed. After
                    // that, the library's error message and code are logged.
                    MessageBox.Show("扫码读头TCP服务启动失败，请检查IP和端口！IP=" + ip + "|端口=" + port, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    HLog.Save(DateTime.Now.ToString("HH:mm:ss") + " 扫码读头TCP服务启动失败！IP=" + ip + "|端口=" + port);
                    HLog.Save(string.Format("扫码读头TCP服务启动失败 -> {0}({1})", tcpServer.ErrorMessage, tcpServer.ErrorCode));
                }
            }
        }
        public static void UnConnection()
        {
            try
            {
                if (tcpServer != null)
                {
                    // Destroy runs only after a successful Stop, and any exception is swallowed.
                    if (tcpServer.Stop())
                    {
                        HLog.Save("扫码读头TCP服务停止成功！");
                        tcpServer.Destroy();
                    }
                }
                else
                {
                    HLog.Save("扫码读头TCP服务未启动！");
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// 发送信息
        /// </summary>
        public static void SendClient(IntPtr connId, string json)
        {
            if (extra == null)
            {
                return;
            }
            // The send and a 500 ms pause both run inside the lock, so concurrent callers of this
            // overload are spaced at least half a second apart.
            lock (syncSendClient1)
            {
                ClientInfo info = extra.Get(connId);
                if (info != null && tcpServer != null && tcpServer.IsStarted)
                {
                    HLog.Save("发送扫码读头数据  " + info.IpAddress + " " + json);
                    byte[] bytes = Encoding.UTF8.GetBytes(json);
                    tcpServer.Send(connId, bytes, bytes.Length);
                    DateUtil.Delay(500);
                }
                else
                {
                    // info may be null here, so the IP is read with ?. and is logged as empty.
                    HLog.Save("发送扫码读头数据  " + info?.IpAddress + "失败，服务未开启");
                }
            }
        }

        public static void SendClient(string IP, string json)
        {
            if (clientList == null)
            {
                return;
            }
            lock (syncSendClient2)
            {
                // The client is found by exact IP key; unknown IPs are logged and skipped.
                if (clientList.ContainsKey(IP))
                {
                    ClientInfo info = clientList[IP];
                    if (info != null && tcpServer != null && tcpServer.IsStarted)
                    {
                        HLog.Save("发送扫码读头数据  " + info.IpAddress + " " + json);
                        byte[] bytes = Encoding.UTF8.GetBytes(json);
                        tcpServer.Send(info.ConnId, bytes, bytes.Length);
                        DateUtil.Delay(500);
                    }
                    else
                    {
                        HLog.Save("发送扫码读头数据  " + info.IpAddress + "失败，服务未开启");
                    }
                }
                else
                {
                    HLog.Save("发送扫码读头数据失败，IP不存在！");
                }
            }
        }

        public static void SendClientList(string json)
        {
            if (clientList == null)
            {
                return;
            }
            lock (syncSendClient3)
            {
                // Sends the same UTF-8 bytes to every client, then pauses 500 ms once for the
                // whole batch rather than once per client.
                foreach (KeyValuePair<string, ClientInfo> kvp in clientList)
                {
                    ClientInfo info = kvp.Value;
                    if (info != null && tcpServer != null && tcpServer.IsStarted)
                    {
                        HLog.Save("发送扫码读头数据  " + info.IpAddress + " " + json);
                        byte[] bytes = Encoding.UTF8.GetBytes(json);
                        tcpServer.Send(info.ConnId, bytes, bytes.Length);
                    }
                    else
                    {
                        HLog.Save("发送扫码读头数据  " + info.IpAddress + "失败，服务未开启");
                    }
                }
                DateUtil.Delay(500);
            }
        }

        private static HandleResult OnAccept(IntPtr connId, IntPtr pClient)
        {
            string ip = string.Empty;
            ushort port = 0;
            bool hasIP = false;
            if (tcpServer.GetRemoteAddress(connId, ref ip, ref port))
            {
                HLog.Save("扫码读头连接扫码读头TCP服务器--> IP：" + ip.ToString() + " 端口：" + port);
                HLog.Save(DateTime.Now.ToString("HH:mm:ss") + "扫码读头连接扫码读头TCP服务器--> IP：" + ip.ToString() + " 端口：" + port);

                // Shares the broadcast lock so that clientList is not changed while SendClientList
                // enumerates it.
                lock (syncSendClient3)
                {
                    foreach (KeyValuePair<string, ClientInfo> kvp in clientList)
                    {
                        // An existing entry with the same IP drops that old connection's extra
                        // data and its clientList entry. The new connection is always accepted.
                        if (kvp.Value.IpAddress.Equals(ip))
                        {
                            hasIP = true;
                            extra.Remove(kvp.Value.ConnId);
                            break;
                        }
                    }
                    if (hasIP)
                    {
                        HLog.Save("扫码读头IP重复--> IP：" + ip.ToString() + " 端口：" + port);
                        // Removal uses ip as the key, which matches only if entries are stored
                        // under their own IpAddress.
                        clientList.Remove(ip);
                    }
                }
            }
            else
            {
                HLog.Save("获取扫码读头IP和端口异常");
                HLog.Save(DateTime.Now.ToString("HH:mm:ss") + "获取扫码读头IP和端口异常");
            }
            return HandleResult.Ok;
        }
        private static HandleResult OnSend(IntPtr connId, byte[] bytes)
        {
            return HandleResult.Ok;
        }
        private static HandleResult OnReceive(IntPtr connId, byte[] bytes)
        {
            try
            {
                string relMsg = ReadCodeServer.ByteArrayToHexString(bytes);
                ushort port = 0;
                string ip = string.Empty;
                //获取连接服务器的客户端IP和端口号  
                if (tcpServer.GetRemoteAddress(connId, ref ip, ref port))
                {
                    HLog.Save("收到扫码读头数据  " + ip + " " + relMsg);
                    // The hex text feeds the length and prefix checks, while the raw bytes are
                    // what receiveTCPClientMsg decodes.
                    ReadCodeServer.receiveTCPClientMsg(relMsg, ip, bytes);
                }
                else
                {
                    HLog.Save("收到扫码读头数据 未知IP  " + relMsg);
                }
                return HandleResult.Ok;
            }
            catch (Exception ex)
            {
                HLog.Save("获取扫码读头消息异常" + ex.Message);
                // Any exception from decoding or from the event handlers is logged and returned as
                // Error.
                return HandleResult.Error;
            }
        }
        private static HandleResult OnClose(IntPtr connId, SocketOperation enOperation, int errorCode)
        {
            // An errorCode of 0 is a normal close and is not logged.
            if (errorCode != 0)
            {
                HLog.Save(String.Format("扫码读头异常掉线 -> OP:{1},CODE:{2}", connId, enOperation, errorCode));
                HLog.Save(DateTime.Now.ToString("HH:mm:ss") + String.Format("扫码读头异常掉线 -> OP:{1},CODE:{2}", connId, enOperation, errorCode));
            }
            return HandleResult.Ok;
        }
        private static HandleResult OnShutdown()
        {
            HLog.Save("关闭扫码读头TCP服务成功！");
            HLog.Save(DateTime.Now.ToString("HH:mm:ss") + "关闭扫码读头TCP服务成功！");
            // The client map is emptied so that a restarted server begins with no known readers.
            clientList.Clear();
            return HandleResult.Ok;
        }
    }
}
