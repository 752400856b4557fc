using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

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
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou107_appId);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou107_parkId);
            data.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou107_parkName);
            data.Add("parkAddress", ParkConfig.ParkServer_DingZhi_JieKou107_parkAddress);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou107_httpUrl, data, plate, ioType, indexStr);
        }
    }
}
