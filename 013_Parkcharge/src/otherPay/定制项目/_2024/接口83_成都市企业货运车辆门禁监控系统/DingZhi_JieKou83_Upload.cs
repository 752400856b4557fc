/*
 * Builds one text message per in or out pass in HJ 212 framing and writes it to the configured TCP
 * server. The CP part carries pass time, plate, colour, direction and lane. The outer data adds a
 * millisecond request number, the MN and fixed fields, and the frame wraps it with a length prefix
 * and the Crc16 below.
 */
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using System;
using System.Net.Sockets;
using System.Text;

namespace Park_charge.otherPay.定制项目._2024.接口83_成都市企业货运车辆门禁监控系统
{
    /// <summary>
    /// 成都市企业货运车辆门禁监控系统：进出记录按HJ 212报文（##、4位数据段长度、数据段、CRC16、回车换行）经TCP发往平台，
    /// MN为本门禁的监测点编号；AuthTypes非空时只上传其中（逗号分隔）的授权类型
    /// </summary>
    class DingZhi_JieKou83_Upload
    {
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            string authTypes = ParkConfig.ParkServer_DingZhi_JieKou83_AuthTypes;
            // Entries are matched as written, without trimming: with "1,3" a plate of authType 2
            // is skipped, while an empty setting lets every plate through.
            if (!string.IsNullOrEmpty(authTypes) && Array.IndexOf(authTypes.Split(','), plate.authType.ToString()) < 0)
            {
                return;
            }
            DateTime passTime = ioType == 1 ? plate.InParkTime : plate.OutParkTime;
            string cp = "DataTime=" + passTime.ToString("yyyyMMddHHmmss") + ";VehicleNo=" + plate.plateNumber + ";PlateColor=" + plate.plateColor
                + ";Direction=" + (ioType == 1 ? "1" : "2") + ";GateNo=" + (ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber);
            string data = "QN=" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ";ST=31;CN=2011;PW=123456;MN=" + ParkConfig.ParkServer_DingZhi_JieKou83_MN + ";Flag=4;CP=&&" + cp + "&&";
            // The length is the UTF-8 byte count of data, not its character count, left-padded to
            // four digits (118 bytes gives "0118"). The CRC is taken over the same bytes and
            // written as upper-case hex digits.
            string message = "##" + Encoding.UTF8.GetByteCount(data).ToString().PadLeft(4, '0') + data + Crc16(Encoding.UTF8.GetBytes(data)).ToString("X4") + "\r\n";

            string serverIP = ParkConfig.ParkServer_DingZhi_JieKou83_serverIP;
            try
            {
                using (TcpClient client = new TcpClient())
                {
                    // Each message opens a new connection; nothing is read back, and the client is
                    // closed when the block ends.
                    client.Connect(serverIP, ParkConfig.ParkServer_DingZhi_JieKou83_serverPort);
                    byte[] bytes = Encoding.UTF8.GetBytes(message);
                    client.GetStream().Write(bytes, 0, bytes.Length);
                }
                NetWorkLog.Save("发送平台数据  " + serverIP + " " + message);
            }
            catch (Exception ex)
            {
                // Connect and write failures are only logged, so the caller never sees them.
                NetWorkLog.Save("发送平台数据  " + serverIP + " 异常：" + ex.Message);
            }
        }

        /// <summary>
        /// HJ 212 的CRC16校验（初值0xFFFF，多项式0xA001）
        /// </summary>
        private static int Crc16(byte[] bytes)
        {
            int crc = 0xFFFF;
            foreach (byte b in bytes)
            {
                // crc stays within 16 bits: crc >> 8 and the byte are both at most 0xFF, and each
                // shift and XOR with 0xA001 keeps it below 0x10000, so X4 always yields four
                // digits.
                crc = (crc >> 8) ^ b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1;
                }
            }
            return crc;
        }
    }
}
