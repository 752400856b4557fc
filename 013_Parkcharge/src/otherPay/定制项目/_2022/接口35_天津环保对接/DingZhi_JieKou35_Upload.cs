/*
 * Logs in with a user name and password to get a token, which expires locally one hour after
 * login, and attaches it to record posts and vehicle-ledger posts. Token() logs in again when the
 * token is empty or expired. Records are tagged through PostRecord. Ledger rows are tagged here by
 * appending the tag to upload_third, and the select skips rows that already hold it.
 */
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Park_charge.otherPay.定制项目._2022.接口35_天津环保对接
{
    /// <summary>
    /// 天津环保平台：用户名密码取令牌，进出记录接收后打上 {dz35}，车辆台账（Sys_Park_Plate_Parameter）定时上传后同样打上 {dz35}
    /// </summary>
    class DingZhi_JieKou35_Upload
    {
        public const string indexStr = "{dz35}";

        /// <summary>
        /// Stays empty until the first successful login. A failed login leaves the previous token
        /// and expiry unchanged.
        /// </summary>
        private static string token = "";
        private static DateTime tokenTime = DateTime.MinValue;

        public static void GetApiToken()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("userName", ParkConfig.ParkServer_DingZhi_JieKou35_userName);
            data.Add("passWord", ParkConfig.ParkServer_DingZhi_JieKou35_passWord);
            JObject jo = DingZhiUtil.PostJson(" [获取令牌] ", ParkConfig.ParkServer_DingZhi_JieKou35_httpUrl + "/login", data);
            if (DingZhiUtil.IsValue(jo, "code", "0", "200"))
            {
                token = DingZhiUtil.GetValue(jo, "data");
                // The expiry is set locally from the current time, not read from the response.
                tokenTime = DateTime.Now.AddHours(1);
            }
        }

        private static string Token()
        {
            // Example: a token fetched at 10:00 is reused until 11:00, after which the next call
            // logs in first. If that login fails, the old or empty token is returned.
            if (string.IsNullOrEmpty(token) || DateTime.Now >= tokenTime)
            {
                GetApiToken();
            }
            return token;
        }

        /// <summary>
        /// ioType：1进场 2出场
        /// </summary>
        public static void UploadCarInOut(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou35_httpUrl + "/vehicle/inOut", data, plate, ioType, indexStr, Token());
        }

        public static void UploadInOutData(DataTable dataTable, int type) { DingZhiUtil.Resend(dataTable, type, UploadCarInOut); }

        /// <summary>
        /// 车辆台账：每次最多100条未上传的
        /// </summary>
        public static void UploadVehicle()
        {
            // CHARINDEX<=0 selects rows whose upload_third lacks this tag, so other interfaces'
            // tags in the same column do not hide a row. Rows come newest first, at most 100 per
            // run.
            DataTable dataTable = DBHelper.ExecuteDataTable(CommandType.Text, "select Top 100 * from Sys_Park_Plate_Parameter where upload_third is null or CHARINDEX(@tag,upload_third)<=0 order by createTime desc", new SqlParameter("@tag", indexStr));
            if (dataTable == null)
            {
                return;
            }
            foreach (DataRow row in dataTable.Rows)
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                foreach (string column in new[] { "plateNumber", "plateColor", "plateType", "ownerName", "carVinNum", "engineNum", "registeredTime", "fuelType", "paiFangDuan", "greenNum", "useCharacter", "vehicleModel" })
                {
                    // Every listed column must exist in the table, or the row indexer throws.
                    data.Add(column, row[column].ToString());
                }
                JObject jo = DingZhiUtil.PostJson(" [车辆台账] ", ParkConfig.ParkServer_DingZhi_JieKou35_httpUrl + "/vehicle/info", data, Token());
                if (DingZhiUtil.IsValue(jo, "code", "0", "200"))
                {
                    // Appends the tag to the existing value, with ISNULL first turning a null
                    // column into an empty string.
                    DBHelper.ExecuteNonQuery("update Sys_Park_Plate_Parameter set upload_third=ISNULL(upload_third,'')+''+@tag where id=@id", new SqlParameter("@tag", indexStr), new SqlParameter("@id", row["id"]));
                }
                DateUtil.Delay(200);
            }
        }
    }
}
