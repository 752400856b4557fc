/*
 * Reports vehicle entry and exit records from the local parking database to a remote service under
 * the SysUpload7 URL, marking each handled row so it is not sent again. initCInfo must run first
 * to fill the static lane map; until that succeeds, UploadInOutData returns at once. For each
 * pending row, UploadInOutData gets a per-lane sign through GetSign and has the remote service
 * hash the fields through MD5Encode. It then refreshes the gate status and posts the event. On a
 * success code it uploads the lane photo through UploadPhoto and PostByJson_7 and marks the row.
 * The lane map and its cached signs are shared static state, and the lock serializes whole upload
 * passes.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_common.config;
using Park_common.unit;
using Park_middleWare.config;
using Park_common.logs;
using Park_middleWare.other.result;
using Park_charge.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;

namespace Park_middleWare.other._7
{
    public class Upload_7
    {
        /// <summary>
        /// Marker appended to upload_third once a row is handled here. The queries look for it with
        /// CHARINDEX, so markers that other uploaders add to the same column do not hide a row from
        /// this one.
        /// </summary>
        private const string index = "{7}";
        /// <summary>
        /// Maps lane number (cNumber) to gate data. Null means not loaded or the last load failed,
        /// which makes UploadInOutData do nothing. It is filled once by initCInfo, and GetSign
        /// writes Sign into its entries.
        /// </summary>
        public static Dictionary<int, ControlInfo> CInfoList = null;
        /// <summary>
        /// GateNo is taken from third_str1 of the lane row. Sign starts null and is cached by
        /// GetSign after the first successful fetch.
        /// </summary>
        public class ControlInfo
        {
            public string GateNo;
            public string Sign;
        }

        /// <summary>
        /// Lock object taken by UploadInOutData so two passes never read and mark the same rows at
        /// once; GetSign and initCInfo do not take it.
        /// </summary>
        private static readonly object obj = new object();
        /// <summary>
        /// 获取通行码
        /// </summary>
        /// <param name="cNumber"></param>
        /// <param name="IOType"></param>
        /// <returns></returns>
        public static string GetSign(int cNumber, int IOType)
        {
            // Returns an empty string when the lane map is missing, the lane is not in it, the
            // request yields nothing, the reply is not a JSON object, or Code is not "00000", the
            // success code checked by every endpoint here.
            var ret = "";
            Dictionary<string, Object> reqObjBa = new Dictionary<string, object>();
            if (CInfoList != null && CInfoList.ContainsKey(cNumber))
            {
                // The cache is keyed by lane only, so once a sign is stored, later calls return it
                // for either IOType without a request.
                if (!string.IsNullOrEmpty(CInfoList[cNumber].Sign))
                {
                    ret = CInfoList[cNumber].Sign;
                }
                else
                {
                    string GateNo = CInfoList[cNumber].GateNo;
                    reqObjBa.Add("GateNo", GateNo);
                    reqObjBa.Add("GateType", IOType);
                    reqObjBa.Add("RegionNo", middleConfig.SysUpload7_RegionNo);
                    reqObjBa.Add("RegionType", middleConfig.SysUpload7_RegionType);
                    // Asks the remote gsk endpoint by GET with the gate, the direction
                    // (UploadInOutData passes 1 for entry and 2 for exit) and the region values.
                    var baResult = HttpUtil.GetByJson(middleConfig.SysUpload7_Url + "/api/ElectronicCouplet/gsk", reqObjBa);
                    if (!string.IsNullOrEmpty(baResult))
                    {
                        JObject baResultObj = null;
                        try
                        {
                            // A reply that is not a JSON object fails here or in the cast. It is
                            // logged and treated as no sign.
                            baResultObj = (JObject)JsonConvert.DeserializeObject(baResult);
                        }
                        catch (Exception ex)
                        {
                            Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + baResult);
                        }
                        if (baResultObj != null && baResultObj.ContainsKey("Code"))
                        {
                            string baResultCode = baResultObj.GetValue("Code").ToString();
                            if ("00000".Equals(baResultCode) && baResultObj.ContainsKey("Content"))
                            {
                                ret = baResultObj.GetValue("Content").ToString();
                                // Only a success is cached. A failure leaves Sign empty, so the
                                // next call repeats the request.
                                CInfoList[cNumber].Sign = ret;
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取MD5签名
        /// </summary>
        /// <param name="sign"></param>
        /// <returns></returns>
        public static string MD5Encode(string sign)
        {
            // The hash is computed by the remote GetMd5 endpoint, not locally, so each call costs
            // one HTTP round trip. Callers pass the fields already concatenated without
            // separators.
            string ret = "";
            Dictionary<string, Object> reqObjMd = new Dictionary<string, object>();
            reqObjMd.Add("param", sign);
            ret = HttpUtil.GetByJson(middleConfig.SysUpload7_Url + "/api/ElectronicCouplet/GetMd5", reqObjMd);
            // Strips double quotes, so a reply that is a JSON string such as "abc" becomes abc.
            ret = ret.Replace("\"", "");
            return ret;
        }
        public static void UploadInOutData()
        {
            // Handles at most five entry rows and five exit rows per call. Rows that fail stay
            // unmarked and are chosen again on the next call.
            lock (obj)
            {
                if (CInfoList == null)
                {
                    return;
                }
                DataTable dt = null;
                try
                {
                    // Picks rows with no marker from this uploader, newest first, so the latest
                    // passages are sent before older backlog.
                    dt = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_InParkRecords where (upload_third is null or upload_third='') " +
                    " or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY InParkTime DESC");
                }
                catch (Exception ex)
                {
                    // A failed query leaves dt null and the entry part is skipped; the exit part
                    // still runs.
                    Log.Warn("查询入场记录异常：" + ex.Message);
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        long rowid = 0;
                        long.TryParse(dt.Rows[i]["id"].ToString(), out rowid);
                        int inWay = 0;
                        int.TryParse(dt.Rows[i]["inWay"].ToString(), out inWay);

                        // Plates listed with the _7 suffix in ThirdByPlateList are marked as
                        // handled and never sent.
                        if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(dt.Rows[i]["plateNumber"].ToString() + "_7"))
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index
                            + "' where id=" + rowid);
                            continue;
                        }
                        Dictionary<string, Object> reqObj = new Dictionary<string, object>();
                        int InParkControlNumber;
                        int.TryParse(dt.Rows[i]["InParkControlNumber"].ToString(), out InParkControlNumber);
                        // Records from lanes missing in CInfoList are marked without being uploaded,
                        // like listed plates, when no such lane is set up now (a lane added after
                        // the map was built keeps its records), and are not counted as success or
                        // failure, so that they do not keep older records out of the top five.
                        if (CInfoList.ContainsKey(InParkControlNumber))
                        {
                            #region 入场事件上报
                            string sign = GetSign(InParkControlNumber, 1);
                            // The signature covers plate, region type, region number and sign,
                            // concatenated in that order. An empty sign from a failed GetSign
                            // still goes into the hash.
                            string md5Info = MD5Encode(dt.Rows[i]["plateNumber"].ToString() + middleConfig.SysUpload7_RegionType + middleConfig.SysUpload7_RegionNo + sign);

                            reqObj.Add("Md5Info", md5Info);
                            Dictionary<string, string> baseInfo = new Dictionary<string, string>();
                            // A fresh 32-character uppercase hex id is made for each attempt.
                            // UploadPhoto reuses it so the photo is tied to this event, and a
                            // retried row gets a new id.
                            baseInfo.Add("RecordId", Guid.NewGuid().ToString("N").ToUpper());
                            baseInfo.Add("VehicleNo", dt.Rows[i]["plateNumber"].ToString());
                            // Maps the stored colour name (blue, yellow, black) to codes 1, 2 and
                            // 3. Any other value, including an empty one, becomes 9.
                            switch (dt.Rows[i]["plateColor"].ToString())
                            {
                                case "蓝色": baseInfo.Add("PlateColor", "1"); break;
                                case "黄色": baseInfo.Add("PlateColor", "2"); break;
                                case "黑色": baseInfo.Add("PlateColor", "3"); break;
                                default: baseInfo.Add("PlateColor", "9"); break;
                            }
                            baseInfo.Add("GateNo", CInfoList[InParkControlNumber].GateNo);
                            // inWay 2 gives LiftType 2. Every other value, including an unparsable
                            // one read as 0, gives 1.
                            baseInfo.Add("LiftType", inWay == 2 ? "2" : "1");
                            baseInfo.Add("LiftTime", dt.Rows[i]["InParkTime"].ToString());
                            reqObj.Add("BaseInfo", baseInfo);
                            // Reports the gate as idle before the event post; the reply to that
                            // report is not checked.
                            StatusRefresh(CInfoList[InParkControlNumber].GateNo);
                            string result = HttpUtil.PostByJson(middleConfig.SysUpload7_Url + "/api/ElectronicCouplet/endu", JsonConvert.SerializeObject(reqObj));
                            // Creates the shared counter on first use, so the increments below
                            // never hit null.
                            if (Form_Main.uploadResult.result_7 == null)
                            {
                                Form_Main.uploadResult.result_7 = new Result_Count();
                            }
                            bool suc = false;
                            if (!string.IsNullOrEmpty(result))
                            {
                                JObject resultObj = null;
                                try
                                {
                                    resultObj = (JObject)JsonConvert.DeserializeObject(result);
                                }
                                catch (Exception ex)
                                {
                                    Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + result);
                                }
                                if (resultObj != null && resultObj.ContainsKey("Code"))
                                {
                                    string resultCode = resultObj.GetValue("Code").ToString();
                                    if ("00000".Equals(resultCode))
                                    {
                                        // The photo is sent only after the event is accepted. Its
                                        // outcome is not checked, so the event counts as a success
                                        // and the row is marked even if the photo upload fails.
                                        UploadPhoto(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["InParkControlImageName"].ToString(), dt.Rows[i]["InParkTime"].ToString(), baseInfo["RecordId"], sign);
                                        suc = true;
                                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index
                                    + "' where id=" + rowid);
                                    }
                                }
                            }
                            // An empty reply, an unparsable reply or a non-success code counts as
                            // a failure and leaves the row for the next pass.
                            if (suc)
                            {
                                Form_Main.uploadResult.result_7.SuccessCount++;
                            }
                            else
                            {
                                Form_Main.uploadResult.result_7.FailCount++;
                            }
                            #endregion
                        }
                        else if (DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cCameraState<3 and cNumber=@cNumber", new System.Data.SqlClient.SqlParameter("@cNumber", InParkControlNumber)) == 0)
                        {
                            // Reached only when the lane is not in the map and no active lane
                            // (cCameraState below 3) has this number.
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index
                            + "' where id=@id", new System.Data.SqlClient.SqlParameter("@id", rowid));
                        }

                    }
                }
                // Short pause between the entry and exit parts, taken while the lock is still
                // held.
                DateUtil.Delay(200);

                dt = null;
                try
                {
                    // Same selection for exit rows, ordered by OutParkTime.
                    dt = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_OutParkRecords where (upload_third is null or upload_third='') " +
                    " or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY OutParkTime DESC");
                }
                catch (Exception ex)
                {
                    Log.Warn("查询出场记录异常：" + ex.Message);
                }

                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        long rowid = 0;
                        long.TryParse(dt.Rows[i]["id"].ToString(), out rowid);
                        int inWay = 0;
                        int.TryParse(dt.Rows[i]["inWay"].ToString(), out inWay);

                        if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(dt.Rows[i]["plateNumber"].ToString() + "_7"))
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index
                            + "' where id=" + rowid);
                            continue;
                        }
                        Dictionary<string, Object> reqObj = new Dictionary<string, object>();
                        int OutParkControlNumber;
                        int.TryParse(dt.Rows[i]["OutParkControlNumber"].ToString(), out OutParkControlNumber);
                        // Exit rows follow the same rules as entry rows, including the handling of
                        // lanes not in the map. They use direction 2, the exdu endpoint and the
                        // exit time and image columns.
                        if (CInfoList.ContainsKey(OutParkControlNumber))
                        {
                            #region 出场事件上报
                            string sign = GetSign(OutParkControlNumber, 2);
                            string md5Info = MD5Encode(dt.Rows[i]["plateNumber"].ToString() + middleConfig.SysUpload7_RegionType + middleConfig.SysUpload7_RegionNo + sign);

                            reqObj.Add("Md5Info", md5Info);
                            Dictionary<string, string> baseInfo = new Dictionary<string, string>();
                            baseInfo.Add("RecordId", Guid.NewGuid().ToString("N").ToUpper());
                            baseInfo.Add("VehicleNo", dt.Rows[i]["plateNumber"].ToString());
                            switch (dt.Rows[i]["plateColor"].ToString())
                            {
                                case "蓝色": baseInfo.Add("PlateColor", "1"); break;
                                case "黄色": baseInfo.Add("PlateColor", "2"); break;
                                case "黑色": baseInfo.Add("PlateColor", "3"); break;
                                default: baseInfo.Add("PlateColor", "9"); break;
                            }
                            baseInfo.Add("GateNo", CInfoList[OutParkControlNumber].GateNo);
                            baseInfo.Add("LiftType", inWay == 2 ? "2" : "1");
                            baseInfo.Add("LiftTime", dt.Rows[i]["OutParkTime"].ToString());
                            reqObj.Add("BaseInfo", baseInfo);
                            StatusRefresh(CInfoList[OutParkControlNumber].GateNo);
                            string result = HttpUtil.PostByJson(middleConfig.SysUpload7_Url + "/api/ElectronicCouplet/exdu", JsonConvert.SerializeObject(reqObj));
                            if (Form_Main.uploadResult.result_7 == null)
                            {
                                Form_Main.uploadResult.result_7 = new Result_Count();
                            }
                            bool suc = false;
                            if (!string.IsNullOrEmpty(result))
                            {
                                JObject resultObj = null;
                                try
                                {
                                    resultObj = (JObject)JsonConvert.DeserializeObject(result);
                                }
                                catch (Exception ex)
                                {
                                    Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + result);
                                }
                                if (resultObj != null && resultObj.ContainsKey("Code"))
                                {
                                    string resultCode = resultObj.GetValue("Code").ToString();
                                    if ("00000".Equals(resultCode))
                                    {
                                        UploadPhoto(dt.Rows[i]["plateNumber"].ToString(), dt.Rows[i]["OutParkControlImageName"].ToString(), dt.Rows[i]["OutParkTime"].ToString(), baseInfo["RecordId"], sign);
                                        suc = true;
                                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index
                                    + "' where id=" + rowid);
                                    }
                                }
                            }
                            if (suc)
                            {
                                Form_Main.uploadResult.result_7.SuccessCount++;
                            }
                            else
                            {
                                Form_Main.uploadResult.result_7.FailCount++;
                            }
                            #endregion
                        }
                        else if (DBHelper.ExecuteScalar("select count(1) from V_Park_Control where cCameraState<3 and cNumber=@cNumber", new System.Data.SqlClient.SqlParameter("@cNumber", OutParkControlNumber)) == 0)
                        {
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index
                            + "' where id=@id", new System.Data.SqlClient.SqlParameter("@id", rowid));
                        }

                    }
                }
            }
        }

        /// <summary>
        /// 上传图片
        /// </summary>
        /// <param name="PlateNumber"></param>
        /// <param name="ControlImageName"></param>
        /// <param name="PassTime"></param>
        /// <param name="RecordId"></param>
        /// <param name="Sign"></param>
        /// <returns></returns>
        public static bool UploadPhoto(string PlateNumber, string ControlImageName, string PassTime, string RecordId, string Sign)
        {
            // Builds the BaseInfo for the viu endpoint: image type 1, a fresh image name, the
            // base64 thumbnail of the stored picture, the passage time and the event's RecordId.
            Dictionary<string, Object> reqObj = new Dictionary<string, object>();
            #region 上传图片
            Dictionary<string, Object> reqObjImg = new Dictionary<string, object>();
            reqObjImg.Add("ImgType", "1");
            // The stored image name is appended directly to the configured image root, with no
            // separator added.
            string imgPath = ParkConfig.ParkImgUrl + ControlImageName;
            reqObjImg.Add("ImgName", Guid.NewGuid().ToString("N").ToUpper());
            string imgBase64 = ImageUtil.GetThumImageToBase64(imgPath);
            reqObjImg.Add("ImgData", imgBase64);
            reqObjImg.Add("TakeTime", PassTime);
            reqObjImg.Add("RecordId", RecordId);

            reqObj.Add("BaseInfo", reqObjImg);
            // The signature covers RecordId, the image type "1", the image name and the lane sign,
            // concatenated in that order.
            string md5Info = MD5Encode(RecordId + "1" + reqObjImg["ImgName"] + Sign);
            reqObj.Add("Md5Info", md5Info);
            // Sent through PostByJson_7 rather than HttpUtil, so the logged request carries only a
            // shortened image string.
            string imgResult = PostByJson_7(middleConfig.SysUpload7_Url + "/api/ElectronicCouplet/viu", reqObj);
            // On an exception, PostByJson_7 returns its error text. That text is not empty, fails
            // to parse as JSON, and so the method returns false.
            if (!string.IsNullOrEmpty(imgResult))
            {
                JObject imgResultObj = null;
                try
                {
                    imgResultObj = (JObject)JsonConvert.DeserializeObject(imgResult);
                }
                catch (Exception ex)
                {
                    Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + imgResult);
                }
                if (imgResultObj != null && imgResultObj.ContainsKey("Code"))
                {
                    string imgResultCode = imgResultObj.GetValue("Code").ToString();
                    if ("00000".Equals(imgResultCode))
                    {
                        Log.Debug("上传图片 " + reqObjImg["ImgName"] + " 成功");
                        return true;
                    }
                }
            }
            Log.Debug("上传图片 " + reqObjImg["ImgName"] + " 失败");
            #endregion
            return false;
        }


        /// <summary>
        /// Sends a GET to the iotugs endpoint that sets the gate to status 1 with the region values
        /// and the local time formatted as yyyy-MM-dd HH:mm:ss. The reply is ignored.
        /// </summary>
        public static void StatusRefresh(string GateNo)
        {
            Dictionary<string, Object> reqObj = new Dictionary<string, object>();
            reqObj.Add("GateNo", GateNo);
            reqObj.Add("Status", 1);//1-空闲，2-进站，3-验票，4-检票，5-故障
            reqObj.Add("RegionNo", middleConfig.SysUpload7_RegionNo);
            reqObj.Add("RegionType", middleConfig.SysUpload7_RegionType);
            reqObj.Add("UpdateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            HttpUtil.GetByJson(middleConfig.SysUpload7_Url + "/api/ElectronicCouplet/iotugs", reqObj);
        }

        public static void initCInfo()
        {
            // Runs only while the map is null, so after a successful load later calls do nothing
            // and lanes added later are not picked up. After a failed query the map is reset to
            // null, so the next call tries again.
            if (CInfoList == null)
            {
                CInfoList = new Dictionary<int, ControlInfo>();
                DataTable dt = null;
                try
                {
                    // Loads only lanes with cCameraState below 3, the same filter UploadInOutData
                    // uses to decide whether an unmapped lane still exists.
                    dt = DBHelper.ExecuteDataTable(
                            "select third_str1,cNumber,cName from V_Park_Control where cCameraState<3"
                        );
                }
                catch (Exception ex)
                {
                    Log.Warn("加载车道信息异常：" + ex.Message);
                    CInfoList = null;
                    return;
                }
                // An empty result leaves an empty but non-null map. UploadInOutData then runs and
                // sends nothing, and only marks rows whose lane is not active.
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        int cNumber;
                        // An unparsable cNumber becomes key 0.
                        int.TryParse(dt.Rows[i]["cNumber"].ToString(), out cNumber);
                        // For duplicate lane numbers, the first row wins.
                        if (!CInfoList.ContainsKey(cNumber))
                        {
                            ControlInfo cInfo = new ControlInfo();
                            cInfo.GateNo = dt.Rows[i]["third_str1"].ToString();
                            CInfoList.Add(cNumber, cInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Posts dic as JSON and returns the response body as text, or the prefixed error text from
        /// the catch below on any failure. It logs a copy with ImgData shortened.
        /// </summary>
        private static string PostByJson_7(string url, Dictionary<string, Object> dic)
        {
            Dictionary<string, Object> newDic = (Dictionary<string, Object>)SysUtil.CloneObject(dic);
            Dictionary<string, Object> BaseInfo = null;
            foreach (KeyValuePair<string, Object> kv in newDic)
            {
                if ("BaseInfo".Equals(kv.Key))
                {
                    BaseInfo = kv.Value as Dictionary<string, Object>;
                    // Only the logged copy is cut to its first 30 characters of image data; the
                    // request body below serializes the untouched dic. A shorter or missing
                    // image string is logged as it is.
                    string imgData = Convert.ToString(BaseInfo["ImgData"]);
                    BaseInfo["ImgData"] = imgData.Length > 30 ? imgData.Substring(0, 30) : imgData;
                }
            }
            if (BaseInfo != null)
            {
                newDic["BaseInfo"] = BaseInfo;
            }
            Log.Debug("Post请求 接口路径：" + url + "|| 数据：" + JsonConvert.SerializeObject(newDic));
            string rst = "";
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(url);
                request.Method = "POST";
                // ContinueTimeout bounds the wait for a 100-Continue reply to 10 seconds. Timeout
                // bounds GetRequestStream and GetResponse, and ReadWriteTimeout bounds each stream
                // read or write, at 20 seconds each.
                request.ContinueTimeout = 10000;
                request.ReadWriteTimeout = 20000;
                request.Timeout = 20000;
                request.ContentType = "application/json";
                // ContentLength is the UTF-8 byte count, not the character count. A plate with one
                // Chinese character and six ASCII characters takes 3 + 6 = 9 bytes.
                var data = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(dic));
                request.ContentLength = data.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }
                // Error statuses from the server surface as WebException and land in the catch, so
                // the caller gets the exception message rather than the error body.
                var response = (HttpWebResponse)request.GetResponse();
                var responseString = response.GetResponseStream();
                using (StreamReader reader = new StreamReader(responseString, Encoding.UTF8))
                {
                    rst = reader.ReadToEnd();
                }
                Log.Debug("Post请求响应：" + rst);
            }
            catch (Exception ex)
            {
                Log.Debug("Post请求异常：" + ex.Message);
                // Returns the message rather than null or empty, so callers see a non-empty reply
                // that then fails JSON parsing.
                rst = "Post请求异常：" + ex.Message;
            }
            return rst;
        }

    }
}
