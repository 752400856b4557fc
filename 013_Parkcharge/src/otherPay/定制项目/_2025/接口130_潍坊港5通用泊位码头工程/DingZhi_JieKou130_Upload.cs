/*
 * Sends entry records to /in and exit records to /out, each with the configured parknumber and the
 * lane picture and tagged with indexStr; no signing or token is involved.
 */
using Park_common.config;
using Park_common.entity.chargeSys;

namespace Park_charge.otherPay.定制项目._2025.接口130_潍坊港5通用泊位码头工程
{
    /// <summary>
    /// 潍坊港5#通用泊位码头工程：车辆进场、出场记录（附车道抓拍照片）连同车场编号上报
    /// </summary>
    class DingZhi_JieKou130_Upload
    {
        public const string indexStr = "{dz130}";

        public static void uploadIn(ParkPlateInfo plate)
        {
            // The same ioType 1 goes to both With and PostWithPicture, so the record and the
            // picture refer to the same entry.
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou130_httpUrl + "/in", DingZhiRecord.With(plate, 1, "parknumber", ParkConfig.ParkServer_DingZhi_JieKou130_parknumber), plate, 1, indexStr);
        }

        public static void uploadOut(ParkPlateInfo plate)
        {
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou130_httpUrl + "/out", DingZhiRecord.With(plate, 2, "parknumber", ParkConfig.ParkServer_DingZhi_JieKou130_parknumber), plate, 2, indexStr);
        }
    }
}
