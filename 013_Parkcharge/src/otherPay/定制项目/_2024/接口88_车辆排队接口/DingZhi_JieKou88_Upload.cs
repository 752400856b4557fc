/*
 * Notifies a queueing system of each in or out pass through PostRecord and logs the queue position
 * it sends back.
 */
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;

namespace Park_charge.otherPay.定制项目._2024.接口88_车辆排队接口
{
    /// <summary>
    /// 车辆排队：每次进出通知排队系统，系统答复车辆当前的排队名次
    /// </summary>
    class DingZhi_JieKou88_Upload
    {
        public const string indexStr = "{dz88}";

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            JObject jo = DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou88_httpUrl, DingZhiUtil.InOutRecord(plate, ioType), plate, ioType, indexStr);
            string rank = DingZhiUtil.GetValue(jo, "rank");
            // When rank comes back empty, nothing is logged.
            if (rank != "")
            {
                NetWorkLog.Save(plate.plateNumber + "|排队第" + rank + "名");
            }
        }
    }
}
