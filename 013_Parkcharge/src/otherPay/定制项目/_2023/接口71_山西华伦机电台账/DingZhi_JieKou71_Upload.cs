/*
 * Posts one signed entry or exit record with vehicle ledger and pass image. The tag constant is
 * also used by the scheduled resend job, so live posts and resends use the same tag.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口71_山西华伦机电台账
{
    /// <summary>
    /// 山西华伦机电台账：进出记录（带车辆台账和车牌图片）以 appId+appSecret 签名提交到 httpUrl，接收后打上 {dz71}，未接收的由定时任务补传
    /// </summary>
    class DingZhi_JieKou71_Upload
    {
        /// <summary>
        /// Public so DingZhi_JieKou71_Quartz can hand the same tag to the resend routine; changing
        /// it here changes both paths.
        /// </summary>
        public const string indexStr = "{dz71}";

        /// <summary>
        /// ioType：1进场 2出场
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou71_appId);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou71_appSecret));
            // vehicle and picture are added after signing, so the sign covers the record, appId
            // and timestamp but not these two fields.
            data.Add("vehicle", plate.parameterInfo);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou71_httpUrl, data, plate, ioType, indexStr);
        }
    }
}
