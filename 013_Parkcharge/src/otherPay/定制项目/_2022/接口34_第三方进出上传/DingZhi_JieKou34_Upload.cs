/*
 * Uploads vehicle entry and exit events for this park to a third-party HTTP endpoint as a signed
 * JSON document and records success back in the local database. UploadInOutData rebuilds a
 * ParkPlateInfo from each DataTable row, one row at a time, and hands it to UploadCarInOut.
 * UploadCarInOut builds the request, posts it and parses the reply. When an entry upload succeeds,
 * the remote recordKey is stored in Sys_Park_InParkRecords.sysRecordId. A later exit upload reads
 * that value back and sends it, so the exit can be tied to the remote entry record.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2022.接口34_第三方进出上传
{
    /// <summary>
    /// Static helper with no instance state; indexStr and the obj lock are the only shared members,
    /// and the configuration comes from ParkConfig.
    /// </summary>
    class DingZhi_JieKou34_Upload
    {
        // 标识
        public const string indexStr = "{dz34}";

        /// <summary>
        /// Lock taken by UploadInOutData so that batches started from different threads run one
        /// after another.
        /// </summary>
        private static readonly object obj = new object();

        /// <summary>
        /// Builds and posts one event. An ioType of 1 is handled as an entry; any other value is
        /// handled as an exit in the branches below. On a reply whose code is "200", the matching
        /// in or out record row gets the indexStr marker.
        /// </summary>
        public static void UploadCarInOut(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> postData = new Dictionary<string, object>();
            postData.Add("versionNumber", 2.2);
            postData.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou34_parkNumber);
            postData.Add("updateBy", Form_Main.user.userName);
            postData.Add("requestTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // The signature input is the park number followed by the key. It is then signed again
            // with the same key, and the result travels as the csrc field.
            String csrcStr = ParkConfig.ParkServer_DingZhi_JieKou34_parkNumber + ParkConfig.ParkServer_DingZhi_JieKou34_key;
            csrcStr = DingZhi_JieKou34_Sign.CreateSign(csrcStr, ParkConfig.ParkServer_DingZhi_JieKou34_key);
            postData.Add("csrc", csrcStr);

            postData.Add("inOrOutType", ioType + "");   // 1进场  2出场
            postData.Add("photoType", "1");

            // Entries send recordKey 0. Exits send the sysRecordId saved by the entry upload; an
            // empty or non-numeric value parses to 0.
            if (ioType == 1)
                postData.Add("recordKey", 0);
            else
            {
                long recordKey = 0;
                long.TryParse(plate.sysRecordId, out recordKey);
                postData.Add("recordKey", recordKey);
            }
            // Total and remaining space counts are read from SysParkPlateDao when the request is
            // sent. They are not taken from the time of the event, so a delayed batch reports the
            // counts current at upload time.
            postData.Add("parkSpaceNum", SysParkPlateDao.AllTotalCount);
            postData.Add("remainingBerths", SysParkPlateDao.ResidualSit);

            #region  车辆信息
            Dictionary<string, object> parkRecordVOData = new Dictionary<string, object>();
            parkRecordVOData.Add("plateNumber", plate.plateNumber);
            // Maps the Chinese colour name to a code: blue 1, yellow 2, white 3, green 4, black 5.
            // Any other colour, including empty, leaves the plateColor key out of the request
            // entirely.
            switch (plate.plateColor)
            {
                case "蓝色":
                    parkRecordVOData.Add("plateColor", "1");
                    break;
                case "黄色":
                    parkRecordVOData.Add("plateColor", "2");
                    break;
                case "白色":
                    parkRecordVOData.Add("plateColor", "3");
                    break;
                case "绿色":
                    parkRecordVOData.Add("plateColor", "4");
                    break;
                case "黑色":
                    parkRecordVOData.Add("plateColor", "5");
                    break;
            }
            parkRecordVOData.Add("carType", "1");
            // Fields that belong to the other direction are sent as empty strings. For example, an
            // entry sends sensorExitTime "", exitDrivewayName "" and parkDuration "".
            parkRecordVOData.Add("sensorEntryTime", ioType == 1 ? plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") : "");
            parkRecordVOData.Add("sensorExitTime", ioType == 2 ? plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") : "");
            parkRecordVOData.Add("entryDrivewayName", ioType == 1 ? plate.InParkControlName : "");
            parkRecordVOData.Add("exitDrivewayName", ioType == 2 ? plate.OutParkControlName : "");
            // enterWay is "1" only when inWay is 2; every other inWay value, including the 0 left
            // by a failed parse, sends "0".
            parkRecordVOData.Add("enterWay", plate.inWay == 2 ? "1" : "0");
            parkRecordVOData.Add("parkDuration", ioType == 2 ? plate.parkHourStr : "");
            // paymentStatus depends only on the direction, "1" for entry and "2" for exit; the
            // money amounts play no part in it.
            parkRecordVOData.Add("paymentStatus", ioType == 1 ? "1" : "2");
            // authTypeCode, filled from the cCodeType column by UploadInOutData, picks
            // vehicleType. Code 0 gives "1", codes 3 and 10 give "3", and any other code gives
            // "2".
            switch (plate.authTypeCode)
            {
                case 0:
                    parkRecordVOData.Add("vehicleType", "1");
                    break;
                case 3:
                case 10:
                    parkRecordVOData.Add("vehicleType", "3");
                    break;
                default:
                    parkRecordVOData.Add("vehicleType", "2");
                    break;
            }
            parkRecordVOData.Add("stopStatus", ioType + "");
            postData.Add("parkRecordVO", parkRecordVOData);

            #endregion

            #region 图片信息
            String picBase64Str = "";
            Dictionary<string, object> parkRecordPhotoVO = new Dictionary<string, object>();
            // The image path is the configured image base URL plus the "PlateCopy" file name. On
            // exit the entry image is replaced by the exit image.
            String imgUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
            if (ioType == 2)
            {
                imgUrl = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
            }
            picBase64Str = ImageUtil.GetThumImageToBase64_LimitSize(imgUrl, 300);
            // Strips only the exact "data:image/jpg;base64," prefix, so the field carries bare
            // base64; any other prefix would stay in the string.
            picBase64Str = picBase64Str.Replace("data:image/jpg;base64,", "");
            // At first the photo field holds the image URL, so the logged JSON below shows the URL
            // rather than the encoded picture.
            parkRecordPhotoVO.Add("imageFile", imgUrl);
            postData.Add("parkRecordPhotoVO", parkRecordPhotoVO);

            #endregion

            // 发送数据
            string infoStr = " [进出场接口] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou34_httpUrl + "/socialParkingLot/dataAccess";
            string postJson = JsonConvert.SerializeObject(postData);
            NetWorkLog.Save("发送服务端数据：" + infoStr + "|地址：" + url + "|数据内容：" + postJson);

            // Only after logging is the URL swapped for the base64 thumbnail and the JSON
            // serialized again; that second form is what gets posted.
            parkRecordPhotoVO["imageFile"] = picBase64Str;
            postData["parkRecordPhotoVO"] = parkRecordPhotoVO;

            postJson = JsonConvert.SerializeObject(postData);
            string resultStr = HttpUtil.PostByJson(url, postJson);
            NetWorkLog.Save("收到服务端数据：" + infoStr + "|地址：" + url + "|数据内容：" + resultStr);

            JObject jObjResult = null;
            try
            {
                // A reply that is not valid JSON, or not a JSON object, fails here. It is logged
                // and leaves jObjResult null, so no database row is marked.
                jObjResult = (JObject)JsonConvert.DeserializeObject(resultStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + resultStr);
            }
            if (jObjResult != null && jObjResult.ContainsKey("code"))
            {
                // Success is decided by the string form of "code" being exactly "200". Any other
                // code does nothing, and the local row keeps no marker.
                if ("200".Equals(jObjResult.GetValue("code").ToString()))
                {
                    if (ioType == 1)
                    {
                        JObject results = null;
                        if (jObjResult.ContainsKey("results"))
                        {
                            try
                            {
                                // Reads results.data. A missing or non-object node throws inside
                                // the try and is swallowed, leaving results null.
                                results = (JObject)jObjResult.GetValue("results");
                                results = (JObject)results.GetValue("data");
                            }
                            catch (Exception) { }

                        }
                        // If no recordKey comes back, an empty sysRecordId is saved, yet the row
                        // is still marked as uploaded. Its later exit then sends recordKey 0.
                        String sysRecordId = "";
                        if (results != null && results.ContainsKey("recordKey"))
                        {
                            sysRecordId = results.GetValue("recordKey").ToString();
                        }
                        // Stores the remote record key with single quotes doubled. It appends
                        // indexStr to upload_third, where ISNULL turns a null column into ""
                        // before the concatenation.
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set sysRecordId='" + sysRecordId.Replace("'", "''") + "',upload_third=ISNULL(upload_third,'')+'" + DingZhi_JieKou34_Upload.indexStr + "' where id=" + plate.inParkId);

                    }
                    else
                    {
                        // Exit success only appends the marker to the out-record row; no remote
                        // key is stored for exits.
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + DingZhi_JieKou34_Upload.indexStr + "' where id=" + plate.outParkId);

                    }
                }
            }
        }

        /// <summary>
        /// Uploads a batch of entry rows when type is 1, or exit rows for any other type. A null
        /// table returns at once. Every column read below must exist in the table, because the
        /// DataRow indexer throws on an unknown column name.
        /// </summary>
        public static void UploadInOutData(System.Data.DataTable dataTable, int type)
        {
            lock (obj)
            {
                if (dataTable == null)
                    return;
                if (type == 1)
                {
                    // Numeric and date columns use TryParse, so empty or bad values become 0 or
                    // DateTime.MinValue; they never stop the batch.
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        ParkPlateInfo model = new ParkPlateInfo();
                        model.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                        model.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();

                        long id = 0;
                        long.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                        model.inParkId = id;

                        int inWay = 0;
                        int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inWay);
                        model.inWay = inWay;

                        DateTime InParkTime = new DateTime();
                        DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out InParkTime);
                        model.InParkTime = InParkTime;

                        model.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                        model.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                        long InParkControlNumber = 0;
                        long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out InParkControlNumber);
                        model.InParkControlNumber = InParkControlNumber;
                        model.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                        model.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                        // Derives the copy image name by replacing every "Plate" with "PlateCopy".
                        // UploadCarInOut builds the uploaded image URL from this name, not from
                        // InParkControlImageName.
                        model.InParkControlImageNameCopy = model.InParkControlImageName.Replace("Plate", "PlateCopy");
                        int ChargeStandardId = 0;
                        int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out ChargeStandardId);
                        model.ChargeStandardId = ChargeStandardId;

                        model.plateColor = dataTable.Rows[i]["plateColor"].ToString();

                        int authType = 0;
                        int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                        model.authType = authType;

                        model.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();

                        int plateType = 0;
                        int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                        model.plateType = plateType;
                        model.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();

                        int cCodeType = 0;
                        int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out cCodeType);
                        model.authTypeCode = cCodeType;

                        model.cParkType = 1;

                        // Rows are sent one by one with a 200 delay between them, all inside the
                        // lock. A large table therefore holds the lock for at least rows × 200.
                        UploadCarInOut(model, 1);
                        DateUtil.Delay(200);
                    }
                }
                else
                {
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                    {
                        ParkPlateInfo model = new ParkPlateInfo();
                        model.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                        model.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                        long outId = 0;
                        long.TryParse(dataTable.Rows[i]["id"].ToString(), out outId);
                        // In the exit table, "id" is the out-record id; the related in-record id
                        // comes from the inParkID column.
                        model.outParkId = outId;

                        int inWay = 0;
                        int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inWay);
                        model.inWay = inWay;

                        long inParkID = 0;
                        long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out inParkID);
                        model.inParkId = inParkID;

                        // Looks up the remote key that the entry upload saved, one query per row.
                        // If the entry upload never succeeded, the exit is sent with recordKey 0.
                        model.sysRecordId = DBHelper.ExecuteValue("select sysRecordId from Sys_Park_InParkRecords where id=" + inParkID);

                        DateTime InParkTime = new DateTime();
                        DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out InParkTime);
                        model.InParkTime = InParkTime;

                        model.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                        model.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                        long InParkControlNumber = 0;
                        long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out InParkControlNumber);
                        model.InParkControlNumber = InParkControlNumber;
                        model.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                        model.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                        // The entry image name is still filled for exits, but UploadCarInOut uses
                        // the OutParkControlImageNameCopy set further down when ioType is 2.
                        model.InParkControlImageNameCopy = model.InParkControlImageName.Replace("Plate", "PlateCopy");
                        int ChargeStandardId = 0;
                        int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out ChargeStandardId);
                        model.ChargeStandardId = ChargeStandardId;

                        model.plateColor = dataTable.Rows[i]["plateColor"].ToString();

                        int authType = 0;
                        int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                        model.authType = authType;

                        model.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();

                        int plateType = 0;
                        int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                        model.plateType = plateType;
                        model.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();

                        int cCodeType = 0;
                        int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out cCodeType);
                        model.authTypeCode = cCodeType;

                        DateTime OutParkTime = new DateTime();
                        DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out OutParkTime);
                        model.OutParkTime = OutParkTime;

                        DateTime chargeTime = new DateTime();
                        DateTime.TryParse(dataTable.Rows[i]["chargeTime"].ToString(), out chargeTime);
                        model.chargeTime = chargeTime;
                        model.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                        long OutParkControlNumber = 0;
                        long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out OutParkControlNumber);
                        model.OutParkControlNumber = OutParkControlNumber;
                        model.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                        model.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                        model.OutParkControlImageNameCopy = model.OutParkControlImageName.Replace("Plate", "PlateCopy");

                        decimal receiveMoney = 0;
                        decimal.TryParse(dataTable.Rows[i]["receiveMoney"].ToString(), out receiveMoney);
                        model.receiveMoney = receiveMoney;
                        decimal freeMoney = 0;
                        decimal.TryParse(dataTable.Rows[i]["freeMoney"].ToString(), out freeMoney);
                        model.freeMoney = freeMoney;
                        decimal prePayMoney = 0;
                        decimal.TryParse(dataTable.Rows[i]["prePayMoney"].ToString(), out prePayMoney);
                        model.prePayMoney = prePayMoney;
                        decimal nowPayMoney = 0;
                        decimal.TryParse(dataTable.Rows[i]["nowPayMoney"].ToString(), out nowPayMoney);
                        model.nowPayMoney = nowPayMoney;
                        decimal balanceMoney = 0;
                        decimal.TryParse(dataTable.Rows[i]["balanceMoney"].ToString(), out balanceMoney);
                        model.balanceMoney = balanceMoney;
                        long parkHourMinutes = 0;
                        long.TryParse(dataTable.Rows[i]["parkHourMinutes"].ToString(), out parkHourMinutes);
                        model.parkHourMinutes = parkHourMinutes;
                        // parkHourStr is sent as parkDuration on exit; it is copied as text from
                        // the table without any check.
                        model.parkHourStr = dataTable.Rows[i]["parkHourStr"].ToString();

                        model.cParkType = 1;

                        // Exit rows are sent with ioType 2, so a success appends the marker to
                        // Sys_Park_OutParkRecords for outParkId.
                        UploadCarInOut(model, 2);
                        DateUtil.Delay(200);
                    }
                }
            }
        }

    }
}
