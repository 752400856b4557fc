using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2025.接口129_连云港智慧停车综合管理平台
{
    /// <summary>
    /// 连云港智慧停车综合管理平台：驶入、驶离记录（附车道抓拍照片），参数带应用编号、车场编号与时间戳，按密钥签名
    /// </summary>
    class DingZhi_JieKou129_Upload
    {
        public const string indexStr = "{dz129}";

        public static void uploadDriveInto(ParkPlateInfo plate)
        {
            Upload(plate, 1, "/api/driveInto");
        }

        public static void uploadDriveOut(ParkPlateInfo plate)
        {
            Upload(plate, 2, "/api/driveOut");
        }

        private static void Upload(ParkPlateInfo plate, int ioType, string path)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("appid", ParkConfig.ParkServer_DingZhi_JieKou129_appid);
            data.Add("parknumber", ParkConfig.ParkServer_DingZhi_JieKou129_parknumber);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou129_key));
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou129_httpUrl + path, data, plate, ioType, indexStr);
        }
    }
}
