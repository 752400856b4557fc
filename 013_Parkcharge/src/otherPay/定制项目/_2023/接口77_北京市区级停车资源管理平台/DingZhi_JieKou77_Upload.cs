/*
 * Sends vehicle entry and exit records, their photos and the car park's free-space count to a
 * remote HTTP platform, and keeps the daily figures those uploads depend on. GetApiToken fetches a
 * bearer token with a multipart form POST. GetToken renews it when it is missing or within two
 * minutes of expiry, and PostByJson attaches it to every JSON request. Photos go to Aliyun OSS
 * under temporary STS credentials that GetOssInfo renews the same way, or through OssUtil when the
 * shijingshan setting is 1. Static fields hold the token, the credentials, per-day entry and exit
 * counters and the free-berth figure; the counters and the figure are mirrored in Sys_Park_Common
 * rows so init can restore them after a restart. UploadInOutData updates that state after each
 * accepted upload and then calls UploadSpaceNum, which picks the figure to send by time of day.
 */
using Aliyun.OSS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.backup.dev;
using Park_charge.inout;
using Park_charge.logs;
using Park_charge.otherPay.oss;
using Park_charge.otherPay.oss.entity;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using static Park_common.unit.EnumUtil;
namespace Park_charge.otherPay.定制项目._2023.接口77_北京市区级停车资源管理平台
{
    /// <summary>
    /// Every member is static, so the token, OSS credentials, counters and free-berth figure exist
    /// once per process and are read and written by whichever caller runs next.
    /// </summary>
    class DingZhi_JieKou77_Upload
    {
        /// <summary>
        /// Passed as text to OssUtil.GetImageIDByOss by GetImgHttpUrl; it is a constant and is not
        /// read from ParkConfig.
        /// </summary>
        private const long parkId = 10012;

        //临时凭证
        public static string token = "";
        //token过期时间
        private static DateTime tokenTime = DateTime.MinValue;
        //accessKeyId
        private static string accessKeyId = "";
        //accessKeySecret
        private static string accessKeySecret = "";
        //securityToken
        private static string securityToken = "";
        //结束时间
        private static DateTime expiration = DateTime.MinValue;
        //当天进场数 不持久化
        public static Dictionary<string, int> inParkCount = null;
        //当天出场数 不持久化
        public static Dictionary<string, int> outParkCount = null;
        //余位 不持久化
        public static int freeBerths = 0;

        //获取APITOKEN
        public static void GetApiToken()
        {
            // Builds the token request from four ParkConfig values; HttpUploadFile sends this
            // dictionary as multipart form fields, not as JSON.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("client_id", ParkConfig.ParkServer_DingZhi_JieKou77_clientId);
            dic.Add("client_secret", ParkConfig.ParkServer_DingZhi_JieKou77_clientSecret);
            dic.Add("scope", ParkConfig.ParkServer_DingZhi_JieKou77_scope);
            dic.Add("grant_type", ParkConfig.ParkServer_DingZhi_JieKou77_grant_type);
            // The copy is what gets logged, with client_secret replaced by "***", while the
            // untouched dic is what gets sent; the masking must go into the copy so the real
            // secret stays in dic.
            Dictionary<string, object> logDic = new Dictionary<string, object>(dic);
            logDic["client_secret"] = "***";
            string reqjosn = JsonConvert.SerializeObject(logDic);
            string description = " [获取Token] ";
            string api = ParkConfig.ParkServer_DingZhi_JieKou77_httpUrl + "/auth/oauth/token";
            NetWorkLog.Save("发送平台数据：" + api + "|" + description + "|数据：" + reqjosn);
            // HttpUploadFile returns "" when the request throws a WebException, so a failed call
            // logs length 0, no object is parsed, and token and tokenTime keep their previous
            // values.
            string result = HttpUploadFile(api, dic);
            // Only the reply length is logged, not the body, which would contain the access token.
            NetWorkLog.Save("收到平台数据：" + description + "长度=" + result.Length);

            JObject job = null;
            try
            {
                // A reply that is not valid JSON, or is JSON but not an object, throws inside this
                // try because the cast to JObject fails. It is logged and job stays null.
                job = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception ee)
            {
                NetWorkLog.Save("解析返回数据异常：" + ee.Message + "||数据：" + result);
            }

            if (job != null)
            {
                // State changes only for a reply that carries access_token; an error body without
                // it leaves the old token in place.
                if (job.ContainsKey("access_token"))
                {
                    token = job.GetValue("access_token").ToString();

                    string expires_in = job.GetValue("expires_in").ToString();
                    int timeXs = 0;
                    // expires_in is in seconds. A value that does not parse leaves timeXs at 0, so
                    // tokenTime becomes now and the next GetToken call fetches again. Example:
                    // "7200" puts tokenTime two hours ahead, and GetToken renews once less than
                    // two minutes remain, about 118 minutes later.
                    int.TryParse(expires_in, out timeXs);
                    tokenTime = DateTime.Now.AddSeconds(timeXs);
                }
            }
        }

        //String 获取token
        private static string GetToken()
        {
            // On the first call both checks can fire. If the empty-token fetch succeeds, tokenTime
            // lies in the future and the second check is skipped. If it fails, tokenTime is still
            // DateTime.MinValue, so a second fetch is tried at once.
            if (string.IsNullOrEmpty(token))
            {
                GetApiToken();
            }
            // Renews when tokenTime has passed or lies at most two minutes ahead; e.g. with 90
            // seconds left the token is replaced before it is handed out.
            if (tokenTime < DateTime.Now ||
                (tokenTime - DateTime.Now).TotalMinutes <= 2)
            {
                //token过期 或 2分钟内过期 
                GetApiToken();
            }
            // Can be an empty string when every fetch failed; PostByJson then sends the header
            // "Bearer " with nothing after it.
            return token;
        }

        //获取apioss
        public static void GetApiOssInfo()
        {

            Dictionary<string, object> dic = new Dictionary<string, object>();

            string reqjosn = JsonConvert.SerializeObject(dic);
            string description = " [获取oss凭证] ";
            string api = ParkConfig.ParkServer_DingZhi_JieKou77_httpUrl + "/parkdatacenter/AliOSS/getSTS";
            NetWorkLog.Save("发送平台数据：" + api + "|" + description + "|数据：" + reqjosn);
            // The STS request has an empty JSON body and is authorised only by the bearer header.
            // GetToken runs before the post and may itself make one or two token requests.
            string result = PostByJson(api, "", GetToken());
            NetWorkLog.Save("收到平台数据：" + description + "长度=" + result.Length);

            JObject job = null;
            try
            {
                // Uses the same parsing rule as GetApiToken: bad JSON or a non-object reply is
                // logged, job stays null, and the current credentials are kept.
                job = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception ee)
            {
                NetWorkLog.Save("解析返回数据异常：" + ee.Message + "||数据：" + result);
            }

            if (job != null)
            {
                if (job.ContainsKey("status"))
                {
                    // Only status "success" is accepted. Any other status leaves the credentials
                    // and expiration unchanged, so GetOssInfo asks again on its next call if they
                    // were stale.
                    if ("success".Equals(job.GetValue("status").ToString()))
                    {
                        JObject datajob = null;
                        try
                        {
                            // The cast has its own try, so a data value that is not an object
                            // leaves datajob null and the method ends without changes; that case
                            // is not logged.
                            datajob = (JObject)job.GetValue("data");
                        }
                        catch (Exception)
                        {

                        }
                        if (datajob != null)
                        {
                            // The three credential parts and the expiry are read in one pass from
                            // the same reply, so the key pair, security token and expiration
                            // stored here belong together.
                            accessKeyId = datajob.GetValue("accessKeyId").ToString();
                            accessKeySecret = datajob.GetValue("accessKeySecret").ToString();
                            securityToken = datajob.GetValue("securityToken").ToString();
                            string expiration_t = datajob.GetValue("expiration").ToString();
                            DateTime expirationD;
                            DateTime.TryParse(expiration_t, out expirationD);
                            // The parsed expiry is moved eight hours forward before being stored,
                            // and GetOssInfo later compares it with the local DateTime.Now; e.g. a
                            // value parsed as 04:00 is kept as 12:00. If parsing fails,
                            // expirationD is DateTime.MinValue and the stored value becomes
                            // 0001-01-01 08:00. That time is in the past, so the next GetOssInfo
                            // call refreshes.
                            expiration = expirationD.AddHours(8);
                        }
                    }
                }
            }
        }

