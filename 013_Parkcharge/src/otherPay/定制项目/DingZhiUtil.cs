/*
 * Shared helpers for customer-specific platform integrations: a cached signed token, a small HTTP
 * listener that hands each request body to a callback, Quartz job registration, JSON and form
 * posting with network logging, and builders for record, space and fee data. An upload path
 * typically builds a dictionary with InOutRecord and sends it through PostRecord. When the
 * platform accepts it, SetUploaded appends the integration tag to upload_third. ResendPending
 * later reads unmarked rows from the record views, ToPlateList turns them into plate objects, and
 * Resend passes each one to the same upload callback, so the tag is the only state linking live
 * uploads and retries. Inbound platform requests go through ReceivePayJson, which prices the car
 * with GetFee and, for payments, records a cloud prepayment with SavePlatformPay.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.otherPay.common;
using Park_charge.otherPay.myServer;
using Park_charge.unit;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.myentity;
using Park_common.entity.unit;
using Park_common.unit;
using Park_middleWare;
using Park_middleWare.util;
using Quartz;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Data;
using System.Data.SqlClient;

namespace Park_charge.otherPay.定制项目
{
    /// <summary>
    /// 车道的进出类型（与 ControlInfo.cIOType 相同：1进场 2出场）
    /// </summary>
    public enum ControlIOType
    {
        进场通道 = 1,
        出场通道 = 2
    }

    /// <summary>
    /// 车道相机状态（ControlInfo.cCameraState）：3 为手输通过的车道，没有相机，按车道编号找车道时跳过
    /// </summary>
    public enum ControlState
    {
        手输通过 = 3
    }

    /// <summary>
    /// 平台令牌：以 appId 和签名（Md5Sign）向令牌地址换取 {data:{token, expiresIn秒}}，过期前重用，为空或过期时重新获取
    /// </summary>
    public class DingZhiToken
    {
        /// <summary>
        /// The three settings are delegates that are read again on every Refresh, so a changed URL,
        /// appId or secret takes effect at the next token fetch without building a new object.
        /// </summary>
        private readonly Func<string> url, appId, secret;
        private string token = "";
        /// <summary>
        /// MinValue makes the first Value read always fetch a token, since DateTime.Now is always
        /// later.
        /// </summary>
        private DateTime tokenTime = DateTime.MinValue;

        public DingZhiToken(Func<string> url, Func<string> appId, Func<string> secret)
        {
            this.url = url;
            this.appId = appId;
            this.secret = secret;
        }

        public void Refresh()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("appId", appId());
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            // The signature covers appId and timestamp only; SortedText skips a "sign" entry
            // anyway, so adding the key after computing it leaves the signed text unchanged.
            data.Add("sign", DingZhiUtil.Md5Sign(data, secret()));
            JObject jo = DingZhiUtil.PostJson(" [获取令牌] ", url(), data);
            // A missing reply, a body that is not an object, or a reply without a "data" object
            // leaves token and expiry untouched, so Value returns the old or empty token and the
            // next read tries again.
            JObject result = jo == null ? null : jo.GetValue("data") as JObject;
            if (result != null)
            {
                int expiresIn;
                // A missing or non-numeric expiresIn parses to 0 and falls back to 7200 seconds;
                // for example, expiresIn 3600 sets the expiry one hour from now.
                int.TryParse(DingZhiUtil.GetValue(result, "expiresIn"), out expiresIn);
                token = DingZhiUtil.GetValue(result, "token");
                tokenTime = DateTime.Now.AddSeconds(expiresIn > 0 ? expiresIn : 7200);
            }
        }

        public string Value
        {
            get
            {
                // Until tokenTime passes, the cached token is returned without contacting the
                // platform.
                if (string.IsNullOrEmpty(token) || DateTime.Now >= tokenTime)
                {
                    Refresh();
                }
                return token;
            }
        }
    }

    /// <summary>
    /// Holds startup configuration for the customer-specific integrations; it keeps no state of its
    /// own and only writes to ParkConfig.
    /// </summary>
    class DingZhiUtil
    {
        //初始化配置
        public static void init()
        {
            // Sets every listed integration switch to 0 (closed), so no customer integration runs
            // unless something turns its switch back on after this call. Calling init after that
            // configuration is loaded closes them all again, so it must run first. The list skips
            // 43, 77 and 115, and nothing at or above 133 appears; those switches keep whatever
            // value they already had. A newly added integration stays as configured until its
            // switch is added here.
            ParkConfig.ParkServer_DingZhi_JieKou120_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou121_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou122_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou123_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou124_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou125_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou126_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou127_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou128_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou129_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou130_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou131_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou132_Open = 0;


            // The second block is in no numeric order, so check the whole list before assuming a
            // number is covered. Setting a switch twice is harmless because each assignment only
            // writes 0.
            ParkConfig.ParkServer_DingZhi_JieKou90_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou91_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou92_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou93_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou94_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou95_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou96_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou97_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou98_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou99_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou100_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou101_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou102_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou103_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou104_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou105_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou106_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou107_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou108_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou109_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou110_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou111_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou112_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou113_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou114_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou116_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou117_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou118_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou119_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou7_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou8_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou9_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou10_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou11_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou12_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou13_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou14_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou15_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou16_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou17_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou18_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou19_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou20_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou21_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou22_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou23_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou24_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou25_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou26_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou27_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou28_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou29_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou30_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou31_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou32_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou33_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou34_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou35_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou36_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou37_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou38_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou39_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou40_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou41_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou42_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou44_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou45_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou46_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou47_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou48_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou49_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou50_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou51_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou52_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou53_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou54_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou55_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou56_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou57_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou58_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou59_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou60_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou61_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou62_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou63_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou64_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou65_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou66_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou67_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou68_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou69_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou70_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou71_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou72_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou73_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou74_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou75_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou76_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou78_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou79_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou80_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou81_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou82_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou83_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou84_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou85_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou86_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou87_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou88_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou89_Open = 0;
        }

        /// <summary>
        /// 启动HTTP监听（prefix 如 http://IP:端口/），每个请求的正文交给 handler，其返回值作为JSON应答；启动失败返回null
        /// </summary>
        public static HttpListener StartHttpServer(string prefix, Func<string, string> handler)
        {
            // Any failure here is logged and becomes a null return, so callers must check for null
            // before stopping the listener. Examples are a prefix without the trailing "/" that
            // HttpListener requires, or an address already in use.
            try
            {
                HttpListener server = new HttpListener();
                server.Prefixes.Add(prefix);
                server.Start();
                // The listener and handler travel together in the async state array. OnHttpRequest
                // reads them by position, so index 0 must stay the listener and index 1 the
                // handler.
                server.BeginGetContext(OnHttpRequest, new object[] { server, handler });
                NetWorkLog.Save("HTTP服务端初始化完毕，正在等待客户端请求---> " + prefix);
                return server;
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("HTTP服务端初始化异常：" + prefix + "|" + ex.Message);
            }
            return null;
        }

        private static void OnHttpRequest(IAsyncResult ar)
        {
            object[] state = (object[])ar.AsyncState;
            HttpListener server = (HttpListener)state[0];
            try
            {
                // After the listener is stopped or closed, EndGetContext throws, and the catch
                // below stays silent because IsListening is then false.
                HttpListenerContext context = server.EndGetContext(ar);
                // The next wait starts before this request is read and answered, so a slow handler
                // does not delay accepting the next request.
                server.BeginGetContext(OnHttpRequest, state);
                string body;
                // The body is decoded as UTF-8 whatever charset the client declares.
                using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                NetWorkLog.Save("收到服务端请求：" + context.Request.Url + "|" + body);
                string result = ((Func<string, string>)state[1])(body);
                NetWorkLog.Save("应答服务端请求：" + result);
                byte[] bytes = Encoding.UTF8.GetBytes(result);
                // The status stays at HttpListener's default of 200, and the reply always declares
                // UTF-8 JSON whatever text the handler returned.
                context.Response.ContentType = "application/json;charset=UTF-8";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception ex)
            {
                if (server.IsListening)
                {
                    NetWorkLog.Save("HTTP请求处理异常：" + ex.Message);
                }
            }
        }

        /// <summary>
        /// 启动接口NN的定时任务：任务 job_JieKouNN_TimeQuartz、触发器 trigger_JieKouNN_TimeQuartz（组 group_JieKouNN_TimeQuartz），
        /// 以 QuartzBase.IJobDetailName.DingZhi_JieKouNN_TimeQuartz 登记，重复启动不会再建
        /// </summary>
        public static void StartJob<T>(int jieKou, string cron) where T : IJob
        {
            string group = "group_JieKou" + jieKou + "_TimeQuartz";
            IJobDetail job = JobBuilder.Create<T>().WithIdentity("job_JieKou" + jieKou + "_TimeQuartz", group).Build();
            // WithCronSchedule parses the expression immediately, so an invalid cron string throws
            // here and nothing reaches QuartzBase.
            ITrigger trigger = TriggerBuilder.Create().WithIdentity("trigger_JieKou" + jieKou + "_TimeQuartz", group).WithCronSchedule(cron).Build();
            // All names derive from jieKou alone, so two integrations passing the same number
            // share job, trigger and group names.
            QuartzBase.add(job, trigger, "DingZhi_JieKou" + jieKou + "_TimeQuartz");
        }

        /// <summary>
        /// 以JSON提交到平台，收发都记网络日志；返回平台应答的JSON对象，无应答或不是JSON对象时为null
        /// </summary>
        public static JObject PostJson(string title, string url, object data, string token = null)
        {
            // A string is taken as ready JSON and sent unchanged; any other object, including a
            // Dictionary, is serialized with Json.NET defaults.
            string json = data as string ?? JsonConvert.SerializeObject(data);
            NetWorkLog.Save("发送服务端数据：" + title + json);
            // A null token selects the two-argument HttpUtil.PostByJson overload. An empty string
            // still goes to the token overload, so pass null when no token applies.
            string result = token == null ? HttpUtil.PostByJson(url, json) : HttpUtil.PostByJson(url, json, token);
            NetWorkLog.Save("收到服务端数据：" + title + result);
            // The raw reply is logged before parsing, so an unparseable reply still appears in
            // full in the network log.
            return ParseJson(result);
        }

        /// <summary>
        /// 提交一条进出记录（ioType：1进场 2出场），平台应答 code 为0或200时在记录上打上接口标识；返回平台应答
        /// </summary>
        public static JObject PostRecord(string url, Dictionary<string, object> data, ParkPlateInfo plate, int ioType, string indexStr, string token = null)
        {
            JObject jo = PostJson(ioType == 1 ? " [入场记录] " : " [出场记录] ", url, data, token);
            // The comparison uses the text form of code, so both a JSON number 200 and the string
            // "200" match. Any other code, or no reply, leaves the record unmarked for
            // ResendPending to pick up.
            if (IsValue(jo, "code", "0", "200"))
            {
                SetUploaded(plate, ioType, indexStr);
            }
            return jo;
        }

        /// <summary>
        /// 以表单提交到平台，收发都记网络日志
        /// </summary>
        public static JObject PostForm(string title, string url, Dictionary<string, object> data)
        {
            NetWorkLog.Save("发送服务端数据：" + title + JsonConvert.SerializeObject(data));
            // The log shows the dictionary as JSON; how it is encoded on the wire is up to
            // HttpUtil.PostForm.
            string result = HttpUtil.PostForm(url, data);
            NetWorkLog.Save("收到服务端数据：" + title + result);
            return ParseJson(result);
        }

        public static JObject ParseJson(string result)
        {
            try
            {
                // A body that is valid JSON but not an object, such as an array or a bare number,
                // gives null without a log line; only a parse failure reaches the catch.
                return JsonConvert.DeserializeObject(result) as JObject;
            }
            catch (Exception ex)
            {
                NetWorkLog.Save("解析返回数据异常：" + ex.Message + "||数据：" + result);
            }
            return null;
        }

        /// <summary>
        /// 应答字段的值，没有该字段时为""
        /// </summary>
        public static string GetValue(JObject jo, string key)
        {
            JToken token;
            // String values come back without quotes, and nested objects or arrays come back as
            // their JSON text. A key present with a JSON null yields "".
            return jo != null && jo.TryGetValue(key, out token) && token != null ? token.ToString() : "";
        }

        /// <summary>
        /// 应答字段的值是给定值之一（如 code 为 0 或 200）
        /// </summary>
        public static bool IsValue(JObject jo, string key, params string[] values)
        {
            // Matching is exact and case-sensitive against the text from GetValue, so "OK" and
            // "ok" are different values.
            return jo != null && jo.ContainsKey(key) && Array.IndexOf(values, GetValue(jo, key)) >= 0;
        }

        /// <summary>
        /// 签名：参数按名称排序拼成 k1=v1&amp;k2=v2&amp;key=密钥，取MD5（32位大写）
        /// </summary>
        public static string Md5Sign(Dictionary<string, object> data, string secret)
        {
            // For example, appId "a1" and timestamp 1000 give the text
            // "appId=a1&timestamp=1000&key=" followed by the secret, which SignUtil.UserMd5 then
            // hashes.
            return SignUtil.UserMd5(SortedText(data) + "&key=" + secret);
        }

        /// <summary>
        /// 签名原文：非空参数（sign除外）按名称排序拼成 k1=v1&amp;k2=v2
        /// </summary>
        public static string SortedText(Dictionary<string, object> data)
        {
            // The ordinal sort compares character codes, so uppercase names come before lowercase
            // ones ("Zone" before "appId"). Values are joined by their ToString text without
            // escaping, and an empty string is kept because only null values are dropped.
            return string.Join("&", data.Where(kv => kv.Value != null && kv.Key != "sign").OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => kv.Key + "=" + kv.Value));
        }

        /// <summary>
        /// 一条进出记录的通用字段：车牌、颜色、进出类型（1进 2出）、订单号、进场时间和车道；出场另有出场时间、车道、停车分钟、应收和实收金额
        /// </summary>
        public static Dictionary<string, object> InOutRecord(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            // Fields are copied from the plate object as they are; nothing here checks for an
            // empty plate number or a default time.
            data.Add("plateNumber", plate.plateNumber);
            data.Add("plateColor", plate.plateColor);
            data.Add("inOutType", ioType);
            data.Add("orderNo", plate.parkInOutOrder);
            data.Add("inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
            data.Add("inGate", plate.InParkControlName);
            // Any ioType other than 1 adds the exit fields, so 2 and unexpected values are handled
            // alike.
            if (ioType != 1)
            {
                data.Add("outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                data.Add("outGate", plate.OutParkControlName);
                data.Add("parkMinutes", plate.parkHourMinutes);
                // Math.Round on decimal uses banker's rounding: prePayMoney 3 plus nowPayMoney
                // 2.125 gives 5.125, which is sent as 5.12.
                data.Add("receiveMoney", Math.Round(plate.receiveMoney, 2));
                data.Add("payMoney", Math.Round(plate.prePayMoney + plate.nowPayMoney, 2));
            }
            return data;
        }

        /// <summary>
        /// 车位数：总车位、剩余车位、已用车位（空余车位刷新后的全场数）和时间
        /// </summary>
        public static Dictionary<string, object> SpaceRecord()
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            // The counters are read as they stand at call time; this method does not refresh them
            // first.
            data.Add("totalSpace", Park_charge.inout.SysParkPlateDao.AllTotalCount);
            data.Add("freeSpace", Park_charge.inout.SysParkPlateDao.ResidualSit);
            data.Add("usedSpace", Park_charge.inout.SysParkPlateDao.UseTotalCount);
            data.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            return data;
        }

        /// <summary>
        /// 进场（ioType=1）或出场时间，格式 yyyy-MM-dd HH:mm:ss
        /// </summary>
        public static string PassTime(ParkPlateInfo plate, int ioType)
        {
            // Any ioType other than 1 gives the exit time.
            return (ioType == 1 ? plate.InParkTime : plate.OutParkTime).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// 进场或出场的车牌图片（压缩到300K以内）转base64，不带"data:image/jpg;base64,"前缀；没有图片时为""
        /// </summary>
        public static string PassImage(ParkPlateInfo plate, int ioType)
        {
            string name = ioType == 1 ? plate.InParkControlImageNameCopy : plate.OutParkControlImageNameCopy;
            if (string.IsNullOrEmpty(name))
            {
                return "";
            }
            // The path is ParkImgUrl joined directly to the stored name, with no separator added,
            // and a null thumbnail result becomes "".
            string base64 = ImageUtil.GetThumImageToBase64_LimitSize(ParkConfig.ParkImgUrl + name, 300) ?? "";
            return base64.Replace("data:image/jpg;base64,", "");
        }

        /// <summary>
        /// 平台已扣费：记为云端预缴（类型3），通知主界面和联网的收费端
        /// </summary>
        public static void SavePlatformPay(ParkPlateInfo plate, decimal money, string remark)
        {
            // The payment is saved as prepay type 3, with the current main-window user as
            // operator. The database save comes first, and any Code other than 1 returns before
            // any notification goes out.
            ResultVO result = ParkPlateDao.SavePrePayByPlate(plate, "", money, 3, ThreadHardUtil.MainWindow.user.userName, "", "", remark);
            if (result.Code != 1)
            {
                RunLog.Save(plate.plateNumber + "|" + remark + " 保存数据库失败");
                return;
            }
            // MsgType 3 and Code 200 are fixed for every platform payment. PrePayTypeStr becomes
            // the name of the EnumUtil.TPARK_PrePayType member for value 3.
            PayMsg payMsg = new PayMsg { PlateNumber = plate.plateNumber, Money = money, PrePayType = 3, MsgType = 3, Code = 200, Message = "成功" };
            payMsg.PrePayTypeStr = Enum.GetName(typeof(EnumUtil.TPARK_PrePayType), payMsg.PrePayType);
            // The null-conditional call skips the local notification when no handler is attached.
            MyDelegate.onPayMsg?.Invoke(payMsg);
            // The broadcast goes out only while clients are connected, and it wraps the same
            // payMsg as the Data of an AllMsg.
            if (SocketService.clientList != null && SocketService.clientList.Count > 0)
            {
                SocketService.SendClientList(JsonConvert.SerializeObject(new AllMsg { Code = 1, Message = "成功", MsgType = 3, Data = payMsg }));
            }
        }

        /// <summary>
        /// 场内车辆按出场计费（平台查询停车费用时）；计费失败返回null，msg为原因
        /// </summary>
        public static ParkPlateInfo GetFee(string plateNumber, out string msg)
        {
            // A temporary lane with cIOType 2 makes GetPlateInfo price the car as if it were
            // leaving now, without a real exit lane.
            ControlInfo control = new ControlInfo { cIOType = 2 };
            // The lookup always uses plate colour "蓝色" and inWay 1, whatever the real car has.
            PlateInfo plateInfo = new PlateInfo { VNumber = plateNumber, PlateColor = "蓝色", inWay = 1 };
            ParkPlateInfo bill = ParkPlateDao.GetPlateInfo(control, plateInfo, "admin", true);
            // Only the exact billMsg texts "计费成功" and "免费车辆" count as success. Any other message
            // goes back as msg with a null bill.
            if (bill != null && ("计费成功".Equals(bill.billMsg) || "免费车辆".Equals(bill.billMsg)))
            {
                msg = "成功";
                return bill;
            }
            msg = bill == null ? "计费失败请检查收费标准" : bill.billMsg;
            return null;
        }

        /// <summary>
        /// 平台经PAS透传的请求：method 为 getFee 时查询车辆停车费用，为 notifyPayResult 时按平台已收 payMoney（元）记为云端预缴；
        /// 返回 code（0成功 1失败）、msg 和费用信息
        /// </summary>
        public static Dictionary<string, object> ReceivePayJson(JObject json, string remark)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            string method = GetValue(json, "method");
            // msg starts as "未知接口" and only GetFee overwrites it, so an unknown method replies
            // with code 1 and that message.
            string msg = "未知接口";
            if ("getFee".Equals(method) || "notifyPayResult".Equals(method))
            {
                // Both methods price the car first; for notifyPayResult this bill is the one
                // SavePlatformPay records against.
                ParkPlateInfo bill = GetFee(GetValue(json, "plateNumber"), out msg);
                if (bill != null && "getFee".Equals(method))
                {
                    result.Add("plateNumber", bill.plateNumber);
                    result.Add("orderNo", bill.parkInOutOrder);
                    result.Add("inTime", bill.InParkTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    result.Add("parkMinutes", bill.parkHourMinutes);
                    // payMoney here is nowPayMoney, the amount still due now; prepayments already
                    // made are not included.
                    result.Add("payMoney", Math.Round(bill.nowPayMoney, 2));
                }
                else if (bill != null)
                {
                    decimal money;
                    // A missing or non-numeric payMoney parses to 0, and that amount is still
                    // passed to SavePlatformPay.
                    decimal.TryParse(GetValue(json, "payMoney"), out money);
                    SavePlatformPay(bill, money, remark);
                }
            }
            // code follows the pricing result from GetFee alone; for example, a car billed with
            // "计费成功" gives code 0 and msg "成功".
            result.Add("code", "成功".Equals(msg) ? 0 : 1);
            result.Add("msg", msg);
            return result;
        }

        /// <summary>
        /// 平台已接收：进出记录的upload_third加上接口标识（如{dz14}），补传时不再上传
        /// （+ 旁的 '' 让免安装数据库也按字符串连接）
        /// </summary>
        public static void SetUploaded(ParkPlateInfo plate, int ioType, string indexStr)
        {
            // Any ioType other than 1 updates the exit table by outParkId.
            if (ioType == 1)
            {
                // Each call appends the tag again, so a record marked twice holds it twice; the
                // CHARINDEX test in ResendPending finds it either way.
                DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set upload_third=ISNULL(upload_third,'')+''+@tag where id=@id",
                    new SqlParameter("@tag", indexStr), new SqlParameter("@id", plate.inParkId));
            }
            else
            {
                DBHelper.ExecuteNonQuery("update Sys_Park_OutParkRecords set upload_third=ISNULL(upload_third,'')+''+@tag where id=@id",
                    new SqlParameter("@tag", indexStr), new SqlParameter("@id", plate.outParkId));
            }
        }

        /// <summary>
        /// 补传：V_Park_InParkRecords（ioType=1）或V_Park_OutParkRecords（ioType=2）的行转为车辆信息
        /// </summary>
        public static List<ParkPlateInfo> ToPlateList(DataTable dataTable, int ioType)
        {
            // A null table gives an empty list, so Resend then uploads nothing.
            List<ParkPlateInfo> list = new List<ParkPlateInfo>();
            if (dataTable == null)
            {
                return list;
            }
            foreach (DataRow row in dataTable.Rows)
            {
                ParkPlateInfo model = new ParkPlateInfo();
                // Missing columns come back as "" or 0 through Text and Number, so a view lacking
                // some columns still converts.
                model.plateNumber = Text(row, "plateNumber");
                model.parkInOutOrder = Text(row, "parkInOutOrder");
                model.plateColor = Text(row, "plateColor");
                // The explicit cast from decimal truncates toward zero and throws
                // OverflowException for values outside the int range.
                model.inWay = (int)Number(row, "inWay");
                model.authType = (int)Number(row, "authType");
                model.authTypeStr = Text(row, "authTypeStr");
                model.plateType = (int)Number(row, "plateType");
                model.plateTypeStr = Text(row, "plateTypeStr");
                model.ChargeStandardId = (int)Number(row, "ChargeStandardId");
                model.InParkTime = Time(row, "InParkTime");
                model.InParkControlName = Text(row, "InParkControlName");
                model.InParkControlNumber = (long)Number(row, "InParkControlNumber");
                model.InParkUserName = Text(row, "InParkUserName");
                model.InParkControlImageName = Text(row, "InParkControlImageName");
                // Replace changes every occurrence of "Plate"; for example, "Plate_1.jpg" becomes
                // "PlateCopy_1.jpg".
                model.InParkControlImageNameCopy = model.InParkControlImageName.Replace("Plate", "PlateCopy");
                model.cParkType = 1;
                if (ioType == 1)
                {
                    // Entry rows carry only the entry id. For exit rows, id is the exit record and
                    // inParkID links back to its entry.
                    model.inParkId = (long)Number(row, "id");
                }
                else
                {
                    model.outParkId = (long)Number(row, "id");
                    model.inParkId = (long)Number(row, "inParkID");
                    model.OutParkTime = Time(row, "OutParkTime");
                    model.chargeTime = Time(row, "chargeTime");
                    model.OutParkControlName = Text(row, "OutParkControlName");
                    model.OutParkControlNumber = (long)Number(row, "OutParkControlNumber");
                    model.OutParkUserName = Text(row, "OutParkUserName");
                    model.OutParkControlImageName = Text(row, "OutParkControlImageName");
                    model.OutParkControlImageNameCopy = model.OutParkControlImageName.Replace("Plate", "PlateCopy");
                    model.receiveMoney = Number(row, "receiveMoney");
                    model.freeMoney = Number(row, "freeMoney");
                    model.prePayMoney = Number(row, "prePayMoney");
                    model.nowPayMoney = Number(row, "nowPayMoney");
                    model.balanceMoney = Number(row, "balanceMoney");
                    model.parkHourMinutes = (long)Number(row, "parkHourMinutes");
                    model.parkHourStr = Text(row, "parkHourStr");
                }
                list.Add(model);
            }
            return list;
        }

        /// <summary>
        /// 补传：逐条上传未打标记的进出记录，每条间隔200毫秒
        /// </summary>
        public static void Resend(DataTable dataTable, int ioType, Action<ParkPlateInfo, int> upload)
        {
            // This runs on the caller's thread, and each record waits 200 ms after its upload,
            // including the last, so five rows hold the caller for about one second.
            foreach (ParkPlateInfo plate in ToPlateList(dataTable, ioType))
            {
                // Unless this callback gets the record marked with the tag, the same row is
                // selected again on the next ResendPending call.
                upload(plate, ioType);
                DateUtil.Delay(200);
            }
        }

        /// <summary>
        /// 定时补传：取最近10秒前、还没有 indexStr 标记的进场和出场记录各5条重新上传
        /// </summary>
        public static void ResendPending(string indexStr, Action<ParkPlateInfo, int> upload)
        {
            // Rows younger than 10 seconds are skipped, which leaves time for the live upload to
            // mark them. The newest five unmarked rows are taken first, so older unmarked rows
            // wait until the newer ones are marked.
            Resend(DBHelper.ExecuteDataTable(CommandType.Text, "select TOP 5 * from V_Park_InParkRecords where datediff(ss, InParkTime,GETDATE())>10 and (upload_third is null or CHARINDEX(@tag,upload_third)<=0) ORDER BY InParkTime DESC", new SqlParameter("@tag", indexStr)), 1, upload);
            // Exit rows are resent after all entry rows, using the same tag test.
            Resend(DBHelper.ExecuteDataTable(CommandType.Text, "select TOP 5 * from V_Park_OutParkRecords where datediff(ss, OutParkTime,GETDATE())>10 and (upload_third is null or CHARINDEX(@tag,upload_third)<=0) ORDER BY OutParkTime DESC", new SqlParameter("@tag", indexStr)), 2, upload);
        }

        private static string Text(DataRow row, string column)
        {
            // DBNull prints as "", so a null value reads the same as a missing column.
            return row.Table.Columns.Contains(column) ? row[column].ToString() : "";
        }

        private static decimal Number(DataRow row, string column)
        {
            decimal value;
            // Empty or unparseable text leaves the value at 0.
            decimal.TryParse(Text(row, column), out value);
            return value;
        }

        private static DateTime Time(DataRow row, string column)
        {
            DateTime value;
            // Empty or unparseable text leaves DateTime.MinValue, and parsing follows the current
            // culture.
            DateTime.TryParse(Text(row, column), out value);
            return value;
        }
    }
}
