/*
 * Uploads local parking reference data (car types, car models, lanes, monthly members and member
 * deletions) to the 百顺 platform, and pulls the platform's monthly grants back into the local plate
 * table. Each public upload method passes UploadRows four things: a query, a field map, an ID
 * column and an update statement. UploadRows reads at most 20 unsent rows and turns them into one
 * list. Send signs that list, posts it as a form and returns the reply only when its code is 1000.
 * Rows are flagged upload_yun=1 only after that success, so a failed batch is picked up again on
 * the next call. alldown2 uses the same Send to fetch grants and overwrite validity dates by plate
 * number.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.entity.otherPay.bayshuncyun;
using Park_common.unit;

namespace Park_charge.otherPay.pay.bsyun
{
    /// <summary>
    /// 百顺平台月租资料同步：车辆类型、车辆品牌、车道、包月会员的上传与删除，以及包月信息下载。
    /// 报文同 Upload_BS（method、app_id、timestamp、biz_content、sign），平台应答 code 1000 后标记已上传
    /// </summary>
    class Month_BS
    {
        /// <summary>
        /// Returns null for an empty reply, an unparsable reply or any code other than 1000. Every
        /// caller treats null as failure and changes nothing locally.
        /// </summary>
        private static JObject Send(string method, object biz, string readMsg)
        {
            Dictionary<String, Object> map = new Dictionary<String, Object>();
            // The envelope method carries the "parkmonth." prefix, while the URL below uses the
            // bare method name.
            map.Add("method", "parkmonth." + method);
            map.Add("app_id", BSYunInfo.AppId);
            map.Add("timestamp", DateTime.Now.ToString("yyyyMMddHHmmss"));
            map.Add("biz_content", biz);
            // The sign is computed over biz serialized to JSON on its own. Method and timestamp
            // are read back from the map, so the signed values match the ones sent.
            map.Add("sign", Sign_BS.CreateSign(JsonConvert.SerializeObject(biz), map["method"].ToString(), map["timestamp"].ToString(), BSYunInfo.Secret));
            NetWorkLog.Save("发送百顺：[" + readMsg + "]" + JsonConvert.SerializeObject(map));
            string reqStr = unit.HttpUtil.PostForm(BSYunInfo.HttpUrl + "/apithird/parkmonth/" + method, map);
            NetWorkLog.Save("百顺返回：[" + readMsg + "]" + reqStr);
            try
            {
                JObject resJson = string.IsNullOrEmpty(reqStr) ? null : JObject.Parse(reqStr);
                // The code is compared as text, so a numeric 1000 and a string "1000" both count
                // as success. A missing code turns into "" and fails.
                return resJson != null && "1000".Equals(resJson.GetValue("code") + "") ? resJson : null;
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + reqStr);
                return null;
            }
        }

        /// <summary>
        /// 把查询到的未上传记录按 fields（平台字段名=列名）组成列表上传，成功后执行 doneSql（{0} 为 ID 列表）
        /// </summary>
        private static void UploadRows(string method, string sql, string[] fields, string idColumn, string doneSql, string readMsg)
        {
            // A failing query is swallowed and treated the same as having nothing to upload.
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable(sql);
            }
            catch (Exception)
            {
            }
            if (dt == null || dt.Rows.Count == 0)
            {
                return;
            }
            List<Dictionary<String, Object>> bizList = new List<Dictionary<String, Object>>();
            List<string> ids = new List<string>();
            foreach (DataRow row in dt.Rows)
            {
                Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
                bizMap.Add("ParkingID", BSYunInfo.parkId);
                foreach (string field in fields)
                {
                    // Each field entry reads "PlatformKey=column", for example "CarTypeID=id". An
                    // entry without '=' makes kv[1] throw.
                    string[] kv = field.Split('=');
                    // Values are sent as strings, and a DBNull column becomes "".
                    bizMap.Add(kv[0], row[kv[1]] + "");
                }
                bizList.Add(bizMap);
                long id;
                // An ID that does not parse as a long is recorded as 0, because TryParse leaves 0
                // in id.
                long.TryParse(row[idColumn] + "", out id);
                ids.Add(id.ToString());
            }
            // The whole batch goes in one request, so either all of its rows are marked or none
            // are.
            if (Send(method, bizList, readMsg) != null)
            {
                // For IDs 5, 7 and 9 the {0} placeholder becomes "5,7,9", giving "in (5,7,9)".
                DBHelper.ExecuteNonQuery(string.Format(doneSql, string.Join(",", ids)));
            }
        }

        /// <summary>
        /// 上传车辆类型
        /// </summary>
        public static void uploadCarType()
        {
            // "top 20" caps each call; remaining rows wait for later calls.
            UploadRows("uploadCarType", "select top 20 * from V_Park_AuthType where upload_yun is null or upload_yun=0",
                new[] { "CarTypeID=id", "CarTypeName=cName" }, "id",
                "update Sys_Park_Common set upload_yun=1 where cType=1 and cCode in ({0})", "上传车辆类型");
        }

        /// <summary>
        /// 上传车辆品牌（车牌类型）
        /// </summary>
        public static void uploadCarModel()
        {
            UploadRows("uploadCarModel", "select top 20 * from Sys_Park_Common where cType=2 and (upload_yun is null or upload_yun=0)",
                new[] { "CarModelID=cCode", "CarModelName=cName" }, "cCode",
                "update Sys_Park_Common set upload_yun=1 where cType=2 and cCode in ({0})", "上传车辆品牌");
        }

        /// <summary>
        /// 上传车道
        /// </summary>
        public static void uploadParkGate()
        {
            UploadRows("uploadParkGate", "select top 20 * from Sys_Park_Control where upload_yun is null or upload_yun=0",
                new[] { "GateID=cNumber", "GateName=cName", "IOType=cIOType" }, "id",
                "update Sys_Park_Control set upload_yun=1 where id in ({0})", "上传车道");
        }

        /// <summary>
        /// 上传包月会员
        /// </summary>
        public static void upload_month_member()
        {
            // Only plates with authType greater than 0 are sent as members.
            UploadRows("uploadGrant", "select top 20 * from V_Park_PlateList where (plate_upload_yun is null or plate_upload_yun=0) and authType>0",
                new[] { "GrantID=plateId", "PlateNumber=plateNumber", "CarTypeID=authType", "CarModelID=plateType", "BeginTime=beginTime", "EndTime=endTime", "UserName=pName", "Phone=pPhone" }, "plateId",
                "update Sys_Park_Plate set upload_yun=1 where id in ({0})", "上传包月会员");
        }

        /// <summary>
        /// 上传包月删除
        /// </summary>
        public static void upload_month_delete()
        {
            // Operation records whose OpContent contains "平台" are left out of the deletion upload.
            UploadRows("deleteGrant", "select top 20 * from V_Park_PlateOperation where OpType in (3,6,7,8) and (upload_yun is null or upload_yun=0) and OpContent not like '%平台%'",
                new[] { "GrantID=plateId", "PlateNumber=plateNumber" }, "id",
                "update Sys_Park_PlateOperationRecords set upload_yun=1 where id in ({0})", "上传包月删除");
        }

        /// <summary>
        /// 下载平台上的包月信息，按车牌更新本地月租车的有效期
        /// </summary>
        public static void alldown2()
        {
            Dictionary<String, Object> bizMap = new Dictionary<String, Object>();
            bizMap.Add("ParkingID", BSYunInfo.parkId);
            JObject resJson = Send("downGrant", bizMap, "下载包月信息");
            // A failed Send (null) or a data value that is not an array ends the download with no
            // changes.
            JArray grants = resJson?.GetValue("data") as JArray;
            if (grants == null)
            {
                return;
            }
            foreach (JToken grant in grants)
            {
                // Every local row with that plate number gets the platform dates and is flagged as
                // uploaded. A missing field is written as "", so a grant without PlateNumber
                // targets rows whose plateNumber is empty.
                DBHelper.ExecuteNonQuery("update Sys_Park_Plate set beginTime=@beginTime,endTime=@endTime,upload_yun=1 where plateNumber=@plateNumber",
                    new SqlParameter("@beginTime", grant.Value<string>("BeginTime") ?? ""),
                    new SqlParameter("@endTime", grant.Value<string>("EndTime") ?? ""),
                    new SqlParameter("@plateNumber", grant.Value<string>("PlateNumber") ?? ""));
            }
        }
    }
}
