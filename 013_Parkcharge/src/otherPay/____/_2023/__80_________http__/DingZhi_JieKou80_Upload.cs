using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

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
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("userName", ParkConfig.ParkServer_DingZhi_JieKou80_userName);
            data.Add("passWord", ParkConfig.ParkServer_DingZhi_JieKou80_passWord);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou80_httpUrl, data, plate, ioType, indexStr);
        }
    }
}
