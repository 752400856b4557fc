/*
 * Pushes entry and exit records to one platform. UploadInData and UploadOutData call the private
 * Upload with ioType 1 or 2, and the DataTable overload passes pending rows to the same Upload
 * through DingZhiUtil.Resend.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目.接口10_瑞森停车
{
    /// <summary>
    /// 瑞森停车标准推送：进场、出场记录JSON提交到 httpUrl1，appid+appsecret 签名，平台接收后打上 {dz10}
    /// </summary>
    class DingZhi_JieKou10_Upload
    {
        public const string indexStr = "{dz10}";

        private static void Upload(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("appid", ParkConfig.ParkServer_DingZhi_JieKou10_appid);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            // method gives the direction: carIn for 1 and carOut for any other value.
            data.Add("method", ioType == 1 ? "carIn" : "carOut");
            // sign is added after method, so the direction is part of the signed data.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou10_appsecret));
            // PostRecord receives indexStr, the tag for records the platform accepted.
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou10_httpUrl1, data, plate, ioType, indexStr);
        }

        public static void UploadInData(ParkPlateInfo plate) { Upload(plate, 1); }

        public static void UploadOutData(ParkPlateInfo plate) { Upload(plate, 2); }

        /// <summary>
        /// 补传未打标记的进出记录，type：1进场 2出场
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, Upload); }
    }
}
