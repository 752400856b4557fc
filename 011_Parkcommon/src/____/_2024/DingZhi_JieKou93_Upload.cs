using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.logs;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_manage.定制项目._2024.接口93_湖北宜昌重污染天气平台
{
    /// <summary>
    /// 接口93平台（JSON-RPC 2.0，地址 /ln_InterfaceServer/rpc/DataService）：登录取token，提交数据
    /// </summary>
    public class DingZhi_JieKou93_Upload
    {
        private static string token = "";
        private static DateTime expiryDate = DateTime.MinValue;

        /// <summary>
        /// 登录（login，参数：账号、密码）得到的token，2小时内重用；失败时为上次的值
        /// </summary>
        public static string GetToken()
        {
            if (DateTime.Now >= expiryDate)
            {
                string json = JsonConvert.SerializeObject(new { jsonrpc = "2.0", id = "1", method = "login",
                    @params = new object[] { ParkConfig.ParkServer_DingZhi_JieKou93_user, ParkConfig.ParkServer_DingZhi_JieKou93_pwd } });
                string result = PostByJson(ParkConfig.ParkServer_DingZhi_JieKou93_httpUrl + "/ln_InterfaceServer/rpc/DataService", json);
                try
                {
                    JToken value = JObject.Parse(result)["result"];
                    if (value != null && value.Type == JTokenType.String)
                    {
                        token = value.ToString();
                        expiryDate = DateTime.Now.AddHours(2);
                    }
                }
                catch (Exception ex)
                {
                    Log.Debug("[登录]解析返回数据异常：" + ex.Message + "||数据：" + result);
                }
            }
            return token;
        }

        public static string PostByJson(string url, string json)
        {
            return HttpUtil.PostByJson(url, json);
        }

        /// <summary>
        /// 当前重污染天气管控等级（QueryServiceByLimit 查询所得，0为不管控）
        /// </summary>
        public static int limitLevel = 0;

        /// <summary>
        /// 重新登录取token
        /// </summary>
        public static void login()
        {
            expiryDate = DateTime.MinValue;
            GetToken();
        }

        /// <summary>
        /// 上传本机的通道（门岗）信息
        /// </summary>
        public static void uploadChannels()
        {
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select cNumber,cName,cIOType from V_Park_Control where cCameraState<3 order by cNumber");
            }
            catch (Exception ex)
            {
                Log.Debug("[上传通道]查询通道异常：" + ex.Message);
            }
            if (dt == null)
            {
                return;
            }
            List<Dictionary<string, object>> channels = new List<Dictionary<string, object>>();
            foreach (DataRow row in dt.Rows)
            {
                channels.Add(new Dictionary<string, object> { { "channelNo", row["cNumber"].ToString() }, { "channelName", row["cName"].ToString() }, { "direction", row["cIOType"].ToString() } });
            }
            Rpc("uploadChannels", channels);
        }

        /// <summary>
        /// 查询重污染天气的限行（管控）等级
        /// </summary>
        public static void QueryServiceByLimit()
        {
            JToken result = Rpc("queryServiceByLimit", null);
            int level;
            if (result != null && int.TryParse(result.ToString(), out level))
            {
                limitLevel = level;
            }
        }

        /// <summary>
        /// 车辆进出记录（ioType：1进场 2出场），附车道抓拍照片
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            string imagePath = ParkConfig.ParkImgUrl + (ioType == 1 ? plate.InParkControlImageName : plate.OutParkControlImageName);
            Dictionary<string, object> record = new Dictionary<string, object>
            {
                { "plateNumber", plate.plateNumber }, { "plateColor", plate.plateColor }, { "direction", ioType },
                { "passTime", (ioType == 1 ? plate.InParkTime : plate.OutParkTime).ToString("yyyy-MM-dd HH:mm:ss") },
                { "channelNo", (ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber).ToString() },
                { "recordId", ioType == 1 ? plate.inParkId : plate.outParkId },
                { "picture", DingZhiHttp.ImageBase64(imagePath) }
            };
            Rpc("uploadPassRecord", record);
        }

        /// <summary>
        /// 调用平台方法（参数：token、数据），返回result；失败或平台返回error时为null
        /// </summary>
        protected static JToken Rpc(string method, object data)
        {
            string json = JsonConvert.SerializeObject(new { jsonrpc = "2.0", id = "1", method = method, @params = new object[] { GetToken(), data } });
            string url = ParkConfig.ParkServer_DingZhi_JieKou93_httpUrl + "/ln_InterfaceServer/rpc/DataService";
            Log.Debug("发送宜昌平台数据：[" + method + "]|地址：" + url);
            string result = PostByJson(url, json);
            Log.Debug("收到宜昌平台数据：[" + method + "]" + result);
            try
            {
                JObject obj = JObject.Parse(result);
                return obj["error"] == null || obj["error"].Type == JTokenType.Null ? obj["result"] : null;
            }
            catch (Exception ex)
            {
                Log.Debug("[" + method + "]解析返回数据异常：" + ex.Message + "||数据：" + result);
                return null;
            }
        }
    }
}
