/*
 * Drives ETC (electronic toll) exit payments for a parking lot through a roadside antenna, and
 * calls a remote HTTP service for PSAM authorization and parking-record sync. The static
 * dictionaries obuList and payList are keyed by the channel (control) id. Pay checks that
 * channel's antenna configuration and the detected OBU, then sends a framed debit command through
 * etcPaying, GetArray and ETC3ClientList.SendMsg. PaySuccess then bills the plate as a virtual
 * exit, saves the prepayment and broadcasts it. PSAM setup runs psamauth_apply, then CMD_CB with
 * the returned mac, then psamauth_confirm (which ends with psamauth_sign); DaySign re-signs every
 * stored PSAM. Every HTTP call posts the same envelope: versions, appid, the params as a JSON
 * string and a signature over that same dictionary.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_charge.unit;
using Park_cameraSDK;
using Park_common;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.unit;
using Park_common.unit;
using Park_charge_dao.plate;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

namespace Park_charge.otherPay.etc.etc3
{
    public class ETC3
    {
        /// <summary>
        /// Lock object taken only by PaySuccess; the other methods read and write obuList and
        /// payList without it.
        /// </summary>
        private static readonly object syncRoot2 = new object();
        //billingNo(obu插卡后  插入系统生成的全局ID)-车牌
        public static Dictionary<long, String> payList = new Dictionary<long, string>();
        //billingNo(obu插卡后  插入系统生成的全局ID)-扣费信息
        public static Dictionary<long, ETC3ClientList.obuInfo> obuList = new Dictionary<long, ETC3ClientList.obuInfo>();
        //私有密钥
        private const string priKey = "YOUR_PRIVATE_KEY";
        //ETC支付成功推送扣费信息
        public static void PaySuccess(long id, string obuID)
        {
            // Serialises success callbacks so that the virtual-exit billing, the database save and
            // the broadcast for one notice finish before the next notice starts.
            lock (syncRoot2)
            {
                // id is the channel id, the same key Pay uses (plateInfo.controlInfo.id); an
                // unknown id returns without doing or logging anything.
                if (obuList.ContainsKey(id))
                {
                    //模拟出口
                    ControlInfo co = new ControlInfo();
                    co.cIOType = 2; //0-入口 1-自动 2-出口

                    // The exit is simulated from the stored OBU plate rather than from a camera
                    // event, so the fee is recomputed from the lot's own records.
                    PlateInfo po = new PlateInfo();
                    po.VNumber =obuList[id].plateNumber;//设置车牌号
                    // The plate colour is fixed to the blue value here, whatever the OBU reported.
                    po.PlateColor = "蓝色";
                    po.inWay = 1; //0-相机 1-虚拟

                    // info.billMsg decides the branch below; a null result is treated like a
                    // failed billing.
                    ParkPlateInfo info = ParkPlateDao.GetPlateInfo(co, po, "admin", true);
                    // Only the "billing succeeded" and "free vehicle" messages continue; any other
                    // message, or null, ends in the log line in the else branch.
                    if (info != null && ("计费成功".Equals(info.billMsg)|| "免费车辆".Equals(info.billMsg)))
                    {
                        PayMsg payMsg = new PayMsg();
                        payMsg.PlateNumber = obuList[id].plateNumber;
                        payMsg.Money = obuList[id].money;
                        // Prepay type 9 is passed again to SavePrePayByPlate; PrePayTypeStr is the
                        // TPARK_PrePayType member name for 9.
                        payMsg.PrePayType = 9;
                        payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
                        // Saves the amount that Pay stored in obuList (the fee at the time of the
                        // request), not a fee taken from info; a Code of 1 counts as success.
                        ResultVO result = ParkPlateDao.SavePrePayByPlate(info, "", obuList[id].money, 9, Form_Main.user.userName, "", "", "etc支付");
                        if (result.Code == 1)
                        {
                            payMsg.MsgType = 3;
                            payMsg.Code = 200;
                            payMsg.Message = "ETC支付成功";
                            // Local subscribers are notified before the socket broadcast; the
                            // null-conditional call skips this when no handler is attached.
                            MyDelegate.onPayMsg?.Invoke(payMsg);
                            if (payMsg.Code == 200)
                            {
                                // Broadcasts only when at least one socket client is connected;
                                // the AllMsg wrapper reuses MsgType 3 and carries payMsg as Data.
                                if (SocketService.clientList!=null&& SocketService.clientList.Count>0)
                                {
                                    AllMsg allMsg = new AllMsg();
                                    allMsg.Code = 1;
                                    allMsg.Message = "成功";
                                    allMsg.MsgType = 3;
                                    allMsg.Data = payMsg;
                                    SocketService.SendClientList(JsonConvert.SerializeObject(allMsg));
                                }
                            }
                        }
                        else
                        {
                            RunLog.Save(obuList[id].plateNumber+ "|ETC支付保存数据库失败");
                        }
                    }
                    else
                    {
                        RunLog.Save(obuList[id].plateNumber+ "|场内未查询到此车牌或者计费失败");
                    }
                }
            }
        }
        /// <summary>
        /// 出口扣费
        /// </summary>
        /// <param name="plateInfo"></param>
        /// <returns></returns>
        public static Result_ETC Pay(ParkPlateInfo plateInfo)
        {
            // Defaults to failure (code 0). Code 10 only means that the debit command was sent;
            // the outcome of the payment arrives separately.
            Result_ETC result = new Result_ETC();
            result.code = 0;
            result.message = "支付失败";
            result.plateNumber = plateInfo.plateNumber;

            //0元不处理
            if (plateInfo.nowPayMoney<=0)
            {
                // A fee of zero or less returns before payList is touched, so it never blocks a
                // later payment.
                result.message = "0元不处理etc";
                return result;
            }
            // The channel id is the shared key for DeviceInfoList, obuList and payList.
            long id = plateInfo.controlInfo.id;
            // The three checks below all run before payList changes, so a rejection here leaves
            // the duplicate guard untouched.
            if (ETC3ClientList.DeviceInfoList == null)
            {
                result.message = "天线IP未设置";
                return result;
            }
            if (!ETC3ClientList.DeviceInfoList.ContainsKey(id))
            {
                result.message = "此通道天线IP未设置";
                return result;
            }
            if (!obuList.ContainsKey(id))
            {
                result.message = "天线尚未识别此车牌,无法发起支付";
                return result;
            }
            if (!payList.ContainsKey(id))
            {
                // The first request on a channel records the plate being paid.
                payList.Add(id, plateInfo.plateNumber);
            }
            else
            {
                //防止重复支付
                if (plateInfo.plateNumber.Equals(payList[id]))
                {
                    // A second request for the same plate on the same channel is refused. This
                    // file only adds or replaces payList entries and never removes them.
                    result.message = "不能重复支付";
                    return result;
                }
                // A different plate on the channel replaces the stored one and goes on to payment.
                payList[id] = plateInfo.plateNumber;
            }
            // The plates match if they are equal, or if they agree from ParkPlateStartIndex
            // onward. Example: with index 1, "京A12345" and "津A12345" both reduce to "A12345".
            // payList was already updated above, so a mismatch still counts toward the duplicate
            // check. A plate shorter than the index makes Substring throw.
            if (obuList[id].plateNumber.Equals(plateInfo.plateNumber)
                || obuList[id].plateNumber.Substring(ParkConfig.ParkPlateStartIndex).Equals(plateInfo.plateNumber.Substring(ParkConfig.ParkPlateStartIndex)))
            {
                //设置支付金额
                obuList[id].money = plateInfo.nowPayMoney;
                // Stores the camera's form of the plate, which PaySuccess later uses for billing
                // and the payment message.
                obuList[id].plateNumber = plateInfo.plateNumber;
                // The amount is passed in yuan; etcPaying converts it to fen.
                etcPaying(ETC3ClientList.DeviceInfoList[id],obuList[id].obuID, plateInfo.nowPayMoney);
                result.code = 10;
                result.message = "正在支付中";
            }
            else
            {
                // On a mismatch the message lists both plates so the operator can compare them.
                result.message = "车牌号码不匹配 obu车牌："+obuList[id].plateNumber+"|相机识别车牌："+plateInfo.plateNumber;
            }

            return result;
        }
        /// <summary>
        /// 扣费(出口)
        /// </summary>
        /// <param name="device"></param>
        /// <param name="obu"></param>
        /// <param name="money"></param>
        public static void etcPaying(ETC3ClientList.DeviceInfo device,String obu,decimal money)
        {
            // A 67-byte payload. Bytes 18–58 are zeroed explicitly below, and bytes 59–66 stay
            // zero from array initialisation.
            byte[] a = new byte[67];
            a[0] = 0xc6;//CMD
            // obu must hold at least 8 hex characters; they become 4 bytes, high byte first.
            // Convert.ToByte with base 16 accepts the "0x" prefix.
            a[1] = Convert.ToByte("0x" + obu.Substring(0, 2), 16);
            a[2] = Convert.ToByte("0x" + obu.Substring(2, 2), 16);
            a[3] = Convert.ToByte("0x" + obu.Substring(4, 2), 16);
            a[4] = Convert.ToByte("0x" + obu.Substring(6, 2), 16);
            //扣费金额(分)
            string m = "";
            // The amount is rounded to fen and written as 8 hex digits, big-endian. Example: 12.5
            // → 1250 → "4e2" → "000004e2" → bytes 00 00 04 E2.
            m = Convert.ToString((int)(Math.Round(money, 2) * 100), 16);
            while (m.Length < 8)
                m = "0" + m;
            a[5] = Convert.ToByte("0x" + m.Substring(0, 2), 16);
            a[6] = Convert.ToByte("0x" + m.Substring(2, 2), 16);
            a[7] = Convert.ToByte("0x" + m.Substring(4, 2), 16);
            a[8] = Convert.ToByte("0x" + m.Substring(6, 2), 16);
            // Each two-digit pair of the local time is parsed as hex, so the bytes are BCD.
            // Example: hour "13" becomes byte 0x13. This gives 7 bytes: century, year, month, day,
            // hour, minute, second.
            String time = DateTime.Now.ToString("yyyyMMddHHmmss");
            a[9] = Convert.ToByte("0x" + time.Substring(0, 2), 16);
            a[10] = Convert.ToByte("0x" + time.Substring(2, 2), 16);
            a[11] = Convert.ToByte("0x" + time.Substring(4, 2), 16);
            a[12] = Convert.ToByte("0x" + time.Substring(6, 2), 16);
            a[13] = Convert.ToByte("0x" + time.Substring(8, 2), 16);
            a[14] = Convert.ToByte("0x" + time.Substring(10, 2), 16);
            a[15] = Convert.ToByte("0x" + time.Substring(12, 2), 16);
            a[16] = 0xaa;
            // Byte 17 holds 41, the same count of zero bytes the loop writes next.
            a[17] = 41;
            for (int i = 0; i < 41; i++)
                a[18 + i] = 0x00;
            // Wraps the payload in the FF FF / length / CRC frame before sending.
            byte[] result = GetArray(a);
            ETC3ClientList.SendMsg(device.id, result, "出口扣费指令");
        }
        /// <summary>
        /// 取消扣费
        /// </summary>
        /// <param name="id"></param>
        public static void UnPay(long id)
        {
            // Sends the completion command only when both the channel's device and a detected OBU
            // are known; otherwise nothing is sent. Neither obuList nor payList is cleared.
            if(ETC3ClientList.DeviceInfoList!=null&& ETC3ClientList.DeviceInfoList.ContainsKey(id) && obuList.ContainsKey(id))
                etcPayed(ETC3ClientList.DeviceInfoList[id], obuList[id].obuID);
        }
        /// <summary>
        /// 交易完成
        /// </summary>
        /// <param name="device"></param>
        public static void etcPayed(ETC3ClientList.DeviceInfo device, String obu)
        {
            // A 5-byte payload: the command byte followed by the 4 OBU id bytes, parsed the same
            // way as in etcPaying.
            byte[] a = new byte[5];
            a[0] = 0xc1;
            a[1] = Convert.ToByte("0x" + obu.Substring(0, 2), 16);
            a[2] = Convert.ToByte("0x" + obu.Substring(2, 2), 16);
            a[3] = Convert.ToByte("0x" + obu.Substring(4, 2), 16);
            a[4] = Convert.ToByte("0x" + obu.Substring(6, 2), 16);
            byte[] result = GetArray(a);
            ETC3ClientList.SendMsg(device.id, result, "交易完成指令");
        }

        public static void CMD_C0(ETC3ClientList.DeviceInfo device)
        {
            // Payload layout: command byte, 4-byte timestamp from dateToStamp, transmit power, PLL
            // channel and a fixed final byte. The int-to-byte casts keep only the low 8 bits.
            byte[] sendBuff = new byte[8];
            sendBuff[0] = 0xc0;
            byte[] bytes = dateToStamp();
            Array.Copy(bytes, 0, sendBuff, 1, 4);
            sendBuff[5] = (byte)device.etcTxPower;//射频发射功率 0x17
            sendBuff[6] = (byte)device.etcPLLChannelID;//PLL频点 0x53
            sendBuff[7] = Convert.ToByte("0x54", 16);
            byte[] result = GetArray(sendBuff);
            ETC3ClientList.SendMsg(device.id, result, "初始化天线");
        }

        public static void CMD_C4(ETC3ClientList.DeviceInfo device, int type)
        {
            byte[] sendBuff = new byte[2];
            sendBuff[0] = 0xc4;
            // Only a type of 1 sends 1; any other value sends 0.
            if (type == 1)
            {
                sendBuff[1] = 1;
            }
            else
            {
                sendBuff[1] = 0;
            }
            byte[] result = GetArray(sendBuff);
            ETC3ClientList.SendMsg(device.id, result, "开关天线指令");
        }
        static long waste_sn = 1;
        //读取psam 卡
        public static void CMD_CA(ETC3ClientList.DeviceInfo device)
        {
            // A single-byte command with no parameters; the antenna's answer is handled outside
            // this class.
            byte[] sendBuff = new byte[1];
            sendBuff[0] = 0xca;
            byte[] result = GetArray(sendBuff);
            ETC3ClientList.SendMsg(device.id, result, "PSAM 授权初始化指令");
        }
        //授权psam 卡
        public static void CMD_CB(ETC3ClientList.DeviceInfo device,string mac)
        {
            // Leaves room for the command byte plus 8 mac bytes. A decoded mac longer than 8 bytes
            // makes Array.Copy throw; a shorter one leaves zeros at the end.
            byte[] sendBuff = new byte[9];
            byte[] mymac =Park_cameraSDK.HandWare.HandUtil.HexStrTobyte(mac.ToUpper());
            sendBuff[0] = 0xcb;
            Array.Copy(mymac, 0, sendBuff, 1, mymac.Length);
            byte[] result = GetArray(sendBuff);
            ETC3ClientList.SendMsg(device.id, result, "PSAM 授权指令");
        }

        private static byte[] GetArray(byte[] data)
        {
            // Frame layout: FF FF, then a 2-byte big-endian payload length, the payload and a
            // 2-byte CRC, so the frame is 6 bytes longer than data. Example: a 5-byte payload
            // gives the length bytes 00 05.
            byte[] sendBuff = new byte[data.Length + 6];
            sendBuff[0] = 0xff; sendBuff[1] = 0xff;
            //字节数
            sendBuff[2] = Convert.ToByte(data.Length.ToString("X4").Substring(0, 2), 16);
            sendBuff[3] = Convert.ToByte(data.Length.ToString("X4").Substring(2, 2), 16);

            for (int i = 0; i < data.Length; i++)
            {
                sendBuff[4 + i] = data[i];
            }
            byte[] send2 = new byte[2 + data.Length];
            // The CRC covers the length bytes and the payload, but not the FF FF header.
            Array.Copy(sendBuff, 2, send2, 0, send2.Length);
            string crc = Convert.ToString(CRC16(send2, send2.Length), 16);
            // Pads the hex CRC to 4 digits so that the two bytes below are high byte first; for
            // example 0x3a → "003a" → 00 3A.
            if (crc.Length < 4)
            {
                for (int i = crc.Length; i < 4; i++)
                    crc = "0" + crc;
            }
            sendBuff[4 + data.Length] = Convert.ToByte(crc.Substring(0, 2), 16);
            sendBuff[4 + data.Length + 1] = Convert.ToByte(crc.Substring(2, 2), 16);
            return sendBuff;
        }

        /// <summary>
        /// 日期转换成4字节时间戳
        /// </summary>
        /// <returns></returns>
        private static byte[] dateToStamp()
        {
            // "X4" only sets a minimum of 4 digits; the four Substring calls need at least 8, so
            // GetTimeSpan must return 0x10000000 or more. The first 8 hex digits become 4
            // big-endian bytes.
            long value = DateUtil.GetTimeSpan(DateTime.Now);
            String time = value.ToString("X4");
            String a = time.Substring(0, 2);
            String b = time.Substring(2, 2);
            String c = time.Substring(4, 2);
            String d = time.Substring(6, 2);
            byte[] bytes = new byte[4];
            bytes[0] = Convert.ToByte(a, 16);
            bytes[1] = Convert.ToByte(b, 16);
            bytes[2] = Convert.ToByte(c, 16);
            bytes[3] = Convert.ToByte(d, 16);

            return bytes;
        }

        private static int CRC16(byte[] Buf, int len)
        {
            int CRC, i;
            int j = 0;
            // CRC-16/X-25 parameters: reflected polynomial 0x8408, initial value 0xFFFF, final
            // complement. Example: empty input leaves 0xFFFF, which the complement turns into
            // 0x0000.
            CRC = 0xffff;
            for (i = 0; i < len; i++)
            {
                CRC ^= Buf[i];
                j = 0;
                while (j < 8)
                {
                    if ((CRC & 0x0001) == 1)
                    {
                        CRC = CRC >> 1;
                        CRC ^= 0x8408;
                    }
                    else
                        CRC = CRC >> 1;
                    j += 1;

                }
            }
            int CRC_H;
            // ~ on an int also sets the upper 16 bits, so the mask keeps the result in 0–0xFFFF.
            CRC_H = (~CRC) & 0xffff;
            return CRC_H;
        }
        public static PSAMINFO psamauth_apply(string psam_no,string random)
        {
            // Outer form fields; "data" and "sign" are added once params are complete.
            Dictionary<String, Object> apply = new Dictionary<String, Object>();
            apply.Add("versions", "1.0");
            apply.Add("appid", ParkConfig.ParkNetPay_ETC3_AppId);
            Dictionary<String, Object> apply_data = new Dictionary<String, Object>();
            // Each request gets a fresh 32-hex-digit GUID without dashes as its serial number.
            apply_data.Add("waste_sn", Guid.NewGuid().ToString("N"));
            apply_data.Add("biz_id", "etc.parking.psamauth.apply");

            Dictionary<String, Object> apply_data_params = new Dictionary<String, Object>();
            apply_data_params.Add("sub_merchant_no", ParkConfig.ParkNetPay_ETC3_sub_merchant_no);
            apply_data_params.Add("psam_no", psam_no);
            //随机值补齐
            while (random.Length < 32)
                random += "0";
            // A random value shorter than 32 characters is right-padded with '0'; for example
            // "1A2B" gets 28 zeros. Longer values pass unchanged.
            apply_data_params.Add("random", random);
            apply_data.Add("params", apply_data_params);
            // "data" is sent as a JSON string, and GetSign serialises the same dictionary again,
            // so the signature covers exactly the posted text.
            String data = JsonConvert.SerializeObject(apply_data).ToString(); ;
            apply.Add("data", data);
            apply.Add("sign", GetSign(apply_data));
            // PostForm logs and swallows every failure and returns an empty string, so this method
            // reports problems only through its null return.
            String result = PostForm(ParkConfig.ParkNetPay_ETC3_HttpUrl, apply);
            Console.WriteLine(result);
            JObject _response = null;
            try
            {
                // The cast sits inside the try so that a response that is not a JSON object is
                // logged instead of thrown.
                _response = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }
            if(_response!=null&&_response.ContainsKey("response"))
            {
                JObject r2 = (JObject)_response.GetValue("response");
                if(r2!=null&&r2.ContainsKey("data")&&r2.ContainsKey("code"))
                {
                    String code = r2.GetValue("code").ToString();
                    // "000000" is the only code treated as success; any other code returns null.
                    if ("000000".Equals(code))
                    {
                        JObject data2 = (JObject)r2.GetValue("data");
                        if (data2 != null && data2.ContainsKey("auth_instruction"))
                        {
                            String auth_instruction= data2.GetValue("auth_instruction").ToString();
                            string list_no = data2.GetValue("list_no").ToString();
                            PSAMINFO pSAMINFO = new PSAMINFO();
                            pSAMINFO.auth_instruction = auth_instruction;
                            // The mac is the last 16 characters of auth_instruction, which CMD_CB
                            // decodes into 8 bytes. PsamTerminalID stays unset here, and
                            // psamauth_sign sends it as terminal_no.
                            pSAMINFO.mac = auth_instruction.Substring(auth_instruction.Length-16);
                            pSAMINFO.list_no = list_no;
                            pSAMINFO.psam_no = psam_no;
                            return pSAMINFO;
                        }
                    }
                }
            }
            // Reached on any parse failure, missing key or non-success code.
            return null;
        }
        /// <summary>
        /// Holds one PSAM's authorization state from psamauth_apply through CMD_CB,
        /// psamauth_confirm and psamauth_sign; DaySign reads these objects from
        /// ETC3ClientList.sAMINFOList.
        /// </summary>
        public class PSAMINFO
        {
            public String PsamTerminalID;
            public String list_no;
            public String mac;
            public String auth_instruction;
            public String psam_no;
        }
        
        public static void psamauth_confirm(PSAMINFO sAMINFO,string code)
        {
            Dictionary<String, Object> apply = new Dictionary<String, Object>();
            apply.Add("versions", "1.0");
            apply.Add("appid", ParkConfig.ParkNetPay_ETC3_AppId);
            Dictionary<String, Object> apply_data = new Dictionary<String, Object>();
            apply_data.Add("waste_sn", Guid.NewGuid().ToString("N"));
            apply_data.Add("biz_id", "etc.parking.psamauth.confirm");

            Dictionary<String, Object> apply_data_params = new Dictionary<String, Object>();
            apply_data_params.Add("sub_merchant_no", ParkConfig.ParkNetPay_ETC3_sub_merchant_no);
            apply_data_params.Add("list_no", sAMINFO.list_no);
            apply_data_params.Add("result", sAMINFO.auth_instruction);
            // code comes from the caller, and the stored auth_instruction is returned as "result".
            apply_data_params.Add("code", code);
            apply_data_params.Add("psam_no", sAMINFO.psam_no);
            apply_data.Add("params", apply_data_params);
            String data = JsonConvert.SerializeObject(apply_data).ToString(); ;
            apply.Add("data", data);
            apply.Add("sign", GetSign(apply_data));
            // The response is not checked; the sign step below runs whatever the service answers.
            String result = PostForm(ParkConfig.ParkNetPay_ETC3_HttpUrl, apply);

            psamauth_sign(sAMINFO);
        }
        public  static void psamauth_sign(PSAMINFO sAMINFO)
        {
            Dictionary<String, Object> apply = new Dictionary<String, Object>();
            apply.Add("versions", "1.0");
            apply.Add("appid", ParkConfig.ParkNetPay_ETC3_AppId);
            Dictionary<String, Object> apply_data = new Dictionary<String, Object>();
            apply_data.Add("waste_sn", Guid.NewGuid().ToString("N"));
            apply_data.Add("biz_id", "etc.parking.psamauth.sign");

            Dictionary<String, Object> apply_data_params = new Dictionary<String, Object>();
            apply_data_params.Add("sub_merchant_no", ParkConfig.ParkNetPay_ETC3_sub_merchant_no);
            apply_data_params.Add("psam_no", sAMINFO.psam_no);
            apply_data_params.Add("terminal_no", sAMINFO.PsamTerminalID);
            // The terminal time is the local clock, formatted with dashes and colons unlike the
            // compact format used for entrance_time.
            apply_data_params.Add("terminal_time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            apply_data.Add("params", apply_data_params);
            String data = JsonConvert.SerializeObject(apply_data).ToString(); ;
            apply.Add("data", data);
            apply.Add("sign", GetSign(apply_data));
            String result = PostForm(ParkConfig.ParkNetPay_ETC3_HttpUrl, apply);
        }

        /// <summary>
        /// 入场上传
        /// </summary>
        /// <param name="plate"></param>
        public static void inparkUp(ParkPlateInfo plate)
        {
            // Syncs a vehicle entry. trans_order_no is the in-park record id, which payInfoUp
            // sends again to refer to the same stay.
            Dictionary<String, Object> apply = new Dictionary<String, Object>();
            apply.Add("versions", "1.0");
            apply.Add("appid", ParkConfig.ParkNetPay_ETC3_AppId);
            Dictionary<String, Object> apply_data = new Dictionary<String, Object>();
            apply_data.Add("waste_sn", Guid.NewGuid().ToString("N"));
            apply_data.Add("biz_id", "etc.parking.enterinfo.sync");

            Dictionary<String, Object> apply_data_params = new Dictionary<String, Object>();
            apply_data_params.Add("sub_merchant_no", ParkConfig.ParkNetPay_ETC3_sub_merchant_no);
            apply_data_params.Add("trans_order_no", plate.inParkId.ToString());
            apply_data_params.Add("card_sn", "");
            apply_data_params.Add("entrance_no", plate.InParkControlNumber+"_"+ plate.InParkControlName);
            apply_data_params.Add("entrance_time",plate.InParkTime.ToString("yyyyMMddHHmmss"));
            apply_data_params.Add("collector_name",plate.InParkUserName);
            apply_data_params.Add("collector_order", "01");
            apply_data_params.Add("plate_no", plate.plateNumber);
            // The plate colour, plate type, pass method and parking type are sent as fixed codes,
            // and the balance is always 0.
            apply_data_params.Add("plate_color_code", "0");
            apply_data_params.Add("balance", 0);
            apply_data_params.Add("plate_type_code", "0");
            apply_data_params.Add("pass_method", "1");
            apply_data_params.Add("parking_type_code", "11");

            apply_data.Add("params", apply_data_params);
            String data = JsonConvert.SerializeObject(apply_data).ToString(); ;
            apply.Add("data", data);
            apply.Add("sign", GetSign(apply_data));
            String result = PostForm(ParkConfig.ParkNetPay_ETC3_HttpUrl, apply);
            JObject _response = null;
            try
            {
                _response = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }
            if (_response != null && _response.ContainsKey("response"))
            {
                JObject r2 = (JObject)_response.GetValue("response");
                if (r2 != null && r2.ContainsKey("data") && r2.ContainsKey("code"))
                {
                    String code = r2.GetValue("code").ToString();
                    // The result is not used; apart from logging a parse failure, the method gives
                    // no sign of success or failure.
                    if ("000000".Equals(code))
                    {
                    }
                }
            }
        }

        public static void payInfoUp(ParkPlateInfo plate)
        {
            // Sends the same params as inparkUp with only biz_id changed, so no payment amount is
            // included.
            Dictionary<String, Object> apply = new Dictionary<String, Object>();
            apply.Add("versions", "1.0");
            apply.Add("appid", ParkConfig.ParkNetPay_ETC3_AppId);
            Dictionary<String, Object> apply_data = new Dictionary<String, Object>();
            apply_data.Add("waste_sn", Guid.NewGuid().ToString("N"));
            apply_data.Add("biz_id", "etc.parking.etcpay.upload");

            Dictionary<String, Object> apply_data_params = new Dictionary<String, Object>();
            apply_data_params.Add("sub_merchant_no", ParkConfig.ParkNetPay_ETC3_sub_merchant_no);
            apply_data_params.Add("trans_order_no", plate.inParkId.ToString());
            apply_data_params.Add("card_sn", "");
            apply_data_params.Add("entrance_no", plate.InParkControlNumber + "_" + plate.InParkControlName);
            apply_data_params.Add("entrance_time", plate.InParkTime.ToString("yyyyMMddHHmmss"));
            apply_data_params.Add("collector_name", plate.InParkUserName);
            apply_data_params.Add("collector_order", "01");
            apply_data_params.Add("plate_no", plate.plateNumber);
            apply_data_params.Add("plate_color_code", "0");
            apply_data_params.Add("balance", 0);
            apply_data_params.Add("plate_type_code", "0");
            apply_data_params.Add("pass_method", "1");
            apply_data_params.Add("parking_type_code", "11");

            apply_data.Add("params", apply_data_params);
            String data = JsonConvert.SerializeObject(apply_data).ToString(); ;
            apply.Add("data", data);
            apply.Add("sign", GetSign(apply_data));
            String result = PostForm(ParkConfig.ParkNetPay_ETC3_HttpUrl, apply);
            JObject _response = null;
            try
            {
                _response = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }
            if (_response != null && _response.ContainsKey("response"))
            {
                JObject r2 = (JObject)_response.GetValue("response");
                if (r2 != null && r2.ContainsKey("data") && r2.ContainsKey("code"))
                {
                    String code = r2.GetValue("code").ToString();
                    if ("000000".Equals(code))
                    {
                    }
                }
            }
        }
        public static void DaySign()
        {
            // Signs each stored PSAM one after another; each call can wait up to PostForm's
            // timeouts before the next one starts.
            if (ETC3ClientList.sAMINFOList != null && ETC3ClientList.sAMINFOList.Count > 0)
            {
                foreach (var sAM in ETC3ClientList.sAMINFOList)
                {
                    psamauth_sign(sAM.Value);
                }
            }
        }
        private static String GetSign(Dictionary<String, Object> list)
        {
            // The signature input is the UTF-8 bytes of the serialised data dictionary,
            // Base64-encoded, then signed with priKey by an external RSA helper.
            String msg = JsonConvert.SerializeObject(list);
            byte[] msgBytes = Encoding.UTF8.GetBytes(msg);
            msg = Convert.ToBase64String(msgBytes);
            msg = otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统.DingZhi_JieKou112_RsaEncryptUtil.Sign(msg, priKey);
            // PostForm URL-encodes values, so the signature is returned unescaped.
            return msg;
        }

        public static String PostForm(string url,  Dictionary<String, Object> dic)
        {
            try
            {
                // Timeout (5 s) limits the wait for a response; ReadWriteTimeout (10 s) limits
                // each stream read or write.
                String result = "";
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                request.Method = "POST";
                request.Accept = "*/*";
                request.KeepAlive = true;
                request.Timeout = 5000;
                request.UseDefaultCredentials = true;
                // With Expect100Continue off, the body is sent at once without waiting for a
                // 100-Continue reply.
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = @"Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1650.57 Safari/537.36";
                request.ContinueTimeout = 10000;
                request.ReadWriteTimeout = 10000;
                request.ContentType = "application/x-www-form-urlencoded";
                StringBuilder builder = new StringBuilder();
                int i = 0;
                foreach (var item in dic)
                {
                    // Builds URL-encoded key=value pairs joined by '&'.
                    if (i > 0)
                        builder.Append("&");
                    // Every value is sent through ToString(), so a null top-level value throws and
                    // ends in the catch with an empty result.
                    builder.AppendFormat("{0}={1}", WebUtility.UrlEncode(item.Key), WebUtility.UrlEncode(item.Value.ToString()));
                    i++;
                }
                // The logged body includes the signature and the full data JSON.
                NetWorkLog.Save("Post请求：接口：" + url + "|内容：" + builder.ToString());
                byte[] data = Encoding.UTF8.GetBytes(builder.ToString());
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }
                // A non-success HTTP status makes GetResponse throw a WebException, which the
                // catch below turns into an empty string.
                HttpWebResponse response = request.GetResponse() as HttpWebResponse;
                Stream myResponseStream = response.GetResponseStream();
                using (StreamReader reader = new StreamReader(myResponseStream, Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                }
                NetWorkLog.Save("Post请求返回：" + result);

                return result;
            }
            catch (Exception ex)
            {
                // No exception reaches callers; they only see "", which the parsing code above
                // then treats as a failed response.
                NetWorkLog.Save("PostForm异常：" + ex.Message);
            }
            return "";
        }

    }
}
