/*
 * Keeps one HPSocket TcpClient connected to the KY server. Init must run first to create the
 * client and hook the connect, receive and close callbacks. Connection starts a connect and
 * remembers the address. SendMsg writes UTF-8 JSON or, if the link is down, reconnects instead of
 * sending. The callbacks log, report the app state to Form_Main, run Upload_KY.CheckTCP once
 * connected and pass received text to Down_KY.ReceiveAll.
 */
using System;
using System.Text;
using HPSocketCS;
using Park_charge.logs;
using Park_common.otherPay.dravalor.entity;
using Park_common.unit;

namespace Park_charge.otherPay.dravalor
{
    /// <summary>
    /// 科云平台 TCP 长连接：发送签名后的 JSON 报文，收到的数据交给 Down_KY 解析
    /// </summary>
    public class SocketClient_KY
    {
        public static TcpClient client;

        /// <summary>
        /// The address is remembered so SendMsg can reconnect to the last server without being told
        /// it again.
        /// </summary>
        static string ServerIP;
        static ushort ServerPort;

        public static void Init()
        {
            client = new TcpClient();
            client.OnConnect += OnConnect;
            client.OnReceive += OnReceive;
            client.OnClose += OnClose;
        }

        /// <summary>
        /// 连接科云服务端，连接结果由 OnConnect / OnClose 报告
        /// </summary>
        public static void Connection(string ip, ushort port)
        {
            // Any existing connection is stopped before a new one is started.
            client.Stop();
            ServerIP = ip;
            ServerPort = port;
            // The third argument requests an asynchronous connect, so true only means the attempt
            // began, not that it succeeded.
            bool connecting = client.Connect(ip, port, true);
            Form_Main.onFormSetAppState(connecting ? Form_Main.AppState.Starting : Form_Main.AppState.Error, 1);
            if (!connecting)
            {
                NetWorkLog.Save("连接科云服务端 " + ServerIP + " 异常");
            }
        }

        public static void UnConnection()
        {
            // Does nothing before Init or when the client is not started, so a second call has no
            // effect.
            if (client != null && client.IsStarted)
            {
                client.Stop();
                Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 1);
                NetWorkLog.Save("断开科云服务端 " + ServerIP);
            }
        }

        private static readonly object syncRoot = new object();

        /// <summary>
        /// 发送报文；连接已断开时先重连，本条不发送
        /// </summary>
        public static void SendMsg(string json, string service)
        {
            // Empty messages and calls made before Init are dropped without logging.
            if (String.IsNullOrEmpty(json) || client == null) return;
            // The lock allows only one send or reconnect at a time, so concurrent callers cannot
            // start overlapping reconnects.
            lock (syncRoot)
            {
                if (client.IsStarted)
                {
                    NetWorkLog.Save("发送科云服务端数据 [" + service + "] " + json);
                    byte[] data = Encoding.UTF8.GetBytes(json);
                    client.Send(data, data.Length);
                }
                else
                {
                    NetWorkLog.Save("科云服务端已断开,停止发送 [" + service + "],开始重连。。。");
                    // The message is not queued; the caller has to send it again after OnConnect
                    // has fired.
                    Connection(ServerIP, ServerPort);
                }
            }
        }

        private static HandleResult OnConnect(TcpClient sender)
        {
            NetWorkLog.Save("连接科云服务端 " + ServerIP + " 成功");
            Form_Main.onFormSetAppState(Form_Main.AppState.Started, 1);
            Upload_KY.CheckTCP();//检查设备授权
            return HandleResult.Ok;
        }

        private static HandleResult OnReceive(TcpClient sender, byte[] bytes)
        {
            // Each receive is decoded and handed to Down_KY on its own; nothing buffers or joins
            // data across callbacks.
            string msg = Encoding.UTF8.GetString(bytes);
            NetWorkLog.Save("收到科云服务端数据  " + msg);
            Down_KY.ReceiveAll(msg);
            return HandleResult.Ok;
        }

        private static HandleResult OnClose(TcpClient sender, SocketOperation enOperation, int errorCode)
        {
            NetWorkLog.Save("科云服务端连接断开 " + ServerIP);
            // A closed link only updates the state; reconnecting waits for the next SendMsg.
            Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 1);
            return HandleResult.Ok;
        }
    }
}
