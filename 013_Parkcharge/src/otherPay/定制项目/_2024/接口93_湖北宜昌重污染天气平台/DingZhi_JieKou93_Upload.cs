/*
 * Talks to one platform by JSON-RPC on top of a base class that supplies GetToken and PostByJson.
 * It uploads lane lists, pass records with photos and pass videos, and reads the current
 * restriction level into limitLevel. Every call goes through Rpc, which gets a token for each
 * request. Videos are sent only after Init has subscribed VideoByPlate to onVideoByPlate.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.定制项目.接口7_山西运城管控车辆门禁;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Park_charge.otherPay.定制项目._2024.接口93_湖北宜昌重污染天气平台
{
    /// <summary>
    /// 湖北宜昌重污染天气平台在岗亭端的部分：通道上传、限行等级查询、进出记录与违规放行的录像。
    /// 登录取token在 Park_manage.定制项目._2024.接口93_湖北宜昌重污染天气平台.DingZhi_JieKou93_Upload（后台与岗亭共用）
    /// </summary>
    class DingZhi_JieKou93_Upload : Park_manage.定制项目._2024.接口93_湖北宜昌重污染天气平台.DingZhi_JieKou93_Upload
    {
        /// <summary>
        /// 当前重污染天气管控（限行）等级，0为不管控
        /// </summary>
        public static int limitLevel = 0;

        public delegate void DVideoByPlate(string fileUrl, entryVideoInfo videoInfo, int result);

        /// <summary>
        /// 录像完成的回调，result：1录像成功 0失败
        /// </summary>
        public static DVideoByPlate onVideoByPlate;

        /// <summary>
        /// 登录：取token（2小时内重用）
        /// </summary>
        public static void login()
        {
            NetWorkLog.Save("宜昌平台登录：" + (string.IsNullOrEmpty(GetToken()) ? "失败" : "成功"));
        }

        /// <summary>
        /// 注册录像完成的回调（先移除，多次调用不重复）
        /// </summary>
        public static void Init()
        {
            // Removing before adding keeps a single subscription however many times Init runs.
            onVideoByPlate -= VideoByPlate;
            onVideoByPlate += VideoByPlate;
        }

        /// <summary>
        /// 上传本机的通道信息
        /// </summary>
        public static void uploadChannels()
        {
            // Only lanes whose camera state is below 3 are listed; number, name and I/O type are
            // sent as text.
            DataTable dt = DBHelper.ExecuteDataTable("select cNumber,cName,cIOType from V_Park_Control where cCameraState<3 order by cNumber");
            List<Dictionary<string, object>> channels = new List<Dictionary<string, object>>();
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    channels.Add(new Dictionary<string, object> { { "channelNo", row["cNumber"].ToString() }, { "channelName", row["cName"].ToString() }, { "direction", row["cIOType"].ToString() } });
                }
            }
            Rpc("uploadChannels", channels);
        }

        /// <summary>
        /// 查询重污染天气的限行等级
        /// </summary>
        public static void QueryServiceByLimit()
        {
            JToken result = Rpc("queryServiceByLimit", null);
            int level;
            // A missing result, an error reply or a value that is not an integer leaves limitLevel
            // unchanged.
            if (result != null && int.TryParse(result.ToString(), out level))
            {
                limitLevel = level;
            }
        }

        /// <summary>
        /// 进出记录（ioType：1进场 2出场），附车道抓拍照片
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> record = DingZhiUtil.InOutRecord(plate, ioType);
            // Uses the entry record id for ioType 1 and the exit record id otherwise;
            // uploadPassVideo sends videoInfo.id under the same recordId field.
            record.Add("recordId", ioType == 1 ? plate.inParkId : plate.outParkId);
            record.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            Rpc("uploadPassRecord", record);
        }

        /// <summary>
        /// 录像成功时把录像文件（base64）随通行记录编号上传
        /// </summary>
        public static void VideoByPlate(string fileUrl, entryVideoInfo videoInfo, int result)
        {
            // Failed recordings and files no longer on disk are dropped without a log line.
            if (result != 1 || !File.Exists(fileUrl))
            {
                return;
            }
            // The whole file is read into memory and base64-encoded; logData false keeps this
            // payload out of the log.
            Rpc("uploadPassVideo", new Dictionary<string, object> { { "recordId", videoInfo.id }, { "plateNumber", videoInfo.licensePlate },
                { "direction", videoInfo.passageDirection }, { "fileName", Path.GetFileName(fileUrl) }, { "video", Convert.ToBase64String(File.ReadAllBytes(fileUrl)) } }, false);
        }

        /// <summary>
        /// 调用平台方法（JSON-RPC，参数：token、数据），返回result；失败或平台返回error时为null。logData为false时不记数据（录像）
        /// </summary>
        private static JToken Rpc(string method, object data, bool logData = true)
        {
            // params is a positional array, with the token first and the data second; the data may
            // be null, as in queryServiceByLimit. The request id is always "1".
            string json = JsonConvert.SerializeObject(new { jsonrpc = "2.0", id = "1", method = method, @params = new object[] { GetToken(), data } });
            NetWorkLog.Save("发送宜昌平台数据：[" + method + "]" + (logData ? json : ""));
            string result = PostByJson(ParkConfig.ParkServer_DingZhi_JieKou93_httpUrl + "/ln_InterfaceServer/rpc/DataService", json);
            NetWorkLog.Save("收到宜昌平台数据：[" + method + "]" + result);
            JObject obj = DingZhiUtil.ParseJson(result);
            // Returns null if the reply cannot be parsed or has a non-null error; otherwise it
            // returns result, which is also null when the reply has none.
            return obj != null && (obj["error"] == null || obj["error"].Type == JTokenType.Null) ? obj["result"] : null;
        }
    }
}
