/*
 * Keeps a single TCP client connection to the charging host and frames what it receives. Init
 * creates the client and binds its events, and it must run before Connection, SendMsg or the other
 * members. Connection starts a connect whose success is reported in OnConnect, which clears the
 * receive buffer, marks the app Started and starts a heartbeat. OnReceive gathers bytes, cuts out
 * whole JSON objects with SocketService.JsonLength and hands each to ReceiveServerAllMsg.Receive.
 * SendMsg writes one message at a time under a lock; when the client has stopped, it does not send
 * the message and reconnects to the configured host address instead.
 */
using System;
using System.Collections.Generic;
using System.Text;
using HPSocketCS;
using Park_charge.logs;
using Park_charge.Quartz;
using Park_common.config;
using Park_common.unit;
using static Park_common.config.ParkConfig;

namespace Park_charge.otherPay.myClient
{
    class SocketClient
    {
        /// <summary>
        /// Null until Init runs.
        /// </summary>
        public static TcpClient client;

        /// <summary>
        /// Address from the last Connection call, used only in log text.
        /// </summary>
        static string ServerIP;

        public static void Init()
        {
            client = new TcpClient();
            //绑定事件
            
            client.OnPrepareConnect += new TcpClientEvent.OnPrepareConnectEventHandler(OnPrepareConnect);
            client.OnConnect += new TcpClientEvent.OnConnectEventHandler(OnConnect);
            client.OnSend += new TcpClientEvent.OnSendEventHandler(OnSend);
            client.OnReceive += new TcpClientEvent.OnReceiveEventHandler(OnReceive);
            client.OnClose += new TcpClientEvent.OnCloseEventHandler(OnClose);
        }


        /// <summary>
        /// Stops a running connection first, so calling this again reconnects. Connect is asked to
        /// run asynchronously, so a true result only means the attempt started; a false result or
        /// an exception sets the Error state here.
        /// </summary>
        public static void Connection(string ip, ushort port)
        {
            try
            { 
                if (client.IsStarted)
                {
                    client.Stop();
                }

                ServerIP = ip;

                Form_Main.onFormSetAppState(Form_Main.AppState.Starting,0);
                if (client.Connect(ip, port, true) == true)
                { 
                }
                else
                {

                    Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                    NetWorkLog.Save("连接收费主机 " + ServerIP + " 异常");
                }

            }
            catch (Exception ex)
            {

                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                NetWorkLog.Save("连接收费主机 " + ServerIP + " 异常： " + ex.Message);
            }
        }

        /// <summary>
        /// Does nothing when the client was never created or is not started.
        /// </summary>
        public static void UnConnection()
        {

            if (client != null && client.IsStarted)
            {
                try
                {


                    Form_Main.onFormSetAppState(Form_Main.AppState.Stoping, 0);
                    if (client.Stop() == true)
                    {
                        Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 0);
                        NetWorkLog.Save("断开收费主机 " + ServerIP + " 成功");


                    }
                    else
                    {
                        Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                        NetWorkLog.Save("断开收费主机 " + ServerIP + " 失败");
                    }

                }
                catch (Exception ex)
                {

                    Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                    NetWorkLog.Save("断开收费主机 " + ServerIP + " 异常： " + ex.Message);
                }
            }
        }

        private static readonly object syncRoot = new object();

        /// <summary>
        /// The lock makes concurrent callers send one at a time, and the delay after each send runs
        /// while the lock is still held, so the next message cannot go out until the delay ends.
        /// </summary>
        public static void SendMsg(string json)
        {
            if (String.IsNullOrEmpty(json)) return;
            lock (syncRoot)
            {
                if (client != null)
                {
                    if( client.IsStarted == true)
                    {
                    
                        NetWorkLog.Save("发送收费主机数据  " + ServerIP + " " + json);
                        byte[] data = Encoding.UTF8.GetBytes(json);

                        // The result of Send is ignored and nothing is retried.
                        client.Send(data, data.Length);

                        DateUtil.Delay(500);
                    }
                    else
                    {
                        if (client.IsStarted)
                        {
                            client.Stop();
                        }
                        DateUtil.Delay(500);
                        NetWorkLog.Save("收费主机已断开,停止发送信息,开始重连。。。");
                        // Reconnects to ParkNetPay_ServerIP and the port from ParkConfig, not to
                        // the address last passed to Connection, and the current message is not
                        // sent. A port value outside 0 to 65535 makes UInt16.Parse throw out of
                        // this method.
                        Connection(ParkConfig.ParkNetPay_ServerIP, UInt16.Parse(ParkConfig.ParkNetPay_ServerPort.ToString()));
                    }
                }
            }
        }

        public static Boolean IsServerStart()
        {
            Boolean b = false;
            if (client != null && client.IsStarted == true)
            {
                b = true;
            }
            return b;
        }

        private static HandleResult OnPrepareConnect(TcpClient sender, IntPtr socket)
        {
            return HandleResult.Ok;
        }

        /// <summary>
        /// Clearing the buffer keeps bytes left over from a dropped connection from being joined to
        /// the first message of this one; a new HeartBeat is created and started on every connect.
        /// </summary>
        private static HandleResult OnConnect(TcpClient sender)
        {
            received.Clear();
            NetWorkLog.Save("连接收费主机 " + ServerIP + " 成功");

            Form_Main.onFormSetAppState(Form_Main.AppState.Started, 0);


           

            HeartBeat heartBeat = new HeartBeat();
            heartBeat.Start();


            return HandleResult.Ok;
        }

        private static HandleResult OnSend(TcpClient sender, byte[] bytes)
        {
            return HandleResult.Ok;

        }


        // The bytes that do not yet make a whole message: a message may come in several reads, or several in one.
        private static readonly List<byte> received = new List<byte>();

        private static HandleResult OnReceive(TcpClient sender, byte[] bytes)
        {
            received.AddRange(bytes);
            // Takes complete objects off the front until JsonLength returns 0, and a partial
            // object stays in received for the next read. Example: reads of {"a":1}{"b" and then
            // :2} give the first object at once, 7 bytes, and the second, also 7 bytes, after the
            // later read.
            for (int length; (length = myServer.SocketService.JsonLength(received)) > 0;)
            {
            string msg = Encoding.UTF8.GetString(received.GetRange(0, length).ToArray());
            received.RemoveRange(0, length);
            NetWorkLog.Save("收到收费主机数据  " + ServerIP + " " + msg);

            ReceiveServerAllMsg.Receive(msg);
            }

            return HandleResult.Ok;
        }


        /// <summary>
        /// Only logs and sets Stoped; no reconnect starts here, and the next SendMsg call starts
        /// one.
        /// </summary>
        private static HandleResult OnClose(TcpClient sender, SocketOperation enOperation, int errorCode)
        {
            NetWorkLog.Save("连接收费主机 " + ServerIP + " 失败");


            Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 0);
            return HandleResult.Ok;
        }
    }
}
