/*
 * Sends vehicle entry and exit events to one configured HTTP endpoint as JSON. Each upload builds
 * a small key/value payload (project id, device id, device name, direction code, plate, time),
 * serializes it, posts it and logs the request and the reply. The device id comes from a static
 * cache that maps a lane's control number to its third-party codes. The cache is filled from the
 * database on the first upload and is queried again on later uploads for as long as loading keeps
 * failing.
 */
using Newtonsoft.Json;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using Park_charge.logs;
using Park_charge.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;

namespace Park_charge.otherPay.定制项目._2023.接口57_车辆门禁上传
{
    class DingZhi_JieKou57_Upload
    {

        /// <summary>
        /// 车辆入场
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadCarIn(ParkPlateInfo plate)
        {
            // The cache stays null after a failed load, so this check retries the query on each
            // upload until a load succeeds.
            if (CInfoList == null)
            {
                initCInfo();
            }

            // EQTID becomes an empty string when the cache is null or has no entry for the entry
            // lane's control number.
            Dictionary<string, Object> json = new Dictionary<string, object>();
            //项目ID
            json.Add("PRJ", ParkConfig.ParkServer_DingZhi_JieKou57_parkId);
            //设备ID
            json.Add("EQTID", CInfoList != null && CInfoList.ContainsKey(plate.InParkControlNumber) ? CInfoList[plate.InParkControlNumber].third_str1 : "");
            //设备名称
            json.Add("DEP", plate.InParkControlName);
            //入口门岗 常数
            json.Add("DIRECT", "01");
            //卡号
            json.Add("CARD", plate.plateNumber);
            //时间
            json.Add("TIME", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

            String from = " [入场接口] ";
            string requestJson = JsonConvert.SerializeObject(json);
            String url = ParkConfig.ParkServer_DingZhi_JieKou57_httpUrl;
            NetWorkLog.Save("发送服务器数据：" + from + "|接口地址：" + url + "|请求参数：" + requestJson);
            // The reply is only written to the network log and is not otherwise examined.
            string responseStr = HttpUtil.PostByJson(url, requestJson);
            NetWorkLog.Save("收到服务器数据：" + from + "|返回参数：" + responseStr);
        }


        /// <summary>
        /// 车辆出场
        /// </summary>
        /// <param name="plate"></param>
        public static void UploadCarOut(ParkPlateInfo plate)
        {
            if (CInfoList == null)
            {
                initCInfo();
            }

            // Mirrors the entry payload but uses the exit lane's number and name, direction "02"
            // and OutParkTime.
            Dictionary<string, Object> json = new Dictionary<string, object>();
            //项目ID
            json.Add("PRJ", ParkConfig.ParkServer_DingZhi_JieKou57_parkId);
            //设备ID
            json.Add("EQTID", CInfoList != null && CInfoList.ContainsKey(plate.OutParkControlNumber) ? CInfoList[plate.OutParkControlNumber].third_str1 : "");
            //设备名称
            json.Add("DEP", plate.OutParkControlName);
            //出口门岗 常数
            json.Add("DIRECT", "02");
            //卡号
            json.Add("CARD", plate.plateNumber);
            //时间
            json.Add("TIME", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

            String from = " [出场接口] ";
            string requestJson = JsonConvert.SerializeObject(json);
            String url = ParkConfig.ParkServer_DingZhi_JieKou57_httpUrl;
            NetWorkLog.Save("发送服务器数据：" + from + "|接口地址：" + url + "|请求参数：" + requestJson);
            string responseStr = HttpUtil.PostByJson(url, requestJson);
            NetWorkLog.Save("收到服务器数据：" + from + "|返回参数：" + responseStr);
        }



        /// <summary>
        /// Keyed by the lane control number; null means the cache has not been loaded yet or the
        /// last load failed.
        /// </summary>
        private static Dictionary<Int64, CInfo> CInfoList = null;
        /// <summary>
        /// Only third_str1 is read by the uploads; the other two strings are stored but unused
        /// here.
        /// </summary>
        class CInfo
        { 
            public String third_str1 { set; get; }
            public String third_str2 { set; get; }
            public String third_str3 { set; get; }
        }
        private static void initCInfo()
        {
            // The dictionary is assigned before the query runs, so an empty query leaves
            // an empty cache that is kept, and every later lookup yields "". A failed query
            // clears the cache so the next call queries again.
            CInfoList = new Dictionary<Int64, CInfo>();
            // dt stays null only when the query throws, and that is what triggers the reset to
            // null below.
            DataTable dt = null;
            try
            {
                //找出第三方编号
                dt = DBHelper.ExecuteDataTable("select third_str1,third_str2,third_str3,cNumber,cName from V_Park_Control where cCameraState<3");
            }
            catch (Exception e)
            {
                NetWorkLog.Save("查询设备第三方编号失败：" + e.Message);
            }
            if (dt == null)
            {
                CInfoList = null;
                return;
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    Int64 cNumber = 0;
                    // A cNumber that fails to parse becomes 0, so such rows fall under key 0.
                    Int64.TryParse(dt.Rows[i]["cNumber"].ToString(), out cNumber);
                    // With duplicate control numbers the first row wins and later rows are
                    // skipped.
                    if (!CInfoList.ContainsKey(cNumber))
                    {
                        CInfo cinfo = new CInfo();
                        // A database NULL in these columns becomes an empty string, because
                        // DBNull.ToString returns String.Empty.
                        cinfo.third_str1 = dt.Rows[i]["third_str1"].ToString();
                        cinfo.third_str2 = dt.Rows[i]["third_str2"].ToString();
                        cinfo.third_str3 = dt.Rows[i]["third_str3"].ToString();
                        CInfoList.Add(cNumber, cinfo);
                    }
                }
            }

        }
    }
}
