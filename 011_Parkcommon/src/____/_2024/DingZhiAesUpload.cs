using System.Collections.Generic;

namespace Park_manage.定制项目._2024
{
    /// <summary>
    /// 接口104、116这类台账平台的上传：车辆台账（道路运输、厂内、非道路机械）及其照片。
    /// T为具体接口的类（DingZhi_JieKou104_Upload等），每个接口有自己的会话，配置按类名里的接口号读取
    /// </summary>
    public class DingZhiAesUpload<T>
    {
        private static readonly DingZhiAesPlatform platform = new DingZhiAesPlatform(typeof(T).Name.Replace("DingZhi_JieKou", "").Replace("_Upload", ""));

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
