/*
 * Sends both the heartbeat and the records through Signed. Signed adds user, parkCode and a
 * timestamp, then MD5-signs with pwd as the last step. The heartbeat body is the free-space
 * record.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口62_淮优出行智慧停车平台接入
{
    /// <summary>
    /// 淮优出行智慧停车平台：心跳（带余位）和进出记录（接收后打上 {dz62}），以 user 标识、pwd 签名
    /// </summary>
    class DingZhi_JieKou62_Upload
    {
        private static Dictionary<string, object> Signed(Dictionary<string, object> data)
        {
            data.Add("user", ParkConfig.ParkServer_DingZhi_JieKou62_user);
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou62_parkCode);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou62_pwd));
            return data;
        }

        public static void heart()
        {
            DingZhiUtil.PostJson(" [心跳] ", ParkConfig.ParkServer_DingZhi_JieKou62_httpUrl + "/heart", Signed(DingZhiUtil.SpaceRecord()));
        }

        private static void Upload(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            // ioType 1 posts to /carIn and any other value to /carOut. The record is signed before
            // PostRecord receives it.
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou62_httpUrl + (ioType == 1 ? "/carIn" : "/carOut"), Signed(data), plate, ioType, "{dz62}");
        }

        public static void UploadCarIn(ParkPlateInfo plate) { Upload(plate, 1); }

        public static void UploadCarOut(ParkPlateInfo plate) { Upload(plate, 2); }
    }
}
