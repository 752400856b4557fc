using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Park_manage.定制项目._2025.接口124_海康孝感智慧停车云平台对接
{
    /// <summary>
    /// 接口124平台的签名（signType SHA256）：除sign外的非空参数按名称排序拼成 k1=v1&amp;k2=v2，以密钥做HMAC-SHA256，十六进制大写
    /// </summary>
    public class DingZhi_JieKou124_Sign
    {
        public static string CreateSign(Dictionary<string, object> map, string secret)
        {
            string text = string.Join("&", map.Where(p => p.Key != "sign" && p.Value != null && p.Value.ToString() != "")
                .OrderBy(p => p.Key, StringComparer.Ordinal).Select(p => p.Key + "=" + p.Value));
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret ?? "")))
            {
                return string.Concat(hmac.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
            }
        }
    }
}
