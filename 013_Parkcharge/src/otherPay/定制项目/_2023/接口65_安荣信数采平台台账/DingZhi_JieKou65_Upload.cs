/*
 * Builds the shared entry or exit record for one vehicle and adds the configured appId, parkId and
 * the current timestamp. It signs the map with the app secret and posts it through the shared
 * record sender along with the plate, the direction and the tag.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口65_安荣信数采平台台账
{
    /// <summary>
    /// 安荣信数采平台台账：进出记录以 appId+appSecret 签名提交到 httpUrl，接收后打上 {dz65}
    /// </summary>
    class DingZhi_JieKou65_Upload
    {
        /// <summary>
        /// ioType：1进场 2出场
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou65_appId);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou65_parkId);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            // Md5Sign runs before sign is added, so the signature covers only the record, appId,
            // parkId and timestamp; a field meant to be signed has to be added above this line.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou65_appSecret));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou65_httpUrl, data, plate, ioType, "{dz65}");
        }
    }
}
