/*
 * Sends gate, vehicle-passage and vehicle-record data to a remote web service and pulls its
 * blacklist into the local database. GetApiToken fetches an access code (sqm) that is cached in
 * static fields with a 20-minute lifetime, and GetToken renews it on demand. Every data call goes
 * through UploadCommon or UploadCommon_base64, which send that code, an interface type and the
 * AES-encrypted JSON body in one sjjhjk call on a lazily created shared client. init gets the
 * token and uploads gates before calling DingZhi_JieKou67_Quartz.Start. The database-backed
 * uploads mark a row done only when the reply's result is "1" or "8", so failed rows are picked up
 * again on a later run.
 */
using Park_common.logs;
using System;
using System.Collections.Generic;
using Park_charge.unit;
using System.Web;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Park_common.unit;
using System.Data.SqlClient;
using System.Data;
using Park_common;
using Park_common.entity.chargeSys;
using System.Speech.Synthesis;
using Park_common.config;
using System.Net.Sockets;
using Park_charge.logs;
using Park_charge.ServiceReference1;
using HPSocketCS;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;


namespace Park_charge.otherPay.定制项目._2023.接口67_张家口机动车企业门禁
{
    class DingZhi_JieKou67_Upload
    {
        /// <summary>
        /// Created on first use by whichever of GetApiToken, UploadCommon or UploadCommon_base64
        /// runs first, then reused for every later call.
        /// </summary>
        private static YcInvokeIfaceClient client = null;

        /// <summary>
        /// Access code from the last successful getSqm call; it stays empty until one succeeds, and
        /// a failed renewal keeps the old value.
        /// </summary>
        private static string token = "";
        /// <summary>
        /// Time the cached code is treated as expiring, set to 20 minutes after a successful fetch;
        /// MinValue before the first success makes the remaining-time check in GetToken always ask
        /// for a new code.
        /// </summary>
        private static DateTime tokenTime = DateTime.MinValue;

