/*
 * Sends entry and exit records of yellow-plate vehicles to the endpoint in SysUpload2_Url, one
 * batch per call of upload. Each call reads up to five of the newest pending entry rows and then
 * up to five of the newest pending exit rows. A row is pending while its upload_third column is
 * empty or lacks the "{2}" marker. The marker is appended when the plate plus "_2" is a key of
 * middleConfig.ThirdByPlateList, with no request sent, or when the endpoint answers with JSON
 * whose code is "200". Each sent row adds to the success or failure count in the shared
 * Form_Main.uploadResult.result_2, and unmarked rows stay pending, so repeated calls retry them
 * newest first.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_middleWare.config;
using Park_common.logs;
using Park_middleWare.other.result;
using Park_middleWare.util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using HttpUtil = Park_charge.unit.HttpUtil;
using ImageUtil = Park_charge.unit.ImageUtil;

namespace Park_middleWare.other
{
    /// <summary>
    /// 第三方上传服务
    /// 上传黄牌
    /// </summary>
    public class Upload_2
    {
        /// <summary>
        /// Text appended to upload_third once a row is handled here and searched for with
        /// CHARINDEX; Upload_3 keeps its own "{3}" in the same column, so each uploader tracks the
        /// same rows separately.
        /// </summary>
        private static string index = "{2}";
        /// <summary>
        /// 上传服务
        /// </summary>
        public static void upload()
        {
            DataTable dataTable = null;
            try
            {
                // CHARINDEX gives 0 when the marker is absent but NULL when upload_third is NULL,
                // so the explicit null and empty tests are what catch rows never handled; TOP 5
                // with InParkTime DESC limits a pass to the five newest pending entries.
                dataTable = Park_common.unit.DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_InParkRecords where plateColor='黄色' and  ((upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0) ORDER BY InParkTime DESC");
            }
            catch (Exception e1)
            {
                // A failed query is only logged; dataTable stays null, the entry loop is skipped
                // and the exit records below are still tried.
                Log.Warn("查询入场记录异常：" + e1.Message);
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                //入场记录
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Int64 id;
                    // TryParse leaves id at 0 when the column does not parse as a number.
                    Int64.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                    // A listed plate is marked as handled without any request and counts neither
                    // as success nor failure. Example: with key "X_2" in ThirdByPlateList, a row
                    // for plate X gets "{2}" appended and the loop moves on.
                    if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(dataTable.Rows[i]["plateNumber"].ToString() + "_2") == true)
                    {
                        // ISNULL turns a NULL column into an empty string first, since appending
                        // to NULL would give NULL and the row would stay pending.
                        Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                        Park_common.unit.DateUtil.Delay(200);
                        continue;
                    }
                    Dictionary<string, string> requestParam = new Dictionary<string, string>();
                    requestParam.Add("qymc", middleConfig.SysUpload2_CName);//安防公司名称,
                    // The author value is the lowercased UserMd5 result of the configured company
                    // name followed by the configured key.
                    string sKey = middleConfig.SysUpload2_CName + middleConfig.SysUpload2_Key;
                    sKey = util.SignUtil.UserMd5(sKey).ToLower();
                    requestParam.Add("author", sKey);  //作者
                    requestParam.Add("door", dataTable.Rows[i]["InParkControlName"].ToString());  //进出通道
                    requestParam.Add("d_jyd", "");  //居住地,入场为空
                    requestParam.Add("status", "0"); //状态 (0 进/1 出)
                    requestParam.Add("time", dataTable.Rows[i]["InParkTime"].ToString());  //时间
                    string imgFile = Park_common.config.ParkConfig.ParkImgUrl + dataTable.Rows[i]["InParkControlImageName"].ToString();
                    string picData = ImageUtil.GetThumImageToBase64_LimitSize(imgFile, 99);
                    // Each '+' of the base64 text is written as its percent escape %2B, because a
                    // bare '+' in URL-encoded form data is read back as a space; '/' and '=' are
                    // left as they are.
                    picData = picData.Replace("+", "%2B");
                    requestParam.Add("car_photo", picData);//照片 结构:[JPEG][base64格式] 如:data:image/jpeg;base64,xxxxxxxxxxx
                    requestParam.Add("car_license", dataTable.Rows[i]["plateNumber"].ToString());//车牌
                    requestParam.Add("note", "");//备注

                    string interfaceName = "入场接口";
                    // HttpUtil.Post takes the fields as a string dictionary; its reply is logged
                    // as received, and an empty reply counts as a failure below.
                    string returnResult = HttpUtil.Post(middleConfig.SysUpload2_Url, requestParam);
                    Log.Debug("Post请求 [" + interfaceName + "]  |收到数据：" + returnResult);
                    // The shared counter object is created on first use, so it exists before
                    // either count below is incremented.
                    if (Form_Main.uploadResult.result_2 == null)
                    {
                        Form_Main.uploadResult.result_2 = new Result_Count();
                    }
                    bool uploadSuccess = false;
                    if (!string.IsNullOrEmpty(returnResult))
                    {
                        JObject parsedReturnResult = null;
                        try
                        {
                            // A reply that is not a JSON object either throws in DeserializeObject
                            // or fails the cast; both are caught and logged, leaving
                            // parsedReturnResult null and the row counted as failed.
                            parsedReturnResult = (JObject)JsonConvert.DeserializeObject(returnResult);
                        }
                        catch (Exception e1)
                        {
                            Log.Warn("解析返回数据异常：" + e1.Message + "||数据：" + returnResult);
                        }
                        if (parsedReturnResult != null && parsedReturnResult.ContainsKey("code"))
                        {
                            // The code is compared as text; JToken.ToString gives 200 for both a
                            // numeric 200 and a string "200", so either form matches.
                            string code = parsedReturnResult.GetValue("code").ToString();
                            if ("200".Equals(code))
                            {
                                uploadSuccess = true;
                                // Only a 200 reply marks the row; any other outcome leaves it
                                // unmarked, so it is selected again on a later pass.
                                Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                            }
                        }
                    }
                    if (uploadSuccess)
                    {
                        Form_Main.uploadResult.result_2.SuccessCount += 1;
                    }
                    else
                    {
                        Form_Main.uploadResult.result_2.FailCount += 1;
                    }
                    // The 200 ms pause follows every sent row, whatever the result.
                    Park_common.unit.DateUtil.Delay(200);
                }
            }
            dataTable = null;
            try
            {
                // Exit rows are selected the same way, ordered by OutParkTime; this query runs
                // even when the entry query failed or found nothing.
                dataTable = Park_common.unit.DBHelper.ExecuteDataTable("select TOP 5   * from Sys_Park_OutParkRecords where plateColor='黄色' and  ((upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0) ORDER BY OutParkTime DESC");
            }
            catch (Exception e1)
            {
                Log.Warn("查询出场记录异常：" + e1.Message);
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                //出场记录
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Int64 id;
                    Int64.TryParse(dataTable.Rows[i]["id"].ToString(), out id);
                    // Listed plates are marked in Sys_Park_OutParkRecords without a request, as
                    // for entry rows.
                    if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(dataTable.Rows[i]["plateNumber"].ToString() + "_2") == true)
                    {
                        Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                        Park_common.unit.DateUtil.Delay(200);
                        continue;
                    }

                    Dictionary<string, string> requestParam = new Dictionary<string, string>();
                    requestParam.Add("qymc", middleConfig.SysUpload2_CName);//安防公司名称,
                    string sKey = middleConfig.SysUpload2_CName + middleConfig.SysUpload2_Key;
                    sKey = util.SignUtil.UserMd5(sKey).ToLower();
                    requestParam.Add("author", sKey);  //作者
                    // Exit requests take the exit channel, time and image columns and send status
                    // "1"; the remaining fields are built as for entries.
                    requestParam.Add("door", dataTable.Rows[i]["OutParkControlName"].ToString());  //进出通道
                    requestParam.Add("d_jyd", "");  //居住地,入场为空
                    requestParam.Add("status", "1"); //状态 (0 进/1 出)
                    requestParam.Add("time", dataTable.Rows[i]["OutParkTime"].ToString());  //时间
                    string imgFile = Park_common.config.ParkConfig.ParkImgUrl + dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    string picData = ImageUtil.GetThumImageToBase64_LimitSize(imgFile, 99);
                    picData = picData.Replace("+", "%2B");
                    // The escaped image text is also written to the console for each exit row that
                    // is sent.
                    Console.WriteLine("car_photo2:   " + picData);
                    requestParam.Add("car_photo", picData);//照片 结构:[JPEG][base64格式] 如:data:image/jpeg;base64,xxxxxxxxxxx
                    requestParam.Add("car_license", dataTable.Rows[i]["plateNumber"].ToString());//车牌
                    requestParam.Add("note", "");//备注

                    string interfaceName = "出场接口";
                    string returnResult = HttpUtil.Post(middleConfig.SysUpload2_Url, requestParam);
                    Log.Debug("Post请求 [" + interfaceName + "]  |收到数据：" + returnResult);


                    if (Form_Main.uploadResult.result_2 == null)
                    {
                        Form_Main.uploadResult.result_2 = new Result_Count();
                    }
                    bool uploadSuccess = false;
                    if (!string.IsNullOrEmpty(returnResult))
                    {
                        JObject parsedReturnResult = null;
                        try
                        {
                            parsedReturnResult = (JObject)JsonConvert.DeserializeObject(returnResult);
                        }
                        catch (Exception e1)
                        {
                            Log.Warn("解析返回数据异常：" + e1.Message + "||数据：" + returnResult);
                        }
                        if (parsedReturnResult != null && parsedReturnResult.ContainsKey("code"))
                        {
                            string code = parsedReturnResult.GetValue("code").ToString();
                            if ("200".Equals(code))
                            {
                                uploadSuccess = true;
                                // A 200 reply marks the exit row in Sys_Park_OutParkRecords; other
                                // replies leave it pending for a later pass.
                                Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                            }
                        }
                    }
                    if (uploadSuccess)
                    {
                        Form_Main.uploadResult.result_2.SuccessCount += 1;
                    }
                    else
                    {
                        Form_Main.uploadResult.result_2.FailCount += 1;
                    }
                    Park_common.unit.DateUtil.Delay(200);
                }
            }
        }
    }
}
