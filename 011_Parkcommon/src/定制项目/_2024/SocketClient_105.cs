/*
 * Keeps one shared TCP connection to the platform and frames traffic both ways as a 4-byte
 * big-endian length followed by the payload. Connection and SendMsg both serialize on sendLock,
 * and SendMsg reconnects from config when the client is missing or disconnected. Each successful
 * connect clears the auth flag, starts a background reader bound to that client, and then calls
 * onConnect. The reader hands every complete frame, header included, to onReceive.
 */
using Park_common.config;
using Park_common.logs;
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 接口105平台的TCP连接：每条报文为4字节长度（大端）加protobuf数据
    /// </summary>
    public class SocketClient_105
    {
        /// <summary>
        /// Replaced on every connect and set to null after a failed send or connect, and null makes
        /// the next SendMsg reconnect.
        /// </summary>
        public static TcpClient client;
        private static readonly object sendLock = new object();

        /// <summary>
        /// 平台已通过身份认证
        /// </summary>
        public static bool SysUpload105_AuthFlag = false;

        /// <summary>
        /// 连上平台后调用（如发送身份认证）
        /// </summary>
        public static Action onConnect;

        /// <summary>
        /// 收到平台的一条报文（含4字节长度头）时调用
        /// </summary>
        public static Action<byte[]> onReceive;

        /// <summary>
        /// 连接平台（先断开原有连接），连上后开始接收；失败时记日志，下次发送时按配置重连
        /// </summary>
        public static void Connection(string ip, ushort port)
        {
            lock (sendLock)
            {
                // onConnect runs while sendLock is still held, and C# lock is reentrant, so a
                // handler that calls SendMsg on the same thread does not deadlock.
                Connect(ip, port);
            }
        }

        /// <summary>
        /// 发送一条报文；未连接时先连接。flag 1为认证报文，其余为0
        /// </summary>
        public static bool SendMsg(byte[] data, int flag)
        {
            lock (sendLock)
            {
                try
                {
                    if (client == null || !client.Connected)
                    {
                        if (!Connect(ParkConfig.ParkServer_DingZhi_JieKou105_serverIP, ushort.Parse(ParkConfig.ParkServer_DingZhi_JieKou105_serverPort)))
                        {
                            return false;
                        }
                    }
                    // Example: a 300-byte payload gets the header 00 00 01 2C, most significant
                    // byte first, which matches the decoding in Receive.
                    byte[] frame = new byte[data.Length + 4];
                    frame[0] = (byte)(data.Length >> 24);
                    frame[1] = (byte)(data.Length >> 16);
                    frame[2] = (byte)(data.Length >> 8);
                    frame[3] = (byte)data.Length;
                    Array.Copy(data, 0, frame, 4, data.Length);
                    client.GetStream().Write(frame, 0, frame.Length);
                    return true;
                }
                catch (Exception ex)
                {
                    Log.Debug("接口105发送异常(" + flag + ")：" + ex.Message);
                    // Clearing the client forces the next SendMsg to reconnect.
                    client = null;
                    return false;
                }
            }
        }

        private static bool Connect(string ip, ushort port)
        {
            try
            {
                if (client != null)
                {
                    // Closing the old client makes its reader's read fail, and that ends the old
                    // reader thread through the exception or the zero-read path.
                    client.Close();
                }
                client = new TcpClient();
                client.Connect(ip, port);
                // A new connection starts unauthenticated, so the auth exchange, for example one
                // started in onConnect, has to set the flag again.
                SysUpload105_AuthFlag = false;
                TcpClient current = client;
                // The thread gets this instance rather than the static field, so a later reconnect
                // cannot switch an old reader onto the new socket.
                new Thread(() => Receive(current)) { IsBackground = true }.Start();
                Log.Debug("接口105连接平台 " + ip + ":" + port + " 成功");
            }
            catch (Exception ex)
            {
                Log.Debug("接口105连接平台 " + ip + ":" + port + " 异常：" + ex.Message);
                client = null;
                return false;
            }
            onConnect?.Invoke();
            return true;
        }

        /// <summary>
        /// 逐条读出报文交给 onReceive，连接断开时结束
        /// </summary>
        private static void Receive(TcpClient current)
        {
            try
            {
                NetworkStream stream = current.GetStream();
                byte[] head = new byte[4];
                while (ReadFull(stream, head, 0, 4))
                {
                    // Decodes the big-endian length, so 00 00 01 2C gives 300, and the frame
                    // buffer keeps the header in front of the payload.
                    int length = (head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3];
                    byte[] frame = new byte[length + 4];
                    Array.Copy(head, frame, 4);
                    if (!ReadFull(stream, frame, 4, length))
                    {
                        break;
                    }
                    onReceive?.Invoke(frame);
                }
            }
            catch (Exception ex)
            {
                Log.Debug("接口105接收异常：" + ex.Message);
            }
            Log.Debug("接口105平台连接已断开");
        }

        private static bool ReadFull(Stream stream, byte[] buffer, int offset, int count)
        {
            while (count > 0)
            {
                int read = stream.Read(buffer, offset, count);
                // Read returns 0 when the peer closes the connection, so a partial header or body
                // ends the loop instead of being delivered.
                if (read <= 0)
                {
                    return false;
                }
                offset += read;
                count -= read;
            }
            return true;
        }
    }
}