        //获取Token
        public static void GetApiToken()
        {
            if (client == null)
            {
                client = new YcInvokeIfaceClient();
            }

            Dictionary<string, object> SendCarInfo_map = new Dictionary<string, object>();
            SendCarInfo_map.Add("yhid", ParkConfig.ParkServer_DingZhi_JieKou67_user);
            SendCarInfo_map.Add("yhmm", ParkConfig.ParkServer_DingZhi_JieKou67_pwd);
            // Only yhid goes into the log line; yhmm is left out of it.
            String jsonLog = JsonConvert.SerializeObject(new Dictionary<string, object> { { "yhid", SendCarInfo_map["yhid"] } });

            string source = " [获取Token] ";
            NetWorkLog.Save("发送平台数据：" + source + "|数据：" + jsonLog);
            // An exception from the remote call itself is not caught here and reaches the caller,
            // init or GetToken.
            string result = client.getSqm(SendCarInfo_map["yhid"].ToString(), SendCarInfo_map["yhmm"].ToString());
            NetWorkLog.Save("收到平台数据：" + source + result);

            JObject jo = null;
            try
            {
                // A reply that does not parse to a JSON object throws inside this try and leaves
                // jo null, so token and tokenTime stay as they were.
                jo = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (jo != null)
            {
                if (jo.ContainsKey("result"))
                {
					// Only result "1" together with an sqm field counts as success.
					if ("1".Equals(jo.GetValue("result").ToString()))
					{
                        if (jo.ContainsKey("sqm"))
                        {
							token = jo.GetValue("sqm").ToString();
                            tokenTime = DateTime.Now.AddMinutes(20);

                        }
                        
                    }
                }
            }

        }


        private static string GetToken()
        {
            if (string.IsNullOrEmpty(token))
            {
                GetApiToken();
            }
            // Renews once 2 minutes or less remain: a code fetched at minute 0 expires at minute
            // 20 and is replaced from minute 18 on. After a successful fetch just above, this
            // check is false, so no second fetch happens; if that fetch failed, tokenTime is still
            // MinValue and a second attempt follows.
            if ((tokenTime - DateTime.Now).TotalMinutes <= 2)
            {
                GetApiToken();
            }
            // Can still be empty or stale when both renewals failed; it is returned as is and sent
            // with the request.
            return token;
        }

        /// <summary>
        /// The gate upload runs before the timer starts and uses the token fetched just before it.
        /// </summary>
        public static void init()
        {
            //gettoken
            GetApiToken();
            //上传门岗信息
            UploadGate();

            //开启定时器
            DingZhi_JieKou67_Quartz.Start();
        }

        //获取Token&上传数据
        public static string UploadCommon(string title, string jklx, string content)
        {
            if (client == null)
            {
                client = new YcInvokeIfaceClient();
            }

            Dictionary<string, object> SendCarInfo_map = new Dictionary<string, object>();
            // GetToken may contact the platform first to renew the code, so one upload can cost
            // two remote calls.
            SendCarInfo_map.Add("sqm", GetToken());
            SendCarInfo_map.Add("jklx", jklx);
            // The body is encrypted by DingZhi_JieKou67_Sign.Encrypt with the configured sn as the
            // key.
            SendCarInfo_map.Add("jhsj", DingZhi_JieKou67_Sign.Encrypt(jklx, content));//AES加密
            String jsonLog = JsonConvert.SerializeObject(SendCarInfo_map);

            string source = " [" + title + "] ";
            // Both the plain JSON and the encrypted envelope are logged, so the log holds the
            // whole body; callers whose body carries images use UploadCommon_base64 instead.
            NetWorkLog.Save("发送平台数据：" + source + "|明文：" + content);
            NetWorkLog.Save("发送平台数据：" + source + "|密文：" + jsonLog);
            // The raw reply is returned unparsed, and each caller decides what counts as success;
            // exceptions from the call are not caught here.
            string result = client.sjjhjk(SendCarInfo_map["sqm"].ToString(), SendCarInfo_map["jklx"].ToString(), SendCarInfo_map["jhsj"].ToString());
            NetWorkLog.Save("收到平台数据：" + source + result);

            return result;
        }

        /// <summary>
        /// Sends the same envelope as UploadCommon, but logs only smallContent and not the
        /// envelope, so the base64 images inside content stay out of the log; callers pass a copy
        /// of the body with the image fields cut to 50 characters.
        /// </summary>
        public static string UploadCommon_base64(string title, string jklx, string content, string smallContent)
        {
            string source = " [" + title + "] ";
            NetWorkLog.Save("发送平台数据：" + source + "|明文：" + smallContent);

            if (client == null)
            {
                client = new YcInvokeIfaceClient();
            }

            Dictionary<string, object> SendCarInfo_map = new Dictionary<string, object>();
            SendCarInfo_map.Add("sqm", GetToken());
            SendCarInfo_map.Add("jklx", jklx);
            SendCarInfo_map.Add("jhsj", DingZhi_JieKou67_Sign.Encrypt(jklx, content));//AES加密

            String jsonLog = JsonConvert.SerializeObject(SendCarInfo_map);


            string result = client.sjjhjk(SendCarInfo_map["sqm"].ToString(), SendCarInfo_map["jklx"].ToString(), SendCarInfo_map["jhsj"].ToString());
            NetWorkLog.Save("收到平台数据：" + source + result);

            return result;
        }

        /// <summary>
        /// 上传门岗信息
        /// </summary>
        public static void UploadGate()
        {
            //企业联系人
            string lxr = "";
            //企业联系人电话号码
            string lxdh = "";
            //设备经度
            string jd = "";
            //设备纬度
            string wd = "";

            // Contact and coordinates come from an optional JSON object in the configuration.
            // Missing keys leave empty strings, while a value that does not parse to an object
            // ends the whole gate upload before any row is sent.
            string json = ParkConfig.ParkServer_DingZhi_JieKou67_dataJson;
            if (!string.IsNullOrEmpty(json))
            {
                JObject jsonData = null;
                try
                {
                    jsonData = (JObject)JsonConvert.DeserializeObject(json);
                }
                catch (Exception ex)
                {
                    Log.Warn("解析门岗配置数据异常：" + ex.Message + "||数据：" + json);
                    return;
                }
                if (jsonData != null)
                {
                    if (jsonData.ContainsKey("lxr"))
                    {
                        lxr = jsonData.GetValue("lxr").ToString();
                    }
                    if (jsonData.ContainsKey("lxdh"))
                    {
                        lxdh = jsonData.GetValue("lxdh").ToString();
                    }
                    if (jsonData.ContainsKey("jd"))
                    {
                        jd = jsonData.GetValue("jd").ToString();
                    }
                    if (jsonData.ContainsKey("wd"))
                    {
                        wd = jsonData.GetValue("wd").ToString();
                    }
                }
            }

            //查询所有出入口数据未上传的
            DataTable dt = null;
            try
            {
                // Picks gates with cCameraState below 3 that are not yet marked uploaded, in
                // gate-number order; a failed query only logs, and nothing is uploaded.
                dt = DBHelper.ExecuteDataTable("select * from Sys_Park_Control where cCameraState<3 and (upload_yun=0 or upload_yun is null) order by cNumber");
            }
            catch (Exception ex)
            {
                Log.Warn("查询出入口数据异常：" + ex.Message);
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // An empty or unparsable cell leaves 0 from TryParse, so such a row counts as
                    // not deleted, with gate type 0 and gate number 0.
                    int isDel = 0;
                    int.TryParse(dt.Rows[i]["isDel"].ToString(), out isDel);
                    int id = 0;
                    int.TryParse(dt.Rows[i]["id"].ToString(), out id);
                    int cIOType = 0;
                    int.TryParse(dt.Rows[i]["cIOType"].ToString(), out cIOType);
                    long cNumber = 0;
                    long.TryParse(dt.Rows[i]["cNumber"].ToString(), out cNumber);

                    //组装data数据
                    Dictionary<string, object> SendCarInfo_map = new Dictionary<string, object>();
                    SendCarInfo_map.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou67_qybh);
                    // Gate numbers are left-padded to at least two digits: 3 becomes "03", while
                    // 12 and 123 stay as they are. UploadInOutData pads the same way, so passage
                    // records carry the same gate numbers.
                    SendCarInfo_map.Add("dzbh", cNumber.ToString().PadLeft(2, '0'));
                    SendCarInfo_map.Add("dzmc", dt.Rows[i]["cName"].ToString());
                    SendCarInfo_map.Add("dzjc", dt.Rows[i]["cName"].ToString());
                    SendCarInfo_map.Add("dzlx", cIOType + "");
                    SendCarInfo_map.Add("lxr", lxr);
                    SendCarInfo_map.Add("lxdh", lxdh);
                    SendCarInfo_map.Add("zt", "00");
                    SendCarInfo_map.Add("jd", jd);
                    SendCarInfo_map.Add("wd", wd);
                    SendCarInfo_map.Add("scbz", "A");

                    string data = JsonConvert.SerializeObject(SendCarInfo_map);
                    string title = "道闸信息上传";

                    // An empty reply skips the row and leaves upload_yun unset, so the next run
                    // sends it again.
                    string ret = UploadCommon(title, "DZXX", data);
                    if (!string.IsNullOrEmpty(ret))
                    {
                        JObject jo2 = null;
                        try
                        {
                            jo2 = (JObject)JsonConvert.DeserializeObject(ret);
                        }
                        catch (Exception ex)
                        {
                            Log.Warn("解析返回数据异常：" + ex.Message + "||数据：" + ret);
                        }
                        if (jo2 != null)
                        {
                            if (jo2.ContainsKey("result"))
                            {
                                string result = jo2.GetValue("result").ToString();
                                string errMsg = "";
                                if (jo2.ContainsKey("err"))
                                {
                                    errMsg = jo2.GetValue("err").ToString();
                                }
                                // Result "1" or "8" counts as success. Rows flagged isDel=1 are
                                // deleted only once the platform has taken them, and other rows
                                // get upload_yun=1 so the query above skips them. Any other
                                // result, with or without an err text, leaves the row unchanged.
                                if ("1".Equals(result)|| "8".Equals(result))
                                {
                                    //上传成功
                                    if (isDel == 1)
                                    {
                                        DBHelper.ExecuteNonQuery("delete from Sys_Park_Control where isDel=1 and id=" + id);
                                    }
                                    else
                                    {
                                        DBHelper.ExecuteNonQuery("update Sys_Park_Control set upload_yun=1 where id=" + id);
                                    }
                                }
                            }
                        }
                    }

                    DateUtil.Delay(500);
                }
            }

        }

