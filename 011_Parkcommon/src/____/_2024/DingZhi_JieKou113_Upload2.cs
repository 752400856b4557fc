using Park_common.config;
using Park_common.logs;
using System;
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

        protected static string Invoke(string operation, params string[] args)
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
