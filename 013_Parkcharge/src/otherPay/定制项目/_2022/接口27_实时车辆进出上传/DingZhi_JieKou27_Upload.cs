/*
 * Sends vehicle entry and exit records as JSON carrying an area token, plate, direction, record
 * type, time and a base64 photo thumbnail. When the reply has status "1", the record's
 * upload_third column gets the {dz27} marker appended. UploadInOutData rebuilds ParkPlateInfo
 * objects from database rows, entry rows for type 1 and exit rows otherwise. It calls
 * UploadCarInOut for each row in turn, with DateUtil.Delay(200) between calls. A failed post or a
 * reply that cannot be parsed leaves the record unmarked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using Park_common.config;
using Park_charge.logs;
using Park_common.unit;
using Newtonsoft.Json;
using Park_common.entity.chargeSys;
using Park_common.entity.plate;
using Park_charge.unit;
using Newtonsoft.Json.Linq;

namespace Park_charge.otherPay.定制项目._2022.接口27_实时车辆进出上传
{
    /// <summary>
    /// Stateless: every member is static and works only on its arguments and ParkConfig values.
    /// </summary>
    class DingZhi_JieKou27_Upload
    {
        /// <summary>
        /// 匹配已上传标识
        /// </summary>
        public const string indexStr = "{dz27}";

        /// <summary>
        /// 上传车辆进出场
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="ioType">1入2出</param>
        public static void UploadCarInOut(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, Object> data = new Dictionary<string, object>();

            data.Add("areaToken", ParkConfig.ParkServer_DingZhi_JieKou27_parkId);
            data.Add("licenseplate", plate.plateNumber);
            data.Add("ioType", ioType);
            // recordType carries the text form of the authorisation type, not the numeric
            // authType.
            data.Add("recordType", plate.authTypeStr);

            string base64Pic = "";
            string imagePath = "";

            if (ioType == 1)
            {
                data.Add("updateTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

                imagePath = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
                // The thumbnail is made with a limit of 300. Only the exact prefix
                // data:image/jpg;base64, is then stripped, so the field holds bare base64.
                base64Pic = ImageUtil.GetThumImageToBase64_LimitSize(imagePath, 300);
                base64Pic = base64Pic.Replace("data:image/jpg;base64,", "");
                // Pic first holds at most the first 50 characters, so the log line stays short; a
                // 40000-character image is logged as 50.
                if (!string.IsNullOrEmpty(base64Pic) && base64Pic.Length > 50)
                {
                    data.Add("Pic", base64Pic.Substring(0, 50));
                }
                else
                {
                    data.Add("Pic", base64Pic);
                }
            }
            else
            {
                //出场
                data.Add("updateTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

                imagePath = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                base64Pic = ImageUtil.GetThumImageToBase64_LimitSize(imagePath, 300);
                base64Pic = base64Pic.Replace("data:image/jpg;base64,", "");

                if (!string.IsNullOrEmpty(base64Pic) && base64Pic.Length > 50)
                {
                    data.Add("Pic", base64Pic.Substring(0, 50));
                }
                else
                {
                    data.Add("Pic", base64Pic);
                }
            }

            string logTitle = " [进出场接口] ";
            string dataStr = JsonConvert.SerializeObject(data);

            //打发送数据日志
            NetWorkLog.Save("发送服务端数据：" + logTitle + dataStr);

            // The full base64 string replaces the shortened one before the JSON that is actually
            // posted is built.
            data["Pic"] = base64Pic;
            dataStr = JsonConvert.SerializeObject(data);

            string backMsg = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou27_httpUrl, dataStr);
            //打印返回数据日志
            NetWorkLog.Save("收到服务端数据：" + logTitle + backMsg);

            JObject message = null;
            //数据解析
            try
            {
                // A reply that is not a JSON object fails here; the error is logged, message stays
                // null, and the record is not marked.
                message = (JObject)JsonConvert.DeserializeObject(backMsg);
            }
            catch (Exception e)
            {
                NetWorkLog.Save("解析返回数据异常：" + e.Message + "||数据：" + backMsg);
            }

            if (message != null)
            {
                if (message.ContainsKey("status"))
                {
                    // status is compared as text, so both a JSON number 1 and a string "1" count
                    // as success.
                    string resultCode = message.GetValue("status").ToString();

                    if ("1".Equals(resultCode))
                    {
                        if (ioType == 1)
                        {
                            // ISNULL turns an empty column into an empty string before the marker
                            // is appended, and a repeated success appends the marker again.
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.inParkId);
                        }
                        else
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.outParkId);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 上传，记录
        /// </summary>
        /// <param name="dataTable"></param>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // A null table does nothing; type 1 reads entry rows, and any other value reads exit
            // rows.
            if (dataTable == null)
            {
                return;
            }

            if (type == 1)
            {
                for(int i= 0;i< dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plateInfo = new ParkPlateInfo();
                    plateInfo.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    plateInfo.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();

                    long id = 0;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                    plateInfo.inParkId = id;

                    // int.TryParse writes 0 on failure, so the preset 1 stays only when the column
                    // parses.
                    int inWay = 1;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inWay);
                    plateInfo.inWay = inWay;

                    DateTime dateTime = DateTime.Now;
                    // A time that cannot be parsed falls back to the current time.
                    if (!DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out dateTime))
                        dateTime = DateTime.Now;
                    plateInfo.InParkTime = dateTime;

                    plateInfo.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plateInfo.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();

                    long controlNum = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out controlNum);
                    plateInfo.InParkControlNumber = controlNum;

                    plateInfo.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plateInfo.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // Every occurrence of Plate in the stored name is replaced, so Plate/12.jpg
                    // becomes PlateCopy/12.jpg.
                    plateInfo.InParkControlImageNameCopy = plateInfo.InParkControlImageName.Replace("Plate", "PlateCopy");

                    int ChargeStandardId = 0;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out ChargeStandardId);
                    plateInfo.ChargeStandardId = ChargeStandardId;

                    plateInfo.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int authType = 0;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plateInfo.authType = authType;
                    plateInfo.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int plateType = 0;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                    plateInfo.plateType = plateType;
                    plateInfo.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int cCodeType = 0;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out cCodeType);
                    plateInfo.authTypeCode = cCodeType;

                    plateInfo.cParkType = 1;

                    // Rows are uploaded one after another, each followed by DateUtil.Delay(200),
                    // so a long table takes that pause for every row.
                    UploadCarInOut(plateInfo, 1);
                    DateUtil.Delay(200);
                }
            }
            else
            {
                // Exit rows carry both the entry and exit columns; only the exit time and exit
                // image feed the upload.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plateInfo = new ParkPlateInfo();
                    plateInfo.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    plateInfo.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();

                    long id = 0;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                    plateInfo.outParkId = id;

                    int inWay = 1;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inWay);
                    plateInfo.inWay = inWay;

                    long inId = 0;
                    // inParkID links the exit record to its entry record; it is stored but not
                    // sent.
                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out inId);
                    plateInfo.inParkId = inId;

                    DateTime inParkTime = DateTime.Now;
                    if (!DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out inParkTime))
                        inParkTime = DateTime.Now;
                    plateInfo.InParkTime = inParkTime;

                    plateInfo.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plateInfo.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();

                    long controlNum = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out controlNum);
                    plateInfo.InParkControlNumber = controlNum;

                    plateInfo.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plateInfo.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    plateInfo.InParkControlImageNameCopy = plateInfo.InParkControlImageName.Replace("Plate", "PlateCopy");

                    int ChargeStandardId = 0;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out ChargeStandardId);
                    plateInfo.ChargeStandardId = ChargeStandardId;

                    plateInfo.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int authType = 0;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plateInfo.authType = authType;
                    plateInfo.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int plateType = 0;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                    plateInfo.plateType = plateType;
                    plateInfo.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int cCodeType = 0;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out cCodeType);
                    plateInfo.authTypeCode = cCodeType;

                    DateTime OutParkTime = DateTime.Now;
                    if (!DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out OutParkTime))
                        OutParkTime = DateTime.Now;
                    plateInfo.OutParkTime = OutParkTime;
                    //收费时间
                    DateTime chargeTime = DateTime.Now;
                    // chargeTime is filled in but not part of the uploaded payload.
                    if (!DateTime.TryParse(dataTable.Rows[i]["chargeTime"].ToString(), out chargeTime))
                        chargeTime = DateTime.Now;
                    plateInfo.chargeTime = chargeTime;


                    plateInfo.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                    long outControlNum = 0;
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out outControlNum);
                    plateInfo.OutParkControlNumber = outControlNum;
                    plateInfo.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                    plateInfo.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    plateInfo.OutParkControlImageNameCopy = plateInfo.OutParkControlImageName.Replace("Plate", "PlateCopy");

                    plateInfo.cParkType = 1;

                    // An ioType of 2 makes UploadCarInOut mark Sys_Park_OutParkRecords by
                    // outParkId on success.
                    UploadCarInOut(plateInfo, 2);
                    DateUtil.Delay(200);
                }
            }

        }
    }
}
