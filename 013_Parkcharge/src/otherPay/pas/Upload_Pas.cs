/*
 * Sends PAS platform requests over HTTP. Post stamps each dictionary with service_name, park_id
 * and a Sign_Pas signature, serializes it, posts it to the upload URL and logs both sides.
 * UploadRows runs a SQL query, and UploadTable turns each row into a data JSON string plus opType
 * and reservedStr before calling Post, so most upload methods differ only in service name and
 * query. The plate requests build their body from PlateData. checkOpenGate signs its body itself
 * and posts to a separate URL through PostByJsonBy5s. GetImageID replies through Down_Pas instead
 * of HTTP.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.oss;
using Park_charge.otherPay.oss.entity;
using Park_charge.unit;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using Park_common.entity.unit;
using Park_common.unit;

namespace Park_charge.otherPay.pas
{
    /// <summary>
    /// PAS平台上传：报文带 service_name、park_id、reservedStr（本地记录ID）和签名，经 HTTP 上传；
    /// 平台处理结果由 MQTT 回调（Down_Pas）按 reservedStr 标记上传标识
    /// </summary>
    public class Upload_Pas
    {
        /// <summary>
        /// 发送报文，返回平台应答（失败时为空）
        /// </summary>
        internal static string Post(string service, Dictionary<string, object> jsonObj)
        {
            // Post writes into the caller's dictionary, so afterwards that dictionary also holds
            // service_name, park_id and sign.
            jsonObj["service_name"] = service;
            jsonObj["park_id"] = JaldeViaInfo.parkId;
            // The sign is computed after service_name and park_id are set, so both are covered;
            // Sign_KY skips the sign key and empty values, so signing the same dictionary again
            // gives the same result.
            jsonObj["sign"] = Sign_Pas.CreateSign(jsonObj, JaldeViaInfo.password);
            string json = JsonConvert.SerializeObject(jsonObj);
            NetWorkLog.Save("发送PAS服务端数据：[" + service + "] " + json);
            // The reply is logged and returned unparsed; callers read it through Parse.
            string result = HttpUtil.PostByJson(JaldeViaInfo.HttpUrl + "/parkServer/v1/api/uploadData", json);
            NetWorkLog.Save("接收PAS服务端数据：[" + service + "] " + result);
            return result;
        }

        /// <summary>
        /// 逐行上传查询到的记录，整行数据放在 data 中；isDel=1 的记录按删除(opType 3)上传
        /// </summary>
        internal static void UploadRows(string service, string sql, string idColumn)
        {
            // A failed query is swallowed and leaves dt null, which UploadTable treats as nothing
            // to upload.
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable(sql);
            }
            catch (Exception)
            {
            }
            UploadTable(service, dt, idColumn);
        }

        private static void UploadTable(string service, DataTable dt, string idColumn)
        {
            if (dt == null)
            {
                return;
            }
            foreach (DataRow row in dt.Rows)
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                foreach (DataColumn column in dt.Columns)
                {
                    // DBNull values become plain null before the row is serialized.
                    data[column.ColumnName] = row[column] == DBNull.Value ? null : row[column];
                }
                Dictionary<string, object> jsonObj = new Dictionary<string, object>();
                // opType is 3 only when the table has an isDel column whose text is "1"; isDel 0,
                // a null isDel or no isDel column all give 1.
                jsonObj.Add("opType", dt.Columns.Contains("isDel") && "1".Equals(row["isDel"] + "") ? 3 : 1);
                // The id column is sent as text so the platform's callback can be matched back to
                // this row.
                jsonObj.Add("reservedStr", row[idColumn] + "");
                // The row is serialized on its own and then embedded as a JSON string, so it is
                // encoded twice rather than sent as a nested object.
                jsonObj.Add("data", JsonConvert.SerializeObject(data));
                // Rows are posted one at a time, in order, and the replies are not checked here.
                Post(service, jsonObj);
            }
        }

        /// <summary>
        /// 上传入场记录
        /// </summary>
        public static void UploadCarIn(ParkPlateInfo plate)
        {
            // When the view has no row with this id, nothing is posted.
            UploadRows("inpark", "select * from V_Park_InParkRecords where id=" + plate.inParkId, "id");
        }

        /// <summary>
        /// 上传出场记录
        /// </summary>
        public static void UploadCarOut(ParkPlateInfo plate)
        {
            UploadRows("outpark", "select * from V_Park_OutParkRecords where id=" + plate.outParkId, "id");
        }

        /// <summary>
        /// 补传未上传的进出记录（type 1 入场，其他为出场）
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            UploadTable(type == 1 ? "inpark" : "outpark", dataTable, "id");
        }

        /// <summary>
        /// 上传未上传的缴费记录
        /// </summary>
        public static void UploadOutPayData()
        {
            // Takes the ten unsent records with the lowest ids, so a backlog drains ten at a time
            // over repeated calls once flags are set.
            UploadRows("outPayData", "select top 10 * from Sys_Park_OutPayRecords where upload_yun is null or upload_yun=0 order by id", "id");
        }

        public static void UploadOutPayData(long id)
        {
            UploadRows("outPayData", "select * from Sys_Park_OutPayRecords where id=" + id, "id");
        }

        public static void UploadOutPayData(string plateNumber, string parkInOutOrder)
        {
            // Single quotes are doubled so a value such as O'B stays inside the SQL literal; a
            // null plate or order is matched as empty text.
            UploadRows("outPayData", "select * from Sys_Park_OutPayRecords where plateNumber='" + (plateNumber ?? "").Replace("'", "''")
                + "' and parkInOutOrder='" + (parkInOutOrder ?? "").Replace("'", "''") + "'", "id");
        }

        /// <summary>
        /// 开闸记录（入场记录操作日志）上传
        /// </summary>
        public static void upOpPlate()
        {
            UploadRows("upload_opPlate", "select top 10 * from Sys_Park_InParkRecord_OpLog where upload_yun2 is null or upload_yun2=0 order by id", "id");
        }

        /// <summary>
        /// 黑名单车辆上传
        /// </summary>
        public static void upBlackCar()
        {
            UploadRows("upBlackCar", "select top 10 * from Sys_Park_BlackPlate where upload_yun2 is null or upload_yun2=0 order by id", "id");
        }

        /// <summary>
        /// 人工开闸记录上传
        /// </summary>
        public static void upBrakeOpLog()
        {
            UploadRows("upBrakeOpLog", "select top 10 * from Sys_Park_BrakeOpLog where upload_yun2 is null or upload_yun2=0 order by id", "id");
        }

        /// <summary>
        /// 请求平台下发访客，结果由 MQTT 的 visitor_sync 送回
        /// </summary>
        public static void upload_visitor_get()
        {
            // The body holds only the fields that Post adds.
            Post("upload_visitor_get", new Dictionary<string, object>());
        }

        /// <summary>
        /// 请求平台下发黑名单，结果由 MQTT 的 downBlackCar 送回
        /// </summary>
        public static void upload_blackcar_get()
        {
            Post("upload_blackcar_get", new Dictionary<string, object>());
        }

        /// <summary>
        /// 请求平台下发优惠，结果由 MQTT 的 freeToPlate 送回
        /// </summary>
        public static void upload_preferential_get()
        {
            Post("upload_preferential_get", new Dictionary<string, object>());
        }

        /// <summary>
        /// Common base for plate requests; reservedStr is the entry record id, so replies to entry,
        /// exit and gate checks all tie back to the entry row.
        /// </summary>
        private static Dictionary<string, object> PlateData(ParkPlateInfo plate)
        {
            Dictionary<string, object> jsonObj = new Dictionary<string, object>();
            jsonObj.Add("plateNumber", plate.plateNumber);
            jsonObj.Add("plateColor", plate.plateColor);
            jsonObj.Add("parkInOutOrder", plate.parkInOutOrder);
            // Times are formatted from the DateTime value as it is, with no time zone.
            jsonObj.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            jsonObj.Add("inChannelId", plate.InParkControlNumber);
            jsonObj.Add("reservedStr", plate.inParkId + "");
            return jsonObj;
        }

        /// <summary>
        /// 预入场上传
        /// </summary>
        public static void UploadPreCarIn(ParkPlateInfo plate)
        {
            Post("pre_inpark", PlateData(plate));
        }

        /// <summary>
        /// 预出场上传（带应缴金额，分），authCode 为扫码枪读到的付款码
        /// </summary>
        public static void UploadPreCarOut(ParkPlateInfo plate, string authCode)
        {
            Dictionary<string, object> jsonObj = PlateData(plate);
            jsonObj.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            jsonObj.Add("outChannelId", plate.OutParkControlNumber);
            // Money is sent in whole cents: it is rounded to 2 decimals, multiplied by 100, and
            // the int cast drops any remainder, so 12.5 gives 1250.
            jsonObj.Add("shouldPay", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            jsonObj.Add("authCode", authCode);
            Post("pre_outpark", jsonObj);
        }

        /// <summary>
        /// 云平台开闸确认（ioType 1 入场 2 出场）：Code 0 不需确认照常放行，1 平台拒绝开闸（Message 为原因）；
        /// 平台无应答时按 0 处理
        /// </summary>
        public static ResultVO checkOpenGate(ParkPlateInfo plate, int ioType)
        {
            // The result starts at Code 0, so an empty reply, an unparsable reply or any code
            // other than 1 lets the gate open as usual.
            ResultVO result = new ResultVO { Code = 0, Message = "" };
            Dictionary<string, object> jsonObj = PlateData(plate);
            jsonObj.Add("ioType", ioType);
            jsonObj.Add("channelId", ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber);
            // The signed body is built here instead of through Post, because Post always targets
            // the upload URL.
            jsonObj["service_name"] = "checkOpenGate";
            jsonObj["park_id"] = JaldeViaInfo.parkId;
            jsonObj["sign"] = Sign_Pas.CreateSign(jsonObj, JaldeViaInfo.password);
            string json = JsonConvert.SerializeObject(jsonObj);
            NetWorkLog.Save("发送PAS服务端数据：[开闸确认] " + json);
            string reply = HttpUtil.PostByJsonBy5s(JaldeViaInfo.HttpUrl_checkOpenGate, json);
            NetWorkLog.Save("接收PAS服务端数据：[开闸确认] " + reply);
            JObject jo = Parse(reply);
            // code is compared as text, so both 1 and "1" in the reply count as a refusal.
            if (jo != null && "1".Equals(jo.GetValue("code") + ""))
            {
                result.Code = 1;
                result.Message = jo.GetValue("msg") + "";
            }
            return result;
        }

        /// <summary>
        /// 把车辆的优惠交平台抵扣，平台应答 code 1 时返回 true
        /// </summary>
        public static bool freeToDeduction(ParkPlateInfo plate)
        {
            Dictionary<string, object> jsonObj = PlateData(plate);
            jsonObj.Add("shouldPay", (int)(Math.Round(plate.nowPayMoney, 2) * 100));
            // freeList, like data in UploadTable, travels as a JSON string inside the body.
            jsonObj.Add("freeList", JsonConvert.SerializeObject(plate.freeInfoList));
            // An empty or malformed reply returns false, the same as a refusal.
            JObject jo = Parse(Post("freeToDeduction", jsonObj));
            return jo != null && "1".Equals(jo.GetValue("code") + "");
        }

        /// <summary>
        /// 抓拍图片传到 OSS 后，把图片地址按平台下发的主题回复（notice_capture）
        /// </summary>
        public static void GetImageID(string imgUrl, string fileName, string title, string captureTime, long cNumber, int type, string reservedStr, string topic)
        {
            DateTime passTime;
            // captureTime must match yyyyMMddHHmmss exactly; anything else uses the current time
            // for the OSS upload, while the original string is still echoed as capture_time.
            if (!DateTime.TryParseExact(captureTime, "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out passTime))
            {
                passTime = DateTime.Now;
            }
            // A null image means the upload failed; the reply then carries code 0 and that
            // message, and image_id and image_url are null.
            OSSImageInfo image = OssUtil.GetImageIDByOss(JaldeViaInfo.parkId, imgUrl, fileName, "", passTime);
            Dictionary<string, object> retMap = new Dictionary<string, object>();
            retMap.Add("service_name", "notice_capture");
            retMap.Add("park_id", JaldeViaInfo.parkId);
            retMap.Add("code", image == null ? 0 : 1);
            retMap.Add("msg", image == null ? "图片上传失败" : title);
            retMap.Add("reservedStr", reservedStr);
            retMap.Add("channel_id", cNumber);
            retMap.Add("capture_time", captureTime);
            retMap.Add("type", type);
            retMap.Add("image_id", image?.imageID);
            retMap.Add("image_url", image?.httpUrl);
            // The reply is published whether or not the upload worked, so the platform always gets
            // an answer.
            Down_Pas.PublishAsync(JsonConvert.SerializeObject(retMap), topic);
        }

        private static JObject Parse(string json)
        {
            try
            {
                // Null or empty input returns null without logging; malformed JSON is logged with
                // its text and also returns null, so callers only need to test for null.
                return string.IsNullOrEmpty(json) ? null : JObject.Parse(json);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析PAS服务端数据异常：" + ex.Message + "|json=" + json);
                return null;
            }
        }
    }
}
