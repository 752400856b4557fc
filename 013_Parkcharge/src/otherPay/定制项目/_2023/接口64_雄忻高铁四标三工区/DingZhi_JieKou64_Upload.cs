/*
 * Sends the gate list and each vehicle record to the railway-section platform, and Section adds
 * parkId, sectionId and unionName to both. Neither payload is signed. The gate list is read from
 * the main window's lane table at the time of the call.
 */
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;
using System.Linq;

namespace Park_charge.otherPay.定制项目._2023.接口64_雄忻高铁四标三工区
{
    /// <summary>
    /// 雄忻高铁四标三工区：启动时上报门岗（车道），进出记录接收后打上 {dz64}；带工区、标段、参建单位
    /// </summary>
    class DingZhi_JieKou64_Upload
    {
        private static Dictionary<string, object> Section(Dictionary<string, object> data)
        {
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou64_parkId);
            data.Add("sectionId", ParkConfig.ParkServer_DingZhi_JieKou64_sectionId);
            data.Add("unionName", ParkConfig.ParkServer_DingZhi_JieKou64_unionName);
            return data;
        }

        /// <summary>
        /// 门岗：车道编号、名称、进出类型
        /// </summary>
        public static void UploadGate()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            // Builds one entry per lane in controlList, mapping cNumber, cName and cIOType to
            // gateId, gateName and ioType.
            data.Add("gates", ThreadHardUtil.MainWindow.controlList.Values.Select(c => new { gateId = c.cNumber, gateName = c.cName, ioType = c.cIOType }).ToList());
            DingZhiUtil.PostJson(" [门岗] ", ParkConfig.ParkServer_DingZhi_JieKou64_httpUrl + "/gate", Section(data));
        }

        /// <summary>
        /// ioType：1进场 2出场
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            // Section runs after the picture is added, so the record keys and section keys share
            // one dictionary. They must not collide, because Add throws on a duplicate.
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou64_httpUrl + "/vehicle", Section(data), plate, ioType, "{dz64}");
        }
    }
}
