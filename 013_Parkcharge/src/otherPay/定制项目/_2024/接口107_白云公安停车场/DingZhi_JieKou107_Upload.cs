/*
 * Posts each in or out record to the configured URL through PostWithPicture under the {dz107}
 * index tag. DingZhiRecord.With builds the record from the plate and direction plus the appId,
 * parkId, parkName and parkAddress pairs given here.
 */
using Park_common.config;
using Park_common.entity.chargeSys;

namespace Park_charge.otherPay.定制项目._2024.接口107_白云公安停车场
{
    /// <summary>
    /// 白云公安停车场：进出记录（附车道抓拍照片）连同车场编号、名称与地址上报
    /// </summary>
    class DingZhi_JieKou107_Upload
    {
        public const string indexStr = "{dz107}";

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou107_httpUrl, DingZhiRecord.With(plate, ioType,
                "appId", ParkConfig.ParkServer_DingZhi_JieKou107_appId, "parkId", ParkConfig.ParkServer_DingZhi_JieKou107_parkId,
                "parkName", ParkConfig.ParkServer_DingZhi_JieKou107_parkName, "parkAddress", ParkConfig.ParkServer_DingZhi_JieKou107_parkAddress), plate, ioType, indexStr);
        }
    }
}
