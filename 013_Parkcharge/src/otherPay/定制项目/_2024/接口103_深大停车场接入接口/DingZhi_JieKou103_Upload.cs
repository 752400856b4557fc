/*
 * Sends in/out records and space counts to one platform, and Park tags both with the configured
 * park id, name, province and city. Records go to /park/record through PostWithPicture under this
 * class's indexStr, while space counts go to /park/space as plain JSON.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2024.接口103_深大停车场接入接口
{
    /// <summary>
    /// 深大停车场接入：进出记录与车位数，参数带车场编号、名称及所在省市
    /// </summary>
    class DingZhi_JieKou103_Upload
    {
        public const string indexStr = "{dz103}";

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = Park(DingZhiUtil.InOutRecord(plate, ioType));
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou103_httpUrl + "/park/record", data, plate, ioType, indexStr);
        }

        public static void UploadSpaceNumber()
        {
            Dictionary<string, object> data = Park(DingZhiUtil.SpaceRecord());
            DingZhiUtil.PostJson(" [上报车位数] ", ParkConfig.ParkServer_DingZhi_JieKou103_httpUrl + "/park/space", data);
        }

        /// <summary>
        /// Adds to and returns the same dictionary it is given. Dictionary.Add throws if the
        /// incoming record already carries any of these four keys.
        /// </summary>
        private static Dictionary<string, object> Park(Dictionary<string, object> data)
        {
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou103_parkId);
            data.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou103_parkName);
            data.Add("provinceName", ParkConfig.ParkServer_DingZhi_JieKou103_provinceName);
            data.Add("cityName", ParkConfig.ParkServer_DingZhi_JieKou103_cityName);
            return data;
        }
    }
}
