/*
 * Builds signed vehicle entry, exit and scan-to-pay prepayment records and sends them as multipart
 * form posts to the remote gate endpoints. Each upload fills a Dictionary of fields from a
 * ParkPlateInfo, signs it with Sign_PP.CreateSign and PPYunInfo.AppSecret, appends the sign and
 * logs the payload. It then turns the entries into FormItemModel items for
 * DingZhi_JieKou79_Upload.PostForm, sending image paths as file parts. Entry and exit uploads obey
 * the ParkConfig.ParkYunPayType_Stop switch, and when the response code is 200 they mark the local
 * record through UploadByDB.SuccessSet. UploadInOutData rebuilds ParkPlateInfo objects from
 * DataTable rows and passes them one at a time to the entry or exit upload.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.inout;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay.ppyun;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Park_charge.otherPay.定制项目._2023.接口79_branerel超低排放管控一体化平台;

namespace Park_charge.otherPay.ppyun
{
    /// <summary>
    /// Stateless static helper. All configuration and space counts come from static members of
    /// ParkConfig, PPYunInfo and SysParkPlateDao, read each time a method is called.
    /// </summary>
    public class Upload_PP
    {
        /// <summary>
        /// Endpoint URLs for entry, leave and prepay posts. UploadPrePayByJson uses none of them
        /// because it only returns the form items.
        /// </summary>
        public const string url_enter = "https://api.4pyun.com/gate/1.0/parking/internal/enter";
        public const string url_leave = "https://api.4pyun.com/gate/1.0/parking/internal/leave";
        public const string url_prepay = "https://api.4pyun.com/gate/1.0/parking/internal/prepay";

        /// <summary>
        /// 上传入场车辆数据
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public static string UploadCarIn(ParkPlateInfo plate)
        {
            // When the stop switch is 1, nothing is built or sent, and the caller gets the same
            // empty string that the success check below treats as no response.
            if (ParkConfig.ParkYunPayType_Stop == 1)
            {
                NetWorkLog.Save("上传数据处理失败：系统故障联系管理员");
                return "";
            }

            Dictionary<string, object> jsonObj = new Dictionary<string, object>();
            // The timestamp is taken at call time, not from the plate record, and is added first
            // so it is among the signed fields.
            jsonObj.Add("timestamp", DateUtil.GetMilliseconds(DateTime.Now));

            string imgUrl_Enter = "";
            // With image upload on, enter_image_file is added only if the Copy image exists. If
            // the image is missing, the path is cleared and the key is left out. With image upload
            // off, the key is present with an empty value. The set of signed fields therefore
            // differs across these three cases.
            if (PPYunInfo.ImgUrlChecked == 1)
            {
                imgUrl_Enter = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
                if (File.Exists(imgUrl_Enter))
                {
                    jsonObj.Add("enter_image_file", imgUrl_Enter);
                }
                else
                {
                    imgUrl_Enter = "";
                }
            }
            else
            {
                jsonObj.Add("enter_image_file", "");
            }
            
            jsonObj.Add("park_uuid", PPYunInfo.ParkID);
            jsonObj.Add("parking_serial", plate.parkInOutOrder);
            jsonObj.Add("plate", plate.plateNumber);
            // The five listed colour names map to codes 1 to 5. Any other text, including an empty
            // colour from a blank DataTable cell, becomes -1.
            switch (plate.plateColor)
            {
                case "蓝色":
                    jsonObj.Add("plate_color", 1);
                    break;
                case "黄色":
                    jsonObj.Add("plate_color", 2);
                    break;
                case "白色":
                    jsonObj.Add("plate_color", 3);
                    break;
                case "黑色":
                    jsonObj.Add("plate_color", 4);
                    break;
                case "绿色":
                    jsonObj.Add("plate_color", 5);
                    break;
                default:
                    jsonObj.Add("plate_color", -1);
                    break;
            }
            jsonObj.Add("enter_time", DateUtil.GetMilliseconds(plate.InParkTime));
            // enter_image is always sent empty. The picture itself travels only as the
            // enter_image_file part added after signing.
            jsonObj.Add("enter_image", "");
            if (PPYunInfo.ImgUrlChecked == 1)
            {
                // imgUrl_Enter is empty when the image file was missing, so GetMD5HashFromFile
                // returns an empty hash in that case instead of throwing.
                jsonObj.Add("enter_image_hash", GetMD5HashFromFile(imgUrl_Enter));
            }
            else
            {
                jsonObj.Add("enter_image_hash", "");
            }
            // gate_id carries the entry gate number as text. The exit upload reuses this key for
            // the exit gate.
            jsonObj.Add("gate_id", plate.InParkControlNumber.ToString());
            jsonObj.Add("enter_gate", plate.InParkControlName);
            jsonObj.Add("enter_security", plate.InParkUserName);
            // authTypeCode values 1 and 4 both become car_type 2, value 2 becomes 4 and value 3
            // stays 3. Anything else, including the 0 left by a failed parse in UploadInOutData,
            // becomes 1.
            switch (plate.authTypeCode)
            {
                //固定车月 1 固定车周 2 按次车 3  免费车 4
                case 1:
                    jsonObj.Add("car_type", 2);
                    break;
                case 2:
                    jsonObj.Add("car_type", 4);
                    break;
                case 3:
                    jsonObj.Add("car_type", 3);
                    break;
                case 4:
                    jsonObj.Add("car_type", 2);
                    break;
                default:
                    jsonObj.Add("car_type", 1);
                    break;
            }
            jsonObj.Add("car_desc", plate.authTypeStr);
            // car_color is fixed at 1 whatever the plate data says.
            jsonObj.Add("car_color", 1);
            // plateType 1 and 2 are passed through unchanged, and every other value, including 0,
            // is sent as -1.
            switch (plate.plateType)
            {
                case 1:
                    jsonObj.Add("vehicle_type", 1);
                    break;
                case 2:
                    jsonObj.Add("vehicle_type", 2);
                    break;
                default:
                    jsonObj.Add("vehicle_type", -1);
                    break;
            }
            // The space totals are snapshots of SysParkPlateDao's static counts at send time, not
            // values stored with the record.
            jsonObj.Add("total_parking_space", SysParkPlateDao.AllTotalCount);
            jsonObj.Add("remain_parking_space", SysParkPlateDao.ResidualSit);

            // The sign covers exactly the entries added up to this point, including the
            // enter_image_file path value when present. Any field added after this line is outside
            // the signature, so new signed fields must be added above it.
            string sign = Sign_PP.CreateSign(jsonObj, PPYunInfo.AppSecret);
            jsonObj.Add("sign", sign);

            string sc = " [入场接口] ";
            NetWorkLog.Save("发送PP服务端数据：" + sc + JsonConvert.SerializeObject(jsonObj));

            // Every signed field becomes a plain form item except enter_image_file. That field's
            // path value is replaced below by a file part carrying the image content.
            List<DingZhi_JieKou79_Upload.FormItemModel> PostData = new List<DingZhi_JieKou79_Upload.FormItemModel>();
            foreach (KeyValuePair<string, object> kv in jsonObj)
            {
                if (!"enter_image_file".Equals(kv.Key))
                {
                    PostData.Add(new DingZhi_JieKou79_Upload.FormItemModel { Key = kv.Key, Value = kv.Value });
                }
            }

            if (PPYunInfo.ImgUrlChecked == 1)
            {
                // The file name is the text after the last backslash, so a path ending in
                // \img\PlateCopy_1.jpg gives PlateCopy_1.jpg. With no backslash, LastIndexOf
                // returns -1 and the whole string is kept. A cleared path fails the existence
                // check, so no file part is added.
                string fileName = imgUrl_Enter.Substring(imgUrl_Enter.LastIndexOf("\\") + 1);
                if (File.Exists(imgUrl_Enter))
                    PostData.Add(new DingZhi_JieKou79_Upload.FormItemModel { Key = "enter_image_file", Value = "", FileName = fileName, FileContent = File.OpenRead(imgUrl_Enter) });
            }

            // The response body is returned unchanged whatever it contains. Only the local success
            // flag depends on parsing it.
            string jsonResult = DingZhi_JieKou79_Upload.PostForm(url_enter, PostData, sc, null, null, null, 10000);
            if (!String.IsNullOrEmpty(jsonResult))
            {
                JObject jo = null;
                try
                {
                    // Casting to JObject throws for valid JSON that is not an object, such as an
                    // array. The catch logs that case and leaves jo null, so no success flag is
                    // set.
                    jo = (JObject)JsonConvert.DeserializeObject(jsonResult);
                }
                catch (Exception e)
                {
                    NetWorkLog.Save("解析收费PP云返回数据异常：" + e.Message + "|json=" + jsonResult);
                }

                if (jo != null && jo.ContainsKey("code"))
                {
                    // code is compared as text, so a numeric 200 and the string "200" both count
                    // as success.
                    string code = jo.GetValue("code").ToString();
                    if ("200".Equals(code))
                    {
                        //更新本地 入场、上传标识
                        Park_charge.quartz.netPay.UploadByDB.SuccessSet(1, plate.inParkId);
                    }
                }
            }

            return jsonResult;
        }

        /// <summary>
        /// 上传出场车辆数据
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public static string UploadCarOut(ParkPlateInfo plate)
        {
            // Same stop-switch guard as the entry upload: nothing is sent and an empty string is
            // returned.
            if (ParkConfig.ParkYunPayType_Stop == 1)
            {
                NetWorkLog.Save("上传数据处理失败：系统故障联系管理员");
                return "";
            }

            Dictionary<string, object> jsonObj = new Dictionary<string, object>();
            jsonObj.Add("timestamp", DateUtil.GetMilliseconds(DateTime.Now));

            string imgUrl_Enter = "";
            if (PPYunInfo.ImgUrlChecked == 1)
            {
                // The entry image here is InParkControlImageName, not the Copy name used by
                // UploadCarIn. The leave image below uses OutParkControlImageNameCopy. The rule
                // for including the key is the same as in the entry upload.
                imgUrl_Enter = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                if (File.Exists(imgUrl_Enter))
                {
                    jsonObj.Add("enter_image_file", imgUrl_Enter);
                }
                else
                {
                    imgUrl_Enter = "";
                }
            }
            else
            {
                jsonObj.Add("enter_image_file", "");
            }

            jsonObj.Add("park_uuid", PPYunInfo.ParkID);
            jsonObj.Add("parking_serial", plate.parkInOutOrder);
            jsonObj.Add("plate", plate.plateNumber);
            switch (plate.plateColor)
            {
                case "蓝色":
                    jsonObj.Add("plate_color", 1);
                    break;
                case "黄色":
                    jsonObj.Add("plate_color", 2);
                    break;
                case "白色":
                    jsonObj.Add("plate_color", 3);
                    break;
                case "黑色":
                    jsonObj.Add("plate_color", 4);
                    break;
                case "绿色":
                    jsonObj.Add("plate_color", 5);
                    break;
                default:
                    jsonObj.Add("plate_color", -1);
                    break;
            }
            // The entry fields are repeated so the exit record carries the whole stay. The entry
            // gate_id is not sent here; gate_id is set further down from the exit gate.
            jsonObj.Add("enter_time", DateUtil.GetMilliseconds(plate.InParkTime));
            jsonObj.Add("enter_image", "");
            if (PPYunInfo.ImgUrlChecked == 1)
            {
                jsonObj.Add("enter_image_hash", GetMD5HashFromFile(imgUrl_Enter));
            }
            else
            {
                jsonObj.Add("enter_image_hash", "");
            }
            jsonObj.Add("enter_gate", plate.InParkControlName);
            jsonObj.Add("enter_security", plate.InParkUserName);
            switch (plate.authTypeCode)
            {
                //固定车月 1 固定车周 2 按次车 3  免费车 4
                case 1:
                    jsonObj.Add("car_type", 2);
                    break;
                case 2:
                    jsonObj.Add("car_type", 4);
                    break;
                case 3:
                    jsonObj.Add("car_type", 3);
                    break;
                case 4:
                    jsonObj.Add("car_type", 2);
                    break;
                default:
                    jsonObj.Add("car_type", 1);
                    break;
            }
            jsonObj.Add("car_desc", plate.authTypeStr);
            jsonObj.Add("car_color", 1);
            switch (plate.plateType)
            {
                case 1:
                    jsonObj.Add("vehicle_type", 1);
                    break;
                case 2:
                    jsonObj.Add("vehicle_type", 2);
                    break;
                default:
                    jsonObj.Add("vehicle_type", -1);
                    break;
            }
            jsonObj.Add("leave_time", DateUtil.GetMilliseconds(plate.OutParkTime));
            jsonObj.Add("leave_image", "");
            string imgUrl_Leave = "";
            // leave_image_file follows the same three-way rule as enter_image_file: present with
            // its path, absent when the file is missing, or present and empty when image upload is
            // off.
            if (PPYunInfo.ImgUrlChecked == 1)
            {
                imgUrl_Leave = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                if (File.Exists(imgUrl_Leave))
                {
                    jsonObj.Add("leave_image_file", imgUrl_Leave);
                }
                else
                {
                    imgUrl_Leave = "";
                }
            }
            else
            {
                jsonObj.Add("leave_image_file", "");
            }
            if (PPYunInfo.ImgUrlChecked == 1)
            {
                // If the leave image was missing, imgUrl_Leave is empty here and the hash comes
                // back empty.
                jsonObj.Add("leave_image_hash", GetMD5HashFromFile(imgUrl_Leave));
            }
            else
            {
                jsonObj.Add("leave_image_hash", "");
            }
            // In the exit upload, gate_id is the exit gate number.
            jsonObj.Add("gate_id", plate.OutParkControlNumber.ToString());
            jsonObj.Add("leave_gate", plate.OutParkControlName);
            jsonObj.Add("leave_security", plate.OutParkUserName);
            // Amounts are rounded to two places and then scaled to whole cents. Math.Round on a
            // decimal rounds half to even, so 12.345 becomes 12.34 and then 1234, and 5.5 becomes
            // 550. A value above about 21 million overflows the int cast.
            jsonObj.Add("total_value", (int)(Math.Round(plate.receiveMoney, 2) * 100));
            jsonObj.Add("free_value", (int)(Math.Round(plate.freeMoney, 2) * 100));
            jsonObj.Add("online_value", (int)(Math.Round(plate.prePayMoney, 2) * 100));
            // balance_value and prepaid_value are always sent as 0. Money already paid online goes
            // in online_value, taken from prePayMoney.
            jsonObj.Add("balance_value", 0);
            jsonObj.Add("cash_value", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            jsonObj.Add("prepaid_value", 0);
            jsonObj.Add("total_parking_space", SysParkPlateDao.AllTotalCount);
            jsonObj.Add("remain_parking_space", SysParkPlateDao.ResidualSit);

            // Both image path entries, when present, are inside this signature, but they are
            // excluded from the plain form items below.
            string sign = Sign_PP.CreateSign(jsonObj, PPYunInfo.AppSecret);
            jsonObj.Add("sign", sign);

            string sc = " [出场接口] ";
            NetWorkLog.Save("发送PP服务端数据：" + sc + JsonConvert.SerializeObject(jsonObj));

            List<DingZhi_JieKou79_Upload.FormItemModel> PostData = new List<DingZhi_JieKou79_Upload.FormItemModel>();
            foreach (KeyValuePair<string, object> kv in jsonObj)
            {
                // Both image path keys are skipped here because they are re-added below as file
                // parts.
                if (!"enter_image_file".Equals(kv.Key) && !"leave_image_file".Equals(kv.Key))
                {
                    PostData.Add(new DingZhi_JieKou79_Upload.FormItemModel { Key = kv.Key, Value = kv.Value });
                }
            }

            if (PPYunInfo.ImgUrlChecked == 1)
            {
                string fileName = "";
                // Each image part is added only if its path survived the existence check above.
                // fileName is reused for the second part, so the two parts never share a name by
                // mistake unless the images do.
                if (!String.IsNullOrEmpty(imgUrl_Enter))
                {
                    fileName = imgUrl_Enter.Substring(imgUrl_Enter.LastIndexOf("\\") + 1);
                    if (File.Exists(imgUrl_Enter))
                        PostData.Add(new DingZhi_JieKou79_Upload.FormItemModel { Key = "enter_image_file", Value = "", FileName = fileName, FileContent = File.OpenRead(imgUrl_Enter) });
                }

                if (!String.IsNullOrEmpty(imgUrl_Leave))
                {
                    fileName = imgUrl_Leave.Substring(imgUrl_Leave.LastIndexOf("\\") + 1);
                    if (File.Exists(imgUrl_Leave))
                        PostData.Add(new DingZhi_JieKou79_Upload.FormItemModel { Key = "leave_image_file", Value = "", FileName = fileName, FileContent = File.OpenRead(imgUrl_Leave) });
                }
            }

            // The exit request uses the same form post and the same argument pattern as the entry
            // request, aimed at the leave endpoint.
            string jsonResult = DingZhi_JieKou79_Upload.PostForm(url_leave, PostData, sc, null, null, null, 10000);
            if (!String.IsNullOrEmpty(jsonResult))
            {
                JObject jo = null;
                try
                {
                    jo = (JObject)JsonConvert.DeserializeObject(jsonResult);
                }
                catch (Exception e)
                {
                    NetWorkLog.Save("解析收费PP云返回数据异常：" + e.Message + "|json=" + jsonResult);
                }

                if (jo != null && jo.ContainsKey("code"))
                {
                    string code = jo.GetValue("code").ToString();
                    if ("200".Equals(code))
                    {
                        //更新本地 出场、上传标识
                        Park_charge.quartz.netPay.UploadByDB.SuccessSet(2, plate.outParkId);
                    }
                }
            }

            return jsonResult;
        }

        /// <summary>
        /// 被扫预支付上传
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="authCode"></param>
        /// <param name="prepayType">1：支付宝 2：微信</param>
        public static void UploadPrePay(ParkPlateInfo plate, string authCode, int prepayType)
        {
            // This method has no stop-switch check, and the post's result is discarded. A failed
            // upload is only visible in the logs that PostForm may write.
            Dictionary<string, object> jsonObj = new Dictionary<string, object>();
            jsonObj.Add("timestamp", DateUtil.GetMilliseconds(DateTime.Now));
            jsonObj.Add("park_uuid", PPYunInfo.ParkID);
            jsonObj.Add("parking_serial", plate.parkInOutOrder);
            jsonObj.Add("plate", plate.plateNumber);
            jsonObj.Add("enter_time", DateUtil.GetMilliseconds(plate.InParkTime));
            // parking_time is parkHourMinutes multiplied by 60 as a long, so 90 becomes 5400.
            jsonObj.Add("parking_time", plate.parkHourMinutes * 60L);
            jsonObj.Add("total_value", (int)(Math.Round(plate.receiveMoney, 2) * 100));
            jsonObj.Add("free_value", (int)(Math.Round(plate.freeMoney, 2) * 100));
            jsonObj.Add("pay_value", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            // pay_partner joins the plate, the prepay type and the current time in
            // yyyyMMddHHmmssfff format with underscores. Two calls for the same plate and type in
            // the same millisecond produce the same value.
            jsonObj.Add("pay_partner", plate.plateNumber + "_" + prepayType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            jsonObj.Add("auth_code", authCode);
            jsonObj.Add("gate_id", plate.OutParkControlNumber.ToString());
            jsonObj.Add("gate_name", plate.OutParkControlName);

            string sign = Sign_PP.CreateSign(jsonObj, PPYunInfo.AppSecret);
            jsonObj.Add("sign", sign);

            string sc = " [被扫或无感接口] ";
            NetWorkLog.Save("发送PP服务端数据：" + sc + JsonConvert.SerializeObject(jsonObj));

            List<DingZhi_JieKou79_Upload.FormItemModel> PostData = new List<DingZhi_JieKou79_Upload.FormItemModel>();
            // No image fields are involved here, so every signed entry, sign included, becomes a
            // plain form item.
            foreach (var kv in jsonObj)
            {
                PostData.Add(new DingZhi_JieKou79_Upload.FormItemModel { Key = kv.Key, Value = kv.Value });
            }

            DingZhi_JieKou79_Upload.PostForm(url_prepay, PostData, sc, null, null, null, 10000);
        }

        /// <summary>
        /// 被扫预支付上传
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="authCode"></param>
        public static string UploadPrePayByJson(ParkPlateInfo plate, string authCode, int prepayType)
        {
            // Builds the same signed field set as UploadPrePay but posts nothing. It returns the
            // form items serialized to JSON for the caller to send.
            Dictionary<string, object> jsonObj = new Dictionary<string, object>();
            jsonObj.Add("timestamp", DateUtil.GetMilliseconds(DateTime.Now));
            jsonObj.Add("park_uuid", PPYunInfo.ParkID);
            jsonObj.Add("parking_serial", plate.parkInOutOrder);
            jsonObj.Add("plate", plate.plateNumber);
            jsonObj.Add("enter_time", DateUtil.GetMilliseconds(plate.InParkTime));
            jsonObj.Add("parking_time", plate.parkHourMinutes * 60L);
            jsonObj.Add("total_value", (int)(Math.Round(plate.receiveMoney, 2) * 100));
            jsonObj.Add("free_value", (int)(Math.Round(plate.freeMoney, 2) * 100));
            jsonObj.Add("pay_value", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            jsonObj.Add("pay_partner", plate.plateNumber + "_" + prepayType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff"));
            jsonObj.Add("auth_code", authCode);
            jsonObj.Add("gate_id", plate.OutParkControlNumber.ToString());
            jsonObj.Add("gate_name", plate.OutParkControlName);

            string sign = Sign_PP.CreateSign(jsonObj, PPYunInfo.AppSecret);
            jsonObj.Add("sign", sign);
            // ParkYunPayType and ParkPrePayType are added after signing. They travel with the
            // items but are not covered by sign, so they stay out of the signature check.
            jsonObj.Add("ParkYunPayType", ParkConfig.ParkYunPayType);
            jsonObj.Add("ParkPrePayType", prepayType);

            string sc = " [被扫或无感接口] ";
            NetWorkLog.Save("发送PP服务端数据：" + sc + JsonConvert.SerializeObject(jsonObj));

            List<DingZhi_JieKou79_Upload.FormItemModel> PostData = new List<DingZhi_JieKou79_Upload.FormItemModel>();
            foreach (var kv in jsonObj)
            {
                PostData.Add(new DingZhi_JieKou79_Upload.FormItemModel { Key = kv.Key, Value = kv.Value });
            }

            // The result is a JSON array holding one serialized FormItemModel per field, in the
            // order the fields were added.
            return JsonConvert.SerializeObject(PostData);
        }

        /// <summary>
        /// Returns the file's MD5 as 32 lowercase hex characters. For an empty path, or for any
        /// failure such as a missing or locked file, it returns an empty string, and the failure is
        /// logged.
        /// </summary>
        private static string GetMD5HashFromFile(string fileName)
        {
            if (String.IsNullOrEmpty(fileName))
                return "";

            try
            {
                FileStream file = new FileStream(fileName, FileMode.Open);
                byte[] retVal;
                using (MD5 md5 = new MD5CryptoServiceProvider())
                {
                    retVal = md5.ComputeHash(file);
                }
                file.Close();

                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < retVal.Length; i++)
                {
                    // The x2 format gives exactly two lowercase digits per byte, so byte 10
                    // becomes 0a and the string length is always twice the hash length.
                    sb.Append(retVal[i].ToString("x2"));
                }

                return sb.ToString();
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("GetMD5HashFromFile() fail,error:" + ex.Message);
                return "";
            }
        }
        
        /// <summary>
        /// 发送车辆数据，type 1：入场  2：出场
        /// </summary>
        /// <param name="type"></param>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // The stop switch is checked before the table, so nothing is read or uploaded while it
            // is 1.
            if (ParkConfig.ParkYunPayType_Stop == 1)
            {
                NetWorkLog.Save("上传数据处理失败：系统故障联系管理员");
                return;
            }
            if (dataTable == null) return;
            // Only type 1 is treated as entry. Every other value, not just 2, takes the exit
            // branch.
            if (type == 1)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    long id = 0;
                    // TryParse leaves 0 when a cell is empty or not numeric, so such a row is
                    // uploaded with id 0 and any success flag is set against id 0.
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                    plate.inParkId = id;
                    DateTime dateTime = DateTime.Now;
                    // An empty or unparsable time falls back to the current time rather than
                    // skipping the row.
                    if (!DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out dateTime))
                        dateTime = DateTime.Now;
                    plate.InParkTime = dateTime;
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long InParkControlNumber = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out InParkControlNumber);
                    plate.InParkControlNumber = InParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // Replace changes every occurrence of Plate, so Plate_1.jpg becomes
                    // PlateCopy_1.jpg. UploadCarIn reads this Copy name to find the entry image.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int CStandardId = 0;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out CStandardId);
                    plate.ChargeStandardId = CStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int ctypes = 0;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out ctypes);
                    plate.authType = ctypes;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int ptypes = 0;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out ptypes);
                    plate.plateType = ptypes;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int codetype = 0;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out codetype);
                    // The cCodeType column, not authType, feeds authTypeCode. authTypeCode is the
                    // value the car_type mapping switches on.
                    plate.authTypeCode = codetype;
                    plate.cParkType = 1;
                    //允许入场
                    UploadCarIn(plate);
                    // The return value is ignored, so a failed row is not retried here. The 200
                    // delay spaces consecutive posts.
                    DateUtil.Delay(200);
                }
            }
            else
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    long outId = 0;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out outId);
                    plate.outParkId = outId;
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                    long inId = 0;
                    // The exit row's own id becomes outParkId, and its inParkID column links it
                    // back to the entry record.
                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out inId);
                    plate.inParkId = inId;
                    DateTime InParkTime = DateTime.Now;
                    if (!DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out InParkTime))
                        InParkTime = DateTime.Now;
                    plate.InParkTime = InParkTime;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long InParkControlNumber = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out InParkControlNumber);
                    plate.InParkControlNumber = InParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int CStandardId = 0;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out CStandardId);
                    plate.ChargeStandardId = CStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int ctypes = 0;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out ctypes);
                    plate.authType = ctypes;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int ptypes = 0;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out ptypes);
                    plate.plateType = ptypes;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int codetype = 0;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out codetype);
                    plate.authTypeCode = codetype;
                    DateTime OutParkTime = DateTime.Now;
                    if (!DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out OutParkTime))
                        OutParkTime = DateTime.Now;
                    plate.OutParkTime = OutParkTime;
                    plate.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                    long outParkControlNumber = 0;
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out outParkControlNumber);
                    plate.OutParkControlNumber = outParkControlNumber;
                    plate.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                    plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    // UploadCarOut reads this Copy name for the leave image, but reads the plain
                    // InParkControlImageName for the entry image.
                    plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");
                    decimal receiveMoney = 0;
                    // Unparsable money cells stay 0 and are therefore sent as 0 cents rather than
                    // failing the row.
                    decimal.TryParse(dataTable.Rows[i]["receiveMoney"].ToString(), out receiveMoney);
                    plate.receiveMoney = receiveMoney;
                    decimal freeMoney = 0;
                    decimal.TryParse(dataTable.Rows[i]["freeMoney"].ToString(), out freeMoney);
                    plate.freeMoney = freeMoney;
                    decimal prePayMoney = 0;
                    decimal.TryParse(dataTable.Rows[i]["prePayMoney"].ToString(), out prePayMoney);
                    plate.prePayMoney = prePayMoney;
                    decimal nowPayMoney = 0;
                    decimal.TryParse(dataTable.Rows[i]["nowPayMoney"].ToString(), out nowPayMoney);
                    plate.nowPayMoney = nowPayMoney;
                    plate.cParkType = 1;
                    //允许出场
                    UploadCarOut(plate);
                    DateUtil.Delay(200);
                }
            }
        }
    }
}
