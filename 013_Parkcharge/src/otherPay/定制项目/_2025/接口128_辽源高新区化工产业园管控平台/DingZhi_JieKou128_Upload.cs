/*
 * Reports an entry or exit attempt with its lane picture to a park control platform and returns
 * the platform's verdict as a ResultVO.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2025.接口128_辽源高新区化工产业园管控平台
{
    /// <summary>
    /// 辽源高新区化工产业园管控平台：车辆进出前把进出记录（附车道抓拍照片）报给平台，由平台决定是否放行
    /// </summary>
    class DingZhi_JieKou128_Upload
    {
        /// <summary>
        /// 上报并询问放行（ioType：1进场 2出场）：平台允许时Code为1，Message为平台提示；无应答为null
        /// </summary>
        public static ResultVO UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            // Both directions go to the same configured URL; only the log title differs by ioType.
            // A missing reply reaches ToResult as null.
            return DingZhiRecord.ToResult(DingZhiUtil.PostJson(ioType == 1 ? " [入场申请] " : " [出场申请] ", ParkConfig.ParkServer_DingZhi_JieKou128_httpUrl, data));
        }
    }
}
