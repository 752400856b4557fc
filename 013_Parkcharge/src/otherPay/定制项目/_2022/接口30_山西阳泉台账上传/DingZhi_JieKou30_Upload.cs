/*
 * Exchanges parking data with a remote ledger platform. Most requests follow the same steps:
 * fields go into a dictionary, DingZhi_JieKou30_Sign.CreateSign signs them, and the JSON is
 * AES-encrypted with a session key and POSTed with a Token header. Each reply is AES-decrypted and
 * checked for a code of "1" and a data object. GetApiToken has to succeed first, because it stores
 * the token and the session secretKey that every other method checks before doing anything, and
 * GetToken re-runs it once its two-hour expiry has passed. Static fields hold state shared between
 * calls: the cached barrier table, the latest control status and strategy, and the counter behind
 * passage-record ids. Vehicle, passage, supplement and video uploads first send local images or
 * video through UploadFile, then put the returned uid into their own request and write upload
 * flags back through DBHelper.
 */
using Park_common.unit;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

namespace Park_charge.otherPay.定制项目._2022.接口30_山西阳泉台账上传
{
    /// <summary>
    /// Static client for one platform. Every method reads ParkConfig for the enterprise code,
    /// endpoint base address and keys. The methods share the token, session key and caches below,
    /// so they only work after a successful login.
    /// </summary>
    class DingZhi_JieKou30_Upload
    {
        /// <summary>
        /// Marker that UploadInOutData appends to the upload_third column of entry and exit
        /// records. The update adds to whatever the column already holds (ISNULL turns a null
        /// column into ''), so markers written for other interfaces stay in place.
        /// </summary>
        public const string indexStr = "{dz30}";
        /// <summary>
        /// Starts at DateTime.MinValue, so the first GetToken call always logs in. Each successful
        /// login moves it to two hours after the reply was received. A failed login leaves it
        /// unchanged, so the next GetToken call tries again.
        /// </summary>
        private static DateTime expiryDate = DateTime.MinValue;
        /// <summary>
        /// Session token sent as the Token header. It is null until the first successful login, and
        /// GetToken returns it even when a refresh has just failed, so callers may send a missing
        /// or expired token.
        /// </summary>
        private static string token1 = null;
        /// <summary>
        /// Session AES key, hex-decoded from the login reply. Every method except GetApiToken
        /// returns early while it is null or empty, so nothing is uploaded or fetched until a login
        /// has stored it.
        /// </summary>
        private static string secretKey = null;

        /// <summary>
        /// Latest control state read from the /network replies. UploadDeviceStatus builds a new
        /// instance for each barrier row whose reply succeeds, so readers see the result for the
        /// last such row. It stays null until the first success.
        /// </summary>
        public static ControlInfo30 controlInfo = null;

        /// <summary>
        /// Latest control strategy. getLevel creates it once and then overwrites its fields in
        /// place on each successful /strategy reply.
        /// </summary>
        public static LevelInfo levelInfo = null;

        /// <summary>
        /// Barrier rows, loaded by UploadChannel and then walked by UploadDeviceStatus. It stays
        /// null until a query succeeds. An empty result still counts as loaded, so no further load
        /// is attempted.
        /// </summary>
        private static DataTable dataTable = null;

        /// <summary>
        /// Running number used as the last five digits of passage-record ids. It is incremented
        /// before use, so the first record after process start gets 2.
        /// </summary>
        public static long idIndex = 1;

        /// <summary>
        /// 获取Token
        /// </summary>
        /// <returns></returns>
        private static string GetToken()
        {
            // A token is refreshed only when the local clock reaches the stored expiry. A
            // server-side expiry that comes earlier is not detected here.
            if (DateTime.Now >= expiryDate)
            {
                // Passing 1 skips the barrier upload, strategy fetch and blacklist pull that a
                // first login does, but a successful refresh still sends device status. That
                // status call comes back through GetToken, which then returns at once because the
                // expiry has just moved two hours ahead.
                GetApiToken(1);
            }
            // Returns the current token even if the refresh above failed, so callers get the
            // previous token or null.
            return token1;
        }

