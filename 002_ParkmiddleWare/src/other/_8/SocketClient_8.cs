/*
 * Keeps one HP-Socket TCP client in static fields, connects it to the upload server, and turns the
 * bytes it receives into text for Down_8. A successful connect resets the per-connection decoder
 * and buffer and starts the Quartz_8 heartbeat job. A close stops the client and does not
 * reconnect. Outgoing messages never use this socket, because SendMsg forwards them to
 * WebSocket_8.
 */
using System;
using System.Linq;
using System.Text;
using HPSocketCS;
using Park_common.logs;

namespace Park_middleWare.other._8
{
    class SocketClient_8
    {
        private static readonly object syncRoot = new object();
        public static TcpClient client;

        private static string ServerIP;
        /// <summary>
        /// Per connection: the decoder keeps the first bytes of a character that a read cuts, and
        /// pending the text of a JSON object that has not ended yet.
        /// </summary>
        private static Decoder decoder;
        private static string pending;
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
        /// A client that is still started is stopped and replaced by a fresh one from Init, so the
        /// event handlers are bound to the client that connects. Success is logged later by
        /// OnConnect; only a false return or an exception is logged here.
        /// </summary>
        public static void Connection(string ip, ushort port)
        {
            if (client == null)
            {
                Init();
            }
            try
            {
                if (client.IsStarted)
                {
                    client.Stop();
                    client = null;
                    Init();
                }
                ServerIP = ip;
                bool connected = client.Connect(ip, port, true);
                if (connected == false)
                {
                    Log.Debug("连接服务端 " + ServerIP + " 异常");
                }
                else
                {
                }
            }
            catch (Exception ex)
            {
                Log.Debug("连接服务端 " + ServerIP + " 异常： " + ex.Message);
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
                        bool isOff = client.Stop();
                        if (isOff)
                        {
                            Log.Debug("断开服务端 " + ServerIP + " 成功");
                            return;
                        }
                        else
                        {
                            Log.Debug("断开服务端 " + ServerIP + " 失败");
                            return;
                        }
                    }
                    catch (Exception ex)
                    {
                        Log.Debug("断开服务端 " + ServerIP + " 异常： " + ex.Message);
                        return;
                    }

                }
            }
        }


        /// <summary>
        /// Goes through the WebSocket connection, not the TCP client, so a message goes out only
        /// when WebSocket_8 is open, whatever state this socket is in.
        /// </summary>
        public static void SendMsg(string json, string serviceName)
        {
            tcp.WebSocket_8.SendMsg(json, serviceName);
        }



        private static HandleResult OnPrepareConnect(TcpClient sender, IntPtr socket)
        {
            return HandleResult.Ok;
        }

        private static HandleResult OnConnect(TcpClient sender)
        {
            Log.Debug("连接服务端 " + ServerIP + " 成功");
            // A new decoder and an empty buffer for each connection stop half a character or half
            // an object left over from an earlier connection from joining the next one's text.
            decoder = Encoding.UTF8.GetDecoder();
            pending = "";
            Quartz_8.Start();
            Park_common.unit.DateUtil.Delay(500);
            return HandleResult.Ok;
        }

        private static HandleResult OnSend(TcpClient sender, byte[] bytes)
        {
            return HandleResult.Ok;
        }

        private static HandleResult OnReceive(TcpClient sender, byte[] bytes)
        {
            // A read may end inside a character or a message, so the text is passed on to Down_8,
            // which takes the JSON objects out of it, once its braces balance.
            char[] chars = new char[decoder.GetCharCount(bytes, 0, bytes.Length)];
            pending += new string(chars, 0, decoder.GetChars(bytes, 0, bytes.Length, chars, 0));
            // Only the brace counts of the whole buffer decide. For example, a read of
            // {"a":{"b":1} has two openers and one closer, so it waits. The next read } balances
            // them, and both reads go to Down_8 as one string. Text with no braces, or with more
            // closers than openers, is passed on at once.
            if (pending.Count(c => c == '{') > pending.Count(c => c == '}'))
            {
                return HandleResult.Ok;
            }
            string message = pending;
            pending = "";
            Log.Debug("接收服务端数据  " + ServerIP + " " + message);
            Down_8.ReceiveAll(message);

            return HandleResult.Ok;
        }

        private static HandleResult OnClose(TcpClient sender, SocketOperation enOperation, int errorCode)
        {
            Log.Debug("连接服务端 " + ServerIP + " 失败");

            // The client is stopped only if it is still started. Nothing here reconnects, so a new
            // connection needs another call to Connection.
            if (client != null)
            {
                if (client.IsStarted)
                {
                    client.Stop();
                }
            }
            return HandleResult.Ok;
        }
    }
}
