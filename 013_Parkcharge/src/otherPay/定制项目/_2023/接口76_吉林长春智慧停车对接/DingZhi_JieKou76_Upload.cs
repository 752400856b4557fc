/*
 * Uses one static token, refreshed by GetApiToken, for every call. Heartbeat and space counts go
 * through Post, which adds the park id and posts JSON to httpUrl plus a path. In/out records add
 * park id and pass image and go through the shared record sender on /inOut with the same token.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口76_吉林长春智慧停车对接
{
    /// <summary>
    /// 吉林长春智慧停车：appId+appSecret 取令牌，心跳、车位（空余车位刷新时）和进出记录（接收后打上 {dz76}）
    /// </summary>
    class DingZhi_JieKou76_Upload
    {
        /// <summary>
        /// The config values are lambdas, so they are read when DingZhiToken calls them rather than
        /// when this field is initialised.
        /// </summary>
        private static readonly DingZhiToken token = new DingZhiToken(() => ParkConfig.ParkServer_DingZhi_JieKou76_httpUrl + "/token", () => ParkConfig.ParkServer_DingZhi_JieKou76_appId, () => ParkConfig.ParkServer_DingZhi_JieKou76_appSecret);

        public static void GetApiToken() { token.Refresh(); }

        private static void Post(string title, string method, Dictionary<string, object> data)
        {
            // Adds to the caller's map, so the heartbeat, which passes a new empty map, sends a
            // body holding only parkId.
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou76_parkId);
            DingZhiUtil.PostJson(" [" + title + "] ", ParkConfig.ParkServer_DingZhi_JieKou76_httpUrl + method, data, token.Value);
        }

        public static void UploadHeart() { Post("心跳", "/heart", new Dictionary<string, object>()); }

        public static void UploadSpaceNum() { Post("车位", "/space", DingZhiUtil.SpaceRecord()); }

        /// <summary>
        /// ioType：1进场 2出场
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou76_parkId);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou76_httpUrl + "/inOut", data, plate, ioType, "{dz76}", token.Value);
        }
    }
}