        /// <summary>
        /// 车辆进出场数据
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="ioType"></param>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> SendCarInfo_map = new Dictionary<string, object>();

            // ioType 1 means an entry and selects the entry gate number; any other value is
            // handled as an exit.
            long controlNumber = ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber;

            // The record number is qybh, then the two-digit gate number, then the current time to
            // the second as 14 digits; for example, qybh Q1 and gate 5 give Q105 followed by
            // yyyyMMddHHmmss.
            SendCarInfo_map.Add("jlbh", ParkConfig.ParkServer_DingZhi_JieKou67_qybh + controlNumber.ToString().PadLeft(2, '0') + DateTime.Now.ToString("yyyyMMddHHmmss"));
            SendCarInfo_map.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou67_qybh);
            SendCarInfo_map.Add("dzbh", controlNumber.ToString().PadLeft(2, '0'));
            SendCarInfo_map.Add("jclx", ioType + "");
            SendCarInfo_map.Add("tgsjq", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            // tgsjq is always the entry time; tgsjz repeats the entry time for an entry and uses
            // the exit time for an exit.
            SendCarInfo_map.Add("tgsjz", ioType == 1 ? plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") : plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            SendCarInfo_map.Add("cphm", plate.plateNumber);
            if (plate.parameterInfo != null)
            {
                // A colour from the parameter record overrides the recognised one and is written
                // back into plate itself.
                plate.plateColor = plate.parameterInfo.plateColor;
            }
            switch (plate.plateColor)
            {
                //车牌颜色
                case "蓝色":
                    SendCarInfo_map.Add("cpys", "0");
                    break;
                case "黄色":
                    SendCarInfo_map.Add("cpys", "1");
                    break;
                case "白色":
                    SendCarInfo_map.Add("cpys", "2");
                    break;
                case "黑色":
                    SendCarInfo_map.Add("cpys", "3");
                    break;
                case "绿色":
                    SendCarInfo_map.Add("cpys", "4");
                    break;
                // Unlisted colours, including an empty one, are sent as "0", the same code as
                // blue.
                default:
                    SendCarInfo_map.Add("cpys", "0");
                    break;
            }
            
            // Emission standard, vehicle type and fuel type are sent only when parameter data
            // exists; otherwise the record has no pfbz, cllx or rllx key.
            if (plate.parameterInfo != null)
            {
                switch (plate.parameterInfo.paiFangDuan)
                {
                    case "国1":
                        SendCarInfo_map.Add("pfbz", "1");
                        break;
                    case "国2":
                        SendCarInfo_map.Add("pfbz", "2");
                        break;
                    case "国3":
                        SendCarInfo_map.Add("pfbz", "3");
                        break;
                    case "国4":
                        SendCarInfo_map.Add("pfbz", "4");
                        break;
                    case "国5":
                        SendCarInfo_map.Add("pfbz", "5");
                        break;
                    case "国6":
                        SendCarInfo_map.Add("pfbz", "6");
                        break;
                    // Unlisted emission standards fall back to "5", the code used for 国5.
                    default:
                        SendCarInfo_map.Add("pfbz", "5");
                        break;
                }

                //车辆类型
                SendCarInfo_map.Add("cllx", plate.parameterInfo.plateType);
                //燃料类型
                switch (plate.parameterInfo.fuelType)
                {
                    case "汽油":
                        SendCarInfo_map.Add("rllx", "A");
                        break;
                    case "柴油":
                        SendCarInfo_map.Add("rllx", "B");
                        break;
                    case "电":
                        SendCarInfo_map.Add("rllx", "C");
                        break;
                    case "天然气":
                        SendCarInfo_map.Add("rllx", "E");
                        break;
                    case "混合动力":
                        SendCarInfo_map.Add("rllx", "O");
                        break;
                    // Unlisted fuel types fall back to "A", the code used for 汽油.
                    default:
                        SendCarInfo_map.Add("rllx", "A");
                        break;
                }
            }

            SendCarInfo_map.Add("clsd", "1");

            string img = "";
            string base64 = "";
            //入场照
            if (ioType == 1)
            {
                // The Copy image is preferred, and the plain image name is tried when that file is
                // absent; if neither exists, base64 stays empty and tpdz is sent empty.
                img = ParkConfig.ParkImgUrl + plate.InParkControlImageNameCopy;
                if (!System.IO.File.Exists(img))
                {
                    img = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                }
                SendCarInfo_map.Add("tpdz", base64);
                if (System.IO.File.Exists(img))
                {
                    base64 = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(img, 300);
                    // The data-URI prefix is stripped so that only the base64 text is sent.
                    base64 = base64.Replace("data:image/jpg;base64,", "");
                }
                // For now tpdz holds at most the first 50 characters for the short log copy; the
                // full image string replaces it once that copy has been serialized.
                if (!string.IsNullOrEmpty(base64) && base64.Length > 50)
                {
                    SendCarInfo_map["tpdz"] = base64.Substring(0, 50);
                }
                else
                {
                    SendCarInfo_map["tpdz"] = base64;
                }
            }
            else
            {
                //出场照
                img = ParkConfig.ParkImgUrl + plate.OutParkControlImageNameCopy;
                // Exit photos use the same Copy-first lookup and 50-character log preview as entry
                // photos.
                if (!System.IO.File.Exists(img))
                {
                    img = ParkConfig.ParkImgUrl + plate.OutParkControlImageName;
                }
                SendCarInfo_map.Add("tpdz", base64);
                if (System.IO.File.Exists(img))
                {
                    base64 = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(img, 300);
                    base64 = base64.Replace("data:image/jpg;base64,", "");
                }
                if (!string.IsNullOrEmpty(base64) && base64.Length > 50)
                {
                    SendCarInfo_map["tpdz"] = base64.Substring(0, 50);
                }
                else
                {
                    SendCarInfo_map["tpdz"] = base64;
                }
            }

            NetWorkLog.Save(plate.plateNumber + "|车牌照片：" + img);
            NetWorkLog.Save(plate.plateNumber + "|车身照片：" + plate.monitoringInPic);

            //车身照片
            string base64_after = "";
            // The body photo comes from monitoringInPic for both entries and exits; when it is
            // missing, only a log line records that.
            if (!string.IsNullOrEmpty(plate.monitoringInPic))
            {
                img = ParkConfig.ParkImgUrl + plate.monitoringInPic;
                if (System.IO.File.Exists(img))
                {
                    base64_after = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(img, 300);
                    base64_after = base64_after.Replace("data:image/jpg;base64,", "");
                    NetWorkLog.Save(plate.plateNumber + "|车身照片存在：" + img);
                }
                else
                {
                    NetWorkLog.Save(plate.plateNumber + "|车身照片不存在：" + img);
                }
            }
            else
            {
                NetWorkLog.Save(plate.plateNumber + "|车身照片不存在：" + plate.monitoringInPic);
            }

            //车辆图片来源
            SendCarInfo_map.Add("clzl", "1");

            //区分
            SendCarInfo_map.Add("scbz", "A");

            //smallLog
            string jsonSmallLog = JsonConvert.SerializeObject(SendCarInfo_map);

            // jsonSmallLog was serialized while tpdz was still truncated, so the changes from here
            // on do not reach it. With both photos, tpdz becomes plate;body, so "AAA" and "BBB"
            // give "AAA;BBB". With only the body photo, it becomes ";BBB".
            if (!string.IsNullOrEmpty(base64_after))
            {
                base64 = base64 + ";" + base64_after;
            }
            SendCarInfo_map["tpdz"] = base64;

            //jsonData
            string data = JsonConvert.SerializeObject(SendCarInfo_map);

            string title = "上传过车数据";
            // The reply is neither checked nor stored, so this method never resends a passage
            // whose upload failed.
            UploadCommon_base64(title, "GCSJXX", data, jsonSmallLog);
        }


        /// <summary>
        /// 上传车辆数据
        /// </summary>
        public static void UploadVehicle()
        {
            //查询最近十条未上传成功的
            DataTable dt = null;
            try
            {
                // Takes the 10 newest parameter rows that are not yet uploaded; a row that fails
                // stays unmarked and is sent again on later runs while it is among the newest 10.
                dt = DBHelper.ExecuteDataTable("select Top 10 p.* from Sys_Park_Plate_Parameter p LEFT JOIN Sys_Park_Plate plate on p.plateNumber=plate.plateNumber " +
                    " where  (p.upload_yun is null or p.upload_yun = 0) order by p.createTime desc");
            }
            catch (Exception ex)
            {
                Log.Warn("查询车辆数据异常：" + ex.Message);
            }

            if (dt != null && dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    //组装data数据
                    Dictionary<string, object> SendCarInfo_map = new Dictionary<string, object>();
                    SendCarInfo_map.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou67_qybh);
                    SendCarInfo_map.Add("cphm", dt.Rows[i]["plateNumber"].ToString());
                    //车牌颜色
                    switch (dt.Rows[i]["plateColor"].ToString())
                    {
                        case "蓝色":
                            SendCarInfo_map.Add("cpys", "0");
                            break;
                        case "黄色":
                            SendCarInfo_map.Add("cpys", "1");
                            break;
                        case "白色":
                            SendCarInfo_map.Add("cpys", "2");
                            break;
                        case "黑色":
                            SendCarInfo_map.Add("cpys", "3");
                            break;
                        case "绿色":
                            SendCarInfo_map.Add("cpys", "4");
                            break;
                        default:
                            SendCarInfo_map.Add("cpys", "0");
                            break;
                    }

                    switch (dt.Rows[i]["paiFangDuan"].ToString())
                    {
                        case "国1":
                            SendCarInfo_map.Add("pfbz", "1");
                            break;
                        case "国2":
                            SendCarInfo_map.Add("pfbz", "2");
                            break;
                        case "国3":
                            SendCarInfo_map.Add("pfbz", "3");
                            break;
                        case "国4":
                            SendCarInfo_map.Add("pfbz", "4");
                            break;
                        case "国5":
                            SendCarInfo_map.Add("pfbz", "5");
                            break;
                        case "国6":
                            SendCarInfo_map.Add("pfbz", "6");
                            break;
                        default:
                            SendCarInfo_map.Add("pfbz", "5");
                            break;
                    }

                    // Text columns are sent as the cell's ToString text, so a DBNull cell becomes
                    // an empty string.
                    SendCarInfo_map.Add("zcrq", dt.Rows[i]["registeredTime"].ToString());
                    //车辆类型
                    SendCarInfo_map.Add("cllx", dt.Rows[i]["plateType"].ToString());
                    SendCarInfo_map.Add("vin", dt.Rows[i]["carVinNum"].ToString());
                    SendCarInfo_map.Add("fdjhm", dt.Rows[i]["engineNum"].ToString());

                    string base64 = "";
                    // scqd is filled from driverCardImage2 and xsz from driverCardImage; a missing
                    // file leaves that field empty.
                    string img = ParkConfig.ParkImgUrl + dt.Rows[i]["driverCardImage2"].ToString();
                    if (System.IO.File.Exists(img))
                    {
                        base64 = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(img, 300);
                        base64 = base64.Replace("data:image/jpg;base64,", "");
                    }
                    if (!string.IsNullOrEmpty(base64) && base64.Length > 50)
                    {
                        SendCarInfo_map["scqd"] = base64.Substring(0, 50);
                    }
                    else
                    {
                        SendCarInfo_map["scqd"] = base64;
                    }

                    //行驶证电子版照片
                    string base64_xsz = "";
                    img = ParkConfig.ParkImgUrl + dt.Rows[i]["driverCardImage"].ToString();
                    if (System.IO.File.Exists(img))
                    {
                        base64_xsz = Park_charge.unit.ImageUtil.GetThumImageToBase64_LimitSize(img, 300);
                        base64_xsz = base64_xsz.Replace("data:image/jpg;base64,", "");
                    }
                    if (!string.IsNullOrEmpty(base64_xsz) && base64_xsz.Length > 50)
                    {
                        SendCarInfo_map["xsz"] = base64_xsz.Substring(0, 50);
                    }
                    else
                    {
                        SendCarInfo_map["xsz"] = base64_xsz;
                    }

                    SendCarInfo_map.Add("yshwmc", "");
                    SendCarInfo_map.Add("cdmc", dt.Rows[i]["goodsName"].ToString());
                    SendCarInfo_map.Add("clzl", "1");
                    SendCarInfo_map.Add("scbz", "A");


                    string title = "上传车辆信息";

                    // smallLog is serialized while scqd and xsz hold 50-character previews; after
                    // that, both are reset to the full base64 for the body that is actually sent.
                    string smallLog = JsonConvert.SerializeObject(SendCarInfo_map);

                    SendCarInfo_map["scqd"] = base64;
                    SendCarInfo_map["xsz"] = base64_xsz;

                    string data = JsonConvert.SerializeObject(SendCarInfo_map);

                    string ret = UploadCommon_base64(title, "CLXX", data, smallLog);

                    JObject jo2 = null;
                    try
                    {
                        // A null or non-object reply throws here and is only logged, so the row
                        // stays unmarked for the next run.
                        jo2 = (JObject)JsonConvert.DeserializeObject(ret);
                    }
                    catch (Exception ex)
                    {
                        NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + ret);
                    }
                    if (jo2 != null)
                    {
                        // Success means result "1" or "8", the same rule as in UploadGate.
                        if (jo2.ContainsKey("result") && ("1".Equals(jo2.GetValue("result").ToString()) || "8".Equals(jo2.GetValue("result").ToString())))
                        {
                            //上传成功
                            DBHelper.ExecuteNonQuery("update Sys_Park_Plate_Parameter set upload_yun=1 where id="+ dt.Rows[i]["id"].ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 消息通知接口
        /// </summary>
        public static void GETXXTZ()
        {
            // Sends only the enterprise number qybh; the reply is logged inside UploadCommon and
            // not used further, and GETQDGKFA and GETGBGKFA below work the same way with their own
            // jklx.
            Dictionary<string, object> SendCarInfo_map = new Dictionary<string, object>();
            SendCarInfo_map.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou67_qybh);
            String data = JsonConvert.SerializeObject(SendCarInfo_map);

            string title = "消息通知接口";
            string ret = UploadCommon(title, "GETXXTZ", data);
        }

        /// <summary>
        /// 启动重污染管控方案
        /// </summary>
        public static void GETQDGKFA()
        {
            Dictionary<string, object> SendCarInfo_map = new Dictionary<string, object>();
            SendCarInfo_map.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou67_qybh);
            String data = JsonConvert.SerializeObject(SendCarInfo_map);

            string title = "启动重污染管控方案";

            string ret = UploadCommon(title, "GETQDGKFA", data);
        }

        /// <summary>
        /// 关闭重污染管控方案
        /// </summary>
        public static void GETGBGKFA()
        {
            Dictionary<string, object> SendCarInfo_map = new Dictionary<string, object>();
            SendCarInfo_map.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou67_qybh);
            String data = JsonConvert.SerializeObject(SendCarInfo_map);

            string title = "关闭重污染管控方案";
            string ret = UploadCommon(title, "GETGBGKFA", data);
        }

        /// <summary>
        /// 获取黑名单列表
        /// </summary>
        public static void GETHMDLB()
        {
            Dictionary<string, object> SendCarInfo_map = new Dictionary<string, object>();
            SendCarInfo_map.Add("qybh", ParkConfig.ParkServer_DingZhi_JieKou67_qybh);
            String data = JsonConvert.SerializeObject(SendCarInfo_map);

            string title = "获取黑名单列表";
            // The reply is read as a JSON object whose data array lists plates, each with the
            // fields cphm, lryy and sftx.
            string result = UploadCommon(title, "GETHMDLB", data);

            JObject jo = null;
            try
            {
                jo = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }

            if (jo != null)
            {
                if (jo.ContainsKey("result"))
                {
                    if ("1".Equals(jo.GetValue("result").ToString()))
                    {
                        if (jo.ContainsKey("data"))
                        {
                            JArray ja = null;
                            try
                            {
                                // A data value that is not an array fails the cast and is skipped,
                                // and so is any element below that is not an object.
                                ja = (JArray)jo.GetValue("data");
                            }
                            catch (Exception ex)
                            {

                            }

                            if (ja != null)
                            {
                                for (int i = 0; i < ja.Count; i++)
                                {
                                    JObject item = null;
                                    try
                                    {
                                        item = (JObject)ja[i];
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    if (item != null)
                                    {
                                        //车牌号码
                                        string cphm = "";
                                        if (item.ContainsKey("cphm"))
                                        {
                                            // Single quotes are doubled because cphm and lryy are
                                            // concatenated into SQL string literals below.
                                            cphm = item.GetValue("cphm").ToString().Replace("'", "''");
                                        }

                                        string lryy = "";
                                        if (item.ContainsKey("lryy"))
                                        {
                                            lryy = item.GetValue("lryy").ToString().Replace("'", "''");
                                        }

                                        string sftx = "";
                                        if (item.ContainsKey("sftx"))
                                        {
                                            sftx = item.GetValue("sftx").ToString();
                                        }
                                        
                                        // With sftx "0", the plate's blacklist entry is replaced
                                        // by a new one with lryy as its remark and the current
                                        // time. Any other value, including a missing sftx, only
                                        // removes the plate. If several items name one plate, the
                                        // last one decides.
                                        if ("0".Equals(sftx))
                                        {
                                            DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + cphm + "'");

                                            //再添加
                                            if (!(DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + cphm + "'") > 0))
                                            {
                                                DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values('" + cphm + "','" + lryy + "','张家口机动车企业门禁联网平台',GetDate())");
                                            }
                                        }
                                        else
                                        {
                                            DBHelper.ExecuteNonQuery("delete from  Sys_Park_BlackPlate where plateNumber='" + cphm + "'");
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

    }
}
