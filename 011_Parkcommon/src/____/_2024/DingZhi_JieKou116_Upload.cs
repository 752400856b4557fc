using Park_common.config;
using System.Collections.Generic;

namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 接口116台账平台：车辆台账（道路运输、厂内、非道路机械）及其照片的上传
    /// </summary>
    public class DingZhi_JieKou116_Upload
    {
        private static readonly DingZhiAesPlatform platform = new DingZhiAesPlatform(() => ParkConfig.ParkServer_DingZhi_JieKou116_httpUrl,
            () => ParkConfig.ParkServer_DingZhi_JieKou116_enterpriseCode, () => ParkConfig.ParkServer_DingZhi_JieKou116_appId, () => ParkConfig.ParkServer_DingZhi_JieKou116_secretKey);

        public static string UploadFile(string fileUrl, string fileName, int fileType)
        {
            return platform.UploadFile(fileUrl, fileName, fileType);
        }

        public static string UploadVehicle(Dictionary<string, object> data)
        {
            return platform.Post("/vehicle", data);
        }

        public static string UploadVehicle_InPark(Dictionary<string, object> data)
        {
            return platform.Post("/factoryVehicle", data);
        }

        public static string UploadVehicle_NonRoad(Dictionary<string, object> data)
        {
            return platform.Post("/nonRoadVehicle", data);
        }
    }
}
