/*
 * Posts one signed entry or exit record with vehicle ledger and pass image, then hands it to the
 * shared record sender. Unlike the app-id platforms, it signs with a single appKey and sends no
 * app id.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口75_烟台运宇超低平台门禁系统
{
    /// <summary>
    /// 烟台运宇超低排放平台门禁：进出记录（带车辆台账、车牌图片）以 appKey 签名提交到 httpUrl，接收后打上 {dz75}，未接收的由定时任务补传
    /// </summary>
    class DingZhi_JieKou75_Upload
    {
        /// <summary>
        /// Shared with DingZhi_JieKou75_Quartz so that resends carry the same tag as live posts.
        /// </summary>
        public const string indexStr = "{dz75}";

        /// <summary>
        /// ioType：1进场 2出场
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou75_appKey));
            // vehicle and picture are added after signing, so they fall outside the signed fields,
            // which are the record and timestamp.
            data.Add("vehicle", plate.parameterInfo);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou75_httpUrl, data, plate, ioType, indexStr);
        }
    }
}
