/*
 * Keeps one static connection, so the class serves one server at a time. Connection first stops
 * any previous client and clears the buffer before it wires the handlers and connects. OnConnect
 * starts authentication, OnReceive rebuilds frames in the static received buffer, and SendMsg adds
 * the length prefix on outgoing data.
 */
using HPSocketCS;
using Park_common.logs;
using System;

namespace Park_middleWare.other._11_衡水物料运输企业门禁
{
    /// <summary>
    /// HP-Socket TCP client for 衡水: every frame, both ways, is a 4-byte big-endian length followed by the
    /// protobuf Command. Authenticates on connect; each whole received frame goes to Upload_11.ReceiveBytes.
    /// </summary>
    class SocketClient_11
    {
        public static TcpClient client;
        private static string ServerIP;
        private static byte[] received = new byte[0];

        public static void Connection(string ip, ushort port)
        {
            UnConnection();
            ServerIP = ip;
            // Leftover bytes from an old connection are dropped, because a partial frame from it
            // would corrupt the first length read on the new connection.
            received = new byte[0];
            client = new TcpClient();
            client.OnConnect += new TcpClientEvent.OnConnectEventHandler(OnConnect);
            client.OnReceive += new TcpClientEvent.OnReceiveEventHandler(OnReceive);
            client.OnClose += new TcpClientEvent.OnCloseEventHandler(OnClose);
            if (!client.Connect(ip, port, true))
            {
                Log.Debug("连接服务端 " + ServerIP + " 异常");
            }
        }

        public static void UnConnection()
        {
            if (client != null && client.Stop())
            {
                Log.Debug("断开服务端 " + ServerIP + " 成功");
            }
        }

        /// <summary>
        /// Sends one frame; false when there is no connection.
        /// </summary>
        public static bool SendMsg(byte[] data, int commandId)
        {
            if (client == null || !client.IsStarted)
            {
                Log.Debug("发送服务端数据--服务器未连接");
                return false;
            }
            byte[] frame = new byte[data.Length + 4];
            // The length is written big-endian. For example, a 300-byte payload gives the prefix
            // bytes 0, 0, 1, 44, since 300 = 1×256 + 44.
            frame[0] = (byte)(data.Length >> 24);
            frame[1] = (byte)(data.Length >> 16);
            frame[2] = (byte)(data.Length >> 8);
            frame[3] = (byte)data.Length;
            Array.Copy(data, 0, frame, 4, data.Length);
            return client.Send(frame, frame.Length);
        }

        private static HandleResult OnConnect(TcpClient sender)
        {
            Log.Debug("连接服务端 " + ServerIP + " 成功");
            Upload_11.AuthenticationRequest();
            return HandleResult.Ok;
        }

        /// <summary>
        /// TCP may split or join frames, so bytes are kept until a whole frame is there.
        /// </summary>
        private static HandleResult OnReceive(TcpClient sender, byte[] bytes)
        {
            byte[] all = new byte[received.Length + bytes.Length];
            Array.Copy(received, all, received.Length);
            Array.Copy(bytes, 0, all, received.Length, bytes.Length);
            int start = 0;
            while (all.Length - start >= 4)
            {
                int length = (all[start] << 24) | (all[start + 1] << 16) | (all[start + 2] << 8) | all[start + 3];
                // A header whose top bit is set reads as negative. Such a header stops parsing, as
                // does a payload that has not fully arrived, and in both cases the bytes from
                // start onward stay buffered.
                if (length < 0 || all.Length - start - 4 < length)
                {
                    break;
                }
                byte[] frame = new byte[length + 4];
                // The copied frame keeps its 4-byte prefix, so ReceiveBytes gets the header as
                // well as the Command.
                Array.Copy(all, start, frame, 0, frame.Length);
                start += frame.Length;
                Upload_11.ReceiveBytes(frame);
            }
            // Example: 10 bytes hold a header with length 3, then 3 payload bytes, then 3 more
            // bytes. The frame takes 7, start becomes 7, and the last 3 bytes are kept for the
            // next call.
            received = new byte[all.Length - start];
            Array.Copy(all, start, received, 0, received.Length);
            return HandleResult.Ok;
        }

        private static HandleResult OnClose(TcpClient sender, SocketOperation enOperation, int errorCode)
        {
            Log.Debug("连接服务端 " + ServerIP + " 断开");
            return HandleResult.Ok;
        }
    }
}
