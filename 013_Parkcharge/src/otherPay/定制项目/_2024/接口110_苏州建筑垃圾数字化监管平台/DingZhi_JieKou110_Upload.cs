/*
 * Uploads each in or out record to one platform. DingZhiRecord.With builds it with appId and a
 * timestamp, Md5Sign over those fields with the appSecret adds sign, and PostWithPicture sends it
 * under the {dz110} index tag.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2024.接口110_苏州建筑垃圾数字化监管平台
{
    /// <summary>
    /// 苏州建筑垃圾数字化监管平台：出土点车辆进出记录（附车道抓拍照片），参数带应用编号与时间戳，按应用密钥签名
    /// </summary>
    class DingZhi_JieKou110_Upload
    {
        public const string indexStr = "{dz110}";

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiRecord.With(plate, ioType, "appId", ParkConfig.ParkServer_DingZhi_JieKou110_appId, "timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou110_appSecret));
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou110_httpUrl, data, plate, ioType, indexStr);
        }
    }
}
