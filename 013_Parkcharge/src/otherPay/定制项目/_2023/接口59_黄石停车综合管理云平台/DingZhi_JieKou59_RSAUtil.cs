/*
 * Produces the Huangshi platform's RSA signature. The base64 private key is loaded into
 * RSACryptoServiceProvider through DingZhi_JieKou112_RsaEncryptUtil.ToXmlPrivateKey.
 */
using Park_charge.otherPay.定制项目._2024.接口112_天津市重点用车单位门禁视频监控系统;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Park_charge.otherPay.定制项目._2023.接口59_黄石停车综合管理云平台
{
    /// <summary>
    /// 黄石平台的 RSA2 签名
    /// </summary>
    class DingZhi_JieKou59_RSAUtil
    {
        /// <summary>
        /// 参数（sign除外）按名称排序拼成 k=v&amp;...，以私钥（base64 PKCS#8）做 SHA256withRSA 签名，结果为base64
        /// </summary>
        public static string CreateSign(Dictionary<string, object> json, string privateKey)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(DingZhi_JieKou112_RsaEncryptUtil.ToXmlPrivateKey(privateKey));
                // SignData with "SHA256" hashes the UTF-8 bytes and pads with PKCS#1 v1.5. The
                // using block disposes the provider once the base64 result is built.
                return Convert.ToBase64String(rsa.SignData(Encoding.UTF8.GetBytes(DingZhiUtil.SortedText(json)), "SHA256"));
            }
        }
    }
}
