/*
 * Talks to a remote ledger service over JSON POSTs. It fetches an access token, reports gate
 * status, uploads vehicle and non-road machinery ledger rows, checks whether a plate may pass, and
 * reports each entry or exit with an optional photo and goods record. All calls share one static
 * token and its expiry time, and GetApiToken must have stored a non-empty token before any other
 * public method does anything. Upload results are written back to database flag columns, so rows
 * already sent are skipped on later runs. Outgoing JSON is logged before sending, with images
 * replaced by their file paths.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Park_charge.otherPay.定制项目._2022.接口31_南阳市台账上传
{
    /// <summary>
    /// Static-only helper. Every member works on the shared token, expiry and gate-table state
    /// declared below, so calls from different threads see the same values.
    /// </summary>
    class DingZhi_JieKou31_Upload
    {
        /// <summary>
        /// Marker appended to the upload_third column of in-park and out-park records once this
        /// integration has handled them. Other markers can sit in the same column next to it.
        /// </summary>
        public const string indexStr = "{dz31}";

        /// <summary>
        /// Starts at MinValue so the first GetToken call always finds the token expired and fetches
        /// one.
        /// </summary>
        static DateTime expiryDate = DateTime.MinValue;
        /// <summary>
        /// Last access token from a reply with code "200". It stays null until then. It can be set
        /// to an empty string when that reply has no access_token key.
        /// </summary>
        static string token1;
        /// <summary>
        /// Gate rows cached by UploadDeviceStatus. Once loaded, they are reused for the rest of the
        /// process.
        /// </summary>
        static DataTable dataTable = null;

        static String GetToken()
        {
            // Refreshes once the local clock reaches expiryDate. If the refresh fails, expiryDate
            // stays in the past, so every later call retries, and the old token1 (possibly null)
            // is returned meanwhile.
            if (DateTime.Now >= expiryDate)
            {
                GetApiToken();
            }
            return token1;
        }

        /// <summary>
        /// 获取接口访问凭证 自动更新接口时间 上传设备状态
        /// </summary>
        public static void GetApiToken()
        {
            // Request body for the token call. The same organ value identifies the caller in every
            // request this class sends.
            var parameters = new Dictionary<string, object>();
            parameters.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou31_organ);
            parameters.Add("ipctype", "getAccessToken");
            parameters.Add("username", ParkConfig.ParkServer_DingZhi_JieKou31_userName);
            parameters.Add("password", ParkConfig.ParkServer_DingZhi_JieKou31_pwd);

            string jsonStr = JsonConvert.SerializeObject(parameters);
            string tip = " [获取Token] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou31_httpUrl + "/restapi/transportControl/get_data";

            // A copy with the password masked goes to the log, while the unmasked parameters are
            // what is actually posted.
            var logParameters = new Dictionary<string, object>(parameters);
            logParameters["password"] = "******";
            NetWorkLog.Save("发送南阳台账系统数据：" + tip + "|地址：" + url + "|数据：" + JsonConvert.SerializeObject(logParameters));
            string result = HttpUtil.PostByJson(url, jsonStr);
            NetWorkLog.Save("收到南阳台账系统数据：" + tip + result);

            JObject jsonObject = null;
            try
            {
                // A reply that is not JSON throws and is logged. An empty reply or one that is not
                // a JSON object leaves jsonObject null or fails the cast, and then nothing below
                // runs.
                jsonObject = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (jsonObject != null && jsonObject.ContainsKey("code"))
            {
                // Only code "200" counts as success. Any other code leaves token1 and expiryDate
                // unchanged, so the next GetToken call asks again.
                if ("200".Equals(jsonObject.GetValue("code").ToString()))
                {
                    string token = "";
                    if (jsonObject.ContainsKey("access_token"))
                    {
                        token = jsonObject.GetValue("access_token").ToString();
                    }
                    // Stored even when it is empty. In that case the early-return checks in the
                    // upload methods still treat the class as having no token.
                    token1 = token;

                    string datetime = "";
                    if (jsonObject.ContainsKey("datetime"))
                    {
                        datetime = jsonObject.GetValue("datetime").ToString();
                    }
                    if (!String.IsNullOrEmpty(datetime))
                    {
                        // The server's datetime string is applied to the local system clock. This
                        // happens before the expiry is computed below, so the expiry is based on
                        // the corrected clock.
                        ComputerDate.SetLocalTimeByStr(datetime);
                    }

                    // Token is reused for 120 minutes from the adjusted local time. This must be
                    // set before UploadDeviceStatus, because that method calls GetToken, which
                    // would otherwise see an expired token and call back into GetApiToken.
                    expiryDate = DateTime.Now.AddMinutes(120);

                    // Gate status is pushed on every successful token refresh, roughly every two
                    // hours while GetToken keeps being called.
                    UploadDeviceStatus();
                }
            }
        }

        /// <summary>
        /// 上传设备状态
        /// </summary>
        public static void UploadDeviceStatus()
        {
            // Nothing is sent until a token has been obtained.
            if (String.IsNullOrEmpty(token1))
            {
                return;
            }

            // The gate query runs only while the cache is empty. A failed query is swallowed and
            // leaves dataTable null, so the next call tries again.
            if (dataTable == null)
            {
                try
                {
                    // Selects gates whose cCameraState is below 3, ordered by gate number. The
                    // order of this query is the order of the reported list.
                    dataTable = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3 order by cNumber");
                }
                catch (Exception ex)
                {
                }
            }

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                var parameters = new Dictionary<String, Object>();
                parameters.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou31_organ);
                parameters.Add("ipctype", "putdcstatus");
                // expiryDate is already in the future when this runs from GetApiToken, so this
                // returns the token just stored without another refresh.
                parameters.Add("access_token", GetToken());

                List<Dictionary<string, object>> dataList = new List<Dictionary<string, object>>();
                // Builds one entry per gate row. dzbh is the gate number, bgzt is the live gate
                // type, and vlpzt is always "0".
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    string cNumber = dataTable.Rows[i]["cNumber"].ToString();
                    int key = -1;
                    // Linear search of the live control list for the item whose cNumber matches
                    // the row. key stays -1 when no control has that number.
                    foreach (var item in Form_Main.controlList)
                    {
                        if (Form_Main.controlList[item.Key].cNumber.ToString().Equals(cNumber))
                        {
                            key = item.Key;
                            break;
                        }
                    }

                    Dictionary<string, object> gateInfo = new Dictionary<string, object>();
                    // A matched control reports its gateType as bgzt. A gate with no live control
                    // is still reported, with bgzt "0".
                    if (key >= 0)
                    {
                        // PadLeft gives a two-character gate number: "3" becomes "03", while "12"
                        // and longer values are unchanged.
                        cNumber = cNumber.ToString().PadLeft(2, '0');
                        gateInfo.Add("dzbh", cNumber);
                        gateInfo.Add("bgzt", Form_Main.controlList[key].gateType);
                        gateInfo.Add("vlpzt", "0");
                        dataList.Add(gateInfo);
                    }
                    else
                    {
                        cNumber = cNumber.ToString().PadLeft(2, '0');
                        gateInfo.Add("dzbh", cNumber);
                        gateInfo.Add("bgzt", "0");
                        gateInfo.Add("vlpzt", "0");
                        dataList.Add(gateInfo);
                    }
                }
                // The whole gate list goes in a single request under "value". The reply is only
                // logged, not checked.
                parameters.Add("value", dataList);

                string jsonStr = JsonConvert.SerializeObject(parameters);
                string tip = " [设备状态接收接口] ";
                string url = ParkConfig.ParkServer_DingZhi_JieKou31_httpUrl + "/restapi/transportControl/put_data";

                NetWorkLog.Save("发送南阳台账系统数据：" + tip + "|地址：" + url + "|数据：" + jsonStr);
                string result = HttpUtil.PostByJson(url, jsonStr);
                NetWorkLog.Save("收到南阳台账系统数据：" + tip + result);
            }
        }

        /// <summary>
        /// Uploads up to 100 pending vehicle ledger rows, one request per row. Each row whose reply
        /// carries a code is flagged in upload_yun so it is not selected again.
        /// </summary>
        public static void UploadVehicle()
        {
            // Requires a token obtained earlier through GetApiToken.
            if (String.IsNullOrEmpty(token1))
            {
                return;
            }

            DataTable dt = null;
            try
            {
                // The LEFT JOIN also keeps parameter rows with no matching plate record (authType
                // null), besides those with authType 2. Newest rows are taken first, so a backlog
                // above 100 is drained over several calls.
                dt = DBHelper.ExecuteDataTable("select Top 100 p.* from Sys_Park_Plate_Parameter p LEFT JOIN Sys_Park_Plate plate on p.plateNumber=plate.plateNumber  where (plate.authType = 2 or plate.authType is null) and (p.upload_yun is null or p.upload_yun = 0) order by p.createTime desc");
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("查询车辆台账数据异常：" + ex.Message);
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var parameters = new Dictionary<String, Object>();
                    parameters.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou31_organ);
                    parameters.Add("ipctype", "shareInnerVehInfo");
                    // GetToken may refresh the token mid-loop. A refresh would also trigger
                    // UploadDeviceStatus before this row is sent.
                    parameters.Add("access_token", GetToken());

                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("accessToken", GetToken());
                    data.Add("companySecretCode", ParkConfig.ParkServer_DingZhi_JieKou31_companySecretCode);
                    data.Add("companyCode", ParkConfig.ParkServer_DingZhi_JieKou31_qybh);
                    data.Add("license", dt.Rows[i]["plateNumber"].ToString());
                    // Plate colour text to service code: blue 0, yellow 1, white 2, new energy 4,
                    // and anything else, including empty, 5. Black has no case here, so it falls
                    // to 5.
                    switch (dt.Rows[i]["plateColor"].ToString())
                    {
                        case "蓝色":
                            data.Add("licenseColor", "0");
                            break;
                        case "黄色":
                            data.Add("licenseColor", "1");
                            break;
                        case "白色":
                            data.Add("licenseColor", "2");
                            break;
                        case "新能源":
                            data.Add("licenseColor", "4");
                            break;
                        default:
                            data.Add("licenseColor", "5");
                            break;
                    }
                    data.Add("vehicleType", dt.Rows[i]["plateType"].ToString());
                    data.Add("vin", dt.Rows[i]["carVinNum"].ToString());
                    // Use-character text maps to single letters A to S. Unknown text falls back to
                    // A, the same code as the first case.
                    switch (dt.Rows[i]["useCharacter"].ToString())
                    {
                        case "非营运":
                            data.Add("useCharacter", "A");
                            break;
                        case "公路客运":
                            data.Add("useCharacter", "B");
                            break;
                        case "公交客运":
                            data.Add("useCharacter", "C");
                            break;
                        case "出租客运":
                            data.Add("useCharacter", "D");
                            break;
                        case "旅游客运":
                            data.Add("useCharacter", "E");
                            break;
                        case "货运":
                            data.Add("useCharacter", "F");
                            break;
                        // Both labels share code G. Likewise the two hazardous-transport labels
                        // below share code R.
                        case "租赁货运":
                        case "租赁":
                            data.Add("useCharacter", "G");
                            break;
                        case "警用":
                            data.Add("useCharacter", "H");
                            break;
                        case "消防":
                            data.Add("useCharacter", "I");
                            break;
                        case "救护":
                            data.Add("useCharacter", "J");
                            break;
                        case "工程抢险":
                            data.Add("useCharacter", "K");
                            break;
                        case "营转非":
                            data.Add("useCharacter", "L");
                            break;
                        case "出租转非":
                            data.Add("useCharacter", "M");
                            break;
                        case "教练":
                            data.Add("useCharacter", "N");
                            break;
                        case "幼儿校车":
                            data.Add("useCharacter", "O");
                            break;
                        case "小学生校车":
                            data.Add("useCharacter", "P");
                            break;
                        case "初中生校车":
                            data.Add("useCharacter", "Q");
                            break;
                        case "危险废物运输":
                        case "危险品运输":
                            data.Add("useCharacter", "R");
                            break;
                        case "中小学生校车":
                            data.Add("useCharacter", "S");
                            break;
                        default:
                            data.Add("useCharacter", "A");
                            break;
                    }
                    data.Add("engineNo", dt.Rows[i]["engineNum"].ToString());
                    data.Add("onwer", dt.Rows[i]["ownerName"].ToString());
                    data.Add("address", dt.Rows[i]["userAddress"].ToString());
                    data.Add("model", dt.Rows[i]["vehicleModel"].ToString());
                    data.Add("registerDate", dt.Rows[i]["registeredTime"].ToString());
                    data.Add("issueDate", dt.Rows[i]["issueDate"].ToString());
                    // Emission stage text maps to "1" through "6", electric to "D", and anything
                    // else, including empty, to "X".
                    switch (dt.Rows[i]["paiFangDuan"].ToString())
                    {
                        case "国1":
                            data.Add("emissionStandard", "1");
                            break;
                        case "国2":
                            data.Add("emissionStandard", "2");
                            break;
                        case "国3":
                            data.Add("emissionStandard", "3");
                            break;
                        case "国4":
                            data.Add("emissionStandard", "4");
                            break;
                        case "国5":
                            data.Add("emissionStandard", "5");
                            break;
                        case "国6":
                            data.Add("emissionStandard", "6");
                            break;
                        case "电动":
                            data.Add("emissionStandard", "D");
                            break;
                        default:
                            data.Add("emissionStandard", "X");
                            break;
                    }

                    string drivingLicenseImg = "";
                    // The stored file name is appended directly to ParkImgUrl. A missing file
                    // leaves drivingLicenseImg empty, and an empty string is what gets sent.
                    string imagePath = ParkConfig.ParkImgUrl + dt.Rows[i]["driverCardImage"].ToString();
                    if (System.IO.File.Exists(imagePath))
                    {
                        drivingLicenseImg = ImageUtil.GetThumImageToBase64_LimitSize(imagePath, 800);
                        // The data-URI prefix is stripped so only the raw base64 text is sent. The
                        // 800 passed in is the size limit handed to ImageUtil for the thumbnail.
                        drivingLicenseImg = drivingLicenseImg.Replace("data:image/jpg;base64,", "");
                    }
                    // The file path is put in first so that the request log below shows the path
                    // instead of the full base64 text.
                    data.Add("drivingLicenseImg", imagePath);

                    string drivingLicenseImg2 = "";
                    imagePath = ParkConfig.ParkImgUrl + dt.Rows[i]["driverCardImage2"].ToString();
                    if (System.IO.File.Exists(imagePath))
                    {
                        drivingLicenseImg2 = ImageUtil.GetThumImageToBase64_LimitSize(imagePath, 800);
                        drivingLicenseImg2 = drivingLicenseImg2.Replace("data:image/jpg;base64,", "");
                    }
                    data.Add("drivingLicenseImg2", imagePath);

                    data.Add("carStatus", 1);
                    parameters.Add("value", data);

                    string jsonStr = JsonConvert.SerializeObject(parameters);
                    string tip = " [完善场内车辆电子台账接口] ";
                    string url = ParkConfig.ParkServer_DingZhi_JieKou31_httpUrl + "/restapi/transportControl/put_data";

                    NetWorkLog.Save("发送南阳台账系统数据：" + tip + "|地址：" + url + "|数据：" + jsonStr);

                    // Each path is swapped for its base64 text only after logging, and the JSON is
                    // serialized again for the real request.
                    data["drivingLicenseImg"] = drivingLicenseImg;
                    data["drivingLicenseImg2"] = drivingLicenseImg2;
                    parameters["value"] = data;
                    jsonStr = JsonConvert.SerializeObject(parameters);

                    string result = HttpUtil.PostByJson(url, jsonStr);
                    NetWorkLog.Save("收到南阳台账系统数据：" + tip + result);

                    JObject jsonObject = null;
                    try
                    {
                        jsonObject = (JObject)JsonConvert.DeserializeObject(result);
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
                    }

                    // Any parseable reply that has a code key marks the row uploaded, whatever the
                    // code's value. An HTTP failure or an unparseable reply leaves the row pending
                    // for the next call.
                    if (jsonObject != null && jsonObject.ContainsKey("code"))
                    {
                        // The id is concatenated straight into the SQL text.
                        DBHelper.ExecuteNonQuery("update Sys_Park_Plate_Parameter set upload_yun=1 where id=" + dt.Rows[i]["id"].ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Uploads up to 100 pending non-road machinery rows, meaning rows with a non-empty
        /// engineImgUrl whose upload_third is still null or empty. Success is marked by setting
        /// upload_third to '1'.
        /// </summary>
        public static void shareInnerMHYElec()
        {
            // Requires a token obtained earlier through GetApiToken.
            if (String.IsNullOrEmpty(token1))
            {
                return;
            }
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select Top 100 * from Sys_Park_Plate_Parameter where (engineImgUrl is not null and engineImgUrl<>'') and (upload_third is null or upload_third='') order by createTime desc");
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("查询非道路移动机械台账数据异常：" + ex.Message);
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                // One request per row, built like the vehicle upload: common header fields, then
                // machine name, emission level, frame number (greenNum), production date and a
                // fixed status "1".
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var parameters = new Dictionary<String, Object>();
                    parameters.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou31_organ);
                    parameters.Add("ipctype", "shareInnerMHYElec");
                    parameters.Add("access_token", GetToken());

                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("accessToken", GetToken());
                    data.Add("companySecretCode", ParkConfig.ParkServer_DingZhi_JieKou31_companySecretCode);
                    data.Add("companyCode", ParkConfig.ParkServer_DingZhi_JieKou31_qybh);
                    data.Add("mhyJXMC", dt.Rows[i]["goodsName"].ToString());
                    // Same emission mapping as the vehicle upload, sent here under the key
                    // emissionLevel.
                    switch (dt.Rows[i]["paiFangDuan"].ToString())
                    {
                        case "国1":
                            data.Add("emissionLevel", "1");
                            break;
                        case "国2":
                            data.Add("emissionLevel", "2");
                            break;
                        case "国3":
                            data.Add("emissionLevel", "3");
                            break;
                        case "国4":
                            data.Add("emissionLevel", "4");
                            break;
                        case "国5":
                            data.Add("emissionLevel", "5");
                            break;
                        case "国6":
                            data.Add("emissionLevel", "6");
                            break;
                        case "电动":
                            data.Add("emissionLevel", "D");
                            break;
                        default:
                            data.Add("emissionLevel", "X");
                            break;
                    }
                    data.Add("mhyFrameNo", dt.Rows[i]["greenNum"].ToString());
                    data.Add("mhyProdDate", dt.Rows[i]["registeredTime"].ToString());
                    data.Add("mhyStatus", "1");

                    // Machinery photo handling mirrors the licence images: base64 of the
                    // thumbnail, or empty when the file is missing.
                    string drivingLicenseImg = "";
                    string imagePath = ParkConfig.ParkImgUrl + dt.Rows[i]["engineImgUrl"].ToString();
                    if (System.IO.File.Exists(imagePath))
                    {
                        drivingLicenseImg = ImageUtil.GetThumImageToBase64_LimitSize(imagePath, 800);
                        drivingLicenseImg = drivingLicenseImg.Replace("data:image/jpg;base64,", "");
                    }
                    // Holds the path while logging and is replaced with the base64 text before
                    // sending.
                    data.Add("imageInfo", imagePath);

                    parameters.Add("value", data);

                    string jsonStr = JsonConvert.SerializeObject(parameters);
                    string tip = " [完善场内非道路移动机械电子台账] ";
                    string url = ParkConfig.ParkServer_DingZhi_JieKou31_httpUrl + "/restapi/transportControl/put_data";

                    NetWorkLog.Save("发送南阳台账系统数据：" + tip + "|地址：" + url + "|数据：" + jsonStr);

                    data["imageInfo"] = drivingLicenseImg;
                    parameters["value"] = data;
                    jsonStr = JsonConvert.SerializeObject(parameters);

                    string result = HttpUtil.PostByJson(url, jsonStr);
                    NetWorkLog.Save("收到南阳台账系统数据：" + tip + result);

                    JObject jsonObject = null;
                    try
                    {
                        jsonObject = (JObject)JsonConvert.DeserializeObject(result);
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
                    }

                    // Unlike the vehicle upload, only code "200" marks the row. Any other reply
                    // leaves upload_third empty, so the row is retried next time.
                    if (jsonObject != null && jsonObject.ContainsKey("code"))
                    {
                        if ("200".Equals(jsonObject.GetValue("code").ToString()))
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_Plate_Parameter set upload_third='1' where id=" + dt.Rows[i]["id"].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks the service whether a plate is under control. It returns null when there is no
        /// token, the request fails, the reply is not "200", or the reply lacks a JSON object under
        /// "value".
        /// </summary>
        public static ControlVehicle vehicleCheck(string plateNumber, string plateColor, string cNumber)
        {
            if (String.IsNullOrEmpty(token1))
            {
                return null;
            }

            var parameters = new Dictionary<string, object>();
            parameters.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou31_organ);
            parameters.Add("ipctype", "getCheckVehicle");
            parameters.Add("access_token", GetToken());

            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("license", plateNumber);
            // Same colour codes as the ledger uploads. Black has no case here, so it maps to 5.
            switch (plateColor)
            {
                case "蓝色":
                    data.Add("licenseColor", "0");
                    break;
                case "黄色":
                    data.Add("licenseColor", "1");
                    break;
                case "白色":
                    data.Add("licenseColor", "2");
                    break;
                case "新能源":
                    data.Add("licenseColor", "4");
                    break;
                default:
                    data.Add("licenseColor", "5");
                    break;
            }
            parameters.Add("value", data);

            string jsonStr = JsonConvert.SerializeObject(parameters);

            string tip = " [车辆通行校验] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou31_httpUrl + "/restapi/transportControl/get_data";

            NetWorkLog.Save("发送南阳台账系统数据：" + tip + "|地址：" + url + "|数据：" + jsonStr);
            // Uses this class's own PostByJson with 10-second timeouts, which returns an empty
            // string on any failure, so this method then returns null.
            string result = PostByJson(url, jsonStr);
            NetWorkLog.Save("收到南阳台账系统数据：" + tip + result);

            JObject jsonObject = null;
            try
            {
                jsonObject = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (jsonObject != null && jsonObject.ContainsKey("code"))
            {
                // Both a "200" code and a value key are required before the vehicle object is
                // read.
                if ("200".Equals(jsonObject.GetValue("code").ToString()) && jsonObject.ContainsKey("value"))
                {
                    JObject jsonObject_Value = null;
                    try
                    {
                        // The cast throws when value is not a JSON object, such as a string or an
                        // array. That is swallowed, and the method falls through to return null.
                        jsonObject_Value = (JObject)jsonObject.GetValue("value");
                    }
                    catch (Exception ex)
                    {
                    }
                    if (jsonObject_Value != null)
                    {
                        ControlVehicle controlVehicle = new ControlVehicle();

                        // Each missing key becomes an empty string, so the returned object never
                        // has null strings for these fields.
                        string license = "";
                        if (jsonObject_Value.ContainsKey("license"))
                        {
                            license = jsonObject_Value.GetValue("license").ToString();
                        }

                        string licenseColor = "";
                        if (jsonObject_Value.ContainsKey("licenseColor"))
                        {
                            licenseColor = jsonObject_Value.GetValue("licenseColor").ToString();
                        }

                        string fuelType = "";
                        if (jsonObject_Value.ContainsKey("fuelType"))
                        {
                            fuelType = jsonObject_Value.GetValue("fuelType").ToString();
                        }

                        string isControl = "";
                        if (jsonObject_Value.ContainsKey("isControl"))
                        {
                            isControl = jsonObject_Value.GetValue("isControl").ToString();
                        }

                        string controlReason = "";
                        if (jsonObject_Value.ContainsKey("controlReason"))
                        {
                            controlReason = jsonObject_Value.GetValue("controlReason").ToString();
                        }

                        controlVehicle.license = license;
                        controlVehicle.licenseColor = licenseColor;
                        // The reply's fuelType is stored in emissionStandard. The object's own
                        // fuelType field is not set here.
                        controlVehicle.emissionStandard = fuelType;
                        int isControlIntValue;
                        // The parse result is ignored. A missing or non-numeric isControl leaves
                        // isControlIntValue at 0.
                        Int32.TryParse(isControl, out isControlIntValue);
                        controlVehicle.isControl = isControlIntValue;
                        controlVehicle.controlReason = controlReason;
                        return controlVehicle;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Result of vehicleCheck. It carries the plate, colour code, control flag as an integer,
        /// the fuel type from the reply, and the control reason.
        /// </summary>
        public class ControlVehicle
        {
            public string license;
            public string licenseColor;
            public int isControl;
            public string fuelType;
            public string emissionStandard;
            public string controlReason;
        }

        /// <summary>
        /// 上传车辆进场离场数据
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plateInfo, int ioType)
        {
            // Requires a token obtained earlier through GetApiToken. Without one, the record is
            // not tagged either, so it stays unmarked.
            if (String.IsNullOrEmpty(token1))
            {
                return;
            }

            // Plates whose authType is not 2 are not sent. Their in or out record is still tagged
            // with indexStr, the same tag as a successful upload. ioType 1 means entry, and any
            // other value is treated as exit.
            if (plateInfo.authType != 2)
            {
                if (ioType == 1)
                {
                    // ISNULL turns a null column into '' before appending, so a null becomes
                    // "{dz31}" and an existing value gets the tag added to its end.
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plateInfo.inParkId);
                }
                else
                {
                    DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plateInfo.outParkId);
                }
                return;
            }

            var parameters = new Dictionary<String, Object>();
            parameters.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou31_organ);
            parameters.Add("ipctype", "shareDrivingRecord");
            parameters.Add("access_token", GetToken());

            Dictionary<string, object> data = new Dictionary<string, object>();
            string controlNumber = "1";
            DateTime recordTime = DateTime.MinValue;
            string imageNameCopy = "";
            // Entry uses the in-park gate, time and image copy. Every other ioType uses the
            // out-park ones.
            if (ioType == 1)
            {
                controlNumber = plateInfo.InParkControlNumber.ToString();
                recordTime = plateInfo.InParkTime;
                imageNameCopy = plateInfo.InParkControlImageNameCopy;
            }
            else
            {
                controlNumber = plateInfo.OutParkControlNumber.ToString();
                recordTime = plateInfo.OutParkTime;
                imageNameCopy = plateInfo.OutParkControlImageNameCopy;
            }
            // Gate number padded to two characters, e.g. 3 becomes "03". This same value is used
            // in the serial number and as dzbh.
            controlNumber = controlNumber.ToString().PadLeft(2, '0');

            // Serial number shared by the passage, photo and goods requests: the first 10
            // characters of qybh, the two-digit gate, "A" for entry or "B" for exit, then the
            // record time as yyMMddHHmmss (the century is cut off). That makes 25 characters when
            // the gate fits in two digits. qybh must be at least 10 characters long, or Substring
            // throws.
            string driveWaterNumber = ParkConfig.ParkServer_DingZhi_JieKou31_qybh.Substring(0, 10) + controlNumber + (ioType == 1 ? "A" : "B") + recordTime.ToString("yyyyMMddHHmmss").Substring(2);
            data.Add("lsh", driveWaterNumber);
            data.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou31_qybh);
            data.Add("qymc", ParkConfig.ParkServer_DingZhi_JieKou31_qymc);
            data.Add("dzbh", controlNumber);
            data.Add("cphm", plateInfo.plateNumber);
            // Passage colour mapping includes black as "3", unlike the ledger and check calls.
            // Anything unlisted becomes "5".
            switch (plateInfo.plateColor)
            {
                case "蓝色":
                    data.Add("cpys", "0");
                    break;
                case "黄色":
                    data.Add("cpys", "1");
                    break;
                case "白色":
                    data.Add("cpys", "2");
                    break;
                case "黑色":
                    data.Add("cpys", "3");
                    break;
                case "新能源":
                    data.Add("cpys", "4");
                    break;
                default:
                    data.Add("cpys", "5");
                    break;
            }
            // Start and end passage times are the same instant, formatted with a 24-hour clock.
            data.Add("tgsjq", recordTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("tgsjz", recordTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("tgzt", ioType);
            // bgzt is "1" when inWay is 1 and "2" for every other value.
            data.Add("bgzt", plateInfo.inWay == 1 ? "1" : "2");
            parameters.Add("value", data);

            string jsonStr = JsonConvert.SerializeObject(parameters);
            string tip = " [车辆通行信息上传] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou31_httpUrl + "/restapi/transportControl/put_data";

            NetWorkLog.Save("发送南阳台账系统数据：" + tip + "|地址：" + url + "|数据：" + jsonStr);
            string result = HttpUtil.PostByJson(url, jsonStr);
            NetWorkLog.Save("收到南阳台账系统数据：" + tip + result);

            JObject jsonObject = null;
            try
            {
                jsonObject = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (jsonObject != null && jsonObject.ContainsKey("code"))
            {
                // The record is tagged, and the photo and goods follow-ups are sent, only after a
                // "200" reply. Otherwise the record stays untagged.
                if ("200".Equals(jsonObject.GetValue("code").ToString()))
                {
                    if (ioType == 1)
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plateInfo.inParkId);
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plateInfo.outParkId);
                    }

                    /*图片*/
                    if (!String.IsNullOrEmpty(imageNameCopy))
                    {
                        // A photo is sent only when the record has an image-copy name and that
                        // file exists under ParkImgUrl.
                        string imagePath = ParkConfig.ParkImgUrl + imageNameCopy;
                        if (System.IO.File.Exists(imagePath))
                        {
                            parameters = new Dictionary<String, Object>();
                            parameters.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou31_organ);
                            parameters.Add("ipctype", "sharePhotoInfo");
                            parameters.Add("access_token", GetToken());

                            data = new Dictionary<string, object>();
                            data.Add("lsh", driveWaterNumber);
                            data.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou31_qybh);
                            data.Add("qymc", ParkConfig.ParkServer_DingZhi_JieKou31_qymc);
                            data.Add("dzbh", controlNumber);
                            data.Add("cphm", plateInfo.plateNumber);
                            switch (plateInfo.plateColor)
                            {
                                case "蓝色":
                                    data.Add("cpys", "0");
                                    break;
                                case "黄色":
                                    data.Add("cpys", "1");
                                    break;
                                case "白色":
                                    data.Add("cpys", "2");
                                    break;
                                case "黑色":
                                    data.Add("cpys", "3");
                                    break;
                                case "新能源":
                                    data.Add("cpys", "4");
                                    break;
                                default:
                                    data.Add("cpys", "5");
                                    break;
                            }
                            // Photo number fixed at "1". The photo type follows the direction: "1"
                            // for entry and "2" for exit.
                            data.Add("zpbh", "1");
                            data.Add("zplx", ioType == 1 ? "1" : "2");
                            string drivingLicenseImg = "";
                            // The thumbnail limit here is 300, smaller than the 800 used for
                            // ledger images.
                            drivingLicenseImg = ImageUtil.GetThumImageToBase64_LimitSize(imagePath, 300);
                            drivingLicenseImg = drivingLicenseImg.Replace("data:image/jpg;base64,", "");
                            data.Add("base64Image", imagePath);
                            data.Add("pzsj", recordTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            parameters.Add("value", data);

                            jsonStr = JsonConvert.SerializeObject(parameters);
                            tip = " [图片上传] ";
                            url = ParkConfig.ParkServer_DingZhi_JieKou31_httpUrl + "/restapi/transportControl/put_file";

                            NetWorkLog.Save("发送南阳台账系统数据：" + tip + "|地址：" + url + "|数据：" + jsonStr);

                            // As in the ledger uploads, the path is logged and then replaced with
                            // base64 before the JSON is rebuilt for sending.
                            data["base64Image"] = drivingLicenseImg;
                            parameters["value"] = data;
                            jsonStr = JsonConvert.SerializeObject(parameters);

                            // Goes to the put_file endpoint through this class's own PostByJson.
                            // The reply is logged but not checked.
                            result = PostByJson(url, jsonStr);
                            NetWorkLog.Save("收到南阳台账系统数据：" + tip + result);
                        }
                    }

                    /*货物*/
                    if (plateInfo.parameterInfo != null)
                    {
                        // A goods record is sent whenever the plate has parameter info, whether or
                        // not a photo was sent. Its reply is only logged.
                        parameters = new Dictionary<String, Object>();
                        parameters.Add("organ", ParkConfig.ParkServer_DingZhi_JieKou31_organ);
                        parameters.Add("ipctype", "shareGoodsRecord");
                        parameters.Add("access_token", GetToken());

                        data = new Dictionary<string, object>();
                        data.Add("lsh", driveWaterNumber);
                        data.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou31_qybh);
                        data.Add("qymc", ParkConfig.ParkServer_DingZhi_JieKou31_qymc);
                        data.Add("dzbh", controlNumber);
                        data.Add("cphm", plateInfo.plateNumber);
                        switch (plateInfo.plateColor)
                        {
                            case "蓝色":
                                data.Add("cpys", "0");
                                break;
                            case "黄色":
                                data.Add("cpys", "1");
                                break;
                            case "白色":
                                data.Add("cpys", "2");
                                break;
                            case "黑色":
                                data.Add("cpys", "3");
                                break;
                            case "新能源":
                                data.Add("cpys", "4");
                                break;
                            default:
                                data.Add("cpys", "5");
                                break;
                        }
                        // Entry uses huowuName and yslNum. Exit uses huowuNameOut and yslNumOut.
                        data.Add("hwmc", ioType == 1 ? plateInfo.parameterInfo.huowuName : plateInfo.parameterInfo.huowuNameOut);
                        // The quantity is rounded to two decimals before it is serialized.
                        data.Add("ysl", Math.Round(ioType == 1 ? plateInfo.parameterInfo.yslNum : plateInfo.parameterInfo.yslNumOut, 2));
                        data.Add("djsj", recordTime.ToString("yyyy-MM-dd HH:mm:ss"));
                        parameters.Add("value", data);

                        jsonStr = JsonConvert.SerializeObject(parameters);
                        tip = " [企业车辆运输货物信息上报] ";
                        url = ParkConfig.ParkServer_DingZhi_JieKou31_httpUrl + "/restapi/transportControl/put_data";

                        NetWorkLog.Save("发送南阳台账系统数据：" + tip + "|地址：" + url + "|数据：" + jsonStr);

                        result = HttpUtil.PostByJson(url, jsonStr);
                        NetWorkLog.Save("收到南阳台账系统数据：" + tip + result);
                    }
                }
            }
        }

        /// <summary>
        /// 访问
        /// </summary>
        private static string PostByJson(string url, string json)
        {
            // Stays empty when anything fails, and callers then see an empty reply.
            string returnvalue = "";

            try
            {
                System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
                request.Method = "POST";
                request.ContinueTimeout = 10000;
                // Disabling Expect: 100-continue sends the body straight away instead of waiting
                // for an interim server response.
                request.ServicePoint.Expect100Continue = false;
                request.ReadWriteTimeout = 10000;
                // Connect, read/write and continue timeouts are all 10 seconds. Hitting any of
                // them throws and is handled below.
                request.Timeout = 10000;
                request.ContentType = "application/json";
                request.Accept = "application/json";
                // ContentLength is the UTF-8 byte count, not the character count, so multi-byte
                // characters such as Chinese text are counted correctly.
                byte[] bs = Encoding.UTF8.GetBytes(json);
                request.ContentLength = bs.Length;
                using (var reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bs, 0, bs.Length);
                    reqStream.Close();
                }
                // A non-2xx status throws a WebException here instead of returning, so error
                // bodies are never read as the result.
                System.Net.HttpWebResponse response = (System.Net.HttpWebResponse)request.GetResponse();
                var responseStream = response.GetResponseStream();
                using (System.IO.StreamReader sr = new System.IO.StreamReader(responseStream, Encoding.UTF8))
                {
                    returnvalue = sr.ReadToEnd();
                }
            }
            catch (Exception ee)
            {
                NetWorkLog.Save("url:" + url + " |访问异常：" + ee.Message);
                // The error response, if any, is closed so the connection is released back to the
                // ServicePoint.
                System.Net.WebException webEx = ee as System.Net.WebException;
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            return returnvalue;
        }
    }
}
