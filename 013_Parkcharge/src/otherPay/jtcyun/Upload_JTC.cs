/*
 * Builds signed JSON request messages for a cloud parking platform and publishes them with
 * Down_JTC.PublishAsync to topics that end in the park id. Every message has the same outer shape:
 * union_id, service_name, a data dictionary, and a sign that Sign_JTC.CreateSign computes over the
 * serialized data using JTCYunInfo.Secret. Gate, car-type and operator uploads read pending rows
 * from the database. Car entry, exit, charge and payment messages are built from a ParkPlateInfo,
 * and UploadInOutData rebuilds those objects from DataTable rows. A static requestId counter is
 * shared by most messages, and two static dictionaries record the parking serials issued with
 * payment requests. UploadImage posts a multipart form over HTTP and then publishes its outcome as
 * a response message.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Park_charge.otherPay.dravalor;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay.jtcyun;
using Park_common.unit;
using Park_charge.logs;
using Park_charge.inout;

namespace Park_charge.otherPay.jtcyun
{
    /// <summary>
    /// Holds only static members, so the counter, the user lookup and both serial dictionaries are
    /// shared by every caller in the process.
    /// </summary>
    public class Upload_JTC
    {
        /// <summary>
        /// Running request number. Login, UnLogin, each row of upload_gate, upload_car_type and
        /// upload_operator, and also sweepcode_pay, car_autopay_coupon, car_autopay_state and
        /// car_autopay each send its current value as a string and then add one. Car in, out and
        /// charge messages send record ids instead, and upload_park_space sends a GUID.
        /// </summary>
        public static long requestId=1;

        /// <summary>
        /// 用户列表
        /// </summary>
        static Dictionary<String, String> userList = new Dictionary<string, string>();

        /// <summary>
        /// 用户登录
        /// </summary>
        public static void Login()
        {
            // The login flag is cleared before the message is built. It is raised only around the
            // publish call below and cleared again straight after, so Login always returns with
            // IsLogin false.
            JTCYunInfo.IsLogin = false;
            Dictionary<String, Object> jsonList = new Dictionary<string, object>();
            jsonList.Add("union_id", JTCYunInfo.UnionId);
            jsonList.Add("service_name", "login");
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            // The request number is sent as a string, because concatenating it with "" converts
            // it.
            data.Add("requestId", "" + requestId);
            ++requestId;
            data.Add("ckey", JTCYunInfo.LoginSecret);
            data.Add("timestamp", GetTimeStamp());
            jsonList.Add("data", data);
            // The signature covers only the JSON text of the data dictionary, not union_id or
            // service_name. The data keys must therefore be fully added before this call, because
            // any key added later would not be signed.
            jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            JTCYunInfo.IsLogin = true;
            // Login and the other core-service messages go to the "in/core/request/" topic.
            // Car-type, in-park and space messages use "in/common/request/" instead.
            Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/core/request/" + JTCYunInfo.parkId);

            JTCYunInfo.IsLogin = false;
            //获取二维码
            if (ParkConfig.GetQrCodeState == 1)
            {
                // The QR refresh below runs only when ParkConfig.GetQrCodeState is 1. For every
                // channel it builds a URL, stores it in Sys_Park_Control.qrCodeUrl, and copies it
                // into the matching in-memory control entry.
                DataTable tmp = null;
                try
                {
                    // Channels with cCameraState 3 are excluded. If the query throws, the
                    // exception is swallowed and tmp stays null, so the loop is skipped and no
                    // URLs change.
                    tmp = DBHelper.ExecuteDataTable("select id,cNumber,cIOType,third_str1 from V_Park_Control where cCameraState<>3");
                }
                catch (Exception)
                { }
                if (tmp != null && tmp.Rows.Count > 0)
                {
                    for (int i = 0; i < tmp.Rows.Count; i++)
                    {
                        long cNumber = 0;
                        // Unparsable or DBNull values leave 0, because DBNull.ToString() gives an
                        // empty string and TryParse then fails.
                        long.TryParse(tmp.Rows[i]["cNumber"].ToString(), out cNumber);
                        int cIOType = 0;
                        int.TryParse(tmp.Rows[i]["cIOType"].ToString(), out cIOType);
                        long id = 0;
                        long.TryParse(tmp.Rows[i]["id"].ToString(), out id);
                        String third_str1 = tmp.Rows[i]["third_str1"].ToString();
                        int index = -1;//记录表的通道导的list索引
                        // Looks for the first in-memory control with the same cNumber whose state
                        // is not 3. If none is found, index stays -1 and only the database row is
                        // updated.
                        for (int j = 0; j < Form_Main.controlList.Count; j++)
                        {
                            if (Form_Main.controlList[j].cNumber == cNumber && Form_Main.controlList[j].cCameraState != 3)
                            {
                                index = j;
                                break;
                            }
                        }
                        // Reads the inControlPayCharge flag of this channel from the joined
                        // control tables, matching on cNumber rather than id.
                        int payStyle = DBHelper.ExecuteScalar("select inControlPayCharge from Sys_Park_Control_Other o,Sys_Park_Control c  where o.controlId=c.id and c.cNumber=" + cNumber + " and c.cCameraState<>3");
                        // An entry channel (cIOType 1) whose pay flag is 1 is switched to type 2,
                        // so it gets the exit-style URL below.
                        if (cIOType == 1 && payStyle == 1)
                        {
                            cIOType = 2;//缴费机需要显示出场
                        }
                        String url = "";
                        // Type 1 gets the entry-style URL and every other type gets the exit-style
                        // URL. Both end in the key "parkId,cNumber", so channel 5 becomes
                        // "<parkId>,5".
                        if (cIOType == 1)
                        {
                            url = "https://www.jslife.com.cn/pi?key=" + JTCYunInfo.parkId + "," + cNumber;
                        }
                        else
                        {
                            url = "https://www.jslife.com.cn/po?key=" + JTCYunInfo.parkId + "," + cNumber;
                        }
                        RunLog.Save("主机服务-获取到通道二维码： 通道编号=" + cNumber + "|二维码=" + url);
                        // The row is matched by its id column, not by cNumber, so each channel row
                        // receives only its own URL.
                        DBHelper.ExecuteNonQuery("update Sys_Park_Control set qrCodeUrl='" + url + "' where id=" + id);
                        if (index >= 0)
                        {
                            // Keeps the cached control list in step with the database without
                            // reloading it.
                            Form_Main.controlList[index].qrCodeUrl = url;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 用户退出
        /// </summary>
        public static void UnLogin()
        {
            // Sends the same envelope as Login with service_name "login_out". It does not touch
            // IsLogin and does no QR refresh.
            Dictionary<String, Object> jsonList = new Dictionary<string, object>();
            jsonList.Add("union_id", JTCYunInfo.UnionId);
            jsonList.Add("service_name", "login_out");
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", "" + requestId);
            ++requestId;
            data.Add("ckey", JTCYunInfo.LoginSecret);
            data.Add("timestamp", GetTimeStamp());
            jsonList.Add("data", data);
            jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/core/request/" + JTCYunInfo.parkId);
        }


        /// <summary>
        /// 上传通道
        /// </summary>
        public static void upload_gate()
        {
            DataTable tmp = null;
            int operate_type = 0;
            try
            {
                // Selects channels with cCameraState below 3 that are not yet marked as uploaded,
                // meaning upload_yun is 0 or NULL. If the query fails, the exception is swallowed
                // and nothing is sent.
                tmp = DBHelper.ExecuteDataTable("select * from Sys_Park_Control where cCameraState<3 and (upload_yun=0  or upload_yun is null)");
            }
            catch (Exception)
            { }
            if (tmp != null && tmp.Rows.Count > 0)
            {
                for (int i = 0; i < tmp.Rows.Count; i++)
                {
                    int isDel = 0;
                    int.TryParse(tmp.Rows[i]["isDel"].ToString(), out isDel);
                    int id = 0;
                    int.TryParse(tmp.Rows[i]["id"].ToString(), out id);

                    // A deleted row (isDel 1) is sent with operate_type 3. Every other row,
                    // including one whose isDel fails to parse, is sent with 1.
                    if (isDel == 1)
                    {
                        operate_type = 3;
                    }
                    else
                    {
                        operate_type = 1;
                    }
                    long cNumber = 0;
                    long.TryParse(tmp.Rows[i]["cNumber"].ToString(), out cNumber);
                    int cIOType = 0;
                    int.TryParse(tmp.Rows[i]["cIOType"].ToString(), out cIOType);

                    Dictionary<String, Object> jsonList = new Dictionary<string, object>();
                    jsonList.Add("union_id", JTCYunInfo.UnionId);
                    jsonList.Add("service_name", "upload_gate");
                    Dictionary<String, Object> data = new Dictionary<string, object>();
                    data.Add("park_id", JTCYunInfo.parkId);
                    data.Add("requestId", "" + requestId);
                    ++requestId;
                    data.Add("timestamp", GetTimeStamp());
                    data.Add("passname", tmp.Rows[i]["cName"].ToString());

                    // The platform pass type is cIOType minus one. An entry channel of type 1
                    // becomes 0, type 2 becomes 1, and an unparsed 0 becomes -1.
                    data.Add("passtype", cIOType - 1);
                    data.Add("operate_type", operate_type);
                    data.Add("area_id", tmp.Rows[i]["cParkAreaId"].ToString());
                    // The channel number is used both as passcode and as channel_id, so the two
                    // always match.
                    data.Add("passcode", cNumber.ToString());
                    data.Add("channel_id", cNumber.ToString());
                    jsonList.Add("data", data);
                    jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

                    // One message is published per row, each with its own request number.
                    Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/core/request/" + JTCYunInfo.parkId);
                }
            }
        }


        /// <summary>
        /// 上传车型
        /// </summary>
        public static void upload_car_type()
        {
            DataTable tmp = null;
            int operate_type = 0;
            try
            {
                // Skips ids of 0 or below and id 30000, and keeps only types not yet marked as
                // uploaded.
                tmp = DBHelper.ExecuteDataTable("select * from V_Park_AuthType where id>0 and id!=30000 and (upload_yun=0  or upload_yun is null)");
            }
            catch (Exception)
            { }
            if (tmp != null && tmp.Rows.Count > 0)
            {
                for (int i = 0; i < tmp.Rows.Count; i++)
                {
                    int isDel = 0;
                    int.TryParse(tmp.Rows[i]["isDel"].ToString(), out isDel);
                    int id = 0;
                    int.TryParse(tmp.Rows[i]["id"].ToString(), out id);


                    // Uses the same rule as gates: isDel 1 sends operate_type 3, anything else
                    // sends 1.
                    if (isDel == 1)
                    {
                        operate_type = 3;
                    }
                    else
                    {
                        operate_type = 1;
                    }
                    int cOrder = 0;
                    int.TryParse(tmp.Rows[i]["cOrder"].ToString(), out cOrder);
                    Dictionary<String, Object> jsonList = new Dictionary<string, object>();
                    jsonList.Add("union_id", JTCYunInfo.UnionId);
                    jsonList.Add("service_name", "upload_car_type");
                    Dictionary<String, Object> data = new Dictionary<string, object>();
                    data.Add("park_id", JTCYunInfo.parkId);
                    data.Add("requestId", "" + requestId);
                    ++requestId;
                    data.Add("timestamp", GetTimeStamp());
                    data.Add("car_type_id", tmp.Rows[i]["id"].ToString());
                    data.Add("name", tmp.Rows[i]["cName"].ToString());
                    // create_time and update_time are both set to the current time as numbers,
                    // because GetTimeStampByLong returns a long. The value does not come from the
                    // row.
                    data.Add("create_time", GetTimeStampByLong());
                    data.Add("update_time", GetTimeStampByLong());
                    data.Add("sort", cOrder);
                    data.Add("operate_type", operate_type);
                    jsonList.Add("data", data);
                    jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));
                    // Car types go to the common request topic rather than the core topic.
                    Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/common/request/" + JTCYunInfo.parkId);
                }
            }
        }


        /// <summary>
        /// 上传用户名
        /// </summary>
        public static void upload_operator()
        {
            DataTable tmp = null;
            int operate_type = 0;
            try
            {
                // Picks operators whose upload_yun is 0 or NULL. The soft-delete flag for this
                // table is the isDelete column.
                tmp = DBHelper.ExecuteDataTable("select * from Sys_Park_User where  upload_yun=0 or upload_yun is null");
            }
            catch (Exception)
            { }
            if (tmp != null && tmp.Rows.Count > 0)
            {
                for (int i = 0; i < tmp.Rows.Count; i++)
                {
                    int isDel = 0;
                    int.TryParse(tmp.Rows[i]["isDelete"].ToString(), out isDel);
                    int id = 0;
                    int.TryParse(tmp.Rows[i]["id"].ToString(), out id);


                    if (isDel == 1)
                    {
                        operate_type = 3;
                    }
                    else
                    {
                        operate_type = 1;
                    }

                    Dictionary<String, Object> jsonList = new Dictionary<string, object>();
                    jsonList.Add("union_id", JTCYunInfo.UnionId);
                    jsonList.Add("service_name", "upload_operator");
                    Dictionary<String, Object> data = new Dictionary<string, object>();
                    data.Add("park_id", JTCYunInfo.parkId);
                    data.Add("requestId", "" + requestId);
                    ++requestId;
                    data.Add("timestamp", GetTimeStamp());
                    data.Add("user_id", tmp.Rows[i]["id"].ToString());
                    data.Add("name", tmp.Rows[i]["userName"].ToString());
                    data.Add("create_time", GetTimeStampByLong());
                    data.Add("update_time", GetTimeStampByLong());
                    // Every operator is sent with sex 1, because the row has no column for it.
                    data.Add("sex", 1);//1-男 2-女 3-其他
                    data.Add("operate_type", operate_type);

                    jsonList.Add("data", data);
                    jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));
                    Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/core/request/" + JTCYunInfo.parkId);
                }
            }
        }

        /// <summary>
        /// 车辆入场记录
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadCarIn(ParkPlateInfo plate)
        {
            //入场
            Dictionary<String, Object> jsonList = new Dictionary<string, object>();
            jsonList.Add("union_id", JTCYunInfo.UnionId);
            jsonList.Add("service_name", "upload_car_in");
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            // The entry record id doubles as requestId, so the shared counter is not advanced
            // here.
            data.Add("requestId", "" + plate.inParkId);
            data.Add("timestamp", GetTimeStamp());
            data.Add("car_number", plate.plateNumber);
            // Removes every "色" from the colour text before sending. An empty colour stays empty,
            // and a null colour would throw here.
            data.Add("car_color", plate.plateColor.Replace("色", ""));
            data.Add("in_time", DateUtil.GetTimeSpan(plate.InParkTime));
            // Plate type 1 maps to small car, 2 to large car, and anything else to unknown.
            switch (plate.plateType)
            {
                case 1: data.Add("car_type", "小车"); break;
                case 2: data.Add("car_type", "大车"); break;
                default: data.Add("car_type", "未知"); break;
            }
            // Any inWay outside 1–5 is reported as plate recognition, the same label as case 1.
            switch (plate.inWay)
            {
                case 1: data.Add("c_type", "车牌识别"); break;
                case 2: data.Add("c_type", "手工出入"); break;
                case 3: data.Add("c_type", "无牌出入"); break;
                case 4: data.Add("c_type", "报表导入"); break;
                case 5: data.Add("c_type", "刷卡出入"); break;
                default: data.Add("c_type", "车牌识别"); break;
            }
            // A null user name is replaced on the plate object itself, so the caller sees ""
            // afterwards. The replacement also makes the lookup below return "" instead of
            // throwing.
            if (plate.InParkUserName == null)
            {
                plate.InParkUserName = "";
            }
            // userList maps an operator name to a platform user id. Names it does not contain are
            // sent as an empty uid.
            data.Add("uid", userList.ContainsKey(plate.InParkUserName) ? userList[plate.InParkUserName] : "");
            // The order id is the entry time formatted as 14 digits, an underscore, and the entry
            // record id. For id 57 this gives "<14 digits>_57". UploadCarOut, upload_car_charge,
            // car_autopay and car_autopay_state rebuild the same string, which lets the platform
            // link the messages.
            data.Add("order_id", plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId);
            data.Add("empty_plot", SysParkPlateDao.ResidualSit);
            data.Add("in_channel_id", "" + plate.InParkControlNumber);

            // authType 0 sends cost type 1, authType 1–3 sends 2, authType 20000 sends 6, and any
            // other value sends 2.
            switch (plate.authType)
            {
                case 0:
                    data.Add("car_cost_type", 1); break;
                case 1:
                case 2:
                case 3:
                    data.Add("car_cost_type", 2); break;
                case 20000:
                    data.Add("car_cost_type", 6); break;
                default: data.Add("car_cost_type", 2); break;
            }
            // An unlicensed entry (inWay 3) overrides the cost type chosen above with 4, whatever
            // the authType was.
            if (plate.inWay == 3)
            {
                data["car_cost_type"] = 4;
            }
            jsonList.Add("data", data);
            jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/core/request/" + JTCYunInfo.parkId);

            //入场车辆
            jsonList = new Dictionary<string, object>();
            jsonList.Add("union_id", JTCYunInfo.UnionId);
            jsonList.Add("service_name", "upload_car_inpark");
            data = new Dictionary<string, object>();
            // item_id repeats the order id format used above, so both entry messages refer to the
            // same key.
            string item_id = plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId;
            data.Add("item_id", item_id);
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", "" + plate.inParkId);
            data.Add("car_number", plate.plateNumber);
            data.Add("car_color", plate.plateColor.Replace("色", ""));
            data.Add("device_id", plate.InParkControlNumber + "");
            data.Add("in_time", DateUtil.GetTimeSpan(plate.InParkTime));

            // event_type, manual_count and deleted are fixed values and do not depend on the
            // plate.
            data.Add("event_type", "BRUSHCARD");
            data.Add("manual_count", 0);
            data.Add("deleted", 0);
            data.Add("timestamp", GetTimeStamp());

            jsonList.Add("data", data);
            jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            // The in-park message goes to the common topic, while the entry record above went to
            // the core topic.
            Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/common/request/" + JTCYunInfo.parkId);


        }




        /// <summary>
        /// 车辆出场记录
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadCarOut(ParkPlateInfo plate)
        {
            //出场
            Dictionary<String, Object> jsonList = new Dictionary<string, object>();
            jsonList.Add("union_id", JTCYunInfo.UnionId);
            jsonList.Add("service_name", "upload_car_out");
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            // The exit record id is used as requestId.
            data.Add("requestId", "" + plate.outParkId);
            data.Add("timestamp", GetTimeStamp());

            data.Add("car_number", plate.plateNumber);
            data.Add("car_color", plate.plateColor.Replace("色", ""));
            data.Add("in_time", DateUtil.GetTimeSpan(plate.InParkTime));
            data.Add("out_time", DateUtil.GetTimeSpan(plate.OutParkTime));
            if (plate.InParkUserName == null)
            {
                plate.InParkUserName = "";
            }
            data.Add("uid", userList.ContainsKey(plate.InParkUserName) ? userList[plate.InParkUserName] : "");
            // Durations of zero or below are sent as 1, so the platform never receives a
            // zero-length stay.
            data.Add("duration", plate.parkHourMinutes <= 0 ? 1 : plate.parkHourMinutes);
            switch (plate.plateType)
            {
                case 1: data.Add("car_type", "小车"); break;
                case 2: data.Add("car_type", "大车"); break;
                default: data.Add("car_type", "未知"); break;
            }
            switch (plate.inWay)
            {
                // Each inWay sets c_type and out_type to the same label. Both follow the entry
                // method; the exit method is not consulted.
                case 1: data.Add("c_type", "车牌识别"); data.Add("out_type", "车牌识别"); break;
                case 2: data.Add("c_type", "手工出入"); data.Add("out_type", "手工出入"); break;
                case 3: data.Add("c_type", "无牌出入"); data.Add("out_type", "无牌出入"); break;
                case 4: data.Add("c_type", "报表导入"); data.Add("out_type", "报表导入"); break;
                case 5: data.Add("c_type", "刷卡出入"); data.Add("out_type", "刷卡出入"); break;

                default: data.Add("c_type", "车牌识别"); data.Add("out_type", "车牌识别"); break;
            }
            //根据缴费状况获取支付模式
            data.Add("pay_type", "cash");
            // pay_type is decided in order, and later steps win. The default is cash. Any
            // prepayment makes it scancode. Nothing received, or nothing paid at all, makes it
            // free, or monthuser for the listed authTypeCode values. Any payment made at exit
            // finally forces cash. For example, prepaid 5 with nothing paid now gives scancode,
            // and prepaid 5 with 3 paid now gives cash.
            if (plate.prePayMoney > 0)
            {
                data["pay_type"] = "scancode";
            }
            // With receivable 10 and nothing prepaid or paid now, the pay type becomes free. If
            // authType is above 0 and authTypeCode is 1, 3 or 10, it becomes monthuser instead.
            if (plate.receiveMoney == 0 || plate.prePayMoney + plate.nowPayMoney == 0)//如果为0则判断你按下免费就将此支付模式设置成免费，其余情况都判断成包月免费（主要是因为停车模块无法判断是否包年月的原因）
            {
                data["pay_type"] = "free";
                if (plate.authType > 0 && (plate.authTypeCode == 1 || plate.authTypeCode == 3 || plate.authTypeCode == 10))
                {
                    data["pay_type"] = "monthuser";
                }
            }
            if (plate.nowPayMoney > 0)
            {
                data["pay_type"] = "cash";
            }
            data.Add("order_id", plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId);
            data.Add("empty_plot", SysParkPlateDao.ResidualSit);
            data.Add("freereasons", plate.freeRemark);
            data.Add("out_channel_id", "" + plate.OutParkControlNumber);
            data.Add("in_channel_id", "" + plate.InParkControlNumber);
            // Math.Round on a decimal rounds half to even by default, so 2.345 becomes "2.34" and
            // 2.355 becomes "2.36".
            data.Add("reduce_amount", Math.Round(plate.freeMoney, 2) + "");
            data.Add("amount_receivable", Math.Round(plate.receiveMoney, 2) + "");

            // The real charge is the prepayment plus the payment made now, so prepaid 5 and 3 paid
            // now gives "8".
            data.Add("realcharge", Math.Round(plate.nowPayMoney + plate.prePayMoney, 2) + "");
            if (plate.OutParkUserName == null)
            {
                plate.OutParkUserName = "";
            }
            // Looks up the exit operator the same way as the entry operator, after replacing a
            // null name with "".
            data.Add("out_uid", userList.ContainsKey(plate.OutParkUserName) ? userList[plate.OutParkUserName] : "");
            data.Add("islocked", plate.locking);

            string freeNum = "";
            // Joins the free-ticket numbers with commas and no trailing comma. Two tickets "A" and
            // "B" give "A,B".
            if (plate.freeInfoList != null && plate.freeInfoList.Count > 0)
            {
                for (int k = 0; k < plate.freeInfoList.Count; k++)
                {
                    freeNum += plate.freeInfoList[k].freeNum;
                    if (k < plate.freeInfoList.Count - 1)
                    {
                        freeNum += ",";
                    }
                }
            }
            // Only when the plate carries no ticket numbers are they read from the free-details
            // table by entry record id. An empty result leaves ticket_id as "".
            if (string.IsNullOrEmpty(freeNum))
            {
                DataTable tmpF = DBHelper.ExecuteDataTable("select freeNum from Sys_Park_OutParkRecords_FreeDetails where InParkID=" + plate.inParkId);
                if (tmpF != null && tmpF.Rows.Count > 0)
                {
                    for (int k = 0; k < tmpF.Rows.Count; k++)
                    {
                        freeNum += tmpF.Rows[k]["freeNum"].ToString();
                        if (k < tmpF.Rows.Count - 1)
                        {
                            freeNum += ",";
                        }
                    }
                }
            }

            data.Add("ticket_id", freeNum);//折扣券id集合，用,分隔

            jsonList.Add("data", data);
            jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/core/request/" + JTCYunInfo.parkId);

            // Every exit also produces a charge message. It passes replace_deduct 0 and a serial
            // made of the current time to the millisecond, an underscore and the entry record id.
            upload_car_charge(plate, 0, DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + plate.inParkId);

        }

        /// <summary>
        /// 车位数量获取
        /// </summary>
        public static void upload_park_space()
        {
            Dictionary<String, Object> jsonList = new Dictionary<string, object>();
            jsonList.Add("union_id", JTCYunInfo.UnionId);
            jsonList.Add("service_name", "parkingspace");
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            // The request id is a new 32-character GUID without dashes, so the shared counter is
            // not used.
            data.Add("requestId", Guid.NewGuid().ToString("N"));
            data.Add("empty_plot", SysParkPlateDao.ResidualSit);
            data.Add("in_plot", SysParkPlateDao.UseTotalCount);
            // Booked spaces are always reported as 0. The empty and used counts come from
            // SysParkPlateDao.
            data.Add("booking_plot", 0);
            data.Add("timestamp", GetTimeStamp());
            jsonList.Add("data", data);
            jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/common/request/" + JTCYunInfo.parkId);
        }


        /// <summary>
        /// 用户缴费
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="replace_deduct"></param>
        /// <param name="parking_serial"></param>
        public static void upload_car_charge(ParkPlateInfo plate, int replace_deduct, string parking_serial)
        {
            Dictionary<String, Object> jsonList = new Dictionary<string, object>();
            jsonList.Add("union_id", JTCYunInfo.UnionId);
            jsonList.Add("service_name", "upload_car_charge");
            Dictionary<String, Object> data = new Dictionary<string, object>();


            // item_id is the raw entry record id here, not the time-prefixed order id used in the
            // entry message.
            data.Add("item_id", plate.inParkId);
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", "" + plate.outParkId);
            data.Add("timestamp", GetTimeStamp());

            data.Add("car_number", plate.plateNumber);
            data.Add("car_color", plate.plateColor.Replace("色", ""));
            data.Add("in_time", DateUtil.GetTimeSpan(plate.InParkTime));
            data.Add("order_id", plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId);

            // The fee time and the pay time are both the exit time.
            data.Add("fees_time", DateUtil.GetTimeSpan(plate.OutParkTime));
            data.Add("pay_time", DateUtil.GetTimeSpan(plate.OutParkTime));
            if (plate.InParkUserName == null)
            {
                plate.InParkUserName = "";
            }
            data.Add("uid", userList.ContainsKey(plate.InParkUserName) ? userList[plate.InParkUserName] : "");
            // The exit operator's name is sent as it stands, while uid is resolved from the entry
            // operator's name.
            data.Add("operator_name", plate.OutParkUserName);
            data.Add("duration", plate.parkHourMinutes <= 0 ? 1 : plate.parkHourMinutes);
            data.Add("parking_serial", parking_serial);
            data.Add("out_channel_id", "" + plate.OutParkControlNumber);
            data.Add("in_channel_id", "" + plate.InParkControlNumber);

            data.Add("discount_amount", Math.Round(plate.freeMoney, 2) + "");
            data.Add("amount_receivable", Math.Round(plate.receiveMoney, 2) + "");
            // received_amount always reports only the prepayment.
            data.Add("received_amount", Math.Round(plate.prePayMoney, 2) + "");//实收金额
            // With replace_deduct 1 the real charge is only the payment made now. Otherwise it
            // includes the prepayment: prepaid 5 and 3 paid now gives "3" in the first case and
            // "8" in the second.
            if (replace_deduct == 1)
            {
                data.Add("realcharge", Math.Round(plate.nowPayMoney, 2) + "");
            }
            else
            {
                data.Add("realcharge", Math.Round(plate.nowPayMoney + plate.prePayMoney, 2) + "");
            }
            data.Add("charge_type", "NORMAL");
            data.Add("replace_deduct", replace_deduct);
            jsonList.Add("data", data);
            jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/core/request/" + JTCYunInfo.parkId);
        }

        /// <summary>
        /// 上传出入记录
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // A null table sends nothing. An empty table also sends nothing, because its loop
            // never runs.
            if (dataTable == null)
            {
                return;
            }
            // type 1 treats each row as an entry record whose id column is the entry id. Any other
            // type treats each row as an exit record, where id is the exit id and inParkID links
            // it to the entry.
            if (type == 1)//入场
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    // Every column read here must exist in the table, or the DataRow indexer
                    // throws. DBNull values turn into "", 0 or DateTime.MinValue through ToString
                    // and TryParse.
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    long inParkId = 0;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out inParkId);
                    plate.inParkId = inParkId;
                    DateTime InParkTime;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out InParkTime);
                    plate.InParkTime = InParkTime;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long inParkControlNumber = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out inParkControlNumber);
                    plate.InParkControlNumber = inParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();

                    // The copy image name is derived by replacing every "Plate" in the image name
                    // with "PlateCopy".
                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int ChargeStandardId = 0;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int authType = 0;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int plateType = 0;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int cCodeType = 0;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out cCodeType);
                    plate.authTypeCode = cCodeType;
                    // Every rebuilt plate is marked with cParkType 1 before it is sent.
                    plate.cParkType = 1;
                    UploadCarIn(plate);
                    // Rows are sent one at a time on the calling thread, with a
                    // DateUtil.Delay(200) after each one.
                    DateUtil.Delay(200);//延时确保顺序正确
                }
            }
            else//出场或入场已出场未下传的数据
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    ParkPlateInfo plate = new ParkPlateInfo();
                    plate.plateNumber = dataTable.Rows[i]["plateNumber"].ToString();
                    long outParkId = 0;
                    long.TryParse(dataTable.Rows[i]["id"].ToString(), out outParkId);
                    plate.outParkId = outParkId;
                    long inParkId = 0;
                    long.TryParse(dataTable.Rows[i]["inParkID"].ToString(), out inParkId);
                    plate.inParkId = inParkId;
                    DateTime InParkTime;
                    DateTime.TryParse(dataTable.Rows[i]["InParkTime"].ToString(), out InParkTime);
                    plate.InParkTime = InParkTime;
                    plate.noLicenceUserId = dataTable.Rows[i]["noLicenceUserId"].ToString();
                    plate.InParkControlName = dataTable.Rows[i]["InParkControlName"].ToString();
                    long inParkControlNumber = 0;
                    long.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out inParkControlNumber);
                    plate.InParkControlNumber = inParkControlNumber;
                    plate.InParkUserName = dataTable.Rows[i]["InParkUserName"].ToString();
                    plate.InParkControlImageName = dataTable.Rows[i]["InParkControlImageName"].ToString();

                    plate.InParkControlImageNameCopy = plate.InParkControlImageName.Replace("Plate", "PlateCopy");
                    int ChargeStandardId = 0;
                    int.TryParse(dataTable.Rows[i]["ChargeStandardId"].ToString(), out ChargeStandardId);
                    plate.ChargeStandardId = ChargeStandardId;
                    plate.plateColor = dataTable.Rows[i]["plateColor"].ToString();
                    int authType = 0;
                    int.TryParse(dataTable.Rows[i]["authType"].ToString(), out authType);
                    plate.authType = authType;
                    plate.authTypeStr = dataTable.Rows[i]["authTypeStr"].ToString();
                    int plateType = 0;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                    plate.plateType = plateType;
                    plate.plateTypeStr = dataTable.Rows[i]["plateTypeStr"].ToString();
                    int cCodeType = 0;
                    int.TryParse(dataTable.Rows[i]["cCodeType"].ToString(), out cCodeType);
                    plate.authTypeCode = cCodeType;
                    DateTime outParkTime;
                    DateTime.TryParse(dataTable.Rows[i]["OutParkTime"].ToString(), out outParkTime);
                    plate.OutParkTime = outParkTime;
                    plate.OutParkControlName = dataTable.Rows[i]["OutParkControlName"].ToString();
                    long outParkControlNumber = 0;
                    long.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out outParkControlNumber);
                    plate.OutParkControlNumber = outParkControlNumber;
                    plate.OutParkUserName = dataTable.Rows[i]["OutParkUserName"].ToString();
                    plate.OutParkControlImageName = dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    // The exit copy image name is derived with the same "Plate" to "PlateCopy"
                    // replacement as the entry image.
                    plate.OutParkControlImageNameCopy = plate.OutParkControlImageName.Replace("Plate", "PlateCopy");
                    decimal receiveMoney = 0;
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
                    // Each exit row produces both an upload_car_out message and, through
                    // UploadCarOut, an upload_car_charge message.
                    UploadCarOut(plate);
                    DateUtil.Delay(200);//延时确保顺序正确
                }
            }
        }


        /// <summary>
        /// 付款码支付金额
        /// </summary>
        public static void sweepcode_pay(ParkPlateInfo plate, String auth_code)
        {
            Dictionary<String, Object> jsonList = new Dictionary<string, object>();
            jsonList.Add("union_id", JTCYunInfo.UnionId);
            jsonList.Add("service_name", "face_pay");
            // The serial dictionary is created on first use, so this method works even before
            // car_autopay has run.
            if (car_autopayList == null)
            {
                car_autopayList = new Dictionary<string, decimal>();
            }
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", "" + requestId);
            ++requestId;
            // The serial is "face_pay_", the current time to the millisecond, an underscore and
            // the entry record id. Two calls in the same millisecond for the same entry produce
            // the same serial.
            String parking_serial = "face_pay_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + plate.inParkId;
            data.Add("parking_serial", parking_serial);
            if (car_autopayList != null)
            {
                // Any existing entry under the serial is removed first, so Add cannot throw on a
                // duplicate key and the latest amount wins.
                if (car_autopayList.ContainsKey(parking_serial))
                {
                    car_autopayList.Remove(parking_serial);
                }
                car_autopayList.Add(parking_serial, plate.nowPayMoney);
            }
            // An auth code that starts with "1" selects channel WX and any other code selects ZFB.
            // An empty or null auth_code throws here before anything is published.
            if ("1".Equals(auth_code.Substring(0, 1)))
            {
                data.Add("pay_channel", "WX");
            }
            else
            {
                data.Add("pay_channel", "ZFB");
            }
            data.Add("auth_code", auth_code);
            // Amounts are sent as whole cents in strings. The value is rounded to two places,
            // multiplied by 100 and truncated to int, so 12.34 becomes "1234".
            data.Add("service_fee", "" + (int)(Math.Round(plate.receiveMoney, 2) * 100));
            data.Add("deduct_fee", "" + (int)(Math.Round(plate.freeMoney, 2) * 100));
            data.Add("discount_fee", "0");
            data.Add("total_fee", "" + (int)(Math.Round(plate.nowPayMoney, 2) * 100));


            data.Add("car_number", plate.plateNumber);
            data.Add("in_time", DateUtil.GetTimeSpan(plate.InParkTime));
            data.Add("service_stime", DateUtil.GetTimeSpan(plate.InParkTime));
            data.Add("service_etime", DateUtil.GetTimeSpan(plate.OutParkTime));
            // The service time is the whole number of seconds from entry to exit. If the exit time
            // is before the entry time, it is negative.
            data.Add("service_fee_time", (int)(plate.OutParkTime - plate.InParkTime).TotalSeconds);
            data.Add("policy_minute", "0");
            // This duration is sent as it stands, without the minimum of 1 used in other messages.
            data.Add("duration", plate.parkHourMinutes);
            data.Add("out_channel_id", "" + plate.OutParkControlNumber);
            data.Add("out_channel_name", plate.OutParkControlName);
            data.Add("charge_type", 0);
            data.Add("biz_type", "1");
            data.Add("create_time", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("timestamp", GetTimeStamp());
            jsonList.Add("data", data);
            jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/core/request/" + JTCYunInfo.parkId);

        }

        /// <summary>
        /// 传递优惠券自动支付状态
        /// </summary>
        public static void car_autopay_coupon(ParkPlateInfo plate, int pay_mode)
        {



            // The serial starts with the pay mode, so mode 2 gives "2_<time to ms>_<entry id>".
            String parking_serial = pay_mode + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + plate.inParkId;
            if (car_autopay_couponList == null)
            {
                car_autopay_couponList = new Dictionary<string, ParkPlateInfo>();
            }
            if (car_autopay_couponList != null)
            {
                // Removing before adding keeps one entry per serial and stores the plate passed in
                // the latest call.
                if (car_autopay_couponList.ContainsKey(parking_serial))
                {
                    car_autopay_couponList.Remove(parking_serial);
                }
                car_autopay_couponList.Add(parking_serial, plate);

            }
            Dictionary<String, Object> jsonList = new Dictionary<string, object>();
            jsonList.Add("union_id", JTCYunInfo.UnionId);
            jsonList.Add("service_name", "car_autopay_coupon");
            Dictionary<String, Object> data = new Dictionary<string, object>();

            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", "" + requestId);
            ++requestId;
            data.Add("timestamp", GetTimeStamp());
            data.Add("parking_serial", parking_serial);
            data.Add("car_number", plate.plateNumber);
            data.Add("car_color", plate.plateColor.Replace("色", ""));
            data.Add("in_time", DateUtil.GetTimeSpan(plate.InParkTime));
            data.Add("out_time", DateUtil.GetTimeSpan(plate.OutParkTime));
            data.Add("duration", plate.parkHourMinutes <= 0 ? 1 : plate.parkHourMinutes);
            // The price is sent in currency units as a string rounded to two places, not in cents.
            data.Add("price", Math.Round(plate.nowPayMoney, 2) + "");
            jsonList.Add("data", data);
            jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/core/request/" + JTCYunInfo.parkId);
        }

        /// <summary>
        /// 上报自动支付执行状态
        /// </summary>
        public static void car_autopay_state(ParkPlateInfo plate)
        {
            Dictionary<String, Object> jsonList = new Dictionary<string, object>();
            jsonList.Add("union_id", JTCYunInfo.UnionId);
            jsonList.Add("service_name", "car_autopay_state");
            Dictionary<String, Object> data = new Dictionary<string, object>();

            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", "" + requestId);
            ++requestId;
            data.Add("timestamp", GetTimeStamp());
            // The car details go into a one-element list.
            var List = new List<Dictionary<string, object>>();
            Dictionary<String, Object> cars_data = new Dictionary<string, object>();
            cars_data.Add("car_number", plate.plateNumber);
            cars_data.Add("order_id", plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId);
            cars_data.Add("in_time", DateUtil.GetTimeSpan(plate.InParkTime));
            cars_data.Add("car_color", plate.plateColor.Replace("色", ""));
            List.Add(cars_data);
            // The list is serialized to a JSON string before it is stored, so cars is sent as a
            // string containing JSON, not as a nested array. The signature also covers that string
            // form.
            data.Add("cars", JsonConvert.SerializeObject(List));
            jsonList.Add("data", data);
            jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/core/request/" + JTCYunInfo.parkId);

        }

        /// <summary>
        /// 通知云平台后台自动支付
        /// </summary>
        public static void car_autopay(ParkPlateInfo plate, String parking_serial)
        {
            // Creates the serial-to-amount dictionary on first use. The same dictionary is shared
            // with sweepcode_pay.
            if (car_autopayList == null)
            {
                car_autopayList = new Dictionary<string, decimal>();
            }
            Dictionary<String, Object> jsonList = new Dictionary<string, object>();
            jsonList.Add("union_id", JTCYunInfo.UnionId);
            jsonList.Add("service_name", "car_autopay");
            Dictionary<String, Object> data = new Dictionary<string, object>();


            data.Add("park_id", JTCYunInfo.parkId);
            data.Add("requestId", "" + requestId);
            ++requestId;
            data.Add("timestamp", GetTimeStamp());
            data.Add("car_number", plate.plateNumber);
            // The caller's serial is recorded with the amount due now, replacing any earlier
            // amount under the same serial.
            if (car_autopayList != null)
            {
                if (car_autopayList.ContainsKey(parking_serial))
                {
                    car_autopayList.Remove(parking_serial);
                }
                car_autopayList.Add(parking_serial, plate.nowPayMoney);
            }
            data.Add("parking_serial", parking_serial);
            data.Add("order_id", plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.inParkId);
            data.Add("in_time", DateUtil.GetTimeSpan(plate.InParkTime));
            data.Add("car_color", plate.plateColor.Replace("色", ""));
            data.Add("duration", plate.parkHourMinutes <= 0 ? 1 : plate.parkHourMinutes);
            // totalFee and discountFee are cent strings, but serviceFee below is sent as a JSON
            // number.
            data.Add("totalFee", "" + (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            data.Add("discountFee", "" + (int)(Math.Round(plate.freeMoney, 2) * 100));
            data.Add("out_channel_id", "" + plate.OutParkControlNumber);
            // Calling ToString on the channel name means a null OutParkControlName throws before
            // anything is published.
            data.Add("out_channel_name", plate.OutParkControlName.ToString());
            data.Add("serviceStime", DateUtil.GetTimeSpan(plate.InParkTime));
            data.Add("serviceEtime", DateUtil.GetTimeSpan(plate.OutParkTime));
            data.Add("serviceFeeTime", plate.parkHourMinutes);
            data.Add("serviceFee", (int)(Math.Round(plate.receiveMoney, 2) * 100));
            data.Add("chargType", 0);//收费类型，0正常收费，1丢卡收费，91：会员卡收费，92：无卡收费超过1天，93：无卡收费未超过1天，94：纸质消费券，95：无卡收费未超过半天，96：优惠券(包括支付宝优惠券)，99：纯优惠

            jsonList.Add("data", data);
            jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "in/core/request/" + JTCYunInfo.parkId);


        }

        /// <summary>
        /// 上传车辆照片
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <param name="img_type">0-车牌图，1-出入场图片，3-车位图片，4-摄像头图片</param>
        /// <param name="remark">图片关联ID area+park</param>
        public static void UploadImage(String fileUrl, String img_type, String remark)
        {
            // Without a token the method returns at once, so it neither uploads the image nor
            // publishes any status.
            if (string.IsNullOrEmpty(Down_JTC.token))
            {
                return;
            }
            Dictionary<String, Object> dic = new Dictionary<string, object>();
            dic.Add("union_id", JTCYunInfo.UnionId);
            dic.Add("park_id", JTCYunInfo.parkId);
            dic.Add("img_type", img_type);
            var base64_id = Guid.NewGuid().ToString("N");
            // The file name is the text after the last backslash. A path with no backslash gives
            // an index of -1, plus one is 0, so the whole string is used.
            String fileName = fileUrl.Substring(fileUrl.LastIndexOf("\\") + 1);
            // The image id is parkId/img_type/date as yyyyMMdd/GUID/file name. The same GUID is
            // also sent as biz_id.
            dic.Add("img_id", JTCYunInfo.parkId + "/" + img_type + "/" + DateTime.Now.ToString("yyyyMMdd") + "/" + base64_id + "/" + fileName);
            dic.Add("biz_id", base64_id);
            dic.Add("img_name", fileName);
            // create_time and timestamp come from two separate clock reads, so they can differ by
            // a millisecond or more.
            dic.Add("create_time", GetTimeStamp()); //此时间应与图片ID中的时间一致
            dic.Add("timestamp", GetTimeStamp());
            dic.Add("token", Down_JTC.token); //登录获取的token
            string url = "https://partner.jparking.cn/file/upload";
            NetWorkLog.Save("发送服务器数据：上传图片 |接口地址：" + url + "|请求参数：" + fileUrl);
            // HttpUploadFile returns "" on a WebException, and that case is then reported as a
            // failed upload.
            string msg = HttpUploadFile(url, fileUrl, fileName, dic, Encoding.UTF8);
            NetWorkLog.Save("收到服务器数据：上传图片 |返回参数：" + msg);
            JObject obj = null;
            try
            {
                // A reply that cannot be parsed, or that is not a JSON object, is logged and
                // leaves obj null, which means failure.
                obj = (JObject)JsonConvert.DeserializeObject(msg);//解析JSON
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + msg);
            }
            String msgStr = "上传失败";
            String image_id = "";
            if (obj != null)
            {
                if (obj.ContainsKey("state"))
                {
                    string status = obj.GetValue("state").ToString();
                    // Success requires the reply's state to be exactly "1". Only then are img_id
                    // and the success message taken.
                    if ("1".Equals(status))
                    {
                        image_id = obj.GetValue("img_id").ToString();
                        msgStr = "成功";
                    }
                }
            }


            Dictionary<String, Object> jsonList = new Dictionary<string, object>();
            jsonList.Add("union_id", JTCYunInfo.UnionId);
            jsonList.Add("service_name", "get_channel_status");
            Dictionary<String, Object> data = new Dictionary<string, object>();
            data.Add("park_id", JTCYunInfo.parkId);
            // The remark passed by the caller is echoed as requestId, which ties this status back
            // to the request that asked for the image.
            data.Add("requestId", remark);
            data.Add("timestamp", GetTimeStamp());

            // state and errmsg are added with defaults and then set from msgStr, so state is 1
            // only when the upload succeeded.
            data.Add("state", 0);
            data.Add("errmsg", msgStr);
            data.Add("image_id", image_id);
            data["errmsg"] = msgStr;
            if ("成功".Equals(msgStr))
            {
                data["state"] = 1;
            }
            else
            {
                data["state"] = 0;
            }
            jsonList.Add("data", data);
            jsonList.Add("sign", Sign_JTC.CreateSign(JsonConvert.SerializeObject(data), JTCYunInfo.Secret));

            // The status is published to the outgoing common response topic, not to a request
            // topic.
            Down_JTC.PublishAsync(JsonConvert.SerializeObject(jsonList), "out/common/response/" + JTCYunInfo.parkId);
        }

        private static string HttpUploadFile(string url, string fileUrl, string fileName, IDictionary<string, object> data, Encoding encoding)
        {
            // The boundary is "-----" padding followed by the current tick count in hex. Each part
            // starts with CRLF, two dashes and the boundary, and the body ends with the same text
            // followed by two dashes.
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");
            byte[] boundarybytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] endbytes = System.Text.Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            try
            {
                HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(url);
                webRequest.ContentType = "multipart/form-data; boundary=" + boundary;
                webRequest.Method = "POST";
                webRequest.Accept = "*/*";
                webRequest.KeepAlive = false;
                webRequest.Timeout = 10000;
                // Expect100Continue is turned off, so the body is sent without first waiting for a
                // 100 Continue reply. The timeout is 10000 ms.
                webRequest.UseDefaultCredentials = true;
                webRequest.ServicePoint.Expect100Continue = false;
                webRequest.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1650.57 Safari/537.36";
                MemoryStream memStream = new System.IO.MemoryStream();
                string headerTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                if (data != null)
                {
                    // Each dictionary entry becomes one form field: a boundary, a
                    // Content-Disposition header, a blank line, then the value as text through
                    // string.Format. The next boundary's leading CRLF ends the value.
                    foreach (String key in data.Keys)
                    {
                        memStream.Write(boundarybytes, 0, boundarybytes.Length);
                        string formitem = string.Format(headerTemplate, key, data[key]);
                        byte[] formitembytes = encoding.GetBytes(formitem);
                        memStream.Write(formitembytes, 0, formitembytes.Length);
                    }
                }
                int bytesRead = 0;
                byte[] buffer = new byte[4096];
                // The file part is added only when the path is non-empty and the file exists.
                // Otherwise only the form fields are posted.
                if (!string.IsNullOrEmpty(fileUrl) && File.Exists(fileUrl))
                {
                    string fileheaderTemplate = "Content-Disposition: form-data; name=\"{0}\"; filename=\"{1}\"\r\nContent-Type: image/jpeg \r\n\r\n";
                    memStream.Write(boundarybytes, 0, boundarybytes.Length);
                    string header = string.Format(fileheaderTemplate, "file", fileName); //根据实际文件类型修改
                    byte[] headerbytes = encoding.GetBytes(header);
                    memStream.Write(headerbytes, 0, headerbytes.Length);
                    // The file is copied in 4096-byte chunks into the memory buffer.
                    using (FileStream fileStream = new FileStream(fileUrl, FileMode.Open, FileAccess.Read))
                    {
                        while ((bytesRead = fileStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            memStream.Write(buffer, 0, bytesRead);
                        }
                    }
                }
                memStream.Write(endbytes, 0, endbytes.Length);
                // The whole body is built in memory first so that ContentLength can be set before
                // the request stream is opened.
                webRequest.ContentLength = memStream.Length;
                if (memStream != null)
                {
                    memStream.Position = 0;
                    using (Stream requestStream = webRequest.GetRequestStream())
                    {
                        buffer = new byte[1024];
                        bytesRead = 0;
                        // The buffered body is written to the request in 1024-byte chunks,
                        // starting from position 0 after the rewind above.
                        while ((bytesRead = memStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            requestStream.Write(buffer, 0, bytesRead);
                        }
                    }
                    memStream.Close();
                }
                // The reply is decoded with the given encoding, or UTF-8 when null is passed, and
                // returned in full.
                var httpWebResponse = (HttpWebResponse)webRequest.GetResponse();
                using (var responseStream = httpWebResponse.GetResponseStream())
                {
                    using (var streamReader = new StreamReader(responseStream, encoding ?? Encoding.UTF8))
                    {
                        var result = streamReader.ReadToEnd();
                        return result;
                    }
                }
            }
            catch (WebException e)
            {
                NetWorkLog.Save("接收服务端数据异常：" + e.Message);
            }
            return "";
        }

        /// <summary>
        /// 获取13位时间戳
        /// </summary>
        public static String GetTimeStamp()
        {
            // Returns the current time from DateUtil.GetTimeSpan as a string, so it serializes as
            // a JSON string. GetTimeStampByLong gives the same value as a JSON number.
            return DateUtil.GetTimeSpan(DateTime.Now) + "";
        }

        /// <summary>
        /// 获取13位时间戳
        /// </summary>
        public static long GetTimeStampByLong()
        {
            return DateUtil.GetTimeSpan(DateTime.Now);
        }


        /// <summary>
        /// Maps each serial issued by car_autopay_coupon to the plate sent with it. It stays null
        /// until the first such call.
        /// </summary>
        public static Dictionary<String, ParkPlateInfo> car_autopay_couponList = null;

        /// <summary>
        /// Maps each payment serial from sweepcode_pay or car_autopay to the amount that was due
        /// now when the request was sent. It is created on the first of those calls.
        /// </summary>
        public static Dictionary<String, decimal> car_autopayList = null;
    }
}
