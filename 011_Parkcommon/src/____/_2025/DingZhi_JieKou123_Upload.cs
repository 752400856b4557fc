using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.unit;
using Park_common.logs;
using Park_manage.定制项目._2024;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Park_manage.定制项目._2025.接口123_湖南省环保门禁台账对接
{
    /// <summary>
    /// 接口123平台（open-api）：请求头带appKey、时间戳和签名 MD5(appKey+timestamp+appSecret)
    /// </summary>
    public class DingZhi_JieKou123_Upload
    {
        /// <summary>
        /// 以JSON提交到平台的相对地址url
        /// </summary>
        public static string postData(Dictionary<string, object> data, string url)
        {
            return DingZhiHttp.PostJson(ParkConfig.ParkServer_DingZhi_JieKou123_httpUrl + url, JsonConvert.SerializeObject(data), Headers());
        }

        /// <summary>
        /// 表单上传文件到平台的相对地址url，data为其余表单字段
        /// </summary>
        public static string HttpUploadFile(string url, string fileUrl, string fileName, Dictionary<string, object> data, Encoding encoding)
        {
            return DingZhiHttp.Upload(ParkConfig.ParkServer_DingZhi_JieKou123_httpUrl + url, fileUrl, fileName, data, encoding, Headers());
        }

        /// <summary>
        /// 心跳
        /// </summary>
        public static void heart()
        {
            Log.Debug("收到湖南环保门禁平台数据：[心跳]" + postData(new Dictionary<string, object> { { "nvr", ParkConfig.ParkServer_DingZhi_JieKou123_nvr }, { "time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") } }, "/open-api/heartbeat"));
        }

        /// <summary>
        /// 进出前校验（ioType：1进场 2出场）：平台应答成功时Code为1、data为通行状态（0允许）、Message为提示；无应答为null
        /// </summary>
        public static ResultVO UploadInOutCheck(ParkPlateInfo plate, int ioType)
        {
            JObject obj = Parse(postData(Record(plate, ioType, false), "/open-api/vehicle/check"));
            if (obj == null)
            {
                return null;
            }
            ResultVO result = new ResultVO();
            result.Code = "200".Equals(obj.Value<string>("code")) ? 1 : 0;
            result.Message = obj.Value<string>("msg") ?? "";
            JObject data = obj["data"] as JObject;
            result.data = data != null ? data.Value<string>("status") : null;
            return result;
        }

        /// <summary>
        /// 车辆进出记录（ioType：1进场 2出场），附车道抓拍照片
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Log.Debug("收到湖南环保门禁平台数据：[进出记录] " + plate.plateNumber + "|" + postData(Record(plate, ioType, true), "/open-api/vehicle/record"));
        }

        private static Dictionary<string, object> Record(ParkPlateInfo plate, int ioType, bool withPicture)
        {
            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "nvr", ParkConfig.ParkServer_DingZhi_JieKou123_nvr }, { "plateNo", plate.plateNumber }, { "plateColor", plate.plateColor },
                { "direction", ioType }, { "passTime", (ioType == 1 ? plate.InParkTime : plate.OutParkTime).ToString("yyyy-MM-dd HH:mm:ss") },
                { "channelNo", (ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber).ToString() }
            };
            if (withPicture)
            {
                data.Add("picture", DingZhiHttp.ImageBase64(ParkConfig.ParkImgUrl + (ioType == 1 ? plate.InParkControlImageName : plate.OutParkControlImageName)));
            }
            return data;
        }

        private static JObject Parse(string result)
        {
            try
            {
                return JObject.Parse(result);
            }
            catch (Exception ex)
            {
                Log.Debug("解析返回数据异常：" + ex.Message + "||数据：" + result);
                return null;
            }
        }

        private static string[] Headers()
        {
            string timestamp = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds).ToString();
            using (MD5 md5 = MD5.Create())
            {
                string sign = string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(ParkConfig.ParkServer_DingZhi_JieKou123_appKey + timestamp + ParkConfig.ParkServer_DingZhi_JieKou123_appSecret)).Select(b => b.ToString("x2")));
                return new[] { "appKey", ParkConfig.ParkServer_DingZhi_JieKou123_appKey, "timestamp", timestamp, "sign", sign };
            }
        }
    }
}
