/*
 * Uploads entry and exit records with the lane picture to an enterprise vehicle platform, reusing
 * DingZhi_JieKou94_Upload.Post with this interface's own URL, AES key, IV and token.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2025.接口132_孟州园区上传企业车辆对接
{
    /// <summary>
    /// 孟州园区企业车辆上传：进出记录（附车道抓拍照片），加密方式与接口94相同（AES/CBC，data字段，token请求头）
    /// </summary>
    class DingZhi_JieKou132_Upload
    {
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            // The URL is used as configured with no path appended, and the reply is ignored.
            _2024.接口94_伊吾地方企业车牌数据上报.DingZhi_JieKou94_Upload.Post(" [企业车辆进出] ", ParkConfig.ParkServer_DingZhi_JieKou132_httpUrl, data,
                ParkConfig.ParkServer_DingZhi_JieKou132_aesKey, ParkConfig.ParkServer_DingZhi_JieKou132_aesIv, ParkConfig.ParkServer_DingZhi_JieKou132_token);
        }
    }
}
