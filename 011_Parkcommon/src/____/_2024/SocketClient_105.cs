using Park_common.config;
using Park_common.logs;
using System;
using System.Net.Sockets;

namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 接口105平台的TCP连接：每条报文为4字节长度（大端）加protobuf数据
    /// </summary>
    public class SocketClient_105
    {
        public static TcpClient client;
        private static readonly object sendLock = new object();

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
                        client = new TcpClient();
                        client.Connect(ParkConfig.ParkServer_DingZhi_JieKou105_serverIP, int.Parse(ParkConfig.ParkServer_DingZhi_JieKou105_serverPort));
                    }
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
                    client = null;
                    return false;
                }
            }
        }
    }
}
