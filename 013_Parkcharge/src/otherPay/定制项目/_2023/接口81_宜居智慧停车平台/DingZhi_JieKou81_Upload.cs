/*
 * Sends three kinds of data to the platform: lane devices from V_Park_Control, operator names from
 * Sys_Park_User, and entry/exit records with pictures. Each body starts from Common (parkCode,
 * pno, current timestamp) and is signed with the platform secret before posting. Devices and
 * operators go through Post, while records go through DingZhiRecord.PostWithPicture. A database
 * failure is logged by Query and returned as null, and the upload is then skipped.
 */
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_charge.otherPay.定制项目._2023.接口81_宜居智慧停车平台
{
    /// <summary>
    /// 宜居智慧停车平台：车场的设备（通道）与值班员、进出记录，参数带车场编号、时间戳，按密钥签名
    /// </summary>
    class DingZhi_JieKou81_Upload
    {
        public const string indexStr = "{dz81}";

        /// <summary>
        /// 上传车场的通道设备（含车场名称与经纬度），定时任务同时以此报告在线
        /// </summary>
        public static void UploadParkDevices()
        {
            // Lists only cameras whose cCameraState is below 3, ordered by cNumber, and reports
            // each one with status 1.
            DataTable dt = Query("select cNumber,cName,cIOType,cCameraIP from V_Park_Control where cCameraState<3 order by cNumber");
            // null means the query threw; an empty table still posts, with an empty devices array.
            if (dt == null)
            {
                return;
            }
            List<Dictionary<string, object>> devices = new List<Dictionary<string, object>>();
            foreach (DataRow row in dt.Rows)
            {
                devices.Add(new Dictionary<string, object> { { "deviceNo", row["cNumber"].ToString() }, { "deviceName", row["cName"].ToString() },
                    { "direction", row["cIOType"].ToString() }, { "ip", row["cCameraIP"].ToString() }, { "status", 1 } });
            }
            Dictionary<string, object> data = Common();
            data.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou81_parkName);
            data.Add("longitude", ParkConfig.ParkServer_DingZhi_JieKou81_longitude);
            data.Add("latitude", ParkConfig.ParkServer_DingZhi_JieKou81_latitude);
            // devices is sent as a serialized JSON string inside the body rather than as a nested
            // array.
            data.Add("devices", Newtonsoft.Json.JsonConvert.SerializeObject(devices));
            Post(" [上传车场设备] ", "/park/devices", data);
        }

        /// <summary>
        /// 上传车场的值班员（收费员账号）
        /// </summary>
        public static void UploadParkUserNames()
        {
            DataTable dt = Query("select userName from Sys_Park_User");
            if (dt == null)
            {
                return;
            }
            List<string> names = new List<string>();
            foreach (DataRow row in dt.Rows)
            {
                names.Add(row["userName"].ToString());
            }
            Dictionary<string, object> data = Common();
            // Names are joined with commas, so a and b give "a,b", and an empty table sends an
            // empty string.
            data.Add("userNames", string.Join(",", names));
            Post(" [上传值班员] ", "/park/users", data);
        }

        /// <summary>
        /// 进出记录（ioType：1进场 2出场），附车道抓拍照片
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = Common();
            // Copies the shared record into the Common map; a record key equal to parkCode, pno or
            // timestamp would throw on Add.
            foreach (KeyValuePair<string, object> item in DingZhiUtil.InOutRecord(plate, ioType))
            {
                data.Add(item.Key, item.Value);
            }
            // Records bypass Post, so the signature is added here directly, over Common plus every
            // record field.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou81_secret));
            DingZhiRecord.PostWithPicture(ParkConfig.ParkServer_DingZhi_JieKou81_httpUrl + "/park/record", data, plate, ioType, indexStr);
        }

        private static Dictionary<string, object> Common()
        {
            // A fresh map on each call gives every request its own timestamp.
            return new Dictionary<string, object> { { "parkCode", ParkConfig.ParkServer_DingZhi_JieKou81_parkCode }, { "pno", ParkConfig.ParkServer_DingZhi_JieKou81_pno },
                { "timestamp", DateUtil.GetTimeSpan(DateTime.Now) } };
        }

        private static void Post(string title, string path, Dictionary<string, object> data)
        {
            // The sign is computed over every field already in the map, so callers must add all
            // fields before calling Post.
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou81_secret));
            DingZhiUtil.PostJson(title, ParkConfig.ParkServer_DingZhi_JieKou81_httpUrl + path, data);
        }

        private static DataTable Query(string sql)
        {
            try
            {
                return DBHelper.ExecuteDataTable(sql);
            }
            catch (Exception ex)
            {
                // Logs only the exception message and returns null instead of rethrowing.
                NetWorkLog.Save("宜居平台查询数据异常：" + ex.Message);
                return null;
            }
        }
    }
}
