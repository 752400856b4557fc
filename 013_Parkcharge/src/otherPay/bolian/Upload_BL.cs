/*
 * Connects the parking charge program to a remote parking cloud through the sdk's UploadUtilNet
 * and pushes local records there. Init fetches a public key over HTTP and then opens the SDK
 * session with the park credentials and gate list. On success it uploads gates, optionally car
 * types and monthly packages, and requests gate QR codes; messages pushed back are routed to
 * Down_BL.ReceiveAll. Most upload methods return early while BoLianYunInfo.public_key is empty, so
 * Init has to succeed first, and their JSON payloads are encrypted with that key by
 * Sign_BL.GetEncryptedMsg. Entry, exit, ETC and order uploads share the parkAreas cache and build
 * the same order id from entry time and entry record id.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_charge.quartz.netPay;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.bolian;
using Park_common.entity.otherPay.myentity;
using Park_common.unit;
using sdk;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;

namespace Park_charge.otherPay.bolian
{
    /// <summary>
    /// Holds no instance state: every member is static, so the caches below are shared by all
    /// callers for the life of the process.
    /// </summary>
    class Upload_BL
    {
        /// <summary>
        /// Fixed id used as the prefix of image uuids in ETCPay and as park_id for the image path
        /// in GetImgHttpUrl. It is separate from BoLianYunInfo.ParkID, which is what the cloud
        /// payloads and Init send.
        /// </summary>
        private const long parkId = 10012L;
        /// <summary>
        /// Cache from gate number (cNumber) to park area id. It is filled lazily, one query per
        /// gate, and nothing in this class refreshes or clears it, so a gate moved to another area
        /// keeps its cached area.
        /// </summary>
        private static Dictionary<long, int> parkAreas = new Dictionary<long, int>();
        /// <summary>
        /// Last plate number sent by ETCPay for each exit gate number. ETCPay uses it to drop a
        /// call that repeats the same plate at the same gate.
        /// </summary>
        public static Dictionary<long, string> payList = new Dictionary<long, string>();


        #region 初始化

        /// <summary>
        /// Connects in two stages and stops at the first failure. The public key is fetched over
        /// HTTP, and only when that reply has state "1" is the SDK session opened. A reply that is
        /// empty, not a JSON object or lacks "state" ends Init silently, with IsLogin false and no
        /// Error state reported. Only a present state other than "1" reports Error to Form_Main.
        /// </summary>
        public static void Init()
        {
            // Cleared first, so a failed or repeated Init leaves the flag false until the SDK
            // reply confirms the session.
            Park_common.entity.otherPay.bolian.BoLianYunInfo.IsLogin = false;

            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("union_id", Park_common.entity.otherPay.bolian.BoLianYunInfo.UnionID);
            data.Add("park_id", Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID);

            string URLLog = " [获取公钥] ";
            NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
            string url = "http://yun.bolink.club/zld/sdkSecurity/getPublicKey";
            // An empty reply skips everything below and also leaves public_key at its previous
            // value. After an earlier successful Init, uploads therefore stay enabled even though
            // IsLogin is now false.
            string json = Park_charge.unit.HttpUtil.Post(url, data);
            NetWorkLog.Save("收到泊链服务端数据：" + URLLog + json);
            if (!string.IsNullOrEmpty(json))
            {
                JObject jo = null;
                try
                {
                    // A reply that is valid JSON but not an object (an array or a scalar) fails
                    // this cast; the catch logs it and jo stays null, which ends Init.
                    jo = (JObject)JsonConvert.DeserializeObject(json);
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("解析收费泊链云返回数据异常：" + ex.Message + "|json=" + json);
                }
                if (jo != null)
                {
                    if (jo.ContainsKey("state"))
                    {
                        // Compared as text, so both a numeric 1 and the string "1" in the reply
                        // count as success.
                        string state = jo.GetValue("state").ToString();

                        if ("1".Equals(state))
                        {
                            // When the reply has no public_key, an empty string is stored. The
                            // stage below still runs, but every upload method that checks
                            // public_key will then return without sending.
                            string public_key = "";
                            if (jo.ContainsKey("public_key"))
                            {
                                public_key = jo.GetValue("public_key").ToString();
                            }
                            Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key = public_key;


                            #region 上传初始化信息
                            Dictionary<string, object> data1 = new Dictionary<string, object>();
                            data1.Add("union_id", Park_common.entity.otherPay.bolian.BoLianYunInfo.UnionID);
                            data1.Add("ukey", Park_common.entity.otherPay.bolian.BoLianYunInfo.UnionSecret);
                            data1.Add("park_id", Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID);
                            data1.Add("ckey", Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkSecret);
                            data1.Add("cloud_addr", Park_common.entity.otherPay.bolian.BoLianYunInfo.cloud_addr);
                            data1.Add("cport", Park_common.entity.otherPay.bolian.BoLianYunInfo.cport);
                            // Gate numbers are appended in query row order. For example, ParkID
                            // "P1" with gates 101 and 102 gives "P1_channels_101_102", and with no
                            // rows it stays "P1_channels".
                            string local_id = Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID + "_channels";
                            DataTable gateRows = null;
                            try
                            {
                                // A failed query leaves gateRows null. The id then carries no gate
                                // numbers, and no QR codes are fetched later.
                                gateRows = Park_common.unit.DBHelper.ExecuteDataTable("select cNumber,cIOType from V_Park_Control where cCameraState<>3");
                            }
                            catch (Exception) { }
                            if (gateRows != null && gateRows.Rows.Count > 0)
                            {
                                for (int i = 0; i < gateRows.Rows.Count; i++)
                                {
                                    local_id += "_" + gateRows.Rows[i]["cNumber"].ToString();
                                }
                            }
                            data1.Add("local_id", local_id);
                            data1.Add("log_show", 1);
                            // Serialized as a nested JSON object under set_params. fast is sent as
                            // a JSON boolean and the other four are sent as the integer 1.
                            Dictionary<string, object> data11 = new Dictionary<string, object>();
                            data11.Add("prepay_send", 1);
                            data11.Add("month_send", 1);
                            data11.Add("receive_cloud", 1);
                            data11.Add("fast", false);
                            data11.Add("autoconnect", 1);
                            data1.Add("set_params", data11);

                            URLLog = " [初始化接口] ";
                            // A shallow copy, so the masking affects only the log text. data1
                            // still carries the real ukey and ckey that go to UploadUtilNet.Init.
                            Dictionary<string, object> logData1 = new Dictionary<string, object>(data1);
                            logData1["ukey"] = "***";
                            logData1["ckey"] = "***";
                            NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(logData1));

                            // The handler is attached before the session is opened, so it is in
                            // place for messages sent right after connecting. Each call to Init
                            // adds it again, and this class never detaches it.
                            UploadUtilNet.ReceiveData += UploadUtilNet_ReceiveData;
                            // The full payload, secrets included, is passed as one JSON string.
                            // The reply follows the same "state" convention as the key request and
                            // is parsed the same way below.
                            json = UploadUtilNet.Init(JsonConvert.SerializeObject(data1));
                            NetWorkLog.Save("收到泊链服务端数据：" + URLLog + json);
                            if (!string.IsNullOrEmpty(json))
                            {
                                jo = null;
                                try
                                {
                                    jo = (JObject)JsonConvert.DeserializeObject(json);
                                }
                                catch (Exception ex)
                                {
                                    NetWorkLog.Save("解析收费泊链云返回数据异常：" + ex.Message + "|json=" + json);
                                }
                                if (jo != null)
                                {
                                    if (jo.ContainsKey("state"))
                                    {
                                        state = jo.GetValue("state").ToString();

                                        if ("1".Equals(state))
                                        {
                                            NetWorkLog.Save("泊链云服务端：已连接");
                                            // IsLogin is set before the uploads below. Those
                                            // methods check only public_key, which was stored in
                                            // the first stage.
                                            Park_common.entity.otherPay.bolian.BoLianYunInfo.IsLogin = true;//初始化成功
                                            Form_Main.onFormSetAppState(Form_Main.AppState.Started, 2);
                                            // The follow-up uploads run in order on the calling
                                            // thread: gates, then car types and packages, then QR
                                            // requests. The gate, car type and package methods
                                            // pause 500 ms per row, so Init takes longer as those
                                            // tables grow.
                                            UploadGate();//上传出入口

                                            #region 月租标准
                                            // Car types are sent before the monthly packages, and
                                            // only an IsOpenMonthCar value of exactly 1 enables
                                            // both.
                                            if (Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenMonthCar == 1)
                                            {
                                                UploadCarType();//上传车型库
                                                upload_month_card();//上传月租标准
                                            }
                                            #endregion

                                            #region 获取二维码
                                            // Reuses gateRows from the id-building query, so QR
                                            // codes are requested for exactly the gates listed in
                                            // local_id. A cNumber or cIOType that fails to parse
                                            // is passed as 0.
                                            if (Park_common.config.ParkConfig.GetQrCodeState == 1)
                                            {
                                                if (gateRows != null && gateRows.Rows.Count > 0)
                                                {
                                                    for (int i = 0; i < gateRows.Rows.Count; i++)
                                                    {
                                                        long cNumber = 0;
                                                        long.TryParse(gateRows.Rows[i]["cNumber"].ToString(), out cNumber);
                                                        int ioType = 0;
                                                        int.TryParse(gateRows.Rows[i]["cIOType"].ToString(), out ioType);
                                                        GetQrCodeUrl(cNumber, ioType);
                                                    }
                                                }
                                            }
                                            #endregion
                                        }
                                        else
                                        {
                                            NetWorkLog.Save("泊链云服务端：连接异常");
                                            Form_Main.onFormSetAppState(Form_Main.AppState.Error, 2);
                                        }
                                    }
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            NetWorkLog.Save("泊链云服务端：连接异常");
                            Form_Main.onFormSetAppState(Form_Main.AppState.Error, 2);
                        }
                    }
                }

            }

        }

        /// <summary>
        /// 接收泊链消息
        /// </summary>
        /// <param name="e"></param>
        private static void UploadUtilNet_ReceiveData(ReceiveDataEventArgs e)
        {
            // Empty or null messages are dropped without logging. Anything else is logged and
            // passed whole to Down_BL.ReceiveAll on the thread that raises the event.
            if (!string.IsNullOrEmpty(e.Msg))
            {
                NetWorkLog.Save("收到泊链服务端下发数据：" + e.Msg);
                Down_BL.ReceiveAll(e.Msg);
            }
        }
        #endregion

        #region 断开连接
        /// <summary>
        /// Only closes the SDK session. IsLogin, public_key and the ReceiveData subscription are
        /// left unchanged, so upload methods still pass their public_key check afterwards.
        /// </summary>
        public static void UnInit()
        {
            UploadUtilNet.UnInit();
        }
        #endregion



        #region 通过提现付费通知泊链云

        /// <summary>
        /// 通过提现付费通知泊链云
        /// </summary>
        /// <param name="plate"></param>
        public static void ETCPay(Park_common.entity.chargeSys.ParkPlateInfo plate, string lane_no)
        {
            // Sends one etc_pay service record with entry and exit image urls through UploadData.
            // No record is marked as uploaded and the reply is only logged. lane_no is passed
            // through unchanged.
            if (string.IsNullOrEmpty(Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key))
            {
                return;
            }

            // The plate is recorded before anything is sent. For example, "A1" at gate 5 is stored
            // and sent; a second "A1" at gate 5 returns here; "B2" at gate 5 replaces the entry
            // and is sent. A send that fails after this point is not repeated for the same plate
            // at that gate.
            if (!payList.ContainsKey(plate.OutParkControlNumber))
            {
                payList.Add(plate.OutParkControlNumber, plate.plateNumber);
            }
            else
            {
                if (plate.plateNumber.Equals(payList[plate.OutParkControlNumber]))
                {
                    return;
                }
                else
                {
                    payList[plate.OutParkControlNumber] = plate.plateNumber;
                }
            }
            // Gate-to-area lookup shared with UploadCarIn, UploadCarOut, upload_order and
            // UploadCarOutByJson. The first call for a gate queries V_Park_Control and caches
            // whatever ExecuteScalar returns, so later calls for that gate skip the database.
            int parkAreaId = 0;
            long OutParkControlNumber = plate.OutParkControlNumber;
            if (parkAreas.ContainsKey(OutParkControlNumber))
            {
                parkAreaId = parkAreas[OutParkControlNumber];
            }
            else
            {
                parkAreaId = DBHelper.ExecuteScalar("select Top 1 cParkAreaId from V_Park_Control where cNumber=" + OutParkControlNumber);
                parkAreas.Add(OutParkControlNumber, parkAreaId);
            }
            // Defaults to 0 here, so ETC records are still sent when the area or its count is
            // unknown. UploadCarIn and UploadCarOut default to -1 and skip the upload instead.
            int parkAreaRemaining = 0;
            if (Form_Main.parkAreasList != null
                && Form_Main.parkAreasList.ContainsKey(parkAreaId)
                && Form_Main.parkAreasList[parkAreaId].Self_RemainCount >= 0)
            {
                parkAreaRemaining = Form_Main.parkAreasList[parkAreaId].Self_RemainCount;
            }

            #region 上传service_data
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("service_name", "etc_pay");

            data.Add("data_target", "cloud");//可以是cloud也可以是保存到数据库，传cloud则上传到云端，传其他值上传数据库，同时不再下发channel_pub/

            data.Add("park_id", Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID);//泊链颁发给停车场的停车场编号
            data.Add("car_number", plate.plateNumber);//带色牌
            data.Add("in_time", Park_common.unit.DateUtil.GetTimeSpan(plate.InParkTime));//时间戳，单位s
            data.Add("out_time", Park_common.unit.DateUtil.GetTimeSpan(plate.OutParkTime));//时间戳，单位s
            data.Add("empty_plot", parkAreaRemaining);//场内车位剩余数量小于0代表未知
            // Math.Round on a decimal rounds half to even at two places, so 12.345 becomes "12.34"
            // and 12.355 becomes "12.36". ToString uses the current culture's decimal separator.
            data.Add("total_original", Math.Round(plate.nowPayMoney, 2).ToString());//订单金额分
            data.Add("total", Math.Round(plate.nowPayMoney, 2).ToString());//实付金额分

            // The order id is the 14-digit entry time (yyyyMMddHHmmss), an underscore and the
            // entry record id; id 42 gives a value ending in "_42". The same formula is used by
            // every order-related upload, which lets the cloud match entry, exit, payment and
            // image records.
            data.Add("order_id", plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId.ToString());//出场订单号
            data.Add("out_channel_id", plate.OutParkControlName);//出场通道名称
            data.Add("in_channel_id", plate.InParkControlName);//入场通道名称

            // Concatenating with "" sends the minutes as a string, whereas UploadCarOut sends the
            // same value as a number under "duration".
            data.Add("parking_time", plate.parkHourMinutes + "");//停车时长（单位分钟）
            data.Add("lane_no", lane_no);//车道编号

            data.Add("pay_type", "my");

            string imagePath = "";
            string imgUrl = "";
            // The entry image is taken only from the PlateCopy file under ParkImgUrl. When that
            // file is missing, inpark_img is sent as an empty string.
            imagePath = Park_common.config.ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
            if (File.Exists(imagePath))
            {
                // The extension comes from the last "." in the full path and is lower-cased. For
                // plate "A1", entry gate 7 and a ".JPG" file, this gives "10012_A1_" + the
                // 14-digit entry time + "_7_In.jpg".
                string uuid = parkId + "_" + plate.plateNumber + "_" + plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.InParkControlNumber + "_In" + imagePath.Substring(imagePath.LastIndexOf(".")).ToLower();
                // GetImgHttpUrl returns an empty string when both the OSS lookup and the file
                // upload fail, so inpark_img can be empty even when the file exists.
                imgUrl = GetImgHttpUrl(imagePath, uuid, plate.plateNumber, plate.InParkTime.ToString("yyyyMMddHHmmss"), plate.InParkControlNumber, 1, "");
            }
            data.Add("inpark_img", imgUrl);
            imagePath = "";
            imgUrl = "";
            imagePath = Park_common.config.ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
            // Unlike the entry image, the exit image falls back to OutParkControlImageName used as
            // a full path, without the ParkImgUrl prefix.
            if (!File.Exists(imagePath))
            {
                imagePath = plate.OutParkControlImageName;
            }
            if (File.Exists(imagePath))
            {
                string uuid = parkId + "_" + plate.plateNumber + "_" + plate.OutParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.OutParkControlNumber + "_Out" + imagePath.Substring(imagePath.LastIndexOf(".")).ToLower();
                imgUrl = GetImgHttpUrl(imagePath, uuid, plate.plateNumber, plate.OutParkTime.ToString("yyyyMMddHHmmss"), plate.OutParkControlNumber, 1, "");
            }
            data.Add("outpark_img", imgUrl);

            string URLLog = " [ETC支付] ";
            NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
            // The JSON is encrypted with the public key before sending, and the reply is only
            // logged.
            string resultJson = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(data), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
            NetWorkLog.Save("收到泊链服务端数据：" + URLLog + resultJson);
            #endregion

        }
        #endregion

        #region 上传入场信息
        /// <summary>
        /// 上传入场信息
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadCarIn(Park_common.entity.chargeSys.ParkPlateInfo plate)
        {
            // Sends an entry record through UploadInParkOrder. On state "1" it marks the entry
            // record as uploaded with UploadByDB.SuccessSet(1, ...) and, if ImgUrlChecked is 1,
            // uploads the entry image. Nothing is sent when the key is missing or the entry gate's
            // area count is unknown.
            if (string.IsNullOrEmpty(Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key))
            {
                return;
            }
            int parkAreaId = 0;
            // Despite its name, this variable holds the entry gate number, and the area cache is
            // keyed by that gate.
            long OutParkControlNumber = plate.InParkControlNumber;
            if (parkAreas.ContainsKey(OutParkControlNumber))
            {
                parkAreaId = parkAreas[OutParkControlNumber];
            }
            else
            {
                parkAreaId = DBHelper.ExecuteScalar("select Top 1 cParkAreaId from V_Park_Control where cNumber=" + OutParkControlNumber);
                parkAreas.Add(OutParkControlNumber, parkAreaId);
            }
            // Starts at -1, and only an area present in Form_Main.parkAreasList with
            // Self_RemainCount of 0 or more replaces it. A gate whose area is missing from that
            // list therefore sends nothing and leaves the entry record unmarked.
            int parkAreaRemaining = -1;
            if (Form_Main.parkAreasList != null
                && Form_Main.parkAreasList.ContainsKey(parkAreaId)
                && Form_Main.parkAreasList[parkAreaId].Self_RemainCount >= 0)
            {
                parkAreaRemaining = Form_Main.parkAreasList[parkAreaId].Self_RemainCount;
            }

            //泊链云入口停车场标准车位为负数时，不上传入场信息
            if (
                parkAreaRemaining < 0
                )
            {
                return;
            }

            #region 上传service_data
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("car_number", plate.plateNumber);//带色牌
            data.Add("in_time", Park_common.unit.DateUtil.GetTimeSpan(plate.InParkTime));//时间戳，单位s
            // plateType 1 and 2 map to the two car type labels; every other value, including 0
            // from a failed parse, maps to the unknown label.
            switch (plate.plateType)
            {
                case 1:
                    data.Add("car_type", "小车");
                    break;
                case 2:
                    data.Add("car_type", "大车");
                    break;
                default:
                    data.Add("car_type", "未知");
                    break;
            }
            // inWay values 1 to 5 map to labels and anything else to the unknown label. Value 5
            // exists only here; the exit payloads send it as unknown.
            switch (plate.inWay)
            {
                case 1:
                    data.Add("c_type", "车牌识别");
                    break;
                case 2:
                    data.Add("c_type", "手工出入");
                    break;
                case 3:
                    data.Add("c_type", "无牌出入");
                    break;
                case 4:
                    data.Add("c_type", "报表导入");
                    break;
                case 5:
                    data.Add("c_type", "刷卡出入");
                    break;
                default:
                    data.Add("c_type", "未知");
                    break;
            }

            // uid is the entry operator's name, and order_id uses the shared formula so the later
            // exit upload refers to the same order.
            data.Add("uid", plate.InParkUserName);
            data.Add("order_id", plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId.ToString());
            data.Add("empty_plot", parkAreaRemaining);//场内车位剩余数量小于0代表未知
            data.Add("in_channel_id", plate.InParkControlNumber.ToString());//入场通道编号
            data.Add("force_update", "0");
            // authType 0 gives 1, 1 to 3 give 2, 20000 gives 6, and any other value also gives 2.
            // For example, authType 20000 with inWay 1 sends 6.
            switch (plate.authType)
            {
                case 0:
                    data.Add("car_cost_type", 1);//临时车
                    break;
                case 1:
                case 2:
                case 3:
                    data.Add("car_cost_type", 2);//月租车
                    break;
                case 20000:
                    data.Add("car_cost_type", 6);//余额车
                    break;
                default:
                    data.Add("car_cost_type", 2);//月租车
                    break;
            }
            // The inWay override runs after the authType mapping and wins over it: authType 20000
            // with inWay 3 sends 4, not 6.
            if (plate.inWay == 3)
            {
                data["car_cost_type"] = 4;
            }
            // The colour name is matched exactly. An unknown, empty or null colour takes the
            // default branch and is sent as 0, the same code as blue.
            switch (plate.plateColor)
            {
                case "蓝色":
                    data.Add("license_color", 0);
                    break;
                case "黄色":
                    data.Add("license_color", 1);
                    break;
                case "白色":
                    data.Add("license_color", 2);
                    break;
                case "黑色":
                    data.Add("license_color", 3);
                    break;
                case "绿色":
                    data.Add("license_color", 4);
                    break;
                case "黄绿":
                    data.Add("license_color", 5);
                    break;
                default:
                    data.Add("license_color", 0);
                    break;
            }


            string URLLog = " [入场接口] ";
            NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
            // Encrypted like the other uploads but sent through the SDK's dedicated entry-order
            // call instead of UploadData.
            string resultJson = UploadUtilNet.UploadInParkOrder(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(data), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
            NetWorkLog.Save("收到泊链服务端数据：" + URLLog + resultJson);
            if (!string.IsNullOrEmpty(resultJson))
            {
                JObject jo = null;
                try
                {
                    jo = (JObject)JsonConvert.DeserializeObject(resultJson);
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("解析收费泊链云返回数据异常：" + ex.Message + "|json=" + resultJson);
                }
                if (jo != null)
                {
                    if (jo.ContainsKey("state"))
                    {
                        string state = jo.GetValue("state").ToString();

                        // Only state "1" counts as success here, whereas the exit upload also
                        // accepts "2". Any other reply leaves the record unmarked.
                        if ("1".Equals(state))//上传成功
                        {
                            // The record is marked uploaded before the image is sent, so a failed
                            // image upload does not cause the entry to be resent.
                            UploadByDB.SuccessSet(1, plate.inParkId);//此进场记录已经上传
                            if (Park_common.entity.otherPay.bolian.BoLianYunInfo.ImgUrlChecked == 1)
                            {
                                UploadImage(plate, 1);//上传图片
                            }
                        }
                    }
                }
            }
            #endregion

        }

        #endregion

        #region 上传出场信息

        /// <summary>
        /// 上传出场信息
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="pay_type">支付方式</param>
        public static void UploadCarOut(Park_common.entity.chargeSys.ParkPlateInfo plate, string pay_type)
        {
            // Passes an empty auth_code, which keeps the payment-code override and the SDK payment
            // step inactive.
            UploadCarOut(plate, pay_type, "");
        }

        /// <summary>
        /// 上传出场信息
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="pay_type">支付方式</param>
        public static void UploadCarOut(Park_common.entity.chargeSys.ParkPlateInfo plate, string pay_type, string auth_code)
        {
            // Sends an exit record through UploadOutParkOrder after working out the pay type. On
            // state "1" or "2" it marks the exit record uploaded with UploadByDB.SuccessSet(2,
            // ...) and optionally uploads the exit image. When an auth_code is given and SyncFalse
            // is 1, it then re-bills the plate, saves a prepayment and signals the gate or payment
            // listeners. Like UploadCarIn, it skips the upload when the exit gate's area count is
            // unknown.
            if (string.IsNullOrEmpty(Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key))
            {
                return;//不上传
            }
            int parkAreaId = 0;
            long OutParkControlNumber = plate.OutParkControlNumber;
            if (parkAreas.ContainsKey(OutParkControlNumber))
            {
                parkAreaId = parkAreas[OutParkControlNumber];
            }
            else
            {
                parkAreaId = DBHelper.ExecuteScalar("select Top 1 cParkAreaId from V_Park_Control where cNumber=" + OutParkControlNumber);
                parkAreas.Add(OutParkControlNumber, parkAreaId);
            }

            int parkAreaRemaining = -1;
            if (Form_Main.parkAreasList != null
                && Form_Main.parkAreasList.ContainsKey(parkAreaId)
                && Form_Main.parkAreasList[parkAreaId].Self_RemainCount >= 0)
            {
                parkAreaRemaining = Form_Main.parkAreasList[parkAreaId].Self_RemainCount;
            }
            //泊链云出口停车场标准车位为负数时，不上传出场信息
            if (
                parkAreaRemaining < 0
                )
            {
                return;
            }

            // Kept in a variable because the SDK payment step below saves the prepayment under
            // this same order id.
            string orderId = plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId.ToString();

            #region 上传service_data
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("car_number", plate.plateNumber);//带色牌
            data.Add("order_id", orderId);
            data.Add("in_time", Park_common.unit.DateUtil.GetTimeSpan(plate.InParkTime));//时间戳，单位s
            data.Add("out_time", Park_common.unit.DateUtil.GetTimeSpan(plate.OutParkTime));//时间戳，单位s
            data.Add("uid", plate.InParkUserName);
            data.Add("duration", plate.parkHourMinutes);
            switch (plate.plateType)
            {
                case 1:
                    data.Add("car_type", "小车");
                    break;
                case 2:
                    data.Add("car_type", "大车");
                    break;
                default:
                    data.Add("car_type", "未知");
                    break;
            }
            switch (plate.inWay)
            {
                case 1:
                    data.Add("c_type", "车牌识别");
                    data.Add("out_type", "车牌识别");
                    break;
                case 2:
                    data.Add("c_type", "手工出入");
                    data.Add("out_type", "手工出入");
                    break;
                case 3:
                    data.Add("c_type", "无牌出入");
                    data.Add("out_type", "无牌出入");
                    break;
                case 4:
                    data.Add("c_type", "报表导入");
                    data.Add("out_type", "报表导入");
                    break;
                default:
                    data.Add("c_type", "未知");
                    data.Add("out_type", "未知");
                    break;
            }
            data.Add("pay_type", pay_type);
            // The pay type is recomputed only when the caller passes "cash". The latest prepayType
            // in the pay details for this entry record chooses between local outcomes (prepayType
            // 2 or less, or 8) and electronic ones. Any other pay_type from the caller is sent as
            // given.
            int prePayType = 0;
            if ("cash".Equals(pay_type))
            {
                prePayType = DBHelper.ExecuteScalar("select Top 1 prepayType from  Sys_Park_OutParkRecords_PayDetails where InParkID=" + plate.inParkId + " order by ChargeTime desc");
                // In the local branch, a zero receiveMoney or a zero sum of prepaid and paid-now
                // money gives "free", which is upgraded to "monthuser" for an identity with
                // authTypeCode 1, 3 or 10. For example, receiveMoney 10, prePayMoney 10 and
                // nowPayMoney 0 matches neither test, so "cash" stays.
                if (prePayType <= 2 || prePayType == 8)
                {
                    if (plate.receiveMoney == 0 || (plate.prePayMoney + plate.nowPayMoney) == 0)
                    {
                        data["pay_type"] = "free";
                        if (plate.authType > 0//有此身份
                            && (plate.authTypeCode == 1 || plate.authTypeCode == 3 || plate.authTypeCode == 10))//不限时间
                        {
                            data["pay_type"] = "monthuser";
                        }
                    }
                    else if (plate.nowPayMoney > 0)
                    {
                        data["pay_type"] = "cash";
                    }
                }
                else
                {
                    // Maps the electronic prepayTypes 3, 4, 6 and 9 to their pay type names. Other
                    // values, such as 5 or 7, leave pay_type as "cash".
                    switch (prePayType)
                    {
                        case 3:
                            pay_type = "wallet";
                            break;
                        case 6:
                            pay_type = "sweepcode";
                            break;
                        case 4:
                            pay_type = "scancode";
                            break;
                        case 9:
                            pay_type = "etc_pay";
                            break;
                    }
                    data["pay_type"] = pay_type;
                    // In the electronic branch, the order record is sent through upload_order
                    // before the exit record itself.
                    upload_order(plate, pay_type);
                }
            }
            // A non-empty auth_code overrides whatever the branches above chose and forces
            // prepayType 6. The SDK payment step below depends on that value.
            if (!string.IsNullOrEmpty(auth_code))
            {
                prePayType = 6;
                data["pay_type"] = "sweepcode";
            }
            data.Add("auth_code", auth_code);//支付码
            data.Add("empty_plot", parkAreaRemaining);//场内车位剩余数量小于0代表未知
            data.Add("freereasons", plate.freeRemark);//免费原因
            data.Add("out_channel_id", plate.OutParkControlNumber.ToString());//通道编号
            data.Add("in_channel_id", plate.InParkControlNumber.ToString());//通道编号
            data.Add("reduce_amount", Math.Round(plate.freeMoney, 2).ToString());//减免金额分
            data.Add("amount_receivable", Math.Round(plate.receiveMoney, 2).ToString());//应收金额分
            data.Add("electronic_prepay", Math.Round(plate.prePayMoney, 2).ToString());//电子预付金额分
            data.Add("total", Math.Round(plate.nowPayMoney, 2).ToString());//微信金额分
            // With a payment code the money is not cash, so cash_pay is "0" while total still
            // carries nowPayMoney.
            if (!string.IsNullOrEmpty(auth_code))
            {
                data.Add("cash_pay", "0");
            }
            else
            {
                data.Add("cash_pay", Math.Round(plate.nowPayMoney, 2).ToString());//现金金额分
            }
            // Takes freeNum from the newest free-detail row for this entry record, ordered by
            // ChargeTime.
            string ticket_id = DBHelper.ExecuteValue("select freeNum from Sys_Park_OutParkRecords_FreeDetails where InParkID=" + plate.inParkId + " ORDER BY ChargeTime desc");
            data.Add("ticket_id", ticket_id);//免费二维码
            data.Add("out_uid", plate.OutParkUserName);//出场操作
            data.Add("islocked", plate.locking);//是否闸机锁车
            switch (plate.plateColor)
            {
                case "蓝色":
                    data.Add("license_color", 0);
                    break;
                case "黄色":
                    data.Add("license_color", 1);
                    break;
                case "白色":
                    data.Add("license_color", 2);
                    break;
                case "黑色":
                    data.Add("license_color", 3);
                    break;
                case "绿色":
                    data.Add("license_color", 4);
                    break;
                case "黄绿":
                    data.Add("license_color", 5);
                    break;
                default:
                    data.Add("license_color", 0);
                    break;
            }
            data.Add("is_report", 1);

            string URLLog = " [出场接口] ";
            NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
            string resultJson = UploadUtilNet.UploadOutParkOrder(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(data), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
            NetWorkLog.Save("收到泊链服务端数据：" + URLLog + resultJson);
            if (!string.IsNullOrEmpty(resultJson))
            {
                JObject jo = null;
                try
                {
                    jo = (JObject)JsonConvert.DeserializeObject(resultJson);
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("解析收费泊链云返回数据异常：" + ex.Message + "|json=" + resultJson);
                }
                if (jo != null)
                {
                    if (jo.ContainsKey("state"))
                    {
                        string state = jo.GetValue("state").ToString();

                        // Both "1" and "2" mark the record as uploaded. Only "1" can start the SDK
                        // payment step below.
                        if ("1".Equals(state) || "2".Equals(state))//上传成功
                        {
                            UploadByDB.SuccessSet(2, plate.outParkId);//此出场记录已经上传
                            if (Park_common.entity.otherPay.bolian.BoLianYunInfo.ImgUrlChecked == 1)
                            {
                                UploadImage(plate, 2);//上传图片
                            }
                            // All five conditions must hold. Because a non-empty auth_code already
                            // forces prepayType 6, the effective gates are state "1", SyncFalse 1,
                            // a positive nowPayMoney and the auth_code itself.
                            if (prePayType == 6 && "1".Equals(state) && Park_common.entity.otherPay.bolian.BoLianYunInfo.SyncFalse == 1 && plate.nowPayMoney > 0 && !string.IsNullOrEmpty(auth_code))
                            {
                                #region 利用SDK支付

                                PayMsg msg = new PayMsg();
                                msg.PlateNumber = plate.plateNumber;
                                msg.Money = plate.nowPayMoney;
                                msg.PrePayType = prePayType;
                                msg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), msg.PrePayType);
                                bool onlineIn = false;
                                int iocontrol = -1;
                                string userId = "";
                                int gateCount = 0;
                                // Built from a long, so this string is never empty and both
                                // lookups below always run. userId comes from the in-park record
                                // matching the plate, with single quotes doubled, and gateCount
                                // says whether the exit gate exists in V_Park_Control.
                                string controlNumberStr = plate.OutParkControlNumber + "";
                                if (!string.IsNullOrEmpty(controlNumberStr))
                                {
                                    userId = DBHelper.ExecuteValue("select noLicenceUserId from Sys_Park_InParkRecords where plateNumber='" + (plate.plateNumber ?? "").Replace("'", "''") + "'");
                                    gateCount = DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cNumber=" + plate.OutParkControlNumber);
                                }
                                // onlineIn becomes true only with a known gate and a non-empty
                                // userId. A matching exit gate (cIOType 2) in
                                // Form_Main.controlList qualifies; when no active gate in that
                                // list matches, any connected socket client qualifies instead.
                                if (gateCount > 0 && !string.IsNullOrEmpty(userId))
                                {
                                    for (int i = 0; i < Form_Main.controlList.Count; i++)
                                    {
                                        if (Form_Main.controlList[i].cNumber.ToString().Equals(controlNumberStr)
                                            && Form_Main.controlList[i].cCameraState != 3)
                                        {
                                            iocontrol = i;
                                            break;
                                        }
                                    }
                                    if (iocontrol < 0)
                                    {
                                        if (SocketService.clientList != null
                                            && SocketService.clientList.Count > 0)
                                        {
                                            onlineIn = true;
                                        }
                                    }
                                    else
                                    {
                                        if (Form_Main.controlList[iocontrol].cIOType == 2)
                                        {
                                            onlineIn = true;
                                        }
                                    }
                                }
                                #region 本地计费
                                string txt2 = "操作失败";
                                try
                                {
                                    // Re-bills the car as an exit (cIOType 2), recognised by plate
                                    // (inWay 1), with a fixed blue colour and the operator
                                    // "admin". From here on, plate is the newly billed record, not
                                    // the one that was uploaded.
                                    Park_common.entity.control.ControlInfo par = new Park_common.entity.control.ControlInfo();
                                    par.cIOType = 2;
                                    Park_common.entity.chargeSys.PlateInfo par2 = new Park_common.entity.chargeSys.PlateInfo();
                                    par2.VNumber = plate.plateNumber;
                                    par2.PlateColor = "蓝色";
                                    par2.inWay = 1;
                                    plate = Park_charge_dao.plate.ParkPlateDao.GetPlateInfo(par, par2, "admin", true);

                                    // Only the two billMsg values for a billed or a free car
                                    // continue; a null result or any other message goes to the
                                    // else branch.
                                    if (plate != null && ("计费成功".Equals(plate.billMsg) || "免费车辆".Equals(plate.billMsg)))//计费成功
                                    {
                                        msg.PlateNumber = plate.plateNumber;
                                        #region 支付成功
                                        string name = "微信";
                                        // Saves a prepayment of the newly computed nowPayMoney
                                        // under the shared orderId, using the current local time.
                                        // msg.Money keeps the amount taken from the uploaded
                                        // record before re-billing.
                                        Park_common.entity.unit.ResultVO rs = Park_charge_dao.plate.ParkPlateDao.SavePrePayByPlate(plate, orderId, plate.nowPayMoney, prePayType, "平台", orderId, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), name);
                                        if (rs.Code != 1)
                                        {
                                            txt2 = "数据库保存失败";
                                        }
                                        else
                                        {
                                            txt2 = "成功";
                                        }
                                        // The gate signal in this branch is sent whatever the save
                                        // result in txt2 is.
                                        if (onlineIn)
                                        {
                                            if (iocontrol < 0)
                                            {
                                                if (SocketService.clientList != null
                                                    && SocketService.clientList.Count > 0)
                                                {
                                                    onlineIn = true;
                                                    //通知出口闸机开闸
                                                    AllMsg ok = new AllMsg();
                                                    ok.Code = 1;
                                                    ok.Message = "成功";
                                                    ok.MsgType = 4;
                                                    // The socket message (MsgType 4) tells connected
                                                    // clients to open the exit gate for this plate and
                                                    // user; type "2" marks an exit.
                                                    Dictionary<string, string> gateData = new Dictionary<string, string>();
                                                    gateData.Add("carNumber", plate.plateNumber);
                                                    gateData.Add("userId", userId);
                                                    gateData.Add("gateId", controlNumberStr.ToString());
                                                    gateData.Add("type", "2");
                                                    ok.Data = gateData;
                                                    SocketService.SendClientList(JsonConvert.SerializeObject(ok));
                                                }
                                            }
                                            else
                                            {
                                                if (Form_Main.controlList[iocontrol].cIOType == 2)
                                                {
                                                    onlineIn = true;
                                                    //通知出口闸机开闸
                                                    MyDelegate.onReceiveInOrOutPark?.Invoke(plate.plateNumber, userId, iocontrol, 2);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Without a qualifying gate, listeners of
                                            // MyDelegate.onPayMsg always receive the result with
                                            // the save outcome as Message. Socket clients are told
                                            // only when the save succeeded.
                                            msg.MsgType = 3;
                                            msg.Code = 200;
                                            msg.Message = txt2;
                                            MyDelegate.onPayMsg?.Invoke(msg);//扫码支付
                                            if ("成功".Equals(txt2))
                                            {
                                                if (SocketService.clientList != null
                                                    && SocketService.clientList.Count > 0)
                                                {
                                                    AllMsg ok = new AllMsg();
                                                    ok.Code = 1;
                                                    ok.Message = "成功";
                                                    ok.MsgType = 3;
                                                    ok.Data = msg;
                                                    SocketService.SendClientList(JsonConvert.SerializeObject(ok));
                                                }
                                            }
                                        }
                                        #endregion
                                    }
                                    else
                                    {
                                        txt2 = plate == null ? "计费失败" : plate.billMsg;
                                    }
                                }
                                catch (Exception ex2)
                                {
                                    // Billing or saving errors are logged and swallowed. The exit
                                    // record is already marked uploaded, so this step is not
                                    // retried.
                                    NetWorkLog.Save("支付结果处理异常：" + ex2.Message);
                                }
                                #endregion
                                #endregion
                            }
                        }
                    }
                }
            }
            #endregion
        }


        /// <summary>
        /// 上传支付二维码支付成功
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="pay_type"></param>
        public static void upload_order(Park_common.entity.chargeSys.ParkPlateInfo plate, string pay_type)
        {
            // Sends the upload_order service with the exit money fields through UploadData. It is
            // called from UploadCarOut when the latest prepayment was electronic.
            if (string.IsNullOrEmpty(Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key))
            {
                return;//不上传
            }

            #region 上传service_data
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("service_name", "upload_order");
            data.Add("data_target", "cloud");

            data.Add("car_number", plate.plateNumber);//带色牌
            data.Add("in_time", Park_common.unit.DateUtil.GetTimeSpan(plate.InParkTime));//时间戳，单位s
            data.Add("out_time", Park_common.unit.DateUtil.GetTimeSpan(plate.OutParkTime));//时间戳，单位s
            data.Add("uid", plate.InParkUserName);
            data.Add("duration", plate.parkHourMinutes);
            switch (plate.plateType)
            {
                case 1:
                    data.Add("car_type", "小车");
                    break;
                case 2:
                    data.Add("car_type", "大车");
                    break;
                default:
                    data.Add("car_type", "未知");
                    break;
            }
            switch (plate.inWay)
            {
                case 1:
                    data.Add("c_type", "车牌识别");
                    data.Add("out_type", "车牌识别");
                    break;
                case 2:
                    data.Add("c_type", "手工出入");
                    data.Add("out_type", "手工出入");
                    break;
                case 3:
                    data.Add("c_type", "无牌出入");
                    data.Add("out_type", "无牌出入");
                    break;
                case 4:
                    data.Add("c_type", "报表导入");
                    data.Add("out_type", "报表导入");
                    break;
                default:
                    data.Add("c_type", "未知");
                    data.Add("out_type", "未知");
                    break;
            }
            data.Add("pay_type", pay_type);
            data.Add("auth_code", "");//支付码

            int parkAreaId = 0;
            long OutParkControlNumber = plate.OutParkControlNumber;
            if (parkAreas.ContainsKey(OutParkControlNumber))
            {
                parkAreaId = parkAreas[OutParkControlNumber];
            }
            else
            {
                parkAreaId = DBHelper.ExecuteScalar("select Top 1 cParkAreaId from V_Park_Control where cNumber=" + OutParkControlNumber);
                parkAreas.Add(OutParkControlNumber, parkAreaId);
            }
            // Defaults to 0 like ETCPay, so this record is sent even when the area count is
            // unknown.
            int parkAreaRemaining = 0;
            if (Form_Main.parkAreasList != null
                && Form_Main.parkAreasList.ContainsKey(parkAreaId)
                && Form_Main.parkAreasList[parkAreaId].Self_RemainCount >= 0)
            {
                parkAreaRemaining = Form_Main.parkAreasList[parkAreaId].Self_RemainCount;
            }

            data.Add("empty_plot", parkAreaRemaining);//场内车位剩余数量小于0代表未知

            data.Add("order_id", plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId.ToString());
            data.Add("freereasons", plate.freeRemark);//免费原因
            data.Add("out_channel_id", plate.OutParkControlNumber.ToString());//通道编号
            data.Add("in_channel_id", plate.InParkControlNumber.ToString());//通道编号
            data.Add("reduce_amount", Math.Round(plate.freeMoney, 2).ToString());//减免金额分
            data.Add("amount_receivable", Math.Round(plate.receiveMoney, 2).ToString());//应收金额分
            data.Add("electronic_prepay", Math.Round(plate.prePayMoney, 2).ToString());//电子预付金额分
            data.Add("total", Math.Round(plate.nowPayMoney, 2).ToString());//微信金额分
            // total and cash_pay both carry nowPayMoney, and auth_code is always empty here.
            data.Add("cash_pay", Math.Round(plate.nowPayMoney, 2).ToString());//现金金额分
            data.Add("out_uid", plate.OutParkUserName);//出场操作
            data.Add("islocked", plate.locking);//是否闸机锁车
            string ticket_id = DBHelper.ExecuteValue("select freeNum from Sys_Park_OutParkRecords_FreeDetails where InParkID=" + plate.inParkId + " ORDER BY ChargeTime desc");
            data.Add("ticket_id", ticket_id);//免费二维码

            string URLLog = " [2.3异常订单记录上传] ";
            NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
            string resultJson = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(data), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
            #endregion

        }

        /// <summary>
        /// Builds the same exit fields as UploadCarOut but sends nothing. It returns the plain,
        /// unencrypted JSON and does not check public_key. It has no license_color or ticket_id,
        /// and cash_pay is fixed at "0".
        /// </summary>
        public static string UploadCarOutByJson(Park_common.entity.chargeSys.ParkPlateInfo plate, string pay_type, string auth_code)
        {
            #region 上传service_data
            Dictionary<string, object> data = new Dictionary<string, object>();
            // Only "sweepcode" (prepay type 6) and "wallet" (prepay type 3) add the configured
            // ParkYunPayType; any other pay_type omits both keys.
            if ("sweepcode".Equals(pay_type))
            {
                data.Add("ParkYunPayType", Park_common.config.ParkConfig.ParkYunPayType);
                data.Add("ParkPrePayType", 6);
            }
            else if ("wallet".Equals(pay_type))
            {
                data.Add("ParkYunPayType", Park_common.config.ParkConfig.ParkYunPayType);
                data.Add("ParkPrePayType", 3);
            }
            data.Add("car_number", plate.plateNumber);//带色牌
            data.Add("in_time", Park_common.unit.DateUtil.GetTimeSpan(plate.InParkTime));//时间戳，单位s
            data.Add("out_time", Park_common.unit.DateUtil.GetTimeSpan(plate.OutParkTime));//时间戳，单位s
            data.Add("uid", plate.InParkUserName);
            data.Add("duration", plate.parkHourMinutes);
            switch (plate.plateType)
            {
                case 1:
                    data.Add("car_type", "小车");
                    break;
                case 2:
                    data.Add("car_type", "大车");
                    break;
                default:
                    data.Add("car_type", "未知");
                    break;
            }
            switch (plate.inWay)
            {
                case 1:
                    data.Add("c_type", "车牌识别");
                    data.Add("out_type", "车牌识别");
                    break;
                case 2:
                    data.Add("c_type", "手工出入");
                    data.Add("out_type", "手工出入");
                    break;
                case 3:
                    data.Add("c_type", "无牌出入");
                    data.Add("out_type", "无牌出入");
                    break;
                case 4:
                    data.Add("c_type", "报表导入");
                    data.Add("out_type", "报表导入");
                    break;
                default:
                    data.Add("c_type", "未知");
                    data.Add("out_type", "未知");
                    break;
            }
            data.Add("pay_type", pay_type);
            data.Add("auth_code", auth_code);//支付码

            int parkAreaId = 0;
            long OutParkControlNumber = plate.OutParkControlNumber;
            if (parkAreas.ContainsKey(OutParkControlNumber))
            {
                parkAreaId = parkAreas[OutParkControlNumber];
            }
            else
            {
                parkAreaId = DBHelper.ExecuteScalar("select Top 1 cParkAreaId from V_Park_Control where cNumber=" + OutParkControlNumber);
                parkAreas.Add(OutParkControlNumber, parkAreaId);
            }
            int parkAreaRemaining = 0;
            if (Form_Main.parkAreasList != null
                && Form_Main.parkAreasList.ContainsKey(parkAreaId)
                && Form_Main.parkAreasList[parkAreaId].Self_RemainCount >= 0)
            {
                parkAreaRemaining = Form_Main.parkAreasList[parkAreaId].Self_RemainCount;
            }

            data.Add("empty_plot", parkAreaRemaining);//场内车位剩余数量小于0代表未知

            data.Add("total", Math.Round(plate.nowPayMoney, 2).ToString());//金额分
            data.Add("order_id", plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId.ToString());
            data.Add("freereasons", plate.freeRemark);//免费原因
            data.Add("out_channel_id", plate.OutParkControlNumber.ToString());//通道编号
            data.Add("in_channel_id", plate.InParkControlNumber.ToString());//通道编号
            data.Add("reduce_amount", Math.Round(plate.freeMoney, 2).ToString());//减免金额分
            data.Add("amount_receivable", Math.Round(plate.receiveMoney, 2).ToString());//应收金额分
            data.Add("electronic_prepay", Math.Round(plate.prePayMoney, 2).ToString());//电子预付金额分
            data.Add("cash_pay", "0");//现金金额分
            data.Add("out_uid", plate.OutParkUserName);//出场操作
            data.Add("islocked", plate.locking);//是否闸机锁车

            string URLLog = " [出场接口] ";
            NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
            // The same serialized text that was just logged is returned to the caller.
            return JsonConvert.SerializeObject(data);
            #endregion
        }
        #endregion

        #region 上传出入场信息

        /// <summary>
        /// Re-sends stored records: type 1 rows go to UploadCarIn and any other type is treated as
        /// exit rows for UploadCarOut. A null table returns, and an empty table does nothing. Every
        /// listed column must exist in the table, because indexing a missing column throws.
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type)
        {

            if (dataTable == null)
            {
                return;
            }
            if (type == 1)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Park_common.entity.chargeSys.ParkPlateInfo plate = new Park_common.entity.chargeSys.ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    long num;
                    // Each TryParse that fails (for example on a DBNull value, which gives an
                    // empty string) leaves 0 or DateTime.MinValue instead of stopping the loop.
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out num);
                    plate.inParkId = num;
                    DateTime date1;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out date1);
                    plate.InParkTime = date1;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long inControl = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out inControl);
                    plate.InParkControlNumber = inControl;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // Every "Plate" in the name becomes "PlateCopy", so "x/Plate/a.jpg" becomes
                    // "x/PlateCopy/a.jpg". That copy name is what UploadImage and ETCPay look up
                    // under ParkImgUrl.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int stdId = 0;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out stdId);
                    plate.ChargeStandardId = stdId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int authType = 0;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int plateType = 0;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int cCodeType = 0;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out cCodeType);
                    plate.authTypeCode = cCodeType;
                    plate.cParkType = 1;
                    UploadCarIn(plate);
                    // A 200 ms pause after each record spaces out the SDK calls; 100 rows take at
                    // least 20 seconds.
                    Park_common.unit.DateUtil.Delay(200);
                }

            }
            else
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Park_common.entity.chargeSys.ParkPlateInfo plate = new Park_common.entity.chargeSys.ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    long num;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out num);
                    plate.outParkId = num;
                    long inParkId;
                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out inParkId);
                    plate.inParkId = inParkId;
                    DateTime date1;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out date1);
                    plate.InParkTime = date1;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long inControl = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out inControl);
                    plate.InParkControlNumber = inControl;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int stdId = 0;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out stdId);
                    plate.ChargeStandardId = stdId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int authType = 0;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int plateType = 0;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int cCodeType = 0;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out cCodeType);
                    plate.authTypeCode = cCodeType;
                    DateTime date2;
                    DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out date2);
                    plate.OutParkTime = date2;
                    plate.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                    long outControl = 0;
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out outControl);
                    plate.OutParkControlNumber = outControl;
                    plate.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                    plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");
                    decimal receiveMoney;
                    decimal.TryParse(dataTable.Rows[i]["receiveMoney"].ToString(), out receiveMoney);
                    plate.receiveMoney = receiveMoney;
                    decimal freeMoney;
                    decimal.TryParse(dataTable.Rows[i]["freeMoney"].ToString(), out freeMoney);
                    plate.freeMoney = freeMoney;
                    decimal prePayMoney;
                    decimal.TryParse(dataTable.Rows[i]["prePayMoney"].ToString(), out prePayMoney);
                    plate.prePayMoney = prePayMoney;
                    decimal nowPayMoney;
                    decimal.TryParse(dataTable.Rows[i]["nowPayMoney"].ToString(), out nowPayMoney);
                    plate.nowPayMoney = nowPayMoney;
                    plate.cParkType = 1;
                    // Passing "cash" lets UploadCarOut recompute the pay type from the stored
                    // payment details.
                    UploadCarOut(plate, "cash");
                    Park_common.unit.DateUtil.Delay(200);
                }
            }
        }

        #endregion

        #region 上传出入口信息

        /// <summary>
        /// 上传出入口
        /// </summary>
        public static void UploadGate()
        {
            // Sends each gate that is not yet marked upload_yun as one upload_gate service record,
            // with a 500 ms pause between gates.
            if (string.IsNullOrEmpty(Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key))
            {
                return;//不上传
            }
            DataTable dt = null;
            int operate_type = 0;
            try
            {
                // A query error is swallowed and leaves dt null, so no gates are sent.
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_Control where cCameraState<3 and (upload_yun=0  or upload_yun is null)");
            }
            catch (Exception) { }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int isDel = 0;
                    int.TryParse(dt.Rows[i]["isDel"].ToString(), out isDel);
                    int id = 0;
                    int.TryParse(dt.Rows[i]["id"].ToString(), out id);
                    // isDel 1 sends operate_type 3 and any other value sends 1.
                    if (isDel == 1)
                    {
                        operate_type = 3;//删除
                    }
                    else
                    {
                        operate_type = 1;//新增
                    }
                    long cNumber = 0;
                    long.TryParse(dt.Rows[i]["cNumber"].ToString(), out cNumber);

                    #region 上传service_data
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("service_name", "upload_gate");
                    data.Add("data_target", "cloud");

                    data.Add("channel_id", cNumber.ToString());
                    data.Add("passname", dt.Rows[i]["cName"].ToString());
                    int cIOType = 0;
                    int.TryParse(dt.Rows[i]["cIOType"].ToString(), out cIOType);
                    // Only cIOType 1 is sent as an entry (0); every other value, including 0 from
                    // a failed parse, is sent as an exit (1).
                    if (cIOType == 1)//入口
                    {
                        data.Add("passtype", 0);//通道类型:0入口,1出口
                    }
                    else
                    {
                        data.Add("passtype", 1);//通道类型:0入口,1出口
                    }
                    data.Add("operate_type", operate_type);

                    string URLLog = " [上传通道信息] ";
                    NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
                    string resultJson = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(data), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
                    #endregion
                    Park_common.unit.DateUtil.Delay(500);
                }
            }
        }

        #endregion

        #region 获取动态支付二维码

        /// <summary>
        /// 获取动态支付二维码
        /// </summary>
        public static void GetQrCodeUrl(string OutParkControlNumber)
        {
            // Asks for an exit payment code of type 2 with change 1 for the given gate. It uses a
            // different data_target from the upload services, and the reply is only logged.
            if (string.IsNullOrEmpty(Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key))
            {
                return;//不上传
            }
            //取值为出口通道编号:收费（免密）/入口通道:收费（免密）/出口通道:无感支付。
            string URLLog = " [获取动态支付二维码] ";

            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("service_name", "code_url");
            data.Add("data_target", "bolink");

            data.Add("type", 2);//出口收费(免密)
            data.Add("channel_id", OutParkControlNumber);//出口通道
            data.Add("change", 1);//要变更为动态支付参数

            NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
            string resultJson = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(data), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
            NetWorkLog.Save("收到泊链服务端数据：" + URLLog + resultJson);
        }

        /// <summary>
        /// Requests a QR code for one gate during Init, with change 0. Exit gates and gates whose
        /// inControlPayCharge is 1 get type 2; other gates get type 3.
        /// </summary>
        public static void GetQrCodeUrl(long cNumber, int ioType)
        {
            if (string.IsNullOrEmpty(Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key))
            {
                return;//不上传
            }
            //取值为出口通道编号:收费（免密）/入口通道:收费（免密）/出口通道:无感支付。
            string URLLog = " [获取进出口二维码] ";

            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("service_name", "code_url");
            data.Add("data_target", "bolink");

            int controlPayCharge = DBHelper.ExecuteScalar("select inControlPayCharge from Sys_Park_Control_Other o,Sys_Park_Control c  where o.controlId=c.id and c.cNumber=" + cNumber + " and c.cCameraState<>3");
            // For example, an entry gate (ioType 1) with inControlPayCharge 1 sends 2, the same
            // gate with 0 sends 3, and any exit gate (ioType 2) sends 2.
            data.Add("type", ioType == 2 || controlPayCharge == 1 ? 2 : 3);//出口收费(免密)
            data.Add("channel_id", cNumber.ToString());//出口通道
            data.Add("change", 0);

            NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
            string resultJson = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(data), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
            NetWorkLog.Save("收到泊链服务端数据：" + URLLog + resultJson);
        }

        #endregion

        #region 上传图片
        /// <summary>
        /// Sends one order image, entry for type 1 and exit otherwise, linked by the shared order
        /// id. It has no fallback to the raw image name, unlike ETCPay. A missing file is logged
        /// and nothing is sent.
        /// </summary>
        public static void UploadImage(Park_common.entity.chargeSys.ParkPlateInfo plate, int type)
        {
            if (string.IsNullOrEmpty(Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key))
            {
                return;//不上传
            }
            #region 上传service_data
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("service_name", "upload_carpic");
            data.Add("data_target", "cloud");

            data.Add("order_id", plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId.ToString());
            data.Add("create_time", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now));//时间戳
            string imagePath = "";
            if (type == 1)
            {
                imagePath = Park_common.config.ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
            }
            else
            {
                imagePath = Park_common.config.ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
            }
            string URLLog = " [上传出入场图片] ";
            if (File.Exists(imagePath))
            {
                // content first holds the path, so the log line written below shows the path
                // instead of the image data. It is replaced with the base64 data before sending.
                data.Add("content", imagePath);//内容不同的类型表示不一样的意义
                data.Add("picture_source", "order");//图片来源分类，order表示订单图片，name表示账户头像
                data.Add("car_number", plate.plateNumber);//车牌号
                data.Add("pic_type", "jpg");//图片类型
                data.Add("park_order_type", type == 1 ? "in" : "out");//车场订单类型 in车辆入场，out车辆出场
                data.Add("upload_type", "http");//上传方式，http表示http链接，base64表示直传base64格式
                NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
                // Produces a size-limited thumbnail as a data URI. The prefix removal below
                // expects exactly the "data:image/jpg;base64," form; any other prefix would stay
                // in content.
                string thumImageToBase64_LimitSize = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(imagePath, 140);
                string imageBase64 = thumImageToBase64_LimitSize.Replace(@"data:image/jpg;base64,", "");
                data["content"] = imageBase64;
                string resultJson2 = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(data), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));

                NetWorkLog.Save("收到泊链服务端数据：" + URLLog + resultJson2);
            }
            else
            {
                NetWorkLog.Save("发送泊链服务端数据：" + URLLog + "文件不存在：" + imagePath);
            }
            #endregion
        }
        #endregion

        #region 上传图片

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="ImageUrl">图片路径</param>
        /// <param name="uuid">图片标识</param>
        public static void UploadImage(string ImageUrl, string uuid)
        {
            // Sends an arbitrary image file as a capture picture tagged with uuid and no order id.
            // The full image is re-encoded as JPEG instead of being shrunk into a thumbnail.
            if (string.IsNullOrEmpty(Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key))
            {
                return;//不上传
            }
            #region 上传service_data
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("service_name", "upload_carpic");
            data.Add("data_target", "cloud");

            data.Add("create_time", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now));//时间戳
            string imagePath = ImageUrl;
            string URLLog = " [上传出入场图片] ";
            if (File.Exists(imagePath))
            {
                data.Add("content", imagePath);//内容不同的类型表示不一样的意义
                data.Add("picture_source", "capture");//图片来源分类
                data.Add("pic_type", "jpg");//图片类型
                data.Add("upload_type", "http");//上传方式，http表示http链接，base64表示直传base64格式

                data.Add("uuid", uuid);
                NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
                // Returns an empty string when the file cannot be decoded, and that empty content
                // is still sent.
                string imageBase64 = ImageToBase64(imagePath);
                data["content"] = imageBase64;
                string resultJson = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(data), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));
                NetWorkLog.Save("收到泊链服务端数据：" + URLLog + resultJson);
            }
            else
            {
                NetWorkLog.Save("发送泊链服务端数据：" + URLLog + "文件不存在：" + imagePath);
            }
            #endregion
        }

        #endregion

        #region 获取支付方式是否免密

        /// <summary>
        /// Queries the pay status of one order and plate without checking public_key and without
        /// encryption. It returns null when the reply is empty or does not deserialize into
        /// BoLianGetPayStatu.
        /// </summary>
        public static BoLianGetPayStatu GetPayStatus(long inParkID, string plateNumber, DateTime InTime)
        {
            #region 上传service_data
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("service_name", "pay_status");

            // Uses the shared order-id formula, so InTime and inParkID must be the same values
            // used for the entry upload.
            data.Add("order_id", InTime.ToString("yyyyMMddHHmmss") + "_" + inParkID.ToString());
            data.Add("car_number", plateNumber);//带色牌

            string URLLog = "获取车牌是否支持免密和SDK心跳";
            NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
            string resultJson = UploadUtilNet.GetPayStatus(JsonConvert.SerializeObject(data));
            NetWorkLog.Save("收到泊链服务端数据：" + URLLog + resultJson);
            #endregion
            if (!string.IsNullOrEmpty(resultJson))
            {
                try
                {
                    BoLianGetPayStatu payStatu = JsonConvert.DeserializeObject<BoLianGetPayStatu>(resultJson);
                    return payStatu;
                }
                catch (Exception) { }
            }
            return null;
        }

        #endregion

        #region 上传车型信息

        /// <summary>
        /// 上传车型信息
        /// </summary>
        public static void UploadCarType()
        {
            // Sends each car type not yet marked upload_yun as one upload_car_type service record,
            // with a 500 ms pause between types.
            if (string.IsNullOrEmpty(Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key))
            {
                return;//不上传
            }
            DataTable dt = null;
            try
            {
                // The query skips ids of 0 or less and id 30000. Any query error leaves dt null
                // and sends nothing.
                dt = DBHelper.ExecuteDataTable("select * from V_Park_AuthType where id>0 and id!=30000 and (upload_yun=0  or upload_yun is null)");
            }
            catch (Exception) { }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int id = 0;
                    int.TryParse(dt.Rows[i]["id"].ToString(), out id);
                    long cOrder = 0;
                    long.TryParse(dt.Rows[i]["cOrder"].ToString(), out cOrder);
                    int isDel = 0;
                    int.TryParse(dt.Rows[i]["isDel"].ToString(), out isDel);

                    #region 上传service_data
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("service_name", "upload_car_type");
                    data.Add("data_target", "cloud");

                    data.Add("car_type_id", id.ToString());//车型ID
                    data.Add("name", dt.Rows[i]["cName"].ToString());//车型描述
                    // create_time is the moment of sending, not when the type was created.
                    data.Add("create_time", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now));//描述文案
                    data.Add("sort", cOrder);//月租车排序
                    int operate_type = 1;
                    if (isDel == 1)
                    {
                        operate_type = 3;//删除
                    }
                    else
                    {
                        operate_type = 1;//新增
                    }
                    data.Add("operate_type", operate_type);

                    string URLLog = " [上传车型信息] ";
                    NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
                    string resultJson = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(data), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));

                    #endregion
                    Park_common.unit.DateUtil.Delay(500);
                }
            }
        }

        #endregion

        #region 上传月租标准

        /// <summary>
        /// 上传月租标准
        /// </summary>
        public static void upload_month_card()
        {
            // Sends each monthly package not yet marked upload_yun as one upload_month_card
            // service record, with a 500 ms pause between packages.
            if (string.IsNullOrEmpty(Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key))
            {
                return;//不上传
            }
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_PlateStandard where 1=1  and (upload_yun=0 or  upload_yun is null)");
            }
            catch (Exception) { }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    int id = 0;
                    int.TryParse(dt.Rows[i]["id"].ToString(), out id);
                    int isDel = 0;
                    int.TryParse(dt.Rows[i]["isDel"].ToString(), out isDel);
                    decimal pMoney = 0;
                    decimal.TryParse(dt.Rows[i]["pMoney"].ToString(), out pMoney);
                    #region 上传service_data
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("service_name", "upload_month_card");
                    data.Add("data_target", "cloud");

                    data.Add("package_id", id.ToString());//车型ID
                    data.Add("name", dt.Rows[i]["pName"].ToString());//车型描述
                    // The price keeps the scale parsed from the table. pMoney "300.50" with unit
                    // "月" gives "300.50元/月", and the unit column also fills period.
                    data.Add("describe", Math.Round(pMoney, 2) + "元/" + dt.Rows[i]["unit"].ToString());//描述文案
                    // Sent as a JSON number, not as a string like the money fields in order
                    // uploads.
                    data.Add("price", Math.Round(pMoney, 2));//价格 单位 元
                    data.Add("car_type", 1);//车型，当前1-月租车、2-过夜车、余额车3-不支持
                    data.Add("period", dt.Rows[i]["unit"].ToString());//有效期文案 ，当前1-月租车、2-过夜车 固定传入月
                    // Deletions carry operate_type 3 and no create_time; additions carry the
                    // current time and operate_type 1.
                    if (isDel == 1)
                    {
                        data.Add("operate_type", 3);//删除
                    }
                    else
                    {
                        data.Add("create_time", Park_common.unit.DateUtil.GetTimeSpan(DateTime.Now));//时间戳
                        data.Add("operate_type", 1);//新增
                    }

                    string URLLog = " [上传月租标准] ";
                    NetWorkLog.Save("发送泊链服务端数据：" + URLLog + JsonConvert.SerializeObject(data));
                    string resultJson = UploadUtilNet.UploadData(Sign_BL.GetEncryptedMsg(JsonConvert.SerializeObject(data), Park_common.entity.otherPay.bolian.BoLianYunInfo.public_key));

                    #endregion
                    Park_common.unit.DateUtil.Delay(500);
                }
            }
        }

        #endregion

        #region 根据Path获取图片Base64数据

        /// <summary>
        /// Re-encodes any readable image file as JPEG and returns it as base64 without a data URI
        /// prefix. Any failure returns an empty string.
        /// </summary>
        private static string ImageToBase64(string fileFullName)
        {
            MemoryStream ms = new MemoryStream();
            try
            {
                // The file is read fully into memory before decoding, so the Bitmap does not keep
                // the file open.
                Bitmap bmp = new Bitmap(new MemoryStream(File.ReadAllBytes(fileFullName)));
                bmp.Save(ms, ImageFormat.Jpeg);
                byte[] arr = new byte[ms.Length];
                ms.Position = 0;
                // Copies the whole encoded stream, from the start, into an array sized to its
                // length.
                ms.Read(arr, 0, (int)ms.Length);
                bmp.Dispose();
                return Convert.ToBase64String(arr);
            }
            catch (Exception)
            {
                return "";
            }
            finally
            {
                ms.Close();
                ms.Dispose();
            }
        }

        #endregion

        #region oss或pas

        /// <summary>
        /// Returns a url for an image. It first asks OssUtil, then falls back to a signed multipart
        /// upload. An empty string means both failed.
        /// </summary>
        private static string GetImgHttpUrl(string fileUrl, string fileName, string plateNumber, string passTime, long passNum, int fileType, string capture_order)
        {
            // passTime must be the 14-digit yyyyMMddHHmmss form; it is rewritten as "yyyy-MM-dd
            // HH:mm:ss". A shorter string makes Substring throw, and the result is parsed with the
            // current culture.
            passTime = passTime.Substring(0, 4) + "-" + passTime.Substring(4, 2) + "-" + passTime.Substring(6, 2) + " " + passTime.Substring(8, 2) + ":" + passTime.Substring(10, 2) + ":" + passTime.Substring(12, 2);
            DateTime passTime2;
            DateTime.TryParse(passTime, out passTime2);
            Park_charge.otherPay.oss.entity.OSSImageInfo oSS2 = Park_charge.otherPay.oss.OssUtil.GetImageIDByOss(parkId.ToString(), fileUrl, fileName, plateNumber, passTime2);
            if (oSS2 != null)
            {
                return oSS2.httpUrl;
            }
            else
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("service_name", "upFile");

                // Uses the fixed parkId constant, not BoLianYunInfo.ParkID.
                data.Add("park_id", parkId);

                data.Add("fileName", fileName);
                data.Add("plateNumber", plateNumber);
                data.Add("passTime", passTime);
                data.Add("capture_order", capture_order);
                data.Add("passNum", passNum);
                data.Add("fileType", fileType);
                // The signature covers the dictionary as built so far, and sign is added only
                // afterwards, so it is not part of its own input.
                string sing2 = Park_charge.otherPay.pas.Sign_Pas.CreateSign(data, "YOUR_PAS_SIGN_KEY");
                data.Add("sign", sing2);

                string URLLog = " [上传图片] ";

                string postData = JsonConvert.SerializeObject(data);
                NetWorkLog.Save("发送PAS服务端数据：" + URLLog + postData);

                // The file's own name is sent as the multipart file name, while fileName travels
                // in the signed fields.
                FileInfo fileinfo = new FileInfo(fileUrl);
                //文件url的绝对地址，文件file的名字
                string returnvalue = Park_charge.unit.HttpUtil.HttpUploadFile("http://parking.example/parkServer/v2/api/uploadImage",
                      fileUrl, fileinfo.Name, data, Encoding.UTF8);

                NetWorkLog.Save("收到PAS服务端数据：" + URLLog + returnvalue);

                string url360360 = "";

                if (!string.IsNullOrEmpty(returnvalue))
                {
                    JObject jo = null;
                    try
                    {
                        jo = (JObject)JsonConvert.DeserializeObject(returnvalue);
                    }
                    catch (Exception ex)
                    {

                        Park_common.logs.Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + returnvalue);
                    }
                    if (jo != null)
                    {
                        if (jo.ContainsKey("code"))
                        {
                            string state = jo.GetValue("code").ToString();

                            // Only code "1" with a url key yields a result. Any other reply, or a
                            // parse failure logged through Park_common.logs.Log, returns an empty
                            // string.
                            if ("1".Equals(state))//发送成功
                            {
                                if (jo.ContainsKey("url"))
                                {
                                    url360360 = jo.GetValue("url").ToString();
                                    // Removes the style query string from the returned url; a url
                                    // without it is unchanged.
                                    url360360 = url360360.Replace("?x-oss-process=style/small", "");
                                }
                            }
                        }
                    }
                }
                return url360360;
            }
        }

        #endregion
    }
}
