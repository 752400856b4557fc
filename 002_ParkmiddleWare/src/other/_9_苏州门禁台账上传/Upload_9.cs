/*
 * Pushes yellow-plate vehicle data from the local parking database to a remote HTTP service whose
 * base URL, site code (SysUpload9_CNumber) and credentials come from middleConfig. UploadPlate
 * sends vehicle archives five at a time and sets upload_yun=1 once they are accepted.
 * UploadInOutData picks only entry and exit records whose plate already has upload_yun=1, posts
 * each pass with a base64 thumbnail, and tags the record with '{9}' in upload_third once it is
 * accepted or skipped. UploadControls posts an alarm for each lane, and CheckPaiFang queries one
 * plate. Every request carries the token from GetToken, which reuses
 * middleConfig.SysUpload9_AccessToken for 40 minutes after Login and otherwise logs in again. The
 * upload methods do nothing while that token is empty, so Login must have succeeded first; results
 * of the main posts are tallied in Form_Main.uploadResult.result_9.
 */
using Park_common.unit;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_middleWare.config;
using Park_common.logs;
using Park_middleWare.util;
using Park_charge.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

namespace Park_middleWare.other._9_苏州门禁台账上传
{
    /// <summary>
    /// 门禁台账上传
    /// </summary>
    internal class Upload_9
    {
        /// <summary>
        /// Same text as the '{9}' tag that the SQL in UploadInOutData writes into upload_third and
        /// searches for there.
        /// </summary>
        private const string index = "{9}";
        /// <summary>
        /// Guards UploadInOutData only; UploadPlate uses its own lock, so the two methods can run
        /// at the same time.
        /// </summary>
        private static readonly object inOutDataLock = new object();
        /// <summary>
        /// 入场、出场数据上传
        /// </summary>
        public static void UploadInOutData()
        {
            // Only one thread at a time runs the body, so two overlapping calls cannot read the
            // same untagged rows and post them twice.
            lock (inOutDataLock)
            {
                // With no token the method returns before any query; GetToken is never reached, so
                // the token must be filled by a successful Login call first.
                if (string.IsNullOrEmpty(middleConfig.SysUpload9_AccessToken))
                {
                    return;
                }

                // Stays null if the query throws; the guard below then skips the entry loop, and
                // the method still goes on to the exit records.
                DataTable dt1_0 = null;
                // Picks at most five entry records, newest first, that are over 10 seconds old,
                // whose plate row has upload_yun=1 (so plates with no archive row are excluded
                // despite the LEFT JOIN), and whose upload_third lacks '{9}'. The explicit
                // null/empty test is needed because CHARINDEX on a NULL column yields NULL, which
                // would fail the <=0 test.
                try
                {
                    //入场
                    dt1_0 = DBHelper.ExecuteDataTable("select TOP 5 r.* from Sys_Park_InParkRecords r LEFT JOIN Sys_Park_Plate_Parameter p on r.plateNumber = p.plateNumber " +
                        " where datediff(ss,r.InParkTime,GETDATE())>10 and (p.upload_yun=1) and ((r.upload_third is null or r.upload_third='')  or CHARINDEX('{9}',r.upload_third)<=0) ORDER BY r.InParkTime DESC");
                }
                catch (Exception ex)
                {
                    Log.Warn("查询入场数据异常：" + ex.Message);
                }
                if (dt1_0 != null && dt1_0.Rows.Count > 0)
                {
                    for (int i = 0; i < dt1_0.Rows.Count; i++)
                    {
                        long temp_id;
                        // If the id does not parse, temp_id stays 0 and the later updates target
                        // id=0.
                        long.TryParse(dt1_0.Rows[i]["id"].ToString(), out temp_id);

                        // Plates listed in ThirdByPlateList under "<plate>_9" are tagged as
                        // uploaded with no request and are counted neither as success nor as
                        // failure.
                        if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(dt1_0.Rows[i]["plateNumber"].ToString() + "_9"))
                        {
                            //该车辆无卡口台账信息，直接修改上传记录即可
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'{9}' where id=" + temp_id);
                            // Skipped rows get the same pause as processed ones before the loop
                            // moves on.
                            DateUtil.Delay(200);
                            continue;
                        }

                        // The plate is embedded as a SQL string literal; doubling each single
                        // quote keeps a quote in the plate from ending the literal.
                        DataTable dt_i = DBHelper.ExecuteDataTable("select * from Sys_Park_Plate_Parameter where plateNumber='" + dt1_0.Rows[i]["plateNumber"].ToString().Replace("'", "''") + "'");
                        // Only plates whose archive colour is exactly 黄色 are posted; any other
                        // colour, or a plate with no archive row, falls to the else branch and is
                        // just tagged.
                        if (dt_i != null && dt_i.Rows.Count > 0 && "黄色".Equals(dt_i.Rows[0]["plateColor"].ToString()))
                        {
                            Dictionary<string, string> param = new Dictionary<string, string>();

                            // The lane number is padded to two characters: "3" becomes "03", "12"
                            // stays "12", and an empty value stays empty.
                            string control_num = dt1_0.Rows[i]["InParkControlNumber"].ToString();
                            if (control_num.Length == 1)
                            {
                                control_num = "0" + control_num;
                            }
                            DateTime inparktime;
                            // If the time text does not parse, inparktime keeps DateTime.MinValue,
                            // which formats as "010101000000".
                            DateTime.TryParse(dt1_0.Rows[i]["InParkTime"].ToString(), out inparktime);
                            // Serial number is site code + two-character lane + 'A' +
                            // yyMMddHHmmss; for lane "3" it reads CNumber + "03" + "A" + twelve
                            // time digits. The first operand is a string, so the char 'A' is
                            // appended as text.
                            param.Add("Lsh", middleConfig.SysUpload9_CNumber + control_num + 'A' + inparktime.ToString("yyMMddHHmmss"));//唯一编码
                            param.Add("cph", dt1_0.Rows[i]["plateNumber"].ToString());//车牌号
                            int plate_type = 0;
                            // In this branch the colour has already been checked to be 黄色, so
                            // plate_type is always 1 here.
                            switch (dt_i.Rows[0]["plateColor"].ToString())
                            {
                                case "蓝色":
                                    plate_type = 0;
                                    break;
                                case "黄色":
                                    plate_type = 1;
                                    break;
                                case "白色":
                                    plate_type = 2;
                                    break;
                                case "黑色":
                                    plate_type = 3;
                                    break;
                                case "新能源":
                                    plate_type = 4;
                                    break;
                                default:
                                    plate_type = 5;
                                    break;
                            }
                            param.Add("cpys", plate_type.ToString());//车牌颜色
                            param.Add("dzbh", control_num);//入口编号
                            param.Add("qybh", middleConfig.SysUpload9_CNumber);//场所编码
                            // Start and end of the passage are both set to the single entry time,
                            // since one record describes one instant.
                            param.Add("tgsjq", dt1_0.Rows[i]["InParkTime"].ToString());//通行时间起
                            param.Add("tgsjz", dt1_0.Rows[i]["InParkTime"].ToString());//通行时间止
                            param.Add("tgzt", "1"); //通过状态   1:进口过车   2:出口过车
                            // Picture path is the configured image base URL plus the stored
                            // capture file name.
                            string img_url = Park_common.config.ParkConfig.ParkImgUrl + dt1_0.Rows[i]["InParkControlImageName"].ToString();
                            // Thumbnail of the capture as a base64 data string, produced with a
                            // size-limit argument of 200.
                            string img64_1 = ImageUtil.GetThumImageToBase64_LimitSize(img_url, 200);
                            // The URL goes in first so the debug log below shows the short URL
                            // instead of the image data.
                            param.Add("imgUrl", img_url);//车辆过车图片
                            string logmsg_1 = "入场过车数据上传";
                            Log.Debug("Post请求 [" + logmsg_1 + "]  |请求数据：" + JsonConvert.SerializeObject(param));
                            // Only this exact jpg data-URI prefix is removed, leaving the bare
                            // base64 text that is sent.
                            img64_1 = img64_1.Replace("data:image/jpg;base64,", "");
                            // Swaps the URL for the base64 image after logging, so the request
                            // body carries the picture itself.
                            param["imgUrl"] = img64_1;
                            // Posts the passage to /GCSJ/gcsj; GetToken may log in again here if
                            // the token is 40 minutes old.
                            string result = HttpUtil.PostByJson(middleConfig.SysUpload9_HttpUrl + "/GCSJ/gcsj", JsonConvert.SerializeObject(param), GetToken());
                            Log.Debug("Post请求 [" + logmsg_1 + "]  |返回数据：" + result);

                            // The shared counter object is created on first use by whichever
                            // upload method gets there first.
                            if (Form_Main.uploadResult.result_9 == null)
                                { Form_Main.uploadResult.result_9 = new Park_middleWare.other.result.Result_Count(); }
                            bool upres = false;
                            // An empty reply leaves upres false, so the record stays untagged and
                            // is offered again on a later call.
                            if (!string.IsNullOrEmpty(result))
                            {
                                JObject jObject = null;
                                try
                                {
                                    // A reply that is JSON but not an object fails the cast; the
                                    // exception is caught and jObject stays null, which counts as
                                    // a failure.
                                    jObject = (JObject)JsonConvert.DeserializeObject(result);
                                }
                                catch (Exception ex)
                                {
                                    Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + result);
                                }
                                if (jObject != null && jObject.ContainsKey("code"))
                                {
                                    string replyMessage = "";
                                    // "data" is optional; without it replyMessage stays empty and
                                    // only the code can decide success.
                                    if (jObject.ContainsKey("data"))
                                    {
                                        replyMessage = jObject.GetValue("data").ToString();
                                    }
                                    string code = jObject.GetValue("code").ToString();
                                    // Accepted when code is "0", or when the data text contains
                                    // 过车数据添加完成 even with another code.
                                    if ("0".Equals(code) || replyMessage.Contains("过车数据添加完成"))
                                    {
                                        // The record is tagged before the two follow-up posts,
                                        // whose replies are only logged; their outcome changes
                                        // neither the tag nor the counters.
                                        upres = true;
                                        //标志为已经上传
                                        DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'{9}' where id=" + temp_id);

                                        //场内车辆推送
                                        param.Clear();
                                        // The in-park vehicle push is filled from the plate
                                        // archive row, not from the entry record.
                                        param.Add("hbdjbm", dt1_0.Rows[i]["plateNumber"].ToString());
                                        param.Add("zcrq", dt_i.Rows[0]["registeredTime"].ToString());//车辆注册日期
                                        param.Add("clsbdh", dt_i.Rows[0]["carVinNum"].ToString());
                                        param.Add("fdjh", dt_i.Rows[0]["engineNum"].ToString());
                                        string pinfangduan = "";
                                        // Emission stage text maps to one character, for example
                                        // 国5 to "5" and 电动 to "D"; 无排放阶段 and any other or empty
                                        // value give "X".
                                        switch (dt_i.Rows[0]["paiFangDuan"].ToString())
                                        {
                                            case "国0":
                                                pinfangduan = "0";
                                                break;
                                            case "国1":
                                                pinfangduan = "1";
                                                break;
                                            case "国2":
                                                pinfangduan = "2";
                                                break;
                                            case "国3":
                                                pinfangduan = "3";
                                                break;
                                            case "国4":
                                                pinfangduan = "4";
                                                break;
                                            case "国5":
                                                pinfangduan = "5";
                                                break;
                                            case "国6":
                                                pinfangduan = "6";
                                                break;
                                            case "国7":
                                                pinfangduan = "7";
                                                break;
                                            case "电动":
                                                pinfangduan = "D";
                                                break;
                                            case "无排放阶段":
                                                pinfangduan = "X";
                                                break;
                                            default:
                                                pinfangduan = "X";
                                                break;
                                        }
                                        param.Add("pfjd", pinfangduan);
                                        // The driving-licence picture is sent the same way: the
                                        // URL is logged, then swapped for base64 before posting.
                                        string img_url2 = Park_common.config.ParkConfig.ParkImgUrl + dt_i.Rows[0]["driverCardImage"].ToString();
                                        string img64_2 = ImageUtil.GetThumImageToBase64_LimitSize(img_url2, 200);
                                        param.Add("xsz", img_url2);
                                        param.Add("qybh", middleConfig.SysUpload9_CNumber);//场所编码

                                        logmsg_1 = "场内车辆上传";
                                        Log.Debug("Post请求 [" + logmsg_1 + "]  |请求数据：" + JsonConvert.SerializeObject(param));
                                        img64_2 = img64_2.Replace("data:image/jpg;base64,", "");
                                        param["xsz"] = img64_2;
                                        // Posts the in-park vehicle to /GCSJ/cnclsc.
                                        result = HttpUtil.PostByJson(middleConfig.SysUpload9_HttpUrl + "/GCSJ/cnclsc", JsonConvert.SerializeObject(param), GetToken());
                                        Log.Debug("Post请求 [" + logmsg_1 + "]  |返回数据：" + result);

                                        //推送台账信息
                                        param.Clear();
                                        // The ledger entry ties the plate, its colour code and
                                        // entry time to the site code.
                                        param.Add("qybh", middleConfig.SysUpload9_CNumber);//场所编码
                                        param.Add("cph", dt1_0.Rows[i]["plateNumber"].ToString());
                                        param.Add("cpys", plate_type.ToString());//车牌颜色
                                        param.Add("jccsj", dt1_0.Rows[i]["InParkTime"].ToString());//进场时间
                                        param.Add("cdmc", dt_i.Rows[0]["goodsName"].ToString());//场地名称
                                        // Goods name and amount come from
                                        // Sys_Park_InOutRecords_Parameter, matched on inParkId
                                        // equal to this entry record's id, through two separate
                                        // queries.
                                        string yshwmc = DBHelper.ExecuteValue("select huowuName from Sys_Park_InOutRecords_Parameter where inParkId=" + temp_id);
                                        decimal ysl = DBHelper.ExecuteDecimal("select yslNum from Sys_Park_InOutRecords_Parameter where inParkId=" + temp_id);
                                        param.Add("yshwmc", yshwmc);//货物名称
                                        param.Add("ysl", ysl.ToString());//数量

                                        logmsg_1 = "补录电子台账";
                                        Log.Debug("Post请求 [" + logmsg_1 + "]  |请求数据：" + JsonConvert.SerializeObject(param));
                                        // Posts the ledger supplement to /GCSJ/tzxxbq.
                                        result = HttpUtil.PostByJson(middleConfig.SysUpload9_HttpUrl + "/GCSJ/tzxxbq", JsonConvert.SerializeObject(param), GetToken());
                                        Log.Debug("Post请求 [" + logmsg_1 + "]  |返回数据：" + result);
                                    }
                                }
                            }
                            // Only yellow-plate rows that reached the passage post are counted;
                            // listed and non-yellow rows are tagged without touching the counters.
                            if (upres)
                            { Form_Main.uploadResult.result_9.SuccessCount++; }
                            else
                            { Form_Main.uploadResult.result_9.FailCount++; }
                        }
                        else
                        {
                            //非黄牌车，标志为已经上传
                            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'{9}' where id=" + temp_id);
                        }
                        // Pauses after every row processed in the loop.
                        DateUtil.Delay(200);
                    }
                }