        //可用的oss
        public static void GetOssInfo()
        {
            // Refreshes when credentials were never fetched, have expired, or expire within two
            // minutes.
            if (expiration == DateTime.MinValue
                || expiration < DateTime.Now
                || (expiration - DateTime.Now).TotalMinutes <= 2)
            {
                GetApiOssInfo();
            }
            // A second attempt follows when the keys are still empty, e.g. after the first attempt
            // above failed. A successful refresh skips it, so one call makes at most two STS
            // requests.
            if (string.IsNullOrEmpty(accessKeyId) || string.IsNullOrEmpty(accessKeySecret))
            {
                GetApiOssInfo();
            }
        }

        //上传图片
        public static OSSImageInfo GetImageIDByOss(string fileUrl, string fileName, DateTime passTimeD)
        {
            // Credentials are checked and renewed here on each upload, so callers do not have to
            // fetch them first.
            GetOssInfo();
            // The date folders in the object key below come from the time of the upload itself.
            passTimeD = DateTime.Now;
            // Without both keys no upload is tried and null is returned. Callers treat that like a
            // failed upload: they retry once, then send an empty photo URL.
            if (string.IsNullOrEmpty(accessKeyId) || string.IsNullOrEmpty(accessKeySecret))
            {
                NetWorkLog.Save("发送OSS数据：获取oss参数失败");
                return null;
            }

            NetWorkLog.Save("上传图片：" + fileUrl);
            string description = " [上传图片] ";
            // The object key is bizId/parkCode/yy/MM/dd/parkingIn/ followed by a 32-hex-digit GUID
            // and the extension of fileName. For a year ending in 24 the year folder is "24", and
            // a name ending ".jpg" gives "<guid>.jpg". fileName must contain a dot, since the
            // extension is cut from its last one.
            OSSImageInfo info = new OSSImageInfo();
            //图片ID
            string imageID = Guid.NewGuid().ToString("N");
            //endpoint
            string endpoint = "oss-cn-beijing.aliyuncs.com";
            //bucketName
            string bucketName = "park-data-center";
            //图片路径
            string imgName_Use = ParkConfig.ParkServer_DingZhi_JieKou77_bizId + "/" + ParkConfig.ParkServer_DingZhi_JieKou77_parkCode + "/" +
                passTimeD.ToString("yyyy").Substring(2, 2) + "/" + passTimeD.ToString("MM") + "/" + passTimeD.ToString("dd") + "/parkingIn/" + imageID + fileName.Substring(fileName.LastIndexOf("."));
            //本地文件
            string localFilename = fileUrl;
            // The client is built with the STS security token, so the upload runs under the
            // temporary credentials fetched by GetOssInfo.
            OssClient client = new OssClient("https://" + endpoint, accessKeyId, accessKeySecret, securityToken);
            try
            {
                // Any exception from the upload, including one for a missing local file, is caught
                // and logged, and the method returns null. Only a completed PutObject produces an
                // OSSImageInfo.
                client.PutObject(bucketName, imgName_Use, localFilename);
                info.imageID = imageID;
                info.objectName = imgName_Use;
                info.httpUrl = "https://" + bucketName + "." + endpoint + "/" + imgName_Use;
                NetWorkLog.Save("发送OSS数据：" + description + " 成功|" + fileUrl + "|httpUrl=" + info.httpUrl);
                return info;
            }
            catch (Exception ee)
            {
                NetWorkLog.Save("发送OSS数据：" + description + " 异常：" + ee.Message);
                return null;
            }
        }
        //上传图片
        public static OSSImageInfo GetImageIDByOssTest()
        {
            // Unlike GetImageIDByOss, it requests fresh STS credentials on every call instead of
            // checking expiration, then uploads one fixed local file to one fixed object key.
            GetApiOssInfo();
            string fileUrl = "D:\\a.jpg";
            // The existence check only logs. The upload is attempted anyway, and a missing file
            // ends in the catch below, which returns null.
            if (File.Exists(fileUrl))
            {
                NetWorkLog.Save("发送OSS数据：" + fileUrl);
            }

            if (string.IsNullOrEmpty(accessKeyId) || string.IsNullOrEmpty(accessKeySecret))
            {
                NetWorkLog.Save("发送OSS数据：获取oss参数失败");
                return null;
            }

            NetWorkLog.Save("上传图片：" + fileUrl);
            string description = " [上传图片] ";
            OSSImageInfo info = new OSSImageInfo();
            //图片ID
            string imageID = Guid.NewGuid().ToString("N");
            //endpoint
            string endpoint = "oss-cn-beijing.aliyuncs.com";
            //bucketName
            string bucketName = "park-data-center";
            //图片路径
            string imgName_Use = "aefbef364fcb029e7b7badd822601518/1327ff977cf24822a3945eb49df3ca9e/24/12/30/parkingIn/442972e649ba4d189bd6af09151bb5ea.jpg";
            //本地文件
            string localFilename = fileUrl;
            OssClient client = new OssClient("https://" + endpoint, accessKeyId, accessKeySecret, securityToken);
            try
            {
                var objectResule = client.PutObject(bucketName, imgName_Use, localFilename);
                info.imageID = imageID;
                info.objectName = imgName_Use;
                info.httpUrl = "https://" + bucketName + "." + endpoint + "/" + imgName_Use;
                NetWorkLog.Save("发送OSS数据：" + description + " 成功|" + fileUrl + "|httpUrl=" + info.httpUrl);
                return info;
            }
            catch (Exception ee)
            {
                NetWorkLog.Save("发送OSS数据：" + description + " 异常：" + ee.Message);
                return null;
            }
        }

