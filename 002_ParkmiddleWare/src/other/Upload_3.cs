/*
 * Reports vehicle passages and registered vehicles to the platform rooted at SysUpload3_Url, and
 * every request it sends has an encrypted body. upload refreshes the CInfoList channel cache
 * through initCInfo, then handles up to five of the newest entry rows and five exit rows that lack
 * the "{3}" marker. Rows of listed plates or uncached channels are only marked; for the rest,
 * uploadOnline reports the channel at most every 30 s, and the record is then posted.
 * uploadByPlate does the same for vehicles from V_Park_PlateList, marking Sys_Park_Plate rows.
 * PostToEncryption serializes each request to JSON, encrypts it with a random AES key,
 * RSA-encrypts that key with the configured public key and sends both through Post.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;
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
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace Park_middleWare.other
{
    /// <summary>
    /// 通行记录
    /// </summary>
    internal class Upload_3
    {
        /// <summary>
        /// Marker this class appends to upload_third of entry, exit and plate rows; it is kept
        /// apart from the "{2}" of Upload_2, so both uploaders track the same rows independently.
        /// </summary>
        private static string index = "{3}";
        /// <summary>
        /// The UTF-8 bytes of this constant become the AES IV in AesEncrypt, so it has to stay 16
        /// single-byte characters to match the 16-byte AES block.
        /// </summary>
        private const string IV_STRING = "eaf6925cd3414d04";
        /// <summary>
        /// Largest plaintext piece, in bytes, that GetEncryptedMsg hands to one RSA encryption
        /// call; longer input is split into pieces of this size.
        /// </summary>
        private const int MAX_ENCRYPT_BLOCK = 117;

        /// <summary>
        /// 通道信息缓存
        /// </summary>
        public static Dictionary<int, CInfo> CInfoList = new Dictionary<int, CInfo>();
        /// <summary>
        /// 通道信息 对象
        /// </summary>
        public class CInfo
        {
            /// <summary>
            /// 通道注册号
            /// </summary>
            public string third_str1 { get; set; }
            /// <summary>
            /// 上岗亭编码
            /// </summary>
            public string third_str2 { get; set; }
            /// <summary>
            /// 门岗编码
            /// </summary>
            public string third_str3 { get; set; }
        }

        /// <summary>
        /// 通行记录上传
        /// </summary>
        public static void upload()
        {
            DataTable dataTable = null;
            // Adds the lanes set up since the last pass, so that only rows of lanes that are not
            // there are marked below without sending.
            initCInfo();
            try
            {
                // No plate-color filter applies here: any entry row without "{3}" qualifies,
                // newest five first, and a NULL upload_third is caught by the explicit null test
                // because CHARINDEX on NULL gives NULL.
                dataTable = Park_common.unit.DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_InParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY InParkTime DESC");
            }
            catch (Exception e1)
            {
                Log.Warn("查询入场记录异常：" + e1.Message);
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                //入场记录
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Int32 controlNumber;
                    // TryParse leaves controlNumber at 0 when InParkControlNumber does not parse,
                    // so such a row looks up channel 0 in CInfoList.
                    int.TryParse(dataTable.Rows[i]["InParkControlNumber"].ToString(), out controlNumber);

                    Int64 id;
                    Int64.TryParse(dataTable.Rows[i]["id"].ToString(), out id);

                    if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(dataTable.Rows[i]["plateNumber"].ToString() + "_3") == true)
                    {
                        Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                        Park_common.unit.DateUtil.Delay(200);
                        continue;
                    }

                    // A row whose channel is not cached can't be sent. It is marked like a listed
                    // plate, so that it does not keep older rows out of the top five every pass.
                    if (CInfoList.ContainsKey(controlNumber) == false)
                    {
                        Log.Debug("不存在" + controlNumber + "这个通道编号的通道,无法上传此条记录");
                        Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=@id", new System.Data.SqlClient.SqlParameter("@id", id));
                        Park_common.unit.DateUtil.Delay(200);
                        continue;
                    }

                    // The request is built as an object dictionary for PostToEncryption, so its
                    // body goes out encrypted rather than as form fields.
                    Dictionary<string, object> requestParam = new Dictionary<string, object>();
                    //车辆经过卡口编码
                    //请严格按照"岗亭编码"-"起始车道编码"的格式填写，"岗亭"、"起始车道"需分别
                    //与岗亭上数据库中本方车辆管理系统对应岗亭编码、车道编码一致。示例：TP_0001
                    //_45_37
                    requestParam.Add("snapNo", CInfoList[controlNumber].third_str2);
                    // The channel's online report is sent before the record. uploadOnline catches
                    // its own errors and sends at most every 30 s, so the record upload goes on
                    // whatever happens there.
                    uploadOnline(controlNumber);
                    //小区编码
                    requestParam.Add("areaNo", middleConfig.SysUpload3_xqbm);
                    //车牌号码
                    requestParam.Add("carNo", dataTable.Rows[i]["plateNumber"].ToString());
                    //门岗编码
                    //门岗编码=起始车道所属门岗在小区系统中的编码，如0115小区"东大门"的门岗编
                    //码为TP_0091，则该值为：TP_0091
                    requestParam.Add("gateNo", CInfoList[controlNumber].third_str3);
                    //创建时间
                    requestParam.Add("accessTime", dataTable.Rows[i]["InParkTime"].ToString());
                    //大图base64
                    string imgFile = Park_common.config.ParkConfig.ParkImgUrl + dataTable.Rows[i]["InParkControlImageName"].ToString();
                    // The same base64 image fills both snapSmallImage and snapBigImage.
                    string bigImg = ImageUtil.GetThumImageToBase64(imgFile);
                    requestParam.Add("snapSmallImage", bigImg);
                    requestParam.Add("snapBigImage", bigImg);

                    // PostToEncryption adds the appKey, encrypts the dictionary and returns the
                    // raw reply, or an empty string when sending fails.
                    string returnResult = PostToEncryption(middleConfig.SysUpload3_Url + "/api/v1/stk/cltxjl", requestParam);
                    if (Form_Main.uploadResult.result_3 == null)
                    {
                        Form_Main.uploadResult.result_3 = new Result_Count();
                    }
                    bool uploadSuccess = false;
                    // An empty reply, from a failed Post or an empty serialization, counts as a
                    // failure and leaves the row pending.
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
                            string errMsg = "";
                            if (parsedReturnResult.ContainsKey("errMsg"))
                            {
                                errMsg = parsedReturnResult.GetValue("errMsg").ToString();
                            }

                            // Code "0" is success; code "1" also counts when errMsg carries the
                            // missing large-snapshot message, so a record rejected only for
                            // lacking an image is marked and not sent again.
                            if ("0".Equals(code) || ("1".Equals(code) && (!string.IsNullOrEmpty(errMsg) && errMsg.Contains("抓拍大图不能为空"))))
                            {
                                uploadSuccess = true;
                                // Only the accepted codes mark the row by id; any other reply
                                // leaves it unmarked, and it is picked again on a later pass.
                                Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                            }
                        }
                    }
                    if (uploadSuccess)
                    {
                        Form_Main.uploadResult.result_3.SuccessCount += 1;
                    }
                    else
                    {
                        Form_Main.uploadResult.result_3.FailCount += 1;
                    }
                    // A 200 ms pause follows each handled row, marked-only rows included, so a
                    // full pass of ten rows spends at least two seconds in pauses.
                    Park_common.unit.DateUtil.Delay(200);
                }
            }
            dataTable = null;
            try
            {
                // Exit rows are selected the same way, ordered by OutParkTime; this query runs
                // whether or not the entry pass found anything.
                dataTable = Park_common.unit.DBHelper.ExecuteDataTable("select TOP 5 * from Sys_Park_OutParkRecords where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY OutParkTime DESC");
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
                    Int32 controlNumber;
                    // Exit rows are keyed by OutParkControlNumber, and an unparsable value again
                    // becomes channel 0.
                    int.TryParse(dataTable.Rows[i]["OutParkControlNumber"].ToString(), out controlNumber);

                    Int64 id;
                    Int64.TryParse(dataTable.Rows[i]["id"].ToString(), out id);

                    if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(dataTable.Rows[i]["plateNumber"].ToString() + "_3") == true)
                    {
                        Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                        Park_common.unit.DateUtil.Delay(200);
                        continue;
                    }

                    // As on entry, an exit row whose channel is not in the cache is marked without
                    // sending.
                    if (CInfoList.ContainsKey(controlNumber) == false)
                    {
                        Log.Debug("不存在" + controlNumber + "这个通道编号的通道,无法上传此条记录");
                        Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=@id", new System.Data.SqlClient.SqlParameter("@id", id));
                        Park_common.unit.DateUtil.Delay(200);
                        continue;
                    }

                    Dictionary<string, object> requestParam = new Dictionary<string, object>();
                    //车辆经过卡口编码
                    //请严格按照"岗亭编码"-"起始车道编码"的格式填写，"岗亭"、"起始车道"需分别
                    //与岗亭上数据库中本方车辆管理系统对应岗亭编码、车道编码一致。示例：TP_0001
                    //_45_37
                    requestParam.Add("snapNo", CInfoList[controlNumber].third_str2);
                    uploadOnline(controlNumber);
                    //小区编码
                    requestParam.Add("areaNo", middleConfig.SysUpload3_xqbm);
                    //车牌号码
                    requestParam.Add("carNo", dataTable.Rows[i]["plateNumber"].ToString());
                    //门岗编码
                    //门岗编码=起始车道所属门岗在小区系统中的编码，如0115小区"东大门"的门岗编
                    //码为TP_0091，则该值为：TP_0091
                    requestParam.Add("gateNo", CInfoList[controlNumber].third_str3);
                    //创建时间
                    requestParam.Add("accessTime", dataTable.Rows[i]["OutParkTime"].ToString());
                    //大图base64
                    string imgFile = Park_common.config.ParkConfig.ParkImgUrl + dataTable.Rows[i]["OutParkControlImageName"].ToString();
                    // The exit image comes from OutParkControlImageName and fills both image
                    // fields.
                    string bigImg = ImageUtil.GetThumImageToBase64(imgFile);
                    requestParam.Add("snapSmallImage", bigImg);
                    requestParam.Add("snapBigImage", bigImg);

                    string returnResult = PostToEncryption(middleConfig.SysUpload3_Url + "/api/v1/stk/cltxjl", requestParam);
                    if (Form_Main.uploadResult.result_3 == null)
                    {
                        Form_Main.uploadResult.result_3 = new Result_Count();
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

                            string errMsg = "";
                            if (parsedReturnResult.ContainsKey("errMsg"))
                            {
                                errMsg = parsedReturnResult.GetValue("errMsg").ToString();
                            }
                            if ("0".Equals(code) || ("1".Equals(code) && (!string.IsNullOrEmpty(errMsg) && errMsg.Contains("抓拍大图不能为空"))))//文件路径为空之类的也记做成功
                            {
                                uploadSuccess = true;
                                // The exit row is marked in Sys_Park_OutParkRecords only on the
                                // accepted codes above.
                                Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + id);
                            }
                        }
                    }
                    if (uploadSuccess)
                    {
                        Form_Main.uploadResult.result_3.SuccessCount += 1;
                    }
                    else
                    {
                        Form_Main.uploadResult.result_3.FailCount += 1;
                    }
                    Park_common.unit.DateUtil.Delay(200);
                }
            }
        }
        /// <summary>
        /// 初始化通道缓存
        /// </summary>
        public static void initCInfo()
        {
            DataTable dataTable = null;
            try
            {
                // Only channels with cCameraState below 3 are cached. A channel outside this set
                // has its records marked in upload without sending.
                dataTable = Park_common.unit.DBHelper.ExecuteDataTable("select third_str1,third_str2,third_str3,cNumber,cName from V_Park_Control where cCameraState<3");
            }
            catch (Exception e1)
            {
                Log.Warn("查询通道信息异常：" + e1.Message);
            }
            // When the query fails or returns nothing, the cache keeps what it already held, so
            // channels cached earlier stay usable.
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Int32 controlNumber;
                    int.TryParse(dataTable.Rows[i]["cNumber"].ToString(), out controlNumber);
                    // Existing keys are never overwritten, so a channel already cached keeps its
                    // first values until the dictionary is replaced. Unparsable cNumber values all
                    // fall on key 0, and only the first is kept.
                    if (CInfoList.ContainsKey(controlNumber) == false)
                    {
                        CInfo cInfo = new CInfo();
                        cInfo.third_str1 = dataTable.Rows[i]["third_str1"].ToString();
                        cInfo.third_str2 = dataTable.Rows[i]["third_str2"].ToString();
                        cInfo.third_str3 = dataTable.Rows[i]["third_str3"].ToString();
                        // initCInfo only adds keys, so a channel whose cCameraState later reaches
                        // 3 or more stays in the cache and its records are still sent.
                        CInfoList.Add(controlNumber, cInfo);
                    }
                }
            }
        }
        /// <summary>
        /// 车辆信息上传
        /// </summary>
        public static void uploadByPlate()
        {
            DataTable dataTable = null;
            try
            {
                // Vehicles are read from the V_Park_PlateList view, newest createTime first and
                // five per call, with the same pending test on upload_third.
                dataTable = Park_common.unit.DBHelper.ExecuteDataTable("select TOP 5 * from V_Park_PlateList where (upload_third is null or upload_third='')  or CHARINDEX('" + index + "',upload_third)<=0 ORDER BY createTime DESC");
            }
            catch (Exception e1)
            {
                Log.Warn("查询车辆信息异常：" + e1.Message);
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    Int64 plateId;
                    // plateId, not an id column, is the key used to mark the Sys_Park_Plate row.
                    Int64.TryParse(dataTable.Rows[i]["plateId"].ToString(), out plateId);
                    if (middleConfig.ThirdByPlateList != null && middleConfig.ThirdByPlateList.ContainsKey(dataTable.Rows[i]["plateNumber"].ToString() + "_3") == true)
                    {
                        // A listed plate is marked in Sys_Park_Plate by plateId without a request.
                        Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + plateId);
                        Park_common.unit.DateUtil.Delay(200);
                        continue;
                    }

                    Dictionary<string, object> requestParam = new Dictionary<string, object>();
                    requestParam.Add("xqbm", middleConfig.SysUpload3_xqbm);
                    requestParam.Add("cphm", dataTable.Rows[i]["plateNumber"].ToString());
                    requestParam.Add("czxm", dataTable.Rows[i]["pName"].ToString());
                    requestParam.Add("czSfzjhm", dataTable.Rows[i]["IDCardNumber"].ToString());
                    requestParam.Add("czSjhm", dataTable.Rows[i]["pPhone"].ToString());
                    int plateType;
                    int.TryParse(dataTable.Rows[i]["plateType"].ToString(), out plateType);
                    // plateType maps to hplxdm: 1 gives "3", 2 gives "1" and 4 gives "9"; any
                    // other value, including 3 or an unparsable type left at 0, gives "3".
                    switch (plateType)
                    {
                        case 1://临时
                            requestParam.Add("hplxdm", "3");
                            break;
                        case 2://月租
                            requestParam.Add("hplxdm", "1");
                            break;
                        case 4://月租
                            requestParam.Add("hplxdm", "9");
                            break;
                        default://临时(月租常客等同临时)
                            requestParam.Add("hplxdm", "3");
                            break;
                    }
                    // hpysdm is sent as "2" for every vehicle.
                    requestParam.Add("hpysdm", "2");

                    // Vehicle data goes to /api/v1/clxx, and its results share the result_3
                    // counters with the passage records.
                    string returnResult = PostToEncryption(middleConfig.SysUpload3_Url + "/api/v1/clxx", requestParam);
                    if (Form_Main.uploadResult.result_3 == null)
                    {
                        Form_Main.uploadResult.result_3 = new Result_Count();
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
                            // Only code "0" counts here; unlike passage records, no error text is
                            // accepted as success.
                            if ("0".Equals(code))
                            {
                                uploadSuccess = true;
                                Park_common.unit.DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_third=ISNULL(upload_third,'')+'" + index + "' where id=" + plateId);
                            }
                        }
                    }
                    if (uploadSuccess)
                    {
                        Form_Main.uploadResult.result_3.SuccessCount += 1;
                    }
                    else
                    {
                        Form_Main.uploadResult.result_3.FailCount += 1;
                    }
                    Park_common.unit.DateUtil.Delay(200);
                }
            }
        }
        /// <summary>
        /// 上岗亭信息
        /// </summary>
        public static void uploadOnline(int number)
        {
            try
            {
                // The first call for a number sends at once; later calls send only when more than
                // 30 s have passed since the last send. Example: calls at 0 s, 20 s and 31 s send
                // at 0 s and 31 s, because 20 is not above 30.
                bool isUpload = false;
                if (!uploadOnlineList.ContainsKey(number))
                {
                    uploadOnlineList.Add(number, DateTime.Now);
                    isUpload = true;
                }
                else
                {
                    if ((DateTime.Now - uploadOnlineList[number]).TotalSeconds > 30)
                    {
                        isUpload = true;
                        // The timestamp is replaced before posting, so even a failed post waits
                        // out the 30 s before the next attempt.
                        uploadOnlineList.Remove(number);
                        uploadOnlineList.Add(number, DateTime.Now);
                    }
                }

                if (isUpload)
                {
                    Dictionary<string, object> requestParam = new Dictionary<string, object>();
                    //远程唯一标识
                    requestParam.Add("deviceID", CInfoList[number].third_str2);
                    requestParam.Add("areaNo", middleConfig.SysUpload3_xqbm);
                    requestParam.Add("isOnLine", "1");
                    requestParam.Add("deviceType", "1");

                    // The reply is ignored; only the time of the attempt was recorded above.
                    PostToEncryption(middleConfig.SysUpload3_Url + "/api/v1/stk/sbzt", requestParam);
                }
            }
            catch (Exception e)
            {

            }
        }
        /// <summary>
        /// 加密后上传
        /// </summary>
        /// <returns></returns>
        public static string PostToEncryption(string url, Dictionary<string, object> dic)
        {
            // appKey travels in the query string, and the log line below drops everything after
            // '?'.
            url = url + "?appKey=" + middleConfig.SysUpload3_appKey;
            // The copy is only for logging: any value whose text contains "base64" is cut to its
            // first 50 characters there, while the entries of dic itself stay whole.
            Dictionary<string, object> clone = new Dictionary<string, object>(dic);
            List<string> keys = new List<string>();
            foreach (KeyValuePair<string, object> kvp in clone)
            {
                if (kvp.Value != null && kvp.Value.ToString().Contains("base64"))
                {
                    keys.Add(kvp.Key);
                }
            }
            for (int i = 0; i < keys.Count; i++)
            {
                clone[keys[i]] = clone[keys[i]].ToString().Substring(0, 50);
            }
            // The full request, not the trimmed copy, is what gets encrypted and sent.
            string paramString = JsonConvert.SerializeObject(dic);
            if (string.IsNullOrEmpty(paramString) == false)
            {
                Log.Debug("Post请求 接口路径：" + url.Split('?')[0] + "|| 加密前数据：" + JsonConvert.SerializeObject(clone));
                // encrypt returns the encrypted and requestData fields, and they are sent as a
                // JSON object.
                Dictionary<string, string> result = encrypt(paramString);
                return Post(url, JsonConvert.SerializeObject(result));
            }
            // An empty string is returned when serialization yields nothing, and callers count
            // that as a failure.
            return "";
        }
        /// <summary>
        /// 深拷贝object
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static object CloneObject(object obj)
        {
            // Makes a deep copy by serializing obj with BinaryFormatter into memory and
            // deserializing it back; each type in the object graph has to be serializable or
            // Serialize throws.
            using (MemoryStream strem = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter(null, new StreamingContext(StreamingContextStates.Clone));
                formatter.Serialize(strem, obj);
                strem.Seek(0, SeekOrigin.Begin);

                return formatter.Deserialize(strem);
            }
        }
        /// <summary>
        /// 加密数据
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        private static Dictionary<string, string> encrypt(string param)
        {
            // A fresh 16-character key is drawn for each request; its 16 ASCII bytes make an
            // AES-128 key in AesEncrypt.
            string requestKey = getRandomString(16);
            //公钥加密requestKey
            string requestKeyEncry = GetEncryptedMsg(requestKey, middleConfig.SysUpload3_publicKey);
            Dictionary<string, string> resultDic = new Dictionary<string, string>();
            // With a null param the dictionary stays empty and serializes to an empty JSON object.
            if (param != null)
            {
                //requestKey加密字符串
                string strEncryToKey = AesEncrypt(requestKey, param, IV_STRING);

                //结果装配
                resultDic.Add("encrypted", requestKeyEncry);
                resultDic.Add("requestData", strEncryToKey);
            }
            return resultDic;
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="Key"></param>
        /// <param name="str"></param>
        /// <param name="IV"></param>
        /// <returns></returns>
        internal static string AesEncrypt(string Key, string str, string IV)
        {
            // Encrypts str with AES in CBC mode with PKCS7 padding and returns Base64 text. The
            // key must be 16, 24 or 32 UTF-8 bytes and the IV 16; otherwise the exception is
            // caught and an empty string is returned.
            try
            {
                byte[] keyArray = System.Text.Encoding.UTF8.GetBytes(Key);
                byte[] toEncryptArray = Encoding.UTF8.GetBytes(str);
                System.Security.Cryptography.RijndaelManaged rDel = new System.Security.Cryptography.RijndaelManaged();
                rDel.Key = keyArray;
                rDel.Mode = System.Security.Cryptography.CipherMode.CBC;
                rDel.Padding = System.Security.Cryptography.PaddingMode.PKCS7;
                rDel.IV = Encoding.UTF8.GetBytes(IV);
                System.Security.Cryptography.ICryptoTransform cTransform = rDel.CreateEncryptor();
                // TransformFinalBlock pads and encrypts the whole input in one call. Example: 20
                // bytes of JSON pad to 32 bytes, which give 44 Base64 characters.
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// 公钥加密
        /// </summary>
        /// <param name="content"></param>
        /// <param name="publickey"></param>
        /// <returns></returns>
        private static string GetEncryptedMsg(string content, string publickey)
        {
            // Reads the Base64 public key with BouncyCastle's PublicKeyFactory and copies its
            // modulus and exponent into RSAParameters for RSACryptoServiceProvider. It then
            // encrypts content in pieces with PKCS#1 v1.5 padding, the false argument, and joins
            // the ciphertexts.
            try
            {
                System.Security.Cryptography.RSACryptoServiceProvider rSA = new System.Security.Cryptography.RSACryptoServiceProvider();
                byte[] PublicKey = Convert.FromBase64String(publickey);
                AsymmetricKeyParameter asymmetricKeyParameter = PublicKeyFactory.CreateKey(PublicKey);
                RsaKeyParameters rsaKeyParameter = (RsaKeyParameters)asymmetricKeyParameter;
                System.Security.Cryptography.RSAParameters rSAParameters = new System.Security.Cryptography.RSAParameters();
                rSAParameters.Modulus = rsaKeyParameter.Modulus.ToByteArrayUnsigned();
                rSAParameters.Exponent = rsaKeyParameter.Exponent.ToByteArrayUnsigned();
                rSA.ImportParameters(rSAParameters);
                byte[] toEnBytes = System.Text.Encoding.UTF8.GetBytes(content);


                using (MemoryStream msInput = new MemoryStream(toEnBytes))
                {
                    using (MemoryStream msOutput = new MemoryStream())
                    {
                        int splLength = 0;
                        int toEnlength = toEnBytes.Length;
                        int j = 0;
                        // Trace for the 16-byte key from encrypt: 16 - 0 is not above
                        // MAX_ENCRYPT_BLOCK, so one 16-byte piece is encrypted, j becomes 1,
                        // splLength becomes 117 and the loop ends. A 300-byte input would give
                        // pieces of 117, 117 and 66 bytes.
                        while (toEnlength - splLength > 0)
                        {
                            if (toEnlength - splLength > MAX_ENCRYPT_BLOCK)
                            {
                                byte[] chunk = new byte[MAX_ENCRYPT_BLOCK];
                                msInput.Read(chunk, 0, MAX_ENCRYPT_BLOCK);
                                byte[] encryptedChunk = rSA.Encrypt(chunk, false);
                                msOutput.Write(encryptedChunk, 0, encryptedChunk.Length);
                            }
                            else
                            {
                                byte[] chunk = new byte[toEnlength - splLength];
                                msInput.Read(chunk, 0, toEnlength - splLength);
                                byte[] encryptedChunk = rSA.Encrypt(chunk, false);
                                msOutput.Write(encryptedChunk, 0, encryptedChunk.Length);
                            }
                            j++;
                            splLength = j * MAX_ENCRYPT_BLOCK;
                        }
                        msOutput.Position = 0;
                        toEnBytes = msOutput.ToArray();
                    }
                }
                // The joined ciphertext is returned as Base64; any failure logs a warning and
                // returns an empty string instead.
                return Convert.ToBase64String(toEnBytes, 0, toEnBytes.Length);
            }
            catch (Exception e)
            {
                Log.Warn("公钥加密异常：" + e.Message);
                return "";
            }
        }
        /// <summary>
        /// 获取指定长度的随机字符串
        /// </summary>
        /// <param name="length"></param>
        /// <returns></returns>
        private static string getRandomString(int length)
        {
            // Each character comes from four bytes of a cryptographic random generator taken
            // modulo the 36-character alphabet, so each index is in range and CharAt never returns
            // an empty string here.
            string alphabet = "abcdefghijklmnopqrstuvwxyz0123456789";

            StringBuilder password = new StringBuilder();
            using (System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < length; i++)
                {
                    random.GetBytes(buffer);
                    // This local index hides the class field index ("{3}") inside this method.
                    int index = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)alphabet.Length);
                    password.Append(CharAt(alphabet, index));
                }
            }
            return password.ToString();
        }
        /// <summary>
        /// 获取指定下标的字符
        /// </summary>
        /// <param name="s"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private static string CharAt(String s, int index)
        {
            // An out-of-range index gives an empty string instead of throwing.
            if (index >= s.Length || index < 0)
                return "";
            return s.Substring(index, 1);
        }
        /// <summary>
        /// 请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="content"></param>
        /// <returns></returns>
        public static string Post(string url, string content)
        {
            // Sends content as a UTF-8 JSON body and returns the response text read as UTF-8. Any
            // exception, including the WebException that GetResponse raises for an error status,
            // is logged and leaves the result empty.
            string result = "";
            try
            {
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
                req.Method = "POST";
                // ContinueTimeout and ReadWriteTimeout are each set to 10 s.
                req.ContinueTimeout = 10000;//10秒的超时时间
                req.ReadWriteTimeout = 10000;//10秒超时时间     
                req.ContentType = "application/json";

                byte[] data = Encoding.UTF8.GetBytes(content);
                req.ContentLength = data.Length;
                using (Stream stream = req.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                    stream.Close();
                }
                HttpWebResponse response = (HttpWebResponse)req.GetResponse();
                // 在这里对接收到的页面内容进行处理  
                Stream resStream = response.GetResponseStream();
                using (StreamReader sr = new StreamReader(resStream, Encoding.UTF8))
                {
                    result = sr.ReadToEnd();
                }
                Log.Debug("Post请求响应：" + result);
            }
            catch (Exception e)
            {
                Log.Debug("Post请求异常：" + e.Message);
            }
            return result;
        }

        /// <summary>
        /// 岗亭在线状态更新缓存
        /// </summary>
        private static Dictionary<int, DateTime> uploadOnlineList = new Dictionary<int, DateTime>();
    }
}
