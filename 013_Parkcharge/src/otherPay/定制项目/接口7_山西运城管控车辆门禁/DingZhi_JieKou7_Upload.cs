/*
 * Links a vehicle-control platform to the gates. GetVehicle asks whether a car is under control
 * before it passes, and network posts a heartbeat. VideoByPlate uploads the clip recorded when a
 * car is let through despite control. Every JSON request starts from NewData, which holds the
 * enterprise code and AppID, and goes through Post with the configured token. The upload path runs
 * only after Init has attached VideoByPlate to onVideoByPlate; the recorder then calls that
 * delegate with the file, the pass details and the result.
 */
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁
{
    /// <summary>
    /// 违规放行时录像的信息，录像完成后随视频上传平台
    /// </summary>
    public class entryVideoInfo
    {
        /// <summary>
        /// 通行方向 1进 2出
        /// </summary>
        public int passageDirection;
        public string licensePlate;
        public string plateColor;
        public DateTime passTime;
        public string id;
        /// <summary>
        /// The video times are strings and are sent exactly as set by whoever fills this object.
        /// </summary>
        public string videoBeginTime;
        public string videoEndTime;
        public string barrierCode;
        public string headPhoto;
        public string bodyPhoto;
        /// <summary>
        /// Set by VideoByPlate once the recording exists.
        /// </summary>
        public string fileUrl;
    }

    /// <summary>
    /// 山西运城管控车辆门禁：出场前查询车辆是否管控，违规放行的录像上传，定时报告网络状态；以企业编号、AppID和令牌（auth头）访问 HttpUrl
    /// </summary>
    class DingZhi_JieKou7_Upload
    {
        /// <summary>
        /// Signature of the recording-finished callback: file path, pass details, and 1 for
        /// success.
        /// </summary>
        public delegate void DVideoByPlate(string fileUrl, entryVideoInfo videoInfo, int result);

        /// <summary>
        /// 录像完成的回调，result：1录像成功 0失败
        /// </summary>
        public static DVideoByPlate onVideoByPlate;

        /// <summary>
        /// 管控查询结果：barrierStatus为"1"不管控放行，否则controlReason为管控原因
        /// </summary>
        public class VehicleInfo
        {
            public string barrierStatus;
            public string controlReason;
        }

        /// <summary>
        /// 注册录像完成的回调（先移除，多次调用不重复）
        /// </summary>
        public static void Init()
        {
            // Removing first keeps the handler attached only once, however many times Init runs.
            onVideoByPlate -= VideoByPlate;
            onVideoByPlate += VideoByPlate;
        }

        private static Dictionary<string, object> NewData()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("enterpriseCode", ParkConfig.ParkServer_DingZhi_JieKou7_enterpriseCode);
            data.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou7_AppID);
            return data;
        }

        private static JObject Post(string title, string method, Dictionary<string, object> data)
        {
            // The path is appended to HttpUrl. A null configured token is sent as an empty string.
            return DingZhiUtil.PostJson(" [" + title + "] ", ParkConfig.ParkServer_DingZhi_JieKou7_HttpUrl + method, data, ParkConfig.ParkServer_DingZhi_JieKou7_ToKen ?? "");
        }

        /// <summary>
        /// 查询车辆是否管控；平台无应答时返回null（按管控处理）
        /// </summary>
        public static VehicleInfo GetVehicle(ParkPlateInfo plate, int index)
        {
            Dictionary<string, object> data = NewData();
            data.Add("licensePlate", plate.plateNumber);
            data.Add("plateColor", plate.plateColor);
            // Without lane info, the gate code is empty and the direction is 0.
            data.Add("barrierCode", plate.controlInfo == null ? "" : plate.controlInfo.third_str1);
            data.Add("passageDirection", plate.controlInfo == null ? 0 : plate.controlInfo.cIOType);
            data.Add("passTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            JObject jo = Post("管控查询 车道" + index, "/vehicle/query", data);
            // Only a JSON object under data counts as an answer; no reply or any other shape gives
            // null.
            JObject info = jo == null ? null : jo.GetValue("data") as JObject;
            if (info == null)
            {
                return null;
            }
            return new VehicleInfo { barrierStatus = DingZhiUtil.GetValue(info, "barrierStatus"), controlReason = DingZhiUtil.GetValue(info, "controlReason") };
        }

        /// <summary>
        /// 网络状态（心跳）
        /// </summary>
        public static void network()
        {
            Dictionary<string, object> data = NewData();
            data.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Post("网络状态", "/network", data);
        }

        /// <summary>
        /// 违规放行录像完成：视频文件和通行信息一起上传
        /// </summary>
        private static void VideoByPlate(string fileUrl, entryVideoInfo videoInfo, int result)
        {
            // A failed recording or a missing file is only logged, and nothing is sent.
            if (result != 1 || !File.Exists(fileUrl))
            {
                NetWorkLog.Save("违规放行录像失败，不上传：" + videoInfo.licensePlate + "|" + fileUrl);
                return;
            }
            // This writes the path into the caller's object as well.
            videoInfo.fileUrl = fileUrl;
            Dictionary<string, object> data = NewData();
            data.Add("id", videoInfo.id);
            data.Add("licensePlate", videoInfo.licensePlate);
            data.Add("plateColor", videoInfo.plateColor);
            data.Add("passageDirection", videoInfo.passageDirection);
            data.Add("passTime", videoInfo.passTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("barrierCode", videoInfo.barrierCode);
            data.Add("videoBeginTime", videoInfo.videoBeginTime);
            data.Add("videoEndTime", videoInfo.videoEndTime);
            // Photos are reduced with a size limit of 300 and sent as base64; an empty path sends
            // an empty string.
            data.Add("headPhoto", string.IsNullOrEmpty(videoInfo.headPhoto) ? "" : ImageUtil.GetThumImageToBase64_LimitSize(videoInfo.headPhoto, 300));
            data.Add("bodyPhoto", string.IsNullOrEmpty(videoInfo.bodyPhoto) ? "" : ImageUtil.GetThumImageToBase64_LimitSize(videoInfo.bodyPhoto, 300));
            NetWorkLog.Save("发送服务端数据： [违规放行录像] " + videoInfo.licensePlate + "|" + fileUrl);
            // The upload uses HttpUploadFile with the file and these fields rather than Post, so
            // no token argument is passed here.
            string back = HttpUtil.HttpUploadFile(ParkConfig.ParkServer_DingZhi_JieKou7_HttpUrl + "/vehicle/video", fileUrl, Path.GetFileName(fileUrl), data, Encoding.UTF8);
            NetWorkLog.Save("收到服务端数据： [违规放行录像] " + back);
        }
    }
}