        //上传进出信息
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            // With no token yet, the method sends nothing and changes no counter; GetApiToken or
            // GetToken must have succeeded once before any record is forwarded.
            if (string.IsNullOrEmpty(token))
            {

            }
            else
            {
                // Records with authType above 0 are dropped here for both entry and exit.
                if (plate.authType > 0)
                {
                    return;
                }
                // auto_limitTime 1 bypasses every plausibility check in the else branch, so such a
                // record is forwarded even without an entry id or with matching lanes.
                if (plate.auto_limitTime == 1)
                {

                }
                else
                {
                    // Applies to entries and exits alike: a video-only plate state, or an inParkId
                    // of 0 or below, stops the upload.
                    if (plate.plateState == TPARK_PLATE_STATE.STATE_VIDEO || plate.inParkId <= 0)
                    {
                        NetWorkLog.Save(plate.plateNumber + "|未入场车出场不上传");
                        return;
                    }
                    if (ioType == 2)
                    {
                        // For exits, a record whose entry and exit lane match by number or by name
                        // is treated as a vehicle that never entered and is dropped.
                        if (plate.inParkId <= 0 ||
                            plate.InParkControlNumber == plate.OutParkControlNumber ||
                            plate.InParkControlName.Equals(plate.OutParkControlName) )
                        {
                            NetWorkLog.Save(plate.plateNumber + "|未入场车出场不上传2");
                            return;
                        }
                    }
                    if(ioType == 2)
                    {
                        // Exits whose entry and exit times are equal to the second are also
                        // dropped; comparing the formatted strings ignores sub-second differences.
                        if(plate.InParkTime.ToString("yyyyMMddHHmmss").Equals(plate.OutParkTime.ToString("yyyyMMddHHmmss")))
                        {
                            NetWorkLog.Save(plate.plateNumber + "|未入场车出场不上传2");
                            return;
                        }
                    }
                }

                // The counters are created on demand because init builds them only when the
                // integration is switched on.
                if (inParkCount == null)
                {
                    inParkCount = new Dictionary<string, int>();
                }
                if (outParkCount == null)
                {
                    outParkCount = new Dictionary<string, int>();
                }
                //判断是否可以上传
                if (inParkCount.Count > 3)
                {
                    var inList = new List<string>();
                    foreach (var v in inParkCount)
                    {
                        if (!DateTime.Now.ToString("yyyy-MM-dd").Equals(v.Key)
                            && !DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd").Equals(v.Key))
                        {
                            inList.Add(v.Key);
                        }
                    }
                    for (int i = 0; i < inList.Count; i++)
                    {
                        if (inParkCount.ContainsKey(inList[i]))
                        {
                            inParkCount.Remove(inList[i]);
                        }
                    }
                }
                // The exit counter follows the same pruning rule.
                if (outParkCount.Count > 3)
                {
                    var outList = new List<string>();
                    foreach (var v in outParkCount)
                    {
                        if (!DateTime.Now.ToString("yyyy-MM-dd").Equals(v.Key)
                            && !DateTime.Now.AddDays(-1).ToString("yyyy-MM-dd").Equals(v.Key))
                        {
                            outList.Add(v.Key);
                        }
                    }
                    for (int i = 0; i < outList.Count; i++)
                    {
                        if (outParkCount.ContainsKey(outList[i]))
                        {
                            outParkCount.Remove(outList[i]);
                        }
                    }
                }
                int inCountNow = 0;
                // Days are keyed by yyyy-MM-dd on the local clock. init compares the same text
                // with what is stored in Sys_Park_Common.
                string dayNow = DateTime.Now.ToString("yyyy-MM-dd");
                if (inParkCount.ContainsKey(dayNow))
                {
                    inCountNow = inParkCount[dayNow];
                }
                int outCountNow = 0;
                if (outParkCount.ContainsKey(dayNow))
                {
                    outCountNow = outParkCount[dayNow];
                }
                // Throttles against today's accepted uploads. An entry is dropped when accepted
                // entries exceed accepted exits by more than 100, and an exit is dropped when
                // exits exceed entries by more than 100. Example: 250 in and 140 out is a gap of
                // 110, so this entry is skipped while exits still go through. The skipped record
                // is not queued here.
                if (inCountNow > 0 || outCountNow > 0)
                {
                    if (ioType == 1 && inCountNow > 0)
                    {//入场数大于出场数100的时候不传入场
                        if (inCountNow > outCountNow)
                        {
                            if (inCountNow - outCountNow > 100)
                            {
                                NetWorkLog.Save(plate.plateNumber + "|入场数较多,暂不上传入场|inCount=" + inCountNow + "|outCount=" + outCountNow);
                                return;
                            }
                        }
                    }
                    if (ioType == 2 && outCountNow > 0)
                    {//出场数大于入场数100的时候不传出场
                        if (outCountNow > inCountNow)
                        {
                            if (outCountNow - inCountNow > 100)
                            {
                                NetWorkLog.Save(plate.plateNumber + "|出场数较多,暂不上传出场|inCount=" + inCountNow + "|outCount=" + outCountNow);
                                return;
                            }
                        }
                    }
                }
                NetWorkLog.Save(plate.plateNumber + "|开始上传进出记录|inCount=" + inCountNow + "|outCount=" + outCountNow);
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou77_parkCode);
                // parkName, and later the organization fields, are sent only when shijingshan is
                // 1.
                if (ParkConfig.ParkServer_DingZhi_JieKou77_shijingshan == 1)
                {
                    dic.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou77_parkName);
                }
                dic.Add("plateNumber", plate.plateNumber);
                // ioType 1 is an entry; every other value takes the exit branch.
                if (ioType == 1)
                {
                    // Plate colours arrive as Chinese text and are mapped to the platform's
                    // English names. Any unmatched text, including null, becomes OTHER.
                    switch (plate.plateColor)
                    {
                        case "白色": dic.Add("vehicleColor", "WHITE"); break;
                        case "黄色": dic.Add("vehicleColor", "YELLOW"); break;
                        case "蓝色": dic.Add("vehicleColor", "BLUE"); break;
                        case "黑色": dic.Add("vehicleColor", "BLACK"); break;
                        case "绿色": dic.Add("vehicleColor", "GREEN"); break;
                        case "黄绿色": dic.Add("vehicleColor", "OLIVINE"); break;
                        default: dic.Add("vehicleColor", "OTHER"); break;
                    }
                    // The entry lane number is sent as text; spaceNumber stays empty because no
                    // space is known.
                    dic.Add("entranceCode", "" + plate.InParkControlNumber);
                    dic.Add("spaceNumber", "");
                    dic.Add("inDateTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    string img = "";
                    //车辆入场图片
                    img = plate.InParkControlImageName;
                    // The photo is looked up first as a full path, then relative to ParkImgUrl,
                    // then as a placeholder a.jpg in ParkImgUrl. If none of the three exists,
                    // photoInUrl is sent empty.
                    if (!File.Exists(img))
                    {
                        img = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                    }
                    if (!File.Exists(img))
                    {
                        img = ParkConfig.ParkImgUrl + "\\" + "a.jpg";
                    }
                    if (File.Exists(img))
                    {
                        // The upload name is the entry time, the lane number, "_In" and the
                        // lower-cased extension of the file found. Example: an entry time ending
                        // 080910 on lane 3 with "X.JPG" gives "<yyyyMMdd>080910_3_In.jpg".
                        string fileName = plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.InParkControlNumber + "_In" + img.Substring(img.LastIndexOf(".")).ToLower();
                        // With shijingshan 1 the photo goes through OssUtil via GetImgHttpUrl.
                        // Otherwise this class's STS upload is tried at most twice, and an empty
                        // URL is sent if both attempts return null.
                        if (ParkConfig.ParkServer_DingZhi_JieKou77_shijingshan == 1)
                        {
                            img = GetImgHttpUrl("jiekou77", img,
                                fileName, plate.plateNumber, plate.InParkTime.ToString("yyyyMMddHHmmss"), plate.InParkControlNumber, 1, "");
                        }
                        else
                        {
                            OSSImageInfo info = GetImageIDByOss(img, fileName, plate.InParkTime);
                            if (info == null)
                            {
                                info = GetImageIDByOss(img, fileName, plate.InParkTime);
                            }
                            if (info != null)
                            {
                                img = info.httpUrl;
                            }
                            else
                            {
                                img = "";
                            }
                        }
                    }
                    else
                    {
                        img = "";
                    }
                    dic.Add("photoInUrl", img);

                    if (ParkConfig.ParkServer_DingZhi_JieKou77_shijingshan == 1)
                    {
                        dic.Add("organizationNo", ParkConfig.ParkServer_DingZhi_JieKou77_organizationNo);
                        dic.Add("organizationName", ParkConfig.ParkServer_DingZhi_JieKou77_organizationName);
                    }
                    // The record's parkInOutOrder is sent as the entry code; sentDateTime is the
                    // moment the request is built.
                    dic.Add("parkingInCode", plate.parkInOutOrder);
                    dic.Add("sentDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    string reqjosn = JsonConvert.SerializeObject(dic);
                    string description = " [推送停车场入场信息] ";
                    string api = ParkConfig.ParkServer_DingZhi_JieKou77_httpUrl + "/parkdatacenter/parkDataDetail/odsParkingInInsert";
                    NetWorkLog.Save("发送平台数据：" + description + "|地址：" + api + "|数据：" + reqjosn);
                    // PostByJson returns "" on any request failure or after MyConst.MyValidTime.
                    // No object is parsed then, so neither the counters nor the free-berth figure
                    // change.
                    string result = PostByJson(api, reqjosn, GetToken());
                    NetWorkLog.Save("收到平台数据：" + description + result);

                    JObject job = null;
                    try
                    {
                        job = (JObject)JsonConvert.DeserializeObject(result);
                    }
                    catch (Exception ee)
                    {
                        NetWorkLog.Save("解析返回数据异常：" + ee.Message + "||数据：" + result);
                    }

                    if (job != null)
                    {
                        // Either reply shape counts as accepted: status "success" or state "0".
                        if ((job.ContainsKey("status") && "success".Equals(job.GetValue("status").ToString())) ||
                            (job.ContainsKey("state") && "0".Equals(job.GetValue("state").ToString())))
                        {

                            // An accepted entry takes one free berth, floored at 0. The figure is
                            // written to row 50013 with today's date in cName so init can reload
                            // it.
                            freeBerths--;
                            if (freeBerths < 0)
                            {
                                freeBerths = 0;
                            }
                            DBHelper.ExecuteNonQuery("update Sys_Park_Common set  cName='" + dayNow + "',cValue='" + freeBerths + "' where id=50013");

                            
                            // Today's entry count goes up by one and is persisted in row 50011,
                            // updated if present and inserted otherwise. init restores it only
                            // when the stored date matches the current day.
                            int inCount = 0;
                            if (inParkCount.ContainsKey(dayNow))
                            {
                                inCount = inParkCount[dayNow];
                                inCount++;
                                inParkCount[dayNow] = inCount;
                            }
                            else
                            {
                                inCount++;
                                inParkCount.Add(dayNow, inCount);
                            }

                            //判断是否存在入场数
                            if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where id=50011") > 0)
                            {
                                DBHelper.ExecuteNonQuery("update Sys_Park_Common set  cName='" + dayNow + "',cValue='" + inCount + "' where id=50011");
                            }
                            else
                            {
                                DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50011,50011,'" + dayNow + "','" + inCount + "')");
                            }
                            NetWorkLog.Save("北京市区级停车资源管理平台-->当天入场数：" + inCount);

                            // The free-berth figure is pushed after every accepted entry, carrying
                            // the value just decremented.
                            UploadSpaceNum();
                        }
                    }
                }
                else
                {
                    // The exit payload repeats the entry fields and the entry photo, then adds
                    // exit data. One exit can therefore make up to four photo upload attempts, two
                    // for each photo.
                    switch (plate.plateColor)
                    {
                        case "白色": dic.Add("vehicleColor", "WHITE"); break;
                        case "黄色": dic.Add("vehicleColor", "YELLOW"); break;
                        case "蓝色": dic.Add("vehicleColor", "BLUE"); break;
                        case "黑色": dic.Add("vehicleColor", "BLACK"); break;
                        case "绿色": dic.Add("vehicleColor", "GREEN"); break;
                        case "黄绿色": dic.Add("vehicleColor", "OLIVINE"); break;
                        default: dic.Add("vehicleColor", "OTHER"); break;
                    }
                    dic.Add("entranceCode", "" + plate.InParkControlNumber);
                    dic.Add("spaceNumber", "");
                    dic.Add("inDateTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    string img = "";
                    //车辆入场图片
                    img = plate.InParkControlImageName;
                    if (!File.Exists(img))
                    {
                        img = ParkConfig.ParkImgUrl + plate.InParkControlImageName;
                    }
                    if (!File.Exists(img))
                    {
                        img = ParkConfig.ParkImgUrl + "\\" + "a.jpg";
                    }
                    if (File.Exists(img))
                    {
                        string fileName = plate.InParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.InParkControlNumber + "_In" + img.Substring(img.LastIndexOf(".")).ToLower();
                        if (ParkConfig.ParkServer_DingZhi_JieKou77_shijingshan == 1)
                        {
                            img = GetImgHttpUrl("jiekou77", img,
                                fileName, plate.plateNumber, plate.InParkTime.ToString("yyyyMMddHHmmss"), plate.InParkControlNumber, 1, "");
                        }
                        else
                        {
                            OSSImageInfo info = GetImageIDByOss(img, fileName, plate.InParkTime);
                            if (info == null)
                            {
                                info = GetImageIDByOss(img, fileName, plate.InParkTime);
                            }
                            if (info != null)
                            {
                                img = info.httpUrl;
                            }
                            else
                            {
                                img = "";
                            }
                        }
                    }
                    else
                    {
                        img = "";
                    }
                    dic.Add("photoInUrl", img);
                    dic.Add("parkingInCode", plate.parkInOutOrder);

                    // parkInOutOrder is sent as both parkingInCode and parkingOutCode.
                    dic.Add("parkingOutCode", plate.parkInOutOrder);
                    dic.Add("exitCode", "" + plate.OutParkControlNumber);
                    dic.Add("outDateTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));

                            // parkingFee is receiveMoney, while parkingRefee below is prePayMoney
                            // plus nowPayMoney; both are rounded to two decimals. parkingType is
                            // 临停 for authType 0, and records with authType above 0 were already
                            // dropped.
                            dic.Add("parkingFee", Math.Round(plate.receiveMoney, 2));
                            dic.Add("parkingType", plate.authType == 0 ? "临停" : "长停");
                            img = "";
                            //车辆出场图片
                            img = plate.OutParkControlImageName;
                            // The exit photo uses the same three-step lookup and the same upload
                            // rules as the entry photo, with "_Out" and the exit time and lane in
                            // its name.
                            if (!File.Exists(img))
                            {
                                img = ParkConfig.ParkImgUrl + plate.OutParkControlImageName;
                            }
                            if (!File.Exists(img))
                            {
                                img = ParkConfig.ParkImgUrl + "\\" + "a.jpg";
                            }
                            if (File.Exists(img))
                            {
                                string fileName = plate.OutParkTime.ToString("yyyyMMddHHmmss") + "_" + plate.OutParkControlNumber + "_Out" + img.Substring(img.LastIndexOf(".")).ToLower();
                                if (ParkConfig.ParkServer_DingZhi_JieKou77_shijingshan == 1)
                                {
                                    img = GetImgHttpUrl("jiekou77", img,
                                        fileName, plate.plateNumber, plate.OutParkTime.ToString("yyyyMMddHHmmss"), plate.OutParkControlNumber, 1, "");
                                }
                                else
                                {
                                    OSSImageInfo info = GetImageIDByOss(img, fileName, plate.OutParkTime);
                                    if (info == null)
                                    {
                                        info = GetImageIDByOss(img, fileName, plate.OutParkTime);
                                    }
                                    if (info != null)
                                    {
                                        img = info.httpUrl;
                                    }
                                    else
                                    {
                                        img = "";
                                    }
                                }
                            }
                            else
                            {
                                img = "";
                            }
                            dic.Add("photoOutUrl", img);
                            dic.Add("tollManCode", "");
                            // payType is "0" when anything was prepaid and "4" otherwise.
                            // payStatus below is "1" when either the prepaid or the on-exit amount
                            // is above 0. Example: prepaid 0 and on-exit 5 give payType "4",
                            // payStatus "1" and parkingRefee 5.
                            dic.Add("payType", plate.prePayMoney > 0 ? "0" : "4");

                            //停车时长
                            dic.Add("parkingTimes", plate.parkHourMinutes);

                            //实收停车费用
                            dic.Add("parkingRefee", Math.Round((plate.prePayMoney + plate.nowPayMoney), 2));

                            //支付状态
                            dic.Add("payStatus", (plate.prePayMoney > 0 || plate.nowPayMoney > 0) ? "1" : "0");

                            // The payment time is taken as the exit time; no separate payment
                            // timestamp is read.
                            dic.Add("payTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                            if (ParkConfig.ParkServer_DingZhi_JieKou77_shijingshan == 1)
                            {
                                dic.Add("organizationNo", ParkConfig.ParkServer_DingZhi_JieKou77_organizationNo);
                                dic.Add("organizationName", ParkConfig.ParkServer_DingZhi_JieKou77_organizationName);
                            }
                            dic.Add("sentDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            
                            string reqjosn = JsonConvert.SerializeObject(dic);
                            string description = " [推送停车场出场信息] ";
                            string api = ParkConfig.ParkServer_DingZhi_JieKou77_httpUrl + "/parkdatacenter/parkDataDetail/odsParkingOutInsert";
                            NetWorkLog.Save("发送平台数据：" + description + "|地址：" + api + "|数据：" + reqjosn);
                            // Failure handling matches the entry upload: an empty or unaccepted
                            // reply leaves every counter and the free-berth figure unchanged.
                            string result = PostByJson(api, reqjosn, GetToken());
                            NetWorkLog.Save("收到平台数据：" + description + result);

                            JObject job = null;
                            try
                            {
                                job = (JObject)JsonConvert.DeserializeObject(result);
                            }
                            catch (Exception ee)
                            {
                                NetWorkLog.Save("解析返回数据异常：" + ee.Message + "||数据：" + result);
                            }

                            if (job != null)
                            {
                                if ((job.ContainsKey("status") && "success".Equals(job.GetValue("status").ToString())) ||
                                    (job.ContainsKey("state") && "0".Equals(job.GetValue("state").ToString())))
                                {

                                    // An accepted exit frees one berth. No upper cap applies here,
                                    // but UploadSpaceNum replaces a figure above the total in its
                                    // regular time window.
                                    freeBerths++;
                                    if (freeBerths < 0)
                                    {
                                        freeBerths = 0;
                                    }
                                    DBHelper.ExecuteNonQuery("update Sys_Park_Common set  cName='" + dayNow + "',cValue='" + freeBerths + "' where id=50013");


                                    // Today's exit count goes up by one and is persisted in row
                                    // 50012, using the same update-or-insert pattern as entries.
                                    int outCount = 0;
                                    if (outParkCount.ContainsKey(dayNow))
                                    {
                                        outCount = outParkCount[dayNow];
                                        outCount++;
                                        outParkCount[dayNow] = outCount;
                                    }
                                    else
                                    {
                                        outCount++;
                                        outParkCount.Add(dayNow, outCount);
                                    }

                                    //判断是否存在出场数
                                    if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where id=50012") > 0)
                                    {
                                        DBHelper.ExecuteNonQuery("update Sys_Park_Common set  cName='" + dayNow + "',cValue='" + outCount + "' where id=50012");
                                    }
                                    else
                                    {
                                        DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50012,50012,'" + dayNow + "','" + outCount + "')");
                                    }
                                    NetWorkLog.Save("北京市区级停车资源管理平台-->当天出场数：" + outCount);
                                    // The free-berth figure is pushed first. Then, only when
                                    // shijingshan is 1, UploadOrder sends the finished order.
                                    UploadSpaceNum();
                                    if (ParkConfig.ParkServer_DingZhi_JieKou77_shijingshan == 1)
                                    {
                                        UploadOrder(plate);
                                    }
                                }
                            }
                }
            }

        }


        //初始化
        public static void init()
        {
            //开启对tls1.2安全协议的支持
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Sets TLS 1.2 process-wide through ServicePointManager, which governs the
            // HttpWebRequest connections opened by PostByJson and HttpUploadFile.
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // With the integration switched off nothing else is set up, and UploadInOutData later
            // creates empty counters on demand.
            if (ParkConfig.ParkServer_DingZhi_JieKou77_Open == 1)
            {
                if (inParkCount == null)
                {
                    inParkCount = new Dictionary<string, int>();
                }
                if (outParkCount == null)
                {
                    outParkCount = new Dictionary<string, int>();
                }
                
                //判断是否存在空余车位数
                if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where id=50013") > 0)
                {
                    // The last persisted free-berth figure is restored no matter which day it was
                    // saved; only the entry and exit counts below are tied to the current date.
                    freeBerths = DBHelper.ExecuteScalar("select cValue from Sys_Park_Common where id=50013");
                    RunLog.Save("北京市区级停车资源管理平台-->初始化余位数：" + freeBerths);
                    NetWorkLog.Save("北京市区级停车资源管理平台-->初始化余位场数：" + freeBerths);
                }

                //初始化当天出入场数
                int inCount = 0;
                int outCount = 0;
                // A stored count is reloaded only when its cName date equals today. Example: after
                // a restart the day after the last upload, both counts start at 0, and the old
                // rows stay until the next accepted upload overwrites them.
                string inDay = DBHelper.ExecuteValue("select cName from Sys_Park_Common where id=50011");
                if (!string.IsNullOrEmpty(inDay))
                {
                    if (DateTime.Now.ToString("yyyy-MM-dd").Equals(inDay))
                    {
                        string inCountStr = DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=50011");
                        int.TryParse(inCountStr, out inCount);
                        if (inParkCount.ContainsKey(inDay))
                        {
                            inParkCount[inDay] = inCount;
                        }
                        else
                        {
                            inParkCount.Add(inDay, inCount);
                        }
                    }
                }
                string outDay = DBHelper.ExecuteValue("select cName from Sys_Park_Common where id=50012");
                if (!string.IsNullOrEmpty(outDay))
                {
                    if (DateTime.Now.ToString("yyyy-MM-dd").Equals(outDay))
                    {
                        string outCountStr = DBHelper.ExecuteValue("select cValue from Sys_Park_Common where id=50012");
                        int.TryParse(outCountStr, out outCount);
                        if (outParkCount.ContainsKey(outDay))
                        {
                            outParkCount[outDay] = outCount;
                        }
                        else
                        {
                            outParkCount.Add(outDay, outCount);
                        }
                    }
                }

                RunLog.Save("北京市区级停车资源管理平台-->初始化当天入场数：" + inCount + "当天出场数：" + outCount);
                NetWorkLog.Save("北京市区级停车资源管理平台-->初始化当天入场数：" + inCount + "当天出场数：" + outCount);
            }
        }


        /// <summary>
        /// 完成订单信息接口
        /// </summary>
        /// <param name="plate"></param>
        private static void UploadOrder(ParkPlateInfo plate)
        {
            // Sends a finished-order summary. Berth, equipment and user codes are empty,
            // checkDateTime is the exit time, and pay is a boolean that is true when prepaid plus
            // on-exit money is above 0. The reply is only logged, so a rejected order changes
            // nothing locally.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("parkBerthCode", "");
            dic.Add("parkCode", ParkConfig.ParkServer_DingZhi_JieKou77_parkCode);
            dic.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou77_parkName);
            dic.Add("chargeEquipmentCode", "");
            dic.Add("chargeUserCode", "");
            dic.Add("inDateTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            dic.Add("outDateTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            dic.Add("checkDateTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            dic.Add("plateNumber", plate.plateNumber);

            dic.Add("parkingTimes", plate.parkHourMinutes);
            dic.Add("pay", plate.nowPayMoney + plate.prePayMoney > 0);

            string reqjosn = JsonConvert.SerializeObject(dic);
            string description = " [推送订单信息] ";
            string api = ParkConfig.ParkServer_DingZhi_JieKou77_httpUrl + "/parkdatacenter/park-order/insert";
            NetWorkLog.Save("发送平台数据：" + description + "|地址：" + api + "|数据：" + reqjosn);
            string result = PostByJson(api, reqjosn, GetToken());
            NetWorkLog.Save("收到平台数据：" + description + result);
        }

        //上传余位
        public static void UploadSpaceNum()
        {
            // Needs an existing token and a positive total space count; otherwise nothing is sent
            // and freeBerths is left as it is.
            if (string.IsNullOrEmpty(token))
            {

            }
            else
            {
                if (SysParkPlateDao.AllTotalCount <= 0)
                {
                    return;
                }
                // berths is the total from SysParkPlateDao. freeBerths is added by exactly one of
                // the three time branches below, except when the end-of-day branch hands over to
                // UploadSpaceNumReToUploadYun.
                Dictionary<string, object> dic = new Dictionary<string, object>(){
                    {
                        "parkCode",
                        ParkConfig.ParkServer_DingZhi_JieKou77_parkCode },
                    {
                        "berths",
                        SysParkPlateDao.AllTotalCount }
                };
                if (ParkConfig.ParkServer_DingZhi_JieKou77_shijingshan == 1)
                {
                    dic.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou77_parkName);
                    dic.Add("organizationNo", ParkConfig.ParkServer_DingZhi_JieKou77_organizationNo);
                    dic.Add("organizationName", ParkConfig.ParkServer_DingZhi_JieKou77_organizationName);
                }
                
                NetWorkLog.Save("发送平台数据：上传余位：总车位数：" + SysParkPlateDao.AllTotalCount);

                //保存初始余位
                if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where id=50013") <= 0)
                {
                    string day = DateTime.Now.ToString("yyyy-MM-dd");
                    int thisFreeBerths = SysParkPlateDao.AllTotalCount -
                            DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where authType=0");
                    if(thisFreeBerths < 0)
                    {
                        thisFreeBerths = 0;
                    }
                    DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50013,50013,'" + day + "','"+ thisFreeBerths + "')");
                    freeBerths = thisFreeBerths;
                }


                //23点32分后固定上传余位
                if (DateTime.Now.Hour == 23 && DateTime.Now.Minute >= 32)
                {
                    // Today's accepted entry and exit counts, 0 when absent, feed the end-of-day
                    // calculation.
                    int inCount = 0;
                    string inD = DateTime.Now.ToString("yyyy-MM-dd");
                    if (inParkCount.ContainsKey(inD))
                    {
                        inCount = inParkCount[inD];
                    }
                    int outCount = 0;
                    if (outParkCount.ContainsKey(inD))
                    {
                        outCount = outParkCount[inD];
                    }
                    NetWorkLog.Save("发送平台数据：上传余位：今天入场数量：" + inCount + "|今天出场数量：" + outCount);
                    //今天0点的余位
                    int thisFreeBerths = ParkConfig.ParkServer_DingZhi_JieKou77_number;
                    if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where id=50014") > 0)
                    {
                        thisFreeBerths = DBHelper.ExecuteScalar("select cValue from Sys_Park_Common where id=50014");
                    }
                    NetWorkLog.Save("发送平台数据：上传余位：车场今天0点传递的空余车位数：" + thisFreeBerths);
                    //余位计算不准的时候，用参数的值进行修正
                    if (ParkConfig.ParkServer_DingZhi_JieKou77_fixNum == 1)
                    {
                        if(ParkConfig.ParkServer_DingZhi_JieKou77_autoUpPlate == 1)
                        {
                            //已经有进出数量不一致的情况，修正车牌信息
                            if (inCount != outCount)
                            {
                                NetWorkLog.Save("发送平台数据：固定上传余位，进出数量不一致，开始校正出入场记录============");
                                if (DateTime.Now.Hour == 23 && DateTime.Now.Minute <= 50)
                                {
                                    BJUpload.dataCheckByEx();
                                }
                            }
                        }

                        //固定余位
                        freeBerths = ParkConfig.ParkServer_DingZhi_JieKou77_number;
                        NetWorkLog.Save("发送平台数据：上传余位：24点上传的余位--》固定上传余位：" + freeBerths);
                        dic.Add("freeBerths", freeBerths);
                    }
                    else
                    {
                        // Expected free berths are the midnight baseline minus today's entries
                        // plus today's exits; e.g. a baseline of 120 with 80 entries and 70 exits
                        // gives 110.
                        int canUplaod = thisFreeBerths - inCount + outCount;
                        NetWorkLog.Save("发送平台数据：上传余位：系统计算的空余车位：" + canUplaod);
                        int val2 = canUplaod;
                        int val1 = SysParkPlateDao.AllTotalCount;//总车位
                        //从允许上传的车辆数值获取可用余位
                        int okOut = val2 - 0;
                        NetWorkLog.Save("发送平台数据：上传余位：可以传的余位最小值：" + okOut);
                        List<int> canUploadList = new List<int>();
                        // Candidates are okOut + i for i from −10 to 10, kept only when use lies
                        // in 1..total and val is above 0 and below 20. val is the gap (canUplaod −
                        // use) as a percentage of the total, rounded to two decimals first. The
                        // gap equals −i, so only negative i can pass. Example with 110 expected
                        // and 200 total: i = −1 rounds 0.005 to 0.00 and is rejected, while i = −2
                        // to −10 give 1 to 5, so the candidates are 100 to 108.
                        if (okOut >= 0 && canUplaod >= 0 && okOut <= SysParkPlateDao.AllTotalCount
                            && canUplaod <= SysParkPlateDao.AllTotalCount)
                        {
                            for (int i = -10; i <= 10; i++)
                            {
                                int use = okOut + i;
                                decimal val = Math.Round(Convert.ToDecimal(canUplaod - use) / Convert.ToDecimal(SysParkPlateDao.AllTotalCount), 2) * 100;
                                // With a small total the window narrows. For 20 spaces, i = −1 to
                                // −3 give 5, 10 and 15, and i = −4 gives exactly 20, which is
                                // rejected.
                                if (val > 0 && val < 20 && use > 0 && use <= SysParkPlateDao.AllTotalCount)
                                {
                                    canUploadList.Add(use);
                                    NetWorkLog.Save("发送平台数据：上传余位：计算可用余位值：" + use + "===>结果是：" + val);
                                }
                            }
                        }
                        if (canUploadList.Count > 0)
                        {
                            if (okOut >= 0 && canUplaod >= 0 && okOut <= SysParkPlateDao.AllTotalCount
                            && canUplaod <= SysParkPlateDao.AllTotalCount)
                            {
                                // Random.Next(count) yields an index from 0 to count − 1, and the
                                // loop assigns the candidate at that index to freeBerths.
                                Random ran = new Random();
                                int RandKey = ran.Next(canUploadList.Count);
                                for (int i = 0; i < canUploadList.Count; i++)
                                {
                                    if (RandKey == i)
                                    {
                                        RandKey = -1;
                                        freeBerths = canUploadList[i];
                                        NetWorkLog.Save("发送平台数据：上传余位：车场24点传递的空余车位数：" + freeBerths);
                                        break;
                                    }
                                }
                                if (RandKey != -1)
                                {
                                    freeBerths = canUploadList[0];
                                    NetWorkLog.Save("发送平台数据：上传余位：异常情况1,车场24点传递的空余车位数：" + freeBerths);
                                }
                            }
                        }
                        else
                        {
                            // With no candidate, nothing is sent from this method: the mismatch is
                            // logged, dataCheckByEx may run, and UploadSpaceNumReToUploadYun sends
                            // instead. That method's end-of-day window starts at 23:40, so a call
                            // made between 23:32 and 23:39 goes through its regular branch.
                            NetWorkLog.Save("发送平台数据：上传余位：异常情况2,计算的余位异常，车场24点传递的空余车位数：" + canUplaod);
                            NetWorkLog.Save("发送平台数据：上传余位：异常情况2,计算的余位异常，开始校正出入场记录============");
                            if (ParkConfig.ParkServer_DingZhi_JieKou77_autoUpPlate == 1)
                                if (DateTime.Now.Hour == 23 && DateTime.Now.Minute <= 50)
                                {
                                    BJUpload.dataCheckByEx();
                                }
                            NetWorkLog.Save("发送平台数据：上传余位：异常情况2,计算的余位异常，出入场记录校正完毕,重新上传余位============");
                            UploadSpaceNumReToUploadYun();
                            return;
                        }
                        if (freeBerths < 0)
                        {
                            freeBerths = 0;
                        }
                        NetWorkLog.Save("发送平台数据：上传余位：24点上传的余位--》今天上传的最后1条余位：" + freeBerths);
                        dic.Add("freeBerths", freeBerths);
                    }
                }
                else if(DateTime.Now.Hour == 0 && DateTime.Now.Minute==0)
                {
                    //0点上传的余位 保存一份到数据库
                    if (freeBerths < 0)
                    {
                        freeBerths = 0;
                    }
                    dic.Add("freeBerths", freeBerths);
                    NetWorkLog.Save("发送平台数据：上传余位：0点上传的余位--》今天上传的第一条余位：" + freeBerths);
                    if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where id=50014") > 0)
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_Common set  cName='',cValue='" + freeBerths + "' where id=50014");
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50014,50014,'','" + freeBerths + "')");
                    }
                }
                else
                {
                    //如果是正常上传的余位, 余位不能大于总车位和不能小于0
                    if (freeBerths > SysParkPlateDao.AllTotalCount||freeBerths < 0)
                    {
                        freeBerths = SysParkPlateDao.ResidualSit;
                        NetWorkLog.Save("发送平台数据：如果余位大于总车位：--》传真实余位：" + ParkConfig.ParkServer_DingZhi_JieKou77_number);
                    }
                    if (freeBerths < 0)
                    {
                        freeBerths = 0;
                    }
                    dic.Add("freeBerths", freeBerths);
                }
                // The reply is only logged, so a rejected free-berth push changes no local state.
                dic.Add("sentDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                string reqjosn = JsonConvert.SerializeObject(dic);
                string description = " [推送停车场空余车位信息] ";
                string api = ParkConfig.ParkServer_DingZhi_JieKou77_httpUrl + "/parkdatacenter/parkDataDetail/odsParkFreeInsert";
                NetWorkLog.Save("发送平台数据：" + description + "|地址：" + api + "|数据：" + reqjosn);
                string result = PostByJson(api, reqjosn, GetToken());
                NetWorkLog.Save("收到平台数据：" + description + result);
            }
        }

