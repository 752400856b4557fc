/*
 * Runs an HPSocket TCP server that accepts gate-side clients, keeps two lookups of them, sends
 * UTF-8 strings out and passes every incoming message to DingZhi_JieKou44_Upload.Receive. Init
 * must run before Connection, because it creates tcpServer, wires the five event handlers and
 * creates the two client maps; UnConnection tears the server down. OnAccept fills extra (keyed by
 * connection id) and clientList (keyed by remote IP), and the three send methods read from these.
 * Each send call waits 500 ms while holding its lock, so back-to-back sends through the same lock
 * are spaced apart.
 */
using HPSocketCS;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.config;
using Park_common.unit;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Net.WebSockets;
using System.Text;
using System.Windows.Forms;
using static Park_charge.unit.ThreadHardUtil;

namespace Park_charge.otherPay.定制项目._2023.接口44_日照临港闸口对接
{
    class DingZhi_JieKou44_Down
    {
        public static TcpServer tcpServer;

        /// <summary>
        /// Maps a connection id to the client's info; OnAccept fills it and the connection-id
        /// overload of SendClient reads it.
        /// </summary>
        public static Extra<myServer.ClientInfo> extra = null;
        /// <summary>
        /// Maps remote IP to client info. A second connection from the same IP overwrites the first
        /// entry, so IP-based sends reach only the latest connection.
        /// </summary>
        public static Dictionary<string, myServer.ClientInfo> clientList = null;
        static readonly object syncSendClient1 = new object();
        static readonly object syncSendClient2 = new object();
        /// <summary>
        /// This is the same object as syncSendClient2, so the IP send, the broadcast and OnAccept's
        /// clientList write all exclude each other. The connection-id send uses syncSendClient1 and
        /// can run alongside them.
        /// </summary>
        static readonly object syncSendClient3 = syncSendClient2;

        public static void Init()
        {
            tcpServer = new TcpServer();
            // Keep-alive probes start after 30000 ms of idle time and then repeat every 1000 ms.
            tcpServer.KeepAliveInterval = 1000;
            tcpServer.KeepAliveTime = 30000;
            tcpServer.OnAccept += OnAccept;
            tcpServer.OnSend += OnSend;
            tcpServer.OnReceive += OnReceive;
            tcpServer.OnClose += OnClose;
            tcpServer.OnShutdown += OnShutdown;
            extra = new Extra<myServer.ClientInfo>();
            clientList = new Dictionary<string, myServer.ClientInfo>();
        }


