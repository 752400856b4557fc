/*
 * Sends one space-count report per call. The counts from Upload_6.GetCarNumber are put into a map
 * with the park's configured details, and the whole map is serialized to JSON. The JSON is
 * encrypted and posted as the single data field of the body, and the reply is folded into
 * result_15.
 */
using Newtonsoft.Json;
using Park_charge.unit;
using Park_middleWare.config;
using Park_middleWare.other;
using Park_middleWare.other._6;
using System;
using System.Collections.Generic;

namespace Park_middleWare
{
    /// <summary>
    /// 荥阳: the park's name, place and space counts, AES-encrypted with SysUpload15_AesKey, posted to SysUpload15_HttpUrl.
    /// </summary>
    internal class Upload_15
    {
        public static void UploadCarNumber()
        {
            int[] number = Upload_6.GetCarNumber();
            Dictionary<string, object> map = new Dictionary<string, object>();
            map.Add("parkName", middleConfig.SysUpload15_ParkName);
            map.Add("longitude", middleConfig.SysUpload15_longitude);
            map.Add("latitude", middleConfig.SysUpload15_latitude);
            map.Add("totalNum", number[0]);
            map.Add("leftNum", number[1]);
            // time is a local-clock text with seconds, unlike the numeric timestamp that Quartz_16
            // sends.
            map.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Dictionary<string, object> body = new Dictionary<string, object>();
            body.Add("data", Upload_3.AesEncrypt(middleConfig.SysUpload15_AesKey, JsonConvert.SerializeObject(map), middleConfig.SysUpload15_AesKey));
            string reply = HttpUtil.PostByJson(middleConfig.SysUpload15_HttpUrl, body);
            Form_Main.uploadResult.result_15 = Upload_6.Count(Form_Main.uploadResult.result_15, reply);
        }
    }
}
