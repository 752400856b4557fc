/*
 * Each command method builds a payload from its arguments and passes it to the private Send. Send
 * wraps the payload with Frame, stores the frame in the ref array, sends it according to
 * cameraInfo.CameraModel and returns 1 or 0. GetFixVoiceMoneyByFK and GetFixVoiceDayByFK turn
 * numbers into lists of fixed voice codes. The hex helpers convert between bytes and display text.
 * Panel_A reuses Frame and the two internal command codes.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Park_cameraSDK.CaltaVik;
using Park_cameraSDK.GallaRo;
using Park_cameraSDK.ValvaRio;

namespace Park_cameraSDK.HandWare
{
    /// <summary>
    /// 通道显示屏、语音、道闸的命令：组成一帧后经相机的RS485透传口发出（千易、ValvaRio、CaltaVik相机），
    /// 发出的帧放进array供日志使用。
    /// 帧：0xAA、控制卡地址、命令、数据长度（2字节，低位在前）、数据、前面各字节的异或校验、0x55。
    /// 这里的命令号和固定语音编号是本程序自定的，显示屏控制卡的协议没有随代码提供。
    /// </summary>
    public class HandUtil
    {
        /// <summary>
        /// These two are internal rather than private because Panel_A frames its voice and text
        /// commands with them.
        /// </summary>
        internal const byte CMD_LED = 0x01;
        internal const byte CMD_VOICE = 0x02;
        private const byte CMD_BRAKE = 0x03;
        private const byte CMD_SPACE = 0x04;
        private const byte CMD_DATETIME = 0x05;
        private const byte CMD_SHOWTIME = 0x06;
        private const byte CMD_QRCODE = 0x07;
        private const byte CMD_CLEARQRCODE = 0x08;
        private const byte CMD_VOLUME = 0x09;
        private const byte CMD_TEMPCAR = 0x0A;
        private const byte CMD_ENCRYPT = 0x0B;

        /// <summary>
        /// 固定语音编号：数字0-9为0-9，点、元、天依次为10、11、12
        /// </summary>
        private const byte VOICE_POINT = 10;
        private const byte VOICE_YUAN = 11;
        private const byte VOICE_DAY = 12;

        /// <summary>
        /// 显示多行文字：每行为行号、显示方式、颜色、文字长度、文字（GBK）
        /// </summary>
        public static int SendLED(CameraInfo cameraInfo, int panelType, List<string> lines, List<string> modes, List<string> colors, int address, int relation, ref byte[] array)
        {
            // The payload starts with relation, then gives each line its 1-based number, mode,
            // colour, byte length and text. E.g. relation 0 with one line "AB", mode "2" and no
            // colour gives 00 01 02 00 02 41 42.
            List<byte> data = new List<byte>() { (byte)relation };
            for (int i = 0; i < lines.Count; i++)
            {
                byte[] text = Encoding.Default.GetBytes(lines[i] ?? "");
                data.Add((byte)(i + 1));
                // A missing entry in modes or colors, or text that is not a number from 0 to 255,
                // becomes 0 through ToByte.
                data.Add(ToByte(i < modes.Count ? modes[i] : null));
                data.Add(ToByte(i < colors.Count ? colors[i] : null));
                // The length must fit one byte, so text longer than 255 bytes is cut to its first
                // 255.
                data.Add((byte)Math.Min(text.Length, 255));
                data.AddRange(text.Length > 255 ? new ArraySegment<byte>(text, 0, 255) : new ArraySegment<byte>(text));
            }
            return Send(cameraInfo, address, CMD_LED, data.ToArray(), ref array);
        }

        public static int SendVoice(CameraInfo cameraInfo, int panelType, byte[] bytes, int voiceType, int address, ref byte[] array)
        {
            List<byte> data = new List<byte>() { (byte)voiceType };
            data.AddRange(bytes ?? new byte[0]);
            return Send(cameraInfo, address, CMD_VOICE, data.ToArray(), ref array);
        }

        /// <summary>
        /// 道闸：1开闸 2关闸 3常开 4常关，发breakCount次
        /// </summary>
        public static int SendBrake(CameraInfo cameraInfo, int panelType, int type, int address, int breakCount)
        {
            byte[] array = null;
            int result = 0;
            // The frame goes to a local, so callers get no copy of it. The loop runs at least
            // once: breakCount 0 or less sends one frame, 3 sends three, and only the last send's
            // result is returned.
            for (int i = 0; i < Math.Max(breakCount, 1); i++)
            {
                result = Send(cameraInfo, address, CMD_BRAKE, new byte[] { (byte)type }, ref array);
            }
            return result;
        }

        public static int SendSpaceCount(CameraInfo cameraInfo, int panelType, int address, int count, ref byte[] array)
        {
            // The count is clamped to 0..65535 and sent as two bytes in machine order, low byte
            // first on little-endian hosts. So 300 gives 2C 01, -5 gives 00 00 and 70000 gives FF
            // FF.
            return Send(cameraInfo, address, CMD_SPACE, BitConverter.GetBytes((ushort)Math.Max(0, Math.Min(count, ushort.MaxValue))), ref array);
        }

        public static int SendDateTime(CameraInfo cameraInfo, int panelType, int address, DateTime time, ref byte[] array)
        {
            // The year is sent modulo 100, keeping only its last two digits.
            byte[] data = { (byte)(time.Year % 100), (byte)time.Month, (byte)time.Day, (byte)time.Hour, (byte)time.Minute, (byte)time.Second };
            return Send(cameraInfo, address, CMD_DATETIME, data, ref array);
        }

        /// <summary>
        /// 第line行显示当前时间
        /// </summary>
        public static int SendShowTime(CameraInfo cameraInfo, int address, int panelType, int line, string color, int mode, ref byte[] array)
        {
            return Send(cameraInfo, address, CMD_SHOWTIME, new byte[] { (byte)line, ToByte(color), (byte)mode }, ref array);
        }

        public static int ShowQrCode(CameraInfo cameraInfo, int address, int panelType, string url, string text, int mode, int type, int openLCD, ref byte[] array)
        {
            // Plate and duration are sent empty, so both go out with length 0.
            return ShowQrCode(cameraInfo, address, panelType, url, "", "", text, mode, type, openLCD, ref array);
        }

        /// <summary>
        /// 显示二维码url和车牌、停车时长、提示文字
        /// </summary>
        public static int ShowQrCode(CameraInfo cameraInfo, int address, int panelType, string url, string plateNumber, string parkHour, string text, int mode, int type, int openLCD, ref byte[] array)
        {
            // Three setting bytes come first. Then url, plateNumber, parkHour and text each follow
            // as a length byte plus up to 255 bytes; e.g. url "ab" with the rest empty ends 02 61
            // 62 00 00 00.
            List<byte> data = new List<byte>() { (byte)mode, (byte)type, (byte)openLCD };
            foreach (string str in new[] { url, plateNumber, parkHour, text })
            {
                byte[] bytes = Encoding.Default.GetBytes(str ?? "");
                data.Add((byte)Math.Min(bytes.Length, 255));
                data.AddRange(bytes.Length > 255 ? new ArraySegment<byte>(bytes, 0, 255) : new ArraySegment<byte>(bytes));
            }
            return Send(cameraInfo, address, CMD_QRCODE, data.ToArray(), ref array);
        }

        public static int ClearQrCode(CameraInfo cameraInfo, int address, int panelType, string line, string text, int mode, ref byte[] array)
        {
            // The text has no length prefix; its end follows from the frame's length field.
            List<byte> data = new List<byte>() { ToByte(line), (byte)mode };
            data.AddRange(Encoding.Default.GetBytes(text ?? ""));
            return Send(cameraInfo, address, CMD_CLEARQRCODE, data.ToArray(), ref array);
        }

        public static int SendSetVol(CameraInfo cameraInfo, int address, int panelType, int voiceSize, ref byte[] array)
        {
            // voiceSize keeps only its low byte, so 300 would go out as 44.
            return Send(cameraInfo, address, CMD_VOLUME, new byte[] { (byte)voiceSize }, ref array);
        }

        /// <summary>
        /// 相机脱机时临时车的处理方式
        /// </summary>
        public static int SendTuoJiTempCar(CameraInfo cameraInfo, int panelType, int address, int way, ref byte[] array)
        {
            return Send(cameraInfo, address, CMD_TEMPCAR, new byte[] { (byte)way }, ref array);
        }

        public static int EncryptByB(CameraInfo cameraInfo, int address, int panelType, int isEncryption, ref byte[] array)
        {
            return Send(cameraInfo, address, CMD_ENCRYPT, new byte[] { (byte)isEncryption }, ref array);
        }

        /// <summary>
        /// 金额的固定语音：第一个字节为编号个数，后面是数字、点、元的编号
        /// </summary>
        public static byte[] GetFixVoiceMoneyByFK(decimal money)
        {
            // Digits come from ToString("0.##"), so trailing zeros drop. E.g. 12.50 gives "12.5",
            // which becomes codes 1 2 10 5 plus 11 with the count 5 in front: 05 01 02 0A 05 0B.
            List<byte> codes = Digits(money.ToString("0.##"));
            codes.Add(VOICE_YUAN);
            codes.Insert(0, (byte)codes.Count);
            return codes.ToArray();
        }

        /// <summary>
        /// 天数的固定语音：数字、天的编号
        /// </summary>
        public static byte[] GetFixVoiceDayByFK(int day)
        {
            // Unlike the money form there is no count byte: 15 gives 01 05 0C.
            List<byte> codes = Digits(day.ToString());
            codes.Add(VOICE_DAY);
            return codes.ToArray();
        }

        /// <summary>
        /// "16 4d 0d"这样的十六进制文字转成字节
        /// </summary>
        public static byte[] HexStrTobyte(string hexString)
        {
            // Spaces are removed, and an odd length gets a trailing space so the last digit parses
            // alone. E.g. "16 4d 0" gives 16 4D 00. Non-hex characters make Convert.ToByte throw.
            hexString = hexString.Replace(" ", "");
            if (hexString.Length % 2 != 0)
            {
                hexString += " ";
            }
            byte[] bytes = new byte[hexString.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            }
            return bytes;
        }

        /// <summary>
        /// 字节转成以空格分开的十六进制文字
        /// </summary>
        public static string ByteToHexStr(byte[] bytes)
        {
            // BitConverter gives upper-case pairs joined by dashes, and the dashes become spaces:
            // 16-4D-0D turns into 16 4D 0D.
            return bytes == null ? "" : BitConverter.ToString(bytes).Replace("-", " ");
        }

        private static List<byte> Digits(string number)
        {
            List<byte> codes = new List<byte>();
            foreach (char c in number)
            {
                codes.Add(c == '.' ? VOICE_POINT : (byte)(c - '0'));
            }
            return codes;
        }

        private static byte ToByte(string value)
        {
            // A null, empty, non-numeric or out-of-range value such as "300" yields 0.
            byte.TryParse(value, out byte b);
            return b;
        }

        /// <summary>
        /// 一帧：0xAA、地址、命令、数据长度、数据、异或校验、0x55
        /// </summary>
        internal static byte[] Frame(int address, byte cmd, byte[] data)
        {
            // The length takes two bytes, low first, so 3 data bytes give 03 00; address keeps
            // only its low byte.
            List<byte> frame = new List<byte>() { 0xAA, (byte)address, cmd, (byte)(data.Length & 0xFF), (byte)(data.Length >> 8) };
            frame.AddRange(data);
            byte check = 0;
            // The checksum XORs every byte so far, the 0xAA header included. E.g. Frame(1, 0x03,
            // {01}) gives AA 01 03 01 00 01 A8 55.
            foreach (byte b in frame)
            {
                check ^= b;
            }
            frame.Add(check);
            frame.Add(0x55);
            return frame.ToArray();
        }

        /// <summary>
        /// 组帧并经相机的RS485口发出；返回1成功，0失败
        /// </summary>
        private static int Send(CameraInfo cameraInfo, int address, byte cmd, byte[] data, ref byte[] array)
        {
            // Assigned before sending, so the caller gets the frame even when the send fails or
            // the model is unknown.
            array = Frame(address, cmd, data);
            try
            {
                switch (cameraInfo.CameraModel)
                {
                    case 1:
                        QYNetSDK2.T_RS485Data rs485Data = new QYNetSDK2.T_RS485Data();
                        // The frame is copied into a fresh 1024-byte buffer, and longer frames are
                        // cut to 1024 bytes. A native result of 0 maps to 1.
                        rs485Data.data = new byte[1024];
                        Array.Copy(array, rs485Data.data, Math.Min(array.Length, 1024));
                        rs485Data.dataLen = (ushort)Math.Min(array.Length, 1024);
                        return QYNetSDK2.Net_SendRS485Data(cameraInfo.QYHandle, ref rs485Data) == 0 ? 1 : 0;
                    case 2:
                        // Here the native return value is passed through as is, instead of being
                        // mapped from 0 to 1.
                        return (int)ipcsdk.ICE_IPCSDK_TransSerialPort(cameraInfo.Handle, array, (uint)array.Length);
                    case 3:
                        // The frame is copied to unmanaged memory, which is freed in finally even
                        // when the call throws.
                        IntPtr ptr = Marshal.AllocHGlobal(array.Length);
                        try
                        {
                            Marshal.Copy(array, 0, ptr, array.Length);
                            return VzClientSDK_SJ.VzLPRClient_SerialSend(cameraInfo.VcSerialHandle, ptr, (uint)array.Length) == 0 ? 1 : 0;
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(ptr);
                        }
                    default:
                        return 0;
                }
            }
            catch (Exception)
            {
                // Any exception, for example one from loading a native library, is reported as 0.
                return 0;
            }
        }
    }
}