        /// <summary>
        /// 启动HPSocket服务端
        /// </summary>
        public static void Connection(string ip, ushort port)
        {
            // Requires Init to have created tcpServer; otherwise this line throws.
            tcpServer.IpAddress = ip;
            tcpServer.Port = port;
            if (tcpServer != null && tcpServer.Start())
            {
                NetWorkLog.Save(DateTime.Now.ToString("HH:mm:ss") + " 本机服务启动成功！IP=" + ip + "|端口=" + port);
            }
            else
            {
                // When the start fails, the user sees a blocking dialog, and the library's error
                // message and code are logged for diagnosis.
                MessageBox.Show("主机服务启动失败，请检查IP和端口！IP=" + ip + "|端口=" + port, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                NetWorkLog.Save(DateTime.Now.ToString("HH:mm:ss") + " 本机服务启动失败！IP=" + ip + "|端口=" + port);
                NetWorkLog.Save(string.Format("本机服务启动失败 -> {0}({1})", tcpServer.ErrorMessage, tcpServer.ErrorCode));
            }
        }

        /// <summary>
        /// 停止HPSocket服务端
        /// </summary>
        public static void UnConnection()
        {
            if (tcpServer != null)
            {
                // tcpServer is destroyed and cleared only when Stop succeeds. After that, Init
                // must run again before Connection can be used.
                if (tcpServer.Stop())
                {
                    NetWorkLog.Save("本机服务停止成功！");
                    tcpServer.Destroy();
                    tcpServer = null;
                }
            }
            else
            {
                NetWorkLog.Save("本机服务未启动！");
            }
        }


        /// <summary>
        /// 向指定客户端发送数据
        /// </summary>
        public static void SendClient(IntPtr connId, string json)
        {
            if (extra == null)
            {
                return;
            }
            lock (syncSendClient1)
            {
                // Returns null for a connection id that OnAccept never registered; that case falls
                // into the failure log below.
                myServer.ClientInfo clientInfo = extra.Get(connId);
                if (clientInfo != null && tcpServer != null && tcpServer.IsStarted)
                {
                    NetWorkLog.Save("发送客户端数据  " + clientInfo.IpAddress + " " + json);
                    byte[] buffer = Encoding.UTF8.GetBytes(json);
                    bool sendRes = tcpServer.Send(connId, buffer, buffer.Length);//同步发送
                    // Waits 500 ms while still holding syncSendClient1, so the next send through
                    // this overload, to any connection, starts at least 500 ms later.
                    DateUtil.Delay(500);
                }
                else
                {
                    NetWorkLog.Save("发送客户端数据  " + clientInfo?.IpAddress + "失败，服务未开启");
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
                // An IP with no accepted connection is logged and dropped; nothing is queued.
                if (clientList.ContainsKey(IP))
                {
                    myServer.ClientInfo clientInfo = clientList[IP];
                    if (clientInfo != null && tcpServer != null && tcpServer.IsStarted)
                    {
                        NetWorkLog.Save("发送客户端数据  " + clientInfo.IpAddress + " " + json);
                        byte[] buffer = Encoding.UTF8.GetBytes(json);
                        // Sends over the connection id that was recorded for this IP at accept
                        // time.
                        bool sendRes = tcpServer.Send(clientInfo.ConnId, buffer, buffer.Length);//同步发送
                        DateUtil.Delay(500);
                    }
                    else
                    {
                        NetWorkLog.Save("发送客户端数据  " + clientInfo?.IpAddress + "失败，服务未开启");
                    }
                }
                else
                {
                    NetWorkLog.Save("发送客户端数据失败，IP不存在！");
                }
            }
        }

        public static void SendClientList(string json)
        {
            if (clientList == null)
            {
                return;
            }
            // Holding the shared lock keeps OnAccept from adding to clientList during the loop,
            // which would otherwise invalidate the enumeration.
            lock (syncSendClient3)
            {
                foreach (KeyValuePair<string, myServer.ClientInfo> pair in clientList)
                {
                    myServer.ClientInfo clientInfo = pair.Value;
                    if (clientInfo != null && tcpServer != null && tcpServer.IsStarted)
                    {
                        NetWorkLog.Save("发送客户端数据  " + clientInfo.IpAddress + " " + json);
                        byte[] buffer = Encoding.UTF8.GetBytes(json);
                        bool sendRes = tcpServer.Send(clientInfo.ConnId, buffer, buffer.Length);//同步发送
                    }
                    else
                    {
                        NetWorkLog.Save("发送客户端数据  " + clientInfo?.IpAddress + "失败，服务未开启");
                    }
                }
                // The delay happens once per broadcast, not once per client.
                DateUtil.Delay(500);
            }
        }

        /// <summary>
        /// 监听客户端连接
        /// </summary>
        static HandleResult OnAccept(IntPtr connId, IntPtr pClient)
        {
            string ipAddress = string.Empty;
            ushort port = 0;
            // If the remote address cannot be read, the connection is still accepted but is added
            // to neither map, so no send method can reach it.
            if (tcpServer.GetRemoteAddress(connId, ref ipAddress, ref port))
            {
                NetWorkLog.Save(DateTime.Now.ToString("HH:mm:ss") + "客户端连接本机服务器--> IP：" + ipAddress.ToString() + " 端口：" + port);
                myServer.ClientInfo clientInfo = new myServer.ClientInfo { ConnId = connId, IpAddress = ipAddress };
                extra.Set(connId, clientInfo);
                lock (syncSendClient3)
                {
                    // Uses indexer assignment rather than Add, so a reconnect from the same IP
                    // replaces the old entry instead of throwing.
                    clientList[ipAddress] = clientInfo;
                }
            }

            return HandleResult.Ok;
        }

        /// <summary>
        /// 回复发送成功
        /// </summary>
        static HandleResult OnSend(IntPtr connId, byte[] bytes)
        {
            return HandleResult.Ok;
        }

        /// <summary>
        /// 处理客户端发来的信息
        /// </summary>
        static HandleResult OnReceive(IntPtr connId, byte[] bytes)
        {
            try
            {
                // Decodes with the system default code page, whereas the send methods encode with
                // UTF-8.
                string str = Encoding.Default.GetString(bytes);
                ushort port = 0;
                string ipAddress = string.Empty;

                if (tcpServer.GetRemoteAddress(connId, ref ipAddress, ref port))
                {
                    NetWorkLog.Save("收到客户端数据  " + ipAddress + " " + str);
                    // Every message from a client with a readable address goes to the upload side,
                    // which treats it as the reply to the last uploaded plate.
                    DingZhi_JieKou44_Upload.Receive(str);
                }
                else
                {
                    NetWorkLog.Save("收到客户端数据 未知IP  " + str);
                }              

                return HandleResult.Ok;
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("获取客户端消息异常" + ex.Message);
                // Returning Error tells the library that handling failed for this connection.
                return HandleResult.Error;
            }
        }

        /// <summary>
        /// 监听客户端离线
        /// </summary>
        static HandleResult OnClose(IntPtr connId, SocketOperation enOperation, int errorCode)
        {
            // Only closes with a non-zero error code are logged; the entries in extra and
            // clientList are left in place.
            if (errorCode != 0)
            {
                NetWorkLog.Save(DateTime.Now.ToString("HH:mm:ss") + string.Format("客户端异常掉线 -> OP:{1},CODE:{2}", connId, enOperation, errorCode));
            }

            return HandleResult.Ok;
        }

        /// <summary>
        /// 监听服务端关闭
        /// </summary>
        static HandleResult OnShutdown()
        {
            NetWorkLog.Save(DateTime.Now.ToString("HH:mm:ss") + "关闭本机服务成功！");

            return HandleResult.Ok;
        }
    }
}
