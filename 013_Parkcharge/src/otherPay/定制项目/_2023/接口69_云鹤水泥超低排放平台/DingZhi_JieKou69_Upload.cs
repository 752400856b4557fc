/*
 * Sends one entry or exit record carrying the park id, the plate's parameterInfo as vehicle and
 * the pass image through the shared record sender, with no signing step.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口69_云鹤水泥超低排放平台
{
    /// <summary>
    /// 云鹤水泥超低排放平台：进出记录带车辆台账（排放阶段、燃料种类等）和车牌图片，接收后打上 {dz69}
    /// </summary>
    class DingZhi_JieKou69_Upload
    {
        /// <summary>
        /// ioType：1进场 2出场
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            // No appId, timestamp or sign is added, so the only extra fields on top of the record
            // are parkId, vehicle and picture.
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou69_parkId);
            data.Add("vehicle", plate.parameterInfo);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou69_httpUrl, data, plate, ioType, "{dz69}");
        }
    }
}