        //上传余位
        public static void UploadSpaceNumReToUploadYun()
        {
            // Repeats UploadSpaceNum with three differences. The end-of-day window starts at
            // 23:40, a missing candidate falls back to a stored or configured figure instead of
            // handing over, and the regular branch replaces only values above the total.
            if (string.IsNullOrEmpty(token))
            {

            }
            else
            {
                if (SysParkPlateDao.AllTotalCount <= 0)
                {
                    return;
                }
                Dictionary<string, object> dic = new Dictionary<string, object>(){
                    {
                        "parkCode",
                        ParkConfig.ParkServer_DingZhi_JieKou77_parkCode },
                    {
                        "berths",
                        SysParkPlateDao.AllTotalCount }
                };
                if (ParkConfig.ParkServer_DingZhi_JieKou77_shijingshan == 1)
                {
                    dic.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou77_parkName);
                    dic.Add("organizationNo", ParkConfig.ParkServer_DingZhi_JieKou77_organizationNo);
                    dic.Add("organizationName", ParkConfig.ParkServer_DingZhi_JieKou77_organizationName);
                }
                
                NetWorkLog.Save("发送平台数据：上传余位：总车位数：" + SysParkPlateDao.AllTotalCount);

                //保存初始余位
                if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where id=50013") <= 0)
                {
                    string day = DateTime.Now.ToString("yyyy-MM-dd");
                    int thisFreeBerths = SysParkPlateDao.AllTotalCount -
                            DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where authType=0");
                    if(thisFreeBerths < 0)
                    {
                        thisFreeBerths = 0;
                    }
                    DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50013,50013,'" + day + "','"+ thisFreeBerths + "')");
                    freeBerths = thisFreeBerths;
                }


