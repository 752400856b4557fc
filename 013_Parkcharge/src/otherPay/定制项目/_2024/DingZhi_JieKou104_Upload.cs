/*
 * Exchanges signed, AES-encrypted JSON with a vehicle ledger supervision platform: channel and
 * status reports, pass records with photos and videos, and mini-program ledger entries. It also
 * pulls blacklists, violations, control strategy and the emergency plan. Each call builds a
 * Dictionary, signs it with CreateSign, serializes and logs it, encrypts it with secretKey, posts
 * it with PostByJson and the GetToken token, then decrypts and logs the reply. Static state links
 * the calls: UploadChannel must fill dataTable before UploadDeviceStatus reports, and
 * UploadInOutData stores record IDs in VideoPlateList for VideoByPlate, wired by Init, to send
 * through entryVideo.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.unit;
using Park_common.unit;
using Park_common.logs;
using Park_manage.定制项目._2024;

namespace Park_charge.otherPay.定制项目._2024
{
    /// <summary>
    /// 道闸远程管理系统（对接台账系统）山西运城
    /// </summary>
    public class DingZhi_JieKou104_Upload : Park_manage.定制项目._2024.DingZhi_JieKou104_Upload
    {
        /// <summary>
        /// Tag appended to upload_third in the in/out record tables to mark rows already sent to
        /// this platform.
        /// </summary>
        public const string indexStr = "{dz104}";

        /// <summary>
        /// Control state from the last successful device status reply. It is null until
        /// UploadDeviceStatus receives a data object, and each such reply swaps in a new instance
        /// instead of editing the old one, so a reader holding the old reference keeps the old
        /// values.
        /// </summary>
        public static ControlInfo30 controlInfo = null;

        /// <summary>
        /// Strategy filled by getLevel. It is created on the first successful reply and updated
        /// field by field afterwards, so the instance stays the same once set.
        /// </summary>
        public static LevelInfo levelInfo = null;
        /// <summary>
        /// Channel table cached by UploadChannel. UploadDeviceStatus only works after it has been
        /// loaded, and it is never reloaded once set.
        /// </summary>
        private static DataTable dataTable = null;

        /// <summary>
        /// Serial used to build pass-record IDs. UploadInOutData raises it to at least 100 before
        /// use.
        /// </summary>
        public static long idIndex = 1;

        /// <summary>
        /// Delegate that Init points at VideoByPlate. It is null until Init runs.
        /// </summary>
        public static DVideoByPlate onVideoByPlate;

        //车牌_通道编号-车辆通行记录ID
        private static Dictionary<string, string> VideoPlateList = null;

        /// <summary>
        /// Callback raised when a violation video is finished. result is 1 on success and 0 on
        /// failure.
        /// </summary>
        public delegate void DVideoByPlate(string fileUrl, entryVideoInfo videoInfo, int result);

        /// <summary>
        /// 1、道闸信息上传
        /// </summary>
        public static void UploadChannel()
        {
            // With no enterprise code or secretKey, nothing is queried or sent. Every other
            // request method here checks the same pair except UploadVehicleByCheckJson.
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode)
                || string.IsNullOrEmpty(secretKey)) {
                return;
            }

            // Runs once per process: after the first successful query, later calls return without
            // uploading again.
            if (dataTable != null) return;

            // Exceptions from the query are swallowed without a log line.
            try {
                // cCameraState<3 selects the channels that are reported. A query failure leaves
                // dataTable null, so the next call retries.
                dataTable = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3 order by cNumber");
            } catch (Exception) {

            }

            // One request is posted per channel row. The decrypted reply is only logged, so a
            // channel the platform rejects is not sent again in this process, because dataTable is
            // already set.
            if (dataTable != null && dataTable.Rows.Count > 0) {
                for (int i = 0; i < dataTable.Rows.Count; i++) {
                    // cIOType is 1 for entry and 2 for exit in this program; minus 1 gives
                    // barrierType 0 or 1. A value that cannot be parsed becomes 0 and sends -1.
                    int.TryParse(dataTable.Rows[i]["cIOType"].ToString(), out int ioType);
                    String cNumber = dataTable.Rows[i]["cNumber"].ToString();
                    String cName = dataTable.Rows[i]["cName"].ToString();

                    Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
                    paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
                    // Barrier codes are "A" plus the channel number padded to two digits, for
                    // example channel 3 becomes "A03" and channel 12 becomes "A12". Every call
                    // must build the same code.
                    paramDict.Add("barrierCode", "A" + cNumber.ToString().PadLeft(2, '0'));
                    paramDict.Add("barrierName", cName);
                    paramDict.Add("barrierType", ioType - 1);
                    // The signature covers the four fields above and is computed before sign is
                    // added; the dictionary is not changed afterwards.
                    var sign = DingZhi_JieKou104_Sign.CreateSign(paramDict);
                    paramDict.Add("sign", sign);

                    string data = JsonConvert.SerializeObject(paramDict); //json数据 根据api文档传输数据
                    // A token is fetched for every row.
                    var apiToken = GetToken();
                    string action = " [道闸信息上传] ";
                    string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + "/barrier";
                    // The plain JSON is logged before encryption, and the reply is logged only
                    // after decryption, so both log lines are readable.
                    NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|数据：" + data);
                    data = DingZhi_JieKou104_Sign.AesEncrypt(data, secretKey);//加密后的
                    // The reply is decrypted with the same secretKey used for the request.
                    string result = PostByJson(url, data, apiToken);//调用方法
                    result = DingZhi_JieKou104_Sign.AesDecrypt(result, secretKey);//解密后的
                    NetWorkLog.Save("收到山西运城台账系统数据：" + action + result);
                }
            }
        }

        /// <summary>
        /// 2、联网状态及时间同步
        /// </summary>
        public static void UploadDeviceStatus()
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode)
                || string.IsNullOrEmpty(secretKey)) {
                return;
            }

            // Without a loaded channel table this method sends nothing, so UploadChannel must have
            // succeeded at least once in this process.
            if (dataTable != null && dataTable.Rows.Count > 0) {
                for (int i = 0; i < dataTable.Rows.Count; i++) {
                    int.TryParse(dataTable.Rows[i]["cIOType"].ToString(), out int ioType);
                    String cNumber = dataTable.Rows[i]["cNumber"].ToString();
                    String cName = dataTable.Rows[i]["cName"].ToString();

                    // -1 marks a row whose channel number has no entry in Form_Main.controlList.
                    int index = -1;
                    // Finds the live controller entry whose cNumber matches this database row, so
                    // its key can index controlList.
                    foreach (var item in Form_Main.controlList) {
                        if (Form_Main.controlList[item.Key].cNumber.ToString().Equals(cNumber)) {
                            index = item.Key;
                            break;
                        }
                    }

                    Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
                    paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
                    paramDict.Add("barrierCode", "A" + cNumber.ToString().PadLeft(2, '0'));
                    if (index >= 0) {
                        // An online controller is reported as "0" and an offline one as "1" for
                        // all three devices. Channels with no live controller are reported as "0".
                        paramDict.Add("barrierStatus", Form_Main.controlList[index].state ? "0" : "1");
                        paramDict.Add("licensePlateCameraStatus", Form_Main.controlList[index].state ? "0" : "1");
                        paramDict.Add("ledStatus", Form_Main.controlList[index].state ? "0" : "1");
                    } else {
                        paramDict.Add("barrierStatus", "0");
                        paramDict.Add("licensePlateCameraStatus", "0");
                        paramDict.Add("ledStatus", "0");
                    }
                    var sign = DingZhi_JieKou104_Sign.CreateSign(paramDict);
                    paramDict.Add("sign", sign);

                    string data = JsonConvert.SerializeObject(paramDict); //json数据 根据api文档传输数据
                    var apiToken = GetToken();
                    string action = " [联网状态及时间同步] ";
                    string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + "/network";
                    NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|数据：" + data);
                    data = DingZhi_JieKou104_Sign.AesEncrypt(data, secretKey);//加密后的
                    string result = PostByJson(url, data, apiToken);//调用方法
                    result = DingZhi_JieKou104_Sign.AesDecrypt(result, secretKey);//解密后的
                    NetWorkLog.Save("收到山西运城台账系统数据：" + action + result);

                    JObject obj = null;
                    try {
                        // A parse error, or a reply that is valid JSON but not an object, lands in
                        // the catch and is logged. obj stays null and the reply is ignored.
                        obj = (JObject)JsonConvert.DeserializeObject(result);
                    } catch (Exception ex) {
                        NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
                    }

                    if (obj != null && obj.ContainsKey("code")) {
                        // code is compared as text, so the number 1 and the string "1" both count
                        // as success. Any other code skips the update, and controlInfo keeps its
                        // previous value.
                        if ("1".Equals(obj.GetValue("code").ToString()) && obj.ContainsKey("data")) {
                            JObject jsonData = null;

                            try {
                                // If data is not a JSON object the cast throws, the exception is
                                // swallowed and nothing is updated.
                                jsonData = (JObject)obj.GetValue("data");
                            } catch (Exception ex) {
                            }

                            if (jsonData != null) {
                                // controlInfo is replaced on every successful reply, so the result
                                // of the last channel in the loop wins.
                                controlInfo = new ControlInfo30();
                                // Each field is read only when present. ToString on a JSON string
                                // token gives its text without quotes.
                                var controlStatus = "";
                                if (jsonData.ContainsKey("controlStatus")) {
                                    controlStatus = jsonData.GetValue("controlStatus").ToString();
                                }

                                // A missing or non-numeric controlStatus becomes 0.
                                int.TryParse(controlStatus, out int controlStatusInt);

                                var serverTime = "";
                                if (jsonData.ContainsKey("serverTime")) {
                                    serverTime = jsonData.GetValue("serverTime").ToString();
                                }

                                // A missing or unparsable serverTime leaves DateTime.MinValue.
                                DateTime.TryParse(serverTime, out DateTime serverTimeDate);
                                if (!string.IsNullOrEmpty(serverTime)) {
                                }

                                controlInfo.controlStatus = controlStatusInt;
                                controlInfo.serverTime = serverTimeDate;

                                // Level, LED text and time window are read only under control
                                // status 1 with a non-empty level. Otherwise they keep their
                                // default values.
                                if (controlInfo.controlStatus == 1) {
                                    var level = "";
                                    if (jsonData.ContainsKey("level")) {
                                        level = jsonData.GetValue("level").ToString();
                                    }

                                    if (!string.IsNullOrEmpty(level)) {
                                        // A non-numeric level becomes 0 but is still stored,
                                        // because the check above only requires a non-empty
                                        // string.
                                        int.TryParse(level, out int levelInt);
                                        var led = "";
                                        if (jsonData.ContainsKey("led")) {
                                            led = jsonData.GetValue("led").ToString();
                                        }

                                        var beginTime = "";
                                        if (jsonData.ContainsKey("beginTime")) {
                                            beginTime = jsonData.GetValue("beginTime").ToString();
                                        }
                                        // Unparsable or missing beginTime and endTime become
                                        // DateTime.MinValue.
                                        DateTime.TryParse(beginTime, out DateTime beginTimeDate);

                                        var endTime = "";
                                        if (jsonData.ContainsKey("endTime")) {
                                            endTime = jsonData.GetValue("endTime").ToString();
                                        }
                                        DateTime.TryParse(endTime, out DateTime endTimeDate);

                                        controlInfo.level = levelInt;
                                        // The led text is stored as received and is empty when the
                                        // field is absent.
                                        controlInfo.led = led;
                                        controlInfo.beginTime = beginTimeDate;
                                        controlInfo.endTime = endTimeDate;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 车辆通行
        /// </summary>
        public static void UploadVehicleByCheckJson(JObject json)
        {
            // GetValue turns missing keys into "", so upper-casing and trimming never see null.
            // The cleaned plate is also the key used to find the waiting lane below.
            string plateNumber = GetValue(json, "plateNumber").ToUpper().Trim(); //车牌  plateNumber
            String personName = GetValue(json, "personName"); //姓名  personName
            String mobile = GetValue(json, "mobile");    //手机号 mobile
            string driverCardImage = GetValue(json, "driverCardImage");   //车上机动车行照片-行驶证 driverCardImage
            string driverCardImage2 = GetValue(json, "driverCardImage2");   //车上车牌照片 driverCardImage2
            string engineImgUrl = GetValue(json, "engineImgUrl");      //发动机铭牌照片 engineImgUrl
            string yunShuLiang = GetValue(json, "yunShuLiang");     //运输量  yunShuLiang
            decimal.TryParse(yunShuLiang, out decimal yunShuLiangDecimal);
            //车辆排放阶段、车辆燃油类型、发动机号、驾驶证行驶证号。由字母、数字组成，数据来源于APP的车辆基本信息输入
            string paiFangDuan = GetValue(json, "paiFangDuan");//暂时无数据 App删除  排放阶段 paiFangDuan
            String engineNum = GetValue(json, "engineNum");//暂时无数据 App删除  发动机号 engineNum
            String driverNum = GetValue(json, "driverNum");//暂时无数据 App删除 驾驶证行驶证号 driverNum
            String driverNum2 = GetValue(json, "driverNum2");//暂时无数据 App删除 驾驶证行驶证号2 driverNum2
            String carVinNum = GetValue(json, "carVinNum");//暂时无数据 119 App删除 车辆识别号 carVinNum
            String registeredTime = GetValue(json, "registeredTime");//登记日期 registeredTime
            String goodsName = GetValue(json, "goodsName");   //商品名称 暂不上传
            string fuelType = GetValue(json, "fuelType");//暂时无数据 燃料类型 fuelType[ 汽油,柴油...] 转码参考 tb_rule14
            string greenNum = GetValue(json, "greenNum");//暂时无数据 待定 绿标编号 greenNum

            string plateColor = GetValue(json, "plateColor"); //蓝、黄、白、黑、绿、黄绿色、双层黄牌、双层黄绿色、警用、军队、武警、使馆  54 plateColor
            // The app sends "绿色"; it is mapped to "新能源" so the colour switch below picks code 4.
            // "黄绿色" becomes "黄绿" and falls to code 5.
            if ("绿色".Equals(plateColor)) {
                plateColor = "新能源";
            } else if ("黄绿色".Equals(plateColor)) {
                plateColor = "黄绿";
            }
            //暂时无数据 车辆类型(s1-s15)          65 plateType  车牌类型
            string plateType = GetValue(json, "plateType");
            String useCharacter = GetValue(json, "useCharacter"); //车辆使用性质 非营运、营转非、货运、全挂\拖挂、其他 plateType
            String ownerName = GetValue(json, "ownerName");   //车辆所有人 ownerName
            String address = GetValue(json, "address");    //住址 address
            String vehicleModel = GetValue(json, "vehicleModel");  //厂牌型号 vehicleModel
            String issueDate = GetValue(json, "issueDate"); //发证日期 issueDate
            //商品信息
            string goodsNameYy = GetValue(json, "huowuName");   //货物名称 huowuName
            string huowuNum = GetValue(json, "huowuNum");   //货物数量
            decimal.TryParse(huowuNum, out decimal huowuNumDecimal);
            string orderNo = GetValue(json, "orderNo");   //订单号（需要审核通过后小程序生成相关单据时记录此订单号）


            Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
            // All fields added from here on are covered by the signature computed further down.
            paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
            paramDict.Add("plateNo", plateNumber);
            // Colour text maps to codes 0 to 5, and any unlisted text, including an empty colour,
            // gets "5". After the renaming above, both 绿色 and 新能源 give "4".
            switch (plateColor) {
                case "蓝色": paramDict.Add("plateColor", "0"); break;
                case "黄色": paramDict.Add("plateColor", "1"); break;
                case "白色": paramDict.Add("plateColor", "2"); break;
                case "黑色": paramDict.Add("plateColor", "3"); break;
                case "绿色":
                case "新能源":
                    paramDict.Add("plateColor", "4");
                    break;
                default: paramDict.Add("plateColor", "5"); break;
            }

            // plateType is passed through as received, with no code mapping.
            paramDict.Add("vehicleType", plateType);

            // Fuel names map to single letters. An unlisted or empty fuel type gets "Z".
            switch (fuelType) {
                case "汽油": paramDict.Add("fuelType", "A"); break;
                case "柴油": paramDict.Add("fuelType", "B"); break;
                case "混合油": paramDict.Add("fuelType", "C"); break;
                case "天然气": paramDict.Add("fuelType", "D"); break;
                case "液化石油气": paramDict.Add("fuelType", "E"); break;
                case "甲醇": paramDict.Add("fuelType", "F"); break;
                case "乙醇": paramDict.Add("fuelType", "L"); break;
                case "太阳能": paramDict.Add("fuelType", "M"); break;
                case "电": paramDict.Add("fuelType", "N"); break;
                case "混合动力": paramDict.Add("fuelType", "O"); break;
                case "氢": paramDict.Add("fuelType", "P"); break;
                case "生物燃料": paramDict.Add("fuelType", "Q"); break;
                case "无（限全挂车等无动力）": paramDict.Add("fuelType", "Y"); break;
                default: paramDict.Add("fuelType", "Z"); break;
            }

            paramDict.Add("vin", carVinNum);
            paramDict.Add("engineNo", engineNum);
            // Use-character names map to letters A to F. Anything else, including an empty value,
            // gets "F".
            switch (useCharacter) {
                case "非营运": paramDict.Add("useCharacter", "A"); break;
                case "营转非": paramDict.Add("useCharacter", "B"); break;
                case "货运": paramDict.Add("useCharacter", "C"); break;
                // Both spellings are accepted, including the form with a trailing tab character.
                case "租赁\t":
                case "租赁货运":
                    paramDict.Add("useCharacter", "D");
                    break;
                case "危险品运输\t":
                case "危险废物运输":
                    paramDict.Add("useCharacter", "E");
                    break;
                default: paramDict.Add("useCharacter", "F"); break;
            }

            // ownerName, address and vehicleModel go out unchanged, and missing ones are sent as
            // empty strings.
            paramDict.Add("ownerName", ownerName);
            paramDict.Add("address", address);
            paramDict.Add("vehicleModel", vehicleModel);

            // Dates are sent as yyyyMMdd, for example "2023-05-08" becomes "20230508".
            paramDict.Add("registerDate", registeredTime.Replace("-", ""));
            paramDict.Add("issueDate", issueDate.Replace("-", ""));
            // Stages 国1 to 国6 map to digits 1 to 6 and 电动 maps to "D". Anything else, including an
            // empty value, gets "X".
            switch (paiFangDuan) {
                case "国1": paramDict.Add("emissionRank", "1"); break;
                case "国2": paramDict.Add("emissionRank", "2"); break;
                case "国3": paramDict.Add("emissionRank", "3"); break;
                case "国4": paramDict.Add("emissionRank", "4"); break;
                case "国5": paramDict.Add("emissionRank", "5"); break;
                case "国6": paramDict.Add("emissionRank", "6"); break;
                case "电动": paramDict.Add("emissionRank", "D"); break;
                default: paramDict.Add("emissionRank", "X"); break;
            }

            //需要上传车上机动车行照片-行驶证 driverCardImage 上传部分
            var drivingLicensePhoto1 = "";
            // The client-supplied relative path is sent only if it resolves inside the image
            // folder and the file exists; otherwise an empty upload ID is sent.
            var path = ParkConfig.ParkImgUrl + driverCardImage;
            // The file name is the text after the last backslash, or the whole path when there is
            // none; a path ending in \img\a.jpg gives a.jpg.
            var fileName = path.Substring(path.LastIndexOf("\\") + 1);
            if (IsInImgFolder(path) && System.IO.File.Exists(path)) {
                // UploadFile is called with type 0 for pictures, and its return value is sent as
                // the photo reference.
                drivingLicensePhoto1 = UploadFile(path, fileName, 0);
            }
            paramDict.Add("drivingLicensePhotos", drivingLicensePhoto1);

            //需要上传车上车牌照片 driverCardImage2 上传部分
            var boardListPhoto = "";
            // The plate photo follows the same folder and existence checks as the licence photo.
            // Otherwise an empty reference is sent.
            path = ParkConfig.ParkImgUrl + driverCardImage2;
            fileName = path.Substring(path.LastIndexOf("\\") + 1);
            if (IsInImgFolder(path) && System.IO.File.Exists(path)) {
                boardListPhoto = UploadFile(path, fileName, 0);
            }
            paramDict.Add("boardListPhotos", boardListPhoto);


            // The signature must be computed after every field is added and before "sign" itself,
            // because any later change to the dictionary would not be covered.
            var sign = DingZhi_JieKou104_Sign.CreateSign(paramDict);
            paramDict.Add("sign", sign);

            // UploadVehicle takes the signed dictionary and returns the reply text, which is
            // parsed below.
            var result = UploadVehicle(paramDict);
            var pass = false;
            JObject obj = null;
            try {
                obj = (JObject)JsonConvert.DeserializeObject(result);
            } catch (Exception ex) {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            // Passage is granted only when the reply parses to an object whose code is "1". A
            // parse failure leaves pass false.
            if (obj != null && obj.ContainsKey("code")) {
                if ("1".Equals(obj.GetValue("code").ToString())) {
                    pass = true;
                }
            }

            int index = -1;
            //获取通道
            if (Form_Main.InOutPlateList != null) {
                foreach (var item in Form_Main.InOutPlateList) {
                    if (item.Value.plateNumber.Equals(plateNumber)) {
                        index = item.Key;
                        break;
                    }
                }
            }

            // ioType starts at 1 and is replaced by the lane controller's cIOType once a lane is
            // found.
            int ioType = 1;
            ParkPlateInfo parkPlateInfo = null;
            if (index >= 0) {
                // InOutPlateList and controlList share the same keys, so one index addresses both.
                ioType = Form_Main.controlList[index].cIOType;
                parkPlateInfo = Form_Main.InOutPlateList[index];
            }
            var message = "";
            //协议没有获取通道信息 返回上报
            if (parkPlateInfo == null && index >= 0) {
                message = "请重新识别车牌";
                var retMsgInfo = new unit.ThreadHardUtil.MsgInfo();
                retMsgInfo.content = message;
                retMsgInfo.authType = parkPlateInfo.authType;
                retMsgInfo.plateNumber = parkPlateInfo.plateNumber;
                retMsgInfo.cIOType = Form_Main.controlList[index].cIOType;
                retMsgInfo.contentList = new List<string>();
                retMsgInfo.contentList.Add(parkPlateInfo.plateNumber);
                retMsgInfo.contentList.Add(message);
                retMsgInfo.contentList.Add("排放阶段:" + paiFangDuan);
                retMsgInfo.contentList.Add("燃油类型:" + fuelType);
                unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.自定义行LED显示台账, parkPlateInfo.controlInfo, retMsgInfo);
                parkPlateInfo.resultContent = retMsgInfo.content;
                Form_Main.onInOutParkUI_Public(parkPlateInfo, index);
                return;
            }

            // When no lane holds the plate, the method ends without saving a record, showing text
            // or opening a gate.
            if (index >= 0) {
                if (pass) {
                    NetWorkLog.Save("小程序已扫码录入台账,允许通行：" + plateNumber);
                    unit.ThreadHardUtil.MsgInfo retMsgInfo = new unit.ThreadHardUtil.MsgInfo();
                    // The LED puts the emission stage before the allow text, so 国6 gives
                    // "国6车辆,允许通行".
                    retMsgInfo.content = paiFangDuan + "车辆,允许通行";
                    retMsgInfo.authType = parkPlateInfo.authType;
                    retMsgInfo.plateNumber = parkPlateInfo.plateNumber;
                    retMsgInfo.cIOType = Form_Main.controlList[index].cIOType;
                    retMsgInfo.contentList = new List<string>();
                    retMsgInfo.contentList.Add(parkPlateInfo.plateNumber);
                    retMsgInfo.contentList.Add("允许通行");
                    retMsgInfo.contentList.Add("排放阶段:" + paiFangDuan);
                    retMsgInfo.contentList.Add("燃油类型:" + fuelType);
                    //放行上传见面收费信息 来自于线下车辆信息操作
                    if (ParkConfig.ParkFix_AutoSave_WCarInfo == 1) {
                        // The result of GetParameterInfo replaces any parameterInfo already on the
                        // plate object.
                        parkPlateInfo.parameterInfo = inout.ParameterInfoDao.GetParameterInfo(0, parkPlateInfo.plateNumber);
                        if (retMsgInfo.cIOType == 1) {
                            //进场     货物名称/数量
                            parkPlateInfo.parameterInfo.huowuName = goodsNameYy;
                            parkPlateInfo.parameterInfo.yslNum = huowuNumDecimal;
                        } else {
                            //出场   
                            parkPlateInfo.parameterInfo.huowuNameOut = goodsNameYy;
                            parkPlateInfo.parameterInfo.yslNumOut = huowuNumDecimal;
                        }
                    }

                    //默认视为微信扫码放行
                    parkPlateInfo.inWay = 1;
                    //放行 如果是进场控制器
                    if (Form_Main.controlList[index].cIOType == 1) {
                        // The entry time is set to now before saving. UploadInOutData uses it as
                        // passageTime and as the date part of the record ID.
                        parkPlateInfo.InParkTime = DateTime.Now;
                        var saveInRetMsgInfoVO = inout.SysParkPlateDao.SaveInPark(parkPlateInfo, Form_Main.controlList[index]);
                        // The gate is opened only after the record is saved. If the save fails,
                        // the gate stays closed and the save message is shown instead.
                        if (saveInRetMsgInfoVO.Code == 1) {
                            // The gate message carries the same MsgInfo that is shown on the LED
                            // afterwards.
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, parkPlateInfo.controlInfo, retMsgInfo);
                        } else {
                            // The main text and the second LED line both take the save message, so
                            // the display and the booth text match.
                            retMsgInfo.content = retMsgInfo.contentList[1] = saveInRetMsgInfoVO.Message;
                        }
                    } else {
                        // The exit time is set to now in the same way and feeds passageTime for an
                        // exit upload.
                        parkPlateInfo.OutParkTime = DateTime.Now;
                        var saveOutRetMsgInfoVO = inout.SysParkPlateDao.SaveOutPark(parkPlateInfo, Form_Main.controlList[index]);
                        if (saveOutRetMsgInfoVO.Code == 1) {
                            unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.开闸, parkPlateInfo.controlInfo, retMsgInfo);
                        } else {
                            retMsgInfo.content = retMsgInfo.contentList[1] = saveOutRetMsgInfoVO.Message;
                        }
                    }
                    // The LED display and the booth show the success text, or the save message when
                    // the save failed.
                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.自定义行LED显示台账, parkPlateInfo.controlInfo, retMsgInfo);
                    parkPlateInfo.resultContent = retMsgInfo.content;
                    // The plate and its lane index are handed to the booth UI with the final
                    // resultContent.
                    Form_Main.onInOutParkUI_Public(parkPlateInfo, index);
                } else {
                    // A failed upload leaves the gate closed and asks for a new scan.
                    message = "不允许通行: 上传台账信息失败,请重新扫码上传";
                    NetWorkLog.Save("车辆不允许通行：" + parkPlateInfo.plateNumber + "|" + message);
                    // A failed upload is saved as a denied event: "unpaid, exit refused" when
                    // ioType is 1 and "no access right" otherwise.
                    unit.ThreadInOutUtil.SaveDB_InOutRecord(parkPlateInfo, parkPlateInfo.controlInfo, ioType == 1 ? EnumUtil.TPARK_INOUT_EVENT.未缴费禁止出场 : EnumUtil.TPARK_INOUT_EVENT.无通行权限, message);
                    var retMsgInfo = new unit.ThreadHardUtil.MsgInfo();
                    retMsgInfo.content = message;
                    retMsgInfo.authType = parkPlateInfo.authType;
                    retMsgInfo.plateNumber = parkPlateInfo.plateNumber;
                    retMsgInfo.cIOType = Form_Main.controlList[index].cIOType;
                    retMsgInfo.contentList = new List<string>();
                    retMsgInfo.contentList.Add(parkPlateInfo.plateNumber);
                    retMsgInfo.contentList.Add(message);
                    retMsgInfo.contentList.Add("排放阶段:" + paiFangDuan);
                    retMsgInfo.contentList.Add("燃油类型:" + fuelType);
                    unit.ThreadHardUtil.SendHardMsg(unit.ThreadHardUtil.MSG_TYPE.自定义行LED显示台账, parkPlateInfo.controlInfo, retMsgInfo);
                    parkPlateInfo.resultContent = retMsgInfo.content;
                    Form_Main.onInOutParkUI_Public(parkPlateInfo, index);
                }
            }
        }

        /// <summary>
        /// 4、车辆通行校验 返回之后 进出闸控制
        /// </summary>
        public static ControlVehicle vehicleCheck(string plateNumber, string plateColor, string cNumber)
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode)
                || string.IsNullOrEmpty(secretKey)) {
                return null;
            }

            Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
            paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
            // The barrier code is built the same way as in UploadChannel, so "5" becomes "A05" and
            // the platform can match the lane.
            paramDict.Add("barrierCode", "A" + cNumber.ToString().PadLeft(2, '0'));
            //验证车辆或者返回更新的车辆
            paramDict.Add("licensePlate", plateNumber);
            // In this method only 绿色 maps to "4"; 新能源 and an empty colour fall to "5".
            switch (plateColor) {
                case "蓝色":
                    paramDict.Add("licensePlateColor", "0");
                    break;
                case "黄色":
                    paramDict.Add("licensePlateColor", "1");
                    break;
                case "白色":
                    paramDict.Add("licensePlateColor", "2");
                    break;
                case "黑色":
                    paramDict.Add("licensePlateColor", "3");
                    break;
                case "绿色":
                    paramDict.Add("licensePlateColor", "4");
                    break;
                default: paramDict.Add("licensePlateColor", "5"); break;
            }
            var sign = DingZhi_JieKou104_Sign.CreateSign(paramDict);
            paramDict.Add("sign", sign);

            string data = JsonConvert.SerializeObject(paramDict); //json数据 根据api文档传输数据
            var apiToken = GetToken();
            // Returns null when the interface is not configured, when the call or parse fails, or
            // when the code is not "1"; callers must treat null as "no decision".
            string action = " [车辆通行校验] ";
            // The reply may place the vehicle fields directly in data or under evcVehicleResult.
            string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + "/controlVehicle";
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|数据：" + data);
            data = DingZhi_JieKou104_Sign.AesEncrypt(data, secretKey);//加密后的
            // Unlike the channel and status calls, the encrypted body is logged here as well.
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|加密数据：" + data);
            string result = PostByJson(url, data, apiToken);//调用方法
            result = DingZhi_JieKou104_Sign.AesDecrypt(result, secretKey);//解密后的
            NetWorkLog.Save("收到山西运城台账系统数据：" + action + result);

            JObject obj = null;
            try {
                obj = (JObject)JsonConvert.DeserializeObject(result);
            } catch (Exception ex) {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (obj != null && obj.ContainsKey("code")) {
                // A success code without a data object also returns null.
                if ("1".Equals(obj.GetValue("code").ToString()) && obj.ContainsKey("data")) {
                    JObject jsonData = null;

                    try {
                        jsonData = (JObject)obj.GetValue("data");
                    } catch (Exception ex) {
                    }
                    
                    if (jsonData != null) {
                        // Some responses nest the vehicle fields under "evcVehicleResult". If that
                        // node is present but is not an object, the cast fails silently and the
                        // outer "data" object is read instead.
                        if (jsonData.ContainsKey("evcVehicleResult")) {
                            try {
                                jsonData = (JObject)jsonData.GetValue("evcVehicleResult");
                            } catch (Exception ex) {
                            }
                        }
                        // Fields missing from the reply stay as empty strings, or 0 for the
                        // numeric ones, in the returned object.
                        var controlVehicle = new ControlVehicle();
                        var licensePlate = "";
                        if (jsonData.ContainsKey("licensePlate")) {
                            licensePlate = jsonData.GetValue("licensePlate").ToString();
                        }
                        var licensePlateColor = "";
                        if (jsonData.ContainsKey("licensePlateColor")) {
                            licensePlateColor = jsonData.GetValue("licensePlateColor").ToString();
                        }
                        var emissionStage = "";
                        if (jsonData.ContainsKey("emissionStage")) {
                            emissionStage = jsonData.GetValue("emissionStage").ToString();
                        }
                        var barrierCode = "";
                        if (jsonData.ContainsKey("barrierCode")) {
                            barrierCode = jsonData.GetValue("barrierCode").ToString();
                        }
                        var barrierState = "";
                        if (jsonData.ContainsKey("barrierState")) {
                            barrierState = jsonData.GetValue("barrierState").ToString();
                        }
                        // When the platform sends no "controlReason", the result defaults to the
                        // "allowed to pass" text.
                        var controlReason = "允许通行";
                        if (jsonData.ContainsKey("controlReason")) {
                            controlReason = jsonData.GetValue("controlReason").ToString();
                        }
                        controlVehicle.licensePlate = licensePlate;
                        controlVehicle.licensePlateColor = licensePlateColor;
                        // Non-numeric emissionStage or barrierState values parse to 0.
                        int.TryParse(emissionStage, out int emissionStageInt);
                        controlVehicle.emissionStage = emissionStageInt;
                        controlVehicle.barrierCode = barrierCode;
                        int.TryParse(barrierState, out int barrierStateInt);
                        // The reply field is barrierState, while the class field is barrierStatus.
                        controlVehicle.barrierStatus = barrierStateInt;
                        controlVehicle.controlReason = controlReason;

                        return controlVehicle;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 5、车辆通行上传
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plateInfo, int ioType)
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode)
                || string.IsNullOrEmpty(secretKey)) {
                return;
            }

            // The serial starts above 100 so the first ID of a run is 00101.
            if (idIndex < 100) idIndex = 100;

            Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
            paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
            // cNumber and passageTime are overwritten in both branches below; the defaults only
            // hold until then.
            var cNumber = "1";
            var passageTime = DateTime.MinValue;
            string filePath = "";
            // Direction 1 means entry; any other value is handled as exit and uses the Out*
            // fields.
            if (ioType == 1) {
                // Entry uploads take the lane number and time from the In* fields.
                cNumber = plateInfo.InParkControlNumber.ToString();
                passageTime = plateInfo.InParkTime;
                //存入内存的图片
                if (plateInfo.InParkControlImageNameCopy != null
                    && plateInfo.InParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl)) {
                    filePath = plateInfo.InParkControlImageNameCopy;
                } else if (plateInfo.InParkControlImageName != null
                    && plateInfo.InParkControlImageName.Contains(ParkConfig.ParkImgUrl)) {
                    filePath = plateInfo.InParkControlImageName;
                } else {
                    filePath = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageNameCopy;
                    // filePath is never empty here because ParkImgUrl is prepended, so only the
                    // file-exists test decides the fallback.
                    if (string.IsNullOrEmpty(filePath) || !System.IO.File.Exists(filePath)) {
                        filePath = ParkConfig.ParkImgUrl + plateInfo.InParkControlImageName;
                    }
                }
            } else {
                cNumber = plateInfo.OutParkControlNumber.ToString();
                passageTime = plateInfo.OutParkTime;
                //存入内存的图片
                if (plateInfo.OutParkControlImageNameCopy != null
                    && plateInfo.OutParkControlImageNameCopy.Contains(ParkConfig.ParkImgUrl)) {
                    filePath = plateInfo.OutParkControlImageNameCopy;
                } else if (plateInfo.OutParkControlImageName != null
                    && plateInfo.OutParkControlImageName.Contains(ParkConfig.ParkImgUrl)) {
                    filePath = plateInfo.OutParkControlImageName;
                } else {
                    filePath = ParkConfig.ParkImgUrl + plateInfo.OutParkControlImageNameCopy;
                    if (string.IsNullOrEmpty(filePath) || !System.IO.File.Exists(filePath)) {
                        filePath = ParkConfig.ParkImgUrl + plateInfo.OutParkControlImageName;
                    }
                }
            }

            // barrierCode uses the same "A" plus two-digit form as the other calls, so channel 7
            // gives "A07".
            paramDict.Add("barrierCode", "A" + cNumber.ToString().PadLeft(2, '0'));
            // idIndex is static and is not persisted, so it restarts at 100 after each launch.
            // Only the last 5 digits are kept, so the serial wraps after 99999.
            idIndex++;
            String idIndexStr = "" + idIndex;//通道+日期+流水号=22位
            // A serial longer than 5 digits keeps its last 5, so 123456 gives "23456". A shorter
            // one is zero-padded, so 101 gives "00101".
            if (idIndexStr.Length > 5) {
                idIndexStr = idIndexStr.Substring(idIndexStr.Length - 5);
            } else {
                idIndexStr = idIndexStr.PadLeft(5, '0');
            }
            // The record ID is the first 8 characters of the enterprise code, then "A" and the
            // two-digit channel, then the date as yyMMdd, then the 5-digit serial. With code
            // "14080012345", channel 3, a date of 20240315 and idIndex 107, the ID is
            // "14080012A0324031500107". Substring(0, 8) throws if the enterprise code is shorter
            // than 8 characters.
            var id = ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode.Substring(0, 8) + "A" + cNumber.ToString().PadLeft(2, '0') + passageTime.ToString("yyyyMMdd").Substring(2) + idIndexStr;//车辆通行记录ID
            // VideoPlateList is created on the first pass record.
            if (VideoPlateList == null) {
                VideoPlateList = new Dictionary<string, string>();
            }
            // The key is plate plus raw channel number. VideoByPlate looks the key up with
            // videoInfo.barrierCode, so the video side must supply the same unpadded channel
            // number. A newer pass on the same plate and channel overwrites the pending ID.
            var keyData = plateInfo.plateNumber + "_" + cNumber;
            if (VideoPlateList.ContainsKey(keyData)) {
                VideoPlateList[keyData] = id;
            } else {
                VideoPlateList.Add(keyData, id);
            }
            // The same id is sent here and kept in VideoPlateList, so the later video upload
            // points at this record. A channel of three or more digits makes the ID longer than 22
            // characters.
            paramDict.Add("id", id);
            paramDict.Add("licensePlate", plateInfo.plateNumber);
            switch (plateInfo.plateColor) {
                case "蓝色":
                    paramDict.Add("licensePlateColor", "0");
                    break;
                case "黄色":
                    paramDict.Add("licensePlateColor", "1");
                    break;
                case "白色":
                    paramDict.Add("licensePlateColor", "2");
                    break;
                case "黑色":
                    paramDict.Add("licensePlateColor", "3");
                    break;
                case "绿色":
                    paramDict.Add("licensePlateColor", "4");
                    break;
                default: paramDict.Add("licensePlateColor", "5"); break;
            }
            // passageTime is sent as yyyyMMddHHmmss. An unset time goes out as the formatted
            // DateTime.MinValue.
            paramDict.Add("passageTime", passageTime.ToString("yyyyMMddHHmmss"));
            // The direction is sent as a JSON number here, while supplement sends it as a string.
            paramDict.Add("passageDirection", ioType);
            // inWay 1 is sent as normal passage "1"; anything else is sent as "2".
            paramDict.Add("passageState", plateInfo.inWay == 1 ? "1" : "2");
            var headPhotoUrl = "";
            // A photo that cannot be found is sent as an empty reference, and the upload goes on
            // without it.
            if (!string.IsNullOrEmpty(filePath) && System.IO.File.Exists(filePath)) {
                var path = filePath;
                var fileName = path.Substring(path.LastIndexOf("\\") + 1);
                if (System.IO.File.Exists(path)) {
                    headPhotoUrl = UploadFile(path, fileName, 0);
                }
            }
            paramDict.Add("headPhoto", headPhotoUrl);
            var bodyPhotoUrl = "";
            // Relative names are rewritten in place on plateInfo to the full path, so later users
            // of monitoringInPic see the absolute path.
            if (!string.IsNullOrEmpty(plateInfo.monitoringInPic)) {
                if (plateInfo.monitoringInPic != null
                    && !plateInfo.monitoringInPic.Contains(ParkConfig.ParkImgUrl)) {
                    plateInfo.monitoringInPic = ParkConfig.ParkImgUrl + plateInfo.monitoringInPic;
                }
                // UploadFile receives the full path together with the bare file name.
                var path = plateInfo.monitoringInPic;
                var fileName = path.Substring(path.LastIndexOf("\\") + 1);
                if (System.IO.File.Exists(path)) {
                    bodyPhotoUrl = UploadFile(path, fileName, 0);
                }
            }
            paramDict.Add("bodyPhoto", bodyPhotoUrl);
           
            // Goods default to the entry-side name when the exit name is empty, and then to the
            // literal "空". Weight is rounded to 2 places and forced to at least 1, so 0 or
            // negative becomes 1.
            if (plateInfo.parameterInfo != null) {
                var goods = ioType == 1 ? plateInfo.parameterInfo.huowuName : plateInfo.parameterInfo.huowuNameOut;
                if (string.IsNullOrEmpty(goods)) {
                    goods = plateInfo.parameterInfo.huowuName;
                }
                if (string.IsNullOrEmpty(goods)) {
                    goods = "空";
                }
                paramDict.Add("goods", goods);
                // Math.Round on a decimal rounds halves to even, so 2.345 becomes 2.34 and 2.355
                // becomes 2.36.
                var goodsweight = Math.Round(ioType == 1 ? plateInfo.parameterInfo.yslNum : plateInfo.parameterInfo.yslNumOut, 2);
                if (goodsweight <= 0) {
                    goodsweight = 1;
                }
                paramDict.Add("goodsweight", goodsweight);
            } else {
                // Without parameterInfo, goods and goodsweight are left out of both the request
                // and the signature.
                NetWorkLog.Save("parameterInfo:null");
            }
            
            // The signature covers every field added above, including id, both photos and the
            // goods fields.
            var sign = DingZhi_JieKou104_Sign.CreateSign(paramDict);
            paramDict.Add("sign", sign);

            string data = JsonConvert.SerializeObject(paramDict);//json数据
            var apiToken = GetToken();
            string action = " [车辆通行信息上传] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + "/entryRecord";
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|数据：" + data);
            data = DingZhi_JieKou104_Sign.AesEncrypt(data, secretKey);
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|加密数据：" + data);
            string result = PostByJson(url, data, apiToken);//调用方法
            result = DingZhi_JieKou104_Sign.AesDecrypt(result, secretKey);//解密后的
            NetWorkLog.Save("收到山西运城台账系统数据：" + action + result);

            JObject obj = null;
            try {
                obj = (JObject)JsonConvert.DeserializeObject(result);
            } catch (Exception ex) {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            // Any reply that has a "code" field, even a failure code, marks the record as uploaded
            // by appending "{dz104}" to upload_third. Without a "code" field the record stays
            // unmarked.
            if (obj != null && obj.ContainsKey("code")) {
                //不用记录具体的业务流水
                if (ioType == 1) {
                    // indexStr is appended each time, so repeated uploads of one record add the
                    // tag again.
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plateInfo.inParkId);
                } else {
                    // Any ioType other than 1 marks the exit table row given by outParkId.
                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plateInfo.outParkId);
                }
            }
        }

        /// <summary>
        /// 初始化视频回调
        /// </summary>
        public static void Init()
        {
            // The handler is removed before it is added, so calling Init more than once does not
            // attach it twice.
            onVideoByPlate -= VideoByPlate;
            onVideoByPlate += VideoByPlate;
        }

        /// <param name="result">0视频发送录制失败1成功</param>
        public static void VideoByPlate(string fileUrl, entryVideoInfo videoInfo, int result)
        {
            // A failed recording (result 0) is ignored. Its pending ID stays in VideoPlateList
            // until a successful video for the same key removes it or a newer pass overwrites it.
            if (result == 1) {
                // The file path is written onto the videoInfo object passed in, so the caller sees
                // it after the callback.
                videoInfo.fileUrl = fileUrl;
                NetWorkLog.Save("视频录制完毕: " + videoInfo.licensePlate + "|" + fileUrl);
                var keyData = videoInfo.licensePlate + "_" + videoInfo.barrierCode;
                var vehicleAccessId = "";
                if (VideoPlateList != null && VideoPlateList.ContainsKey(keyData)) {
                    vehicleAccessId = VideoPlateList[keyData];
                    // Each pending ID is used once. It is removed even if the file check below
                    // fails, so a second video for the same plate and channel finds no ID.
                    VideoPlateList.Remove(keyData);
                }
                if (!string.IsNullOrEmpty(vehicleAccessId)
                     && !string.IsNullOrEmpty(fileUrl)
                     && System.IO.File.Exists(fileUrl)) {
                    // videoInfo.barrierCode is passed as the channel number, and entryVideo adds
                    // the "A" and the padding itself.
                    entryVideo(videoInfo.licensePlate, videoInfo.plateColor, videoInfo.barrierCode, vehicleAccessId,
                        fileUrl, videoInfo.videoBeginTime, videoInfo.videoEndTime);
                }
            }
        }


        /// <summary>
        /// 7、数据补传 类似进出车辆
        /// </summary>
        public static void supplement(string plateNumber, string plateColor,
            string cNumber, string vehicleAccessId, string headPhoto, string bodyPhoto,
            int passageDirection,
            string videoBeginTime, string videoEndTime)
        {
            // This guard, unlike most of the others, writes a log line before returning.
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode)
                || string.IsNullOrEmpty(secretKey)) {
                NetWorkLog.Save("|接口无效返回");
                return;
            }


            Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
            paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
            paramDict.Add("barrierCode", "A" + cNumber.ToString().PadLeft(2, '0'));

            paramDict.Add("licensePlate", plateNumber);
            // Colour codes follow the same table as vehicleCheck, so only 绿色 gives "4".
            switch (plateColor) {
                case "蓝色":
                    paramDict.Add("licensePlateColor", "0");
                    break;
                case "黄色":
                    paramDict.Add("licensePlateColor", "1");
                    break;
                case "白色":
                    paramDict.Add("licensePlateColor", "2");
                    break;
                case "黑色":
                    paramDict.Add("licensePlateColor", "3");
                    break;
                case "绿色":
                    paramDict.Add("licensePlateColor", "4");
                    break;
                default: paramDict.Add("licensePlateColor", "5"); break;
            }
            // The record ID comes from the caller rather than from idIndex.
            paramDict.Add("id", vehicleAccessId);
            // passageTime is the time of the re-send, not of the original pass.
            paramDict.Add("passageTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
            paramDict.Add("passageDirection", passageDirection + "");
            // Re-sent records are always sent with passageState "2".
            paramDict.Add("passageState", "2");//补传场景只有补传
            // headPhoto and bodyPhoto are read as file paths. An existing file is uploaded and
            // replaced by the returned reference; otherwise the given text is sent as is. Both
            // must be non-null, since LastIndexOf is called on them.
            var path = headPhoto;
            var fileName = path.Substring(path.LastIndexOf("\\") + 1);
            if (System.IO.File.Exists(path)) {
                headPhoto = UploadFile(path, fileName, 0);
            }
            paramDict.Add("headPhoto", headPhoto);
            path = bodyPhoto;
            fileName = path.Substring(path.LastIndexOf("\\") + 1);
            if (System.IO.File.Exists(path)) {
                bodyPhoto = UploadFile(path, fileName, 0);
            }
            paramDict.Add("bodyPhoto", bodyPhoto);
            // Goods are sent empty with weight 0, without the minimum of 1 that UploadInOutData
            // applies.
            paramDict.Add("goods", "");
            paramDict.Add("goodsweight", 0);
            paramDict.Add("videoBeginTime", videoBeginTime);
            paramDict.Add("videoEndTime", videoEndTime);
            // The begin time is the current time and the end time is 5 seconds later.
            paramDict.Add("beginTime", DateTime.Now.ToString("yyyyMMddHHmmss"));
            paramDict.Add("endTime", DateTime.Now.AddSeconds(5).ToString("yyyyMMddHHmmss"));
            var sign = DingZhi_JieKou104_Sign.CreateSign(paramDict);
            paramDict.Add("sign", sign);
            string data = JsonConvert.SerializeObject(paramDict);//json数据
            var apiToken = GetToken();
            string action = " [数据补传] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + "/supplement";
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|数据：" + data);
            data = DingZhi_JieKou104_Sign.AesEncrypt(data, secretKey);
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|加密数据：" + data);
            // The reply is only logged, and nothing is marked in the database.
            string result = PostByJson(url, data, apiToken);//调用方法
            result = DingZhi_JieKou104_Sign.AesDecrypt(result, secretKey);//解密后的
            NetWorkLog.Save("收到山西运城台账系统数据：" + action + result);
        }

        /// <summary>
        /// 8、违规视频上传
        /// </summary>
        public static void entryVideo(string plateNumber, string plateColor,
            string cNumber, string vehicleAccessId, string videoUrl,
            string videoBeginTime, string videoEndTime)
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode)
                || string.IsNullOrEmpty(secretKey)) {
                NetWorkLog.Save("|接口无效返回");
                return;
            }

            Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
            paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
            paramDict.Add("barrierCode", "A" + cNumber.ToString().PadLeft(2, '0'));

            paramDict.Add("licensePlate", plateNumber);
            // Colour codes follow the same table as vehicleCheck.
            switch (plateColor) {
                case "蓝色":
                    paramDict.Add("licensePlateColor", "0");
                    break;
                case "黄色":
                    paramDict.Add("licensePlateColor", "1");
                    break;
                case "白色":
                    paramDict.Add("licensePlateColor", "2");
                    break;
                case "黑色":
                    paramDict.Add("licensePlateColor", "3");
                    break;
                case "绿色":
                    paramDict.Add("licensePlateColor", "4");
                    break;
                default: paramDict.Add("licensePlateColor", "5"); break;
            }

            // When called from VideoByPlate, vehicleAccessId is the record ID built by
            // UploadInOutData.
            paramDict.Add("vehicleAccessId", vehicleAccessId);
            var path = videoUrl;
            var fileName = path.Substring(path.LastIndexOf("\\") + 1);
            string videoId = "";
            if (System.IO.File.Exists(path)) {
                // Type 1 is passed for the video file, where pictures elsewhere use 0.
                videoId = UploadFile(path, fileName, 1);
            }
            // Without a video upload ID, no record is sent.
            if (string.IsNullOrEmpty(videoId)) {
                return;
            }
            paramDict.Add("video", videoId);
            paramDict.Add("videoBeginTime", videoBeginTime);
            paramDict.Add("videoEndTime", videoEndTime);
            // The signature covers the video reference and both video times.
            var sign = DingZhi_JieKou104_Sign.CreateSign(paramDict);
            paramDict.Add("sign", sign);

            string data = JsonConvert.SerializeObject(paramDict);//json数据
            var apiToken = GetToken();
            string action = " [违规视频上传] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + "/entryVideo";
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|vehicleAccessId=" + vehicleAccessId + "|数据：" + data);
            data = DingZhi_JieKou104_Sign.AesEncrypt(data, secretKey);
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|加密数据：" + data);
            string result = PostByJson(url, data, apiToken);//调用方法
            result = DingZhi_JieKou104_Sign.AesDecrypt(result, secretKey);//解密后的
            NetWorkLog.Save("收到山西运城台账系统数据：" + action + result);
        }

        /// <summary>
        /// 11、获取黑名单车辆
        /// </summary>
        public static void blackVehicle(int pageNo)
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode)
                || string.IsNullOrEmpty(secretKey)) {
                return;
            }

            Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
            paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
            // The page size is fixed at 20 and must match the divisor used for the page count
            // below.
            paramDict.Add("pageNo", pageNo);
            paramDict.Add("pageSize", 20);
            var sign = DingZhi_JieKou104_Sign.CreateSign(paramDict);
            paramDict.Add("sign", sign);
            string data = JsonConvert.SerializeObject(paramDict);//json数据
            var apiToken = GetToken();
            string action = " [获取黑名单车辆] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + "/blackVehicle";
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|数据：" + data);
            data = DingZhi_JieKou104_Sign.AesEncrypt(data, secretKey);
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|加密数据：" + data);
            string result = PostByJson(url, data, apiToken);//调用方法
            result = DingZhi_JieKou104_Sign.AesDecrypt(result, secretKey);//解密后的
            NetWorkLog.Save("收到山西运城台账系统数据：" + action + result);

            JObject obj = null;
            try {
                obj = (JObject)JsonConvert.DeserializeObject(result);
            } catch (Exception ex) {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (obj != null && obj.ContainsKey("code")) {
                if ("1".Equals(obj.GetValue("code").ToString()) && obj.ContainsKey("data")) {
                    JObject jsonData = null;
                    try {
                        jsonData = (JObject)obj.GetValue("data");
                    } catch (Exception ex) {
                    }
                    if (jsonData != null) {
                        var total = "";
                        if (jsonData.ContainsKey("total")) {
                            total = jsonData.GetValue("total").ToString();
                        }
                        // A missing or non-numeric total becomes 0 and stops the sync at this
                        // page.
                        long.TryParse(total, out long totalLong);

                        //同步黑名单条目
                        if (totalLong > 0) {
                            // The page count rounds up, for example 41 entries give 3 pages.
                            int totalPage = (int)totalLong / 20;
                            if (totalLong % 20 > 0) {
                                totalPage++;
                            }
                            JArray listArr = null;

                            try {
                                // A list that is missing or not an array is skipped, but the next
                                // page is still requested.
                                listArr = (JArray)jsonData.GetValue("list");
                            } catch (Exception ex) {
                            }
                            if (listArr != null && listArr.Count > 0) {
                                for (int i = 0; i < listArr.Count; i++) {
                                    JObject json = null;
                                    try {
                                        json = (JObject)listArr[i];
                                    } catch (Exception ex) {
                                    }
                                    // Entries that are not objects or have no plateno are skipped.
                                    if (json != null) {
                                        var plateno = "";
                                        if (json.ContainsKey("plateno")) {
                                            plateno = json.GetValue("plateno").ToString();
                                        }
                                        if (!string.IsNullOrEmpty(plateno)) {
                                            // Quotes are doubled because the plate is concatenated
                                            // into the SQL text.
                                            plateno = plateno.Replace("'", "''");
                                            // The row is deleted and then inserted, so every plate
                                            // ends up with exactly one row carrying the platform
                                            // remark. Any earlier local remark is replaced.
                                            DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateno + "'");
                                            var count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateno + "'");
                                            if(count <= 0) {
                                                // The remark and createName mark the row as coming
                                                // from the platform blacklist.
                                                DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('" + plateno + "','监管平台黑名单','监管平台',GetDate())");
                                            }                                           
                                        }
                                    }
                                }
                            }

                            // Each further page is fetched by a nested call, so 41 entries
                            // starting from page 1 go three calls deep. A failed page ends the
                            // chain. Plates that drop off the platform list are not removed here.
                            if (pageNo < totalPage) {
                                blackVehicle(pageNo + 1);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 12、获取管控策略
        /// </summary>
        public static void getLevel()
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode)
                || string.IsNullOrEmpty(secretKey)) {
                return;
            }

            Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
            paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
            // Only the enterprise code is signed; the reply carries the current strategy.
            var sign = DingZhi_JieKou104_Sign.CreateSign(paramDict);
            paramDict.Add("sign", sign);
            string data = JsonConvert.SerializeObject(paramDict);//json数据
            var apiToken = GetToken();
            string action = " [获取管控策略] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + "/strategy";
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|数据：" + data);
            data = DingZhi_JieKou104_Sign.AesEncrypt(data, secretKey);
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|加密数据：" + data);
            string result = PostByJson(url, data, apiToken);//调用方法
            result = DingZhi_JieKou104_Sign.AesDecrypt(result, secretKey);//解密后的
            NetWorkLog.Save("收到山西运城台账系统数据：" + action + result);

            JObject obj = null;
            try {
                obj = (JObject)JsonConvert.DeserializeObject(result);
            } catch (Exception ex) {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (obj != null && obj.ContainsKey("code")) {
                if ("1".Equals(obj.GetValue("code").ToString()) && obj.ContainsKey("data")) {
                    JObject jsonData = null;
                    try {
                        jsonData = (JObject)obj.GetValue("data");
                    } catch (Exception ex) {
                    }

                    if (jsonData != null) {
                        // levelInfo is created once, and its fields are overwritten on each
                        // successful reply.
                        if(levelInfo == null) {
                            levelInfo = new LevelInfo();
                        }
                        var beginTime = "";
                        if (jsonData.ContainsKey("beginTime")) {
                            beginTime = jsonData.GetValue("beginTime").ToString();
                        }
                        var endTime = "";
                        if (jsonData.ContainsKey("endTime")) {
                            endTime = jsonData.GetValue("endTime").ToString();
                        }
                        var controlType = "";
                        if (jsonData.ContainsKey("controlType")) {
                            controlType = jsonData.GetValue("controlType").ToString();
                        }
                        var controlSymbol = "";
                        if (jsonData.ContainsKey("controlSymbol")) {
                            controlSymbol = jsonData.GetValue("controlSymbol").ToString();
                        }
                        var controlValue = "";
                        if (jsonData.ContainsKey("controlValue")) {
                            controlValue = jsonData.GetValue("controlValue").ToString();
                        }
                        var remark = "";
                        if (jsonData.ContainsKey("remark")) {
                            remark = jsonData.GetValue("remark").ToString();
                        }
                        // Non-numeric controlType or controlSymbol becomes 0, and 0 is stored in
                        // both levelInfo and the table.
                        int.TryParse(controlType, out int controlTypeInt);
                        int.TryParse(controlSymbol, out int controlSymbolInt);
                        levelInfo.beginTime = beginTime;
                        levelInfo.endTime =endTime;
                        levelInfo.controlType = controlTypeInt;
                        levelInfo.controlSymbol = controlSymbolInt;
                        levelInfo.controlValue = controlValue;
                        levelInfo.remark = remark;
                        
                        // The strategy table is emptied before the insert, so after a successful
                        // insert it holds only the latest strategy. Single quotes in the text
                        // columns are doubled.
                        DBHelper.ExecuteNonQuery("delete from  Sys_Park_Strategy ");
                        DBHelper.ExecuteNonQuery("insert into Sys_Park_Strategy(beginTime,endTime,controlType,controlSymbol,controlValue,remark,createTime) values('" + beginTime.Replace("'", "''") + "','" + endTime.Replace("'", "''") + "'," + controlTypeInt + "," + controlSymbolInt + ",'" + controlValue.Replace("'", "''") + "','" + remark.Replace("'", "''") + "',GetDate())");
                    }
                }
            }
        }

        /// <summary>
        /// 13、获取应急方案文件
        /// </summary>
        public static void getproject()
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode)
                || string.IsNullOrEmpty(secretKey)) {
                return;
            }

            Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
            paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
            var sign = DingZhi_JieKou104_Sign.CreateSign(paramDict);
            paramDict.Add("sign", sign);
            string data = JsonConvert.SerializeObject(paramDict);//json数据
            var apiToken = GetToken();
            string action = " [获取应急方案文件] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + "/project";
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|数据：" + data);
            data = DingZhi_JieKou104_Sign.AesEncrypt(data, secretKey);
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|加密数据：" + data);
            string result = PostByJson(url, data, apiToken);//调用方法
            result = DingZhi_JieKou104_Sign.AesDecrypt(result, secretKey);//解密后的
            NetWorkLog.Save("收到山西运城台账系统数据：" + action + result);

            JObject obj = null;
            try {
                obj = (JObject)JsonConvert.DeserializeObject(result);
            } catch (Exception ex) {
                Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (obj != null && obj.ContainsKey("code")) {
                var msg = "";
                if (obj.ContainsKey("msg")) {
                    msg = obj.GetValue("msg").ToString();
                }
                // Nothing is stored unless code is "1" and data is present.
                if ("1".Equals(obj.GetValue("code").ToString())) {
                    if (obj.ContainsKey("data")) {
                        string jsonData = null;
                        try {
                            // data is stored as text: a JSON string gives its value without
                            // quotes, and an object or array gives its JSON text.
                            jsonData = obj.GetValue("data").ToString();
                        } catch (Exception ex) {
                        }

                        if (jsonData != null) {
                            // As with the strategy, the table is cleared first, so only the latest
                            // value remains.
                            DBHelper.ExecuteNonQuery("delete from  Sys_Park_EmergencyFile ");
                            DBHelper.ExecuteNonQuery("insert into Sys_Park_EmergencyFile(filePath,createTime) values('" + jsonData.Replace("'", "''") + "',GetDate())");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 14、获取违规车辆
        /// </summary>
        public static void violateVehicle(int pageNo)
        {
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode)
                || string.IsNullOrEmpty(secretKey)) {
                return;
            }

            Dictionary<string, object> paramDict = new Dictionary<string, object>();//要传入的参数
            paramDict.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode);
            // The range covers one year back from today at 00:00:00 up to today at 23:59:59.
            paramDict.Add("beginDate", DateTime.Now.AddYears(-1).ToString("yyyyMMdd") + "000000");
            paramDict.Add("endDate", DateTime.Now.ToString("yyyyMMdd") + "235959");
            paramDict.Add("pageNo", pageNo);
            paramDict.Add("pageSize", 20);
            var sign = DingZhi_JieKou104_Sign.CreateSign(paramDict);
            paramDict.Add("sign", sign);
            string data = JsonConvert.SerializeObject(paramDict);//json数据
            var apiToken = GetToken();
            string action = " [获取违规车辆] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl + "/violateVehicle";
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|数据：" + data);
            data = DingZhi_JieKou104_Sign.AesEncrypt(data, secretKey);
            NetWorkLog.Save("发送山西运城台账系统数据：" + action + "|地址：" + url + "|加密数据：" + data);
            string result = PostByJson(url, data, apiToken);//调用方法
            result = DingZhi_JieKou104_Sign.AesDecrypt(result, secretKey);//解密后的
            NetWorkLog.Save("收到山西运城台账系统数据：" + action + result);

            JObject obj = null;
            try {
                obj = (JObject)JsonConvert.DeserializeObject(result);
            } catch (Exception ex) {
                Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (obj != null && obj.ContainsKey("code")) {
                var msg = "";
                if (obj.ContainsKey("msg")) {
                    msg = obj.GetValue("msg").ToString();
                }
                if ("1".Equals(obj.GetValue("code").ToString())) {
                    if (obj.ContainsKey("data")) {
                        JObject jsonData = null;
                        try {
                            jsonData = (JObject)obj.GetValue("data");
                        } catch (Exception ex) {
                        }
                        if (jsonData != null) {
                            var total = "";
                            if (jsonData.ContainsKey("total")) {
                                total = jsonData.GetValue("total").ToString();
                            }
                            long.TryParse(total, out long totalLong);
                            if (totalLong > 0) {
                                int totalPage = (int)totalLong / 20;
                                if (totalLong % 20 > 0) {
                                    totalPage++;
                                }
                                JArray listArr = null;
                                try {
                                    listArr = (JArray)jsonData.GetValue("list");
                                } catch (Exception ex) {
                                }

                                if (listArr != null && listArr.Count > 0) {
                                    for (int i = 0; i < listArr.Count; i++) {
                                        JObject json = null;
                                        try {
                                            json = (JObject)listArr[i];
                                        } catch (Exception ex) {
                                        }
                                        if (json != null) {
                                            var plateNo = "";
                                            if (json.ContainsKey("plateNo")) {
                                                plateNo = json.GetValue("plateNo").ToString();
                                            }
                                            var plateColor = "";
                                            var plateColorStr = "";
                                            if (json.ContainsKey("plateColor")) {
                                                plateColor = json.GetValue("plateColor").ToString();
                                                // Colour codes are turned back into names, with "4"
                                                // becoming 新能源. An unknown code leaves the name
                                                // empty.
                                                switch (plateColor) {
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
                                            // This throws if an entry has no "reason" field, and
                                            // the exception is not caught inside this method.
                                            plateColorStr = plateColorStr  + "|违规原因:" + json.GetValue("reason").ToString();
                                            // The remark joins colour and reason, so code "1" with
                                            // reason X gives "黄色|违规原因:X". blackVehicle writes the
                                            // same table, so whichever sync runs last sets the
                                            // remark for a plate on both lists.
                                            if (!string.IsNullOrEmpty(plateNo)) {
                                                plateNo = plateNo.Replace("'", "''");
                                                DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + plateNo + "'");
                                                var count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNo + "'");
                                                if (count <= 0) {
                                                    DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('" + plateNo + "','" + plateColorStr.Replace("'", "''") + "','监管平台',GetDate())");
                                                }
                                            }
                                        }
                                    }
                                }
                                // Further pages are fetched by a nested call, as in blackVehicle.
                                if (pageNo < totalPage) {
                                    pageNo++;
                                    violateVehicle(pageNo);
                                }
                            }
                        }
                    }
                }
            }
        }


        //字符转byte
        public static byte[] HexStrTobyte(string hexString)
        {
            // An odd-length string gets a space appended, and the last pair is trimmed to one
            // digit, so "ABC" gives the bytes 0xAB and 0x0C. Characters that are not hex digits
            // make Convert.ToByte throw.
            if ((hexString.Length % 2) != 0)
                hexString += " ";

            // Two characters become one byte, so the array has half the padded length.
            byte[] returnBytes = new byte[hexString.Length / 2];

            for (int i = 0; i < returnBytes.Length; i++)
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2).Trim(), 16);

            return returnBytes;
        }

        /// <summary>
        /// Resolves both paths in full, so ".." segments cannot point outside the image folder. The
        /// trailing separator stops a sibling folder whose name shares the prefix from matching.
        /// Any path error returns false.
        /// </summary>
        private static bool IsInImgFolder(string path)
        {
            try {
                // An empty ParkImgUrl makes the current directory the base folder.
                string baseDir = System.IO.Path.GetFullPath(string.IsNullOrEmpty(ParkConfig.ParkImgUrl) ? "." : ParkConfig.ParkImgUrl);
                if (!baseDir.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString())) {
                    baseDir += System.IO.Path.DirectorySeparatorChar;
                }
                string fullPath = System.IO.Path.GetFullPath(path);
                // The prefix match ignores case.
                return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
            } catch (Exception) {
                return false;
            }
        }

        /// <summary>
        /// Returns "" for a missing key. A key that holds a JSON null returns its string form.
        /// </summary>
        private static string GetValue(JObject json, string key)
        {
            string value = "";
            if (json.ContainsKey(key)) {
                value = json.GetValue(key).ToString();
            }
            return value;
        }

        /// <summary>
        /// Decision returned by vehicleCheck. barrierStatus and emissionStage are 0 when the
        /// platform sends a value that cannot be parsed.
        /// </summary>
        public class ControlVehicle
        {
            public string licensePlate;
            public string licensePlateColor;
            public int emissionStage;

            public string barrierCode;
            public int barrierStatus;

            public string controlReason;
        }


        /// <summary>
        /// Current control strategy from getLevel. The times are kept as the raw strings received.
        /// </summary>
        public class LevelInfo
        {
            public string beginTime;
            public string endTime;
            public int controlType;
            public int controlSymbol;
            public string controlValue;
            public string remark;
            public LevelInfo()
            {

            }
        }
        /// <summary>
        /// Control state from the latest device status reply. level, led and the time window are
        /// filled only when controlStatus is 1.
        /// </summary>
        public class ControlInfo30
        {
            /// <summary>
            /// cNumber is not set anywhere in this file, so it keeps its default of 0 here.
            /// </summary>
            public int cNumber;
            //0不允许进入设备的车道1允许进入设备的车道
            public int controlStatus;
            public int level;
            public string led;

            /// <summary>
            /// Times the platform sent in an unparsable form are DateTime.MinValue.
            /// </summary>
            public DateTime beginTime;
            public DateTime endTime;
            public DateTime serverTime;
        }
    }
}
