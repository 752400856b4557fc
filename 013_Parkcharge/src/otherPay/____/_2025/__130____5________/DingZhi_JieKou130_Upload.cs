using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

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
            Upload(plate, 1, "/in");
        }

        public static void uploadOut(ParkPlateInfo plate)
        {
            Upload(plate, 2, "/out");
        }

        private static void Upload(ParkPlateInfo plate, int ioType, string path)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("parknumber", ParkConfig.ParkServer_DingZhi_JieKou130_parknumber);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou130_httpUrl + path, data, plate, ioType, indexStr);
        }
    }
}
