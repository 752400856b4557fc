/*
 * Reports each vehicle entry or exit to a remote gate service and acts on the service's pass or
 * refuse reply. UploadInOutData builds a JSON "wate" message from the plate and the lane's aisle
 * number, which initCInfo loads from V_Park_Control. It then encrypts the message with AES and
 * hands it to SendMsg, which opens a fresh TCP client connection for each message. The reply
 * arrives through the server in DingZhi_JieKou44_Down, whose OnReceive calls Receive. The reply
 * carries neither plate nor lane, so the pending plate and lane index are kept in the static
 * fields plateInfo and cindex. These are set under syncRoot and cleared by Receive after it opens
 * the gate or shows the refusal.
 */
using HPSocketCS;
using Newtonsoft.Json;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_common.config;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using static Park_charge.unit.ThreadHardUtil;

namespace Park_charge.otherPay.定制项目._2023.接口44_日照临港闸口对接
{
    class DingZhi_JieKou44_Upload
    {
        /// <summary>
        /// Lane configuration keyed by the lane number cNumber. Only third_str1 is read in this
        /// file, and it is used as the aisle number.
        /// </summary>
        private static Dictionary<long, CInfo> CInfoList = null;
        private static string ServerIP;

        public static void Init(){
            initCInfo();
        }

        private static void initCInfo()
        {
            CInfoList = new Dictionary<long, CInfo>();
            DataTable table = null;
            try
            {
                // Only rows with cCameraState below 3 are loaded. A query failure is logged and
                // leaves the dictionary empty, which makes UploadInOutData retry the load on its
                // next call.
                table = DBHelper.ExecuteDataTable("select third_str1,third_str2,third_str3,cNumber,cName from V_Park_Control where cCameraState<3");
            }
            catch (Exception e) { NetWorkLog.Save("查询车道配置异常：" + e.Message); }
            if (table != null && table.Rows.Count > 0)
            {
                int count = table.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    long cNumber;
                    // A cNumber that does not parse becomes key 0; when lane numbers repeat, the
                    // first row wins.
                    long.TryParse(table.Rows[i]["cNumber"].ToString(), out cNumber);
                    if (!CInfoList.ContainsKey(cNumber))
                    {
                        CInfo c = new CInfo();
                        c.third_str1 = table.Rows[i]["third_str1"].ToString();
                        c.third_str2 = table.Rows[i]["third_str2"].ToString();
                        c.third_str3 = table.Rows[i]["third_str3"].ToString();
                        CInfoList.Add(cNumber, c);
                    }
                }
            }
        }

        /// <summary>
        /// Pending request state shared with Receive: the plate and lane index of the last upload,
        /// cleared once a reply is handled. A cindex of -1 means nothing is pending.
        /// </summary>
        private static Park_common.entity.chargeSys.ParkPlateInfo plateInfo = null;
        private static int cindex = -1;

        /// <summary>
        /// 上传进出场数据
        /// </summary>
        public static void UploadInOutData(Park_common.entity.chargeSys.ParkPlateInfo plate, int ioType, int index)
        {
            if (CInfoList == null || CInfoList.Count == 0)
            {
                initCInfo();
            }

            long number = 0;
            // An ioType of 1 picks the entry lane number; any other value picks the exit lane.
            if (ioType == 1)
            {
                //进场
                number = plate.InParkControlNumber;
            }
            else
            {
                //出场
                number = plate.OutParkControlNumber;
            }

            Dictionary<string, object> root=new Dictionary<string, object>();
            root.Add("type", "wate");//放行动作信号
            Dictionary<string, object> wate = new Dictionary<string, object>();
            wate.Add("id", ParkConfig.ParkServer_DingZhi_JieKou44_parkId); //上报停车场ID
            // An inWay of 1 maps to 0; every other value maps to 1.
            wate.Add("isauto", plate.inWay == 1 ? 0 : 1);//0出口  1入口  默认 1
            if (CInfoList != null && CInfoList.ContainsKey(number))
            {
                int aisle = 0;
                // A missing lane and a non-numeric third_str1 both give aisle 0.
                int.TryParse(CInfoList[number].third_str1, out aisle);
                wate.Add("aisle", aisle);//闸机道口编号 默认 0
            }
            else
            {
                wate.Add("aisle", 0);//闸机道口编号
            }

            wate.Add("vehicleCode", plate.plateNumber);//上传返回的车牌  字符串类型
            wate.Add("vehicleColour", plate.plateColor);//上传返回车牌颜色 ps:蓝色     
            root.Add("wate", wate);

            string toSend = JsonConvert.SerializeObject(root);
            NetWorkLog.Save("发送服务器明文数据|IP："+ ServerIP + " "+toSend);
            // The plaintext is logged before encryption; only the Base64 ciphertext goes on the
            // wire.
            toSend = AesEncrypt(toSend, ParkConfig.ParkServer_DingZhi_JieKou44_key);

            //服务器回复不带车牌和车道：本车的车牌和车道在发送锁内（发送及等待回复期间）设置，其他车道的上传不能覆盖
            lock (syncRoot)
            {
                // These are set inside syncRoot, and SendMsg takes the same lock again (C# locks
                // are reentrant). Concurrent uploads are therefore serialized through the whole
                // send and its 500 ms wait, and the fields stay set after the lock is released
                // until Receive clears them.
                plateInfo = plate;
                cindex = index;
                SendMsg(toSend);
            }
        }

