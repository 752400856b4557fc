/*
 * Sends one unsigned entry or exit record to the configured URL through the shared record sender,
 * extended with the plate's card number, person name and authorisation type text.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口73_一卡通与金门来门禁
{
    /// <summary>
    /// 一卡通与门禁：进出记录（带车主、卡号）提交到 httpUrl，接收后打上 {dz73}
    /// </summary>
    class DingZhi_JieKou73_Upload
    {
        /// <summary>
        /// ioType：1进场 2出场
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            // Values come straight from plate, and a null field is added as null rather than
            // skipped.
            data.Add("cardNumber", plate.cardNumber);
            data.Add("personName", plate.personName);
            data.Add("authType", plate.authTypeStr);
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou73_httpUrl, data, plate, ioType, "{dz73}");
        }
    }
}
