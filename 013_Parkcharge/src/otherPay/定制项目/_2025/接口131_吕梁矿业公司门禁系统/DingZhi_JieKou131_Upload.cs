/*
 * Uploads entry and exit records with the lane picture, orgId and czId, tagged with indexStr, to
 * the platform whose gate commands DingZhi_JieKou131_Down handles.
 */
using Park_common.config;
using Park_common.entity.chargeSys;

namespace Park_charge.otherPay.定制项目._2025.接口131_吕梁矿业公司门禁系统
{
    /// <summary>
    /// 吕梁矿业公司门禁系统的上行：进出记录（附车道抓拍照片）连同机构编号、厂站编号上报
    /// </summary>
    class DingZhi_JieKou131_Upload
    {
        public const string indexStr = "{dz131}";

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou131_httpUrl + "/api/vehicle/record", DingZhiRecord.With(plate, ioType,
                "orgId", ParkConfig.ParkServer_DingZhi_JieKou131_orgId, "czId", ParkConfig.ParkServer_DingZhi_JieKou131_czId), plate, ioType, indexStr);
        }
    }
}
