/*
 * Sends parking entry and exit records as JSON POST requests to one configured HTTP endpoint, and
 * marks each record row once the reply's header carries resultCode "0000". UploadInOutData turns
 * each DataTable row into a ParkPlateInfo and passes it to UploadCarInOut. UploadCarInOut builds
 * and posts the record, then parses the reply. On success it reports the lane area's remaining
 * spaces, appends the marker to the row's upload_third column, and then reports the day's total
 * takings. The lane-to-area cache in parkAreas is static, so it is shared by every call for the
 * life of the process. Rows are sent one at a time, with a 200 ms pause after each.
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

namespace Park_charge.otherPay.定制项目._2022.接口33_进出记录上传
{
    /// <summary>
    /// Uploads entry and exit records to a second platform with the dz33 marker; after each
    /// accepted record it also reports free spaces and the day's takings.
    /// </summary>
    class DingZhi_JieKou33_Upload
    {
         
        // 标识
        public const string indexStr = "{dz33}";
        

        // 缓存车道所属的车场区域
        private static Dictionary<long, int> parkAreas = new Dictionary<long, int>();

        /// <summary>
        /// An ioType of 1 means entry. Any other value takes the exit branches: the type is "出",
        /// the time is OutParkTime, the space lookup uses the exit lane, and the row is marked in
        /// the exit table.
        /// </summary>
        public static void UploadCarInOut(ParkPlateInfo plate, int ioType)
        {
            // The outer object holds only the operator name and a nested data object, so the body
            // has the form {"operator":"pushdata_ssjc","data":{...}}.
            Dictionary<string, object> postData = new Dictionary<string, object>();
            postData.Add("operator", "pushdata_ssjc");

            Dictionary<string, object> postDataData = new Dictionary<string, object>();
            postDataData.Add("tccname", ParkConfig.ParkServer_DingZhi_JieKou33_parkName);
            postDataData.Add("tcccode", ParkConfig.ParkServer_DingZhi_JieKou33_parkNumber);
            postDataData.Add("cph", plate.plateNumber);
            postDataData.Add("types", ioType == 1 ? "进" : "出");
            // The amount is prepaid plus paid at exit, rounded to 2 places; for example 5.005 plus
            // 3 gives 8.00 under the default banker's rounding, and entries always send 0.
            postDataData.Add("je", ioType == 1 ? 0 : Math.Round(plate.prePayMoney + plate.nowPayMoney, 2));
            // Times use a 24-hour pattern, so a car that entered at 2:05:09 PM is sent with a time
            // part of 14:05:09.
            postDataData.Add("time", ioType == 1 ? plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") : plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            postData.Add("data", postDataData);

            // 发送数据
            string infoStr = " [进出场接口] ";
            string postJson = JsonConvert.SerializeObject(postData);
            // The payload is logged before the post, so it is in the network log even if
            // PostByJson throws.
            NetWorkLog.Save("发送服务端数据：" + infoStr + postJson);
            string resultStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou33_httpUrl, postJson);
            NetWorkLog.Save("收到服务端数据：" + infoStr + resultStr);

            JObject jObjResult = null;
            try
            {
                // DeserializeObject returns a JToken. A reply that is a JSON array or a plain
                // value makes this cast throw, and so does text that is not JSON. The catch below
                // logs the problem and leaves jObjResult null, so nothing is marked or reported.
                jObjResult = (JObject)JsonConvert.DeserializeObject(resultStr);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + resultStr);
            }
            // A reply without a "header" key is treated like a failure: it is logged above, but
            // the row stays unmarked.
            if (jObjResult != null && jObjResult.ContainsKey("header"))
            {
                JObject header = null;
                try
                {
                    // A header that is not a JSON object leaves header null, and the record stays
                    // unmarked.
                    header = (JObject)jObjResult.GetValue("header");
                }
                catch (Exception ex) { }
                // "0000" is the only success code; a header with no resultCode leaves the record
                // unmarked.
                if (header != null && "0000".Equals(Convert.ToString(header.GetValue("resultCode"))))
                {
                    // 上报剩余车位
                    if (ioType == 1)
                    {
                        // The space count is sent before the row is marked, so an exception while
                        // reporting spaces leaves the record unmarked and it is sent again later.
                        UploadSpaceNum(plate.InParkControlNumber);
                        // ISNULL turns a NULL column into an empty string before the marker is
                        // concatenated. Any text already in upload_third is kept, and the marker
                        // goes after it. If the same row succeeds twice, the marker appears twice.
                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + DingZhi_JieKou33_Upload.indexStr + "' where id=" + plate.inParkId);
                    }
                    else
                    {
                        // For an exit, the free-space count is taken for the area of the exit
                        // lane, not the entry lane.
                        UploadSpaceNum(plate.OutParkControlNumber);
                        // The exit row is matched by outParkId. The entry row that inParkId points
                        // to is not touched here.
                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + DingZhi_JieKou33_Upload.indexStr + "' where id=" + plate.outParkId);
                    }
                    // 上报在场收费金额
                    UploadSumMoney();
                }
            }
        }
        // 上报剩余车位
        private static void UploadSpaceNum(long cNumber)
        {
            // The operator pushdata_sytcw selects the free-space report. It shares the endpoint
            // and the parking name and code with the record upload.
            Dictionary<string, object> postData = new Dictionary<string, object>();
            postData.Add("operator", "pushdata_sytcw");

            Dictionary<string, object> postDataData = new Dictionary<string, object>();
            postDataData.Add("tccname", ParkConfig.ParkServer_DingZhi_JieKou33_parkName);
            postDataData.Add("tcccode", ParkConfig.ParkServer_DingZhi_JieKou33_parkNumber);

           
            // 缓存车道所属的车场区域
            int parkAreaId = 0;
            // This method takes no lock, so two threads adding the same lane at once can make Add
            // throw on a duplicate key.
            if (parkAreas.ContainsKey(cNumber))
            {
                // Once a lane is cached, its area is reused for the rest of the process, so a
                // later change to that lane's area in V_Park_Control is not picked up.
                parkAreaId = parkAreas[cNumber];
            }
            else
            {
                // A lane with no row in V_Park_Control is cached with the area value the query
                // returns, and that value is never looked up again.
                parkAreaId = DBHelper.ExecuteScalar("select Top 1 cParkAreaId from V_Park_Control where cNumber=" + cNumber);
                // The key is the lane number passed in. Entry and exit lanes share this one cache.
                parkAreas.Add(cNumber, parkAreaId);
            }

            // -1 marks "no usable count". It stays -1 when parkAreasList is null, when the area is
            // missing, or when the area's count is negative.
            int remainCount = -1;
            // An unknown area or a negative count is reported as 0 free spaces, never as a
            // negative number.
            if (Form_Main.parkAreasList != null && Form_Main.parkAreasList.ContainsKey(parkAreaId) && Form_Main.parkAreasList[parkAreaId].Self_RemainCount >= 0)
            {
                // Example: an area whose Self_RemainCount is 12 sends sytcw 12. A count of -3
                // fails the check above, so remainCount stays -1 and is then sent as 0.
                remainCount = Form_Main.parkAreasList[parkAreaId].Self_RemainCount;
            }
            if (remainCount < 0)
            {
                remainCount = 0;
            }

            postDataData.Add("sytcw", remainCount);
            // The time is the moment of sending, not the time of the record that triggered the
            // report.
            postDataData.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            postData.Add("data", postDataData);

            // 发送数据
            string infoStr = " [剩余车位上报] ";
            string postJson = JsonConvert.SerializeObject(postData);
            NetWorkLog.Save("发送服务端数据：" + infoStr + postJson);
            postJson = JsonConvert.SerializeObject(postData);
            // This reply is not parsed, so a rejected space report shows up only in the log.
            string resultStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou33_httpUrl, postJson);
            NetWorkLog.Save("收到服务端数据：" + infoStr + resultStr);
        }

        // 上报当前缴费额
        private static void UploadSumMoney()
        {
            Dictionary<string, object> postData = new Dictionary<string, object>();
            // The operator pushdata_sfqk selects the daily takings report, sent to the same URL as
            // the other two requests.
            postData.Add("operator", "pushdata_sfqk");

            Dictionary<string, object> postDataData = new Dictionary<string, object>();
            postDataData.Add("tccname", ParkConfig.ParkServer_DingZhi_JieKou33_parkName);
            postDataData.Add("tcccode", ParkConfig.ParkServer_DingZhi_JieKou33_parkNumber);

            // Both bounds are built from today's local date, so the total covers the day on which
            // this method runs, not the day of the record being uploaded.
            string startDate = DateTime.Now.ToString("yyyy-MM-dd") + "  00:00:00";
            string endDate = DateTime.Now.ToString("yyyy-MM-dd") + "  23:59:59";
            // Totals the takings of records that left between 00:00:00 and 23:59:59 today by the
            // local clock; both ends are included.
            decimal money = DBHelper.ExecuteDecimal("select sum(prePayMoney+nowPayMoney) from Sys_Park_OutParkRecords where OutParkTime between '" + startDate + "' and '" + endDate + "'");
            // Rounds the day's total to 2 decimal places before sending.
            postDataData.Add("sfqk", Math.Round(money, 2));
            // As in the space report, the time is when the report is sent.
            postDataData.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            postData.Add("data", postDataData);

            // 发送数据
            string infoStr = " [当天收费金额] ";
            // The total is recomputed from the database on every successful record, so each report
            // carries the whole day's sum so far rather than an increment.
            string postJson = JsonConvert.SerializeObject(postData);
            NetWorkLog.Save("发送服务端数据：" + infoStr + postJson);
            postJson = JsonConvert.SerializeObject(postData);
            // The reply is only logged; a failed space or money report does not undo or block the
            // record marking.
            string resultStr = HttpUtil.PostByJson(ParkConfig.ParkServer_DingZhi_JieKou33_httpUrl, postJson);
            // The reply is written to the log and nothing else.
            NetWorkLog.Save("收到服务端数据：" + infoStr + resultStr);
        }
        /// <summary>
        /// 上传进出数据
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="type">1：进场 2：出场</param>
        public static void UploadInOutData(System.Data.DataTable dataTable, int type)
        {
            // A null table returns without any request. An empty table skips both loops.
            if (dataTable == null)
                return;
            // A type of 1 reads the entry columns. Any other value reads the exit columns and
            // uploads with ioType 2.
            if (type == 1)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    // A new model is built for each row, so no field carries over from the
                    // previous row.
                    ParkPlateInfo model = new ParkPlateInfo();
                    model.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    model.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();

                    long id = 0;
                    // TryParse sets id to 0 when the text is not a number. Such a row is still
                    // uploaded, and its marking update then uses id 0.
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                    model.inParkId = id;

                    int inWay = 0;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inWay);
                    model.inWay = inWay;

                    DateTime InParkTime = new DateTime();
                    // A value that does not parse leaves DateTime.MinValue, and that value is
                    // formatted and sent as the entry time.
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out InParkTime);
                    model.InParkTime = InParkTime;

                    model.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    model.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long InParkControlNumber = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out InParkControlNumber);
                    model.InParkControlNumber = InParkControlNumber;
                    model.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    model.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // Replace changes every "Plate" in the name. For example, "Plate_7.jpg"
                    // becomes "PlateCopy_7.jpg".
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
                    // The cCodeType column is stored in authTypeCode, not in a field of the same
                    // name.
                    model.authTypeCode = cCodeType;

                    // cParkType is set to 1 for every row, whatever the table holds.
                    model.cParkType = 1;

                    // For an entry, UploadCarInOut reads only plateNumber, InParkTime,
                    // InParkControlNumber and inParkId. The other fields filled above are not
                    // sent.
                    UploadCarInOut(model, 1);
                    // Waits 200 ms after each record; each accepted record also makes up to two
                    // extra requests before the wait.
                    DateUtil.Delay(200);
                }
            }
            else
            {
                // Exit rows need both the exit record id and the entry columns. Only the exit
                // fields and the two payment amounts reach the payload.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo model = new ParkPlateInfo();
                    model.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    model.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                    long outId = 0;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out outId);
                    // Here the "id" column is the exit record's id. It becomes the key used to
                    // mark Sys_Park_OutParkRecords.
                    model.outParkId = outId;

                    int inWay = 0;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inWay);
                    model.inWay = inWay;

                    long inParkID = 0;
                    // The linked entry id comes from a separate inParkID column and is kept on the
                    // model, but the exit upload does not use it.
                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out inParkID);
                    model.inParkId = inParkID;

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
                    // This parsed value becomes the time field of the exit payload. A value that
                    // does not parse is sent as DateTime.MinValue.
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
                    // prePayMoney and nowPayMoney are the only amounts added into je. For example,
                    // 10 prepaid and 5.5 paid at exit send 15.5. receiveMoney, freeMoney and
                    // balanceMoney are filled but not sent.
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
                    model.parkHourStr = dataTable.Rows[i]["parkHourStr"].ToString();

                    model.cParkType = 1;

                    // ioType 2 is passed for every row on this path, even when the caller's type
                    // was some value other than 2.
                    UploadCarInOut(model, 2);
                    // This is the same 200 ms pause as on the entry path. It runs after the record
                    // and any follow-up reports for the row have finished.
                    DateUtil.Delay(200);
                }
            }
        }
    }
}
