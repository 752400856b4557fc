/*
 * Calls the 113 web service through a new generated client on each call. sendMsg first gets an
 * authorization code with getSqm, then passes that code, the message type and the JSON to sjjhjk.
 * Invoke owns the client's lifetime: it logs any exception and returns "", turns a null reply into
 * "", and aborts the client in finally. Sqm gives "" when the field is missing or the reply cannot
 * be parsed, and sjjhjk is still called with that empty code.
 */
using Newtonsoft.Json.Linq;
using Park_charge.ServiceReference1;
using Park_common.config;
using Park_common.logs;
using System;

namespace Park_manage.定制项目._2024.接口113_张家口市门禁系统
{
    /// <summary>
    /// 接口113平台（WebService YcInvokeIface，客户端 ServiceReference1.YcInvokeIfaceClient）：getSqm用账号、密码取授权码，
    /// sjjhjk按报文类型交换JSON数据。服务地址是程序配置文件中契约 ServiceReference1.YcInvokeIface 的终结点
    /// </summary>
    public class DingZhi_JieKou113_Upload2
    {
        /// <summary>
        /// 发送一条报文（如"CLXX"车辆信息），返回平台应答的JSON文字；失败为""
        /// </summary>
        public static string sendMsg(string type, string json)
        {
            return Invoke(client => client.sjjhjk(Sqm(client), type, json));
        }

        /// <summary>
        /// 授权码：getSqm 应答 {"result":"1","sqm":...} 中的sqm，取不到时为""
        /// </summary>
        protected static string Sqm(YcInvokeIfaceClient client)
        {
            string result = client.getSqm(ParkConfig.ParkServer_DingZhi_JieKou113_username, ParkConfig.ParkServer_DingZhi_JieKou113_password);
            try
            {
                return JObject.Parse(result).Value<string>("sqm") ?? "";
            }
            catch (Exception ex)
            {
                Log.Debug("接口113 取授权码解析异常：" + ex.Message + "||数据：" + result);
                return "";
            }
        }

        /// <summary>
        /// 以新的客户端调用平台；没有终结点配置、网络或平台异常时记日志并返回""
        /// </summary>
        protected static string Invoke(Func<YcInvokeIfaceClient, string> call)
        {
            YcInvokeIfaceClient client = null;
            try
            {
                client = new YcInvokeIfaceClient();
                return call(client) ?? "";
            }
            catch (Exception ex)
            {
                // Uses the inner exception when there is one, so the wrapped cause is logged
                // instead of its wrapper.
                Log.Debug("接口113 访问异常：" + (ex.InnerException ?? ex).Message);
                return "";
            }
            finally
            {
                if (client != null)
                {
                    // Abort ends the channel without a closing exchange and does not throw on a
                    // faulted channel. That keeps the finally block from replacing the returned
                    // result with an exception.
                    client.Abort();
                }
            }
        }
    }
}
