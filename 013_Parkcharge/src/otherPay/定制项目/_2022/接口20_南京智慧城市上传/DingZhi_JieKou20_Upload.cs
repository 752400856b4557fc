/*
 * Posts each entry or exit record with app id, park id, a reUpload flag and the pass image,
 * MD5-signed with the app key. Live callers choose reUpload. The resend path always sends 1 and
 * wraps Upload in a lambda to fit the two-argument callback that Resend takes.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2022.接口20_南京智慧城市上传
{
    /// <summary>
    /// 南京智慧城市：进出记录提交到 httpUrl，appId+appKey 签名，接收后打上 {dz20}；reUpload：0实时 1补传
    /// </summary>
    class DingZhi_JieKou20_Upload
    {
        public const string indexStr = "{dz20}";

        private static void Upload(ParkPlateInfo plate, int ioType, int reUpload)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou20_appId);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou20_parkId);
            // reUpload is passed straight through, and nothing here limits it to 0 or 1.
            data.Add("reUpload", reUpload);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            // The picture is added before this line, so the sign covers the image data too.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou20_appKey));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou20_httpUrl, data, plate, ioType, indexStr);
        }

        public static void UploadCarIn(ParkPlateInfo plate, int reUpload) { Upload(plate, 1, reUpload); }

        public static void UploadCarOut(ParkPlateInfo plate, int reUpload) { Upload(plate, 2, reUpload); }

        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, (plate, ioType) => Upload(plate, ioType, 1)); }
    }
}
