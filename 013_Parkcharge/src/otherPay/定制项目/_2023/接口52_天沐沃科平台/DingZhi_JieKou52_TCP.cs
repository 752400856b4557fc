/*
 * Keeps one static HP-Socket TcpClient connected to the server whose IP and port come from
 * ParkConfig, and reports each connection state change to Form_Main. Init must run first, because
 * it creates the client and wires the event handlers that Connection, SendMsg and UnConnection
 * rely on. Once a connection is up, OnConnect calls tcp_heart in DingZhi_JieKou52_Upload. Every
 * received packet is logged as hex and handed to DingZhi_JieKou52_Upload.Receive. SendMsg is
 * serialized by a lock, and when the client has stopped it reconnects instead of sending.
 */
using HPSocketCS;
using Park_cameraSDK.HandWare;
using Park_charge.logs;
using Park_common.config;
using Park_common.unit;
using System;

namespace Park_charge.otherPay.定制项目._2023.接口52_天沐沃科平台
{
    internal class DingZhi_JieKou52_TCP
    {
        /// <summary>
        /// TCP通讯
        /// </summary>
        public static HPSocketCS.TcpClient client;
        /// <summary>
        /// Lock object that makes concurrent SendMsg callers go one at a time, each holding it
        /// through its send and its 500 ms pause.
        /// </summary>
        private static readonly object syncRoot = new object();
        /// <summary>
        /// Address read by the last Connection call; it is only used in log lines.
        /// </summary>
        private static string ServerIP;

        /// <summary>
        /// 初始化创建服务
        /// </summary>
        public static void Init()
        {
            // Each call builds a new client and attaches the five handlers, so calling Init again
            // replaces the client held in the static field.
            client = new TcpClient();
            client.OnPrepareConnect += new TcpClientEvent.OnPrepareConnectEventHandler(OnPrepareConnect);
            client.OnConnect += new TcpClientEvent.OnConnectEventHandler(OnConnect);
            client.OnSend += new TcpClientEvent.OnSendEventHandler(OnSend);
            client.OnReceive += new TcpClientEvent.OnReceiveEventHandler(OnReceive);
            client.OnClose += new TcpClientEvent.OnCloseEventHandler(OnClose);
        }

        public static void Connection()
        {
            try
            {
                // A running client is stopped first so the connect below always starts from a
                // stopped client; client must not be null here, so Init has to have run.
                if (client.IsStarted)
                {
                    client.Stop();
                }
                ServerIP = ParkConfig.ParkServer_DingZhi_JieKou52_serverIP;
                Form_Main.onFormSetAppState(Form_Main.AppState.Starting, 0);
                // The port goes through ushort.Parse, so a configured port outside 0..65535, for
                // example 70000, throws an OverflowException that the catch below logs and shows
                // as the Error state.
                if (client.Connect(ServerIP, ushort.Parse(ParkConfig.ParkServer_DingZhi_JieKou52_serverPort.ToString()), true))
                {
                    //连接成功
                }
                else
                {
                    Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                    NetWorkLog.Save("连接天沐沃科服务器 " + ServerIP + " 异常");
                }
            }
            catch (Exception ex)
            {
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                NetWorkLog.Save("连接天沐沃科服务器 " + ServerIP + " 异常： " + ex.Message);
            }
        }

        public static void UnConnection()
        {
            if (client != null)
            {
                if (client.IsStarted)
                {
                    try
                    {
                        Form_Main.onFormSetAppState(Form_Main.AppState.Stoping, 0);
                        if (client.Stop())
                        {
                            Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 0);
                            NetWorkLog.Save("断开天沐沃科服务器 " + ServerIP + " 成功");
                        }
                        else
                        {
                            Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                            NetWorkLog.Save("断开天沐沃科服务器 " + ServerIP + " 失败");
                        }
                    }
                    catch (Exception ex)
                    {
                        Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                        NetWorkLog.Save("断开天沐沃科服务器 " + ServerIP + " 异常： " + ex.Message);
                    }
                }
            }
        }

        public static void SendMsg(byte[] bytes)
        {
            if (bytes == null) return;
            // Holding the lock across the send and the delay spaces consecutive sends at least 500
            // ms apart.
            lock (syncRoot)
            {
                {
                    if (client != null)
                    {
                        if (client.IsStarted) 
                        {
                            NetWorkLog.Save("发送天沐沃科服务器数据  " + ServerIP + " " + HandUtil.ByteToHexStr(bytes));
                            client.Send(bytes, bytes.Length);
                            DateUtil.Delay(500);
                        }
                        else
                        {
                            // When the client is not started, the bytes are dropped rather than
                            // kept; the method only waits 500 ms and calls Connection, so the
                            // caller has to send again after the link is back.
                            if (client.IsStarted)
                            {
                                client.Stop();
                            }
                            DateUtil.Delay(500);
                            NetWorkLog.Save("天沐沃科服务器已断开,停止发送信息,开始重连。。。");
                            Connection();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only when Init has run and the client reports IsStarted.
        /// </summary>
        public static bool IsServerStart()
        {
            bool isStart = false;
            if (client != null)
            {
                if (client.IsStarted)
                {
                    isStart = true;
                }
            }
            return isStart;
        }

        private static HandleResult OnPrepareConnect(TcpClient sender, IntPtr socket)
        {
            return HandleResult.Ok;
        }

        private static HandleResult OnConnect(TcpClient sender)
        {
            NetWorkLog.Save("连接天沐沃科服务器 " + ServerIP + " 成功");
            Form_Main.onFormSetAppState(Form_Main.AppState.Started, 0);
            // Called on every successful connection, including each reconnect triggered by
            // SendMsg.
            DingZhi_JieKou52_Upload.tcp_heart();
            return HandleResult.Ok;
        }

        private static HandleResult OnSend(TcpClient sender, byte[] bytes)
        {
            return HandleResult.Ok;
        }

        private static HandleResult OnReceive(TcpClient sender, byte[] bytes)
        {
            string receiveStr = HandUtil.ByteToHexStr(bytes);
            NetWorkLog.Save("收到天沐沃科服务器数据  " + ServerIP + " " + receiveStr);

            //解析接收数据
            DingZhi_JieKou52_Upload.Receive(bytes);
            return HandleResult.Ok;
        }

        private static HandleResult OnClose(TcpClient sender, HPSocketCS.SocketOperation enOperation, int errorCode)
        {
            // Runs on every close, whether from UnConnection, a failed connect or a dropped link,
            // so each case is logged as a failure and the state is set to Stoped.
            NetWorkLog.Save("连接天沐沃科服务器 " + ServerIP + " 失败");
            Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 0);
            return HandleResult.Ok;
        }
    }
}