                //出场
                dt1_0 = null;
                // Exit records are selected like entries, using OutParkTime for the 10-second age
                // and the newest-first order, and the same upload_yun and '{9}' conditions.
                try
                {
                    dt1_0 = DBHelper.ExecuteDataTable("select TOP 5 r.* from Sys_Park_OutParkRecords r LEFT JOIN Sys_Park_Plate_Parameter p on r.plateNumber = p.plateNumber " +
                        " where datediff(ss,r.OutParkTime,GETDATE())>10 and  (p.upload_yun=1) and ((r.upload_third is null or r.upload_third='')  or CHARINDEX('{9}',r.upload_third)<=0) ORDER BY r.OutParkTime DESC");
                }
                catch (Exception ex)
                {
                    Log.Warn("查询出场数据异常：" + ex.Message);
                }
                if (dt1_0 != null && dt1_0.Rows.Count > 0)
                {
                    for (int i = 0; i < dt1_0.Rows.Count; i++)
                    {
                        long temp_id;
                        // An id that does not parse leaves temp_id at 0, as in the entry loop.
                        long.TryParse(dt1_0.Rows[i]["id"].ToString(), out temp_id);

                        // Listed plates are tagged on the exit table without any request or count.
                        if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(dt1_0.Rows[i]["plateNumber"].ToString() + "_9"))
                        {
                            //该车辆无卡口台账信息，直接修改上传记录即可
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'{9}' where id=" + temp_id);
                            DateUtil.Delay(200);
                            continue;
                        }

                        // Same quote-doubled lookup of the plate archive as in the entry loop.
                        DataTable dt_i = DBHelper.ExecuteDataTable("select * from Sys_Park_Plate_Parameter where plateNumber='" + dt1_0.Rows[i]["plateNumber"].ToString().Replace("'", "''") + "'");
                        // As for entries, only exact 黄色 plates with an archive row are posted;
                        // others are just tagged.
                        if (dt_i != null && dt_i.Rows.Count > 0 && "黄色".Equals(dt_i.Rows[0]["plateColor"].ToString()))
                        {
                            Dictionary<string, string> param = new Dictionary<string, string>();

                            // The exit lane number comes from OutParkControlNumber and is padded
                            // to two characters.
                            string control_num = dt1_0.Rows[i]["OutParkControlNumber"].ToString();
                            if (control_num.Length == 1)
                            {
                                control_num = "0" + control_num;
                            }
                            DateTime inparktime;
                            // Despite its name, inparktime holds the exit time here; a parse
                            // failure leaves DateTime.MinValue.
                            DateTime.TryParse(dt1_0.Rows[i]["OutParkTime"].ToString(), out inparktime);
                            // 'B' in place of 'A' keeps an exit's serial number distinct from an
                            // entry on the same lane at the same second.
                            param.Add("Lsh", middleConfig.SysUpload9_CNumber + control_num + 'B' + inparktime.ToString("yyMMddHHmmss"));//唯一编码
                            param.Add("cph", dt1_0.Rows[i]["plateNumber"].ToString());//车牌号
                            int plate_type = 0;
                            // The colour is already known to be 黄色, so plate_type is 1 here as
                            // well.
                            switch (dt_i.Rows[0]["plateColor"].ToString())
                            {
                                case "蓝色":
                                    plate_type = 0;
                                    break;
                                case "黄色":
                                    plate_type = 1;
                                    break;
                                case "白色":
                                    plate_type = 2;
                                    break;
                                case "黑色":
                                    plate_type = 3;
                                    break;
                                case "新能源":
                                    plate_type = 4;
                                    break;
                                default:
                                    plate_type = 5;
                                    break;
                            }
                            param.Add("cpys", plate_type.ToString());//车牌颜色
                            param.Add("dzbh", control_num);//出口编号
                            param.Add("qybh", middleConfig.SysUpload9_CNumber);//场所编码
                            param.Add("tgsjq", dt1_0.Rows[i]["OutParkTime"].ToString());//通行时间起
                            param.Add("tgsjz", dt1_0.Rows[i]["OutParkTime"].ToString());//通行时间止
                            param.Add("tgzt", "2"); //通过状态   1:进口过车   2:出口过车
                            // The exit capture picture is built from OutParkControlImageName and
                            // handled like the entry picture.
                            string img_url = Park_common.config.ParkConfig.ParkImgUrl + dt1_0.Rows[i]["OutParkControlImageName"].ToString();
                            string img64_1 = ImageUtil.GetThumImageToBase64_LimitSize(img_url, 200);
                            param.Add("imgUrl", img_url);//车辆过车图片
                            string logmsg_1 = "出场过车数据上传";
                            Log.Debug("Post请求 [" + logmsg_1 + "]  |请求数据：" + JsonConvert.SerializeObject(param));
                            img64_1 = img64_1.Replace("data:image/jpg;base64,", "");
                            param["imgUrl"] = img64_1;
                            // Exit passages use the same /GCSJ/gcsj endpoint; only tgzt "2" and
                            // the 'B' serial mark them as exits.
                            string result = HttpUtil.PostByJson(middleConfig.SysUpload9_HttpUrl + "/GCSJ/gcsj", JsonConvert.SerializeObject(param), GetToken());
                            Log.Debug("Post请求 [" + logmsg_1 + "]  |返回数据：" + result);

                            // Creates the shared counter on first use if neither method has done
                            // so.
                            if (Form_Main.uploadResult.result_9 == null)
                                { Form_Main.uploadResult.result_9 = new Park_middleWare.other.result.Result_Count(); }
                            bool upres = false;
                            // An empty reply counts as a failure and leaves the exit record
                            // untagged.
                            if (!string.IsNullOrEmpty(result))
                            {
                                JObject jObject = null;
                                try
                                {
                                    // Parse or cast failures are logged and treated as a failed
                                    // upload.
                                    jObject = (JObject)JsonConvert.DeserializeObject(result);
                                }
                                catch (Exception ex)
                                {
                                    Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + result);
                                }
                                if (jObject != null && jObject.ContainsKey("code"))
                                {
                                    string replyMessage = "";
                                    if (jObject.ContainsKey("data"))
                                    {
                                        replyMessage = jObject.GetValue("data").ToString();
                                    }
                                    string code = jObject.GetValue("code").ToString();
                                    // Same success rule as for entries: code "0" or data
                                    // containing 过车数据添加完成.
                                    if ("0".Equals(code) || replyMessage.Contains("过车数据添加完成"))
                                    {
                                        // The exit record is tagged before the removal post, whose
                                        // reply is only logged.
                                        upres = true;
                                        //标志为已经上传
                                        DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'{9}' where id=" + temp_id);

                                        //场内车辆删除
                                        param.Clear();
                                        // The in-park removal sends only the plate and site code
                                        // to /GCSJ/cnclscinfo.
                                        param.Add("hbdjbm", dt1_0.Rows[i]["plateNumber"].ToString());
                                        param.Add("qybh", middleConfig.SysUpload9_CNumber);//场所编码

                                        logmsg_1 = "场内车辆删除";
                                        Log.Debug("Post请求 [" + logmsg_1 + "]  |请求数据：" + JsonConvert.SerializeObject(param));
                                        result = HttpUtil.PostByJson(middleConfig.SysUpload9_HttpUrl + "/GCSJ/cnclscinfo", JsonConvert.SerializeObject(param), GetToken());
                                        Log.Debug("Post请求 [" + logmsg_1 + "]  |返回数据：" + result);
                                    }
                                }
                            }
                            // Counting covers only yellow-plate exits that reached the passage
                            // post.
                            if (upres)
                            { Form_Main.uploadResult.result_9.SuccessCount++; }
                            else
                            { Form_Main.uploadResult.result_9.FailCount++; }
                        }
                        else
                        {
                            //非黄牌车，标志为已经上传
                            DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'{9}' where id=" + temp_id);
                        }
                        // Pauses after every exit row processed.
                        DateUtil.Delay(200);
                    }
                }
            }
        }
        /// <summary>
        /// Lock for UploadPlate only, separate from inOutDataLock.
        /// </summary>
        private static readonly object obj = new object();
        /// <summary>
        /// 车辆档案上传
        /// </summary>
        public static void UploadPlate()
        {
            // Keeps overlapping calls from posting the same untagged archives twice.
            lock (obj)
            {
                // No token means no query and no request until Login has succeeded.
                if (string.IsNullOrEmpty(middleConfig.SysUpload9_AccessToken))
                {
                    return;
                }
                DataTable dt1_0 = null;
                try
                {
                    // Takes up to five yellow plates not yet accepted (upload_yun null or 0);
                    // there is no ORDER BY, so which five come back is up to the database. Rows
                    // that fail stay at null or 0 and are picked again later.
                    dt1_0 = DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_Plate_Parameter where plateColor='黄色' and (upload_yun is null or upload_yun=0) ");
                }
                catch (Exception ex)
                {
                    Log.Warn("查询车辆档案异常：" + ex.Message);
                }
                if (dt1_0 != null && dt1_0.Rows.Count > 0)
                {
                    for (int i = 0; i < dt1_0.Rows.Count; i++)
                    {
                        // Values are objects here, so cpys is serialized as a JSON number while
                        // the other methods send strings.
                        Dictionary<string, object> param = new Dictionary<string, object>();
                        param.Add("cph", dt1_0.Rows[i]["plateNumber"].ToString());//车牌号
                        int plate_type = 0;
                        // The query selects only 黄色 plates, so this normally yields 1.
                        switch (dt1_0.Rows[i]["plateColor"].ToString())
                        {
                            case "蓝色":
                                plate_type = 0;
                                break;
                            case "黄色":
                                plate_type = 1;
                                break;
                            case "白色":
                                plate_type = 2;
                                break;
                            case "黑色":
                                plate_type = 3;
                                break;
                            case "新能源":
                                plate_type = 4;
                                break;
                            default:
                                plate_type = 5;
                                break;
                        }
                        param.Add("cpys", plate_type);//车牌颜色
                        string pfjd_num = "";
                        // Same emission-stage mapping as in the in-park push: 国0 to 国7 give "0" to
                        // "7", 电动 gives "D", and anything else gives "X".
                        switch (dt1_0.Rows[i]["paiFangDuan"].ToString())
                        {
                            case "国0":
                                pfjd_num = "0";
                                break;
                            case "国1":
                                pfjd_num = "1";
                                break;
                            case "国2":
                                pfjd_num = "2";
                                break;
                            case "国3":
                                pfjd_num = "3";
                                break;
                            case "国4":
                                pfjd_num = "4";
                                break;
                            case "国5":
                                pfjd_num = "5";
                                break;
                            case "国6":
                                pfjd_num = "6";
                                break;
                            case "国7":
                                pfjd_num = "7";
                                break;
                            case "电动":
                                pfjd_num = "D";
                                break;
                            case "无排放阶段":
                                pfjd_num = "X";
                                break;
                            default:
                                pfjd_num = "X";
                                break;
                        }
                        param.Add("pfjd", pfjd_num);//排放阶段
                        param.Add("zcrq", dt1_0.Rows[i]["registeredTime"].ToString());//车辆注册日期
                        param.Add("clsbdh", dt1_0.Rows[i]["carVinNum"].ToString());//车辆识别代号
                        param.Add("fdjh", dt1_0.Rows[i]["engineNum"].ToString());//发动机号
                        //行驶证副页
                        string img_url = Park_common.config.ParkConfig.ParkImgUrl + dt1_0.Rows[i]["driverCardImage2"].ToString();
                        // Thumbnail of the licence side page (driverCardImage2), stripped to bare
                        // base64 and kept until after logging.
                        string img64_1 = ImageUtil.GetThumImageToBase64_LimitSize(img_url, 200);
                        img64_1 = img64_1.Replace("data:image/jpg;base64,", "");
                        // The URL is logged first and replaced with img64_1 just before the post.
                        param.Add("scqd", img_url);
                        //行驶证主页
                        img_url = Park_common.config.ParkConfig.ParkImgUrl + dt1_0.Rows[i]["driverCardImage"].ToString();
                        // The licence main page (driverCardImage) is prepared the same way and
                        // later replaces the xsz URL.
                        string img64_2 = ImageUtil.GetThumImageToBase64_LimitSize(img_url, 200);
                        img64_2 = img64_2.Replace("data:image/jpg;base64,", "");
                        param.Add("xsz", img_url);

                        string rllx_num = "";
                        // Fuel type text maps to a letter, for example 柴油 to "B" and 氢 to "P";
                        // unknown or empty values give "Z".
                        switch (dt1_0.Rows[i]["fuelType"].ToString())
                        {
                            case "汽油":
                                rllx_num = "A";
                                break;
                            case "柴油":
                                rllx_num = "B";
                                break;
                            case "电":
                                rllx_num = "C";
                                break;
                            case "混合油":
                                rllx_num = "D";
                                break;
                            case "天然气":
                                rllx_num = "E";
                                break;
                            case "液化石油气":
                                rllx_num = "F";
                                break;
                            case "甲醇":
                                rllx_num = "L";
                                break;
                            case "乙醇":
                                rllx_num = "M";
                                break;
                            case "太阳能":
                                rllx_num = "N";
                                break;
                            case "混合动力":
                                rllx_num = "O";
                                break;
                            case "氢":
                                rllx_num = "P";
                                break;
                            case "生物燃料":
                                rllx_num = "Q";
                                break;
                            case "无(仅限全挂车等无动力)":
                                rllx_num = "Y";
                                break;
                            default:
                                rllx_num = "Z";
                                break;
                        }
                        param.Add("rllx", rllx_num);//燃料类型
                        // Rated load is sent as the text of yunShuLiang, unconverted.
                        param.Add("hdzzl", dt1_0.Rows[i]["yunShuLiang"].ToString());//核定装载量
                        // The site code goes in cjqybh here, unlike the qybh key of the other
                        // posts.
                        param.Add("cjqybh", middleConfig.SysUpload9_CNumber);
                        bool upres = false;
                        // Creates the shared counter on first use.
                        if (Form_Main.uploadResult.result_9 == null)
                            { Form_Main.uploadResult.result_9 = new Park_middleWare.other.result.Result_Count(); }

                        string logmsg_1 = "车辆基本信息上传";
                        // The log shows image URLs; both keys are swapped for base64 right after,
                        // before serialization.
                        Log.Debug("Post请求 [" + logmsg_1 + "]  |请求数据：" + JsonConvert.SerializeObject(param));
                        param["xsz"] = img64_2;
                        param["scqd"] = img64_1;
                        // Posts the vehicle archive to /GCSJ/bccljbxx.
                        string result = HttpUtil.PostByJson(middleConfig.SysUpload9_HttpUrl + "/GCSJ/bccljbxx", JsonConvert.SerializeObject(param), GetToken());
                        Log.Debug("Post请求 [" + logmsg_1 + "]  |返回数据：" + result);

                        // An empty or unparsable reply leaves upres false and upload_yun
                        // unchanged, so the plate is retried on a later call.
                        if (!string.IsNullOrEmpty(result))
                        {
                            JObject jObject = null;
                            try
                            {
                                jObject = (JObject)JsonConvert.DeserializeObject(result);
                            }
                            catch (Exception ex)
                            {
                                Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + result);
                            }
                            if (jObject != null && jObject.ContainsKey("code"))
                            {
                                string replyMessage = "";
                                // This endpoint's reply text is read from "meg", not from "data"
                                // as in the passage posts.
                                if (jObject.ContainsKey("meg"))
                                {
                                    replyMessage = jObject.GetValue("meg").ToString();
                                }
                                string code = jObject.GetValue("code").ToString();
                                // Accepted when code is "0" or the reply says 该车辆已存在, so a plate
                                // already on the server still counts as uploaded.
                                if ("0".Equals(code) || replyMessage.Contains("该车辆已存在"))
                                {
                                    upres = true;
                                    // upload_yun=1 is what lets this plate's entry and exit
                                    // records pass the join filter in UploadInOutData.
                                    DBHelper.ExecuteNonQuery("update Sys_Park_Plate_Parameter set upload_yun=1 where id=" + dt1_0.Rows[i]["id"].ToString());
                                }
                            }
                        }

                        // Every plate in the batch is counted as either a success or a failure.
                        if (upres)
                        { Form_Main.uploadResult.result_9.SuccessCount++; }
                        else
                        { Form_Main.uploadResult.result_9.FailCount++; }
                    }
                }
            }
        }

        /// <summary>
        /// Two-character lane numbers, loaded on the first call that finds lanes and then reused.
        /// </summary>
        private static List<string> controls = null;

        /// <summary>
        /// 通道报警上传
        /// </summary>
        public static void UploadControls()
        {
            // If the query throws or returns no rows, controls stays null and the load is tried
            // again on the next call; once filled, the list is not reloaded here.
            if (controls == null)
            {
                DataTable dt1_0 = null;
                try
                {
                    // Lanes with cCameraState 3 are excluded, and so are rows where it is NULL,
                    // since NULL != 3 is not true in SQL.
                    dt1_0 = DBHelper.ExecuteDataTable("select cNumber from Sys_Park_Control where cCameraState!=3");
                }
                catch (Exception ex)
                {
                    Log.Warn("查询通道异常：" + ex.Message);
                }
                if (dt1_0 != null && dt1_0.Rows.Count > 0)
                {
                    controls = new List<string>();
                    for (int i = 0; i < dt1_0.Rows.Count; i++)
                    {
                        string temp = dt1_0.Rows[i]["cNumber"].ToString();
                        // Padded like the passage lane numbers, so "5" becomes "05".
                        if (temp.Length == 1)
                        {
                            temp = "0" + temp;
                        }
                        controls.Add(temp);
                    }
                }
            }

            if (controls != null)
            {
                // The lane list is loaded even without a token, but no alarm is sent until one
                // exists.
                if (string.IsNullOrEmpty(middleConfig.SysUpload9_AccessToken))
                {
                    return;
                }
                // Sends one alarm per lane on every call, with the same fixed yjsb value "3".
                for (int i = 0; i < controls.Count; i++)
                {
                    Dictionary<string, string> param = new Dictionary<string, string>();
                    param.Add("qybh", middleConfig.SysUpload9_CNumber);
                    param.Add("dzbh", controls[i]);
                    param.Add("yjsb", "3");
                    string logmsg = "通道报警上传";
                    Log.Debug("Post请求 [" + logmsg + "]  |请求数据：" + JsonConvert.SerializeObject(param));
                    // Replies are only logged; alarms are neither retried nor counted.
                    string result = HttpUtil.PostByJson(middleConfig.SysUpload9_HttpUrl + "/GCSJ/alarm", JsonConvert.SerializeObject(param), GetToken());
                    Log.Debug("Post请求 [" + logmsg + "]  |返回数据：" + result);
                }
            }
        }

        /// <summary>
        /// 查询车辆信息，返回接口data值，失败返回-1
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        private static int CheckPaiFang(string plate)
        {
            // Returns -1 without a token, on an empty or unparsable reply, or when code is not "0"
            // or data is missing.
            if (string.IsNullOrEmpty(middleConfig.SysUpload9_AccessToken))
            {
                return -1;
            }
            Dictionary<string, string> param = new Dictionary<string, string>();
            param.Add("cph", plate);
            // Queries /GCSJ/pdjdcx with just the plate number.
            string result = HttpUtil.PostByJson(middleConfig.SysUpload9_HttpUrl + "/GCSJ/pdjdcx", JsonConvert.SerializeObject(param), GetToken());
            if (!string.IsNullOrEmpty(result))
            {
                JObject jObject = null;
                try
                {
                    jObject = (JObject)JsonConvert.DeserializeObject(result);
                }
                catch (Exception ex)
                {
                    Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + result);
                }
                if (jObject != null && jObject.ContainsKey("code"))
                {
                    string code = jObject.GetValue("code").ToString();
                    if ("0".Equals(code) && jObject.ContainsKey("data"))
                    {
                        int res;
                        // A non-numeric data value makes TryParse leave res at 0, so 0 is
                        // returned, not -1.
                        int.TryParse(jObject.GetValue("data").ToString(), out res);
                        return res;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// 登录 更新AccessToken
        /// </summary>
        /// <returns></returns>
        public static bool Login()
        {
            // Stays false unless both login steps succeed; middleConfig is left untouched on
            // failure.
            bool res = false;
            // First step: an empty body without a token, whose reply must carry AccessCode.
            string result = HttpUtil.PostByJson(middleConfig.SysUpload9_HttpUrl + "/GCSJ/login", "");
            if (!string.IsNullOrEmpty(result))
            {
                JObject jObject = null;
                try
                {
                    jObject = (JObject)JsonConvert.DeserializeObject(result);
                }
                catch (Exception ex)
                {
                    Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + result);
                }
                // Without AccessCode the second step is skipped and false is returned.
                if (jObject != null && jObject.ContainsKey("AccessCode"))
                {
                    string accessCode = jObject.GetValue("AccessCode").ToString();

                    Dictionary<string, string> param = new Dictionary<string, string>();
                    param.Add("UserName", middleConfig.SysUpload9_User);
                    param.Add("AccessCode", accessCode);
                    string loginSignature = "";
                    byte[] b = Encoding.UTF8.GetBytes(middleConfig.SysUpload9_User);
                    // LoginSignature is SignUtil.UserMd5 of (base64 of the UTF-8 user name +
                    // AccessCode + SignUtil.UserMd5 of the password), lower-cased.
                    loginSignature = SignUtil.UserMd5(Convert.ToBase64String(b) + accessCode + SignUtil.UserMd5(middleConfig.SysUpload9_Pwd)).ToLower();
                    param.Add("LoginSignature", loginSignature);
                    // Second step posts user name, AccessCode and signature to the same URL, still
                    // without a token.
                    result = HttpUtil.PostByJson(middleConfig.SysUpload9_HttpUrl + "/GCSJ/login", JsonConvert.SerializeObject(param));

                    if (!string.IsNullOrEmpty(result))
                    {
                        jObject = null;
                        try
                        {
                            jObject = (JObject)JsonConvert.DeserializeObject(result);
                        }
                        catch (Exception ex)
                        {
                            Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + result);
                        }
                        // Only a reply with AccessToken stores the new token and its time.
                        if (jObject != null && jObject.ContainsKey("AccessToken"))
                        {
                            // The time is taken when the token is received; GetToken measures its
                            // 40 minutes from here.
                            AccessTokenTime = DateTime.Now;
                            middleConfig.SysUpload9_AccessToken = jObject.GetValue("AccessToken").ToString();
                            res = true;
                        }
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Stays DateTime.MinValue until Login first succeeds, which forces a fresh login on the
        /// first GetToken even if a token was already configured.
        /// </summary>
        private static DateTime AccessTokenTime;
        /// <summary>
        /// 获取token
        /// token 可以被 多次调用直到过期，但是必须在 45 分钟之内无任何接口访问才会过期,过期时间45分钟，预留5分钟损耗时间
        /// </summary>
        /// <returns></returns>
        private static string GetToken()
        {
            // The token is reused only if it is non-empty, came from Login, and is under 40
            // minutes old; for one received at 10:00, a call at 10:39 reuses it and a call at
            // 10:40 logs in again. Use does not reset the time.
            if (!string.IsNullOrEmpty(middleConfig.SysUpload9_AccessToken) && AccessTokenTime > DateTime.MinValue && (DateTime.Now - AccessTokenTime).TotalMinutes < 40)
            {
                return middleConfig.SysUpload9_AccessToken;
            }
            else
            {
                // The token is cleared before logging in, so after a failed Login it stays empty
                // and the upload methods stop at their token check until Login succeeds again.
                middleConfig.SysUpload9_AccessToken = "";
                // A successful Login has just stored the new token in middleConfig, which is
                // returned; otherwise the request goes out with an empty token.
                if (Login())
                {
                    return middleConfig.SysUpload9_AccessToken;
                }
                else { return ""; }
            }
        }
    }
}
