/*
 * Receives card swipes from access controllers over UDP on a background thread. Each datagram of
 * at least 12 bytes yields a serial number and a card number. Every entry in Form_Main.controlList
 * whose controlCard.deviceNum equals that serial raises onReadCard with the entry's key.
 * WatchingServerRuning binds the socket and starts the thread; Stop sets the shared flag and
 * closes the socket, which unblocks the pending Receive.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Park_charge.logs;
using Park_common.entity.control;

namespace Park_charge.otherEquipment.readCardByInOut
{
    /// <summary>
    /// 读卡接收服务：门禁控制器把刷卡记录用短报文（见WGPacketShort）发到本机的接收IP和端口，
    /// 控制器序列号在第4-7字节，卡号在第8-11字节；按序列号（controlCard.deviceNum）找到通道后交给onReadCard
    /// </summary>
    public class ReadCardServer
    {
        public delegate void DReadCard(string cardNum, string snNum, int index);
        public static event DReadCard onReadCard;

        /// <summary>
        /// 为true时接收线程退出
        /// </summary>
        public static bool bStopWatchServer = false;

        private static UdpClient udpClient;

        public static void WatchingServerRuning(string ip, int port)
        {
            try
            {
                // A null or empty ip listens on all local addresses; an unparsable ip or a port
                // already in use throws, and the error is only logged.
                IPAddress address = string.IsNullOrEmpty(ip) ? IPAddress.Any : IPAddress.Parse(ip);
                udpClient = new UdpClient(new IPEndPoint(address, port));
                // bStopWatchServer must be false before this thread starts, or the loop exits at
                // once.
                Thread thread = new Thread(Watching);
                // A background thread does not keep the process alive on exit.
                thread.IsBackground = true;
                thread.Start();
                RunLog.Save("读卡接收服务启动：" + ip + ":" + port);
            }
            catch (Exception ex)
            {
                RunLog.Save("读卡接收服务启动失败：" + ex.Message);
            }
        }

        private static void Watching()
        {
            // The flag is checked only between datagrams; because Stop closes the socket, the
            // blocked Receive throws and the catch then sees the flag and breaks.
            while (!bStopWatchServer)
            {
                try
                {
                    IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                    byte[] packet = udpClient.Receive(ref remote);
                    // Shorter packets cannot hold both fields, so they are dropped silently.
                    if (packet.Length < 12)
                    {
                        continue;
                    }
                    // Both fields are read as 32-bit unsigned values in machine byte order and
                    // compared as decimal text; for example, bytes 4 to 7 of 01 00 00 00 give "1".
                    string snNum = BitConverter.ToUInt32(packet, 4).ToString();
                    string cardNum = BitConverter.ToUInt32(packet, 8).ToString();
                    // Several channels that share one controller serial each raise their own
                    // event, each with its own key.
                    foreach (KeyValuePair<int, ControlInfo> item in Form_Main.controlList)
                    {
                        if (item.Value.controlCard != null && snNum.Equals(item.Value.controlCard.deviceNum))
                        {
                            // Handlers run on this receive thread, so subscribers must marshal any
                            // UI work themselves.
                            onReadCard?.Invoke(cardNum, snNum, item.Key);
                        }
                    }
                }
                catch (Exception)
                {
                    // Other errors are swallowed, and receiving continues with the next datagram.
                    if (bStopWatchServer)
                    {
                        break;
                    }
                }
            }
        }

        public static void Stop()
        {
            bStopWatchServer = true;
            if (udpClient != null)
            {
                udpClient.Close();
                udpClient = null;
            }
        }
    }
}