        /// <summary>
        /// AES加密方法
        /// </summary>
        /// <param name="toEncrypt">待加密内容</param>
        /// <param name="key">加密的key</param>
        /// <returns></returns>
        private static string AesEncrypt(string toEncrypt, string key)
        {
            // Derives a 16-byte key, so the cipher runs as AES-128.
            var rgbKey = GetSecretKey(key, 16);
            //将待加密的内容，转化为byte[] 数组
            var rgbValue = Encoding.UTF8.GetBytes(toEncrypt);
            //获取加密服务对象
            var des = new RijndaelManaged();
            //设置密钥
            des.Key = rgbKey;
            // ECB with PKCS7 padding needs no IV. For example, a 30-byte JSON pads to 32 bytes of
            // ciphertext, which Base64 turns into 44 characters; a 32-byte input gains a full
            // block and becomes 48 bytes.
            des.Mode = CipherMode.ECB;  // ECB方式
            des.Padding = PaddingMode.PKCS7;
            //创建加密器
            var cTransform = des.CreateEncryptor();
            //执行加密
            var resultArray = cTransform.TransformFinalBlock(rgbValue, 0, rgbValue.Length);
            //将加密之后的字节数组，转化为base64加密字符串
            return Convert.ToBase64String(resultArray, 0, resultArray.Length);
        }

        private static byte[] GetSecretKey(string password, int size = 16)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(password);
            using (var sha1First = new SHA1CryptoServiceProvider())
            using (var sha1Second = new SHA1CryptoServiceProvider())
            {
                // The key is SHA-1 applied twice to the UTF-8 password bytes. SHA-1 yields 20
                // bytes and the first size bytes are kept, so any size above 20 still returns only
                // 20 bytes.
                var digest = sha1Second.ComputeHash(sha1First.ComputeHash(bytes));
                return digest.Take(size).ToArray();
            }
        }

        public static void Receive(string msg)
        {
            // Empty replies are ignored, and so are replies that arrive while nothing is pending.
            if (plateInfo != null && cindex >= 0 && !string.IsNullOrEmpty(msg))
            {
                try
                {
                    // The reply is read as code:text. Code "0" opens the gate; any other code
                    // refuses, using the text after the first colon. A non-zero reply without a
                    // colon throws on mess[1], the catch logs it, and the pending state is still
                    // cleared.
                    string[] mess = msg.Split(':');
                    if ("0".Equals(mess[0]))
                    {
                        NetWorkLog.Save("开始放行：" + plateInfo.plateNumber);
                        // The colour is passed with an "opengate_" prefix to the in/out handler,
                        // together with the lane index and that lane's IO type from
                        // Form_Main.controlList.
                        MyDelegate.onReceiveInOrOutPark?.Invoke(plateInfo.plateNumber, "opengate_" + plateInfo.plateColor, cindex, Form_Main.controlList[cindex].cIOType);
                    }
                    else
                    {
                        NetWorkLog.Save("禁止通行：" + plateInfo.plateNumber + "|" + mess[1]);
                        MsgInfo msgInfo = new MsgInfo();
                        msgInfo.content = mess[1];
                        msgInfo.plateNumber = plateInfo.plateNumber;
                        // The refusal text is pushed to the lane hardware as display and voice
                        // output, then stored on the plate and shown in the main UI.
                        SendHardMsg(MSG_TYPE.拒绝进出显示和语音, plateInfo.controlInfo, msgInfo);
                        plateInfo.resultContent = msgInfo.content;
                        Form_Main.onInOutParkUI_Public(plateInfo, cindex);
                    }                    
                }
                catch (Exception ex) { NetWorkLog.Save("处理服务器回复异常：" + ex.Message); }
                // Cleared after either outcome, so each reply uses up the pending plate once and a
                // later stray reply is ignored.
                plateInfo = null;
                cindex = -1;
            }
        }

        static readonly object syncRoot = new object();

        public static void SendMsg(string json)
        {
            if (String.IsNullOrEmpty(json))
            {
                return;
            }
            lock (syncRoot)
            {
                // A new client is created for each message and is stopped and destroyed in
                // finally, so no connection outlives one send.
                TcpClient client = new TcpClient();
                try
                {
                    ServerIP = ParkConfig.ParkServer_DingZhi_JieKou44_IPAddress;
                    ushort Port = 0;
                    // The configured port goes through ToString and TryParse. A non-numeric value,
                    // or one outside 0–65535, leaves Port at 0.
                    ushort.TryParse(ParkConfig.ParkServer_DingZhi_JieKou44_Port.ToString(), out Port);
                    // Connects with the async flag set to false, so the call returns only after
                    // the attempt finishes. A failed connect sends nothing and writes no log line.
                    if (client.Connect(ServerIP, Port, false))
                    {
                        NetWorkLog.Save("连接服务器 " + ServerIP + " 成功，开始发送数据。。。");
                        if (client.IsStarted)
                        {
                            byte[] buffer = Encoding.UTF8.GetBytes(json);
                            bool sendRes = client.Send(buffer, buffer.Length);//同步发送
                            NetWorkLog.Save("发送服务器数据  |结果：" + (sendRes ? "发送成功" : "发送失败") + "|IP：" + ServerIP + " " + json);
                            // The 500 ms wait holds syncRoot with the connection still open,
                            // before finally closes it.
                            DateUtil.Delay(500);
                        }
                        else
                        {
                            NetWorkLog.Save("服务器未连接,停止发送信息！！！");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Only exceptions set the application state to Error; a refused connection
                    // does not.
                    Form_Main.onFormSetAppState(Form_Main.AppState.Error, 0);
                    NetWorkLog.Save("连接服务器 " + ServerIP + " 异常： " + ex.Message);
                }
                finally
                {
                    if (client != null)
                    {
                        client.Stop();
                        client.Destroy();
                    }
                }
            }
        }

        /// <summary>
        /// Holds three per-lane text settings read from V_Park_Control.
        /// </summary>
        class CInfo
        {
            public string third_str1 { get; set; }
            public string third_str2 { get; set; }
            public string third_str3 { get; set; }
        }
    }
}
