/*
 * Exchanges data between the parking system and a remote emissions-control platform. It pushes
 * lanes, device status, scanned vehicle registrations, pass records, supplemented passes and
 * violation videos, and it pulls the blacklist, the violation list, the control strategy and the
 * plan file into local tables. Most requests follow the same path: build a field dictionary, add a
 * sign computed from the fields already present, serialize it to JSON, log it, AES-encrypt it with
 * secretKey, POST it with a token from GetToken, then decrypt and log the reply. UploadChannel
 * must load the lane table before UploadDeviceStatus can send anything. Init must subscribe
 * VideoByPlate so that pass ids cached by UploadInOutData can reach entryVideo.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Park_common.logs;
using Park_manage.定制项目._2024;

namespace Park_charge.otherPay.定制项目._2024
{
    /// <summary>
    /// Every method and field of the outer class is static, so one lane cache, one serial counter,
    /// one video cache and one copy of the control state serve the whole process. secretKey,
    /// GetToken, PostByJson, UploadFile and UploadVehicle are not declared here and come from the
    /// base class this type extends.
    /// </summary>
    public class DingZhi_JieKou116_Upload : Park_manage.定制项目._2024.DingZhi_JieKou116_Upload
    {
        /// <summary>
        /// Marker appended to upload_third on entry and exit records to show that this interface
        /// has handled them.
        /// </summary>
        public const String indexStr = "{dz116}";
        /// <summary>
        /// Field names follow the platform's JSON keys.
        /// </summary>
        public class ControlVehicle
        {
            /// <summary>
            /// 车牌号
            /// </summary>
            public string licensePlate;
            /// <summary>
            /// 车牌颜色
            /// </summary>
            public string licensePlateColor;
            /// <summary>
            /// 排放阶段
            /// </summary>
            public int emissionStage;

            /// <summary>
            /// 通道编号
            /// </summary>
            public string barrierCode;

            /// <summary>
            /// 道闸状态
            /// </summary>
            public int barrierStatus;

            /// <summary>
            /// 管控原因
            /// </summary>
            public string controlReason;
        }
        /// <summary>
        /// Holds the control strategy filled by getLevel. The two times, the threshold and the
        /// remark stay as the reply's text, while controlType and controlSymbol are parsed integers
        /// that become 0 when the reply's value cannot be parsed.
        /// </summary>
        public class LevelInfo
        {
            /// <summary>
            /// 起始时间
            /// </summary>
            public string  beginTime;
            /// <summary>
            /// 截至时间
            /// </summary>
            public string endTime;
            /// <summary>
            /// 排放管控值类型
            /// </summary>
            public int controlType;
            /// <summary>
            /// 管控条件
            /// </summary>
            public int controlSymbol;
            /// <summary>
            /// 阈值
            /// </summary>
            public string controlValue;
            /// <summary>
            /// 备注
            /// </summary>
            public string remark;
        }
        /// <summary>
        /// Latest control state from the status upload, replaced on each successful reply.
        /// </summary>
        public static ControlInfo30 controlInfo = null;
        /// <summary>
        /// Latest control strategy. It is created on first use and then updated in place.
        /// </summary>
        public static LevelInfo levelInfo = null;
        /// <summary>
        /// Control state parsed from the status reply. Fields the reply does not contain keep their
        /// defaults.
        /// </summary>
        public class ControlInfo30
        {
            /// <summary>
            /// Not filled by any code in this file.
            /// </summary>
            public int cNumber;
            /// <summary>
            /// 道闸控制状态 取值范围 0或1
            /// </summary>
            public int controlStatus;
            /// <summary>
            /// 管控阈值 取值范围 0、1、2	
            /// </summary>
            public int level;
            /// <summary>
            /// led状态 取值范围 0或1	
            /// </summary>
            public String led;
            /// <summary>
            /// 管控开始时间
            /// </summary>
            public DateTime beginTime;
            /// <summary>
            /// 管控结束时间
            /// </summary>

            public DateTime endTime;
            /// <summary>
            /// 服务器时间
            /// </summary>
            public DateTime serverTime;
        }
        /// <summary>
        /// 20241029 50005 通道信息上传
        /// </summary>
        public static void UploadChannel()
        {
            // The method returns quietly when either the enterprise code or secretKey is empty,
            // because every request needs the code as a field and the key for encryption and
            // decryption.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode) || String.IsNullOrEmpty(secretKey))
            {
                return;
            }
            //先读取特定格式的通道
            if (dataTable != null)
            {
                // Once a query has set dataTable, every later call returns here, so lanes are
                // uploaded at most once per process run. This holds even when the query returned
                // zero rows, and it means lane changes made later are not re-sent until restart.
                return;
            }
            try
            {
                // Only lanes with cCameraState below 3 are read, ordered by cNumber.
                // UploadDeviceStatus walks these same rows in the same order, so both methods
                // report exactly the same set of lanes.
                dataTable = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3 order by cNumber");
            }
            catch (Exception)
            {
            }
            // Lane query failures are swallowed, leaving dataTable null, so the next call queries
            // again.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                // Each lane is sent as its own request, one after another on the calling thread,
                // so the total time grows with the number of lanes.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    int cIOType = 1;
                    // int.TryParse writes 0 when parsing fails, so the starting value of 1 is
                    // lost. In that case barrierType below becomes -1.
                    int.TryParse(dataTable.Rows[i]["cIOType"].ToString(), out cIOType);
                    // cNumber is kept as text. It is padded into the barrier code here, and
                    // UploadDeviceStatus compares this same text against each controlList entry's
                    // cNumber.
                    string cNumber = dataTable.Rows[i]["cNumber"].ToString();
                    // A database null in cName arrives here as an empty string, because
                    // DBNull.ToString returns one, so the barrierName field is then sent empty.
                    string cName = dataTable.Rows[i]["cName"].ToString();
                    // A new dictionary is built for every lane so that one lane's fields, and
                    // above all its sign, are never carried into the next lane's request.
                    Dictionary<String, object> formData = new Dictionary<String, object>();
                    formData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
                    // Lane codes are "A" plus the lane number padded to two digits. For example, 3
                    // becomes "A03" and 12 becomes "A12"; 123 stays three digits as "A123".
                    formData.Add("barrierCode", "A" + cNumber.ToString().PadLeft(2, '0'));
                    formData.Add("barrierName", cName);
                    // Local lane types 1 (entry) and 2 (exit) map to the platform's 0 and 1.
                    formData.Add("barrierType", cIOType-1);//^0：进口 ^1：出口

                    //把秘钥放在JSON数据的最后
                    formData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(formData));

                    // Serialization happens after the sign is added, so the logged plaintext
                    // includes the sign, and the same JSON text is what gets encrypted.
                    String json = JsonConvert.SerializeObject(formData);

                    // GetToken is called once per lane, so every request carries whatever token
                    // the base class returns at that moment rather than one token shared by the
                    // batch.
                    string token = GetToken();
                    string param1 = " [道闸信息上传] ";
                    string url = ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl + "/barrier";
                    // Only the plaintext JSON is logged here. Unlike the pass-record and query
                    // methods, the encrypted form of the lane upload is not written to the log.
                    NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|数据：" + json);

                    //加密数据
                    json = DingZhi_JieKou116_Sign.AesEncrypt(json, secretKey);//加密数据

                    // The decrypted reply is only logged and its code is never checked. Because
                    // dataTable stays cached, a lane the platform rejected is not sent again
                    // during this run.
                    String result = PostByJson(url, json, token);
                    result = DingZhi_JieKou116_Sign.AesDecrypt(result, secretKey);//解密返回数据
                    NetWorkLog.Save("收到武汉空空智能环保系统数据：" + param1 + result);
                }
            }

        }

        /// <summary>
        /// 20241029 50003 设备状态上传
        /// </summary>
        public static void UploadDeviceStatus()
        {
            // Like the other upload and query methods, this returns without logging when the
            // enterprise code or secretKey is empty.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode) || String.IsNullOrEmpty(secretKey))
            {
                return;
            }
            // This depends on the lane table loaded by UploadChannel. Until that call has
            // succeeded with rows, no device status is sent.
            if (dataTable !=null && dataTable.Rows.Count > 0)
            {
                // One /network request is sent per cached lane, and each successful reply replaces
                // controlInfo, so the loop order decides which reply remains.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    int cIOType = 1;
                    int.TryParse(dataTable.Rows[i]["cIOType"].ToString(), out cIOType);
                    string cNumber = dataTable.Rows[i]["cNumber"].ToString();
                    string cName = dataTable.Rows[i]["cName"].ToString();

                    //判断状态
                    int state = -1;
                    // state holds a dictionary key, not a position in the list. A matching lane
                    // stored under a negative key is treated like no match, because the branch
                    // below tests state >= 0.
                    foreach (KeyValuePair<int, ControlInfo> item in Form_Main.controlList)
                    {
                        // state ends up holding the controlList key of the lane whose cNumber
                        // matches, or stays -1 when no lane matches. In that case all three
                        // statuses are reported as "0".
                        if (Form_Main.controlList[item.Key].cNumber.ToString().Equals(cNumber))
                        {
                            state = item.Key;
                            break;
                        }
                    }

                    Dictionary<String, object> formData = new Dictionary<String, object>();
                    formData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
                    formData.Add("barrierCode", "A" + cNumber.ToString().PadLeft(2, '0'));
                    // Worked case: a lane whose state flag is false sends "1","1","1"; a lane with
                    // the flag true sends "0","0","0"; a lane with no controlList match also sends
                    // "0","0","0", the same as the true case.
                    if (state >= 0)
                    {
                        // A lane whose state flag is true is reported as "0" for gate, camera and
                        // LED. All three values come from the same flag.
                        formData.Add("barrierStatus", Form_Main.controlList[state].state?"0":"1");
                        formData.Add("licensePlateCameraStatus", Form_Main.controlList[state].state ? "0" : "1");//^0 ^1 
                        formData.Add("ledStatus", Form_Main.controlList[state].state ? "0" : "1");//^0 ^1 
                    }
                    else
                    {
                        formData.Add("barrierStatus", "0");//^0 ^1 
                        formData.Add("licensePlateCameraStatus", "0");//^0 ^1 
                        formData.Add("ledStatus", "0");//^0 ^1 
                    }

                    //把秘钥放在JSON数据的最后
                    formData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(formData));

                    String json = JsonConvert.SerializeObject(formData);

                    string token = GetToken();
                    string param1 = " [联网状态及时间同步] ";
                    // The /network reply is the only source of controlInfo in this class, so
                    // controlInfo stays null until one of these calls gets a reply with code 1 and
                    // a data object.
                    string url = ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl + "/network";
                    NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|数据：" + json);

                    //加密数据
                    json = DingZhi_JieKou116_Sign.AesEncrypt(json, secretKey);//加密数据

                    String result = PostByJson(url, json, token);
                    result = DingZhi_JieKou116_Sign.AesDecrypt(result, secretKey);//解密返回数据
                    NetWorkLog.Save("收到武汉空空智能环保系统数据：" + param1 + result);

                    JObject resultJson = null;
                    try
                    {
                        // If the reply is not valid JSON, or is JSON but not an object (an array,
                        // for example), the exception is caught and logged, resultJson stays null,
                        // and controlInfo keeps its previous value.
                        resultJson = (JObject)JsonConvert.DeserializeObject(result);
                    }
                    catch (Exception e)
                    {
                        NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
                    }
                    if (resultJson != null)
                    {
                        if (resultJson.ContainsKey("code"))
                        {
                            // The code is compared as text, so both a numeric 1 and a string "1"
                            // in the reply match, since JToken.ToString renders each of them as
                            // "1".
                            String code = resultJson.GetValue("code").ToString();
                            if ("1".Equals(code) && resultJson.ContainsKey("data"))
                            {
                                JObject msgObj = null;
                                try
                                {
                                    // When data is present but is not a JSON object, the cast
                                    // throws, the exception is swallowed and msgObj stays null,
                                    // leaving controlInfo untouched for this lane.
                                    msgObj = (JObject)resultJson.GetValue("data");
                                }
                                catch (Exception)
                                {

                                }
                                if (msgObj != null)
                                {
                                    // controlInfo is replaced on every successful reply. Since
                                    // this runs once per lane, the reply for the last lane in the
                                    // table is the one that remains.
                                    controlInfo = new ControlInfo30();
                                    // A missing controlStatus key leaves the text empty, which
                                    // TryParse turns into 0. For example, a reply with
                                    // controlStatus "1" gives 1 (under control), and a reply
                                    // without the key gives 0.
                                    String controlStatus = "";
                                    if (msgObj.ContainsKey("controlStatus"))
                                    {
                                        controlStatus = msgObj.GetValue("controlStatus").ToString();
                                    }
                                    int temp1 = 0;
                                    int.TryParse(controlStatus, out temp1);
                                    String serverTime = "";
                                    if (msgObj.ContainsKey("serverTime"))
                                    {
                                        serverTime = msgObj.GetValue("serverTime").ToString();
                                    }
                                    DateTime temp2;
                                    // An unparsable or missing serverTime leaves
                                    // DateTime.MinValue, as does beginTime or endTime further
                                    // down.
                                    DateTime.TryParse(serverTime, out temp2);
                                    // controlStatus and serverTime are written on every usable
                                    // reply, whether or not the site is under control, so callers
                                    // can always read the server time from controlInfo.
                                    controlInfo.controlStatus = temp1;
                                    controlInfo.serverTime = temp2;

                                    // The level, LED state and control times are filled in only
                                    // while the platform reports controlStatus 1 and sends a
                                    // level. Otherwise they keep their defaults: 0, null and
                                    // DateTime.MinValue.
                                    if (controlInfo.controlStatus == 1)//处于管控中
                                    {
                                        string level = "";
                                        if (msgObj.ContainsKey("level"))
                                        {
                                            level = msgObj.GetValue("level").ToString();
                                        }

                                        // A level key that is present but not numeric, such as
                                        // "high", still passes this check and stores level 0
                                        // together with the LED text and times. An empty or
                                        // missing level skips all four.
                                        if (!String.IsNullOrEmpty(level))
                                        {
                                            int levelTemp = 0;
                                            int.TryParse(level, out levelTemp);
                                            string led = "";
                                            if (msgObj.ContainsKey("led"))
                                            {
                                                // The LED value is stored as the reply's raw text,
                                                // for example "1", with no parsing or range check.
                                                led = msgObj.GetValue("led").ToString();
                                            }
                                            string beginTime = "";
                                            if (msgObj.ContainsKey("beginTime"))
                                            {
                                                beginTime = msgObj.GetValue("beginTime").ToString();
                                            }
                                            DateTime beginTimeTemp;
                                            DateTime.TryParse(beginTime, out beginTimeTemp);
                                            string endTime = "";
                                            if (msgObj.ContainsKey("endTime"))
                                            {
                                                endTime = msgObj.GetValue("endTime").ToString();
                                            }
                                            DateTime endTimeTemp;
                                            DateTime.TryParse(endTime, out endTimeTemp);
                                            // The level, LED text and both times are committed
                                            // together. Because controlInfo was created fresh
                                            // above, nothing from an earlier reply survives in
                                            // these fields.
                                            controlInfo.level = levelTemp;
                                            controlInfo.led = led;
                                            controlInfo.beginTime = beginTimeTemp;
                                            controlInfo.endTime = endTimeTemp;
                                        }

                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 20241029 50008 车辆信息上传
        /// </summary>
        public static void UploadVehicleByCheckJson(JObject json)
        {
            // The plate is upper-cased and trimmed before any use. The String.Equals match against
            // InOutPlateList further down is ordinal and case-sensitive, so a plate waiting at a
            // lane matches only when it is stored in the same upper-case, untrimmed-free form.
            String plateNumber = GetValue(json, "plateNumber").ToUpper().Trim();
            String personName = GetValue(json, "personName");
            string mobile = GetValue(json, "mobile");
            string driverCardImage = GetValue(json, "driverCardImage");
            string driverCardImage2 = GetValue(json, "driverCardImage2");
            string engineImgUrl = GetValue(json, "engineImgUrl");
            string yunShuLiang = GetValue(json, "yunShuLiang");
            decimal yunShuLiangTemp = 0;
            decimal.TryParse(yunShuLiang, out yunShuLiangTemp);
            string paiFangDuan = GetValue(json, "paiFangDuan");
            string engineNum = GetValue(json, "engineNum");
            string driverNum = GetValue(json, "driverNum");
            string driverNum2 = GetValue(json, "driverNum2");
            string carVinNum = GetValue(json, "carVinNum");
            string registeredTime = GetValue(json, "registeredTime");
            string goodsName = GetValue(json, "goodsName");
            string fuelType = GetValue(json, "fuelType");
            string greenNum = GetValue(json, "greenNum");

            //^蓝色、黄色、白色、黑色、绿色、黄绿色、黄白色、渐变绿色、其他
            string plateColor = GetValue(json, "plateColor");//新能源（绿色、黄绿色、渐变绿色均按新能源处理）；
            // "绿色" is renamed to "新能源" so that both map to code 4 below. "黄绿色" becomes "黄绿", which
            // has no case and therefore falls through to code 5.
            if ("绿色".Equals(plateColor))
            {
                plateColor = "新能源";
            }
            else if("黄绿色".Equals(plateColor))
            {
                plateColor = "黄绿";
            }

            // plateType is forwarded unchanged as vehicleType. Unlike colour, fuel type, use
            // character and emission stage, it goes through no mapping table.
            string plateType = GetValue(json, "plateType");
            string useCharacter = GetValue(json, "useCharacter");
            string ownerName = GetValue(json, "ownerName");
            string address = GetValue(json, "address");
            string vehicleModel = GetValue(json, "vehicleModel");
            string issueDate = GetValue(json, "issueDate");
            string huowuName = GetValue(json, "huowuName");
            string huowuNum = GetValue(json, "huowuNum");
            // The cargo amount is parsed as a decimal, and text that cannot be parsed gives 0. It
            // is used only when ParkFix_AutoSave_WCarInfo is 1, where it becomes the entry or exit
            // weight.
            decimal huowuNumTemp = 0;
            decimal.TryParse(huowuNum, out huowuNumTemp);

            string orderNo = GetValue(json, "orderNo");

            // Unlike the other upload methods, this method does not check the enterprise code or
            // secretKey before building the request.
            Dictionary<String, object> formData = new Dictionary<String, object>();
            formData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
            formData.Add("plateNo", plateNumber);
            // Worked cases: "黄色" gives "1", both "绿色" (renamed above) and "新能源" give "4", and an
            // empty or unknown colour, including "黄绿", gives "5".
            switch (plateColor) {
                case "蓝色":
                    formData.Add("plateColor", "0");
                    break;
                case "黄色":
                    formData.Add("plateColor", "1");
                    break;
                case "白色":
                    formData.Add("plateColor", "2");
                    break;
                case "黑色":
                    formData.Add("plateColor", "3");
                    break;
                case "绿色"://1-新能源；
                case "新能源":
                    formData.Add("plateColor", "4");
                    break;
                default:
                    formData.Add("plateColor", "5");
                    break;
            }
            formData.Add("vehicleType", plateType);

            // Each fuel label maps to one letter code. For example, "柴油" gives "B" and "电" gives
            // "N", while an empty or unrecognised label gives "Z".
            switch (fuelType)
            {
                case "汽油":
                    formData.Add("fuelType", "A");
                    break;
                case "柴油":
                    formData.Add("fuelType", "B");
                    break;
                case "混合油":
                    formData.Add("fuelType", "C");
                    break;
                case "天然气":
                    formData.Add("fuelType", "D");
                    break;
                case "液化石油气":
                    formData.Add("fuelType", "E");
                    break;
                case "甲醇":
                    formData.Add("fuelType", "F");
                    break;
                case "乙醇":
                    formData.Add("fuelType", "L");
                    break;
                case "太阳能":
                    formData.Add("fuelType", "M");
                    break;
                case "电":
                    formData.Add("fuelType", "N");
                    break;
                case "混合动力":
                    formData.Add("fuelType", "O");
                    break;
                case "氢":
                    formData.Add("fuelType", "P");
                    break;
                case "生物燃料":
                    formData.Add("fuelType", "Q");
                    break;
                case "无（限全挂车等无动力）":
                    formData.Add("fuelType", "Y");
                    break;
                default:
                    formData.Add("fuelType", "Z");
                    break;
            }
            // The VIN and engine number are sent exactly as scanned, and they are empty strings
            // when the scan omitted them, because GetValue never returns null.
            formData.Add("vin", carVinNum);
            formData.Add("engineNo", engineNum);
            // Use-character labels map to letters A to F. For example, "货运" gives "C" and "租赁货运"
            // gives "D", while any label not listed, including an empty one, gives "F".
            switch (useCharacter)
            {
                case "非营运":
                    formData.Add("useCharacter", "A");
                    break;
                case "营转非":
                    formData.Add("useCharacter", "B");
                    break;
                case "货运":
                    formData.Add("useCharacter", "C");
                    break;
                // These labels end with a tab character and match only input that carries that
                // exact trailing tab.
                case "租赁\t":
                case "租赁货运":
                    formData.Add("useCharacter", "D");
                    break;
                case "危险品运输\t":
                case "危险废物运输":
                    formData.Add("useCharacter", "E");
                    break;
                default:
                    formData.Add("useCharacter", "F");
                    break;
            }
            // Owner name, address and vehicle model pass through unchanged, with no length or
            // format check before signing.
            formData.Add("ownerName", ownerName);
            formData.Add("address", address);
            formData.Add("vehicleModel", vehicleModel);
            // Removing the dashes turns "yyyy-MM-dd" into the yyyyMMdd form the platform expects.
            // Any other input format is passed on unchanged apart from its dashes.
            formData.Add("registerDate", registeredTime.Replace("-", ""));
            formData.Add("issueDate", issueDate.Replace("-", ""));//发证日期	^yyyyMMdd
            // Emission labels map to the platform's codes. For example, "国5" gives "5" and "电动"
            // gives "D", while anything else gives "X". The raw label, not the code, is what the
            // LED text below shows.
            switch (paiFangDuan)
            {
                case "国1":                           
                    formData.Add("emissionRank", "1");
                    break;
                case "国2":
                    formData.Add("emissionRank", "2");
                    break;
                case "国3":
                    formData.Add("emissionRank", "3");
                    break;
                case "国4":
                    formData.Add("emissionRank", "4");
                    break;
                case "国5":
                    formData.Add("emissionRank", "5");
                    break;
                case "国6":
                    formData.Add("emissionRank", "6");
                    break;
                case "电动":
                    formData.Add("emissionRank", "D");
                    break;
                default:
                    formData.Add("emissionRank", "X");
                    break;
            }
            //行驶证正本图片 1-255个字符
            string drivingLicensePhotos = "";
            // The scanned relative image name is appended to the configured image root. When the
            // name is empty, fileUrl is just the root folder, File.Exists returns false for a
            // folder, and the photo field is sent empty.
            string fileUrl = ParkConfig.ParkImgUrl + driverCardImage;
            // LastIndexOf returns -1 when there is no backslash, so the whole path becomes the
            // file name.
            string fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
            // Only files that resolve inside the configured image folder and exist are uploaded.
            // Otherwise the photo field is sent as an empty string.
            if (IsInImgFolder(fileUrl) && System.IO.File.Exists(fileUrl))
            {
                // Type 0 is the value every photo upload in this class passes to UploadFile
                // (entryVideo passes 1 for video). Whatever UploadFile returns becomes the field
                // value.
                drivingLicensePhotos = UploadFile(fileUrl, fileName, 0);
            }
            formData.Add("drivingLicensePhotos", drivingLicensePhotos);//行驶证正本图片路径(jpg/png文件) 1-255个字符 多个图片用逗号分隔

            //行驶证副本图片 1-255个字符
            string boardListPhotos = "";
            // The second licence image reuses fileUrl and fileName and goes through the same
            // folder and existence checks as the first one.
            fileUrl = ParkConfig.ParkImgUrl + driverCardImage2;
            fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
            if (IsInImgFolder(fileUrl) && System.IO.File.Exists(fileUrl))
            {
                boardListPhotos = UploadFile(fileUrl, fileName, 0);
            }
            formData.Add("boardListPhotos", boardListPhotos);//行驶证副本图片路径(jpg/png文件) 1-255个字符 多个图片用逗号分隔
   
            // The sign covers only the fields added before it. Any field added after this line
            // would be sent unsigned.
            formData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(formData));
            // UploadVehicle sends the signed dictionary. Its return text is parsed directly below,
            // with no AesDecrypt step inside this method.
            String result = UploadVehicle(formData);
            // ruzhangSuccess decides between opening the gate and refusing the vehicle. It stays
            // false on any parse failure or on a code other than "1".
            bool ruzhangSuccess = false;
            JObject resultJson = null;
            try
            {
                resultJson = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            if (resultJson != null)
            {
                if (resultJson.ContainsKey("code"))
                {
                    String code = resultJson.GetValue("code").ToString();
                    // Only code "1" counts as accepted. A failed or unreadable reply leads to the
                    // refusal branch when the plate is waiting at a lane.
                    if ("1".Equals(code) )
                    {
                        ruzhangSuccess = true;
                    }
                }
            }

            int inControlIndex = -1;
            ParkPlateInfo lastPlateInfo = null;
            // The key found here also indexes controlList, so both dictionaries must use the same
            // lane keys. A plate that is not waiting at any lane is uploaded without any gate
            // action.
            if (Form_Main.InOutPlateList != null)
            {
                // The first waiting plate that is equal by ordinal comparison wins. A plate
                // waiting at two lanes at once is handled only at the lane that comes first in
                // enumeration order.
                foreach (KeyValuePair<int, ParkPlateInfo> item in Form_Main.InOutPlateList)
                {
                    if (item.Value.plateNumber.Equals(plateNumber))
                    {
                        inControlIndex = item.Key;
                        break;
                    }
                }
            }
            //1：进口 2：出口
            int cIOType = 1;
            if (inControlIndex >= 0)
            {
                // The lane's own setting gives 1 for entry and 2 for exit. In the save step below,
                // any value other than 1 takes the exit path.
                cIOType = Form_Main.controlList[inControlIndex].cIOType;
                lastPlateInfo = Form_Main.InOutPlateList[inControlIndex];
            }
            String errMessage = "";
            if (lastPlateInfo == null && inControlIndex >= 0)//未识别到号牌
            {
                errMessage = "请重新识别车牌";
                ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                msgInfo.content = errMessage;
                msgInfo.authType = lastPlateInfo.authType;
                msgInfo.plateNumber = lastPlateInfo.plateNumber;
                msgInfo.cIOType = Form_Main.controlList[inControlIndex].cIOType;
                msgInfo.contentList = new List<string>();
                msgInfo.contentList.Add(lastPlateInfo.plateNumber);
                msgInfo.contentList.Add(errMessage);
                msgInfo.contentList.Add("排放阶段:" + paiFangDuan);
                msgInfo.contentList.Add("燃油类型:" + fuelType);
                ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.自定义行LED显示台账, lastPlateInfo.controlInfo, msgInfo);
                lastPlateInfo.resultContent = msgInfo.content;
                Form_Main.onInOutParkUI_Public.Invoke(lastPlateInfo, inControlIndex);
            }
            else if (inControlIndex >= 0)//识别到对应的车牌
            {
                // The gate opens only when the entry or exit record is saved with Code 1. The LED
                // text and UI update happen in either case, and a save failure shows the save
                // message there.
                if (ruzhangSuccess)
                {
                    // Acceptance is logged before anything is saved, so the log can show an
                    // accepted plate even when the save that follows fails.
                    NetWorkLog.Save("小程序已扫码录入台账,允许通行：" + plateNumber);
                    ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                    // For example, a plate scanned as "国6" with fuel "柴油" shows the content
                    // "国6车辆,允许通行" and the LED rows: the plate, "允许通行", "排放阶段:国6" and "燃油类型:柴油".
                    msgInfo.content = paiFangDuan + "车辆,允许通行";
                    msgInfo.authType = lastPlateInfo.authType;
                    msgInfo.plateNumber = lastPlateInfo.plateNumber;
                    msgInfo.cIOType = Form_Main.controlList[inControlIndex].cIOType;
                    msgInfo.contentList = new List<string>();
                    msgInfo.contentList.Add(lastPlateInfo.plateNumber);
                    msgInfo.contentList.Add("允许通行");
                    msgInfo.contentList.Add("排放阶段:" + paiFangDuan);
                    msgInfo.contentList.Add("燃油类型:" + fuelType);

                    //有扫二维码的GPS值
                    if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1)
                    {
                        // parameterInfo is reloaded by plate before the scanned cargo name and
                        // weight are written into it, into the entry fields on an entry lane and
                        // into the exit fields otherwise. UploadInOutData reads these same fields
                        // for goods and goodsweight.
                        lastPlateInfo.parameterInfo = ParameterInfoDao.GetParameterInfo(0, lastPlateInfo.plateNumber);
                        if (msgInfo.cIOType == 1)
                        {
                            lastPlateInfo.parameterInfo.huowuName = huowuName;
                            lastPlateInfo.parameterInfo.yslNum = huowuNumTemp;
                        }
                        else
                        {
                            lastPlateInfo.parameterInfo.huowuNameOut = huowuName;
                            lastPlateInfo.parameterInfo.yslNumOut = huowuNumTemp;
                        }
                    }

                    // inWay 1 marks a normal pass. UploadInOutData later reports it as
                    // passageState "1" and sends it through entryRecord rather than supplement.
                    lastPlateInfo.inWay = 1;
                    //1：进口 2：出口
                    if (Form_Main.controlList[inControlIndex].cIOType == 1)
                    {
                        // The entry time is set to the current moment just before the save.
                        // UploadInOutData uses this time both as passageTime and as the yyMMdd
                        // part of the pass id.
                        lastPlateInfo.InParkTime = DateTime.Now;
                        // Only Code 1 from SaveInPark counts as saved. Any other code keeps the
                        // gate closed and puts the returned message on the LED.
                        ResultVO resultVO = SysParkPlateDao.SaveInPark(lastPlateInfo, Form_Main.controlList[inControlIndex]);
                        if (resultVO.Code != 1)
                        {
                            // On a failed save, the message replaces both the content and the
                            // second LED row, so the display shows the reason instead of "允许通行".
                            msgInfo.content = msgInfo.contentList[1] = resultVO.Message;
                        }
                        else
                        {
                            // The gate command is sent before the LED command below, so the
                            // barrier starts opening while the text is still being updated.
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, lastPlateInfo.controlInfo, msgInfo);
                        }
                    }
                    else
                    {
                        // The exit path mirrors the entry path: it stamps OutParkTime, saves the
                        // exit record, and opens the gate only when the save returns Code 1.
                        lastPlateInfo.OutParkTime = DateTime.Now;
                        ResultVO resultVO = SysParkPlateDao.SaveOutPark(lastPlateInfo, Form_Main.controlList[inControlIndex]);
                        if (resultVO.Code != 1)
                        {
                            msgInfo.content = msgInfo.contentList[1] = resultVO.Message;
                        }
                        else
                        {
                            ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.开闸, lastPlateInfo.controlInfo, msgInfo);
                        }
                    }

                    // The LED text is sent in every accepted-branch outcome, so a failed save is
                    // still shown to the driver at the lane.
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.自定义行LED显示台账, lastPlateInfo.controlInfo, msgInfo);
                    lastPlateInfo.resultContent = msgInfo.content;
                    // resultContent carries the final text, which is either the approval or the
                    // save error, into the UI callback together with the lane key.
                    Form_Main.onInOutParkUI_Public.Invoke(lastPlateInfo, inControlIndex);
                }
                else
                {
                    // The refusal text asks the driver to scan and upload again. It is used for
                    // the log, the stored refusal event and the LED.
                    errMessage = "不允许通行: 上传台账信息失败,请重新扫码上传";
                    NetWorkLog.Save("车辆不允许通行：" + lastPlateInfo.plateNumber + "|" + errMessage);
                    // The refusal is written as an entry or exit refusal event according to the
                    // lane type found above, and the gate is not opened.
                    ThreadInOutUtil.SaveDB_InOutRecord(lastPlateInfo, lastPlateInfo.controlInfo, (cIOType == 1) ? EnumUtil.TPARK_INOUT_EVENT.车辆进场拒绝其他入场 : EnumUtil.TPARK_INOUT_EVENT.车辆出场拒绝其他出场, errMessage);
                    // The refusal LED shows the same four rows as the accepted case (plate,
                    // message, emission stage, fuel type) but no gate command is sent.
                    ThreadHardUtil.MsgInfo msgInfo = new ThreadHardUtil.MsgInfo();
                    msgInfo.content = errMessage;
                    msgInfo.authType = lastPlateInfo.authType;
                    msgInfo.plateNumber = lastPlateInfo.plateNumber;
                    msgInfo.cIOType = Form_Main.controlList[inControlIndex].cIOType;
                    msgInfo.contentList = new List<string>();
                    msgInfo.contentList.Add(lastPlateInfo.plateNumber);
                    msgInfo.contentList.Add(errMessage);
                    msgInfo.contentList.Add("排放阶段:" + paiFangDuan);
                    msgInfo.contentList.Add("燃油类型:" + fuelType);
                    ThreadHardUtil.SendHardMsg(ThreadHardUtil.MSG_TYPE.自定义行LED显示台账, lastPlateInfo.controlInfo, msgInfo);
                    lastPlateInfo.resultContent = msgInfo.content;
                    Form_Main.onInOutParkUI_Public.Invoke(lastPlateInfo, inControlIndex);
                }

            }

        }
        //车辆通行信息上传
        public static void UploadInOutData(ParkPlateInfo plateInfo,int ioType)
        {
            // The method returns without logging when the enterprise code or secretKey is empty.
            // In that case no pass id is generated and no video cache entry is created.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode) || String.IsNullOrEmpty(secretKey))
            {
                return;
            }

            // idIndex is raised to at least 100 before the increment below, so the first serial
            // after startup is "00101". Because it is a process-wide static, the serial restarts
            // on each run.
            if (idIndex < 100)
            {
                idIndex = 100;
            }
            Dictionary<String, object> formData = new Dictionary<String, object>();
            formData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
            // ioType 1 selects the entry lane, time and photos, and any other value selects the
            // exit ones, so cNumber's default of "1" is always overwritten.
            string cNumber = "1";
            DateTime parkTime = DateTime.MinValue;
            string photoUrl = "";
            if (ioType == 1)
            {
                cNumber = plateInfo.InParkControlNumber.ToString();
                parkTime = plateInfo.InParkTime;
                // A stored name that already contains the image root is used as it is. Otherwise
                // the root is prefixed, first to the copy, and then to the original name if that
                // file does not exist.
                if (plateInfo.InParkControlImageNameCopy != null && plateInfo.InParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    photoUrl = plateInfo.InParkControlImageNameCopy;
                }
                else if(plateInfo.InParkControlImageName != null && plateInfo.InParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    photoUrl = plateInfo.InParkControlImageName;
                }
                else
                {
                    photoUrl = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageNameCopy;
                    // Worked case: when InParkControlImageNameCopy is null, the concatenation
                    // yields just the image root, which File.Exists rejects as a folder, so the
                    // original image name is tried next.
                    if (String.IsNullOrEmpty(photoUrl) || !File.Exists(photoUrl))
                    {
                        // The original-name path is taken without an existence check here. The
                        // upload further down checks File.Exists again before sending it.
                        photoUrl = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageName;
                    }
                }
            }
            else
            {
                cNumber = plateInfo.OutParkControlNumber.ToString();
                parkTime = plateInfo.OutParkTime;
                if (plateInfo.OutParkControlImageNameCopy != null && plateInfo.OutParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl))
                {
                    photoUrl = plateInfo.OutParkControlImageNameCopy;
                }
                else if(plateInfo.OutParkControlImageName != null &&plateInfo.OutParkControlImageName.Contains(ParkConfig.ParkImgUrl))
                {
                    photoUrl = plateInfo.OutParkControlImageName;
                }
                else
                {
                    // Same fallback as on entry: the root plus the copy name first, then the root
                    // plus the original name when that file is missing.
                    photoUrl = ParkConfig.ParkImgUrl + plateInfo.OutParkControlImageNameCopy;
                    if (String.IsNullOrEmpty(photoUrl) || !File.Exists(photoUrl))
                    {
                        photoUrl = ParkConfig.ParkImgUrl + plateInfo.OutParkControlImageName;
                    }
                }
            }
            // The Contains check stops the image root from being prefixed twice when this record
            // is uploaded more than once.
            if (plateInfo.monitoringInPic != null && !plateInfo.monitoringInPic.Contains(ParkConfig.ParkImgUrl))
            {
                plateInfo.monitoringInPic = ParkConfig.ParkImgUrl + plateInfo.monitoringInPic;
            }

            // The barrier code uses the same "A" plus two-digit padding as the lane upload, so
            // lane 7 is reported as "A07".
            formData.Add("barrierCode", "A" + cNumber.ToString().PadLeft(2, '0'));

            // The counter is shared by every lane and both directions, so serials on one lane are
            // not consecutive.
            idIndex = idIndex + 1;

            // The serial is taken only after the increment, so every call that gets this far
            // consumes a number, including supplemented passes.
            String index = idIndex + "";
            // The serial is always 5 characters. 123456 keeps its last five digits, giving
            // "23456", and 101 is padded to "00101". After 99999 the serial wraps, so ids on the
            // same lane and day can repeat.
            if (index.Length > 5)
            {
                index = index.Substring(index.Length - 5);
            }
            else
            {
                index = index.PadLeft(5, '0');
            }
            //10位的企业编号+A+2位的通道序号+时间(yyMMdd)+5位的流水号
            string vehicleAccessId = ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode.Substring(0, 10) + "A" + cNumber.ToString().PadLeft(2, '0') + parkTime.ToString("yyyyMMdd").Substring(2) + index;

            // The pass id above is 10 enterprise-code characters, "A", a two-digit lane, yyMMdd
            // and a five-digit serial, 24 characters for lanes below 100. The enterprise code must
            // have at least 10 characters or Substring throws before anything is sent.
            if (VideoPlateList == null)
            {
                VideoPlateList = new Dictionary<string, string>();
            }
            // The cache key is plate + "_" + the raw lane number, not the "A"-prefixed code.
            // VideoByPlate rebuilds the key from videoInfo.barrierCode, so a video is matched only
            // when that field holds the lane number in the same form. A newer pass on the same
            // plate and lane overwrites the stored id, so a video arriving later is attached to
            // the latest pass.
            String cacheKey = plateInfo.plateNumber + "_" + cNumber;
            if (VideoPlateList.ContainsKey(cacheKey))
            {
                // Entries leave this cache only when VideoByPlate reads them. A pass whose video
                // never arrives keeps its entry until a newer pass on the same plate and lane
                // overwrites it.
                VideoPlateList[cacheKey] = vehicleAccessId;
            }
            else
            {
                VideoPlateList.Add(cacheKey, vehicleAccessId);
            }

            // Records entered manually (inWay 2) go to the supplement endpoint instead of
            // entryRecord. Their video window starts now and lasts ParkCameraVideoTime seconds.
            if (plateInfo.inWay == 2)//车牌补录
            {
                // Supplemented passes take only this call. The goods fields, the reply check and
                // the upload_third marker of the entryRecord path are not applied to them.
                supplement(plateInfo.plateNumber,plateInfo.plateColor,cNumber,vehicleAccessId,
                    photoUrl,
                    plateInfo.monitoringInPic,
                    ioType,
                    DateTime.Now.ToString("yyyyMMddHHmmss"),
                    DateTime.Now.AddSeconds(ParkConfig.ParkCameraVideoTime).ToString("yyyyMMddHHmmss"));
            }
            else
            {
                // The pass id sent here is the one just cached, so a video recorded later for this
                // plate and lane can be linked to this record.
                formData.Add("id", vehicleAccessId);//通行记录id 1-50个字符
                formData.Add("licensePlate", plateInfo.plateNumber);
                // Only "绿色" maps to "4" here. A record whose colour is stored as "新能源" falls to
                // "5", unlike the vehicle upload, which maps both labels to "4".
                switch (plateInfo.plateColor)
                {
                    case "蓝色":
                        formData.Add("licensePlateColor", "0");
                        break;
                    case "黄色":
                        formData.Add("licensePlateColor", "1");
                        break;
                    case "白色":
                        formData.Add("licensePlateColor", "2");
                        break;
                    case "黑色":
                        formData.Add("licensePlateColor", "3");
                        break;
                    case "绿色":
                        formData.Add("licensePlateColor", "4");
                        break;
                    default://	^其他
                        formData.Add("licensePlateColor", "5");
                        break;
                }
                // passageTime is the stored entry or exit time, not the moment of upload, so a
                // record uploaded late still reports when the vehicle passed.
                formData.Add("passageTime", parkTime.ToString("yyyyMMddHHmmss"));//^yyyyMMddHHmmss	
                // The direction is ioType as text. For example, 1 gives "1" for entry and 2 gives
                // "2" for exit, and any other number is sent unchanged.
                formData.Add("passageDirection", ioType + "");//"进厂/出厂","^1：进场 ^2：出厂"
                // Any inWay other than 1 is reported as "2".
                formData.Add("passageState", plateInfo.inWay == 1 ? "1" : "2");//n车辆过车状态1：(1:正常通行;2:不详通行;0:不通行)"

                string headPhoto = "";
                // The head photo is uploaded only when the chosen path is non-empty and the file
                // exists. Otherwise the field is sent as an empty string.
                if (!string.IsNullOrEmpty(photoUrl)&& File.Exists(photoUrl))
                {
                    string fileUrl = photoUrl;
                    string fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
                    if (System.IO.File.Exists(fileUrl))
                    {
                        headPhoto = UploadFile(fileUrl, fileName, 0);
                    }
                }
                formData.Add("headPhoto", headPhoto);
                string bodyPhoto = "";
                // monitoringInPic may have had the image root prefixed above, so by this point it
                // is expected to be a full path.
                if (!string.IsNullOrEmpty(plateInfo.monitoringInPic))
                {
                    string fileUrl = plateInfo.monitoringInPic;
                    string fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
                    if (System.IO.File.Exists(fileUrl))
                    {
                        bodyPhoto = UploadFile(fileUrl, fileName, 0);
                    }
                }
                // When no body photo could be uploaded, the head photo's file id is reused. Both
                // stay empty if neither uploaded.
                if (string.IsNullOrEmpty(bodyPhoto))
                {
                    bodyPhoto = headPhoto;
                }
           

                formData.Add("bodyPhoto", bodyPhoto);
                //货物名称
                if (plateInfo.parameterInfo != null)
                {
                    // Worked case: on exit, when huowuNameOut is empty and huowuName is "砂石", the
                    // cargo sent is "砂石". The entry name is therefore reused for the exit.
                    string goods = ioType == 1 ? plateInfo.parameterInfo.huowuName : plateInfo.parameterInfo.huowuNameOut;
                    if (string.IsNullOrEmpty(goods))
                    {
                        goods = plateInfo.parameterInfo.huowuName;
                    }
                    // An empty cargo name falls back to the entry name, then to "空", so the field
                    // is never empty when parameterInfo exists.
                    if (string.IsNullOrEmpty(goods))
                    {
                        goods = "空";
                    }
                    formData.Add("goods", goods);//"货物名称""“√”
                    // The weight is rounded to 2 decimals and then truncated by the int cast. For
                    // example, 12.678 becomes 12.68 and then 12. Negative values are sent as 0.
                    decimal goodsweight = Math.Round(ioType == 1 ? plateInfo.parameterInfo.yslNum : plateInfo.parameterInfo.yslNumOut, 2);
                    if (goodsweight <= 0)
                    {
                        goodsweight = 0;
                    }
                    //int类型
                    formData.Add("goodsweight", (int)goodsweight);//"货物重量" int类型
                }
                else
                {
                    // Without parameterInfo, the goods and goodsweight fields are left out of the
                    // request entirely, and the absence is only logged.
                    NetWorkLog.Save("parameterInfo:null");
                }

                // The sign is computed after the goods fields are added, so it covers them
                // whenever parameterInfo was present.
                formData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(formData));
              

                String json = JsonConvert.SerializeObject(formData);


                string token = GetToken();
                string param1 = " [车辆通行信息上传] ";
                string url = ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl + "/entryRecord";
                NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|数据：" + json);

                //加密数据
                json = DingZhi_JieKou116_Sign.AesEncrypt(json, secretKey);//加密数据
                // Both the plaintext and the encrypted body are logged, which lets a logged
                // request be compared with what was actually sent.
                NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|加密数据：" + json);

                String result = PostByJson(url, json, token);
                result = DingZhi_JieKou116_Sign.AesDecrypt(result, secretKey);//解密返回数据
                NetWorkLog.Save("收到武汉空空智能环保系统数据：" + param1 + result);

                JObject resultJson = null;
                try
                {
                    // A reply that cannot be parsed is logged and leaves the record unmarked, so a
                    // later upload of the same record can try again.
                    resultJson = (JObject)JsonConvert.DeserializeObject(result);
                }
                catch (Exception e)
                {
                    NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
                }
                if (resultJson != null)
                {
                    if (resultJson.ContainsKey("code"))
                    {
                        String code = resultJson.GetValue("code").ToString();
                        // The record is marked with indexStr whenever the decrypted reply contains
                        // a "code" field, whatever its value. An empty or unparsable reply leaves
                        // upload_third unchanged. Each call appends the marker again, so repeated
                        // uploads repeat it in the column.
                        if (ioType == 1 )
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plateInfo.inParkId);
                        }
                        else
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plateInfo.outParkId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Init has to run before recordings finish. Until it does, onVideoByPlate has no
        /// VideoByPlate subscriber and cached pass ids never get their videos.
        /// </summary>
        public static void Init()
        {
            // Removing before adding keeps exactly one subscription when Init is called more than
            // once.
            DingZhi_JieKou116_Upload.onVideoByPlate -= new DingZhi_JieKou116_Upload.DVideoByPlate(VideoByPlate);
            DingZhi_JieKou116_Upload.onVideoByPlate += new DingZhi_JieKou116_Upload.DVideoByPlate(VideoByPlate);
        }

        /// <summary>
        /// Handles a finished recording. It looks up the pass id cached by UploadInOutData for the
        /// plate and lane, removes it, and forwards the file to entryVideo.
        /// </summary>
        public static void VideoByPlate(string fileUrl, entryVideoInfo videoInfo, int result)
        {
            // Only result 1 is treated as a finished recording. Any other value is ignored and
            // leaves the cached pass id in place.
            if (result == 1)
            {
                videoInfo.fileUrl = fileUrl;
                NetWorkLog.Save("视频录制完毕: " + videoInfo.licensePlate + "|" + fileUrl);
                string cacheKey = videoInfo.licensePlate + "_" + videoInfo.barrierCode;
                string vehicleAccessId = "";
                // No pass id is found when UploadInOutData never ran for this plate and lane, when
                // its guard returned early, or when an earlier video already consumed the entry.
                if (VideoPlateList != null&& VideoPlateList.ContainsKey(cacheKey))
                {
                    vehicleAccessId =  VideoPlateList[cacheKey];
                    // The entry is removed once it has been read, so each stored pass id receives
                    // at most one video, and a second recording for the same key finds no id and
                    // is skipped.
                    VideoPlateList.Remove(cacheKey);
                }

                // The video is sent only when a pass id was cached for this plate and lane and the
                // recorded file exists.
                if (!string.IsNullOrEmpty(vehicleAccessId) && !string.IsNullOrEmpty(fileUrl) && File.Exists(fileUrl))
                {
                    // videoInfo.barrierCode is passed as entryVideo's lane number, which pads it
                    // again, so "3" becomes "A03" in the request.
                    entryVideo(videoInfo.licensePlate, videoInfo.plateColor, videoInfo.barrierCode,
                        vehicleAccessId, fileUrl, videoInfo.videoBeginTime, videoInfo.videoEndTime);
                }
            }
        }

        /// <summary>
        /// 视频补传
        /// </summary>
        public static void supplement(String plateNumber, String plateColor,string cNumber,
            string vehicleAccessId, 
            string headPhoto,string bodyPhoto, 
            int passageDirection ,
            string videoBeginTime,
            string videoEndTime)
        {

            // Unlike the pass-record upload, this guard writes a log line before returning, so a
            // skipped supplement can be seen in the network log.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode) || String.IsNullOrEmpty(secretKey))
            {
                NetWorkLog.Save("|接口无效返回");
                return;
            }

            Dictionary<String, object> formData = new Dictionary<String, object>();
            formData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
            // The raw lane number is padded the same way as in UploadInOutData, so both requests
            // name the same barrier, for example "A03" for lane 3.
            formData.Add("barrierCode", "A" + cNumber.ToString().PadLeft(2, '0'));
            formData.Add("licensePlate", plateNumber);//
            switch (plateColor)
            {
                case "蓝色":
                    formData.Add("licensePlateColor", "0");
                    break;
                case "黄色":
                    formData.Add("licensePlateColor", "1");
                    break;
                case "白色":
                    formData.Add("licensePlateColor", "2");
                    break;
                case "黑色":
                    formData.Add("licensePlateColor", "3");
                    break;
                case "绿色":
                    formData.Add("licensePlateColor", "4");
                    break;
                default://	^其他
                    formData.Add("licensePlateColor", "5");
                    break;
            }
            // The id is the pass id built and cached by UploadInOutData, so a supplemented pass
            // and any later video share one id.
            formData.Add("id", vehicleAccessId);//通行记录ID

            // passageTime is the moment of the supplement call, not the original pass time.
            formData.Add("passageTime", DateTime.Now.ToString("yyyyMMddHHmmss"));//^yyyyMMddHHmmss	
            // The direction is sent as text, so 1 gives "1" and 2 gives "2", the same form that
            // entryRecord uses.
            formData.Add("passageDirection", passageDirection+"");//"进厂/出厂","^1：进场 ^2：出厂"
            // Supplemented records are always reported with passage state 2.
            formData.Add("passageState", "2");//车辆过车状态

            string fileUrl = "";
            string fileNameTemp = "";
            if (!string.IsNullOrEmpty(headPhoto))
            {
                fileUrl = headPhoto;
                fileNameTemp = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
                if (System.IO.File.Exists(fileUrl))
                {
                    // When the file does not exist, the local path itself is left in headPhoto and
                    // sent as the field value. The same applies to bodyPhoto below.
                    headPhoto = UploadFile(fileUrl, fileNameTemp, 0);
                }
            }

            formData.Add("headPhoto", headPhoto);

            if (!string.IsNullOrEmpty(bodyPhoto))
            {
                fileUrl = bodyPhoto;
                fileNameTemp = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
                if (System.IO.File.Exists(fileUrl))
                {
                    bodyPhoto = UploadFile(fileUrl, fileNameTemp, 0);
                }
            }
            // When no body photo is available the head photo value is reused. For example, an
            // empty monitoringInPic gives two identical photo fields.
            if (string.IsNullOrEmpty(bodyPhoto))
            {
                bodyPhoto = headPhoto;
            }

            formData.Add("bodyPhoto", bodyPhoto);

            //补录
            formData.Add("goods", "");//"货物名称""“√”
            // A supplemented pass carries no cargo details: goods is always empty and goodsweight
            // is always 0.
            formData.Add("goodsweight", 0);//"货物重量" int类型
            formData.Add("videoBeginTime", videoBeginTime);
            formData.Add("videoEndTime", videoEndTime);
            // beginTime and endTime are recomputed from the current time here, separately from the
            // videoBeginTime and videoEndTime arguments, so the two windows can differ by the time
            // the photo uploads took.
            formData.Add("beginTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
            formData.Add("endTime", DateTime.Now.AddSeconds(ParkConfig.ParkCameraVideoTime).ToString("yyyyMMddHHmmss"));
           
            // The sign is computed last, so it covers the photo file ids and both time windows.
            formData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(formData));


            String json = JsonConvert.SerializeObject(formData);

            string token = GetToken();
            string param1 = " [数据补传] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl + "/supplement";
            NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|数据：" + json);

            //加密数据
            json = DingZhi_JieKou116_Sign.AesEncrypt(json, secretKey);//加密数据
            NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|加密数据：" + json);

            // The supplement reply is only logged. Nothing in this method checks its code or marks
            // the pass record.
            String result = PostByJson(url, json, token);
            result = DingZhi_JieKou116_Sign.AesDecrypt(result, secretKey);//解密返回数据
            NetWorkLog.Save("收到武汉空空智能环保系统数据：" + param1 + result);
        }


        /// <summary>
        /// 50010 违规视频上传
        /// 违规视频记录上传成功后，会进行违规处罚并生成报警信息、此过程异步执行，请及时查看报警信息。
        /// 注意：此接口并未实现边传边合成视频，调用此接口前，您要确保视频数据已经全部生成。
        /// </summary>
        public static void entryVideo(String plateNumber, String plateColor,string cNumber,
            string vehicleAccessId, string videoUrl, string videoBeginTime, string videoEndTime)
        {
            // The video upload is skipped, with a log line, when the enterprise code or secretKey
            // is empty, and the consumed cache entry is not restored.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode) || String.IsNullOrEmpty(secretKey))
            {
                NetWorkLog.Save("|接口无效返回");
                return;
            }

            Dictionary<String, object> formData = new Dictionary<String, object>();
            formData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
            formData.Add("barrierCode","A" + cNumber.ToString().PadLeft(2, '0'));
            formData.Add("licensePlate", plateNumber);//
            switch (plateColor)
            {
                case "蓝色":
                    formData.Add("licensePlateColor", "0");
                    break;
                case "黄色":
                    formData.Add("licensePlateColor", "1");
                    break;
                case "白色":
                    formData.Add("licensePlateColor", "2");
                    break;
                case "黑色":
                    formData.Add("licensePlateColor", "3");
                    break;
                case "绿色":
                    formData.Add("licensePlateColor", "4");
                    break;
                default://	^其他
                    formData.Add("licensePlateColor", "5");
                    break;
            }
            // The pass id goes in a field named vehicleAccessId here, while entryRecord and
            // supplement send the same value under "id".
            formData.Add("vehicleAccessId", vehicleAccessId);//通行记录ID

            string fileUrl = videoUrl;
            // The file name is the part after the last backslash. A path with no backslash is used
            // whole as the name.
            string fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
            string uid = "";
            if (File.Exists(fileUrl))
            {
                // Type 1 is what video uploads pass to UploadFile, unlike the 0 used for photos. A
                // missing file leaves uid empty.
                uid = UploadFile(fileUrl, fileName, 1);
            }
            // Without an uploaded video uid there is nothing to report, so the violation video
            // record is not sent.
            if (string.IsNullOrEmpty(uid))
            {
                return;
            }

            formData.Add("video", uid);
            formData.Add("videoBeginTime", videoBeginTime);
            formData.Add("videoEndTime", videoEndTime);

            // The sign is computed only after the video uid and the time window are added, so it
            // covers them.
            formData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(formData));


            String json = JsonConvert.SerializeObject(formData);

            string token = GetToken();
            string param1 = " [违规视频上传] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl + "/entryVideo";
            NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|vehicleAccessId=" + vehicleAccessId + "|数据：" + json);

            //加密数据
            json = DingZhi_JieKou116_Sign.AesEncrypt(json, secretKey);//加密数据
            NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1+"|地址：" + url + "|加密数据：" + json);

            // The reply is logged but its code is not checked, so a rejected video is not retried.
            String result = PostByJson(url, json, token);
            result = DingZhi_JieKou116_Sign.AesDecrypt(result, secretKey);//解密返回数据
            NetWorkLog.Save("收到武汉空空智能环保系统数据：" + param1 + result);
        }





        /// <summary>
        /// 50006 黑名单车辆
        /// </summary>
        /// <param name="pageNo"></param>
        public static void blackVehicle(int pageNo)
        {
            // The blacklist is fetched only while both the enterprise code and secretKey are
            // configured.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode) || String.IsNullOrEmpty(secretKey))
            {
                return;
            }

            Dictionary<String, object> formData = new Dictionary<String, object>();
            formData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
            // Pages count from 1 under the recursion rule below. For example, starting at 1 with
            // total 45 fetches pages 1, 2 and 3.
            formData.Add("pageNo", pageNo);
            // The page size must stay equal to the 20 used in the page-count calculation below.
            formData.Add("pageSize", 20);//^最大不超过50
            formData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(formData));

            String json = JsonConvert.SerializeObject(formData);

            string token = GetToken();
            string param1 = " [获取黑名单车辆] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl + "/blackVehicle";
            NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|数据：" + json);

            //加密数据
            json = DingZhi_JieKou116_Sign.AesEncrypt(json, secretKey);//加密数据
            NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|加密数据：" + json);

            String result = PostByJson(url, json, token);
            result = DingZhi_JieKou116_Sign.AesDecrypt(result, secretKey);//解密返回数据
            NetWorkLog.Save("收到武汉空空智能环保系统数据：" + param1 + result);

            JObject resultJson = null;
            try
            {
                resultJson = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            if (resultJson != null)
            {
                if (resultJson.ContainsKey("code"))
                {
                    String code = resultJson.GetValue("code").ToString();
                    if ("1".Equals(code) && resultJson.ContainsKey("data"))
                    {
                        JObject msgObj = null;
                        try
                        {
                            msgObj = (JObject)resultJson.GetValue("data");
                        }
                        catch (Exception)
                        {

                        }
                        if (msgObj != null)
                        {
                            String total = "";
                            if (msgObj.ContainsKey("total"))
                            {
                                total = msgObj.GetValue("total").ToString();
                            }
                            long temp1 = 0;
                            // A missing or non-numeric total gives 0, and then nothing on the page
                            // is stored, even if the list holds entries.
                            long.TryParse(total, out temp1);
                            if (temp1 > 0)
                            {
                                // Page count is total divided by 20, rounded up. For example,
                                // total 45 gives 2 full pages plus 1, so 3 pages. Each further
                                // page is fetched by a recursive call, so recursion depth grows
                                // with the page count.
                                int pageCount = (int)temp1 / 20;
                                if (temp1 % 20 > 0)
                                {
                                    pageCount++;
                                }
                                JArray msgObj1 = null;
                                try
                                {
                                    // A list that is not a JSON array leaves msgObj1 null and this
                                    // page's entries are skipped, but the following pages are
                                    // still requested.
                                    msgObj1 = (JArray)msgObj.GetValue("list");
                                }
                                catch (Exception)
                                {

                                }
                                if (msgObj1 != null && msgObj1.Count > 0)
                                {
                                    for (int j = 0; j < msgObj1.Count; j++)
                                    {
                                        JObject msgObj2 = null;
                                        try
                                        {
                                            // Each list entry that is not a JSON object is skipped
                                            // on its own, without affecting the other entries.
                                            msgObj2 = (JObject)msgObj1[j];
                                        }
                                        catch (Exception)
                                        {

                                        }
                                        if (msgObj2 != null)
                                        {
                                            String plateNumber = "";
                                            // The key is looked up as "plateno" in lower case.
                                            // JObject keys are case-sensitive, so an entry named
                                            // "plateNo" would be read as empty and skipped.
                                            if (msgObj2.ContainsKey("plateno"))
                                            {
                                                plateNumber = msgObj2.GetValue("plateno").ToString();
                                            }
                                            if (!String.IsNullOrEmpty(plateNumber))
                                            {
                                                // Single quotes are doubled because the plate is
                                                // placed inside an SQL string literal.
                                                string plateNumberSql = plateNumber.Replace("'", "''");
                                                //保存到黑名单
                                                Park_common.unit.DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
                                                // Right after the delete, the count is normally 0,
                                                // so the insert runs. The net effect replaces any
                                                // existing row for the plate with one carrying the
                                                // fixed platform remark.
                                                if (!(Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") > 0))
                                                {
                                                    Park_common.unit.DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('" + plateNumberSql + "','监管平台黑名单','监管平台',GetDate())");

                                                }
                                            }
                                        }
                                    }
                                }

                                // Each further page is fetched by a recursive call. Plates already
                                // stored stay in place even if a later page fails.
                                if (pageNo < pageCount)
                                {
                                    blackVehicle(pageNo + 1);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 50005 管控策略查询
        /// </summary>
        public static void getLevel()
        {
            // Without an enterprise code or secretKey, both the cached levelInfo and the strategy
            // table keep their previous contents.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode) || String.IsNullOrEmpty(secretKey))
            {
                return;
            }

            Dictionary<String, object> formData = new Dictionary<String, object>();
            formData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
            // The strategy request carries only the enterprise code and the sign.
            formData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(formData));
            String json = JsonConvert.SerializeObject(formData);

            string token = GetToken();
            string param1 = " [获取管控策略] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl + "/strategy";
            NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|数据：" + json);

            //加密数据
            json = DingZhi_JieKou116_Sign.AesEncrypt(json, secretKey);//加密数据
            NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|加密数据：" + json);

            String result = PostByJson(url, json, token);
            result = DingZhi_JieKou116_Sign.AesDecrypt(result, secretKey);//解密返回数据
            NetWorkLog.Save("收到武汉空空智能环保系统数据：" + param1 + result);

            JObject resultJson = null;
            try
            {
                resultJson = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            if (resultJson != null)
            {
                if (resultJson.ContainsKey("code"))
                {
                    String code = resultJson.GetValue("code").ToString();
                    if ("1".Equals(code) && resultJson.ContainsKey("data"))
                    {
                        JObject msgObj = null;
                        try
                        {
                            msgObj = (JObject)resultJson.GetValue("data");
                        }
                        catch (Exception)
                        {

                        }
                        if (msgObj != null)
                        {
                            // levelInfo is created once and then overwritten field by field.
                            // Readers may see a mix of old and new values while an update is in
                            // progress.
                            if (levelInfo == null)
                            {
                                levelInfo = new LevelInfo();
                            }
                            String beginTime = "";
                            if (msgObj.ContainsKey("beginTime"))
                            {
                                beginTime = msgObj.GetValue("beginTime").ToString();
                            }
                            String endTime = "";
                            if (msgObj.ContainsKey("endTime"))
                            {
                                endTime = msgObj.GetValue("endTime").ToString();
                            }
                            String controlType = "";
                            if (msgObj.ContainsKey("controlType"))
                            {
                                controlType = msgObj.GetValue("controlType").ToString();
                            }
                            String controlSymbol = "";
                            if (msgObj.ContainsKey("controlSymbol"))
                            {
                                controlSymbol = msgObj.GetValue("controlSymbol").ToString();
                            }
                            String controlValue = "";
                            if (msgObj.ContainsKey("controlValue"))
                            {
                                controlValue = msgObj.GetValue("controlValue").ToString();
                            }
                            String remark = "";
                            if (msgObj.ContainsKey("remark"))
                            {
                                remark = msgObj.GetValue("remark").ToString();
                            }
                            int controlType1 = 0;
                            // Missing or non-numeric controlType and controlSymbol values become 0
                            // in both levelInfo and the database row.
                            int.TryParse(controlType, out controlType1);
                            int controlSymbol2 = 0;
                            int.TryParse(controlSymbol, out controlSymbol2);

                            // The times are stored as the reply's text with no date parsing,
                            // unlike controlInfo, which parses its times into DateTime.
                            levelInfo.beginTime = beginTime;
                            levelInfo.endTime = endTime;
                            // The text values are stored as received, while the two numbers are
                            // stored as parsed. Unparsable numbers become 0.
                            levelInfo.controlType = controlType1;//^1 ^2 排放控制类型
                            levelInfo.controlSymbol = controlSymbol2;//^1 ^2 ^3 管控条件
                            levelInfo.controlValue = controlValue;
                            levelInfo.remark = remark;

                            // The strategy table keeps only the latest strategy. Every successful
                            // reply replaces its single row.
                            Park_common.unit.DBHelper.ExecuteNonQuery("delete from  Sys_Park_Strategy ");
                            // Text values have single quotes doubled before being placed in SQL
                            // string literals. The two integers are inserted as plain numbers.
                            Park_common.unit.DBHelper.ExecuteNonQuery("insert into Sys_Park_Strategy(beginTime,endTime,controlType,controlSymbol,controlValue,remark,createTime) values('" + beginTime.Replace("'", "''") + "','" + endTime.Replace("'", "''") + "'," + controlType1 + "," + controlSymbol2 + ",'" + controlValue.Replace("'", "''") + "','" + remark.Replace("'", "''") + "',GetDate())");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 50004 方案文件查询
        /// </summary>
        public static void getproject()
        {
            // The plan file is fetched only while both the enterprise code and secretKey are
            // configured.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode) || String.IsNullOrEmpty(secretKey))
            {
                return;
            }
            Dictionary<String, object> formData = new Dictionary<String, object>();
            formData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
            // The plan request carries only the enterprise code and the sign.
            formData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(formData));
            String json = JsonConvert.SerializeObject(formData);

            string token = GetToken();
            string param1 = " [获取应急方案文件] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl + "/project";
            NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|数据：" + json);

            //加密数据
            json = DingZhi_JieKou116_Sign.AesEncrypt(json, secretKey);//加密数据
            NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|加密数据：" + json);

            String result = PostByJson(url, json, token);
            result = DingZhi_JieKou116_Sign.AesDecrypt(result, secretKey);//解密返回数据
            NetWorkLog.Save("收到武汉空空智能环保系统数据：" + param1 + result);
            JObject resultJson = null;
            try
            {
                resultJson = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                // Parse errors here go to Log.Debug instead of the network log used by the upload
                // methods.
                Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            if (resultJson != null)
            {

                if (resultJson.ContainsKey("code"))
                {
                    String msg = "";
                    if (resultJson.ContainsKey("msg"))
                    {
                        msg = resultJson.GetValue("msg").ToString();
                    }
                    String code = resultJson.GetValue("code").ToString();
                    if ("1".Equals(code) )
                    {
                        if (resultJson.ContainsKey("data"))
                        {
                            string temp = null;
                            try
                            {
                                // For object or array data, ToString yields the JSON text, so the
                                // stored filePath can be a whole JSON document rather than a
                                // single path.
                                temp = (resultJson.GetValue("data").ToString());
                            }
                            catch (Exception)
                            {

                            }
                            if (temp != null)
                            {
                                // Only the latest plan is kept. The data value is stored as its
                                // raw JSON text, whatever its shape.
                                Park_common.unit.DBHelper.ExecuteNonQuery("delete from  Sys_Park_EmergencyFile ");
                                Park_common.unit.DBHelper.ExecuteNonQuery("insert into Sys_Park_EmergencyFile(filePath,createTime) values('" + temp.Replace("'", "''") + "',GetDate())");
                            }
                        }
                    }
                }
            }
        }




        /// <summary>
        /// 50009 违章车辆查询
        /// </summary>
        public static void violateVehicle(int pageNo)
        {
            // Violations are fetched only while both the enterprise code and secretKey are
            // configured.
            if (String.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode) || String.IsNullOrEmpty(secretKey))
            {
                return;
            }
            Dictionary<String, object> formData = new Dictionary<String, object>();
            formData.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode);
            // The query covers one year back, from midnight that day to 23:59:59 today.
            formData.Add("beginDate", DateTime.Now.AddYears(-1).ToString("yyyyMMdd") + "000000");//^yyyyMMddHHmmss
            // The end of the window is fixed at 23:59:59 of the current day, so violations
            // recorded later today are still inside the range.
            formData.Add("endDate", DateTime.Now.ToString("yyyyMMdd") + "235959");//^yyyyMMddHHmmss
            formData.Add("pageNo", pageNo);
            // The page size must stay equal to the 20 used in the page-count calculation below, or
            // pages would be skipped or repeated.
            formData.Add("pageSize", 20);//^最大不超过50
            formData.Add("sign", DingZhi_JieKou116_Sign.CreateSign(formData));

            String json = JsonConvert.SerializeObject(formData);

            string token = GetToken();
            string param1 = " [获取违规车辆] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl + "/violateVehicle";
            NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|数据：" + json);

            //加密数据
            json = DingZhi_JieKou116_Sign.AesEncrypt(json, secretKey);//加密数据
            NetWorkLog.Save("发送武汉空空智能环保系统数据：" + param1 + "|地址：" + url + "|加密数据：" + json);

            String result = PostByJson(url, json, token);
            result = DingZhi_JieKou116_Sign.AesDecrypt(result, secretKey);//解密返回数据
            NetWorkLog.Save("收到武汉空空智能环保系统数据：" + param1 + result);
            JObject resultJson = null;
            try
            {
                resultJson = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception e)
            {
                Log.Debug("解析返回数据异常：" + e.Message + "||数据：" + result);
            }
            if (resultJson != null)
            {

                if (resultJson.ContainsKey("code"))
                {
                    String msg = "";
                    if (resultJson.ContainsKey("msg"))
                    {
                        msg = resultJson.GetValue("msg").ToString();
                    }
                    String code = resultJson.GetValue("code").ToString();
                    if ("1".Equals(code))
                    {
                        if (resultJson.ContainsKey("data"))
                        {
                            JObject msgObj = null;
                            try
                            {
                                msgObj = (JObject)resultJson.GetValue("data");
                            }
                            catch (Exception)
                            {

                            }
                            if (msgObj != null)
                            {
                                String total = "";
                                if (msgObj.ContainsKey("total"))
                                {
                                    total = msgObj.GetValue("total").ToString();
                                }
                                long temp1 = 0;
                                long.TryParse(total, out temp1);
                                if (temp1 > 0)
                                {
                                    int pageCount = (int)temp1 / 20;
                                    if (temp1 % 20 > 0)
                                    {
                                        pageCount++;
                                    }
                                    JArray msgObj1 = null;
                                    try
                                    {
                                        msgObj1 = (JArray)msgObj.GetValue("list");
                                    }
                                    catch (Exception)
                                    {

                                    }
                                    if (msgObj1 != null && msgObj1.Count > 0)
                                    {
                                        for (int j = 0; j < msgObj1.Count; j++)
                                        {
                                            JObject msgObj2 = null;
                                            try
                                            {
                                                msgObj2 = (JObject)msgObj1[j];
                                            }
                                            catch (Exception)
                                            {

                                            }
                                            if (msgObj2 != null)
                                            {
                                                String plateNumber = "";
                                                // This lookup uses "plateNo" with a capital N,
                                                // unlike the blacklist reply, which uses "plateno".
                                                if (msgObj2.ContainsKey("plateNo"))
                                                {
                                                    plateNumber = msgObj2.GetValue("plateNo").ToString();
                                                }
                                                String plateColor = "";
                                                String plateColorStr = "";
                                                if (msgObj2.ContainsKey("plateColor"))
                                                {
                                                    plateColor = msgObj2.GetValue("plateColor").ToString();
                                                    // Colour codes "0" to "5" are turned back into
                                                    // labels. For example, "4" gives "新能源", and any
                                                    // other code leaves the label empty.
                                                    switch (plateColor)
                                                    {
                                                        case "0":
                                                            plateColorStr = "蓝色";
                                                            break;
                                                            case "1":
                                                            plateColorStr = "黄色";
                                                            break;
                                                            case "2":
                                                            plateColorStr = "白色";
                                                            break;
                                                            case "3":
                                                            plateColorStr = "黑色";
                                                            break;
                                                            case "4":
                                                            plateColorStr = "新能源";
                                                            break;
                                                            case "5":
                                                            plateColorStr = "其他";
                                                            break;
                                                    }
                                                }
                                                // The remark stored with the blacklist row has the
                                                // form "<colour>|违规原因:<reason>". An unknown colour
                                                // code leaves the colour part empty.
                                                plateColorStr = plateColorStr+"|违规原因:" + msgObj2.GetValue("reason").ToString();
                                                // Entries without a plate number are skipped, so
                                                // their reason is never stored.
                                                if (!String.IsNullOrEmpty(plateNumber))
                                                {
                                                    string plateNumberSql = plateNumber.Replace("'", "''");
                                                    //保存到黑名单
                                                    Park_common.unit.DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'");
                                                    if (!(Park_common.unit.DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumberSql + "'") > 0))
                                                    {
                                                        // For example, colour "1" with reason "超标" stores
                                                        // the remark "黄色|违规原因:超标". The remark has its single
                                                        // quotes doubled before insertion.
                                                        Park_common.unit.DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('" + plateNumberSql + "','"+ plateColorStr.Replace("'", "''") + "','监管平台',GetDate())");

                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Paging follows the same rule as blackVehicle: pages increase
                                    // by one until pageNo reaches the rounded-up page count.
                                    if (pageNo < pageCount)
                                    {
                                        pageNo++;
                                        violateVehicle(pageNo);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #region 方法
        /// <summary>
        /// Each pair of characters is read as one base-16 byte. For example, "0A1F" gives the bytes
        /// 0x0A and 0x1F. A null input throws, and a non-hex pair makes Convert.ToByte throw.
        /// </summary>
        public static byte[] HexStrTobyte(string hexString)//-------------------16进制字符串转字节数组
        {
            // Odd-length input gets a space appended, which Trim removes. For example, "ABC"
            // becomes "ABC ", giving the bytes 0xAB and 0x0C.
            if (hexString.Length % 2 != 0)
                hexString += " ";
            // The byte count is half the padded length, so a 6-character string gives 3 bytes.
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);
            return returnBytes;
        }



        /// <summary>
        /// Returns true only when path resolves to a location under the configured image root. Any
        /// exception, such as one caused by invalid path characters, gives false, so that file is
        /// treated as absent.
        /// </summary>
        private static bool IsInImgFolder(string path)
        {
            try
            {
                // An empty image root means the current directory. Adding the trailing separator
                // stops a sibling such as "C:\img2\a.jpg" from matching the root "C:\img".
                string basePath = Path.GetFullPath(String.IsNullOrEmpty(ParkConfig.ParkImgUrl) ? "." : ParkConfig.ParkImgUrl);
                // The separator is added only when missing, so a configured root that already ends
                // in a backslash is not doubled.
                if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    basePath += Path.DirectorySeparatorChar;
                }
                // The candidate path is resolved the same way as the root, so relative paths and
                // ".." segments are compared in their final form.
                string fullPath = Path.GetFullPath(path);
                // The comparison ignores case, in line with Windows paths, and is made after
                // GetFullPath has resolved any ".." segments.
                return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // A false result means the licence photo field is sent empty instead of causing
                // the vehicle upload to fail.
                return false;
            }
        }

        /// <summary>
        /// A missing key returns "" instead of null, so callers can call ToUpper or Replace on the
        /// result without a null check.
        /// </summary>
        private static String GetValue(JObject json, String key)
        {
            // Values that are not strings are returned as their JSON text. For example, a numeric
            // 12 gives "12", which the decimal parsing of weights relies on.
            String str = "";
            if (json.ContainsKey(key))
            {
                str = json.GetValue(key).ToString();
            }
            return str;
        }
        #endregion

        /// <summary>
        /// dataTable caches the lane list for the whole process, and VideoPlateList maps
        /// "plate_lane" keys to the pass id waiting for its video.
        /// </summary>
        static DataTable dataTable = null;
        /// <summary>
        /// Public and static, so the running serial is shared by every caller in the process.
        /// </summary>
        public static long idIndex = 1;
        /// <summary>
        /// Created lazily by UploadInOutData. Keys are the plate, an underscore and the raw lane
        /// number, and values are pass ids waiting for a recording.
        /// </summary>
        private static Dictionary<String, String> VideoPlateList = null;

        /// <summary>
        /// Raised by the video recorder when a recording ends. Init attaches VideoByPlate to it.
        /// </summary>
        public static DVideoByPlate onVideoByPlate;
        /// <summary>
        /// The handler receives the recorded file path, the recording's plate and lane details and
        /// a result code, and VideoByPlate acts only on result 1.
        /// </summary>
        public delegate void DVideoByPlate(string fileUrl, entryVideoInfo videoInfo, int result);
    }
}
