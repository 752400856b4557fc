/*
 * Station-side uploads to an environmental access ledger platform: heartbeat, pre-passage check
 * and passage record. Each builds a dictionary and goes through the local Post, which logs the
 * plaintext, sends it through the inherited postData and parses the reply. Record supplies the
 * shared in/out fields plus the configured nvr, so the check and the record carry the same
 * identification.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;
using System;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2025.接口123_湖南省环保门禁台账对接
{
    /// <summary>
    /// 湖南省环保门禁台账平台在岗亭端的部分：心跳、进出前校验、进出记录。带签名的提交在 Park_manage 的同名类（后台与岗亭共用）
    /// </summary>
    class DingZhi_JieKou123_Upload : Park_manage.定制项目._2025.接口123_湖南省环保门禁台账对接.DingZhi_JieKou123_Upload
    {
        public static void heart()
        {
            Post(" [心跳] ", "/open-api/heartbeat", new Dictionary<string, object> { { "nvr", ParkConfig.ParkServer_DingZhi_JieKou123_nvr }, { "time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } });
        }

        /// <summary>
        /// 进出前校验（ioType：1进场 2出场）：平台应答成功时Code为1、data为通行状态（0允许）、Message为提示；无应答为null
        /// </summary>
        public static ResultVO UploadInOutCheck(ParkPlateInfo plate, int ioType)
        {
            // The parsed reply, which may be null, is handed straight to ToResult.
            return DingZhiRecord.ToResult(Post(" [进出校验] ", "/open-api/vehicle/check", Record(plate, ioType)));
        }

        /// <summary>
        /// 进出记录（ioType：1进场 2出场），附车道抓拍照片
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = Record(plate, ioType);
            // Only the record carries the lane picture; the check sends the fields without it.
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            Post(" [进出记录] ", "/open-api/vehicle/record", data);
        }

        private static Dictionary<string, object> Record(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("nvr", ParkConfig.ParkServer_DingZhi_JieKou123_nvr);
            return data;
        }

        private static JObject Post(string title, string url, Dictionary<string, object> data)
        {
            NetWorkLog.Save("发送湖南环保门禁平台数据：" + title + JsonConvert.SerializeObject(data));
            // postData comes from the base class and takes the data first, then the URL.
            string result = postData(data, url);
            NetWorkLog.Save("收到湖南环保门禁平台数据：" + title + result);
            return DingZhiUtil.ParseJson(result);
        }
    }
}
