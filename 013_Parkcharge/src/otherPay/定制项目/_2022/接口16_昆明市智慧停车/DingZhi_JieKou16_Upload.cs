/*
 * Talks to one platform through endpoints under a common base address. Records go to /carIn or
 * /carOut, heartbeats to /heartBeat and space counts to /restBerth. Every body passes through
 * Signed, which adds tenant, park and timestamp and then the sign from DingZhi_JieKou16_Sign. Only
 * records go through PostRecord with the tag; the other responses are discarded.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2022.接口16_昆明市智慧停车
{
    /// <summary>
    /// 昆明市智慧停车：进出记录、心跳、剩余泊位提交到 httpUrl 下各方法，以租户、车场编号和 key 签名（DingZhi_JieKou16_Sign），记录接收后打上 {dz16}
    /// </summary>
    class DingZhi_JieKou16_Upload
    {
        public const string indexStr = "{dz16}";

        /// <summary>
        /// Adds the identity fields and timestamp to the caller's dictionary in place and returns
        /// that same instance. sign goes in last so it covers them. Calling this twice on one
        /// dictionary would throw, because Dictionary.Add rejects duplicate keys.
        /// </summary>
        private static Dictionary<string, object> Signed(Dictionary<string, object> data)
        {
            data.Add("tenantId", ParkConfig.ParkServer_DingZhi_JieKou16_tenantId);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou16_parkId);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhi_JieKou16_Sign.CreateSign(data, ParkConfig.ParkServer_DingZhi_JieKou16_key));
            return data;
        }

        /// <summary>
        /// ioType：1进场 2出场
        /// </summary>
        public static void UploadCarInOut(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            // Any ioType other than 1 is sent to /carOut.
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou16_httpUrl + (ioType == 1 ? "/carIn" : "/carOut"), Signed(data), plate, ioType, indexStr);
        }

        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, UploadCarInOut); }

        public static void heartBeat()
        {
            // A heartbeat starts from an empty dictionary and carries only the signing fields.
            DingZhiUtil.PostJson(" [心跳] ", ParkConfig.ParkServer_DingZhi_JieKou16_httpUrl + "/heartBeat", Signed(new Dictionary<string, object>()));
        }

        /// <summary>
        /// 剩余泊位：总泊位、剩余泊位
        /// </summary>
        public static void uploadRestBerth()
        {
            DingZhiUtil.PostJson(" [剩余泊位] ", ParkConfig.ParkServer_DingZhi_JieKou16_httpUrl + "/restBerth", Signed(DingZhiUtil.SpaceRecord()));
        }
    }
}
