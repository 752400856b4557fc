/*
 * Sends each pass as device data: the in/out record is nested under data with dataType vehicle,
 * the lane photo sits beside it, and deviceId takes the configured park id. PostRecord posts it
 * under the {dz89} tag.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2024.接口89_工地设备数据传输标准协议
{
    /// <summary>
    /// 工地设备数据传输标准协议：车辆进出作为工地门禁设备（设备编号为车场编号）的上行数据
    /// </summary>
    class DingZhi_JieKou89_Upload
    {
        public const string indexStr = "{dz89}";

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "deviceId", ParkConfig.ParkServer_DingZhi_JieKou89_parkId }, { "dataType", "vehicle" }, { "data", DingZhiUtil.InOutRecord(plate, ioType) },
                { "picture", DingZhiUtil.PassImage(plate, ioType) }
            };
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou89_httpUrl, data, plate, ioType, indexStr);
        }
    }
}
