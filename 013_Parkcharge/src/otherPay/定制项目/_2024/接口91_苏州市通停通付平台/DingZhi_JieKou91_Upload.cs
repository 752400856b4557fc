/*
 * Works with one payment platform. login stores a token in a static field, and every request then
 * goes through Post, which adds appKey, parkId, a timestamp and an Md5 sign, and sends the token.
 * At exit a caller can use getDeparturePayInfo to check whether the plate has password-free
 * payment, then applyPayment to charge it. Successful charges are saved locally as platform
 * prepayments, and uploadCheckRecord reports the day's charges back.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Park_charge.otherPay.定制项目._2024.接口91_苏州市通停通付平台
{
    /// <summary>
    /// 苏州市通停通付平台：登录取token；入场、车位、心跳上报；出场时查询车辆是否开通免密支付并申请扣款；
    /// 每晚上报当天免密扣款的对账记录。参数带appKey与时间戳，按appSercet签名
    /// </summary>
    class DingZhi_JieKou91_Upload
    {
        /// <summary>
        /// Shared by every request, login included, which therefore sends the old or empty token.
        /// </summary>
        private static string token = "";

        public static void init()
        {
            // Clears the token, so requests send an empty one until login succeeds again.
            token = "";
        }

        /// <summary>
        /// 以账号、密码登录，取得后续请求带的token
        /// </summary>
        public static void login()
        {
            JObject jo = Post(" [登录] ", "/api/login", new Dictionary<string, object> { { "user", ParkConfig.ParkServer_DingZhi_JieKou91_user }, { "pwd", ParkConfig.ParkServer_DingZhi_JieKou91_pwd } });
            JObject data = jo == null ? null : jo["data"] as JObject;
            // The token is taken only from data.token; a reply without it leaves the current token
            // unchanged.
            if (data != null && data["token"] != null)
            {
                token = data.Value<string>("token");
            }
        }

        public static void UploadHeart()
        {
            Post(" [心跳] ", "/api/heart", new Dictionary<string, object> { { "parkName", ParkConfig.ParkServer_DingZhi_JieKou91_parkName } });
        }

        public static void UploadSpaceNumber()
        {
            Post(" [车位数] ", "/api/park/space", DingZhiUtil.SpaceRecord());
        }

        public static void UploadInData(ParkPlateInfo plate)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, 1);
            data.Add("picture", DingZhiUtil.PassImage(plate, 1));
            Post(" [入场记录] ", "/api/park/in", data);
        }

        /// <summary>
        /// 出场前查询车辆是否开通了免密支付
        /// </summary>
        public static bool getDeparturePayInfo(ParkPlateInfo plate)
        {
            JObject jo = Post(" [免密支付查询] ", "/api/pay/query", new Dictionary<string, object> { { "plateNumber", plate.plateNumber }, { "plateColor", plate.plateColor } });
            JObject data = jo == null ? null : jo["data"] as JObject;
            // True only when the reply counts as success and data.signed is the string "1"; no
            // reply gives false.
            return Success(jo) && data != null && "1".Equals(data.Value<string>("signed"));
        }

        /// <summary>
        /// 出场申请免密扣款（本次应付金额）；扣款成功时记为平台预缴并返回true
        /// </summary>
        public static bool applyPayment(ParkPlateInfo plate)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, 2);
            // The amount is sent rounded to two places (8.456 goes as 8.46), while SavePlatformPay
            // below records the unrounded nowPayMoney.
            data.Add("payMoney", Math.Round(plate.nowPayMoney, 2));
            JObject jo = Post(" [免密扣款] ", "/api/pay/apply", data);
            if (!Success(jo))
            {
                return false;
            }
            // Runs only after a successful reply, so a failed or missing answer saves nothing
            // locally.
            DingZhiUtil.SavePlatformPay(plate, plate.nowPayMoney, "苏州通停通付免密支付");
            return true;
        }

        /// <summary>
        /// 查询免密扣款订单的结果（扣款失败、退款）
        /// </summary>
        public static void queryOrders()
        {
            // Only today's date is sent, and the reply is not used here.
            Post(" [订单查询] ", "/api/pay/orders", new Dictionary<string, object> { { "date", DateTime.Now.ToString("yyyy-MM-dd") } });
        }

        /// <summary>
        /// 当天免密扣款（预缴类型3）的对账记录
        /// </summary>
        public static void uploadCheckRecord()
        {
            DataTable dt = DBHelper.ExecuteDataTable(CommandType.Text, "select plateNumber,prePayMoney,ChargeTime,orderNumber from Sys_Park_OutParkRecords_PayDetails where prepayType=3 and ChargeTime>=@day",
                new SqlParameter("@day", DateTime.Today));
            List<Dictionary<string, object>> list = new List<Dictionary<string, object>>();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    list.Add(new Dictionary<string, object> { { "plateNumber", row["plateNumber"].ToString() }, { "payMoney", row["prePayMoney"].ToString() },
                        { "payTime", row["ChargeTime"].ToString() }, { "orderNo", row["orderNumber"].ToString() } });
                }
            }
            // records is a JSON string inside the JSON body, not a nested array; with no rows,
            // count is 0 and records is "[]".
            Post(" [对账记录] ", "/api/pay/check", new Dictionary<string, object> { { "date", DateTime.Now.ToString("yyyy-MM-dd") }, { "count", list.Count }, { "records", Newtonsoft.Json.JsonConvert.SerializeObject(list) } });
        }

        private static bool Success(JObject jo)
        {
            return DingZhiUtil.IsValue(jo, "code", "0", "200");
        }

        private static JObject Post(string title, string path, Dictionary<string, object> data)
        {
            // Adds to the caller's dictionary, so each call needs a new one; sign comes last and
            // covers the other fields.
            data.Add("appKey", ParkConfig.ParkServer_DingZhi_JieKou91_appKey);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou91_parkId);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou91_appSercet));
            return DingZhiUtil.PostJson(title, ParkConfig.ParkServer_DingZhi_JieKou91_httpUrl + path, data, token);
        }
    }
}
