/*
 * Loads reader rows joined with their control from the database, opens one shared UDP socket for
 * readers and, optionally, a second one for LED screens, and runs blocking listener threads that
 * decode each payload and raise onReadCodeServer. Readers in TCP mode send through
 * ReadCodeTCPServer, which passes the data to receiveTCPClientMsg for the same filtering and
 * decoding. Start must run before Stop, SendLedMsg or the TCP callback, because all of them read
 * controlPanelList and the sockets it creates. Two static flags keep the listener loops running
 * until Stop clears them.
 */
using HPSocketCS;
using Park_charge.logs;
using Park_common.config;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Park_charge.otherEquipment.readCode1
{
    /// <summary>
    /// All state is static, so there is one reader setup per process.
    /// </summary>
    public class ReadCodeServer
    {
        /// <summary>
        /// Filled from the database by Start and then reused. It stays null when the query fails or
        /// returns no rows. Every lookup by sender IP or by ControlId scans this list in order.
        /// </summary>
        public static List<ReadCodeControl> controlPanelList = null;

        /// <summary>
        /// Bound to the port of the first reader row and shared by every reader listener thread and
        /// by SendUDPMsg.
        /// </summary>
        public static UdpClient udpclient;
        /// <summary>
        /// LED-screen socket, bound to the first row's ledPort. It is created only when that row
        /// has both an LED port and an LED address.
        /// </summary>
        public static UdpClient udpclient2;
        /// <summary>
        /// Keeps the reader listener loops running. A loop only sees the change after its blocking
        /// Receive returns or throws.
        /// </summary>
        private static bool UdpClientFlag = false;
        private static bool UdpClientFlag2 = false;

        /// <summary>
        /// Arguments are the decoded payload, the camera IP of the linked control, the reader's own
        /// IP, the reader type, and a flag that this class always passes as true.
        /// </summary>
        public delegate void DReadCodeServer(string msg, string IP,string deviceIP,int deviceType, bool IsNetWork);
        public static event DReadCodeServer onReadCodeServer;

        /// <summary>
        /// Any exception from the query is logged and leaves dtList null, which is then reported
        /// as "no scan device" and ends Start.
        /// </summary>
        public static void Start()
        {
            // The query runs only while the list is null, so later calls reuse the devices already
            // loaded.
            if (controlPanelList == null)
            {
                DataTable dtList = null;
                try
                {
                    dtList = DBHelper.ExecuteDataTable("select r.*,c.id as 'cid',c.cName as 'controlName',c.cCameraIP from Sys_Park_Control_ReadCode r INNER JOIN V_Park_Control c on r.controlId=c.id ");
                }
                catch (Exception ex)
                {
                    HLog.Save("扫码设备查询异常 " + ex.Message);
                }

                if (dtList != null && dtList.Rows.Count > 0)
                {
                    controlPanelList = new List<ReadCodeControl>();
                    for (int i = 0; i < dtList.Rows.Count; i++)
                    {
                        ReadCodeControl readCode = new ReadCodeControl();
                        Int32.TryParse(dtList.Rows[i]["cid"].ToString(),out int ControlId);
                        readCode.ControlId = ControlId;
                        readCode.ControlIP = dtList.Rows[i]["cCameraIP"].ToString();
                        readCode.ControlName = dtList.Rows[i]["controlName"].ToString();
                        readCode.IP = dtList.Rows[i]["ip"].ToString();
                        readCode.ledIPAddress = dtList.Rows[i]["ledIPAddress"].ToString();
                        // An unparsable port is stored as "0". If this is the first row, the
                        // socket below binds port 0, which lets the operating system pick an
                        // ephemeral port.
                        Int32.TryParse(dtList.Rows[i]["port"].ToString(), out int port);
                        readCode.Port = port.ToString();
                        Int32.TryParse(dtList.Rows[i]["ledPort"].ToString(), out int ledPort);
                        readCode.ledPort = ledPort;
                        Int32.TryParse(dtList.Rows[i]["deviceType"].ToString(), out int deviceType);
                        readCode.deviceType = deviceType;
                        controlPanelList.Add(readCode);
                    }
                }
            }
            if (controlPanelList == null || controlPanelList.Count <= 0)
            {
                HLog.Save(DateTime.Now.ToString("HH:mm:ss") + " 扫码设备不存在！");
                return;
            }
            // When the TCP option is 1, the TCP server is started, and type-1 readers then get no
            // UDP listener thread and no UDP commands.
            if (ParkConfig.ParkPlate_ControlReadCode_BFTCPClientOpen == 1)
            {
                ReadCodeTCPServer.Init();
                ReadCodeTCPServer.Connection(ParkConfig.ParkPlate_ControlReadCode_BFTCPClient_IP, ushort.Parse(ParkConfig.ParkPlate_ControlReadCode_BFTCPClient_Port.ToString()));
            }

            UdpClientFlag = true;
            // Only the first row's Port is bound locally, so datagrams from every reader arrive on
            // this one socket.
            udpclient = new UdpClient(int.Parse(controlPanelList[0].Port));

            DateUtil.Delay(1000);

            for (int i = 0; i < controlPanelList.Count; i++)
            {
                // Threads start for type-0 readers, and for type-1 readers only when TCP mode is
                // off. Types 2 and 3 start no thread of their own. Their datagrams are still
                // decoded by whichever running thread receives them, because attribution is by
                // sender address.
                if (controlPanelList[i].deviceType == 0 || (controlPanelList[i].deviceType == 1 && ParkConfig.ParkPlate_ControlReadCode_BFTCPClientOpen != 1))
                {
                    Thread thread = new Thread(new ParameterizedThreadStart(StartUDPListen));
                    thread.IsBackground = true;
                    // Background threads do not keep the process alive at exit.
                    thread.Start(controlPanelList[i]);
                }
            }
            HLog.Save(DateTime.Now.ToString("HH:mm:ss") + " 扫码设备已连接，开始监控消息");

            // LED support is decided by the first row alone.
            if (controlPanelList[0].ledPort > 0 && (!string.IsNullOrEmpty(controlPanelList[0].ledIPAddress)))
            {
                UdpClientFlag2 = true;
                udpclient2 = new UdpClient(controlPanelList[0].ledPort);
                for (int i = 0; i < controlPanelList.Count; i++)
                {
                    // One LED listener starts per type-0 or type-1 reader, and all of them read
                    // the same udpclient2.
                    if (controlPanelList[i].deviceType == 0 || controlPanelList[i].deviceType == 1)
                    {
                        Thread thread = new Thread(new ParameterizedThreadStart(StartUDPListen2));
                        thread.IsBackground = true;
                        thread.Start(controlPanelList[i]);
                    }
                }
                HLog.Save(DateTime.Now.ToString("HH:mm:ss") + " LED显示屏已连接，开始监控消息");
            }

        }

        public static void Stop()
        {
            // Cleared before the socket is closed. A listener blocked in Receive then gets an
            // exception from the close and exits through its catch.
            UdpClientFlag = false;
            if (ParkConfig.ParkPlate_ControlReadCode_BFTCPClientOpen == 1)
            {
                ReadCodeTCPServer.UnConnection();
            }
            if (udpclient!=null)
            {
                try
                {
                    // Stop-read commands go out before Close because SendUDPMsg needs the open
                    // socket. Any exception here skips the remaining sends and the close.
                    for (int i = 0; i < controlPanelList.Count; i++)
                    {
                        SendStopRead(controlPanelList[i]);
                    }
                    udpclient.Close();
                    udpclient.Dispose();
                }
                catch (Exception)
                {
                }
            }
            UdpClientFlag2 = false;
            if (udpclient2 != null)
            {
                try
                {
                    udpclient2.Close();
                    udpclient2.Dispose();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Runs on its own thread until the flag clears or Receive throws. The exception is logged
        /// and ends the thread.
        /// </summary>
        private static void StartUDPListen(object obj)
        {
            ReadCodeControl info = (ReadCodeControl)obj;
            try
            {
                if (info.deviceType == 0)
                {
                    // Type-0 readers get the mode command, then a 500 ms pause, then the
                    // start-read command before listening begins.
                    SendModeSet(info);
                    DateUtil.Delay(500);
                    SendStartRead(info);
                }
                while (UdpClientFlag)
                {
                    // The endpoint is rebuilt each pass, but Receive overwrites it with the actual
                    // sender. Since all threads share udpclient, a thread may receive another
                    // reader's datagram, and the lookup below attributes it by that sender
                    // address.
                    IPEndPoint remotePoint = new IPEndPoint(IPAddress.Parse(info.IP), int.Parse(info.Port));
                    //若没有数据报发送到端口，程序将在此等待，不往下走
                    byte[] bytRecv = udpclient.Receive(ref remotePoint);

                    // For example, the bytes 0x41 0x0D become "41 0D " (with a trailing space).
                    string relMsg = ByteArrayToHexString(bytRecv);

                    HLog.Save("收到扫码设备 " + remotePoint.Address + " ：" + relMsg);
                        // Length > 10 on the hex text means at least 4 bytes: 3 bytes give 9
                        // characters, while 4 give 12.
                        if (!string.IsNullOrEmpty(relMsg) && relMsg.Length > 10)
                        {
                            // Datagrams whose first two bytes are 0x30 0x30 are dropped.
                            if (!"30 30".Equals(relMsg.Substring(0, 5)))
                            {
                                string IP = "";
                                int deviceType = 0;
                                string deviceIP = "";
                                for (int i = 0; i < controlPanelList.Count; i++)
                                {
                                    // The first entry with a matching IP wins. Senders not in the
                                    // list, or entries with an empty ControlIP, leave IP empty and
                                    // are ignored.
                                    if (remotePoint.Address.ToString().Trim().Equals(controlPanelList[i].IP.Trim()))
                                    {
                                        IP = controlPanelList[i].ControlIP;
                                        deviceType = controlPanelList[i].deviceType;
                                        deviceIP = controlPanelList[i].IP.Trim();
                                        break;
                                    }
                                }
                                if (!string.IsNullOrEmpty(IP))
                                {
                                    int length = bytRecv.Length;
                                    // For type 0 the last two bytes are cut off before decoding;
                                    // for example, a 12-byte datagram yields 10 characters of
                                    // text.
                                    if (deviceType == 0)
                                    {
                                        length = bytRecv.Length - 2;
                                    }
                                    byte[] bytes = new byte[length];
                                    Array.Copy(bytRecv, 0, bytes, 0, length);
                                    // Types 2 and 3 are decoded as UTF-8 and all others as ASCII,
                                    // where bytes above 0x7F become '?'.
                                    if (deviceType == 2 || deviceType == 3)
                                    {
                                        relMsg = Encoding.UTF8.GetString(bytes);
                                    }
                                    else
                                    {
                                        relMsg = Encoding.ASCII.GetString(bytes);
                                    }
                                    HLog.Save("收到扫码设备 deviceType=" + deviceType + "|读头IP: " + remotePoint.Address + " 数据内容：" + relMsg);
                                    onReadCodeServer?.Invoke(relMsg, IP,deviceIP, deviceType, true);
                                }
                            }
                        }
                }
            }
            catch (Exception ex)
            {
                HLog.Save("扫码设备监听异常,IP:" + info.IP + " |" + ex.Message);
            }
        }

        /// <summary>
        /// Applies the same checks and decoding as the UDP loop to data from
        /// ReadCodeTCPServer.OnReceive. Here data is the hex text of bytes; it is used only for the
        /// length and prefix checks, then replaced by the decoded payload.
        /// </summary>
        public static void receiveTCPClientMsg(string data, string ipAddress, byte[] bytes)
        {
            HLog.Save("解析扫码设备 " + ipAddress + " ：" + data);
            if (!string.IsNullOrEmpty(data) && data.Length > 10)
            {
                if (!"30 30".Equals(data.Substring(0, 5)))
                {
                    string deviceIP = "";
                    int deviceType = 0;
                    string CodeDriveIP = "";
                    for (int i = 0; i < controlPanelList.Count; i++)
                    {
                        if (ipAddress.Trim().Equals(controlPanelList[i].IP.Trim()))
                        {
                            deviceIP = controlPanelList[i].ControlIP;
                            deviceType = controlPanelList[i].deviceType;
                            CodeDriveIP = controlPanelList[i].IP.Trim();
                            break;
                        }
                    }
                    // Here deviceIP holds the control's camera IP, the same value passed as the
                    // second event argument in the UDP path.
                    if (!string.IsNullOrEmpty(deviceIP))
                    {
                        int length = bytes.Length;
                        if (deviceType == 0)
                        {
                            length = bytes.Length - 2;
                        }
                        byte[] relByte = new byte[length];
                        Array.Copy(bytes, 0, relByte, 0, length);
                        if (deviceType == 2 || deviceType == 3)
                        {
                            data = Encoding.UTF8.GetString(relByte);
                        }
                        else
                        {
                            data = Encoding.ASCII.GetString(relByte);
                        }
                        HLog.Save("收到扫码设备 deviceType=" + deviceType + "|读头IP: " + ipAddress + " 数据内容：" + data);
                        onReadCodeServer?.Invoke(data, deviceIP, CodeDriveIP, deviceType, true);
                    }
                }
            }
        }

        /// <summary>
        /// 监听LED显示屏UDP
        /// </summary>

        private static void StartUDPListen2(object obj)
        {
            // LED datagrams are only logged as hex; nothing is parsed or raised. All these threads
            // share udpclient2, so any of them may log any screen's reply.
            ReadCodeControl info = (ReadCodeControl)obj;
            try
            {
                while (UdpClientFlag2)
                {
                    IPEndPoint remotePoint = new IPEndPoint(IPAddress.Parse(info.ledIPAddress), info.ledPort);

                    //若没有数据报发送到端口，程序将在此等待，不往下走
                  
                    byte[] bytRecv = udpclient2.Receive(ref remotePoint);
                    string relMsg = ByteArrayToHexString(bytRecv);

                    HLog.Save("收到LED显示屏 " + remotePoint.Address + " ：" + relMsg);
                  
                }
            }
            catch (Exception ex)
            {

                HLog.Save("LED显示屏监听异常,IP:" + info.ledIPAddress + " |" + ex.Message);
            }
        }

        /// <summary>
        /// 模式设置
        /// </summary>
        private static void SendModeSet(ReadCodeControl readCodeControl)
        {
            // Fixed command bytes. A null or empty conversion result sends nothing, and SendUDPMsg
            // decides whether this reader is reachable over UDP.
            byte[] byteArray = Park_cameraSDK.HandWare.HandUtil.HexStrTobyte("16 4d 0d 30 30 32 31 48 30 30 30 32 2E");
            if (byteArray == null || byteArray.Length == 0)
            {
                return;
            }
            if (readCodeControl!=null)
            {
                SendUDPMsg(readCodeControl, byteArray);
            }
        }

        private static void SendStartRead(ReadCodeControl readCodeControl)
        {
            byte[] byteArray = Park_cameraSDK.HandWare.HandUtil.HexStrTobyte("16 54 0D 21");
            if (byteArray == null || byteArray.Length == 0)
            {
                return;
            }
            if (readCodeControl != null)
            {
                SendUDPMsg(readCodeControl, byteArray);
            }
        }
        private static void SendStopRead(ReadCodeControl readCodeControl)
        {
            // Sent by Stop to each reader before the reader socket closes.
            byte[] byteArray = Park_cameraSDK.HandWare.HandUtil.HexStrTobyte("16 55 0D 21");
            if (byteArray == null || byteArray.Length == 0)
            {
                return;
            }
            if (readCodeControl != null)
            {
                SendUDPMsg(readCodeControl, byteArray);
            }
        }

        /// <summary>
        /// 发送消息到显示屏
        /// </summary>
        /// <param name="textList">显示文本</param>
        /// <param name="voiceMsg">语音播报</param>
        public static void SendLedMsg(int ControlId,List<string> textList,string voiceMsg)
        {
            // Nothing is sent unless Start opened the LED socket.
            if (UdpClientFlag2)
            {
                HLog.Save("扫码设备发送开始---》显示屏");
                try
                {
                    if (controlPanelList == null)
                    {
                        return;
                    }
                    for (int i = 0; i < controlPanelList.Count; i++)
                    {
                        // Only the first entry with this ControlId is used, because the loop
                        // breaks after it. If no entry matches, nothing is sent.
                        if (controlPanelList[i].ControlId == ControlId)
                        {
                            byte[] byteArray;
                            // The voice packet, with a play count of 1, goes out before any text
                            // lines.
                            if (!string.IsNullOrEmpty(voiceMsg))
                            {
                                byte playNum = 1;
                                byte[] PlayVoice = Park_cameraSDK.ControlPanel.Panel_A.LED_PlayVoice(Encoding.Default.GetBytes(voiceMsg), playNum, 0);
                                byteArray = new byte[PlayVoice.Length];
                                Array.Copy(PlayVoice, 0, byteArray, 0, PlayVoice.Length);
                                if (byteArray != null && byteArray.Length > 0)
                                {
                                    if (controlPanelList[i] != null)
                                    {
                                        SendUDPMsg2(controlPanelList[i], byteArray);
                                    }
                                }
                            }
                            if (udpclient2 != null)
                            {
                                for (int j = 0; j < textList.Count; j++)
                                {
                                    byte[] DisText;
                                    byte VolumeSet = 1, StopTimeSet = 0;
                                    string Content = textList[j];// 文本内容
                                    byte Align = 1;//居左：1 
                                    byte Color = 1;//黄色：1 
                                    byte Bold = 1;
                                    Color = Align;
                                    int TextMode = 1;
                                    DisText = Park_cameraSDK.ControlPanel.Panel_A.LED_DisText((byte)j, Content, Color, Bold, Align, VolumeSet, StopTimeSet, TextMode, 0);

                                    byteArray = new byte[DisText.Length];
                                    Array.Copy(DisText, 0, byteArray, 0, DisText.Length);
                                    if (byteArray != null && byteArray.Length > 0)
                                    {
                                        if (controlPanelList[i] != null)
                                        {
                                            SendUDPMsg2(controlPanelList[i], byteArray);
                                        }
                                    }
                                }
                            }
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    HLog.Save("扫码设备显示屏发送异常 " + ex.Message);
                }
            }
            else
            {
                HLog.Save("扫码设备发送取消---》无显示屏");
            }
        }

        /// <summary>
        /// Sends only to type-0 readers, or to type-1 readers while TCP mode is off. This is the
        /// same rule that decides which readers get listener threads, and other readers are skipped
        /// without a log entry.
        /// </summary>
        private static void SendUDPMsg(ReadCodeControl info, byte[] byteArray)
        {
            if (udpclient != null)
            {
                if (info.deviceType == 0 || (info.deviceType == 1 && ParkConfig.ParkPlate_ControlReadCode_BFTCPClientOpen != 1))
                {
                    IPEndPoint remotePoint2 = new IPEndPoint(IPAddress.Parse(info.IP), int.Parse(info.Port));
                    string relMsg = ByteArrayToHexString(byteArray);
                    HLog.Save("扫码设备发送 " + remotePoint2.Address + " ：" + relMsg);
                    udpclient.Send(byteArray, byteArray.Length, remotePoint2);
                }
            }
        }

        /// <summary>
        /// Sends through the shared LED socket to this entry's own LED address and port.
        /// </summary>
        private static void SendUDPMsg2(ReadCodeControl info, byte[] byteArray)
        {
            if (udpclient2 != null)
            {
                IPEndPoint remotePoint2 = new IPEndPoint(IPAddress.Parse(info.ledIPAddress), info.ledPort);

                string relMsg = ByteArrayToHexString(byteArray);
                HLog.Save("LED显示屏发送 " + remotePoint2.Address + " ：" + relMsg);
                udpclient2.Send(byteArray, byteArray.Length, remotePoint2);
            }
        }

        /// <summary>
        /// 16进制字节流转字符流
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string ByteArrayToHexString(byte[] data)
        {
            // Each byte takes three characters, two hex digits and a space, so the result ends
            // with a trailing space; for example, {0x0A, 0xFF} gives "0A FF ". A null array
            // throws.
            StringBuilder hex = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
            {
                // PadLeft keeps single-digit values two characters wide, so 0x0A becomes "0a"
                // before the final ToUpper.
                hex.Append(Convert.ToString(b, 16).PadLeft(2, '0') + " ");
            }
            return hex.ToString().ToUpper();
        }
    }
}
