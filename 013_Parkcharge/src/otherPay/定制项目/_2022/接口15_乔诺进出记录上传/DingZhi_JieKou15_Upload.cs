/*
 * Posts a signed entry or exit record, then sends the plate image as a separate request. The
 * record gets parkId, unit, an image address and a timestamp before the MD5 sign is computed over
 * the dictionary as it stands. The image request is unsigned and goes out only when an image
 * exists and a second address is configured.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2022.接口15_乔诺进出记录上传
{
    /// <summary>
    /// 乔诺出入识别：进出记录提交到 httpUrl（图片地址为 imgUrl+图片名），车牌图片base64另交 httpUrl2；以 key 签名，接收后打上 {dz15}
    /// </summary>
    class DingZhi_JieKou15_Upload
    {
        public const string indexStr = "{dz15}";

        /// <summary>
        /// ioType：1进场 2出场
        /// </summary>
        public static void UploadCarInOut(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou15_parkId);
            data.Add("unit", ParkConfig.ParkServer_DingZhi_JieKou15_unit);
            // Entry (ioType 1) uses the in-park image name and any other ioType uses the out-park
            // one, appended to the configured prefix.
            data.Add("imgUrl", ParkConfig.ParkServer_DingZhi_JieKou15_imgUrl + (ioType == 1 ? plate.InParkControlImageNameCopy : plate.OutParkControlImageNameCopy));
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            // sign has to be added last because it is computed from the entries already present,
            // so a field added after this line would not be covered.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou15_key));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou15_httpUrl, data, plate, ioType, indexStr);

            string picture = DingZhiUtil.PassImage(plate, ioType);
            if (!string.IsNullOrEmpty(picture) && !string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou15_httpUrl2))
            {
                Dictionary<string, object> image = new Dictionary<string, object>();
                image.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou15_parkId);
                image.Add("orderNo", plate.parkInOutOrder);
                image.Add("inOutType", ioType);
                image.Add("picture", picture);
                // The PostJson result is discarded, so the image outcome has no effect on the
                // record's tag.
                DingZhiUtil.PostJson(" [车牌图片] ", ParkConfig.ParkServer_DingZhi_JieKou15_httpUrl2, image);
            }
        }

        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, UploadCarInOut); }
    }
}
