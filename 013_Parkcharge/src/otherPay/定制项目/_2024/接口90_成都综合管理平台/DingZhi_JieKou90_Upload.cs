/*
 * Sends in/out records and space counts to one platform, each passed through Signed, which appends
 * parkId, serverId and a timestamp, then an Md5 sign with serverKey. Records go through
 * PostWithPicture to /park/record. A DataTable overload lets a resend job push stored records
 * through DingZhiUtil.Resend.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2024.接口90_成都综合管理平台
{
    /// <summary>
    /// 成都综合管理平台：进出记录（失败的由补传任务重传）与车位数，参数带服务编号，按服务密钥签名
    /// </summary>
    class DingZhi_JieKou90_Upload
    {
        public const string indexStr = "{dz90}";

        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = Signed(DingZhiUtil.InOutRecord(plate, ioType));
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou90_httpUrl + "/park/record", data, plate, ioType, indexStr);
        }

        /// <summary>
        /// 补传：未打标记的进场（type 1）或出场记录
        /// </summary>
        public static void UploadInOutData(DataTable dataTable, int type)
        {
            // type tells whether the rows are entry (1) or exit records; the UploadInOutData
            // method group is given to Resend as the action for them.
            DingZhiUtil.Resend(dataTable, type, UploadInOutData);
        }

        public static void UploadSpaceNumber()
        {
            Dictionary<string, object> data = Signed(DingZhiUtil.SpaceRecord());
            DingZhiUtil.PostJson(" [上报车位数] ", ParkConfig.ParkServer_DingZhi_JieKou90_httpUrl + "/park/space", data);
        }

        private static Dictionary<string, object> Signed(Dictionary<string, object> data)
        {
            // Adds to and returns the caller's dictionary; sign is added last, so it covers the
            // other fields but not itself.
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou90_parkId);
            data.Add("serverId", ParkConfig.ParkServer_DingZhi_JieKou90_serverId);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou90_serverKey));
            return data;
        }
    }
}
