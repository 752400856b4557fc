/*
 * Sends one vehicle entry or exit with its snapshot to a configured URL as flat JSON in a single
 * request. The record holds the plate, the passage time, a vehicle size taken from the plate color
 * (only yellow gives "大车") and the direction, plus the image as base64. The reply is logged but
 * not checked.
 */
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;

namespace Park_charge.otherPay.定制项目._2024.接口99_2024_07_车辆数据录入接口
{
    class DingZhi_JieKou99_Upload
    {
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            //车牌入场 :  1；车牌出场:  2；
            Dictionary<String, Object> reqMap = new Dictionary<string, object>();

            // The plate number is sent under the key deviceNo.
            reqMap.Add("deviceNo", plate.plateNumber);
            // ioType 1 takes InParkTime, and any other value takes OutParkTime.
            reqMap.Add("checkTime", ioType == 1 ? plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") : plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

            //车型
            reqMap.Add("carType", plate.plateColor == "黄色" ? "大车" : "小车");

            //进出方向
            reqMap.Add("direction", ioType == 1 ? "进" : "出");

            // The image path is the stored name, or that name under ParkConfig.ParkImgUrl; when
            // neither file exists, checkImg is sent as an empty string.
            string fileUrl = "";
            string base64Str = "";
            if (ioType == 1)
            {
                fileUrl = plate.InParkControlImageName;
                if (!File.Exists(fileUrl))
                {
                    fileUrl = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                }
                if (File.Exists(fileUrl))
                {
                    base64Str = ImageUtil.GetThumImageToBase64_LimitSize(fileUrl, 300);
                    base64Str = base64Str.Replace("data:image/jpg;base64,", "");
                }
            }
            else
            {
                fileUrl = plate.OutParkControlImageName;
                if (!File.Exists(fileUrl))
                {
                    fileUrl = ParkConfig.ParkImgUrl + plate.OutParkControlImageName;
                }
                if (File.Exists(fileUrl))
                {
                    base64Str = ImageUtil.GetThumImageToBase64_LimitSize(fileUrl, 300);
                    base64Str = base64Str.Replace("data:image/jpg;base64,", "");
                }
            }

            // This copy is for the log only: base64 longer than 50 characters is cut to its first
            // 10 plus "....", and shorter strings are logged whole.
            if (!string.IsNullOrEmpty(base64Str) && base64Str.Length > 50)
            {
                reqMap.Add("checkImg", base64Str.Substring(0, 10) + "....");
            }
            else
            {
                reqMap.Add("checkImg", base64Str);
            }

            string reqParams = Newtonsoft.Json.JsonConvert.SerializeObject(reqMap);

            string sendDataStr = " [上传进出记录] ";

            string httpUrl = ParkConfig.ParkServer_DingZhi_JieKou99_httpUrl;
            NetWorkLog.Save("发送平台数据：" + sendDataStr + "|地址：" + httpUrl + "|数据：" + reqParams);

            //图片base64编码完整传输
            reqMap["checkImg"] = base64Str;

            // Serialized again with the full base64 before posting through HttpUtil.PostByJson.
            reqParams = Newtonsoft.Json.JsonConvert.SerializeObject(reqMap);

            string result = HttpUtil.PostByJson(httpUrl, reqParams);
            NetWorkLog.Save("收到平台数据：" + sendDataStr + result);
        }
    }
}
