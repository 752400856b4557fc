/*
 * Pushes parking entry and exit records to a remote HTTP endpoint as JSON and tags each accepted
 * row in the database so it is not sent again. UploadInOutData runs two passes in a fixed order,
 * first Sys_Park_InParkRecords and then Sys_Park_OutParkRecords, taking up to five rows per pass
 * that lack the "{10}" marker. For each row it builds a field dictionary, adds a base64 snapshot,
 * and sends it through PostByJson. Only a response with status "1" adds the marker, so rejected
 * rows are picked up again on a later call. Every outcome is counted in the shared
 * Form_Main.uploadResult.result_10 tally.
 */
using Newtonsoft.Json.Linq;
using Park_common.unit;
using Park_middleWare.config;
using Park_common.logs;
using Park_charge.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace Park_middleWare.other._10_selvabex
{
    class Upload_10
    {
        /// <summary>
        /// Marker text appended to the upload_third column. Because the column is appended to,
        /// other markers are kept, so "{3}" becomes "{3}{10}".
        /// </summary>
        private const string index = "{10}";
        /// <summary>
        /// A static lock object, so concurrent calls cannot select and post the same unmarked rows
        /// before either call has tagged them.
        /// </summary>
        private static readonly object inOutDataLock = new object();
        public static void UploadInOutData()
        {
            lock (inOutDataLock)
            {


                DataTable dt = null;
                try
                {
                    // CHARINDEX on a NULL column returns NULL, which fails the "<=0" test, so the
                    // explicit null and empty checks are what bring never-uploaded rows in. TOP 5
                    // with newest-first order caps each call at five rows.
                    dt = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_InParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY InParkTime DESC");
                }
                catch (Exception ex) { Log.Warn("查询入场记录异常：" + ex.Message); }
                // A failed query leaves dt null and skips the pass entirely, with no counters
                // touched.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        long inParkID;
                        // If the id does not parse, inParkID stays 0, and the later update then
                        // targets id=0.
                        long.TryParse(dt.Rows[i]["id"].ToString(), out inParkID);
                        // Plates listed under the plate plus "_10" key are marked as done without
                        // being posted. They are counted as neither a success nor a failure.
                        if (middleConfig.ThirdByPlateList != null &&
                            middleConfig.ThirdByPlateList.ContainsKey(dt.Rows[i]["plateNumber"].ToString() + "_10"))
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" +
                                                     index + "' where id=" + inParkID);
                            DateUtil.Delay(200);
                            continue;
                        }
                        DateTime logTime;
                        // If parsing fails, logTime stays DateTime.MinValue, and that value is
                        // still converted and sent.
                        DateTime.TryParse(dt.Rows[i]["InParkTime"].ToString(), out logTime);




                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        dic.Add("park_id", middleConfig.SysUpload10_ParkID);
                        dic.Add("park_name", middleConfig.SysUpload10_ParkName);
                        dic.Add("record_id", dt.Rows[i]["id"].ToString());
                        // Entry rows send inoutType "1" and their own id as record_id.
                        dic.Add("inoutType", "1");
                        dic.Add("gate_id", dt.Rows[i]["InParkControlNumber"].ToString());
                        dic.Add("plate_number", dt.Rows[i]["plateNumber"].ToString());
                        dic.Add("log_time", Park_common.unit.DateUtil.GetTimeSpan(logTime).ToString());
                        string picPath = Park_common.config.ParkConfig.ParkImgUrl +
                                         dt.Rows[i]["InParkControlImageName"].ToString();
                        // The image path is the configured image root joined to the stored file
                        // name.
                        string picInfo = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(picPath,99);
                        // The data-URI prefix is stripped so that only the raw base64 text goes in
                        // the "picture" field.
                        picInfo = picInfo.Replace("data:image/jpg;base64,", "");
                        dic.Add("picture", picInfo);

                        // PostByJson overwrites dic["picture"] with a placeholder after
                        // serialising, so dic must not be reused to resend.
                        string result = PostByJson(middleConfig.SysUpload10_HttpUrl, dic);
                        // The shared tally is created on first use here, before either counter is
                        // incremented.
                        if (Form_Main.uploadResult.result_10 == null)
                        {
                            Form_Main.uploadResult.result_10 = new result.Result_Count();
                        }

                        bool uploadFlag = false;
                        // A transport failure still returns non-empty text, so it reaches the JSON
                        // parse. The parse throws or yields no status, and the row ends as a
                        // failure.
                        if (!string.IsNullOrEmpty(result))
                        {
                            JObject resultJson = null;
                            try
                            {
                                // The JObject cast sits inside the try, so a JSON array or scalar
                                // reply is caught and logged here as well.
                                resultJson = (JObject)JsonConvert.DeserializeObject((result));
                            }
                            catch (Exception ex)
                            {
                                Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + result.ToString());
                            }

                            if (resultJson != null && resultJson.ContainsKey("status"))
                            {
                                string success_code = resultJson.GetValue("status").ToString();
                                // Success means the status value's string form is exactly "1".
                                // Anything else, including "0" or a missing key, leaves the row
                                // unmarked for a retry.
                                if ("1".Equals(success_code))
                                {
                                    uploadFlag = true;
                                    DBHelper.ExecuteNonQuery(
                                        "update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" +
                                        index + "' where id=" + inParkID);
                                }
                            }
                        }

                        // Each posted row adds exactly one to either SuccessCount or FailCount.
                        if (uploadFlag)
                        {
                            Form_Main.uploadResult.result_10.SuccessCount += 1;
                        }
                        else
                        {
                            Form_Main.uploadResult.result_10.FailCount += 1;
                        }
                        // A 200 ms pause follows every row, whether it was posted or skipped,
                        // which spaces out the requests.
                        DateUtil.Delay(200);
                    }
                }

                // The exit pass starts from a null table, so a failed exit query cannot reuse the
                // entry rows.
                dt = null;
                try
                {
                    dt = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_OutParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY OutParkTime DESC");
                }
                catch (Exception ex) { Log.Warn("查询出场记录异常：" + ex.Message); }
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        long outParkID;
                        long.TryParse(dt.Rows[i]["id"].ToString(), out outParkID);
                        if (middleConfig.ThirdByPlateList != null &&
                            middleConfig.ThirdByPlateList.ContainsKey(dt.Rows[i]["plateNumber"].ToString() + "_10"))
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" +
                                                     index + "' where id=" + outParkID);
                            DateUtil.Delay(200);
                            continue;
                        }
                        DateTime logTime;
                        DateTime.TryParse(dt.Rows[i]["OutParkTime"].ToString(), out logTime);




                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        dic.Add("park_id", middleConfig.SysUpload10_ParkID);
                        dic.Add("park_name", middleConfig.SysUpload10_ParkName);
                        // Exit rows send the linked entry id as record_id, so an entry and its
                        // exit share one record_id. The update below still tags the exit row by
                        // its own id.
                        dic.Add("record_id", dt.Rows[i]["inParkID"].ToString());
                        // Exit rows are distinguished from entries only by inoutType "2".
                        dic.Add("inoutType", "2");
                        dic.Add("gate_id", dt.Rows[i]["OutParkControlNumber"].ToString());
                        dic.Add("plate_number", dt.Rows[i]["plateNumber"].ToString());
                        dic.Add("log_time", Park_common.unit.DateUtil.GetTimeSpan(logTime).ToString());
                        string picPath = Park_common.config.ParkConfig.ParkImgUrl +
                                         dt.Rows[i]["OutParkControlImageName"].ToString();
                        string picInfo = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(picPath,99);
                        picInfo = picInfo.Replace("data:image/jpg;base64,", "");
                        dic.Add("picture", picInfo);

                        string result = PostByJson(middleConfig.SysUpload10_HttpUrl, dic);
                        if (Form_Main.uploadResult.result_10 == null)
                        {
                            Form_Main.uploadResult.result_10 = new result.Result_Count();
                        }

                        bool uploadFlag = false;
                        if (!string.IsNullOrEmpty(result))
                        {
                            JObject resultJson = null;
                            try
                            {
                                resultJson = (JObject)JsonConvert.DeserializeObject((result));
                            }
                            catch (Exception ex)
                            {
                                Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + result.ToString());
                            }

                            if (resultJson != null && resultJson.ContainsKey("status"))
                            {
                                string success_code = resultJson.GetValue("status").ToString();
                                if ("1".Equals(success_code))
                                {
                                    uploadFlag = true;
                                    DBHelper.ExecuteNonQuery(
                                        "update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" +
                                        index + "' where id=" + outParkID);
                                }
                            }
                        }

                        if (uploadFlag)
                        {
                            Form_Main.uploadResult.result_10.SuccessCount += 1;
                        }
                        else
                        {
                            Form_Main.uploadResult.result_10.FailCount += 1;
                        }
                        DateUtil.Delay(200);
                    }
                }

            }
        }

        /// <summary>
        /// Sends the dictionary as a JSON body in a POST request and returns the response text. On
        /// any exception it returns a message string instead of throwing, so callers must judge
        /// success from the content.
        /// </summary>
        public static string PostByJson(string url, Dictionary<string, string> dic)
        {
            // Serialising happens before the picture is replaced, so the request carries the real
            // image while the debug log below shows only the placeholder.
            var json = JsonConvert.SerializeObject(dic);
            // The indexer adds a "picture" key if one is missing, so this line never throws.
            dic["picture"] = "图片Base64";
            Log.Debug("Post请求 接口路径：" + url + "|| 数据：" + JsonConvert.SerializeObject(dic));

            string response = "";
            try
            {
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                // Timeouts are in milliseconds: 20 s for the 100-Continue wait, and 60 s for the
                // overall request and for each stream read or write.
                httpWebRequest.ContinueTimeout = 20000;
                httpWebRequest.ReadWriteTimeout = 60000;
                httpWebRequest.Timeout = 60000;
                httpWebRequest.ContentType = "application/json";
                // ContentLength must equal the UTF-8 byte count, not the string length, or
                // multi-byte characters would truncate the body.
                byte[] bt = System.Text.Encoding.UTF8.GetBytes(json);
                httpWebRequest.ContentLength = bt.Length;
                using (Stream reqStream = httpWebRequest.GetRequestStream())
                {
                    reqStream.Write(bt, 0, bt.Length);
                    reqStream.Close();
                }
                HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                Stream stream = httpWebResponse.GetResponseStream();
                using (StreamReader streamReader = new StreamReader(stream, Encoding.UTF8))
                {
                    response = streamReader.ReadToEnd();
                }
                Log.Debug("Post请求响应：" + response);
            }
            catch (Exception ex)
            {
                Log.Debug("Post请求异常：" + ex.Message);
                // The error text is non-empty, which callers rely on only to reach the parse step,
                // where it is treated as a failure.
                response = "Post请求异常：" + ex.Message;
            }
            return response;
        }
    }
}