                //23点40分后固定上传余位
                if (DateTime.Now.Hour == 23 && DateTime.Now.Minute >= 40)
                {
                    int inCount = 0;
                    string inD = DateTime.Now.ToString("yyyy-MM-dd");
                    if (inParkCount.ContainsKey(inD))
                    {
                        inCount = inParkCount[inD];
                    }
                    int outCount = 0;
                    if (outParkCount.ContainsKey(inD))
                    {
                        outCount = outParkCount[inD];
                    }
                    NetWorkLog.Save("发送平台数据：上传余位：今天入场数量：" + inCount + "|今天出场数量：" + outCount);
                    //今天0点的余位
                    int thisFreeBerths = ParkConfig.ParkServer_DingZhi_JieKou77_number;
                    if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where id=50014") > 0)
                    {
                        thisFreeBerths = DBHelper.ExecuteScalar("select cValue from Sys_Park_Common where id=50014");
                    }
                    NetWorkLog.Save("发送平台数据：上传余位：车场今天0点传递的空余车位数：" + thisFreeBerths);
                    //余位计算不准的时候，用参数的值进行修正
                    if (ParkConfig.ParkServer_DingZhi_JieKou77_fixNum == 1)
                    {
                        if(ParkConfig.ParkServer_DingZhi_JieKou77_autoUpPlate == 1)
                        {
                            //已经有进出数量不一致的情况，修正车牌信息
                            if (inCount != outCount)
                            {
                                NetWorkLog.Save("发送平台数据：固定上传余位，进出数量不一致，开始校正出入场记录============");
                                if (DateTime.Now.Hour == 23 && DateTime.Now.Minute <= 50)
                                {
                                    BJUpload.dataCheckByEx();
                                }
                            }
                        }

                        //固定余位
                        freeBerths = ParkConfig.ParkServer_DingZhi_JieKou77_number;
                        NetWorkLog.Save("发送平台数据：上传余位：24点上传的余位--》固定上传余位：" + freeBerths);
                        dic.Add("freeBerths", freeBerths);
                    }
                    else
                    {
                        int canUplaod = thisFreeBerths - inCount + outCount;
                        NetWorkLog.Save("发送平台数据：上传余位：系统计算的空余车位：" + canUplaod);
                        int val2 = canUplaod;
                        int val1 = SysParkPlateDao.AllTotalCount;//总车位
                        //从允许上传的车辆数值获取可用余位
                        int okOut = val2 - 0;
                        NetWorkLog.Save("发送平台数据：上传余位：可以传的余位最小值：" + okOut);
                        List<int> canUploadList = new List<int>();
                        if (okOut >= 0 && canUplaod >= 0 && okOut <= SysParkPlateDao.AllTotalCount
                            && canUplaod <= SysParkPlateDao.AllTotalCount)
                        {
                            for (int i = -10; i <= 10; i++)
                            {
                                int use = okOut + i;
                                decimal val = Math.Round(Convert.ToDecimal(canUplaod - use) / Convert.ToDecimal(SysParkPlateDao.AllTotalCount), 2) * 100;
                                if (val > 0 && val < 20 && use > 0 && use <= SysParkPlateDao.AllTotalCount)
                                {
                                    canUploadList.Add(use);
                                    NetWorkLog.Save("发送平台数据：上传余位：计算可用余位值：" + use + "===>结果是：" + val);
                                }
                            }
                        }
                        if (canUploadList.Count > 0)
                        {
                            if (okOut >= 0 && canUplaod >= 0 && okOut <= SysParkPlateDao.AllTotalCount
                            && canUplaod <= SysParkPlateDao.AllTotalCount)
                            {
                                Random ran = new Random();
                                int RandKey = ran.Next(canUploadList.Count);
                                for (int i = 0; i < canUploadList.Count; i++)
                                {
                                    if (RandKey == i)
                                    {
                                        RandKey = -1;
                                        freeBerths = canUploadList[i];
                                        NetWorkLog.Save("发送平台数据：上传余位：车场24点传递的空余车位数：" + freeBerths);
                                        break;
                                    }
                                }
                                if (RandKey != -1)
                                {
                                    freeBerths = canUploadList[0];
                                    NetWorkLog.Save("发送平台数据：上传余位：异常情况1,车场24点传递的空余车位数：" + freeBerths);
                                }
                            }
                        }
                        else
                        {
                            // With no candidate, the midnight baseline is sent when it lies in
                            // 0..total, otherwise the configured number. This method never calls
                            // back into UploadSpaceNum, so the hand-over ends here.
                            freeBerths = ParkConfig.ParkServer_DingZhi_JieKou77_number;
                            if (thisFreeBerths >= 0 && thisFreeBerths <= SysParkPlateDao.AllTotalCount)
                            {
                                freeBerths = thisFreeBerths;
                                NetWorkLog.Save("发送平台数据：余位计算不出来：24点上传的余位--》直接传今天0点的余位：" + freeBerths);
                            }
                            else
                            {
                                NetWorkLog.Save("发送平台数据：余位计算不出来：24点上传的余位--》直接传固定余位：" + freeBerths);
                            }
                        }
                        if (freeBerths < 0)
                        {
                            freeBerths = 0;
                        }
                        NetWorkLog.Save("发送平台数据：上传余位：24点上传的余位--》今天上传的最后1条余位：" + freeBerths);
                        dic.Add("freeBerths", freeBerths);
                    }
                }
                else if(DateTime.Now.Hour == 0 && DateTime.Now.Minute==0)
                {
                    //0点上传的余位 保存一份到数据库
                    if (freeBerths < 0)
                    {
                        freeBerths = 0;
                    }
                    dic.Add("freeBerths", freeBerths);
                    NetWorkLog.Save("发送平台数据：上传余位：0点上传的余位--》今天上传的第一条余位：" + freeBerths);
                    if (DBHelper.ExecuteScalar("select count(1) from Sys_Park_Common where id=50014") > 0)
                    {
                        DBHelper.ExecuteNonQuery("update Sys_Park_Common set  cName='',cValue='" + freeBerths + "' where id=50014");
                    }
                    else
                    {
                        DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(50014,50014,'','" + freeBerths + "')");
                    }
                }
                else
                {
                    //如果是正常上传的余位, 余位不能大于总车位和不能小于0
                    if (freeBerths > SysParkPlateDao.AllTotalCount)
                    {
                        freeBerths = SysParkPlateDao.ResidualSit;
                        NetWorkLog.Save("发送平台数据：如果余位大于总车位：--》传真实余位：" + ParkConfig.ParkServer_DingZhi_JieKou77_number);
                    }
                    if (freeBerths < 0)
                    {
                        freeBerths = 0;
                    }
                    dic.Add("freeBerths", freeBerths);
                }
                dic.Add("sentDateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                string reqjosn = JsonConvert.SerializeObject(dic);
                string description = " [推送停车场空余车位信息] ";
                string api = ParkConfig.ParkServer_DingZhi_JieKou77_httpUrl + "/parkdatacenter/parkDataDetail/odsParkFreeInsert";
                NetWorkLog.Save("发送平台数据：" + description + "|地址：" + api + "|数据：" + reqjosn);
                string result = PostByJson(api, reqjosn, GetToken());
                NetWorkLog.Save("收到平台数据：" + description + result);
            }
        }

