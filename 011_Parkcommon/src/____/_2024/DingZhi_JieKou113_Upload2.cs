using Newtonsoft.Json;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.logs;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Security;
using System.Text;
using System.Xml.Linq;

namespace Park_manage.定制项目._2024.接口113_张家口市门禁系统
{
    /// <summary>
    /// 接口113平台（WebService YcInvokeIface）：getSqm用账号、密码取授权码，sjjhjk按报文类型交换JSON数据。
    /// 服务地址是程序配置文件中契约 ServiceReference1.YcInvokeIface 的终结点（endpoint address）
    /// </summary>
    public class DingZhi_JieKou113_Upload2
    {
        private const string Ns = "http://iface.server.webservice.vendor.example/";
        private static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        /// <summary>
        /// 发送一条报文（如"CLXX"车辆信息），返回平台应答的JSON文字；失败为""
        /// </summary>
        public static string sendMsg(string type, string json)
        {
            string sqm = Invoke("getSqm", ParkConfig.ParkServer_DingZhi_JieKou113_username, ParkConfig.ParkServer_DingZhi_JieKou113_password);
            return Invoke("sjjhjk", sqm, ParkConfig.ParkServer_DingZhi_JieKou113_xydm, type, json);
        }

        /// <summary>
        /// 启动时以账号、密码取一次授权码，检验平台可用
        /// </summary>
        public static void init()
        {
            string sqm = Invoke("getSqm", ParkConfig.ParkServer_DingZhi_JieKou113_username, ParkConfig.ParkServer_DingZhi_JieKou113_password);
            Log.Debug("接口113 取授权码：" + sqm);
        }

        /// <summary>
        /// 车辆出入记录（报文类型"CRJL"，ioType：1进场 2出场），附车道抓拍照片
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = new Dictionary<string, object>
            {
                { "qydm", ParkConfig.ParkServer_DingZhi_JieKou113_companyCode }, { "hphm", plate.plateNumber }, { "hpys", plate.plateColor },
                { "crlx", ioType == 1 ? "1" : "2" }, { "crsj", (ioType == 1 ? plate.InParkTime : plate.OutParkTime).ToString("yyyy-MM-dd HH:mm:ss") },
                { "tdbh", (ioType == 1 ? plate.InParkControlNumber : plate.OutParkControlNumber).ToString() },
                { "crzp", DingZhiHttp.ImageBase64(ParkConfig.ParkImgUrl + (ioType == 1 ? plate.InParkControlImageName : plate.OutParkControlImageName)) }
            };
            Log.Debug("接口113 上传出入记录：" + plate.plateNumber + "|" + sendMsg("CRJL", JsonConvert.SerializeObject(data)));
        }

        private static string Invoke(string operation, params string[] args)
        {
            string url = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile).Descendants("endpoint")
                .Where(e => (string)e.Attribute("contract") == "ServiceReference1.YcInvokeIface").Select(e => (string)e.Attribute("address")).FirstOrDefault();
            if (string.IsNullOrEmpty(url))
            {
                Log.Debug("接口113：配置文件中没有ServiceReference1.YcInvokeIface的地址");
                return "";
            }
            StringBuilder body = new StringBuilder("<soapenv:Envelope xmlns:soapenv=\"http://schemas.xmlsoap.org/soap/envelope/\" xmlns:ws=\"" + Ns + "\"><soapenv:Body><ws:" + operation + ">");
            for (int i = 0; i < args.Length; i++)
            {
                body.Append("<arg" + i + ">" + SecurityElement.Escape(args[i] ?? "") + "</arg" + i + ">");
            }
            body.Append("</ws:" + operation + "></soapenv:Body></soapenv:Envelope>");
            try
            {
                string xml = client.PostAsync(url, new StringContent(body.ToString(), Encoding.UTF8, "text/xml")).Result.Content.ReadAsStringAsync().Result;
                return XDocument.Parse(xml).Descendants("return").Select(e => e.Value).FirstOrDefault() ?? "";
            }
            catch (Exception ex)
            {
                Log.Debug("接口113 " + operation + " 访问异常：" + (ex.InnerException ?? ex).Message);
                return "";
            }
        }
    }
}
