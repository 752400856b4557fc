/*
 * Reports each entry or exit to an environmental platform and turns the reply into a pass-decision
 * string. Separately, it pushes manual gate-open log rows. Every request goes through Post, which
 * adds a timestamp and an RSA signature over the sorted parameter text. Records are tagged here
 * after the reply is checked, not through PostRecord.
 */
using Newtonsoft.Json.Linq;
using Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Park_charge.otherPay.定制项目._2022.接口29_长沙环保平台进出上传
{
    /// <summary>
    /// 长沙环保平台：车辆进出前上报，平台返回成功才放行（记录打上 {dz29}）；手动开闸记录定时上报；请求以 priKey 做RSA签名
    /// </summary>
    class DingZhi_JieKou29_Upload
    {
        public const string indexStr = "{dz29}";

        private static JObject Post(string title, string method, Dictionary<string, object> data)
        {
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhi_JieKou112_RsaEncryptUtil.Sign(DingZhiUtil.SortedText(data), ParkConfig.ParkServer_DingZhi_JieKou29_priKey));
            return DingZhiUtil.PostJson(" [" + title + "] ", ParkConfig.ParkServer_DingZhi_JieKou29_httpUrl + method, data);
        }

        /// <summary>
        /// 上报进出（ioType：1进场 2出场），返回"成功"时放行，否则为平台给出的原因
        /// </summary>
        public static string UploadCarInOut(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            // Both directions post to /vehicle/inOut; only the log title differs. For example,
            // ioType 1 is logged as 入场上报.
            JObject jo = Post(ioType == 1 ? "入场上报" : "出场上报", "/vehicle/inOut", data);
            if (jo == null)
            {
                // When there is no reply, a refusal reason is returned instead of "成功".
                return "环保平台无应答,禁止通行";
            }
            if (!DingZhiUtil.IsValue(jo, "code", "0", "200"))
            {
                // Any code other than 0 or 200 returns the platform's msg as the reason and leaves
                // the record untagged.
                return DingZhiUtil.GetValue(jo, "msg");
            }
            DingZhiUtil.SetUploaded(plate, ioType, indexStr);
            return "成功";
        }

        /// <summary>
        /// Resend discards the returned string, so only the tag written on success has an effect
        /// there.
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, (plate, ioType) => UploadCarInOut(plate, ioType)); }

        /// <summary>
        /// 手动开闸（异常开闸）记录：每次最多10条未上报的，平台接收后置 upload_yun=1
        /// </summary>
        public static void ExceptionOpenGateUpload()
        {
            // Takes the newest ten rows first, so a backlog of more than ten is worked down
            // starting from the most recent.
            DataTable dataTable = DBHelper.ExecuteDataTable("select Top 10 * from Sys_Park_BrakeOpLog where (upload_yun=0 or upload_yun is null) order by createTime desc");
            if (dataTable == null)
            {
                return;
            }
            foreach (DataRow row in dataTable.Rows)
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("plateNumber", row["plateNumber"].ToString());
                data.Add("controlName", row["controlName"].ToString());
                data.Add("controlIOType", row["controlIOType"].ToString());
                data.Add("createName", row["createName"].ToString());
                data.Add("createTime", row["createTime"].ToString());
                data.Add("remark", row["remark"].ToString());
                if (DingZhiUtil.IsValue(Post("异常开闸", "/vehicle/exceptionOpen", data), "code", "0", "200"))
                {
                    // Only rows the platform accepts are set to upload_yun=1. Rejected rows stay
                    // at 0 or null and are selected again on the next run.
                    DBHelper.ExecuteNonQuery("update Sys_Park_BrakeOpLog set upload_yun=1 where id=@id", new SqlParameter("@id", row["id"]));
                }
                DateUtil.Delay(200);
            }
        }
    }
}
