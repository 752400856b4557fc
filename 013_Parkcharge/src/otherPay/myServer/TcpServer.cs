/*
 * Runs a TCP server for extension clients: it keeps a record of each connection, frames the JSON
 * each client sends and sends JSON back. Init creates the server, binds its events and creates the
 * two client tables, and it must run before Connection starts listening. OnAccept hands each new
 * client to Form_Main.addClient after dropping any earlier record for the same IP. OnReceive
 * buffers bytes per connection id and passes each whole JSON object, with the sender's IP, to
 * ReceiveClientAllMsg.Receive, and OnClose hands the id to Form_Main.delClient. syncSendClient2
 * and syncSendClient3 are the same object as syncSendClient1, so every send and the client-table
 * changes in accept, close and shutdown run under one lock.
 */
using HPSocketCS;
using Newtonsoft.Json;
using Park_charge.logs;
using Park_common.unit;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Park_charge.otherPay.myServer
{
    /// <summary>
    /// Connection id and remote IP of one client; SendClient finds these records through extra by
    /// id and through clientList by IP.
    /// </summary>
    public class ClientInfo
    {
        public IntPtr ConnId { get; set; } 
        public String IpAddress { get; set; }
    }

    class SocketService
    {

        public static TcpServer tcpServer = null;

        public static Extra<ClientInfo> extra = null;
        /// <summary>
        /// Keyed by IP address: SendClient(String, String) and SendClientList read it, and OnAccept
        /// and OnShutdown remove from it.
        /// </summary>
        public static Dictionary<String, ClientInfo> clientList = null;

        public static void Init()
        {
            tcpServer = new TcpServer();
            // TCP keepalive in milliseconds: probing starts after 30 seconds of silence and
            // repeats every second, so a dead peer can be found without any traffic from this
            // code.
            tcpServer.KeepAliveInterval = 1000;
            tcpServer.KeepAliveTime = 30 * 1000;
             
            //绑定事件
            tcpServer.OnAccept += new TcpServerEvent.OnAcceptEventHandler(OnAccept);
            tcpServer.OnSend += new TcpServerEvent.OnSendEventHandler(OnSend);
            tcpServer.OnReceive += new TcpServerEvent.OnReceiveEventHandler(OnReceive);
            tcpServer.OnClose += new TcpServerEvent.OnCloseEventHandler(OnClose);
            tcpServer.OnShutdown += new TcpServerEvent.OnShutdownEventHandler(OnShutdown);

            extra = new Extra<ClientInfo>();
            clientList = new Dictionary<String, ClientInfo>();
        }


        /// <summary>
        /// Sets the address and port, then starts listening. On failure a modal message box blocks
        /// the calling thread until it is dismissed, and the server's own error message and code
        /// are logged.
        /// </summary>
        public static void Connection(string ip, ushort port)
        {
            // 设置监听 Socket 地址
            tcpServer.IpAddress = ip;

            // 设置监听 Socket 端口
            tcpServer.Port = port;

            // 启动监听 Socket 组件
            if (tcpServer != null && tcpServer.Start() == true)
            {
                NetWorkLog.Save(DateTime.Now.ToString("HH:mm:ss") + " 本机服务启动成功！IP=" + ip + "|端口=" + port);

            }
            else
            {
                MessageBox.Show("主机服务启动失败，请检查IP和端口！IP=" + ip + "|端口=" + port, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                NetWorkLog.Save(DateTime.Now.ToString("HH:mm:ss") + " 本机服务启动失败！IP=" + ip + "|端口=" + port);
                NetWorkLog.Save(String.Format("本机服务启动失败 -> {0}({1})", tcpServer.ErrorMessage, tcpServer.ErrorCode));
            }
        }

        /// <summary>
        /// Destroy runs only after Stop succeeds; when Stop returns false nothing is logged and the
        /// server is kept.
        /// </summary>
        public static void UnConnection()
        {

            if (tcpServer != null)
            {
                if (tcpServer.Stop() == true)
                {
                    NetWorkLog.Save("本机服务停止成功！");
                    tcpServer.Destroy();
                }
            }
            else
            {
                NetWorkLog.Save("本机服务未启动！");
            }
        }

        private static readonly object syncSendClient1 = new object();
        /// <summary>
        /// Sends to one connection by id; an unknown id gives a null record, and the failure log
        /// then shows an empty IP.
        /// </summary>
        public static void SendClient(IntPtr connId, String json)
        {
            if (extra == null) return;
            lock (syncSendClient1)
            {
                ClientInfo ci = extra.Get(connId);
                if (ci != null && tcpServer != null && tcpServer.IsStarted)
                {
                    NetWorkLog.Save("发送分机数据  " + ci.IpAddress + " " + json);
                    byte[] data = Encoding.UTF8.GetBytes(json);
                    // The result of Send is ignored, and the delay that follows, still under the
                    // lock, spaces this message from the next send.
                    tcpServer.Send(connId, data, data.Length);

                    DateUtil.Delay(500);
                }
                else
                {
                    NetWorkLog.Save("发送分机数据  " + ci?.IpAddress + "失败，服务未开启");
                }
            }


        }


        private static readonly object syncSendClient2 = syncSendClient1;
        /// <summary>
        /// Sends to the client recorded under this IP; an IP with no record is only logged.
        /// </summary>
        public static void SendClient(String IP, String json)
        {
            if (clientList == null) return;
            lock (syncSendClient2)
            {
                if (clientList.ContainsKey(IP))
                {

                    ClientInfo ci = clientList[IP];
                    if (ci != null && tcpServer != null && tcpServer.IsStarted)
                    {
                        NetWorkLog.Save("发送分机数据  " + ci.IpAddress + " " + json);
                        byte[] data = Encoding.UTF8.GetBytes(json);
                        tcpServer.Send(ci.ConnId, data, data.Length);

                        DateUtil.Delay(500);
                    }
                    else
                    {
                        NetWorkLog.Save("发送分机数据  " + ci.IpAddress + "失败，服务未开启");

                    }
                }
                else
                {
                    NetWorkLog.Save("发送分机数据失败，IP不存在！");

                }
            }
        }

        private static readonly object syncSendClient3 = syncSendClient1;
        /// <summary>
        /// Sends the same text to every recorded client and waits once, after the whole loop rather
        /// than after each send. Holding the lock keeps OnAccept and OnShutdown from changing
        /// clientList during the foreach, which would otherwise throw.
        /// </summary>
        public static void SendClientList(String json)
        {
            if (clientList == null) return;
            lock (syncSendClient3)
            {
                foreach (var clientInfo in clientList)
                {
                    ClientInfo ci = clientInfo.Value;
                    if (ci != null && tcpServer != null && tcpServer.IsStarted)
                    {
                        NetWorkLog.Save("发送分机数据  " + ci.IpAddress + " " + json);
                        byte[] data = Encoding.UTF8.GetBytes(json);
                        tcpServer.Send(ci.ConnId, data, data.Length);


                    }
                    else
                    {
                        NetWorkLog.Save("发送分机数据  " + ci.IpAddress + "失败，服务未开启");

                    }
                }
                DateUtil.Delay(500);
            }

        }





        private static HandleResult OnAccept(IntPtr connId, IntPtr pClient)
        {
            String ip = string.Empty;
            ushort port = 0;

            // If the address lookup fails, no record is made for this connection, so SendClient
            // cannot reach it.
            if (tcpServer.GetRemoteAddress(connId, ref ip, ref port) == true)
            {
                NetWorkLog.Save("分机连接本机服务器--> IP：" + ip.ToString() + " 端口：" + port);

                NetWorkLog.Save(DateTime.Now.ToString("HH:mm:ss") + "分机连接本机服务器--> IP：" + ip.ToString() + " 端口：" + port);


                lock (syncSendClient1)
                {
                bool hasSaveIp = false;
                // Same object as the outer lock; Monitor locks are reentrant, so taking it again
                // on the same thread does not block.
                lock (syncSendClient3)
                {
                    foreach (var clientInfo in clientList)
                    {
                        // One record per IP: an earlier connection from the same address is
                        // dropped from extra here and from clientList below, and the new one
                        // replaces it. The clientList removal waits until after the foreach
                        // because changing a dictionary during enumeration throws.
                        if (clientInfo.Value.IpAddress.Equals(ip))
                        {
                            hasSaveIp = true;
                            extra.Remove(clientInfo.Value.ConnId);
                            break;
                        }
                    }

                    if (hasSaveIp)
                    {
                        NetWorkLog.Save("分机IP重复--> IP：" + ip.ToString() + " 端口：" + port);
                        clientList.Remove(ip);
                    }
                }

                ClientInfo client = new ClientInfo();
                client.ConnId = connId;
                client.IpAddress = ip;
                Form_Main.addClient(connId, client);
                }



            }
            else
            {
                NetWorkLog.Save("获取分机IP和端口异常");
                NetWorkLog.Save(DateTime.Now.ToString("HH:mm:ss") + "获取分机IP和端口异常");
            }

            return HandleResult.Ok;
        }

        private static HandleResult OnSend(IntPtr connId, byte[] bytes)
        {

            return HandleResult.Ok;

        }


        /// <summary>
        /// Length in bytes of the first whole JSON object in the bytes received so far, or 0 while it has not all
        /// arrived. Braces inside string values are not counted; a '}' with no '{' before it ends a piece of its own.
        /// </summary>
        internal static int JsonLength(List<byte> bytes)
        {
            // Example: for {"a":"}"}{ the { at index 0 sets depth 1, the quoted } at index 6 is
            // skipped as string content, and the } at index 8 brings depth back to 0, so the
            // result is 9 and the trailing { waits for more bytes. Multi-byte UTF-8 characters
            // never match these ASCII bytes, since every byte in them is 0x80 or above.
            int depth = 0;
            bool inString = false;
            for (int i = 0; i < bytes.Count; i++)
            {
                if (inString)
                {
                    // A backslash skips the next byte, so an escaped quote does not end the
                    // string.
                    if (bytes[i] == '\\')
                    {
                        i++;
                    }
                    else if (bytes[i] == '"')
                    {
                        inString = false;
                    }
                }
                else if (bytes[i] == '"')
                {
                    inString = true;
                }
                else if (bytes[i] == '{')
                {
                    depth++;
                }
                else if (bytes[i] == '}' && --depth <= 0)
                {
                    return i + 1;
                }
            }
            // 0 covers both an empty list and an object still open at the end.
            return 0;
        }

        // The bytes of each connection that do not yet make a whole message: a message may come in several reads.
        private static readonly ConcurrentDictionary<IntPtr, List<byte>> received = new ConcurrentDictionary<IntPtr, List<byte>>();

        private static HandleResult OnReceive(IntPtr connId, byte[] bytes)
        {
            try
            {
                // Each connection gets its own buffer, so bytes from different clients are never
                // mixed.
                List<byte> buffer = received.GetOrAdd(connId, id => new List<byte>());
                buffer.AddRange(bytes);
                for (int length; (length = JsonLength(buffer)) > 0;)
                {
                string msg = Encoding.UTF8.GetString(buffer.GetRange(0, length).ToArray());
                buffer.RemoveRange(0, length);

                ushort port = 0;
                String ip = string.Empty;
                // The IP is looked up again for each message; when the lookup fails, the message
                // is logged but not handled.
                if (tcpServer.GetRemoteAddress(connId, ref ip, ref port) == true)
                {
                    NetWorkLog.Save("收到分机数据  " + ip + " " + msg);
                    ReceiveClientAllMsg.Receive(msg, ip);
                }
                else
                {
                    NetWorkLog.Save("收到分机数据 未知IP  " + msg);
                }
                }


                return HandleResult.Ok;

            }
            catch (Exception ex)
            {
                NetWorkLog.Save("获取分机消息异常" + ex.Message);

                // Any exception, including one from ReceiveClientAllMsg.Receive, ends processing
                // of this read, and objects not yet cut from the buffer stay there.
                return HandleResult.Error;
            }
        }


        private static HandleResult OnClose(IntPtr connId, SocketOperation enOperation, int errorCode)
        {
            if (errorCode != 0)
            {
                // The format uses placeholders 1 and 2 only, so the log shows the operation and
                // error code but not the connection id; a close with error code 0 is not logged.
                NetWorkLog.Save(String.Format("分机异常掉线 -> OP:{1},CODE:{2}", connId, enOperation, errorCode));
                NetWorkLog.Save(DateTime.Now.ToString("HH:mm:ss") + String.Format("分机异常掉线 -> OP:{1},CODE:{2}", connId, enOperation, errorCode));

            }
            

            lock (syncSendClient1)
            {
                Form_Main.delClient(connId);
            }
            // Drops the connection's partial bytes so that a later connection given the same id
            // starts with an empty buffer.
            received.TryRemove(connId, out _);
            return HandleResult.Ok;
        }


        private static HandleResult OnShutdown()
        {
            NetWorkLog.Save("关闭本机服务成功！");
            NetWorkLog.Save(DateTime.Now.ToString("HH:mm:ss") + "关闭本机服务成功！");

            lock (syncSendClient1)
            {
                // Only clientList is cleared here; extra is left as it is.
                clientList.Clear();
            }

            return HandleResult.Ok;
        }
    }
}
