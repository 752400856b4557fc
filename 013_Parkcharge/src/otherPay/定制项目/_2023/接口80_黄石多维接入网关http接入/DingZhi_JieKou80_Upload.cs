/*
 * Sends one entry or exit record with the configured user name and password added as extra fields.
 * The record is posted together with the pass picture through DingZhiRecord.
 */
using Park_common.config;
using Park_common.entity.chargeSys;

namespace Park_charge.otherPay.定制项目._2023.接口80_黄石多维接入网关http接入
{
    /// <summary>
    /// 黄石多维接入网关（http接入）：进出记录带账号、密码和车道抓拍照片提交到网关地址
    /// </summary>
    class DingZhi_JieKou80_Upload
    {
        public const string indexStr = "{dz80}";

        /// <summary>
        /// 进出记录（ioType：1进场 2出场）
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            // With takes the plate and direction followed by alternating key and value arguments;
            // the tag constant goes to PostWithPicture.
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou80_httpUrl, DingZhiRecord.With(plate, ioType,
                "userName", ParkConfig.ParkServer_DingZhi_JieKou80_userName, "passWord", ParkConfig.ParkServer_DingZhi_JieKou80_passWord), plate, ioType, indexStr);
        }
    }
}
