/*
 * Posts each entry (ioType 1) or exit (ioType 2) record to the configured URL through PostRecord
 * with the {dz61} tag, after adding parkCode and the pass image. The payload carries no sign or
 * timestamp.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口61_佛山南海区车辆出入识别系统
{
    /// <summary>
    /// 佛山南海区车辆出入识别系统：进出记录（带车牌图片）提交到 httpUrl，接收后打上 {dz61}
    /// </summary>
    class DingZhi_JieKou61_Upload
    {
        private static void Upload(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou61_parkCode);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou61_httpUrl, data, plate, ioType, "{dz61}");
        }

        public static void UploadCarIn(ParkPlateInfo plate) { Upload(plate, 1); }

        public static void UploadCarOut(ParkPlateInfo plate) { Upload(plate, 2); }
    }
}
