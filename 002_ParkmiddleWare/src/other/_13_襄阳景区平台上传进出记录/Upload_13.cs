/*
 * Sends parking entry and exit records to a third-party platform as JSON POST requests, and marks
 * each sent row by appending a tag to its upload_third column. A single locked method makes two
 * passes per call, entries first and then exits. Each pass reads up to five of the newest untagged
 * rows, builds a payload per row and posts it. On a SUCCESS reply the row is tagged, so rows that
 * fail stay untagged and are retried on a later call. A static cache maps control numbers to
 * section ids across calls, and Form_Main.uploadResult.result_13 accumulates success and failure
 * counts.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.unit;
using Park_middleWare.config;
using Park_common.logs;
using Park_middleWare.other.result;
using Park_charge.unit;
using System;
using System.Collections.Generic;
using System.Data;

namespace Park_middleWare.other._13_襄阳景区平台上传进出记录
{
    class Upload_13
    {
        /// <summary>
        /// Tag appended to upload_third once a row is handled. The column can hold tags from
        /// several uploaders, so the queries look only for this tag with CHARINDEX, which returns 0
        /// when the tag is absent.
        /// </summary>
        private const string index = "{13}";                    //标识
        /// <summary>
        /// Cache from a control (camera) number to the area's parkNumber, which is sent as
        /// sectionId. It is filled on first miss and never cleared, so later area changes are not
        /// picked up until restart.
        /// </summary>
        private static Dictionary<string, string> AreasIds = new Dictionary<string, string>();
        /// <summary>
        /// Guards the whole upload so that overlapping calls cannot read the same untagged rows and
        /// post them twice.
        /// </summary>
        static readonly object inOutDataLock = new object();

        public static void UploadInOutData()
        {
            lock (inOutDataLock)
            {
                DataTable dt_InOut = null;
                #region 读取数据库未上传记录
                try
                {
                    // TOP 5 with ORDER BY InParkTime DESC takes the newest untagged entries first.
                    // Older backlog is only reached once newer rows are tagged.
                    dt_InOut = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_InParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY InParkTime DESC");
                }
                catch (Exception ex)
                {
                    // On a read failure dt_InOut stays null, the entry pass is skipped, and the
                    // exit pass still runs.
                    Log.Warn("读取未上传入场记录异常：" + ex.Message);

                }
                #endregion
                #region 上传第三方平台
                if (dt_InOut != null && dt_InOut.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_InOut.Rows.Count; i++)
                    {
                        long id;
                        long.TryParse(dt_InOut.Rows[i]["id"].ToString(), out id);
                        // Plates listed in ThirdByPlateList under the key plate + "_13" are never
                        // posted. Their rows are tagged as handled so the query stops returning
                        // them.
                        if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(dt_InOut.Rows[i]["plateNumber"].ToString() + "_13"))//是要给第三方上传的车辆
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                            DateUtil.Delay(200);
                            continue;
                        }
                        DateTime InParkTime;
                        DateTime.TryParse(dt_InOut.Rows[i]["InParkTime"].ToString(), out InParkTime);
                        Dictionary<string, object> spacePoint = new Dictionary<string, object>();
                        // The same value serves as inTime and as the prefix of both id and
                        // batchId. The exit pass rebuilds it from its own InParkTime column to
                        // link to this record.
                        string dateStr = DateUtil.GetTimeSpan(InParkTime).ToString();
                        // For an entry with id 42 and time value T, this gives "InPark" + T +
                        // "42", and batchId is T + "42".
                        string entityId = "InPark" + dateStr + id.ToString();
                        spacePoint.Add("id", entityId);
                        spacePoint.Add("parkId", middleConfig.SysUpload13_ParkId);
                        spacePoint.Add("inTime", dateStr);
                        spacePoint.Add("carNum", dt_InOut.Rows[i]["plateNumber"].ToString());
                        spacePoint.Add("vehicleColor", dt_InOut.Rows[i]["plateColor"].ToString());
                        spacePoint.Add("vehicleType", 1);
                        // The cached value is reused on a hit. On a miss the database lookup runs
                        // once, and whatever it returns, including an empty result, is stored for
                        // later rows.
                        if (AreasIds.ContainsKey(dt_InOut.Rows[i]["InParkControlNumber"].ToString()))
                        {
                            spacePoint.Add("sectionId", AreasIds[dt_InOut.Rows[i]["InParkControlNumber"].ToString()]);
                        }
                        else
                        {
                            // Quotes in the control number are doubled so it can sit inside the
                            // SQL string literal. Controls whose cCameraState is 3 are left out of
                            // the lookup.
                            string sectionId = DBHelper.ExecuteValue("select a.parkNumber from Sys_Park_Control c INNER JOIN Sys_Park_Area a on c.cParkAreaId=a.id where c.cCameraState!=3 and c.cNumber='" + dt_InOut.Rows[i]["InParkControlNumber"].ToString().Replace("'", "''") + "'");
                            spacePoint.Add("sectionId", sectionId);
                            AreasIds.Add(dt_InOut.Rows[i]["InParkControlNumber"].ToString(), sectionId);
                        }
                        spacePoint.Add("batchId", dateStr + id.ToString());
                        string postData = JsonConvert.SerializeObject(spacePoint);
                        string reqModule = "入场记录上传";
                        Log.Debug("Post请求 [" + reqModule + "]  |请求数据：" + postData);
                        string returnData = HttpUtil.PostByJson("http://" + middleConfig.SysUpload13_IP + "/admin/api-restful/car/entry-record", postData);
                        Log.Debug("Post请求 [" + reqModule + "]  |返回数据：" + returnData);
                        // The counter object is created lazily here, so both passes can increment
                        // it without an earlier setup step.
                        if (Form_Main.uploadResult.result_13 == null)
                        {
                            Form_Main.uploadResult.result_13 = new Result_Count();
                        }
                        // A row counts as uploaded only when the reply is a JSON object whose
                        // returnCode is exactly "SUCCESS" (case-sensitive). An empty reply, a
                        // parse failure or another code leaves the row untagged for retry.
                        bool UploadSuccess = false;
                        if (!string.IsNullOrEmpty(returnData))
                        {
                            JObject jsonData = null;
                            try
                            {
                                // A reply that parses to something other than an object fails the
                                // JObject cast, and that is also handled by the catch below.
                                jsonData = (JObject)JsonConvert.DeserializeObject(returnData);
                            }
                            catch (Exception ex)
                            {
                                Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + returnData);
                            }
                            if (jsonData != null)
                            {
                                if (jsonData.ContainsKey("returnCode"))
                                {
                                    string returnCode = jsonData.GetValue("returnCode").ToString();
                                    if ("SUCCESS".Equals(returnCode))
                                    {
                                        UploadSuccess = true;
                                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                                    }
                                }
                            }
                        }
                        if (UploadSuccess)
                            Form_Main.uploadResult.result_13.SuccessCount++;
                        else
                            Form_Main.uploadResult.result_13.FailCount++;
                        // Each row, including skipped plates, is followed by DateUtil.Delay(200)
                        // before the next request.
                        DateUtil.Delay(200);
                    }
                }
                #endregion

                dt_InOut = null;
                #region 读取数据库未上传记录
                try
                {
                    // Same selection as the entry pass, applied to exit records and ordered by
                    // OutParkTime.
                    dt_InOut = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_OutParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY OutParkTime DESC");
                }
                catch (Exception ex)
                {
                    Log.Warn("读取未上传出场记录异常：" + ex.Message);

                }
                #endregion
                #region 上传第三方平台
                if (dt_InOut != null && dt_InOut.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_InOut.Rows.Count; i++)
                    {
                        long id;
                        long.TryParse(dt_InOut.Rows[i]["id"].ToString(), out id);
                        long inParkID;
                        // inParkID links this exit to its entry row. Together with InParkTime it
                        // rebuilds the entry's identifiers.
                        long.TryParse(dt_InOut.Rows[i]["inParkID"].ToString(), out inParkID);
                        if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(dt_InOut.Rows[i]["plateNumber"].ToString() + "_13"))//是要给第三方上传的车辆
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                            DateUtil.Delay(200);
                            continue;
                        }
                        DateTime OutParkTime;
                        DateTime.TryParse(dt_InOut.Rows[i]["OutParkTime"].ToString(), out OutParkTime);
                        Dictionary<string, object> spacePoint = new Dictionary<string, object>();
                        DateTime InParkTime;
                        DateTime.TryParse(dt_InOut.Rows[i]["InParkTime"].ToString(), out InParkTime);
                        string dateStr = DateUtil.GetTimeSpan(InParkTime).ToString();
                        // The exit's own id and batchId come from InParkTime and inParkID, not
                        // from the exit row's id. This gives them the same time-and-id suffix as
                        // the matching entry.
                        string entityId = "OutPark" + dateStr + inParkID.ToString();
                        spacePoint.Add("id", entityId);
                        spacePoint.Add("parkId", middleConfig.SysUpload13_ParkId);
                        // outTime is built from the exit time, while dateStr, used for the ids,
                        // comes from the entry time.
                        spacePoint.Add("outTime", DateUtil.GetTimeSpan(OutParkTime).ToString());
                        spacePoint.Add("carNum", dt_InOut.Rows[i]["plateNumber"].ToString());
                        spacePoint.Add("vehicleColor", dt_InOut.Rows[i]["plateColor"].ToString());
                        spacePoint.Add("vehicleType", 1);
                        if (AreasIds.ContainsKey(dt_InOut.Rows[i]["OutParkControlNumber"].ToString()))
                        {
                            spacePoint.Add("sectionId", AreasIds[dt_InOut.Rows[i]["OutParkControlNumber"].ToString()]);
                        }
                        else
                        {
                            string sectionId = DBHelper.ExecuteValue("select a.parkNumber from Sys_Park_Control c INNER JOIN Sys_Park_Area a on c.cParkAreaId=a.id where c.cCameraState!=3 and c.cNumber='" + dt_InOut.Rows[i]["OutParkControlNumber"].ToString().Replace("'", "''") + "'");
                            spacePoint.Add("sectionId", sectionId);
                            AreasIds.Add(dt_InOut.Rows[i]["OutParkControlNumber"].ToString(), sectionId);
                        }
                        spacePoint.Add("batchId", dateStr + inParkID.ToString());
                        // entryId is built the same way the entry pass builds its id. It matches
                        // the entry's id when this row's InParkTime and inParkID equal that
                        // entry's InParkTime and id.
                        entityId = "InPark" + dateStr + inParkID.ToString();
                        spacePoint.Add("entryId", entityId);
                        decimal receiveMoney;
                        decimal.TryParse(dt_InOut.Rows[i]["receiveMoney"].ToString(), out receiveMoney);
                        // The amount is sent in hundredths as a string. For 12.345, decimal
                        // rounding to even gives 12.34, and multiplying by 100 gives "1234.00". If
                        // receiveMoney fails to parse, 0 gives "0".
                        spacePoint.Add("accountReceipt", (Math.Round(receiveMoney, 2) * 100).ToString());
                        string postData = JsonConvert.SerializeObject(spacePoint);
                        string reqModule = "出场记录上传";
                        Log.Debug("Post请求 [" + reqModule + "]  |请求数据：" + postData);
                        string returnData = HttpUtil.PostByJson("http://" + middleConfig.SysUpload13_IP + "/admin/api-restful/car/exit-record", postData);
                        Log.Debug("Post请求 [" + reqModule + "]  |返回数据：" + returnData);
                        if (Form_Main.uploadResult.result_13 == null)
                        {
                            Form_Main.uploadResult.result_13 = new Result_Count();
                        }
                        bool UploadSuccess = false;
                        if (!string.IsNullOrEmpty(returnData))
                        {
                            JObject jsonData = null;
                            try
                            {
                                jsonData = (JObject)JsonConvert.DeserializeObject(returnData);
                            }
                            catch (Exception ex)
                            {
                                Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + returnData);
                            }
                            if (jsonData != null)
                            {
                                if (jsonData.ContainsKey("returnCode"))
                                {
                                    string returnCode = jsonData.GetValue("returnCode").ToString();
                                    if ("SUCCESS".Equals(returnCode))
                                    {
                                        UploadSuccess = true;
                                        // Only the exit row itself, by its own id, is tagged. The
                                        // linked entry row's tag is untouched.
                                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                                    }
                                }
                            }
                        }
                        // Exit results go into the same result_13 counters as entry results, so
                        // the totals mix both passes.
                        if (UploadSuccess)
                            Form_Main.uploadResult.result_13.SuccessCount++;
                        else
                            Form_Main.uploadResult.result_13.FailCount++;
                        DateUtil.Delay(200);
                    }
                }
                #endregion
            }
        }
    }
}
