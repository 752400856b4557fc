/*
 * Reports to the Qingdao platform: entry and exit records, a heartbeat and the lot's space state,
 * each signed with RSA. Every payload passes through Signed, which appends identity fields and a
 * timestamp and signs last, so Signed must be the final step before posting. Records go through
 * DingZhiUtil.PostRecord with the {dz36} tag, and resends from a DataTable reuse the same Upload
 * path as live records.
 */
using Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2022.接口36_青岛平台对接
{
    /// <summary>
    /// 青岛平台：进出记录（接收后打上 {dz36}）、每分钟车场状态、每10分钟心跳；以 accessID 标识，priKey 做RSA签名
    /// </summary>
    class DingZhi_JieKou36_Upload
    {
        public const string indexStr = "{dz36}";

        /// <summary>
        /// Appends accessID, parkingCode and timestamp, then signs the sorted text of the whole
        /// dictionary, so the sign also covers the caller's fields. The dictionary is changed in
        /// place and must not already hold any of these keys, because Dictionary.Add throws on a
        /// duplicate.
        /// </summary>
        private static Dictionary<string, object> Signed(Dictionary<string, object> data)
        {
            data.Add("accessID", ParkConfig.ParkServer_DingZhi_JieKou36_accessID);
            data.Add("parkingCode", ParkConfig.ParkServer_DingZhi_JieKou36_parkingCode);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhi_JieKou112_RsaEncryptUtil.Sign(DingZhiUtil.SortedText(data), ParkConfig.ParkServer_DingZhi_JieKou36_priKey));
            return data;
        }

        private static void Upload(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            // ioType 1 posts to /carIn. Any other value, not only 2, posts to /carOut.
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou36_httpUrl + (ioType == 1 ? "/carIn" : "/carOut"), Signed(data), plate, ioType, indexStr);
        }

        public static void UploadCarIn(ParkPlateInfo plate) { Upload(plate, 1); }

        public static void UploadCarOut(ParkPlateInfo plate) { Upload(plate, 2); }

        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, Upload); }

        public static void UploadHeartbeat()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou36_parkName);
            DingZhiUtil.PostJson(" [心跳] ", ParkConfig.ParkServer_DingZhi_JieKou36_httpUrl + "/heartbeat", Signed(data));
        }

        /// <summary>
        /// 车场状态：车位数
        /// </summary>
        public static void UploadParkingState()
        {
            DingZhiUtil.PostJson(" [车场状态] ", ParkConfig.ParkServer_DingZhi_JieKou36_httpUrl + "/parkingState", Signed(DingZhiUtil.SpaceRecord()));
        }
    }
}
