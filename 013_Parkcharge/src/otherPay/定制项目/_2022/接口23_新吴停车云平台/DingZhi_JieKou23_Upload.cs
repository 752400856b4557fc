/*
 * Connects to one cloud platform through endpoints under a base address. /parkInfo receives the
 * park name with space counts, /heartBeat receives space counts, and /carIn or /carOut receive
 * records with the pass image. All bodies pass through Signed. Only the records go through
 * PostRecord with the tag; the rest use PostJson and discard the reply.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2022.接口23_新吴停车云平台
{
    /// <summary>
    /// 新吴停车云平台：启动时上报车场信息，定时心跳（带余位），进出记录接收后打上 {dz23}；以车场编号和 key 签名
    /// </summary>
    class DingZhi_JieKou23_Upload
    {
        public const string indexStr = "{dz23}";

        /// <summary>
        /// Changes and returns the caller's dictionary. sign goes last so that park id and
        /// timestamp are included in it. A second call on the same dictionary would throw on
        /// duplicate keys.
        /// </summary>
        private static Dictionary<string, object> Signed(Dictionary<string, object> data)
        {
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou23_parkId);
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou23_key));
            return data;
        }

        /// <summary>
        /// 上报车场信息（车场名称、车位数）
        /// </summary>
        public static void init()
        {
            Dictionary<string, object> data = DingZhiUtil.SpaceRecord();
            data.Add("parkName", ParkConfig.parkName);
            DingZhiUtil.PostJson(" [车场信息] ", ParkConfig.ParkServer_DingZhi_JieKou23_httpUrl + "/parkInfo", Signed(data));
        }

        public static void heartBeat()
        {
            DingZhiUtil.PostJson(" [心跳] ", ParkConfig.ParkServer_DingZhi_JieKou23_httpUrl + "/heartBeat", Signed(DingZhiUtil.SpaceRecord()));
        }

        private static void Upload(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            // Any ioType other than 1 is sent to /carOut.
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou23_httpUrl + (ioType == 1 ? "/carIn" : "/carOut"), Signed(data), plate, ioType, indexStr);
        }

        public static void UploadCarIn(ParkPlateInfo plate) { Upload(plate, 1); }

        public static void UploadCarOut(ParkPlateInfo plate) { Upload(plate, 2); }

        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, Upload); }
    }
}
