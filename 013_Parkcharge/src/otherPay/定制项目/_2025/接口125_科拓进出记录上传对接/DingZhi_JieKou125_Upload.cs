/*
 * Uploads a single entry or exit record to one platform. The record is built with appId, parkId
 * and a timestamp, signed with the configured key, then sent with the lane picture and tagged with
 * indexStr.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2025.接口125_科拓进出记录上传对接
{
    /// <summary>
    /// 科拓进出记录上传：参数带应用编号、车场编号与时间戳，按密钥签名，附车道抓拍照片
    /// </summary>
    class DingZhi_JieKou125_Upload
    {
        public const string indexStr = "{dz125}";

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiRecord.With(plate, ioType, "appId", ParkConfig.ParkServer_DingZhi_JieKou125_appId, "parkId", ParkConfig.ParkServer_DingZhi_JieKou125_parkId, "timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            // The signature covers only the fields present now; anything PostWithPicture attaches
            // afterwards is outside it.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou125_key));
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou125_httpUrl, data, plate, ioType, indexStr);
        }
    }
}
