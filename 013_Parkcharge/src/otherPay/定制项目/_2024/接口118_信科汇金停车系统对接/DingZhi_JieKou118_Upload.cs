/*
 * Reports each vehicle entry and exit at this car park to an external platform as JSON over HTTP.
 * Login first posts the configured username and password to get an access token, then uses that
 * token to fetch the tenant id. The token, the tenant id and a seven-day expiry are kept in static
 * fields, and GetToken logs in again once less than a day remains. init loads lane-number maps
 * from the V_Park_Control view, and UploadInOutData combines those maps with the token and tenant
 * id to build and post one device-data message per passage. PostByJson is the shared sender that
 * adds custom headers and returns an empty string on failure.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.inout;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Park_charge.unit;

namespace Park_charge.otherPay.定制项目._2024.接口118_信科汇金停车系统对接
{

    /// <summary>
    /// 停车系统对接客户端数据上传
    /// </summary>
    internal class DingZhi_JieKou118_Upload
    {
        #region  ===========获取token和 tenantid=============================

        /// <summary>
        /// Access token from the last login, shared by every upload. It is replaced as soon as the
        /// token request succeeds, even if the tenant lookup that follows fails.
        /// </summary>
        private static string token = "";
        /// <summary>
        /// Expiry of the token. It stays at DateTime.MinValue until a login completes both steps,
        /// so until then GetToken logs in again on every call.
        /// </summary>
        private static DateTime tokenTime = DateTime.MinValue;
        /// <summary>
        /// Tenant id from the user lookup. UploadInOutData will not send anything while this is
        /// empty.
        /// </summary>
        private static string tenantid = "";

        /// <summary>
        /// 如果没有token 或者 token 失效 重新加载登录获取token信息
        /// </summary>
        /// <returns></returns>
        private static string GetToken()
        {
            // A login runs when no full login has completed or the expiry has passed. A successful
            // login sets the expiry seven days ahead, and the else branch logs in again once less
            // than one day is left, so a token is reused for about six days.
            if (tokenTime == DateTime.MinValue || tokenTime <= DateTime.Now)
            {
                login();
            }
            else
            {
                if ((tokenTime - DateTime.Now).TotalDays < 1)
                {
                    login();
                }
            }
            // Returns whatever the login left in token. After a failed login this can be an older
            // token or the empty string, and the caller is not told about the failure.
            return token;
        }

        /// <summary>
        /// 根据用户名和密码 获取token信息
        /// </summary>
        public static void login()
        {
            // Login body: a fixed client id, the password grant type and the configured
            // credentials, posted as JSON to the OAuth token endpoint.
            Dictionary<string, object> loginData = new Dictionary<string, object>();
            loginData.Add("client_id", "YOUR_CLIENT_ID");
            loginData.Add("grant_type", "password");
            loginData.Add("username", ParkConfig.ParkServer_DingZhi_JieKou118_username);
            loginData.Add("password", ParkConfig.ParkServer_DingZhi_JieKou118_password);
            string JsonData = Newtonsoft.Json.JsonConvert.SerializeObject(loginData);
            string logName = " [用户鉴权获取token] ";
            string url = ParkConfig.ParkServer_DingZhi_JieKou118_httpUrl + "/gateway/oauth-server/oauth/token";
            // The network log gets a copy with the password masked. The unmasked dictionary is the
            // one serialized into the request.
            Dictionary<string, object> logLoginData = new Dictionary<string, object>(loginData);
            logLoginData["password"] = "******";
            NetWorkLog.Save("发送平台数据：" + logName + "|地址：" + url + "|数据：" + Newtonsoft.Json.JsonConvert.SerializeObject(logLoginData));
            // HttpUtil.PostByJson sends this request without extra headers. The later calls use
            // this class's PostByJson so they can pass the token as a header.
            string re = HttpUtil.PostByJson(url, JsonData);
            NetWorkLog.Save("收到平台数据：" + logName + ":" + re);
            JObject jObject = null;
            try
            {
                // An unparsable reply, or one that is not a JSON object, is logged and leaves
                // jObject null. The login then ends quietly with token and expiry unchanged.
                jObject = (JObject)JsonConvert.DeserializeObject(re);
            }
            catch (System.Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + re);
            }
            if (jObject != null)
            {
                JObject code = null;
                //优先检查 code 字段
                if (jObject.ContainsKey("code"))
                {
                    // The reply's code field is expected to be an object holding its own code. A
                    // plain value here makes the cast throw, which is caught and ends the login.
                    try
                    {
                        code = (JObject)jObject.GetValue("code");
                    }
                    catch (Exception) { }
                    if (code != null)
                    {
                        if (code.ContainsKey("code"))
                        {
                            // Success requires the nested code to equal the string "0". Any other
                            // value leaves every static field as it was.
                            if ("0".Equals(code.GetValue("code").ToString()))
                            {
                                JObject result = (JObject)jObject.GetValue("result");
                                if (result != null)
                                {
                                    token = result.GetValue("access_token").ToString();
                                    // The token is stored before the tenant lookup. Its expiry is
                                    // set only once that lookup succeeds, so a failed lookup leads
                                    // to a new login on the next call.

                                    //获取命名空间信息
                                    Dictionary<string, object> userInfo = new Dictionary<string, object>();
                                    // The user lookup sends the token twice: in the JSON body, and
                                    // as a tokenauthorization request header because the same
                                    // dictionary is passed as the header argument of PostByJson.
                                    userInfo.Add("tokenauthorization", token);
                                    string JsonData2 = Newtonsoft.Json.JsonConvert.SerializeObject(userInfo);
                                    string logName2 = " [根据token获取用户的基本信息] ";
                                    string url2 = ParkConfig.ParkServer_DingZhi_JieKou118_httpUrl + "/gateway/user-server/user/getUserByToken.json";//正式地址

                                    // Masked copy for the log, as in the login step above.
                                    Dictionary<string, object> logUserInfo = new Dictionary<string, object>(userInfo);
                                    logUserInfo["tokenauthorization"] = "******";
                                    NetWorkLog.Save("发送平台数据：" + logName2 + "|地址：" + url2 + "|数据：" + Newtonsoft.Json.JsonConvert.SerializeObject(logUserInfo));
                                    string re2 = PostByJson(url2, JsonData2, userInfo);
                                    NetWorkLog.Save("收到平台数据：" + logName2 + ":" + re2);
                                    JObject jObject2 = null;

                                    try
                                    {
                                        jObject2 = (JObject)JsonConvert.DeserializeObject(re2);
                                    }
                                    catch (System.Exception ex)
                                    {
                                        NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + re2);
                                    }
                                    if (jObject2 != null)
                                    {
                                        JObject code2 = null;
                                        //优先检查 code 字段
                                        if (jObject2.ContainsKey("code"))
                                        {
                                            try
                                            {
                                                code2 = (JObject)jObject2.GetValue("code");
                                            }
                                            catch (Exception) { }
                                            if (code2 != null)
                                            {
                                                if (code2.ContainsKey("code"))
                                                {
                                                    // The user lookup reply is judged like the login
                                                    // reply: a code object whose own code is "0".
                                                    if ("0".Equals(code2.GetValue("code").ToString()))
                                                    {
                                                        JObject result2 = null;
                                                        try
                                                        {
                                                            result2 = (JObject)jObject2.GetValue("result");
                                                        }
                                                        catch (System.Exception)
                                                        {
                                                        }
                                                        if (result2 != null)
                                                        {
                                                            // Setting the tenant id and the seven-day expiry
                                                            // together marks the login as complete. This is the
                                                            // only place tokenTime moves forward.
                                                            tenantid = result2.GetValue("tenant_id").ToString();
                                                            tokenTime = DateTime.Now.AddDays(7);
                                                            NetWorkLog.Save("收到平台数据：" + logName2 + " | tenantid：" + tenantid);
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
            }
        }
        #endregion


        #region ====================上传数据【开始门时间】==========================
        /// <summary>
        /// Maps a lane number to the third_str1 column, which is sent as productKey.
        /// </summary>
        static Dictionary<long, string> dzbhList = null;
        /// <summary>
        /// Maps a lane number to the third_str2 column, which is sent as deviceName.
        /// </summary>
        static Dictionary<long, string> dzbhList2 = null;
        /// <summary>
        /// Refreshes both maps from lanes whose cCameraState is below 3. A row whose lane number is
        /// already present overwrites that entry, and lanes that no longer appear keep their old
        /// entries. UploadInOutData never calls this method, so until init runs both lookups there
        /// yield empty strings.
        /// </summary>
        public static void init()
        {
            if (dzbhList == null)
            {
                dzbhList = new Dictionary<long, string>();
            }
            if (dzbhList2 == null)
            {
                dzbhList2 = new Dictionary<long, string>();
            }


            DataTable dataTable = null;
            try
            {
                // A query failure is logged and leaves both maps as they were.
                dataTable = DBHelper.ExecuteDataTable("select * from V_Park_Control where cCameraState<3 order by cNumber");
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("查询道闸设备信息异常：" + ex.Message);
            }

            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    string key = dataTable.Rows[i]["cNumber"].ToString();
                    string productKey = dataTable.Rows[i]["third_str1"].ToString();
                    string deviceName = dataTable.Rows[i]["third_str2"].ToString();

                    long l;
                    // A lane number that does not parse as a long becomes key 0. Several such rows
                    // collapse into one entry holding the values of the last row read.
                    long.TryParse(key, out l);
                    if (dzbhList.ContainsKey(l))
                    {
                        dzbhList[l] = productKey;
                    }
                    else
                    {
                        dzbhList.Add(l, productKey);
                    }
                    if (dzbhList2.ContainsKey(l))
                    {
                        dzbhList2[l] = deviceName;
                    }
                    else
                    {
                        dzbhList2.Add(l, deviceName);
                    }
                }
            }
        }

        /// <summary>
        /// Builds and posts one message for an entry (ioType 1) or an exit (any other value). The
        /// colour code, productKey, deviceName and timestamp sit at the top level of the body, and
        /// the passage details go in the nested data object.
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plateInfo, int ioType)
        {
            Dictionary<string, object> headers = new Dictionary<string, object>();
            // GetToken runs before tenantid is read because a login it triggers is what fills
            // tenantid.
            headers.Add("tokenauthorization", GetToken());
            headers.Add("tenantid", tenantid);
            // With no completed login there is no tenant id, so the method logs and returns
            // without sending anything.
            if (string.IsNullOrEmpty(tenantid))
            {
                NetWorkLog.Save("tenantid为空无法上传数据！请检查参数");
                return;
            }


            Dictionary<string, object> postData = new Dictionary<string, object>();
            Dictionary<string, object> data = new Dictionary<string, object>();
            // Merchant number: the park code, fourteen digits of local time, the literal 000 and a
            // random number from 100 to 999. For park code P1 the result is P1 followed by twenty
            // digits, 22 characters in all.
            data.Add("mchNo", ParkConfig.ParkServer_DingZhi_JieKou118_parkCode + DateTime.Now.ToString("yyyyMMddHHmmss") + "000" + (new Random()).Next(100, 1000));
            data.Add("orderNo", plateInfo.parkInOutOrder);
            data.Add("orderType", plateInfo.authType > 0 ? "10" : "00"); //车辆类型：00  临时车；10 月租车

            //7.1.1 车牌颜色
            switch (plateInfo.plateColor)
            {
                // The colour code goes into the top-level body, not into data. The five named
                // colours map to codes 0 to 4, and any other text, null included, maps to -1.
                case "蓝色":
                    postData.Add("color", "0");
                    break;
                case "黄色":
                    postData.Add("color", "1");
                    break;
                case "白色":
                    postData.Add("color", "3");
                    break;
                case "黑色":
                    postData.Add("color", "4");
                    break;
                case "绿色":
                    postData.Add("color", "2");
                    break;
                default:
                    postData.Add("color", "-1");
                    break;
            }

            data.Add("numplate", plateInfo.plateNumber);
            data.Add("parkingLotCode", ParkConfig.ParkServer_DingZhi_JieKou118_parkCode); //停车场编码
            data.Add("parkingLotName", ParkConfig.ParkServer_DingZhi_JieKou118_parkName);//车场名称
            // The total is read once and sent as both the total and the open space count. The
            // remaining spaces come from SysParkPlateDao.ResidualSit at send time.
            int allTotalCount = SysParkPlateDao.AllTotalCount;
            data.Add("totalParkingNum", allTotalCount);//总车位
            data.Add("remainParkingNum", SysParkPlateDao.ResidualSit);//剩余车位，当前车场的空余停车位数量
            data.Add("openParkingNum", allTotalCount);//开放泊位数


            // Records the lane that handled the passage, so productKey and deviceName come from
            // the entry lane for entries and from the exit lane for exits.
            long ControlNumber = 0;
            //出入口编号
            if (ioType == 1)
            {
                ControlNumber = plateInfo.InParkControlNumber;
                data.Add("status", "1");//状态 1  车辆入场 4  车辆出场
                data.Add("laneCode", plateInfo.InParkControlNumber);
                data.Add("laneName", plateInfo.InParkControlName);

                data.Add("intoDateTime", plateInfo.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else
            {
                ControlNumber = plateInfo.OutParkControlNumber;
                data.Add("status", "4");//状态 1  车辆入场 4  车辆出场

                //出入口编号
                data.Add("laneCode", plateInfo.OutParkControlNumber);
                data.Add("laneName", plateInfo.OutParkControlName);

                data.Add("exitDateTime", plateInfo.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));//出场时间
                data.Add("receivableAmount", plateInfo.receiveMoney);//应收金额，收费金额
                // Collected amount is the online prepayment plus the amount paid at the exit. For
                // example, a prepayment of 5 and 3 paid now gives 8, and because the prepayment is
                // above zero the charge method is 1.
                data.Add("transactionAmount", plateInfo.nowPayMoney + plateInfo.prePayMoney);//实收金额，缴费金额
                data.Add("chargeMethod", plateInfo.prePayMoney > 0 ? "1" : "2");//收费方式：1 线上支付；2 线下支付

                // Every exit message carries payStatus as the number 1.
                data.Add("payStatus", 1);
            }

            //获取productKey
            string productKey = "";
            // A lane missing from the map, or a map never loaded, leaves productKey empty but does
            // not stop the upload.
            if (dzbhList != null && dzbhList.ContainsKey(ControlNumber))
            {
                productKey = dzbhList[ControlNumber];
            }

            //获取deviceName
            string deviceName = "";
            if (dzbhList2 != null && dzbhList2.ContainsKey(ControlNumber))
            {
                deviceName = dzbhList2[ControlNumber];
            }


            postData.Add("productKey", productKey);
            postData.Add("deviceName", deviceName);
            postData.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now) * 1000);
            postData.Add("data", data);


            string JsonData = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
            string logName2 = " [上报设备数据] ";
            string url2 = ParkConfig.ParkServer_DingZhi_JieKou118_httpUrl + "/gateway/twiot-bridge-server/bridge/sendDeviceData.json";//正式地址

            NetWorkLog.Save("发送平台数据：" + logName2 + "|地址：" + url2 + "|数据：" + JsonData);
            // Sent with the token and tenant id as request headers. A failed request comes back as
            // an empty reply and only produces log lines.
            string re2 = PostByJson(url2, JsonData, headers);
            NetWorkLog.Save("收到平台数据：" + logName2 + ":" + re2);
            JObject jObject2 = null;

            try
            {
                // The outcome of the upload shows up only in the network log. The method returns
                // nothing and changes no state either way.
                jObject2 = (JObject)JsonConvert.DeserializeObject(re2);
            }
            catch (System.Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + re2);
            }
            if (jObject2 != null)
            {
                JObject code2 = null;
                //优先检查 code 字段
                if (jObject2.ContainsKey("code"))
                {
                    try
                    {
                        code2 = (JObject)jObject2.GetValue("code");
                    }
                    catch (Exception) { }
                    if (code2 != null)
                    {
                        if (code2.ContainsKey("code"))
                        {
                            if ("0".Equals(code2.GetValue("code").ToString()))
                            {
                                //成功数据
                            }
                        }
                    }
                }
            }


        }

        /// <summary>
        /// 使用json格式进行post请求的http方法
        /// </summary>
        /// <param name="url">必须http://;https://</param>
        /// <param name="json">json格式的字符串</param>
        /// <param name="header">请求头数据</param>
        /// <returns></returns>
        public static string PostByJson(string url, string json, Dictionary<string, object> header)
        {
            // Returns the response body, or an empty string when anything fails. That includes a
            // non-success HTTP status, which HttpWebRequest raises as a WebException.
            string content = "";
            try
            {
                HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(url);
                httpWebRequest.Method = WebRequestMethods.Http.Post;
                // Each timeout is 5000 ms. Expect100Continue is turned off so the body is sent
                // without waiting for a 100-continue reply.
                httpWebRequest.ContinueTimeout = 5000;
                httpWebRequest.ServicePoint.Expect100Continue = false;
                httpWebRequest.ReadWriteTimeout = 5000;
                httpWebRequest.Timeout = 5000;
                httpWebRequest.ContentType = "application/json";
                foreach (KeyValuePair<string, object> item in header)
                {
                    // Each header value goes through ToString, so a null value throws here and the
                    // call returns an empty string.
                    httpWebRequest.Headers.Add(item.Key, item.Value.ToString());
                }
                byte[] temp_buf = Encoding.UTF8.GetBytes(json);
                // ContentLength is the UTF-8 byte count, not the string length. A body of 10
                // Chinese and 20 ASCII characters is 30 characters but 50 bytes.
                httpWebRequest.ContentLength = temp_buf.Length;
                using (Stream temp_stream_out = httpWebRequest.GetRequestStream())
                {
                    temp_stream_out.Write(temp_buf, 0, temp_buf.Length);
                    temp_stream_out.Close();
                }
                HttpWebResponse response = (HttpWebResponse)httpWebRequest.GetResponse();
                Stream stream = response.GetResponseStream();
                using (StreamReader streamReader = new StreamReader(stream, Encoding.UTF8))
                {
                    content = streamReader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                NetWorkLog.Save("url:" + url + " |访问异常：" + e.Message);
                WebException webEx = e as WebException;
                // Closes the error response so its connection is released.
                if (webEx != null && webEx.Response != null) webEx.Response.Close();
            }
            return content;
        }
        #endregion

    }
}
