/*
 * Routes the Cangzhou platform's live records, DataTable resends, lane list and park info through
 * CityPlatform. CityPlatform is the protocol class shared with the Xinxiang platform, here fed
 * this platform's URL, key, user and park location.
 */
using Park_charge.otherPay.定制项目._2022.接口25_河南新乡城管监管平台;
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Data;

namespace Park_charge.otherPay.定制项目._2022.接口48_河北沧州平台上报
{
    /// <summary>
    /// 河北沧州平台：与新乡城管监管平台同一协议（CityPlatform），进出记录接收后打上 {dz48}
    /// </summary>
    class DingZhi_JieKou48_Upload
    {
        /// <summary>
        /// Builds a new CityPlatform on every access, so each call reads the current ParkConfig
        /// values and no state carries over between calls.
        /// </summary>
        private static CityPlatform Platform
        {
            get
            {
                return new CityPlatform("{dz48}", ParkConfig.ParkServer_DingZhi_JieKou48_httpUrl, ParkConfig.ParkServer_DingZhi_JieKou48_signKey, ParkConfig.ParkServer_DingZhi_JieKou48_userName,
                    ParkConfig.ParkServer_DingZhi_JieKou48_parkId, ParkConfig.ParkServer_DingZhi_JieKou48_parkName, ParkConfig.ParkServer_DingZhi_JieKou48_parkAddr,
                    ParkConfig.ParkServer_DingZhi_JieKou48_parklng, ParkConfig.ParkServer_DingZhi_JieKou48_parklat);
            }
        }

        public static void UploadCarIn(ParkPlateInfo plate) { Platform.UploadCar(plate, 1, false); }

        public static void UploadCarOut(ParkPlateInfo plate) { Platform.UploadCar(plate, 2, false); }

        public static void UploadInOutData(DataTable dataTable, int type) { Platform.Resend(dataTable, type); }

        public static void UploadChannel() { Platform.UploadChannel(); }

        public static void UploadParkInfo() { Platform.UploadParkInfo(); }
    }
}
