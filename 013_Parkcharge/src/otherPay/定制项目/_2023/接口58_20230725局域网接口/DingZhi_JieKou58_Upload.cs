/*
 * Sends parking entry and exit records to an HTTP endpoint taken from ParkConfig, and marks each
 * record the server accepts in the local database. UploadCarInOut posts one ParkPlateInfo. It logs
 * a JSON copy that holds the image paths but sends base64 thumbnails in their place. When the
 * reply's code is "1", it appends the {dz58} marker to the record's upload_third column.
 * UploadInOutData rebuilds ParkPlateInfo objects from DataTable rows of entry records (type 1) or
 * exit records (any other type) and passes each one to UploadCarInOut, pausing 200 ms between
 * rows.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using Park_charge.logs;
using Park_charge.otherPay.定制项目._2023.接口53_20230513进出推送;
using Park_charge.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2023.接口58_20230725局域网接口
{
    class DingZhi_JieKou58_Upload
    {
        /// <summary>
        /// Marker appended to upload_third once the server accepts a record; each further
        /// successful upload of the same record appends it again.
        /// </summary>
        public const string indexStr = "{dz58}";

        /// <summary>
        /// 推送进出场记录
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="ioType"></param>
        public static void UploadCarInOut(ParkPlateInfo plate, int ioType)
        {
            // A null or empty URL turns uploading off entirely: no request is sent and no database
            // row is changed.
            if (string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou58_httpUrl))
            {
                return;
            }
            Dictionary<string, Object> dataDict = new Dictionary<string, Object>();
            dataDict.Add("service_name", "inoutRecord");
            dataDict.Add("parkNumber", ParkConfig.ParkServer_DingZhi_JieKou58_parkId);
            dataDict.Add("plateNumber", plate.plateNumber);
            dataDict.Add("personName", plate.personName);            
            dataDict.Add("parkInOutOrder", plate.parkInOutOrder);
            // ioType 2 adds the exit fields below; the database update treats 1 as entry and every
            // other value as exit.
            dataDict.Add("inoutType", ioType);

            //入口车图
            string inParkControlImageNameCopy = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
            // The thumbnail helper gets the full image path and a limit of 300; its data-URL
            // prefix is stripped on the next line so only the raw base64 text is sent.
            string inParkControlImageNameCopy_base64 = ImageUtil.GetThumImageToBase64_LimitSize(inParkControlImageNameCopy, 300);
            inParkControlImageNameCopy_base64 = inParkControlImageNameCopy_base64.Replace("data:image/jpg;base64,", "");
            
            dataDict.Add("inParkTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            dataDict.Add("inParkChannelImage", inParkControlImageNameCopy);
            dataDict.Add("inParkChannelName", plate.InParkControlName);
            dataDict.Add("inParkChannelNumber", plate.InParkControlNumber);

            String outParkControlImageNameCopy = "";
            String outParkControlImageNameCopy_base64 = "";
            if (ioType == 2)
            {
                //出口车图
                outParkControlImageNameCopy = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                outParkControlImageNameCopy_base64 = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(outParkControlImageNameCopy, 300);
                outParkControlImageNameCopy_base64 = outParkControlImageNameCopy_base64.Replace("data:image/jpg;base64,", "");

                dataDict.Add("outParkTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                dataDict.Add("outParkChannelImage", outParkControlImageNameCopy);
                dataDict.Add("outParkChannelName", plate.OutParkControlName);
                dataDict.Add("outParkChannelNumber", plate.OutParkControlNumber);
            }

            string tipStr = " [进出场记录上传] ";
            // This first serialization still holds the image paths, so the log shows where the
            // pictures are without the large base64 text.
            string jsonStr = JsonConvert.SerializeObject(dataDict);
            NetWorkLog.Save("发送服务端数据：" + tipStr + jsonStr);

            // The paths are swapped for base64 only after logging, and the same keys are reused,
            // so the sent JSON has the same shape as the logged one.
            dataDict["inParkChannelImage"] = inParkControlImageNameCopy_base64;
            if (ioType == 2)
            {
                dataDict["outParkChannelImage"] = outParkControlImageNameCopy_base64;
            } 
            jsonStr = JsonConvert.SerializeObject(dataDict);


            //上传到 服务器
            string resultStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou58_httpUrl, jsonStr);
            NetWorkLog.Save("收到服务端数据：" + tipStr + resultStr);

            #region 更新服务端标记
            JObject resultObj = null;
            try
            {
                // An empty response deserializes to null and is skipped below; a reply that is a
                // JSON array fails the JObject cast and is caught and logged here, so the record
                // stays unmarked.
                resultObj = (JObject)JsonConvert.DeserializeObject(resultStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + resultStr);
            } 

            if (resultObj != null)
            {
                if (resultObj.ContainsKey("code"))
                {
                    // Success means a code whose string form is exactly "1"; both a numeric 1 and
                    // a string "1" pass.
                    if ("1".Equals(resultObj.GetValue("code").ToString()))
                    {
                        // ISNULL turns a NULL column into an empty string before the marker is
                        // added, so the first success stores just {dz58}; the row is chosen by
                        // inParkId for entries and by outParkId for exits.
                        if (ioType == 1)
                        {
                            //更改记录状态，数据已上传
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.inParkId);
                        }
                        else
                        {
                            //更改记录状态，数据已上传
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.outParkId);
                        }
                    }
                }
            } 
            #endregion
        }


        /// <summary>
        /// 历史进出记录数据上传
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="type"></param>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // A null table is ignored; an empty one loops zero times.
            if (dataTable == null) return;

            // type 1 reads rows as entry records, where id is the entry id; any other value reads
            // them as exit records, where id is the exit id and inParkID points back to the entry.
            if (type == 1)
            { 
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // Every listed column must exist in the table, because the row indexer throws
                    // ArgumentException for a missing column and that ends the loop.
                    ParkPlateInfo plate = new ParkPlateInfo
                    {
                        plateNumber = dataTable.Rows[i]["plateNumber"].ToString(),
                        personName = dataTable.Rows[i]["personName"].ToString(),
                        parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString(),
                        visitorOrder = dataTable.Rows[i]["visitorOrder"].ToString()
                    };
                    // Each TryParse leaves its field at 0, or at DateTime.MinValue for dates, when
                    // the cell is DBNull or cannot be parsed, since DBNull.ToString gives an empty
                    // string.
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out long inParkId);
                    plate.inParkId = inParkId;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString() , out int inWay);
                    plate.inWay = inWay;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime InParkTime);
                    plate.InParkTime = InParkTime;


                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long InParkControlNumber);
                    plate.InParkControlNumber = InParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // The copy name replaces every occurrence of Plate with PlateCopy, so
                    // a/Plate/x.jpg becomes a/PlateCopy/x.jpg; UploadCarInOut builds its image
                    // path only from this copy name.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out int ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out int authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out int plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out int cCodeType);
                    plate.authTypeCode = cCodeType;
                    int.TryParse(dataTable.Rows[i]["autopay"].ToString(), out int autopay);
                    plate.autopay = autopay;
                    long.TryParse(dataTable.Rows[i]["auto_limitTime"].ToString(), out long auto_limitTime);
                    plate.auto_limitTime = auto_limitTime;
                    int.TryParse(dataTable.Rows[i]["pay_model"].ToString(), out int pay_model);
                    plate.pay_model = pay_model;
                    decimal.TryParse(dataTable.Rows[i]["autopaylimit"].ToString(), out decimal autopaylimit);
                    plate.autopaylimit = autopaylimit;
                    plate.cParkType = 1;

                    //推送进出记录至服务平台
                    UploadCarInOut(plate, 1);
                    // The 200 ms pause spaces the requests, so a table of 50 rows takes at least
                    // 10 s plus the time of the requests themselves.
                    DateUtil.Delay(200);
                }
            }
            else
            { 
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo
                    {
                        plateNumber = dataTable.Rows[i]["plateNumber"].ToString(),
                        personName = dataTable.Rows[i]["personName"].ToString(),
                        parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString(),
                        visitorOrder = dataTable.Rows[i]["visitorOrder"].ToString()
                    };
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out long outParkId);
                    plate.outParkId = outParkId;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString() , out int inWay);
                    plate.inWay = inWay;
                    // inParkID is stored on the plate, but UploadCarInOut marks exit rows by
                    // outParkId.
                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out long inParkId);
                    plate.inParkId = inParkId;

                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime InParkTime);
                    plate.InParkTime = InParkTime;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long InParkControlNumber);
                    plate.InParkControlNumber = InParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out int ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out int authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out int plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out int cCodeType);
                    plate.authTypeCode = cCodeType;
                    int.TryParse(dataTable.Rows[i]["autopay"].ToString(), out int autopay);
                    plate.autopay = autopay;
                    long.TryParse(dataTable.Rows[i]["auto_limitTime"].ToString(), out long auto_limitTime);
                    plate.auto_limitTime = auto_limitTime;
                    int.TryParse(dataTable.Rows[i]["pay_model"].ToString(), out int pay_model);
                    plate.pay_model = pay_model;
                    decimal.TryParse(dataTable.Rows[i]["autopaylimit"].ToString(), out decimal autopaylimit);
                    plate.autopaylimit = autopaylimit;

                    // The exit time, gate and image fields are read only in this branch because
                    // UploadCarInOut sends them only for ioType 2.
                    DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out DateTime OutParkTime);
                    plate.OutParkTime = OutParkTime;
                    DateTime.TryParse(dataTable.Rows[i]["chargeTime"].ToString(), out DateTime chargeTime);
                    plate.chargeTime = chargeTime;
                    plate.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                    
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out long outParkControlNumber);
                    plate.OutParkControlNumber = outParkControlNumber;
                    plate.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                    plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");
                    // The money fields and the parking duration are read into the plate, but
                    // UploadCarInOut sends none of them.
                    decimal.TryParse(dataTable.Rows[i]["receiveMoney"].ToString(), out Decimal receiveMoney);
                    plate.receiveMoney = receiveMoney;
                    decimal.TryParse(dataTable.Rows[i]["freeMoney"].ToString(), out Decimal freeMoney);
                    plate.freeMoney = freeMoney;
                    decimal.TryParse(dataTable.Rows[i]["prePayMoney"].ToString(), out Decimal prePayMoney);
                    plate.prePayMoney = prePayMoney;
                    decimal.TryParse(dataTable.Rows[i]["nowPayMoney"].ToString(), out Decimal nowPayMoney);
                    plate.nowPayMoney = nowPayMoney;
                    decimal.TryParse(dataTable.Rows[i]["balanceMoney"].ToString(), out Decimal balanceMoney);
                    plate.balanceMoney = balanceMoney;
                    long.TryParse(dataTable.Rows[i]["parkHourMinutes"].ToString(), out long parkHourMinutes);
                    plate.parkHourMinutes = parkHourMinutes;
                    plate.parkHourStr = dataTable.Rows[i]["parkHourStr"].ToString();
                    plate.cParkType = 1;

                    //推送出入口记录
                    UploadCarInOut(plate, 2);
                    DateUtil.Delay(200);
                }
            }
        }
    }
}
