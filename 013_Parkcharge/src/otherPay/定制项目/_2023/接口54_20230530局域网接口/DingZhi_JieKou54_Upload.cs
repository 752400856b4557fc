/*
 * Sends parking records to one configured web endpoint as JSON posts, each carrying a service_name
 * and the park number from ParkConfig. UploadInOutData turns each row of an entry or exit
 * DataTable into a ParkPlateInfo and hands it to UploadCarInOut. UploadCarInOut builds the
 * payload, logs it with image URLs, swaps in base64 thumbnails, posts it, and on a reply whose
 * code is "1" appends the {dz54} marker to that record's upload_third column. upBrakeOpLog reads
 * its own batch of unsent barrier-open logs and sets upload_yun=1 on each accepted one. heart
 * posts a timestamp and only logs the reply.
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
namespace Park_charge.otherPay.定制项目._2023.接口54_20230530局域网接口
{
    /// <summary>
    /// 进出场数据上传到Web接口
    /// </summary>
    class DingZhi_JieKou54_Upload
    {

        /// <summary>
        /// Appended, never assigned, to upload_third after an accepted upload, so other text in
        /// that column is kept. A null column becomes "{dz54}" and "abc" becomes "abc{dz54}". Each
        /// further accepted upload of the same record appends the marker again.
        /// </summary>
        public const string indexStr = "{dz54}";

        /// <summary>
        /// 进出场数据上传到Web接口
        /// </summary>
        /// <param name="plate">记录实体</param>
        /// <param name="ioType">进出类型  1 进 2出</param>
        public static void UploadCarInOut(ParkPlateInfo plate, int ioType)
        {
            #region  构建Json
            // Every key here is added once with Add, which throws on a duplicate key. The image
            // keys are later overwritten with the indexer instead, because they already exist by
            // then.
            Dictionary<string, Object> parmDic = new Dictionary<string, object>();

            parmDic.Add("service_name", "inoutRecord");
            parmDic.Add("parkNumber", ParkConfig.ParkServer_DingZhi_JieKou54_parkId);
            parmDic.Add("plateNumber", plate.plateNumber);

            parmDic.Add("parkInOutOrder", plate.parkInOutOrder);
            parmDic.Add("inoutType", ioType);
            // The same URL string goes into the logged JSON and is also the source the thumbnail
            // is read from, so both refer to the same capture.
            string url = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
            parmDic.Add("inParkTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            parmDic.Add("inParkChannelImage", url);

            // The payload gets a thumbnail read from the URL with a limit argument of 300, not the
            // image itself. Only the exact "data:image/jpg;base64," prefix is stripped on the next
            // line, leaving bare base64; any other text the helper returns is left unchanged.
            string base64 = ImageUtil.GetThumImageToBase64_LimitSize(url, 300);
            base64 = base64.Replace("data:image/jpg;base64,", "");

            parmDic.Add("inParkChannelName", plate.InParkControlName);
            parmDic.Add("inParkChannelNumber", plate.InParkControlNumber);

            string url_out = "";
            string base64_out = "";

            // Only ioType 2 adds the exit fields and exit thumbnail. Any other value, including 1,
            // sends entry fields only.
            if (ioType == 2)
            {
                //出场详情
                url_out = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                parmDic.Add("outParkTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                parmDic.Add("outParkChannelImage", url_out);

                base64_out = ImageUtil.GetThumImageToBase64_LimitSize(url_out, 300);
                base64_out = base64_out.Replace("data:image/jpg;base64,", "");

                parmDic.Add("outParkChannelName", plate.OutParkControlName);
                parmDic.Add("outParkChannelNumber", plate.OutParkControlNumber);
            }

            string bsString = " [进出场记录上传] ";

            // This first serialization still holds the image URLs and is used only for the log.
            // That keeps the large base64 strings out of NetWorkLog.
            string jsonString = JsonConvert.SerializeObject(parmDic);
            NetWorkLog.Save("发送服务端数据：" + bsString + jsonString);

            // 上报数据之前压缩抓拍图片
            parmDic["inParkChannelImage"] = base64;
            if (ioType == 2)
            {
                parmDic["outParkChannelImage"] = base64_out;
            }

            jsonString = JsonConvert.SerializeObject(parmDic);
            // The post runs synchronously on the calling thread. Each record therefore finishes,
            // including its database update, before UploadInOutData moves on.
            string backStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou54_httpUrl, jsonString);
            NetWorkLog.Save("收到服务端数据：" + bsString + backStr);
            #endregion

            #region  解析返回数据
            JObject jObject = null;

            // A reply that is not JSON, or whose top level is not an object (for example an array,
            // which fails the cast), is caught and logged. An empty or unparsable reply leaves
            // jObject null, so no database update is made and the record stays unmarked.
            try
            {
                jObject = (JObject)JsonConvert.DeserializeObject(backStr);
            }
            catch (Exception ee)
            {
                NetWorkLog.Save("解析返回数据异常：" + ee.Message + "||数据：" + backStr);
            }

            if (jObject != null)
            {
                if (jObject.ContainsKey("code"))
                {
                    // The code token is compared as text, so both a numeric 1 and the string "1"
                    // count as accepted. A reply without code, or with any other value, leaves the
                    // record unmarked.
                    if ("1".Equals(jObject.GetValue("code").ToString()))
                    {
                        // 更新进出场记录 达到上报次数
                        if (ioType == 1)
                        {
                            // ioType 1 marks the entry table by inParkId. Every other ioType takes
                            // the else branch and marks the exit table by outParkId.
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.inParkId);
                        }
                        else
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.outParkId);
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 上传进出场记录
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="type"></param>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // A null table returns at once, and an empty table runs zero iterations. Every column
            // name read below must exist in the table, or the DataRow indexer throws.
            if (dataTable == null)
            { return; }

            // type 1 reads entry rows and posts each with ioType 1. Any other type reads exit
            // rows, which need the extra exit and charge columns, and posts each with ioType 2.
            if (type == 1 )
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();

                    // 车牌信息
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                    plate.visitorOrder = dataTable.Rows[i]["visitorOrder"].ToString();
                    // Each TryParse that fails, including on a DBNull cell whose ToString is
                    // empty, leaves the value at its default. An unparsable id becomes 0, so the
                    // later update targets id=0.
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out long temp);
                    plate.inParkId = temp;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out int tempInt);
                    plate.inWay = tempInt;

                    // 进场信息
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime time);
                    plate.InParkTime = time;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long tempL);
                    plate.InParkControlNumber = tempL;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // Every "Plate" in the stored name becomes "PlateCopy", e.g. "Plate/a.jpg"
                    // gives "PlateCopy/a.jpg". UploadCarInOut builds the image URL from this copy
                    // name, not from the original one.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");

                    // 车辆信息
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out tempInt);
                    plate.ChargeStandardId = tempInt;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();

                    // 人工干预授权信息
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out tempInt);
                    plate.authType = tempInt;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();

                    // 车场临时车场月租临时车场搭配停车

                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out tempInt);
                    plate.plateType = tempInt;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();

                    //车辆类型编码
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out tempInt);
                    plate.authTypeCode = tempInt;

                    // 是否自动支付
                    int.TryParse(dataTable.Rows[i]["autopay"].ToString(), out tempInt);
                    plate.autopay = tempInt;
                    long.TryParse(dataTable.Rows[i]["auto_limitTime"].ToString(), out tempL);
                    plate.auto_limitTime = tempL;
                    int.TryParse(dataTable.Rows[i]["pay_model"].ToString(), out tempInt);
                    plate.pay_model = tempInt;
                    // 上限时长
                    decimal.TryParse(dataTable.Rows[i]["autopaylimit"].ToString(), out decimal tempDec);
                    plate.autopaylimit = tempDec;

                    plate.cParkType = 1;


                    // Rows are sent one at a time. DateUtil.Delay(200) runs after each row, so a
                    // table of n rows adds n delays to the call.
                    UploadCarInOut(plate, 1);
                    DateUtil.Delay(200);
                }
            }
            else
            {
                

                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();

                    // 车牌信息
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                    plate.visitorOrder = dataTable.Rows[i]["visitorOrder"].ToString();
                    // 出场单id
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out long temp);
                    plate.outParkId = temp;
                    // 入场方式
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out int tempInt);
                    plate.inWay = tempInt;
                    // 入场单id
                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out long temp2);
                    plate.inParkId = temp2;

                    // 进场信息
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out DateTime time);
                    plate.InParkTime = time;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();

                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out long tempL);
                    plate.InParkControlNumber = tempL;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");

                    // 车辆信息
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out tempInt);
                    plate.ChargeStandardId = tempInt;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();

                    // 人工干预授权信息
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out tempInt);
                    plate.authType = tempInt;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();

                    // 车场临时车场月租临时车场搭配停车

                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out tempInt);
                    plate.plateType = tempInt;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();

                    //车辆类型编码
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out tempInt);
                    plate.authTypeCode = tempInt;

                    // 是否自动支付
                    int.TryParse(dataTable.Rows[i]["autopay"].ToString(), out tempInt);
                    plate.autopay = tempInt;
                    long.TryParse(dataTable.Rows[i]["auto_limitTime"].ToString(), out tempL);
                    plate.auto_limitTime = tempL;
                    int.TryParse(dataTable.Rows[i]["pay_model"].ToString(), out tempInt);
                    plate.pay_model = tempInt;
                    // 上限时长
                    decimal.TryParse(dataTable.Rows[i]["autopaylimit"].ToString(), out decimal tempDec);
                    plate.autopaylimit = tempDec;

                    // 出场信息
                    DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out DateTime time2);
                    plate.OutParkTime = time2;
                    DateTime.TryParse(dataTable.Rows[i]["chargeTime"].ToString(), out DateTime time3);
                    plate.chargeTime = time3;
                    plate.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out long tempL2);
                    plate.OutParkControlNumber = tempL2;
                    plate.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();


                    plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    // The exit copy name is derived the same way as the entry one. It feeds the
                    // exit image URL and the exit thumbnail in UploadCarInOut.
                    plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");

                    // 计费信息
                    decimal.TryParse(dataTable.Rows[i]["receiveMoney"].ToString(), out tempDec);
                    plate.receiveMoney = tempDec;
                    decimal.TryParse(dataTable.Rows[i]["freeMoney"].ToString(), out tempDec);
                    plate.freeMoney = tempDec;
                    decimal.TryParse(dataTable.Rows[i]["prePayMoney"].ToString(), out tempDec);
                    plate.prePayMoney = tempDec;
                    decimal.TryParse(dataTable.Rows[i]["nowPayMoney"].ToString(), out tempDec);
                    plate.nowPayMoney = tempDec;
                    decimal.TryParse(dataTable.Rows[i]["balanceMoney"].ToString(), out tempDec);
                    plate.balanceMoney = tempDec;
                    long.TryParse(dataTable.Rows[i]["parkHourMinutes"].ToString(), out long tempL3);
                    plate.parkHourMinutes = tempL3;
                    plate.parkHourStr = dataTable.Rows[i]["parkHourStr"].ToString();

                    plate.cParkType = 1;

                    // Every exit row is posted with ioType 2, whatever its content, so on
                    // acceptance it is marked in the exit table by outParkId.
                    UploadCarInOut(plate, 2);
                    DateUtil.Delay(200);
                }

            }
        }

        /// <summary>
        /// 心跳上报
        /// </summary>
        public static void heart()
        {
            #region  构建Json
            // The heartbeat carries only the service name, the park number and the local time in
            // yyyy-MM-dd HH:mm:ss. Its reply is logged but never parsed, so a rejected heartbeat
            // changes no state.
            Dictionary<string, Object> parmDic = new Dictionary<string, object>();

            parmDic.Add("service_name", "heart");
            parmDic.Add("parkNumber", ParkConfig.ParkServer_DingZhi_JieKou54_parkId);
            parmDic.Add("nowTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            string bsString = " [心跳上报] ";

            string jsonString = JsonConvert.SerializeObject(parmDic);
            NetWorkLog.Save("发送服务端数据：" + bsString + jsonString);

            // No exception handling surrounds this call. Anything PostByJson throws reaches the
            // caller of heart.
            string backStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou54_httpUrl, jsonString);
            NetWorkLog.Save("收到服务端数据：" + bsString + backStr);
            #endregion
        }

/// <summary>
        /// 开闸记录上报
        /// </summary>
        public static void upBrakeOpLog()
        {
            DataTable dataTable = null;

            try
            {
                // Takes at most the 10 newest unsent barrier logs, where upload_yun is 0 or null;
                // older rows wait for later calls. A query failure is logged and nothing is
                // sent.
                dataTable = DBHelper.ExecuteDataTable("select Top 10 * from Sys_Park_BrakeOpLog where  (upload_yun=0 or upload_yun is null) order by createTime desc");
            }
            catch (Exception ee)
            {
                NetWorkLog.Save("查询开闸记录异常：" + ee.Message);
            }

            // A failed query leaves dataTable null, and both that case and an empty result skip
            // the loop entirely.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    #region  构建Json
                    Dictionary<string, Object> parmDic = new Dictionary<string, object>();

                    parmDic.Add("service_name", "upBrakeOpLog");
                    parmDic.Add("parkNumber", ParkConfig.ParkServer_DingZhi_JieKou54_parkId);

                    parmDic.Add("plateNumber", dataTable.Rows[i]["plateNumber"].ToString());
                    parmDic.Add("controlName", dataTable.Rows[i]["controlName"].ToString());

                    // An unparsable or null breakType, controlIOType or openAuto is sent as 0.
                    int.TryParse(dataTable.Rows[i]["breakType"].ToString(), out int tempInt);
                    parmDic.Add("breakType", tempInt);
                    int.TryParse(dataTable.Rows[i]["controlIOType"].ToString(), out tempInt);
                    parmDic.Add("controlIOType", tempInt);

                    int.TryParse(dataTable.Rows[i]["openAuto"].ToString(), out tempInt);
                    // Whatever openAuto held, any remark containing "远程" forces it to 2. For
                    // example, openAuto 1 with such a remark is sent as 2.
                    if (dataTable.Rows[i]["remark"].ToString().Contains("远程"))
                    {
                        tempInt = 2;
                    }
                    parmDic.Add("openAuto", tempInt);

                    parmDic.Add("createName", dataTable.Rows[i]["createName"].ToString());
                    // createTime is sent as the cell's ToString. If the column is a DateTime, the
                    // text follows the current culture's format, not the fixed yyyy-MM-dd HH:mm:ss
                    // used in the other payloads.
                    parmDic.Add("createTime", dataTable.Rows[i]["createTime"].ToString());

                    string bsString = " [开闸记录上报] ";
                    string jsonString = JsonConvert.SerializeObject(parmDic);
                    NetWorkLog.Save("发送服务端数据：" + bsString + jsonString);

                    string backStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou54_httpUrl, jsonString);
                    NetWorkLog.Save("收到服务端数据：" + bsString + backStr);
                    #endregion

                    #region  解析返回数据
                    JObject jObject = null;
                    try
                    {
                        // A bad or non-object reply is handled as in UploadCarInOut. The row is
                        // logged and left unsent, and the loop moves on to the next row.
                        jObject = (JObject)JsonConvert.DeserializeObject(backStr);
                    }
                    catch (Exception ee)
                    {
                        NetWorkLog.Save("解析返回数据异常：" + ee.Message + "||数据：" + backStr);
                    }

                    if (jObject != null)
                    {
                        if (jObject.ContainsKey("code"))
                        {
                            if ("1".Equals(jObject.GetValue("code").ToString()))
                            {
                                // Setting upload_yun=1 is what drops the row from the Top 10
                                // select on later calls. Rows that were not accepted keep 0 or
                                // null and are tried again next time.
                                DBHelper.ExecuteNonQuery("update Sys_Park_BrakeOpLog set upload_yun=1 where  id=" + dataTable.Rows[i]["id"].ToString());
                            }
                        }
                    }
                    #endregion

                    // The 500 delay runs after every row, accepted or not, so one call waits for
                    // up to ten delays.
                    DateUtil.Delay(500);
                }
            }
        }

    }
}
