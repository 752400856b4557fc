/*
 * Talks to the platform using one static DingZhiToken built from config lookups; GetApiToken
 * refreshes it, and every post passes token.Value. Post adds the park id and sends a titled JSON
 * call to httpUrl plus a path. In/out records go through the shared record sender on /inOut, and
 * the two space methods send the whole-park counts and a per-area list.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Park_charge.otherPay.定制项目._2023.接口70_广州增城智慧停车对接
{
    /// <summary>
    /// 广州增城智慧停车：appId+appSecret 取令牌，进出记录接收后打上 {dz70}，空余车位刷新时报全场和各区域车位
    /// </summary>
    class DingZhi_JieKou70_Upload
    {
        /// <summary>
        /// URL, appId and appSecret are passed as lambdas, not values, so they are read whenever
        /// DingZhiToken invokes them rather than fixed when this static field is initialised.
        /// </summary>
        private static readonly DingZhiToken token = new DingZhiToken(() => ParkConfig.ParkServer_DingZhi_JieKou70_httpUrl + "/token", () => ParkConfig.ParkServer_DingZhi_JieKou70_appId, () => ParkConfig.ParkServer_DingZhi_JieKou70_appSecret);

        public static void GetApiToken() { token.Refresh(); }

        private static void Post(string title, string method, Dictionary<string, object> data)
        {
            // Post adds to the caller's map, so a map that already holds parkId throws on the
            // duplicate key.
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou70_parkId);
            DingZhiUtil.PostJson(" [" + title + "] ", ParkConfig.ParkServer_DingZhi_JieKou70_httpUrl + method, data, token.Value);
        }

        /// <summary>
        /// ioType：1进场 2出场
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou70_parkId);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            // Uses the same token as the space calls, read at send time.
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou70_httpUrl + "/inOut", data, plate, ioType, "{dz70}", token.Value);
        }

        /// <summary>
        /// 全场车位
        /// </summary>
        public static void UploadAllSpaceNum()
        {
            Post("全场车位", "/space/all", DingZhiUtil.SpaceRecord());
        }

        /// <summary>
        /// 各区域车位：区域编号、名称、总车位、剩余车位
        /// </summary>
        public static void UploadSpaceNum()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            // Builds one entry per value in parkAreasList. A negative RemainCount is clamped, so
            // -3 is sent as freeSpace 0.
            data.Add("areas", Form_Main.parkAreasList.Values.Select(a => new { areaId = a.id, areaName = a.parkName, totalSpace = a.allTotalCount, freeSpace = Math.Max(a.RemainCount, 0) }).ToList());
            Post("区域车位", "/space/area", data);
        }
    }
}
