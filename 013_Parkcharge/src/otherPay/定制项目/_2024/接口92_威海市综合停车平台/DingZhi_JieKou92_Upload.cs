/*
 * Sends this car park's data to a remote HTTP platform: free-space counts, heartbeats, entry and
 * exit records with their photos, modified entry records, and a daily reconciliation of counts.
 * Every call builds a dictionary, logs it, and hands it to PostByJson, which wraps the serialized
 * payload in a cipher, sign, timeStamp and requestID envelope. An accepted entry or exit upload
 * does three things: it tags its database row with indexStr, uploads the matching photo if the
 * file exists, and bumps a per-day counter through setNum. Those counters live in static
 * dictionaries keyed by date, are stored in Sys_Park_Common by saveCommon, and are seeded by init.
 * uploadCheckRecord reports the counters and, when the platform flags a mismatch,
 * DownRecordOrderList overwrites them with the platform's own counts.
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
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Timers;
using System.Windows.Forms;
using Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;

namespace Park_charge.otherPay.定制项目._2024.接口92_威海市综合停车平台
{
    internal class DingZhi_JieKou92_Upload
    {
        /// <summary>
        /// Marker appended to the upload_third column of a record after the platform accepts it;
        /// the update concatenates onto ISNULL(upload_third,''), so markers already written by
        /// other uploads stay in the column.
        /// </summary>
        public const string indexStr = "{dz92}";

        /// <summary>
        /// Each counter maps a "yyyy-MM-dd" day key to a count; setNum keeps at most today's and
        /// yesterday's keys, and uploadCheckRecord reads only today's. arriveNum, leaveNum and
        /// photoNum are stored under Sys_Park_Common ids 50020, 50021 and 50022, payNum under 50023
        /// and payTotal under 50024.
        /// </summary>
        private static Dictionary<string, int> arriveNum = null;
        private static Dictionary<string, int> leaveNum = null;
        private static Dictionary<string, int> photoNum = null;
        private static Dictionary<string, int> payNum = null;
        private static Dictionary<string, int> payTotal = null;

        /// <summary>
        /// Reports free and total spaces in one post; the response is only logged, so a rejected or
        /// failed call leaves no other trace.
        /// </summary>
        public static void UploadSpaceNumber()
        {
            // A zero or negative total means nothing is reported at all, rather than a lot with
            // zero spaces.
            if (inout.SysParkPlateDao.AllTotalCount <= 0)
            {
                return;
            }
            Dictionary<string, object> list = new Dictionary<string, object>();
            list.Add("parkingCode", ParkConfig.ParkServer_DingZhi_JieKou92_parkId);
            // Counts go out as strings here, while UploadInOutData sends freeBerthNum as a number.
            list.Add("freeBerthNum", "" + inout.SysParkPlateDao.ResidualSit);
            list.Add("totalBerthNum", "" + inout.SysParkPlateDao.AllTotalCount);
            // openBerthNum repeats the total count, so every space is reported as open.
            list.Add("openBerthNum", "" + inout.SysParkPlateDao.AllTotalCount);
            list.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            string str = JsonConvert.SerializeObject(list);
            string name = " [同步剩余泊位数接口] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou92_httpUrl + "/api/v1/cp/uploadParkingState";
            NetWorkLog.Save("发送平台数据：" + name + "|地址：" + url + "|数据：" + str);
            // PostByJson returns an empty string when the request fails, so the second log line
            // then shows only the name.
            string ret = PostByJson(url, list);
            NetWorkLog.Save("收到平台数据：" + name + ret);

        }

        // 上传心跳
        public static void Heart()
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            list.Add("parkingCode", ParkConfig.ParkServer_DingZhi_JieKou92_parkId);
            list.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            string str = JsonConvert.SerializeObject(list);
            string name = " [心跳] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou92_httpUrl + "/api/v1/cp/uploadHeartbeat";
            NetWorkLog.Save("发送平台数据：" + name + "|地址：" + url + "|数据：" + str);
            // No result check or retry: a failed heartbeat is visible only in the network log.
            string ret = PostByJson(url, list);
            NetWorkLog.Save("收到平台数据：" + name + ret);

        }


        /// <summary>
        /// Uploads one entry record (ioType 1) or exit record. Only if the platform answers with
        /// resultCode "200" does it increment the day's counter, tag the database row, and send the
        /// photo. Any ioType other than 1 builds the exit fields and takes the exit branch after
        /// success, but the exit URL is chosen only for exactly 2.
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            list.Add("parkingCode", ParkConfig.ParkServer_DingZhi_JieKou92_parkId);
            list.Add("ID", plate.parkInOutOrder);
            list.Add("plateNo", plate.plateNumber);
            // Colour names map to platform codes, for example "黄色" gives 2 and "黄绿" gives 6; an
            // unknown or empty colour falls to the default and is sent as 1, the same as "蓝色".
            // upOpPlate repeats this same table.
            switch (plate.plateColor)
            {
                case "蓝色":
                    list.Add("plateColor", 1);
                    break;
                case "黄色":
                    list.Add("plateColor", 2);
                    break;
                case "白色":
                    list.Add("plateColor", 3);
                    break;
                case "黑色":
                    list.Add("plateColor", 4);
                    break;
                case "绿色":
                    list.Add("plateColor", 5);
                    break;
                case "黄绿":
                    list.Add("plateColor", 6);
                    break;
                default:
                    list.Add("plateColor", 1);
                    break;
            }
            // The photo path is picked alongside the fields so the photo upload after a successful
            // post uses the entry or exit image matching ioType.
            string imgsrc = "";
            if (ioType == 1)
            {
                list.Add("arriveTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                list.Add("entryNum", "" + plate.InParkControlNumber);
                // entryNum and gateNo both carry the entry control number, sent as strings.
                list.Add("gateNo", "" + plate.InParkControlNumber);
                list.Add("freeBerthNum", inout.SysParkPlateDao.ResidualSit);
                // Only authType 0 is sent as parkingType 1; any other value, such as 3, becomes 2.
                list.Add("parkingType", plate.authType == 0 ? 1 : 2);
                // The "Copy" image name is used, which the DataTable overload builds by replacing
                // "Plate" with "PlateCopy" in the stored image name.
                imgsrc = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
            }
            else
            {
                imgsrc = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                // Exit records still send the entry time as arriveTime, alongside endTime for the
                // exit.
                list.Add("arriveTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                list.Add("endTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                // parkingTimes is sent as the raw parkHourMinutes number taken from the record.
                list.Add("parkingTimes", plate.parkHourMinutes);
                list.Add("parkingType", plate.authType == 0 ? 1 : 2);
                list.Add("outNum", "" + plate.OutParkControlNumber);
                list.Add("gateNo", "" + plate.OutParkControlNumber);
                list.Add("freeBerthNum", inout.SysParkPlateDao.ResidualSit);
            }
            // uploadTime is the moment of sending, so a record resent from the DataTable overload
            // keeps its original event times but gets a new uploadTime.
            list.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            string str = JsonConvert.SerializeObject(list);
            string name = ioType == 1 ? " [上传入场记录] " : " [上传出场记录] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou92_httpUrl + "/api/v1/cp/uploadCarInData";
            if (ioType == 2)
            {
                url = ParkConfig.ParkServer_DingZhi_JieKou92_httpUrl + "/api/v1/cp/uploadCarOutData";
            }
            NetWorkLog.Save("发送平台数据：" + name + "|地址：" + url + "|数据：" + str);
            string ret = PostByJson(url, list);
            NetWorkLog.Save("收到平台数据：" + name + ret);

            // A response that is not a JSON object, including an array, whose cast throws, counts
            // as not accepted: nothing is counted, tagged or photographed.
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(ret);
            }
            catch (Exception e1)
            {
                Park_charge.logs.NetWorkLog.Save("解析返回数据异常：" + e1.Message + "||数据：" + ret);
            }
            if (json != null)
            {
                if (json.ContainsKey("resultCode"))
                {
                    // The comparison is made on the token's string form, so both a numeric 200 and
                    // the string "200" are accepted.
                    if ("200".Equals(json.GetValue("resultCode").ToString()))
                    {
                        if (ioType == 1)
                        {
                            // Counters move only on accepted uploads, so the daily figures sent by
                            // uploadCheckRecord count what the platform acknowledged.
                            setNum(DataType.到达记录数, 1);
                            // Tags the row with indexStr using the inParkId or outParkId carried
                            // on the plate; those ids are filled in by the DataTable overload.
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.inParkId);
                        }
                        else
                        {
                            setNum(DataType.离开记录数, 1);
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + indexStr + "' where id=" + plate.outParkId);
                        }

                        // The photo is sent only after the record was accepted and only if the
                        // image file exists locally. Its time is the entry time for ioType 1,
                        // otherwise the exit time.
                        if (!string.IsNullOrEmpty(imgsrc) && File.Exists(imgsrc))
                        {
                            UploadImage(imgsrc, plate.parkInOutOrder, ioType == 1 ? plate.InParkTime : plate.OutParkTime, ioType);
                        }
                    }
                }
            }


        }


        /// <summary>
        /// Sends one image for a record already accepted by the platform, identified by the same ID
        /// (parkInOutOrder) as the record itself.
        /// </summary>
        private static void UploadImage(string fileUrl, string parkInOutOrder, DateTime time, int ioType)
        {

            Dictionary<string, object> list = new Dictionary<string, object>();
            list.Add("parkingCode", ParkConfig.ParkServer_DingZhi_JieKou92_parkId);
            list.Add("ID", parkInOutOrder);
            // photoID is the ioType digit followed by the text of DateUtil.GetTimeSpan(time); for
            // ioType 1 and a span of 12345 it becomes "112345".
            list.Add("photoID", ioType + DateUtil.GetTimeSpan(time).ToString());
            list.Add("time", time.ToString("yyyy-MM-dd HH:mm:ss"));
            list.Add("type", ioType);
            // The file name is the text after the last backslash, so "D:\img\a.jpg" gives "a.jpg".
            // A path without any backslash gives LastIndexOf -1 and the whole path is kept.
            list.Add("name", fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1));
            list.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            string base64String = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(fileUrl, 100);

            //删除base64头部
            base64String = base64String.Replace("data:image/jpg;base64,", "");

            // Only the logged copy is shortened: a string longer than 50 characters is logged as
            // its first 10 characters plus "....", which keeps image data out of the log.
            if (!string.IsNullOrEmpty(base64String) && base64String.Length > 50)
            {
                list.Add("file", base64String.Substring(0, 10) + "....");
            }
            else
            {
                list.Add("file", base64String);
            }
            string str = JsonConvert.SerializeObject(list);
            string name = " [上传照片] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou92_httpUrl + "/api/v1/cp/uploadPhoto";
            NetWorkLog.Save("发送平台数据：" + name + "|地址：" + url + "|数据：" + str);


            // Puts the full image string back after logging; this must stay after the log call and
            // before PostByJson, or the truncated text would be sent.
            list["file"] = base64String;
            string ret = PostByJson(url, list);
            NetWorkLog.Save("收到平台数据：" + name + ret);
            // The photo counter increases once per send attempt, whatever the response, unlike the
            // record counters, which wait for resultCode "200".
            setNum(DataType.图片记录数, 1);
        }

        /// <summary>
        /// Re-sends every in-park record stored for a plate as a modification carrying operateType.
        /// If the query throws, or finds no rows, nothing is sent. Each row is posted in its own
        /// request and the responses are only logged.
        /// </summary>
        public static void upOpPlate(string plateNumber, int operateType)
        {
            DataTable dt = null;
            try
            {

                // Single quotes in the plate are doubled so they stay inside the SQL literal; a
                // null plate becomes an empty string.
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_InParkRecords where  plateNumber='" + (plateNumber ?? "").Replace("'", "''") + "'");
            }
            catch (Exception)
            {
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    long id = 0;
                    long.TryParse(dt.Rows[i]["id"].ToString(), out id);

                    Dictionary<string, object> list = new Dictionary<string, object>();
                    list.Add("parkingCode", ParkConfig.ParkServer_DingZhi_JieKou92_parkId);
                    list.Add("ID", dt.Rows[i]["parkInOutOrder"].ToString());
                    list.Add("plateNo", dt.Rows[i]["plateNumber"].ToString());
                    // Same colour-to-code table as UploadInOutData; unknown colours are sent as 1.
                    switch (dt.Rows[i]["plateColor"].ToString())
                    {
                        case "蓝色":
                            list.Add("plateColor", 1);
                            break;
                        case "黄色":
                            list.Add("plateColor", 2);
                            break;
                        case "白色":
                            list.Add("plateColor", 3);
                            break;
                        case "黑色":
                            list.Add("plateColor", 4);
                            break;
                        case "绿色":
                            list.Add("plateColor", 5);
                            break;
                        case "黄绿":
                            list.Add("plateColor", 6);
                            break;
                        default:
                            list.Add("plateColor", 1);
                            break;
                    }


                    list.Add("operateType", operateType);
                    list.Add("entryNum", dt.Rows[i]["InParkControlNumber"].ToString());
                    list.Add("gateNo", dt.Rows[i]["InParkControlNumber"].ToString());
                    // arriveTime here is the column value's ToString, so its format follows the
                    // current culture, not the fixed "yyyy-MM-dd HH:mm:ss" pattern used elsewhere.
                    list.Add("arriveTime", dt.Rows[i]["InParkTime"].ToString());

                    int authType = 0;
                    // An authType that fails to parse stays 0 and is therefore sent as parkingType
                    // 1.
                    int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                    list.Add("parkingType", authType == 0 ? 1 : 2);
                    list.Add("freeBerthNum", inout.SysParkPlateDao.ResidualSit);
                    list.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                    string str = JsonConvert.SerializeObject(list);
                    string name = " [上传订单修改记录] ";
                    string url = ParkConfig.ParkServer_DingZhi_JieKou92_httpUrl + "/api/v1/cp/uploadModifyCarInData";
                    NetWorkLog.Save("发送平台数据：" + name + "|地址：" + url + "|数据：" + str);
                    string ret = PostByJson(url, list);
                    NetWorkLog.Save("收到平台数据：" + name + ret);
                }
            }
        }

        /// <summary>
        /// Rebuilds a ParkPlateInfo for each database row and uploads it through the single-record
        /// overload: entry rows when type is 1, exit rows for any other type. A null table returns
        /// at once, and an empty one loops zero times. Numeric columns that fail to parse stay 0,
        /// and unparseable dates fall back to the current time.
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            if (dataTable == null)
            {
                return;
            }
            if (type == 1)
            {
                // Each row is uploaded synchronously, and each upload can take up to three posts
                // (record, photo) plus database writes before the next row starts.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                    long id = 0;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                    plate.inParkId = id;
                    int inway = 0;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inway);
                    plate.inWay = inway;
                    DateTime inPortTime = DateTime.Now;
                    // An entry time that cannot be parsed, for example an empty cell, becomes now,
                    // so the uploaded arriveTime is then the time of resending.
                    if (!DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out inPortTime))
                        inPortTime = DateTime.Now;
                    plate.InParkTime = inPortTime;
                    // noLicenceUserId
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long gateNum = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out gateNum);
                    plate.InParkControlNumber = gateNum;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // Produces the name that UploadInOutData joins to ParkImgUrl to find the
                    // photo; a name without "Plate" is left unchanged.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int standId = 0;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out standId);
                    plate.ChargeStandardId = standId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int authType = 0;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int ptype = 0;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out ptype);
                    plate.plateType = ptype;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();

                    int cCodeType = 0;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out cCodeType);
                    plate.authTypeCode = cCodeType;

                    // cParkType is set to 1 for every rebuilt record, whatever the row held.
                    plate.cParkType = 1;
                    UploadInOutData(plate, 1);
                    // A 200 ms pause separates uploads, so a table of 50 rows adds at least 10
                    // seconds on top of the requests themselves.
                    DateUtil.Delay(200);
                }
            }
            else
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    plate.parkInOutOrder = dataTable.Rows[i]["parkInOutOrder"].ToString();
                    long id = 0;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                    // For exit rows the row's own id is the outParkId used to tag
                    // Sys_Park_OutParkRecords after success.
                    plate.outParkId = id;

                    int inway = 0;
                    int.TryParse(dataTable.Rows[i]["inWay"].ToString(), out inway);
                    plate.inWay = inway;

                    // inParkID links the exit row back to its entry record and is kept on the
                    // plate as inParkId.
                    long inId = 0;
                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out inId);
                    plate.inParkId = inId;
                    DateTime inPortTime = DateTime.Now;
                    if (!DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out inPortTime))
                        inPortTime = DateTime.Now;
                    plate.InParkTime = inPortTime;

                    // noLicenceUserId
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long gateNum = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out gateNum);
                    plate.InParkControlNumber = gateNum;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // Entry fields are filled for exit rows too, since the exit upload still sends
                    // the entry time.
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int standId = 0;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out standId);
                    plate.ChargeStandardId = standId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int authType = 0;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int ptype = 0;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out ptype);
                    plate.plateType = ptype;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();

                    int cCodeType = 0;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out cCodeType);
                    plate.authTypeCode = cCodeType;



                    // Exit and charge times fall back to now when unparseable, the same rule as
                    // the entry time.
                    DateTime outPortTime = DateTime.Now;
                    if (!DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out outPortTime))
                        outPortTime = DateTime.Now;
                    plate.OutParkTime = outPortTime;
                    DateTime chargeTime = DateTime.Now;
                    if (!DateTime.TryParse(dataTable.Rows[i]["chargeTime"].ToString(), out chargeTime))
                        chargeTime = DateTime.Now;
                    plate.chargeTime = chargeTime;

                    plate.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                    long gateNum2 = 0;
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out gateNum2);
                    plate.OutParkControlNumber = gateNum2;
                    plate.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                    plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    // The exit photo name gets the same "Plate" to "PlateCopy" replacement as the
                    // entry photo.
                    plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");

                    decimal money = 0;
                    // Money columns that fail to parse stay at 0 on the plate.
                    decimal.TryParse(dataTable.Rows[i]["receiveMoney"].ToString(), out money);
                    plate.receiveMoney = money;
                    decimal decute = 0;
                    decimal.TryParse(dataTable.Rows[i]["freeMoney"].ToString(), out decute);
                    plate.freeMoney = decute;
                    decimal prepaid = 0;
                    decimal.TryParse(dataTable.Rows[i]["prePayMoney"].ToString(), out prepaid);
                    plate.prePayMoney = prepaid;
                    decimal nowPayMoney = 0;
                    decimal.TryParse(dataTable.Rows[i]["nowPayMoney"].ToString(), out nowPayMoney);
                    plate.nowPayMoney = nowPayMoney;
                    decimal balanceMoney = 0;
                    decimal.TryParse(dataTable.Rows[i]["balanceMoney"].ToString(), out balanceMoney);
                    plate.balanceMoney = balanceMoney;
                    long hmm = 0;
                    // parkHourMinutes becomes the parkingTimes value of the exit upload; a
                    // non-numeric cell is sent as 0.
                    long.TryParse(dataTable.Rows[i]["parkHourMinutes"].ToString(), out hmm);
                    plate.parkHourMinutes = hmm;
                    plate.parkHourStr = dataTable.Rows[i]["parkHourStr"].ToString();
                    plate.cParkType = 1;
                    // Posted as an exit (ioType 2), so the exit URL is used and
                    // Sys_Park_OutParkRecords is tagged on success.
                    UploadInOutData(plate, 2);
                    DateUtil.Delay(200);
                }
            }
        }

        /// <summary>
        /// Replaces all five counters with new dictionaries holding only today's key, seeded from
        /// the Sys_Park_Common values under ids 50020 to 50024. Any counts held in memory before
        /// the call are dropped in favour of the stored values. Call it before counting starts;
        /// setNum and DownRecordOrderList also create a missing dictionary themselves.
        /// </summary>
        public static void init()
        {
            string todayTime = DateTime.Now.ToString("yyyy-MM-dd");

            arriveNum = new Dictionary<string, int>();
            int value = DBHelper.ExecuteScalar("select cValue from Sys_Park_Common where id=50020");
            arriveNum.Add(todayTime, value);

            leaveNum = new Dictionary<string, int>();
            value = DBHelper.ExecuteScalar("select cValue from Sys_Park_Common where id=50021");
            leaveNum.Add(todayTime, value);

            photoNum = new Dictionary<string, int>();
            value = DBHelper.ExecuteScalar("select cValue from Sys_Park_Common where id=50022");
            photoNum.Add(todayTime, value);

            payNum = new Dictionary<string, int>();
            value = DBHelper.ExecuteScalar("select cValue from Sys_Park_Common where id=50023");
            payNum.Add(todayTime, value);

            payTotal = new Dictionary<string, int>();
            value = DBHelper.ExecuteScalar("select cValue from Sys_Park_Common where id=50024");
            payTotal.Add(todayTime, value);
        }

        /// <summary>
        /// Selects which counter setNum updates: 到达记录数 goes to arriveNum, 离开记录数 to leaveNum, 图片记录数
        /// to photoNum, 账单笔数 to payNum and 账单总金额 to payTotal.
        /// </summary>
        private enum DataType
        {
            到达记录数, 离开记录数, 图片记录数, 账单笔数, 账单总金额
        }

        /// <summary>
        /// Adds v to today's entry of the chosen counter and stores the new total. First it creates
        /// the dictionary if it is null, or else drops every key other than today and yesterday.
        /// Example: with keys for two days ago (5), yesterday (7) and today (3), setNum(到达记录数, 1)
        /// removes the oldest key, sets today to 4 and calls saveCommon(50020, 4).
        /// </summary>
        private static void setNum(DataType dataType, int v)
        {
            string todayTime = DateTime.Now.ToString("yyyy-MM-dd");
            // Keys are compared as "yyyy-MM-dd" text, so yesterday is found by formatting now
            // minus one day the same way.
            string lastDay = DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd");

            switch (dataType)
            {
                case DataType.账单总金额:
                    if (payTotal == null)
                    {
                        payTotal = new Dictionary<string, int>();
                    }
                    else
                    {
                        // Stale keys are gathered first and removed afterwards, because removing
                        // from a Dictionary while enumerating it throws InvalidOperationException.
                        List<string> keyList = new List<string>();
                        foreach (KeyValuePair<string, int> kvp in payTotal)
                        {
                            if (!todayTime.Equals(kvp.Key) && !lastDay.Equals(kvp.Key))
                            {
                                keyList.Add(kvp.Key);
                            }
                        }
                        for (int i = 0; i < keyList.Count; i++)
                        {
                            payTotal.Remove(keyList[i]);
                        }
                    }
                    // On the first event of a new day today's key is missing, so the count
                    // restarts at v instead of continuing yesterday's total.
                    if (payTotal.ContainsKey(todayTime))
                    {
                        payTotal[todayTime] = v + payTotal[todayTime];
                    }
                    else
                    {
                        payTotal.Add(todayTime, v);
                    }
                    // Sys_Park_Common is written with the running total held in the dictionary.
                    saveCommon(50024, payTotal[todayTime]);
                    break;

                case DataType.账单笔数:
                    if (payNum == null)
                    {
                        payNum = new Dictionary<string, int>();
                    }
                    else
                    {
                        List<string> keyList = new List<string>();
                        foreach (KeyValuePair<string, int> kvp in payNum)
                        {
                            if (!todayTime.Equals(kvp.Key) && !lastDay.Equals(kvp.Key))
                            {
                                keyList.Add(kvp.Key);
                            }
                        }
                        for (int i = 0; i < keyList.Count; i++)
                        {
                            payNum.Remove(keyList[i]);
                        }
                    }
                    if (payNum.ContainsKey(todayTime))
                    {
                        payNum[todayTime] = v + payNum[todayTime];
                    }
                    else
                    {
                        payNum.Add(todayTime, v);
                    }

                    // Every increment writes the stored row at once, so the value read back by
                    // init is the last running total.
                    saveCommon(50023, payNum[todayTime]);
                    break;

                case DataType.图片记录数:
                    if (photoNum == null)
                    {
                        photoNum = new Dictionary<string, int>();
                    }
                    else
                    {
                        List<string> keyList = new List<string>();
                        foreach (KeyValuePair<string, int> kvp in photoNum)
                        {
                            if (!todayTime.Equals(kvp.Key) && !lastDay.Equals(kvp.Key))
                            {
                                keyList.Add(kvp.Key);
                            }
                        }
                        for (int i = 0; i < keyList.Count; i++)
                        {
                            photoNum.Remove(keyList[i]);
                        }
                    }
                    if (photoNum.ContainsKey(todayTime))
                    {
                        photoNum[todayTime] = v + photoNum[todayTime];
                    }
                    else
                    {
                        photoNum.Add(todayTime, v);
                    }
                    // Photo totals are stored under id 50022, the value init reads back into
                    // photoNum.
                    saveCommon(50022, photoNum[todayTime]);
                    break;

                case DataType.到达记录数:
                    if (arriveNum == null)
                    {
                        arriveNum = new Dictionary<string, int>();
                    }
                    else
                    {
                        List<string> keyList = new List<string>();
                        foreach (KeyValuePair<string, int> kvp in arriveNum)
                        {
                            if (!todayTime.Equals(kvp.Key) && !lastDay.Equals(kvp.Key))
                            {
                                keyList.Add(kvp.Key);
                            }
                        }
                        for (int i = 0; i < keyList.Count; i++)
                        {
                            arriveNum.Remove(keyList[i]);
                        }
                    }
                    if (arriveNum.ContainsKey(todayTime))
                    {
                        arriveNum[todayTime] = v + arriveNum[todayTime];
                    }
                    else
                    {
                        arriveNum.Add(todayTime, v);
                    }
                    // Arrival totals go to id 50020, matching the id init reads for arriveNum.
                    saveCommon(50020, arriveNum[todayTime]);
                    break;

                case DataType.离开记录数:
                    if (leaveNum == null)
                    {
                        leaveNum = new Dictionary<string, int>();
                    }
                    else
                    {
                        List<string> keyList = new List<string>();
                        foreach (KeyValuePair<string, int> kvp in leaveNum)
                        {
                            if (!todayTime.Equals(kvp.Key) && !lastDay.Equals(kvp.Key))
                            {
                                keyList.Add(kvp.Key);
                            }
                        }
                        for (int i = 0; i < keyList.Count; i++)
                        {
                            leaveNum.Remove(keyList[i]);
                        }
                    }
                    if (leaveNum.ContainsKey(todayTime))
                    {
                        leaveNum[todayTime] = v + leaveNum[todayTime];
                    }
                    else
                    {
                        leaveNum.Add(todayTime, v);
                    }
                    // Departure totals go to id 50021, matching init's read for leaveNum.
                    saveCommon(50021, leaveNum[todayTime]);
                    break;
            }
        }



        /// <summary>
        /// Inserts or updates the Sys_Park_Common row for id, storing the value in quotes as text.
        /// A count of zero, or below, from the lookup chooses insert; anything else updates the
        /// existing row.
        /// </summary>
        private static void saveCommon(int id, int cValue)
        {
            int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where id=" + id);

            if (count <= 0)
            {
                DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cValue) values(" + id + ",'" + cValue + "')");
            }
            else
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_Common set cValue='" + cValue + "' where id=" + id);
            }
        }

        /// <summary>
        /// Reports today's arrival, departure and photo counts. A counter that is null or has no
        /// key for today is sent as 0. If the platform accepts the report, its accountMark and
        /// photoMark decide which lists DownRecordOrderList downloads to overwrite the local
        /// counts.
        /// </summary>
        public static void uploadCheckRecord()
        {
            Dictionary<string, object> list = new Dictionary<string, object>();
            list.Add("parkingCode", ParkConfig.ParkServer_DingZhi_JieKou92_parkId);
            list.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            string todayTime = DateTime.Now.ToString("yyyy-MM-dd");
            list.Add("checkDate", todayTime);
            if (arriveNum != null && arriveNum.ContainsKey(todayTime))
            {
                list.Add("arriveNum", arriveNum[todayTime]);
            }
            else
            {
                list.Add("arriveNum", 0);
            }
            if (leaveNum != null && leaveNum.ContainsKey(todayTime))
            {
                list.Add("leaveNum", leaveNum[todayTime]);
            }
            else
            {
                list.Add("leaveNum", 0);
            }
            if (photoNum != null && photoNum.ContainsKey(todayTime))
            {
                list.Add("photoNum", photoNum[todayTime]);
            }
            else
            {
                list.Add("photoNum", 0);
            }
            string str = JsonConvert.SerializeObject(list);
            string name = " [停车记录日对账] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou92_httpUrl + "/api/v1/cp/uploadCheckRecord";
            NetWorkLog.Save("发送平台数据：" + name + "|地址：" + url + "|数据：" + str);
            string ret = PostByJson(url, list);
            NetWorkLog.Save("收到平台数据：" + name + ret);
            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(ret);
            }
            catch (Exception e1)
            {
                Park_charge.logs.NetWorkLog.Save("解析返回数据异常：" + e1.Message + "||数据：" + ret);
            }
            if (json != null)
            {
                if (json.ContainsKey("resultCode"))
                {
                    if ("200".Equals(json.GetValue("resultCode").ToString()))
                    {
                        // A missing mark comes back from GetValue as an empty string, which is not
                        // "0", so it also triggers the download.
                        string arriveMark = GetValue(json, "accountMark");
                        string photoMark = GetValue(json, "photoMark");

                        if (!"0".Equals(arriveMark))
                        {
                            // A record mark other than "0" refreshes both arrivals (type 0) and
                            // departures (type 1); photos are refreshed separately by photoMark.
                            DownRecordOrderList(todayTime, 0);
                            DownRecordOrderList(todayTime, 1);
                        }
                        if (!"0".Equals(photoMark))
                        {
                            DownRecordOrderList(todayTime, 2);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 0 到达记录  1 离场记录  2 图片记录  3 账单记录
        /// </summary>
        /// <param name="type"></param>
        private static void DownRecordOrderList(string orderDate, int type)
        {
            // Asks the platform for the serial list of one record type on orderDate, then sets
            // that day's counter to the number of entries in data.result. This overwrites the
            // local count instead of adding to it. Types other than 0, 1 and 2 reach no switch
            // case and change nothing. The new count is not written to Sys_Park_Common here; the
            // next setNum for that counter saves it together with its increment.
            Dictionary<string, object> list = new Dictionary<string, object>();
            list.Add("type", type);
            list.Add("parkingCode", ParkConfig.ParkServer_DingZhi_JieKou92_parkId);
            list.Add("accountDate", orderDate);
            list.Add("uploadTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            string str = JsonConvert.SerializeObject(list);
            string name = " [停车记录流水号下载] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou92_httpUrl + "/api/v1/cp/downUID";
            NetWorkLog.Save("发送平台数据：" + name + "|地址：" + url + "|数据：" + str);
            string ret = PostByJson(url, list);
            NetWorkLog.Save("收到平台数据：" + name + ret);

            JObject json = null;
            try
            {
                json = (JObject)JsonConvert.DeserializeObject(ret);
            }
            catch (Exception e1)
            {
                Park_charge.logs.NetWorkLog.Save("解析返回数据异常：" + e1.Message + "||数据：" + ret);
            }
            if (json != null)
            {
                if (json.ContainsKey("resultCode"))
                {
                    if ("200".Equals(json.GetValue("resultCode").ToString()))
                    {
                        try
                        {
                            // If data is missing, GetValue returns null and nothing changes. If
                            // data is present but not an object, the cast throws and the empty
                            // catch leaves the counters as they were.
                            JObject json2 = (JObject)json.GetValue("data");
                            if (json2 != null)
                            {
                                if (json2.ContainsKey("result"))
                                {
                                    // result must be a JSON array; any other token type throws
                                    // into the same empty catch.
                                    JArray resJarr = (JArray)json2.GetValue("result");
                                    if (resJarr != null)
                                    {

                                        switch (type)
                                        {
                                            case 0:
                                                if (arriveNum == null)
                                                {
                                                    arriveNum = new Dictionary<string, int>();
                                                }
                                                if (arriveNum.ContainsKey(orderDate))
                                                {
                                                    // Later setNum calls for today add on top of this
                                                    // downloaded count, so local counting continues from
                                                    // the platform's figure.
                                                    arriveNum[orderDate] = resJarr.Count;
                                                }
                                                else
                                                {
                                                    arriveNum.Add(orderDate, resJarr.Count);
                                                }
                                                break;

                                            case 1:
                                                if (leaveNum == null)
                                                {
                                                    leaveNum = new Dictionary<string, int>();
                                                }
                                                if (leaveNum.ContainsKey(orderDate))
                                                {
                                                    leaveNum[orderDate] = resJarr.Count;
                                                }
                                                else
                                                {
                                                    leaveNum.Add(orderDate, resJarr.Count);
                                                }
                                                break;

                                            case 2:
                                                if (photoNum == null)
                                                {
                                                    photoNum = new Dictionary<string, int>();
                                                }
                                                if (photoNum.ContainsKey(orderDate))
                                                {
                                                    photoNum[orderDate] = resJarr.Count;
                                                }
                                                else
                                                {
                                                    photoNum.Add(orderDate, resJarr.Count);
                                                }
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {

                        }


                    }
                }
            }
        }

        /// <summary>
        /// Returns the token's string form, or an empty string when the key is absent, so callers
        /// compare against "0" without a null check.
        /// </summary>
        private static string GetValue(JObject json, string key)
        {
            string value = "";
            if (json.ContainsKey(key))
            {
                value = json.GetValue(key).ToString();
            }
            return value;
        }

        /// <summary>
        /// Posts one payload. The dictionary, minus any "file" entry, is serialized and passed
        /// through DingZhi_JieKou112_RsaEncryptUtil.Encrypt with the configured pubKey to form the
        /// cipher. Sign over that cipher with priKey gives the sign. The envelope adds a timeStamp
        /// and a fresh requestID and carries "file" in plain form at the top level. Any exception
        /// is logged and yields an empty string. The caller's dictionary loses its "file" key.
        /// </summary>
        private static string PostByJson(string url, Dictionary<string, object> list)
        {
            string responseStr = "";
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // Every phase is limited to 10 seconds, so one stuck request delays the DataTable
                // loop by at most that long per stage.
                request.ContinueTimeout = 10000;
                // Disabling Expect100Continue sends the body straight away instead of waiting for
                // a 100-continue reply from the server.
                request.ServicePoint.Expect100Continue = false;
                request.ReadWriteTimeout = 10000;
                request.Timeout = 10000;
                request.ContentType = "application/json";
                // The accessId header is sent in clear on every request, beside the encrypted
                // body.
                request.Headers.Add("accessId", ParkConfig.ParkServer_DingZhi_JieKou92_accessId);

                string base64String = "";
                // The image string is kept out of the cipher and re-added unencrypted below, so
                // only the other fields are encrypted and signed.
                if (list.ContainsKey("file"))
                {
                    base64String = list["file"].ToString();
                    list.Remove("file");
                }
                string    s= JsonConvert.SerializeObject(list);
                Dictionary<string, object> body = new Dictionary<string, object>();
            string cipher = DingZhi_JieKou112_RsaEncryptUtil.Encrypt(s, ParkConfig.ParkServer_DingZhi_JieKou92_pubKey);

            body.Add("cipher", cipher);
                body.Add("sign", DingZhi_JieKou112_RsaEncryptUtil.Sign(cipher, ParkConfig.ParkServer_DingZhi_JieKou92_priKey));
                // timeStamp is GetTimeSpan(now) multiplied by 1000.
                body.Add("timeStamp", DateUtil.GetTimeSpan(DateTime.Now) * 1000);
                // "N" formatting gives 32 hex digits without hyphens, so each request gets a new
                // requestID, even when the same record is resent.
                body.Add("requestID", Guid.NewGuid().ToString("N"));
                if (!string.IsNullOrEmpty(base64String))
                {
                    body.Add("file", base64String);
                }

                s = JsonConvert.SerializeObject(body);
                byte[] bs = System.Text.Encoding.UTF8.GetBytes(s);
                // ContentLength must be the UTF-8 byte count, not the string length, because
                // Chinese characters in the payload take three bytes each.
                request.ContentLength = bs.Length;

                using (Stream reqStream = request.GetRequestStream())
                {
                    reqStream.Write(bs, 0, bs.Length);
                    reqStream.Close();
                }

                // GetResponse throws a WebException for error status codes, so such responses end
                // in the catch below and the caller receives an empty string.
                var response = (HttpWebResponse)request.GetResponse();
                Stream myResponseStream = response.GetResponseStream();
                using (StreamReader reader = new StreamReader(myResponseStream, System.Text.Encoding.UTF8))
                {
                    responseStr = reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                Park_charge.logs.NetWorkLog.Save("url:" + url + " |访问异常：" + e.Message);
                WebException webEx = e as WebException;
                // Closing the error response releases its connection, so later requests to the
                // same host are not held up waiting for it.
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            return responseStr;
        }


    }
}
