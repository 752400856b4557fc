/*
 * Exchanges entry/exit records, cloud fee deduction and heartbeats with one park platform. Every
 * request goes through Post, which signs the dictionary with the park key and sends it to the
 * configured URL plus a method name. Success means code 0 or 200: an accepted record is marked
 * with indexStr, and an accepted deduction is saved as a platform payment. The DataTable overload
 * resends records by reusing the single-record upload.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;

namespace Park_charge.otherPay.定制项目.接口1_高新区接口
{
    /// <summary>
    /// 高新区停车场接口：进出记录、云端扣费、心跳，JSON提交到 ParkServer_DingZhi_JieKou1_Url 下的各方法，以车场编号和密钥签名
    /// </summary>
    class DingZhi_JieKou1_Upload
    {
        //上传记录的标记（与补传查询的 {JK1} 一致）
        public const string indexStr = "{JK1}";

        /// <summary>
        /// Base fields for payCharge and heartBeat. The record upload adds the same two fields
        /// itself onto the record dictionary.
        /// </summary>
        private static Dictionary<string, object> NewData()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou1_parkCode);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            return data;
        }

        private static Newtonsoft.Json.Linq.JObject Post(string title, string method, Dictionary<string, object> data)
        {
            // The signature is computed before sign is added, over every field the caller
            // supplied.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou1_parkKey));
            return DingZhiUtil.PostJson(" [" + title + "] ", ParkConfig.ParkServer_DingZhi_JieKou1_Url + method, data);
        }

        /// <summary>
        /// 上传进出记录，ioType：1进场 2出场；平台接收后打上标记
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou1_parkCode);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            // Marking only on success leaves rejected or unanswered records unmarked.
            if (DingZhiUtil.IsValue(Post(ioType == 1 ? "入场记录" : "出场记录", "uploadInOut", data), "code", "0", "200"))
            {
                DingZhiUtil.SetUploaded(plate, ioType, indexStr);
            }
        }

        /// <summary>
        /// 补传未打标记的进出记录
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, UploadInOutData); }

        /// <summary>
        /// 出场时请平台扣除停车费，扣费成功记为云端预缴并通知主界面
        /// </summary>
        public static void UploadPayCharge(ParkPlateInfo plate)
        {
            // Runs on a worker task, so the caller does not wait for the platform. The plate's
            // fields are read when the task runs, not when this method is called.
            Task.Factory.StartNew(() =>
            {
                Dictionary<string, object> data = NewData();
                data.Add("plateNumber", plate.plateNumber);
                data.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                data.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                data.Add("parkMinutes", plate.parkHourMinutes);
                // Rounded to two decimals for sending, so 12.3456 becomes 12.35. SavePlatformPay
                // below gets the unrounded nowPayMoney.
                data.Add("payMoney", Math.Round(plate.nowPayMoney, 2));
                if (DingZhiUtil.IsValue(Post("云端扣费", "payCharge", data), "code", "0", "200"))
                {
                    DingZhiUtil.SavePlatformPay(plate, plate.nowPayMoney, "云端自动扣费");
                }
            });
        }

        /// <summary>
        /// 心跳
        /// </summary>
        public static void UploadHeartBeat() { Post("心跳", "heartBeat", NewData()); }
    }
}
