/*
 * Keeps one HP-Socket TcpClient connected to a platform server and mirrors its state in the main
 * form. Init must run first, because Connection, SendMsg and UnConnection all use the static
 * client it creates and wires to the event handlers. Connection rebuilds the client if it is
 * already started. SendMsg writes UTF-8 text under a lock and reconnects when the client is not
 * started. The callbacks log traffic and report Started or Stoped to Form_Main, and received data
 * is only logged.
 */
using System;
using System.Text;
using Park_common.unit;
using Park_charge.logs;
using Park_common.config;
using HPSocketCS;

namespace Park_charge.otherPay.定制项目._2024.接口100_CH2地块道闸系统对接
{
    class DingZhi_JieKou100_Down
    {
        public static TcpClient client = null;
        static readonly object syncRoot = new object();
        private static string ServerIP = null;


        public static void Init()
        {
            client = new TcpClient();
            client.OnPrepareConnect += new TcpClientEvent.OnPrepareConnectEventHandler(OnPrepareConnect);
            client.OnConnect += new TcpClientEvent.OnConnectEventHandler(OnConnect);
            client.OnSend += new TcpClientEvent.OnSendEventHandler(OnSend);
            client.OnReceive += new TcpClientEvent.OnReceiveEventHandler(OnReceive);
            client.OnClose += new TcpClientEvent.OnCloseEventHandler(OnClose);
        }

        /// <summary>
        /// Expects Init to have run: a null client throws NullReferenceException, which is caught
        /// below and shown as Error.
        /// </summary>
        public static void Connection(string ip, UInt16 port)
        {
            try
            {
                // A started client is stopped and replaced by a fresh one through Init, so the
                // handlers are wired to the new instance.
                if (client.IsStarted)
                {
                    client.Stop();
                    client = null;
                    Init();
                }

                ServerIP = ip;
                Form_Main.onFormSetAppState(Form_Main.AppState.Starting, 0);
                // A true return is not treated as connected here; the Started state and the
                // success log come from OnConnect.
                if (client.Connect(ip, port, true))
                {
                }
                else
                {
                    Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                    NetWorkLog.Save("连接平台 " + ServerIP + " 异常");
                }

            }
            catch (Exception ex)
            {
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                NetWorkLog.Save("连接平台 " + ServerIP + " 异常： " + ex.Message);
            }
        }

        public static void UnConnection()
        {
            if (client != null && client.IsStarted)
            {
                try
                {
                    Form_Main.onFormSetAppState(Form_Main.AppState.Stoping, 0);
                    if (client.Stop())
                    {
                        Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 0);
                        NetWorkLog.Save("断开平台 " + ServerIP + " 成功");
                    }
                    else
                    {
                        Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                        NetWorkLog.Save("断开平台 " + ServerIP + " 失败");
                    }
                }
                catch (Exception ex)
                {
                    Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                    NetWorkLog.Save("断开平台 " + ServerIP + " 异常： " + ex.Message);
                }
            }
        }

        public static void SendMsg(string json)
        {
            if (string.IsNullOrEmpty(json))
            {
                return;
            }

            // The lock orders concurrent senders. The 500 ms delay inside it spaces consecutive
            // messages at least that far apart.
            lock (syncRoot)
            {
                if (client != null)
                {
                    if (client.IsStarted)
                    {
                        NetWorkLog.Save("发送平台数据  " + ServerIP + " " + json);
                        byte[] bytes = Encoding.UTF8.GetBytes(json);
                        client.Send(bytes, bytes.Length);
                        DateUtil.Delay(500);
                    }
                    else
                    {
                        if (client.IsStarted)
                        {
                            client.Stop();
                        }
                        DateUtil.Delay(500);
                        NetWorkLog.Save("平台已断开,停止发送信息,开始重连。。。");
                        // Reconnects with the configured address and port rather than ServerIP,
                        // and the message that found the client stopped is not resent. A
                        // configured port outside 0 to 65535 makes ushort.Parse throw to the
                        // caller.
                        Connection(ParkConfig.ParkServer_DingZhi_JieKou100_serverIP, ushort.Parse(ParkConfig.ParkServer_DingZhi_JieKou100_serverPort.ToString()));
                    }
                }
            }
        }

        public static bool IsServerStart()
        {
            bool flag = false;
            if (client != null && client.IsStarted)
            {
                flag = true;
            }
            return flag;
        }

        private static HandleResult OnPrepareConnect(TcpClient sender, IntPtr socket)
        {
            return HandleResult.Ok;
        }

        private static HandleResult OnConnect(TcpClient sender)
        {
            NetWorkLog.Save("连接平台 " + ServerIP + " 成功");
            Form_Main.onFormSetAppState(Form_Main.AppState.Started, 0);
            return HandleResult.Ok;
        }

        private static HandleResult OnSend(TcpClient sender, byte[] bytes)
        {
            return HandleResult.Ok;
        }

        private static HandleResult OnReceive(TcpClient sender, byte[] bytes)
        {
            string xml = Encoding.UTF8.GetString(bytes);
            NetWorkLog.Save("收到平台数据  " + ServerIP + " " + xml);
            return HandleResult.Ok;
        }

        /// <summary>
        /// Runs for any close, whatever enOperation and errorCode say, and always sets the state to
        /// Stoped.
        /// </summary>
        private static HandleResult OnClose(TcpClient sender, SocketOperation enOperation, int errorCode)
        {

            NetWorkLog.Save("连接平台 " + ServerIP + " 失败");
            Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 0);
            return HandleResult.Ok;
        }
    }
}