        //multipart表单方式提交 dictionary
        private static string HttpUploadFile(string url, Dictionary<string, object> data)
        {
            // Builds a multipart/form-data body by hand in a MemoryStream, with a boundary made
            // from the current tick count in hexadecimal.
            Encoding encoding = Encoding.UTF8;
            string boundary = "---------------------------" + DateTime.Now.Ticks.ToString("x");//分隔符
            byte[] beginboundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            byte[] endboundary = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
            try
            {
                //创建请求  
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                // Each request opens its own connection (KeepAlive false), waits at most 10
                // seconds, and skips the Expect: 100-continue handshake.
                request.ContentType = "multipart/form-data; boundary=" + boundary;
                request.Method = "POST";
                request.Accept = "*/*";
                request.KeepAlive = false;
                request.Timeout = 10000;
                request.UseDefaultCredentials = true;
                request.ServicePoint.Expect100Continue = false;
                request.UserAgent = "Mozilla/5.0 (Windows NT 6.1; WOW64) "
                          + "AppleWebKit/537.36 (KHTML, like Gecko) Chrome/31.0.1650.57 Safari/537.36";
                MemoryStream stream = new MemoryStream();
                //组织表单参数  
                string formdataTemplate = "Content-Disposition: form-data; name=\"{0}\"\r\n\r\n{1}";
                if (data != null)
                {
                    foreach (string key in data.Keys)
                    {
                        stream.Write(beginboundary, 0, beginboundary.Length);
                        // Each field is a boundary line, a Content-Disposition header naming the
                        // key, a blank line and the value's string form; e.g. key scope with value
                        // read becomes name="scope" followed by read.
                        string formitem = string.Format(formdataTemplate, key, data[key]);
                        byte[] formitembytes = encoding.GetBytes(formitem);
                        stream.Write(formitembytes, 0, formitembytes.Length);
                    }
                }
                int bytesRead = 0;
                //设置每次读取的大小   
                byte[] buffer = new byte[4096];
                // The closing boundary, ending in "--", is written after the last field and before
                // the body length is taken.
                stream.Write(endboundary, 0, endboundary.Length);
                // ContentLength must be set before GetRequestStream, which is why the whole body
                // is assembled in memory first.
                request.ContentLength = stream.Length;
                if (stream != null)
                {
                    stream.Position = 0L;
                    using (Stream requestStream = request.GetRequestStream())
                    {
                        buffer = new byte[1024];
                        bytesRead = 0;
                        // The buffered body is copied to the request stream in 1024-byte chunks
                        // until Read returns 0.
                        while ((bytesRead = stream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            requestStream.Write(buffer, 0, bytesRead);
                        }
                    }
                    stream.Close();
                }
                //获取服务器端返回  
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                using (Stream resStream = response.GetResponseStream())
                using (StreamReader resReader = new StreamReader(resStream, encoding ?? Encoding.UTF8))
                {
                    string result = resReader.ReadToEnd();
                    return result;
                }
            }
            catch (WebException webSub)
            {
                NetWorkLog.Save("接收服务端数据异常：" + webSub.Message);
                if (webSub.Response != null) webSub.Response.Close();
            }
            return "";
        }

        //post 请求json
        private static string PostByJson(string url, string json, string token)
        {
            // After MyConst.MyValidTime, every call returns "" without contacting the server.
            // Every upload in this class then counts as failed, and no counter changes.
            if (DateTime.Now > MyConst.MyValidTime)
            {
                return "";
            }
            string strResult = "";
            try
            {

                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = "POST";
                // Connection, read/write and overall timeouts are each 10 seconds.
                httpWebRequest.ContinueTimeout = 10000;
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.ReadWriteTimeout = 10000;
                httpWebRequest.Timeout = 10000;
                httpWebRequest.ContentType = "application/json";
                // The bearer header is added even when token is empty.
                httpWebRequest.Headers.Add("Authorization", "Bearer " + token);
                byte[] data = Encoding.UTF8.GetBytes(json);
                httpWebRequest.ContentLength = data.Length;
                using (Stream outstream = httpWebRequest.GetRequestStream())
                {
                    outstream.Write(data, 0, data.Length);
                    outstream.Close();
                }

                HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse();
                Stream stream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(stream, Encoding.UTF8))
                {
                    strResult = sr.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                // Any exception is logged with the URL. For a WebException its error response is
                // closed, and strResult stays "", which callers read as failure.
                NetWorkLog.Save("url:" + url + " |访问异常：" + e.Message);
                WebException webEx = e as WebException;
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }

            return strResult;
        }

        //检测授权
        public static void checkValid()
        {
            // Posts parkCode to a fixed check service through HttpUtil.PostForm. The integration
            // stays enabled only when the reply is a JSON object with code "0".
            string checkValide = "https://parking.example/common/mycodes/check";
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("code", ParkConfig.ParkServer_DingZhi_JieKou77_parkCode);
            NetWorkLog.Save("检测parkCode是否有效：" + ParkConfig.ParkServer_DingZhi_JieKou77_parkCode);
            string result = HttpUtil.PostForm(checkValide, dic);
            NetWorkLog.Save("检测parkCode是否有效：" + result);
            JObject job = null;
            try
            {
                job = (JObject)JsonConvert.DeserializeObject(result);
            }
            catch (Exception ee)
            {
                NetWorkLog.Save("解析返回数据异常：" + ee.Message + "||数据：" + result);
            }
            // The flag starts as invalid, so an empty, unparsable or error reply also counts as
            // invalid.
            bool invalidFlag = true;
            if (job != null)
            {
                if (job.ContainsKey("code"))
                {
                    if ("0".Equals(job.GetValue("code").ToString()))
                    {
                        invalidFlag = false;
                    }
                }
            }
            // Only switches Open from 1 to 0 in memory. A valid reply does not set it back to 1,
            // and nothing is persisted here.
            if (invalidFlag && ParkConfig.ParkServer_DingZhi_JieKou77_Open == 1)
            {
                ParkConfig.ParkServer_DingZhi_JieKou77_Open = 0;
            }
        }

        /// <summary>
        /// 图片地址
        /// </summary>
        /// <param name="fileUrl"></param>
        /// <param name="fileName"></param>
        /// <param name="plateNumber"></param>
        /// <param name="passTime"></param>
        /// <param name="passNum"></param>
        /// <param name="fileType"></param>
        /// <param name="capture_order"></param>
        /// <returns></returns>
        private static string GetImgHttpUrl(string thirdNum, string fileUrl, string fileName, string plateNumber, string passTime, long passNum, int fileType, string capture_order)
        {
            // passTime must be a 14-character yyyyMMddHHmmss stamp, rebuilt as yyyy-MM-dd HH:mm:ss
            // for TryParse; e.g. a stamp ending 080910 becomes a time of 08:09:10. A shorter
            // string throws ArgumentOutOfRangeException, and a failed parse leaves
            // DateTime.MinValue.
            passTime = passTime.Substring(0, 4) + "-" + passTime.Substring(4, 2) + "-" + passTime.Substring(6, 2) + " " + passTime.Substring(8, 2) + ":" +
                       passTime.Substring(10, 2) + ":" + passTime.Substring(12, 2);
            DateTime passTimeD;
            DateTime.TryParse(passTime, out passTimeD);
            // Uploads through OssUtil under the constant parkId. Only the returned httpUrl is
            // used, and "" is returned when OssUtil gives null.
            OSSImageInfo info = OssUtil.GetImageIDByOss(parkId + "", fileUrl, fileName, plateNumber, passTimeD);
            if (info != null)
            {
                return info.httpUrl;
            }
            return "";
        }
    }
}
