/*
 * Pushes heartbeat, lane list, space counts and entry/exit records to a cloud parking platform.
 * Every call goes through Post, which appends the common fields accessId, timestamp, nonce,
 * version, signType and parkCode. It then signs the result with DingZhi_JieKou124_Sign and posts
 * to /access/v2/api/ followed by the method name. Replies are not returned to callers.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using Park_manage.定制项目._2025.接口124_海康孝感智慧停车云平台对接;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2025.接口124_海康孝感智慧停车云平台对接
{
    /// <summary>
    /// 海康孝感智慧停车云平台：心跳、通道、车位与进离场（/access/v2/api/...）；参数带接入编号、毫秒时间戳、随机数、版本与车场编号，
    /// 以 DingZhi_JieKou124_Sign（SHA256，与接口16相同）签名
    /// </summary>
    class DingZhi_JieKou124_Upload
    {
        public static void heart()
        {
            Post(" [心跳] ", "heartbeat", new Dictionary<string, object>());
        }

        public static void uploadChannels()
        {
            // Only lanes with cCameraState below 3 are sent, in cNumber order.
            DataTable dt = DBHelper.ExecuteDataTable("select cNumber,cName,cIOType from V_Park_Control where cCameraState<3 order by cNumber");
            List<Dictionary<string, object>> channels = new List<Dictionary<string, object>>();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    channels.Add(new Dictionary<string, object> { { "channelCode", row["cNumber"].ToString() }, { "channelName", row["cName"].ToString() }, { "channelType", row["cIOType"].ToString() } });
                }
            }
            // The list is serialized into a JSON string, so channels is signed and sent as one
            // string value rather than as a nested array.
            Post(" [通道信息上传] ", "channelInfo", new Dictionary<string, object> { { "channels", Newtonsoft.Json.JsonConvert.SerializeObject(channels) } });
        }

        public static void UploadSpace()
        {
            Post(" [车位信息上传] ", "parkSpace", DingZhiUtil.SpaceRecord());
        }

        public static void passIn(ParkPlateInfo plate)
        {
            Post(" [入场记录] ", "passIn", DingZhiUtil.InOutRecord(plate, 1));
        }

        public static void passOut(ParkPlateInfo plate)
        {
            Post(" [离场记录] ", "passOut", DingZhiUtil.InOutRecord(plate, 2));
        }

        private static void Post(string title, string api, Dictionary<string, object> data)
        {
            data.Add("accessId", ParkConfig.ParkServer_DingZhi_JieKou124_accessId);
            // This is GetTimeSpan's value multiplied by 1000; the other interfaces here send it
            // unscaled.
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now) * 1000);
            data.Add("nonce", RandomUtil.GenerateRandomNumber(10));
            data.Add("version", "1.0");
            data.Add("signType", "SHA256");
            data.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou124_parkCode);
            // sign is added last, so every field above, including nonce and timestamp, is part of
            // the signed data.
            data.Add("sign", DingZhi_JieKou124_Sign.CreateSign(data, ParkConfig.ParkServer_DingZhi_JieKou124_secret));
            DingZhiUtil.PostJson(title, ParkConfig.ParkServer_DingZhi_JieKou124_httpUrl + "/access/v2/api/" + api, data);
        }
    }
}
