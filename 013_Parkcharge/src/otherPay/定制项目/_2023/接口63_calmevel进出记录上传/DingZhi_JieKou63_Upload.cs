/*
 * Builds each entry or exit record with the pass image and posts it unsigned. A null configured
 * token is sent as an empty string rather than null.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口63_calmevel进出记录上传
{
    /// <summary>
    /// calmevel进出记录上传：以配置的令牌（auth头）提交到 httpUrl，接收后打上 {dz63}
    /// </summary>
    class DingZhi_JieKou63_Upload
    {
        /// <summary>
        /// ioType：1进场 2出场
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou63_httpUrl, data, plate, ioType, "{dz63}", ParkConfig.ParkServer_DingZhi_JieKou63_token ?? "");
        }
    }
}
