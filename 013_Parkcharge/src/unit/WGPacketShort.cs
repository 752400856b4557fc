/*
 * Builds one 64-byte UDP request for a door controller and waits for a single reply. The request
 * holds type 0x17 at byte 0, functionID at byte 1, the serial at bytes 4–7, data at bytes 8–39 and
 * a sequence number at bytes 40–43. Reset clears the fields so the same instance, and its open
 * UdpClient, can send the next command until Dispose.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace Park_charge.unit
{
    /// <summary>
    /// 门禁控制器的短报文（UDP，64字节）：类型、功能号、控制器序列号、32字节数据、流水号；
    /// run()发送并等待回应，回应放在recv（第8字节为执行结果）
    /// </summary>
    public class WGPacketShort : IDisposable
    {
        /// <summary>
        /// 控制器的UDP端口
        /// </summary>
        public const int ControllerPort = 60000;
        private const int Type = 0x17;
        private static int sequenceId;

        public int functionID;
        public long iDevSn;
        public string IP;
        public byte[] data = new byte[32];
        public byte[] recv;

        private UdpClient udpClient;

        public void Reset()
        {
            functionID = 0;
            data = new byte[32];
            recv = null;
        }

        /// <summary>
        /// 发送报文并等待400毫秒内的回应：返回回应的长度，没有回应或出错时为-1
        /// </summary>
        public int run()
        {
            byte[] packet = new byte[64];
            packet[0] = Type;
            packet[1] = (byte)functionID;
            // The serial is cut to 32 bits and written in the machine's byte order, which is
            // little-endian on x86/x64.
            BitConverter.GetBytes((uint)iDevSn).CopyTo(packet, 4);
            // Data longer than 32 bytes is cut off, and shorter data leaves the rest of the field
            // zero.
            Array.Copy(data, 0, packet, 8, Math.Min(data.Length, 32));
            // Interlocked makes each packet's number distinct across all instances and threads.
            BitConverter.GetBytes(System.Threading.Interlocked.Increment(ref sequenceId)).CopyTo(packet, 40);
            try
            {
                if (udpClient == null)
                {
                    udpClient = new UdpClient();
                    // The timeout is set only when the client is created, so a silent controller
                    // makes run return -1 after about 400 ms.
                    udpClient.Client.ReceiveTimeout = 400;
                }
                udpClient.Send(packet, packet.Length, IP, ControllerPort);
                IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                recv = udpClient.Receive(ref remote);
                return recv.Length;
            }
            catch (Exception)
            {
                recv = null;
                return -1;
            }
        }

        public void Dispose()
        {
            udpClient?.Close();
            udpClient = null;
        }
    }
}
