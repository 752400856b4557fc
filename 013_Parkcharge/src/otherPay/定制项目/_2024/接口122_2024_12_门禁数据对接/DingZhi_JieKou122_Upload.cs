/*
 * Posts each in or out record to one URL through PostWithPicture under the {dz122} index tag.
 * DingZhiRecord.With builds the record with the configured parkCode and parkName.
 */
using Park_common.config;
using Park_common.entity.chargeSys;

namespace Park_charge.otherPay.定制项目._2024.接口122_2024_12_门禁数据对接
{
    /// <summary>
    /// 门禁数据对接（2024-12）：进出记录（附车道抓拍照片）连同车场编号与名称上报
    /// </summary>
    class DingZhi_JieKou122_Upload
    {
        public const string indexStr = "{dz122}";

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou122_httpUrl, DingZhiRecord.With(plate, ioType,
                "parkCode", ParkConfig.ParkServer_DingZhi_JieKou122_parkCode, "parkName", ParkConfig.ParkServer_DingZhi_JieKou122_parkName), plate, ioType, indexStr);
        }
    }
}