        /// <summary>
        /// 获取获取接口授权Token
        /// </summary>
        public static void GetApiToken(int t)
        {
            // Without an enterprise code no login is attempted, and the token, key and expiry keep
            // their previous values.
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode))
            {
                NetWorkLog.Save("企业编号未获取到，无法执行上传程序");
                return;
            }
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
            dataDic.Add("appid", ParkConfig.ParkServer_DingZhi_JieKou30_appId);
            // The signature is computed over the fields added so far and is added last, so it
            // covers exactly enterpriseCode and appid. Every other request builder follows the
            // same order: any field added after "sign" would not be signed.
            dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
            string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
            string logStr = " [获取Token] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/token";
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
            dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
            // The configured initial key is used only for this login exchange, both to encrypt the
            // request and to decrypt the reply. All later requests use the session secretKey taken
            // from the login reply.
            string initKey = ParkConfig.ParkServer_DingZhi_JieKou30_secretKey;
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}初始秘钥已读取");
            // The configured key is hex text. It is decoded to a string with Encoding.Default
            // before it is used as the AES key.
            initKey = DingZhi_JieKou30_Sign.ToStringFromHexString(initKey, Encoding.Default);  ///16进制解码
            dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, initKey);
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|加密数据：{dataStr}");
            // An empty token makes PostByJson leave out the Token header, since this call is what
            // issues the token.
            string result = PostByJson(url, dataStr, "");
            // A failed POST returns an empty string, which is still passed to AesDecrypt and then
            // parsed like any other reply.
            result = DingZhi_JieKou30_Sign.AesDecrypt(result, initKey);
            NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
            Newtonsoft.Json.Linq.JObject objJson = null;
            try
            {
                // A reply that is not a JSON object, such as an array or plain text, makes the
                // cast or the parse throw. The exception is logged, objJson stays null and the
                // login is abandoned without changing any state.
                objJson = (Newtonsoft.Json.Linq.JObject)(Newtonsoft.Json.JsonConvert.DeserializeObject(result));
            }
            catch (Exception ex)
            {
                NetWorkLog.Save($"解析返回数据异常：{ex.Message}||数据：{result}");
            }

            if (objJson != null && objJson.ContainsKey("code"))
            {
                string code = objJson.GetValue("code").ToString();

                // The code is compared as text, so a numeric 1 and a string "1" in the reply both
                // count as success, because JToken.ToString on the integer 1 gives "1".
                if ("1".Equals(code)
                    && objJson.ContainsKey("data"))
                {
                    Newtonsoft.Json.Linq.JObject obj = null;
                    try
                    {
                        // If data is not an object, the cast fails silently and nothing is stored.
                        obj = (Newtonsoft.Json.Linq.JObject)(objJson.GetValue("data"));
                    }
                    catch (Exception ex)
                    {
                    }
                    if (obj != null)
                    {
                        string token = "";
                        if (obj.ContainsKey("token"))
                        {
                            token = obj.GetValue("token").ToString();
                        }
                        // The token is stored even when the data object has no token key, in which
                        // case it becomes an empty string and later requests go out without a
                        // Token header.
                        token1 = token;
                        secretKey = "";
                        if (obj.ContainsKey("secretKey"))
                        {
                            secretKey = obj.GetValue("secretKey").ToString();
                        }
                        // The session key arrives as hex text and is decoded the same way as the
                        // initial key before every request uses it.
                        secretKey = DingZhi_JieKou30_Sign.ToStringFromHexString(secretKey, Encoding.Default);  ///16进制解码
                        // The lifetime is fixed at two hours from local receipt and is not read
                        // from the reply.
                        expiryDate = DateTime.Now.AddHours(2);

                        // On a first login (t == 0), UploadChannel has to run before
                        // UploadDeviceStatus below, because it loads the barrier table that the
                        // status upload walks. getLevel and blackVehicle then pull the strategy
                        // and the blacklist into local state.
                        if (t == 0)
                        {

                            UploadChannel();
                            getLevel();
                            blackVehicle(1);
                        }
                        // Runs after every successful login, whatever t is. With t == 1 it only
                        // sends something if an earlier call already loaded the barrier table.
                        UploadDeviceStatus();
                    }
                }
            }
        }
        /// <summary>
        /// 上传通道信息
        /// </summary>
        public static void UploadChannel()
        {
            // Needs a completed login, because the request is encrypted with the session key.
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode)
                || string.IsNullOrEmpty(secretKey))
            {
                return;
            }
            // Barriers are uploaded at most once per process. After the table has loaded, later
            // calls return here, and UploadDeviceStatus reuses the same rows.
            if (dataTable != null)
            {
                return;
            }
            try
            {
                // Loads barriers with cCameraState below 3, ordered by cNumber. A query exception
                // is swallowed and leaves dataTable null, so the next call tries again. An empty
                // result sets a non-null table and prevents any further attempt.
                dataTable = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3 order by cNumber");
            }
            catch (Exception ex)
            {
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    int cIOType = 0;
                    int.TryParse(dataTable.Rows[i]["cIOType"].ToString(), out cIOType);
                    string cNumber = dataTable.Rows[i]["cNumber"].ToString();
                    string cName = dataTable.Rows[i]["cName"].ToString();
                    //道闸类型（0：入口道闸；1：出口道闸；2：入口专用出口道闸）

                    Dictionary<string, object> dataDic = new Dictionary<string, object>();
                    dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
                    // Barrier codes are "A" plus the barrier number, with single-digit numbers
                    // padded to two digits: "3" becomes "A03", "12" becomes "A12" and "123" stays
                    // "A123". UploadDeviceStatus, vehicleCheck, UploadInOutData, supplement and
                    // entryVideo build codes the same way, so the platform can match them.
                    dataDic.Add("barrierCode", "A" + (cNumber.Length == 1 ? "0" + cNumber : cNumber));
                    dataDic.Add("barrierName", cName);
                    // The local cIOType is shifted down by one to give the barrier type listed in
                    // the comment above: 1 becomes 0, 2 becomes 1 and 3 becomes 2. A value that
                    // does not parse stays 0 and is sent as -1.
                    dataDic.Add("barrierType", cIOType - 1);
                    dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
                    string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
                    // The token is fetched once per row, so a long loop can refresh it partway
                    // through.
                    string token = GetToken();
                    string logStr = " [道闸信息上传] ";
                    string url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/barrier";
                    NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
                    dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
                    // The reply is only decrypted and logged. A barrier the platform rejects is
                    // not retried, because the table guard above stops later calls.
                    string result = PostByJson(url, dataStr, token);
                    result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
                    NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
                }
            }
        }
        /// <summary>
        /// 联网状态及时间同步(每10分钟1次)
        /// </summary>
        public static void UploadDeviceStatus()
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode)
                || string.IsNullOrEmpty(secretKey))
            {
                return;
            }
            // Sends nothing until UploadChannel has loaded at least one barrier row.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    int cIOType = 0;
                    int.TryParse(dataTable.Rows[i]["cIOType"].ToString(), out cIOType);
                    string cNumber = dataTable.Rows[i]["cNumber"].ToString();
                    string cName = dataTable.Rows[i]["cName"].ToString();
                    Dictionary<string, object> dataDic = new Dictionary<string, object>();
                    dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
                    dataDic.Add("barrierCode", "A" + (cNumber.Length == 1 ? "0" + cNumber : cNumber));
                    dataDic.Add("barrierName", cName);
                    // Barrier, camera and LED status are always reported as "0". No device state
                    // is read.
                    dataDic.Add("barrierStatus", "0");
                    dataDic.Add("licensePlateCameraStatus", "0");
                    dataDic.Add("ledStatus", "0");
                    dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
                    string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
                    string token = GetToken();
                    string logStr = " [联网状态及时间同步] ";
                    string url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/network";
                    NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
                    dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
                    NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|加密数据：{dataStr}");
                    string result = PostByJson(url, dataStr, token);
                    result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
                    NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
                    Newtonsoft.Json.Linq.JObject objJson = null;
                    try
                    {
                        // An unparsable reply for one barrier is logged and skipped, and the loop
                        // moves on to the next row.
                        objJson = (Newtonsoft.Json.Linq.JObject)(Newtonsoft.Json.JsonConvert.DeserializeObject(result));
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save($"解析返回数据异常：{ex.Message}||数据：{result}");
                    }
                    if (objJson != null && objJson.ContainsKey("code"))
                    {
                        string code = objJson.GetValue("code").ToString();

                        if ("1".Equals(code)
                            && objJson.ContainsKey("data"))
                        {
                            Newtonsoft.Json.Linq.JObject obj = null;
                            try
                            {
                                obj = (Newtonsoft.Json.Linq.JObject)(objJson.GetValue("data"));
                            }
                            catch (Exception ex)
                            {
                            }
                            if (obj != null)
                            {
                                // A fresh instance is assigned for each successful reply, so after
                                // the loop controlInfo holds the reply for the last barrier that
                                // succeeded. A failed reply leaves the previous instance in place.
                                controlInfo = new ControlInfo30();
                                string controlStatus = "";
                                if (obj.ContainsKey("controlStatus"))
                                {
                                    controlStatus = obj.GetValue("controlStatus").ToString();
                                }
                                int ctl = 0;
                                // A missing or non-numeric controlStatus gives 0, so control
                                // counts as inactive.
                                int.TryParse(controlStatus, out ctl);

                                string serverTime = "";
                                if (obj.ContainsKey("serverTime"))
                                {
                                    serverTime = obj.GetValue("serverTime").ToString();
                                }
                                DateTime stime = DateTime.MinValue;
                                // If serverTime does not parse, stime stays DateTime.MinValue.
                                DateTime.TryParse(serverTime, out stime);
                                // The local clock is set from the raw server text whenever it is
                                // non-empty, even if the DateTime parse above failed.
                                if (!string.IsNullOrEmpty(serverTime))
                                {
                                    ComputerDate.SetLocalTimeByStr(serverTime);
                                }
                                controlInfo.controlStatus = ctl;
                                controlInfo.serverTime = stime;

                                // Level, LED text and the time window are read only when
                                // controlStatus is 1. Otherwise they keep their defaults of 0,
                                // null and DateTime.MinValue.
                                if (controlInfo.controlStatus == 1)
                                {
                                    string level = "";
                                    if (obj.ContainsKey("level"))
                                    {
                                        level = obj.GetValue("level").ToString();
                                    }
                                    if (!string.IsNullOrEmpty(level))
                                    {
                                        // Refreshes the strategy before this reply's level is
                                        // stored. Because getLevel also calls getproject and
                                        // violateVehicle, each barrier that reports active control
                                        // with a level causes three more requests.
                                        getLevel();

                                        int v = 0;
                                        // A non-numeric level is stored as 0.
                                        int.TryParse(level, out v);
                                        string led = "";
                                        if (obj.ContainsKey("led"))
                                        {
                                            led = obj.GetValue("led").ToString();
                                        }
                                        string beginTime = "";
                                        if (obj.ContainsKey("beginTime"))
                                        {
                                            beginTime = obj.GetValue("beginTime").ToString();
                                        }
                                        DateTime btime = DateTime.MinValue;
                                        // A begin or end time that does not parse stays
                                        // DateTime.MinValue.
                                        DateTime.TryParse(beginTime, out btime);
                                        string endTime = "";
                                        if (obj.ContainsKey("endTime"))
                                        {
                                            endTime = obj.GetValue("endTime").ToString();
                                        }
                                        DateTime etime = DateTime.MinValue;
                                        DateTime.TryParse(endTime, out etime);
                                        controlInfo.level = v;
                                        controlInfo.led = led;
                                        controlInfo.beginTime = btime;
                                        controlInfo.endTime = etime;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 上传车辆入场信息
        /// </summary>
        public static void UploadVehicle()
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode)
                || string.IsNullOrEmpty(secretKey))
            {
                return;
            }
            // This local table hides the static barrier cache, so the barrier rows are not touched
            // here.
            DataTable dataTable = null;
            try
            {
                // Each call handles at most the 100 newest rows not yet sent (upload_yun null or
                // 0). Older rows wait for later calls.
                dataTable = DBHelper.ExecuteDataTable("select Top 100 * from Sys_Park_Plate_Parameter where (upload_yun is null or upload_yun=0) order by createTime desc");
            }
            catch (Exception ex)
            {
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Dictionary<string, object> dataDic = new Dictionary<string, object>();
                    dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
                    string plateNo = dataTable.Rows[i]["plateNumber"].ToString();
                    dataDic.Add("plateNo", plateNo);
                    string plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    // Plate colour text is mapped to the platform's codes 0 to 4. Any other text,
                    // including an empty value, becomes "5".
                    switch(plateColor)
                    {
                        case "蓝色":
                            dataDic.Add("plateColor", "0");
                            break;
                        case "黄色":
                            dataDic.Add("plateColor", "1");
                            break;
                        case "白色":
                            dataDic.Add("plateColor", "2");
                            break;
                        case "黑色":
                            dataDic.Add("plateColor", "3");
                            break;
                        case "新能源":
                            dataDic.Add("plateColor", "4");
                            break;
                        default:
                            dataDic.Add("plateColor", "5");
                            break;
                    }
                    // Every vehicle is sent with type "H". The vehicle type is not read from the
                    // row.
                    dataDic.Add("vehicleType", "H");
                    string fuelType = dataTable.Rows[i]["fuelType"].ToString();
                    // Fuel text is mapped to the platform's letter codes. Text that matches none
                    // of the cases, including an empty value, becomes "Z". The same mapping is
                    // repeated for the second request further down, so both switches have to be
                    // changed together.
                    switch (fuelType)
                    {
                        case "汽油":
                            dataDic.Add("fuelType", "A");
                            break;
                        case "柴油":
                            dataDic.Add("fuelType", "B");
                            break;
                        case "混合油":
                            dataDic.Add("fuelType", "C");
                            break;
                        case "天然气":
                            dataDic.Add("fuelType", "D");
                            break;
                        case "液化石油气":
                            dataDic.Add("fuelType", "E");
                            break;
                        case "甲醇":
                            dataDic.Add("fuelType", "F");
                            break;
                        case "乙醇":
                            dataDic.Add("fuelType", "L");
                            break;
                        case "太阳能":
                            dataDic.Add("fuelType", "M");
                            break;
                        case "电":
                            dataDic.Add("fuelType", "N");
                            break;
                        case "混合动力":
                            dataDic.Add("fuelType", "O");
                            break;
                        case "氢":
                            dataDic.Add("fuelType", "P");
                            break;
                        case "生物燃料":
                            dataDic.Add("fuelType", "Q");
                            break;
                        case "无（限全挂车等无动力）":
                            dataDic.Add("fuelType", "Y");
                            break;
                        default:
                            dataDic.Add("fuelType", "Z");
                            break;
                    }
                    dataDic.Add("vin", dataTable.Rows[i]["carVinNum"].ToString());
                    dataDic.Add("engineNo", dataTable.Rows[i]["engineNum"].ToString());//发动机号
                    string useCharacter = dataTable.Rows[i]["useCharacter"].ToString();
                    // Two case labels contain a trailing tab, so stored values that end in a tab
                    // are matched as well. Unlisted text becomes "F".
                    switch(useCharacter)
                    {
                        case "非营运":
                            dataDic.Add("useCharacter", "A");
                            break;
                        case "营转非":
                            dataDic.Add("useCharacter", "B");
                            break;
                        case "货运":
                            dataDic.Add("useCharacter", "C");
                            break;
                        case "租赁\t":
                        case "租赁货运":
                            dataDic.Add("useCharacter", "D");
                            break;
                        case "危险品运输\t":
                        case "危险废物运输":
                            dataDic.Add("useCharacter", "E");
                            break;
                        default:
                            dataDic.Add("useCharacter", "F");
                            break;
                    }
                    dataDic.Add("ownerName", dataTable.Rows[i]["ownerName"].ToString());
                    dataDic.Add("address", dataTable.Rows[i]["userAddress"].ToString());
                    dataDic.Add("vehicleModel", dataTable.Rows[i]["vehicleModel"].ToString());
                    // Hyphens are removed from the column's text, so "yyyy-MM-dd" becomes
                    // "yyyyMMdd". Any other part of the text, such as a time, is sent unchanged.
                    dataDic.Add("registerDate", dataTable.Rows[i]["registeredTime"].ToString().Replace("-",""));
                    dataDic.Add("issueDate", dataTable.Rows[i]["issueDate"].ToString().Replace("-", ""));
                    string emissionRank = dataTable.Rows[i]["paiFangDuan"].ToString();
                    // Emission stage text is mapped to "1" through "6" or "D". Anything else
                    // becomes "X". The second request below repeats this switch.
                    switch(emissionRank)
                    {
                        case "国1":
                            dataDic.Add("emissionRank", "1");
                            break;
                        case "国2":
                            dataDic.Add("emissionRank", "2");
                            break;
                        case "国3":
                            dataDic.Add("emissionRank", "3");
                            break;
                        case "国4":
                            dataDic.Add("emissionRank", "4");
                            break;
                        case "国5":
                            dataDic.Add("emissionRank", "5");
                            break;
                        case "国6":
                            dataDic.Add("emissionRank", "6");
                            break;
                        case "电动":
                            dataDic.Add("emissionRank", "D");
                            break;
                        default:
                            dataDic.Add("emissionRank", "X");
                            break;
                    }
                    string drivingLicensePhotos = "";
                    // The image path is ParkImgUrl followed by the stored name. The file name is
                    // the text after the last backslash, or the whole path if there is none,
                    // because LastIndexOf returns -1 and Substring(0) keeps the whole string.
                    string fileUrl = ParkConfig.ParkImgUrl + dataTable.Rows[i]["driverCardImage"].ToString();
                    string fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
                    // A missing file sends an empty photo id. If the file exists, UploadFile sends
                    // it and then deletes it, so the uid kept here is the only reference left.
                    if (File.Exists(fileUrl))
                    {
                        drivingLicensePhotos = UploadFile(fileUrl, fileName, 0);
                    }
                    dataDic.Add("drivingLicensePhotos", drivingLicensePhotos);

                    string boardListPhotos = "";
                    fileUrl = ParkConfig.ParkImgUrl + dataTable.Rows[i]["driverCardImage2"].ToString();
                    fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
                    if (File.Exists(fileUrl))
                    {
                        boardListPhotos = UploadFile(fileUrl, fileName, 0);
                    }
                    dataDic.Add("boardListPhotos", boardListPhotos);

                    // Signed after both photo ids are added, so the signature covers them.
                    dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
                    string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
                    string token = GetToken();
                    string logStr = " [车辆基本信息上传] ";
                    string url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/entryVehicle";
                    NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
                    dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
                    NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|加密数据：{dataStr}");
                    string result = PostByJson(url, dataStr, token);
                    result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
                    NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
                    Newtonsoft.Json.Linq.JObject objJson = null;
                    try
                    {
                        objJson = (Newtonsoft.Json.Linq.JObject)(Newtonsoft.Json.JsonConvert.DeserializeObject(result));
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save($"解析返回数据异常：{ex.Message}||数据：{result}");
                    }

                    if (objJson != null && objJson.ContainsKey("code"))
                    {
                        // The row is flagged as sent once the reply carries any code, before the
                        // code is checked. Rows the platform rejects are therefore not sent again.
                        // Rows with no readable reply keep upload_yun 0 and come back in a later
                        // batch.
                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate_Parameter set upload_yun=1 where id=" + dataTable.Rows[i]["id"].ToString());
                        string code = objJson.GetValue("code").ToString();
                        // The in-plant transport record is sent only after the base vehicle record
                        // was accepted.
                        if ("1".Equals(code))
                        {
                            dataDic.Clear();
                            dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
                            // Unlike the first request, this one includes the green number and
                            // leaves out the owner address, model and use character.
                            dataDic.Add("greenNumber", dataTable.Rows[i]["greenNum"].ToString());
                            dataDic.Add("plateNo", plateNo);
                            switch (fuelType)
                            {
                                case "汽油":
                                    dataDic.Add("fuelType", "A");
                                    break;
                                case "柴油":
                                    dataDic.Add("fuelType", "B");
                                    break;
                                case "混合油":
                                    dataDic.Add("fuelType", "C");
                                    break;
                                case "天然气":
                                    dataDic.Add("fuelType", "D");
                                    break;
                                case "液化石油气":
                                    dataDic.Add("fuelType", "E");
                                    break;
                                case "甲醇":
                                    dataDic.Add("fuelType", "F");
                                    break;
                                case "乙醇":
                                    dataDic.Add("fuelType", "L");
                                    break;
                                case "太阳能":
                                    dataDic.Add("fuelType", "M");
                                    break;
                                case "电":
                                    dataDic.Add("fuelType", "N");
                                    break;
                                case "混合动力":
                                    dataDic.Add("fuelType", "O");
                                    break;
                                case "氢":
                                    dataDic.Add("fuelType", "P");
                                    break;
                                case "生物燃料":
                                    dataDic.Add("fuelType", "Q");
                                    break;
                                case "无（限全挂车等无动力）":
                                    dataDic.Add("fuelType", "Y");
                                    break;
                                default:
                                    dataDic.Add("fuelType", "Z");
                                    break;
                            }

                            dataDic.Add("vin", dataTable.Rows[i]["carVinNum"].ToString());
                            dataDic.Add("engineNo", dataTable.Rows[i]["engineNum"].ToString());
                            dataDic.Add("registerDate", dataTable.Rows[i]["registeredTime"].ToString().Replace("-", ""));
                            // The issueDate column is sent here as productDate, while the first
                            // request sends it as issueDate.
                            dataDic.Add("productDate", dataTable.Rows[i]["issueDate"].ToString().Replace("-", ""));
                            switch (emissionRank)
                            {
                                case "国1":
                                    dataDic.Add("emissionRank", "1");
                                    break;
                                case "国2":
                                    dataDic.Add("emissionRank", "2");
                                    break;
                                case "国3":
                                    dataDic.Add("emissionRank", "3");
                                    break;
                                case "国4":
                                    dataDic.Add("emissionRank", "4");
                                    break;
                                case "国5":
                                    dataDic.Add("emissionRank", "5");
                                    break;
                                case "国6":
                                    dataDic.Add("emissionRank", "6");
                                    break;
                                case "电动":
                                    dataDic.Add("emissionRank", "D");
                                    break;
                                default:
                                    dataDic.Add("emissionRank", "X");
                                    break;
                            }
                            // Reuses the uids from the first request. The local images were
                            // already deleted by UploadFile, so they could not be uploaded again.
                            dataDic.Add("drivingLicensePhotos", drivingLicensePhotos);
                            dataDic.Add("boardListPhotos", boardListPhotos);
                            dataDic.Add("ownerName", dataTable.Rows[i]["ownerName"].ToString());
                            dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
                            dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
                            token = GetToken();
                            logStr = " [场内运输车辆基本信息上传] ";
                            url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/factoryVehicle";
                            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
                            dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
                            // The reply is only logged. The row is already flagged, so a rejection
                            // of this second request is not retried.
                            result = PostByJson(url, dataStr, token);
                            result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
                            NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 数据管控校验结果返回
        /// </summary>
        public static ControlVehicle vehicleCheck(string plateNumber, string plateColor, string cNumber)
        {
            // A null return covers three cases: not logged in, a failed or rejected reply, and a
            // reply without a vehicle result.
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode)
                || string.IsNullOrEmpty(secretKey))
            {
                return null;
            }
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
            dataDic.Add("barrierCode", "A" + (cNumber.Length == 1 ? "0" + cNumber : cNumber));
            dataDic.Add("licensePlate", plateNumber);
            // plateColor is sent exactly as given, so the caller has to pass the numeric code
            // listed here and not the colour text.
            dataDic.Add("licensePlateColor", plateColor);//0：蓝  1：黄   2:白  3:黑 4:新能源  5:绿
            dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
            string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
            string token = GetToken();
            string logStr = " [车辆通行校验] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/controlVehicle";
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
            dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|加密数据：{dataStr}");
            string result = PostByJson(url, dataStr, token);
            result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
            NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
            Newtonsoft.Json.Linq.JObject objJson = null;
            try
            {
                objJson = (Newtonsoft.Json.Linq.JObject)(Newtonsoft.Json.JsonConvert.DeserializeObject(result));
            }
            catch (Exception ex)
            {
                NetWorkLog.Save($"解析返回数据异常：{ex.Message}||数据：{result}");
            }
            if (objJson != null && objJson.ContainsKey("code"))
            {
                string code = objJson.GetValue("code").ToString();

                if ("1".Equals(code)
                    && objJson.ContainsKey("data"))
                {
                    Newtonsoft.Json.Linq.JObject obj = null;
                    try
                    {
                        obj = (Newtonsoft.Json.Linq.JObject)(objJson.GetValue("data"));
                        // The result has to be the object data.evcVehicleResult. If it is missing,
                        // or any cast fails, obj ends as null and the method returns null.
                        if (obj != null && obj.ContainsKey("evcVehicleResult"))
                        {

                            obj = (Newtonsoft.Json.Linq.JObject)(obj.GetValue("evcVehicleResult"));
                        }
                        else
                        {
                            obj = null;
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    if (obj != null)
                    {
                        // Each field left out of the reply defaults to an empty string before it
                        // is parsed or copied.
                        ControlVehicle controlVehicle = new ControlVehicle();

                        string licensePlate = "";
                        if (obj.ContainsKey("licensePlate"))
                        {
                            licensePlate = obj.GetValue("licensePlate").ToString();
                        }

                        string licensePlateColor = "";
                        if (obj.ContainsKey("licensePlateColor"))
                        {
                            licensePlateColor = obj.GetValue("licensePlateColor").ToString();
                        }

                        string emissionStage = "";
                        if (obj.ContainsKey("emissionStage"))
                        {
                            emissionStage = obj.GetValue("emissionStage").ToString();
                        }

                        string barrierCode = "";
                        if (obj.ContainsKey("barrierCode"))
                        {
                            barrierCode = obj.GetValue("barrierCode").ToString();
                        }

                        string barrierState = "";
                        if (obj.ContainsKey("barrierState"))
                        {
                            barrierState = obj.GetValue("barrierState").ToString();
                        }

                        string controlReason = "";
                        if (obj.ContainsKey("controlReason"))
                        {
                            controlReason = obj.GetValue("controlReason").ToString();
                        }

                        controlVehicle.licensePlate = licensePlate;
                        controlVehicle.licensePlateColor = licensePlateColor;
                        int tmp = 0;
                        // A missing or non-numeric emission stage is stored as 0.
                        int.TryParse(emissionStage, out tmp);
                        controlVehicle.emissionStage = tmp;
                        controlVehicle.barrierCode = barrierCode;
                        int sstate = 0;
                        // A missing or non-numeric barrierState becomes 0, the value the
                        // ControlVehicle field comment lists as allowed to pass.
                        int.TryParse(barrierState, out sstate);
                        controlVehicle.barrierStatus = sstate;
                        controlVehicle.controlReason = controlReason;
                        return controlVehicle;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// 车辆入场记录
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plateInfo, int ioType)
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode)
                || string.IsNullOrEmpty(secretKey))
            {
                return;
            }
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
            // This default is always overwritten by one of the branches below.
            string barrierCode = "1";
            DateTime rtime = DateTime.MinValue;

            string m = "";
            // ioType 1 selects the entry barrier, time and image. Any other value selects the exit
            // side. The same ioType is sent as passageDirection.
            if (ioType == 1)
            {
                barrierCode = plateInfo.InParkControlNumber.ToString();
                rtime = plateInfo.InParkTime;
                m = plateInfo.InParkControlImageNameCopy;
            }
            else
            {
                barrierCode = plateInfo.OutParkControlNumber.ToString();
                rtime = plateInfo.OutParkTime;
                m = plateInfo.OutParkControlImageNameCopy;
            }
            barrierCode = "A" + (barrierCode.Length == 1 ? "0" + barrierCode : barrierCode);
            dataDic.Add("barrierCode", barrierCode);
            // Each call takes the next counter value, whether or not the upload later succeeds.
            idIndex++;
            string curIndex = "" + idIndex;
            // The counter becomes exactly five digits: 8 becomes "00008", and 123456 keeps its
            // last five digits, "23456".
            if (curIndex.Length > 5)
            {
                curIndex = curIndex.Substring(curIndex.Length - 5);
            }
            else
            {
                curIndex = curIndex.PadLeft(5, '0');
            }
            // The id is the first 10 characters of the enterprise code, then the barrier code,
            // then the passage date as yyMMdd (yyyyMMdd without its first two digits), then the
            // five-digit counter. For example, barrier "A03" and counter "00008" give prefix +
            // "A03" + yyMMdd + "00008". An enterprise code shorter than 10 characters makes
            // Substring throw.
            string id = ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode.Substring(0, 10) + barrierCode + rtime.ToString("yyyyMMdd").Substring(2) + curIndex;
            dataDic.Add("id", id);//通行记录主键（上一个工作日最后一条流水之后必须按照顺序生成，主键不可重复，置零后也不可重复） 
            dataDic.Add("licensePlate", plateInfo.plateNumber);
            // Same colour mapping as UploadVehicle. Any colour text not listed becomes "5".
            switch (plateInfo.plateColor)
            {
                case "蓝色":
                    dataDic.Add("licensePlateColor", "0");
                    break;
                case "黄色":
                    dataDic.Add("licensePlateColor", "1");
                    break;
                case "白色":
                    dataDic.Add("licensePlateColor", "2");
                    break;
                case "黑色":
                    dataDic.Add("licensePlateColor", "3");
                    break;
                case "新能源":
                    dataDic.Add("licensePlateColor", "4");
                    break;
                default:
                    dataDic.Add("licensePlateColor", "5");
                    break;
            }
            dataDic.Add("passageTime", rtime.ToString("yyyyMMddHHmmss"));
            //入口（1）出口（2）
            dataDic.Add("passageDirection", ioType);
            //最终车辆是否通过（1：通过  2：未通过）
            dataDic.Add("passageState", plateInfo.inWay == 1 ? "1" : "2");
            // The head photo comes from ParkImgUrl plus the stored copy name. It is uploaded only
            // if the file exists, and UploadFile deletes it afterwards.
            string picUpload = "";
            if (!string.IsNullOrEmpty(m))
            {
                string fileUrl = ParkConfig.ParkImgUrl + m;
                string fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
                if (File.Exists(fileUrl))
                {
                    picUpload = UploadFile(fileUrl, fileName, 0);

                }
            }
            dataDic.Add("headPhoto", picUpload);

            string bodyPhoto = "";
            // monitoringInPic is used as a complete path, without ParkImgUrl in front.
            if (!string.IsNullOrEmpty(plateInfo.monitoringInPic))
            {
                string fileUrl = plateInfo.monitoringInPic;
                string fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
                if (File.Exists(fileUrl))
                {
                    bodyPhoto = UploadFile(fileUrl, fileName, 0);

                }
            }
            // When there is no body photo uid, the head photo uid is sent in its place, so both
            // fields carry the same id.
            dataDic.Add("bodyPhoto", string.IsNullOrEmpty(bodyPhoto) ? picUpload : bodyPhoto);
            // Goods fields are sent only when parameterInfo exists and the goods name for this
            // direction is not empty. The weight is rounded to two decimals and sent as text, so
            // 12.3456 becomes "12.35".
            if (plateInfo.parameterInfo != null)
            {
                string goods = ioType == 1 ? plateInfo.parameterInfo.huowuName : plateInfo.parameterInfo.huowuNameOut;
                if (!string.IsNullOrEmpty(goods))
                {
                    NetWorkLog.Save("运输货物名称:goods");
                    try
                    {
                        dataDic.Add("goods", ioType == 1 ? plateInfo.parameterInfo.huowuName : plateInfo.parameterInfo.huowuNameOut);
                        dataDic.Add("goodsweight", Math.Round((ioType == 1 ? plateInfo.parameterInfo.yslNum : plateInfo.parameterInfo.yslNumOut), 2) + "");
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("parameterInfo:2" + ex.Message);
                    }
                }
                else
                {
                    NetWorkLog.Save("运输货物名称:null");
                }
            }
            else
            {
                NetWorkLog.Save("parameterInfo:null");
            }
            // Signed after the optional goods fields, so those are covered whenever they are
            // present.
            dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
            NetWorkLog.Save("sign");
             string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
            string token = GetToken();
            NetWorkLog.Save("token:" + (string.IsNullOrEmpty(token) ? "空" : "已获取"));
            string logStr = " [车辆通行信息上传] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/entryRecord";
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
            dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|加密数据：{dataStr}");
            string result = PostByJson(url, dataStr, token);
            result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
            NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
            Newtonsoft.Json.Linq.JObject objJson = null;
            try
            {
                objJson = (Newtonsoft.Json.Linq.JObject)(Newtonsoft.Json.JsonConvert.DeserializeObject(result));
            }
            catch (Exception ex)
            {
                NetWorkLog.Save($"解析返回数据异常：{ex.Message}||数据：{result}");
            }
            // The entry or exit record is marked with indexStr as soon as the reply carries any
            // code, whether or not it was accepted. Records with no readable reply stay unmarked.
            if (objJson != null && objJson.ContainsKey("code"))
            {
                if (ioType == 1)
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plateInfo.inParkId);
                else
                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plateInfo.outParkId);

                string code = objJson.GetValue("code").ToString();
                // The in-plant transport record is sent only on success and only when the plate
                // has parameter data.
                if ("1".Equals(code))
                {
                    if (plateInfo.parameterInfo != null)
                    {
                        dataDic.Clear();
                        dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
                        dataDic.Add("barrierCode", barrierCode);
                        // The same id as the passage record links the two uploads.
                        dataDic.Add("id", id);
                        dataDic.Add("vin", plateInfo.parameterInfo != null ? plateInfo.parameterInfo.carVinNum : "");
                        dataDic.Add("greenNumber", plateInfo.parameterInfo != null ? plateInfo.parameterInfo.greenNum : "");
                        dataDic.Add("licensePlate", plateInfo.plateNumber);
                        dataDic.Add("passageTime", rtime.ToString("yyyyMMddHHmmss"));
                        dataDic.Add("passageDirection", ioType);
                        dataDic.Add("passageState", plateInfo.inWay == 1 ? "1" : "2");
                        dataDic.Add("headPhoto", picUpload);
                        dataDic.Add("bodyPhoto", string.IsNullOrEmpty(bodyPhoto) ? picUpload : bodyPhoto);
                        // Unlike the first request, goods and weight are always added here, even
                        // when the goods name is empty.
                        if (plateInfo.parameterInfo != null)
                        {
                            dataDic.Add("goods", ioType == 1 ? plateInfo.parameterInfo.huowuName : plateInfo.parameterInfo.huowuNameOut);
                            dataDic.Add("goodsweight", Math.Round((ioType == 1 ? plateInfo.parameterInfo.yslNum : plateInfo.parameterInfo.yslNumOut), 2) + "");
                        }
                        dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
                        dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
                        token = GetToken();
                        logStr = " [场内运输车辆通行记录] ";
                        url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/factoryRecord";
                        NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
                        dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
                        NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|加密数据：{dataStr}");
                        // The reply is only logged. The record was already marked above, so a
                        // rejection is not retried.
                        result = PostByJson(url, dataStr, token);
                        result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
                        NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
                    }
                }
            }
        }
        /// <summary>
        /// 文件上传
        /// </summary>
        public static string UploadFile(string fileUrl, string fileName, int fileType)
        {
            // Returns an empty uid when not logged in. Callers send that as an empty photo or, in
            // entryVideo, stop.
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode)
                || string.IsNullOrEmpty(secretKey))
            {
                return "";
            }
            NetWorkLog.Save("上传文件：" + fileUrl);
            string fileId = "";
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
            // The value is sent as given. Image callers in this class pass 0, and entryVideo
            // passes 1.
            dataDic.Add("fileType", fileType);//1：视频  2：图片
            // The signature is computed over the plaintext values before they are encrypted below.
            dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
            string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);

            // Each form value is encrypted on its own with the session key and replaces the
            // plaintext in the same dictionary, which then becomes the multipart form fields. The
            // JSON built below is used only for the log line.
            dataDic["enterpriseCode"] = DingZhi_JieKou30_Sign.AesEncrypt(dataDic["enterpriseCode"].ToString(), secretKey);
            dataDic["fileType"] = DingZhi_JieKou30_Sign.AesEncrypt(dataDic["fileType"].ToString(), secretKey);
            dataDic["sign"] = DingZhi_JieKou30_Sign.AesEncrypt(dataDic["sign"].ToString(), secretKey);

            dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
            string token = GetToken();
            string logStr = " [上传文件] ";
            string url0 = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/upload";
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url0}|数据：{dataStr}");
            string fileUrlTmp = fileUrl;
            // The encrypted fields and the file go out as one multipart request. An empty string
            // comes back on a WebException.
            string result = HttpUploadFile(url0, fileUrlTmp, fileName, dataDic, Encoding.UTF8, token);
            result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
            NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
            Newtonsoft.Json.Linq.JObject objJson = null;
            try
            {
                objJson = (Newtonsoft.Json.Linq.JObject)(Newtonsoft.Json.JsonConvert.DeserializeObject(result));
            }
            catch (Exception ex)
            {
                NetWorkLog.Save($"解析返回数据异常：{ex.Message}||数据：{result}");
            }
            if (objJson != null && objJson.ContainsKey("code"))
            {
                string code = objJson.GetValue("code").ToString();
                if ("1".Equals(code)
                    && objJson.ContainsKey("data"))
                {
                    Newtonsoft.Json.Linq.JObject obj = null;
                    try
                    {
                        obj = (Newtonsoft.Json.Linq.JObject)(objJson.GetValue("data"));
                    }
                    catch (Exception ex)
                    {
                    }
                    // The platform's uid for the stored file is the only value returned. A missing
                    // uid leaves the result empty.
                    if (obj != null && obj.ContainsKey("uid"))
                    {
                        string fIdNow = obj.GetValue("uid").ToString();
                        fileId = fIdNow;
                    }
                }
            }
            // The local file is deleted after every attempt, whether the upload succeeded or
            // failed, and deletion errors are ignored. Callers must not need the file after this
            // call.
            try
            {
                File.Delete(fileUrlTmp);
            }
            catch (Exception ex)
            {
            }
            return fileId;
        }
        /// <summary>
        /// 数据交换补偿接口
        /// </summary>
        /// <param name="plateNumber"></param>
        /// <param name="plateColor"></param>
        /// <param name="cNumber"></param>
        public static void supplement(string plateNumber
            , string plateColor
            , string cNumber
            , string vehicleAccessId
            , string headPhoto
            , string bodyPhoto
            , int passageDirection
            , string videoBeginTime
            , string videoEndTime)
        {
            // Not logged in: the call stops with a note in RunLog, where the other methods return
            // silently.
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode)
                || string.IsNullOrEmpty(secretKey))
            {
                RunLog.Save("|接口无效返回");
                return;
            }
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
            dataDic.Add("barrierCode", "A" + (cNumber.Length == 1 ? "0" + cNumber : cNumber));
            dataDic.Add("licensePlate", plateNumber);
            // Only the text "蓝色" gives "0". Every other colour, empty included, is sent as "1".
            dataDic.Add("licensePlateColor", "蓝色".Equals(plateColor) ? "0" : "1");//0：蓝  1：黄   2:白  3:黑 4:新能源  5:绿
            dataDic.Add("id", vehicleAccessId);
            // The passage time is the moment of this call, not the time of the original event.
            dataDic.Add("passageTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
            dataDic.Add("passageDirection", passageDirection + "");
            dataDic.Add("passageState", "2");//最终车辆是否通过（1：通过  2：未通过）
            // The file name is taken after the last backslash, so headPhoto and bodyPhoto must not
            // be null. If the file is missing, the argument's own text is sent in the field. If it
            // exists, it is replaced by the uid, or by an empty string if the upload fails, and
            // the file is deleted.
            string fileUrl = headPhoto;
            string fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
            if (System.IO.File.Exists(fileUrl))
            {
                headPhoto = UploadFile(fileUrl, fileName, 0);
            }
            dataDic.Add("headPhoto", headPhoto);
            fileUrl = bodyPhoto;
            fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
            if (System.IO.File.Exists(fileUrl))
            {
                bodyPhoto = UploadFile(fileUrl, fileName, 0);
            }
            dataDic.Add("bodyPhoto", bodyPhoto);
            dataDic.Add("goods", "");
            // goodsweight goes out as the number 0 here, where UploadInOutData sends a string.
            dataDic.Add("goodsweight", 0);
            dataDic.Add("videoBeginTime", videoBeginTime);
            dataDic.Add("videoEndTime", videoEndTime);
            // The time window runs from now to five seconds later, both taken at the moment of the
            // call.
            dataDic.Add("beginTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
            dataDic.Add("endTime", DateTime.Now.AddSeconds(5).ToString("yyyyMMddHHmmss"));
            dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
            string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
            string token = GetToken();
            string logStr = " [数据补传] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/supplement";
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
            dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|加密数据：{dataStr}");
            // The reply is only logged. Nothing is marked or retried.
            string result = PostByJson(url, dataStr, token);
            result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
            NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
        }

        /// <summary>
        /// 违规视频上传
        /// </summary>
        /// <param name="plateNumber"></param>
        /// <param name="plateColor"></param>
        /// <param name="cNumber"></param>
        public static void entryVideo(string plateNumber
            , string plateColor
            , string cNumber
            , string vehicleAccessId
            , string videoUrl
            , string videoBeginTime
            , string videoEndTime)
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode)
                || string.IsNullOrEmpty(secretKey))
            {
                RunLog.Save("|接口无效返回");
                return;
            }
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
            dataDic.Add("barrierCode", "A" + (cNumber.Length == 1 ? "0" + cNumber : cNumber));
            dataDic.Add("licensePlate", plateNumber);
            // As in supplement, only the text "蓝色" maps to "0" and every other colour to "1".
            dataDic.Add("licensePlateColor", "蓝色".Equals(plateColor) ? "0" : "1");//0：蓝  1：黄   2:白  3:黑 4:新能源  5:绿
            dataDic.Add("vehicleAccessId", vehicleAccessId);
            string fileUrl = videoUrl;
            string fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
            string fileId = "";
            // The video is uploaded with fileType 1 and deleted locally afterwards by UploadFile.
            if (System.IO.File.Exists(fileUrl))
            {
                fileId = UploadFile(fileUrl, fileName, 1);
            }
            // Without a uid, from a missing file or a failed upload, no video record is sent.
            if (string.IsNullOrEmpty(fileId))
            {
                return;
            }
            dataDic.Add("video", fileId);
            dataDic.Add("videoBeginTime", videoBeginTime);
            dataDic.Add("videoEndTime", videoEndTime);
            dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
            string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
            string token = GetToken();
            string logStr = " [违规视频上传] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/entryVideo";
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|vehicleAccessId={vehicleAccessId}|数据：{dataStr}");
            dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|加密数据：{dataStr}");
            string result = PostByJson(url, dataStr, token);
            result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
            NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
        }

        /// <summary>
        /// 获取黑名单车辆
        /// </summary>
        public static void blackVehicle(int pageNo)
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode)
                || string.IsNullOrEmpty(secretKey))
            {
                return;
            }
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
            // The page size of 20 must match the divisor used below to count pages.
            dataDic.Add("pageNo", pageNo);
            dataDic.Add("pageSize", 20);
            dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
            string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
            string token = GetToken();
            string logStr = " [获取黑名单车辆] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/blackVehicle";
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
            dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|加密数据：{dataStr}");
            string result = PostByJson(url, dataStr, token);
            result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
            NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
            Newtonsoft.Json.Linq.JObject objJson = null;
            try
            {
                objJson = (Newtonsoft.Json.Linq.JObject)(Newtonsoft.Json.JsonConvert.DeserializeObject(result));
            }
            catch (Exception ex)
            {
                NetWorkLog.Save($"解析返回数据异常：{ex.Message}||数据：{result}");
            }
            if (objJson != null && objJson.ContainsKey("code"))
            {
                string code = objJson.GetValue("code").ToString();

                if ("1".Equals(code)
                    && objJson.ContainsKey("data"))
                {
                    Newtonsoft.Json.Linq.JObject obj = null;
                    try
                    {
                        obj = (Newtonsoft.Json.Linq.JObject)(objJson.GetValue("data"));
                    }
                    catch (Exception ex)
                    {
                    }
                    if (obj != null)
                    {
                        string sTotal = "";
                        if (obj.ContainsKey("total"))
                        {
                            sTotal = obj.GetValue("total").ToString();
                        }
                        long total = 0;
                        long.TryParse(sTotal, out total);
                        if (total > 0)
                        {
                            // The page count is the total divided by 20, rounded up: 45 gives 2
                            // full pages plus a remainder of 5, so 3 pages.
                            int pnTotal = (int)(total / 20);
                            if ((total % 20) > 0)
                            {
                                pnTotal++;
                            }
                            Newtonsoft.Json.Linq.JArray objArray = null;
                            try
                            {
                                // If list is missing or not an array, this page adds no plates,
                                // but the recursion below still asks for the next page.
                                objArray = (Newtonsoft.Json.Linq.JArray)(obj.GetValue("list"));
                            }
                            catch (Exception ex)
                            {

                            }
                            if (objArray != null && objArray.Count > 0)
                            {
                                for (int i = 0; i < objArray.Count; i++)
                                {
                                    Newtonsoft.Json.Linq.JObject nObj = null;
                                    try
                                    {
                                        nObj = (Newtonsoft.Json.Linq.JObject)(objArray[i]);
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    if (nObj != null)
                                    {
                                        string plateno = "";
                                        if (nObj.ContainsKey("plateno"))
                                        {
                                            plateno = nObj.GetValue("plateno").ToString();
                                        }
                                        if (!string.IsNullOrEmpty(plateno))
                                        {
                                            // Doubling single quotes keeps a plate that contains
                                            // one inside the SQL string literal.
                                            string safePlateno = plateno.Replace("'", "''");
                                            // Existing rows for the plate are deleted first, so
                                            // the count that follows finds none and the plate is
                                            // inserted again with the platform remark and a fresh
                                            // GetDate time. Any local remark for a listed plate is
                                            // replaced.
                                            DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + safePlateno + "'");
                                            if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + safePlateno + "'") <= 0)
                                            {
                                                DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('" + safePlateno + "','监管平台黑名单','监管平台',GetDate())");
                                            }
                                        }
                                    }
                                }
                            }
                            // Each further page is fetched by a recursive call, so the call depth
                            // grows by one per page. A failed page ends the walk, because the
                            // recursion happens only inside the success branch.
                            if (pageNo < pnTotal)
                            {
                                blackVehicle(pageNo + 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 管控策略
        /// </summary>
        public static void getLevel()
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode)
                || string.IsNullOrEmpty(secretKey))
            {
                return;
            }
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
            dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
            string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
            string token = GetToken();
            string logStr = " [获取管控策略] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/strategy";
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
            dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|加密数据：{dataStr}");
            string result = PostByJson(url, dataStr, token);
            result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
            NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
            Newtonsoft.Json.Linq.JObject objJson = null;
            try
            {
                objJson = (Newtonsoft.Json.Linq.JObject)(Newtonsoft.Json.JsonConvert.DeserializeObject(result));
            }
            catch (Exception ex)
            {
                NetWorkLog.Save($"解析返回数据异常：{ex.Message}||数据：{result}");
            }
            // The project file and the first page of violating vehicles are requested whenever the
            // reply carries any code, before it is checked for success.
            if (objJson != null && objJson.ContainsKey("code"))
            { 
                getproject();
                violateVehicle(1);
                string code = objJson.GetValue("code").ToString();

                if ("1".Equals(code)
                    && objJson.ContainsKey("data"))
                {
                    Newtonsoft.Json.Linq.JObject obj = null;
                    try
                    {
                        obj = (Newtonsoft.Json.Linq.JObject)(objJson.GetValue("data"));
                    }
                    catch (Exception ex)
                    {
                    }
                    if (obj != null)
                    {
                        // Created on the first successful reply and then updated in place, so code
                        // that holds a reference sees later updates.
                        if (levelInfo == null)
                        {
                            levelInfo = new LevelInfo();
                        }

                        string beginTime = "";
                        if (obj.ContainsKey("beginTime"))
                        {
                            beginTime = obj.GetValue("beginTime").ToString();
                        }

                        string endTime = "";
                        if (obj.ContainsKey("endTime"))
                        {
                            endTime = obj.GetValue("endTime").ToString();
                        }

                        string controlType = "";
                        if (obj.ContainsKey("controlType"))
                        {
                            controlType = obj.GetValue("controlType").ToString();
                        }
                        string controlSymbol = "";
                        if (obj.ContainsKey("controlSymbol"))
                        {
                            controlSymbol = obj.GetValue("controlSymbol").ToString();
                        }
                        string controlValue = "";
                        if (obj.ContainsKey("controlValue"))
                        {
                            controlValue = obj.GetValue("controlValue").ToString();
                        }
                        string remark = "";
                        if (obj.ContainsKey("remark"))
                        {
                            remark = obj.GetValue("remark").ToString();
                        }
                        int tx = 0;
                        // A non-numeric controlType or controlSymbol is stored as 0. The times and
                        // the value are kept as the raw text.
                        int.TryParse(controlType, out tx);
                        int tn1 = 0;
                        int.TryParse(controlSymbol, out tn1);

                        levelInfo.beginTime = beginTime;
                        levelInfo.endTime = endTime;
                        levelInfo.controlType = tx;
                        levelInfo.controlSymbol = tn1;
                        levelInfo.controlValue = controlValue;
                        levelInfo.remark = remark;
                    }
                }
            }
        }

        /// <summary>
        /// 获取应急方案文件
        /// </summary>
        public static void getproject()
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode)
                || string.IsNullOrEmpty(secretKey))
            {
                return;
            }
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
            dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
            string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
            string token = GetToken();
            string logStr = " [获取应急方案文件] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/project";
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
            dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|加密数据：{dataStr}");
            // The reply is only decrypted and logged. Nothing is parsed or stored.
            string result = PostByJson(url, dataStr, token);
            result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
            NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
        }

        /// <summary>
        /// 获取违规车辆
        /// </summary>
        public static void violateVehicle(int pageNo)
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode)
                || string.IsNullOrEmpty(secretKey))
            {
                return;
            }
            Dictionary<string, object> dataDic = new Dictionary<string, object>();
            dataDic.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou30_enterpriseCode);
            // The window runs from midnight on the same calendar day one year ago to 23:59:59
            // today, both written as yyyyMMddHHmmss.
            dataDic.Add("beginDate", DateTime.Now.AddYears(-1).ToString("yyyyMMdd") + "000000");
            dataDic.Add("endDate", DateTime.Now.ToString("yyyyMMdd") + "235959");
            // Only the page passed in is requested. The reply is just logged, so no further pages
            // are fetched.
            dataDic.Add("pageNo", pageNo);
            dataDic.Add("pageSize", 20);
            dataDic.Add("sign", DingZhi_JieKou30_Sign.CreateSign(dataDic));
            string dataStr = Newtonsoft.Json.JsonConvert.SerializeObject(dataDic);
            string token = GetToken();
            string logStr = " [获取违规车辆] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou30_httpUrl + "/violateVehicle";
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|数据：{dataStr}");
            dataStr = DingZhi_JieKou30_Sign.AesEncrypt(dataStr, secretKey);
            NetWorkLog.Save($"发送阳泉台账系统数据：{logStr}|地址：{url}|加密数据：{dataStr}");
            string result = PostByJson(url, dataStr, token);
            result = DingZhi_JieKou30_Sign.AesDecrypt(result, secretKey);
            NetWorkLog.Save($"收到阳泉台账系统数据：{logStr}{result}");
        }

        /// <summary>
        /// Sends an already encrypted body as a JSON POST and returns the raw reply text, or an
        /// empty string on any exception. Callers always decrypt and parse the result, so a failure
        /// shows up as an unreadable reply, not as an exception.
        /// </summary>
        private static string PostByJson(string url, string json, string token)
        {
            string result = "";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

                request.Method = "POST";

                // Connect, read/write and overall timeouts are all 10 seconds, so a platform that
                // stops responding holds the calling thread for about that long per request.
                request.ContinueTimeout = 10000;
                // Turning off the Expect: 100-continue handshake makes the body go out right away,
                // without waiting for an interim server response.
                request.ServicePoint.Expect100Continue = false;
                request.ReadWriteTimeout = 10000;

                request.Timeout = 10000;

                request.ContentType = "application/json";

                if (!string.IsNullOrEmpty(token))
                {
                    request.Headers.Add("Token", token);//鉴权token
                }
                // The body is encoded with Encoding.Default, while the reply below is read as
                // UTF-8. ContentLength is the byte count, not the character count, so it has to
                // come from bs.
                byte[] bs = Encoding.Default.GetBytes(json);
                request.ContentLength = bs.Length;
                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bs, 0, bs.Length);
                    reqStream.Close();
                }
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();

                Stream stream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                {
                    result = sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // On failure result stays empty. The log line below records that empty result as
                // well.
                NetWorkLog.Save($"url:{url} |访问异常：{ex.Message}");
                WebException webEx = ex as WebException;
                // An error response is closed so its connection is released.
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            NetWorkLog.Save($"url:{url} |result：{result}");
            return result;
        }
        /// <summary>
        /// Turns hex text into bytes, two characters per byte: "0A1F" gives 0x0A, 0x1F.
        /// </summary>
        public static byte[] HexStrTobyte(string hexString)
        {
            // An odd length gets a trailing space that Trim removes, so the last single digit
            // becomes its own byte: "0A1" gives 0x0A, 0x01.
            if ((hexString.Length % 2) != 0)
                hexString += " ";
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            return returnBytes;
        }

        /// <summary>
        /// 将本地文件上传到指定的服务器(HttpWebRequest方法)
        /// </summary>
        /// <param name="fileUrl">本地文件路径</param>
        /// <param name="fileName">文件名</param>
        /// <param name="data">请求参数</param>
        /// <param name="encoding">请求和响应的编码</param>
        /// <returns>响应内容(注：异常返回空字符串)</returns>
        private static string HttpUploadFile(string url, string fileUrl, string fileName, Dictionary<string, object> data, Encoding encoding, string token)
        {
            //1.随机分割线
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            // The boundary comes from the current tick count in hex. Every opening boundary starts
            // with CRLF, so each part's value needs no line ending of its own: the next boundary
            // closes it.
            byte[] beginBoundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] endBoundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            try
            {
                //2.创建请求
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.Method = "POST";
                request.Accept = "*/*";
                request.KeepAlive = false;
                request.Timeout = 10000;
                if (!string.IsNullOrEmpty(token))
                {
                    request.Headers.Add("Token", token);//鉴权token
                }
                // Sends the process's default Windows credentials if the server asks for them.
                // KeepAlive is off, so each upload opens a new connection.
                request.UseDefaultCredentials = true;
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1650.57 Safari/537.36";

                //3.1.开始组织参数
                MemoryStream postStream = new MemoryStream();
                //参数数据模板
                string paramTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                //参数数据转换为byte数组
                //请求参数
                if (data != null)
                {
                    // Each dictionary entry becomes one form-data part named after its key, with
                    // the value's ToString text encoded with the given encoding.
                    foreach (string key in data.Keys)
                    {
                        postStream.Write(beginBoundary, 0, beginBoundary.Length);
                        string formData = string.Format(paramTemplate, key, data[key]);
                        byte[] formBytes = encoding.GetBytes(formData);
                        postStream.Write(formBytes, 0, formBytes.Length);
                    }
                }
                //文件数据
                int byteRead = 0;
                byte[] bufferbyte = new byte[4096];//4k
                // The file part is added only when the path exists. It is always named "file" and
                // always labelled image/jpeg, whatever the file holds.
                if (!string.IsNullOrEmpty(fileUrl) && File.Exists(fileUrl))
                {
                    //文件数据模板
                    string fileFromTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: image/jpeg \r\n\r\n";
                    postStream.Write(beginBoundary, 0, beginBoundary.Length);
                    string fileHead = string.Format(fileFromTemplate, "file", fileName);
                    byte[] fileHeadBytes = encoding.GetBytes(fileHead);
                    postStream.Write(fileHeadBytes, 0, fileHeadBytes.Length);
                    // The whole file is copied into memory in 4 KB chunks, so the full request
                    // size is known before sending and large videos are held entirely in memory.
                    using (FileStream fileStream = new FileStream(fileUrl, FileMode.Open, FileAccess.Read))
                    {
                        while ((byteRead = fileStream.Read(bufferbyte, 0, bufferbyte.Length)) != 0)
                        {
                            postStream.Write(bufferbyte, 0, byteRead);
                        }
                    }
                }
                // The closing boundary ends with "--", marking the last part.
                postStream.Write(endBoundary, 0, endBoundary.Length);
                //3.2.设置请求参数
                request.ContentLength = postStream.Length;

                //4.请求服务端
                if (postStream != null)
                {
                    // The memory stream has to be rewound before it is copied. Otherwise Read
                    // starts at the end and an empty body is sent with a non-zero ContentLength.
                    postStream.Position = 0;
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        bufferbyte = new byte[1024];
                        byteRead = 0;
                        while ((byteRead = postStream.Read(bufferbyte, 0, bufferbyte.Length)) != 0)
                        {
                            requestStream.Write(bufferbyte, 0, byteRead);
                        }
                    }
                    postStream.Close();
                }

                //5.获取响应流数据
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // The reply is decoded with the given encoding, or UTF-8 if none was passed.
                using (Stream stream = response.GetResponseStream())
                using (StreamReader reader = new StreamReader(stream, encoding ?? Encoding.UTF8))
                {
                    string body = reader.ReadToEnd();
                    return body;
                }
            }
            catch (WebException ex)
            {
                // Only WebException is caught. File or encoding errors propagate to UploadFile,
                // which does not catch them, and from there to its caller.
                NetWorkLog.Save("接收服务端数据异常：" + ex.Message);
                if (ex.Response != null) ex.Response.Close();
            }

            // Reached only after a caught WebException, because success returns inside the try
            // block.
            return "";
        }

        /// <summary>
        /// Result of vehicleCheck, copied from the evcVehicleResult object in the /controlVehicle
        /// reply. Fields that are missing or cannot be parsed end up as empty strings or 0.
        /// </summary>
        public class ControlVehicle
        {
            //车牌号码
            public string licensePlate;

            //车牌颜色（0：蓝  1：黄   2:白  3:黑 4:新能源  5:绿色）
            public string licensePlateColor;

            //排放阶段
            public int emissionStage;

            //道闸编号
            public string barrierCode;
            //道闸状态（0：允许通过  1：强制开启   2：强制关闭  3：不允许通行）
            public int barrierStatus;
            //管控原因
            public string controlReason;

        }

        /// <summary>
        /// Strategy from the /strategy reply, filled by getLevel. The times and controlValue are
        /// kept as the raw text from the reply, and controlType and controlSymbol are 0 when they
        /// cannot be parsed.
        /// </summary>
        public class LevelInfo
        {
            public string beginTime;
            public string endTime;
            public int controlType;
            public int controlSymbol;
            public string controlValue;
            public string remark;
        }

        /// <summary>
        /// Control state taken from a /network reply by UploadDeviceStatus.
        /// </summary>
        public class ControlInfo30
        {
            public int cNumber;

            /// <summary>
            /// 1 means control is active. Only then are level, led and the time window read from
            /// the reply.
            /// </summary>
            public int controlStatus;

            /// <summary>
            /// 0 when control is inactive, when the level is missing, or when it is not numeric.
            /// </summary>
            public int level;

            public string led;

            /// <summary>
            /// DateTime.MinValue when the reply's time is missing or cannot be parsed, and also
            /// when control is inactive.
            /// </summary>
            public DateTime beginTime;

            public DateTime endTime;

            /// <summary>
            /// Parsed server time, or DateTime.MinValue when it cannot be parsed. The raw text is
            /// what sets the local clock.
            /// </summary>
            public DateTime serverTime;
        }

        
    }
}
