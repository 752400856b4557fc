/*
 * Thin pass-throughs that reuse the AES helpers of the 28 integration and the RSA signer of the 59
 * integration. Encryption and signing here therefore behave exactly as in those classes and change
 * along with them.
 */
using Park_charge.otherPay.定制项目._2022.接口28_涂鸦智慧社区对接;
using Park_charge.otherPay.定制项目._2023.接口59_黄石停车综合管理云平台;
using System.Collections.Generic;

namespace Park_charge.otherPay.定制项目._2023.接口78_漯河市城市停车管理平台
{
    /// <summary>
    /// 漯河市城市停车管理平台：业务数据以 aesKey AES（ECB、PKCS7）加解密，报文以私钥做 RSA2（SHA256withRSA）签名
    /// </summary>
    class DingZhi_JieKou78_Sign
    {
        public static string AesEncrypt(string str, string key)
        {
            return DingZhi_JieKou28_Upload.AesEncrypt(str, key);
        }

        public static string AesDecrypt(string str, string key)
        {
            return DingZhi_JieKou28_Upload.AesDecrypt(str, key);
        }

        /// <summary>
        /// priKey is handed unchanged to DingZhi_JieKou59_RSAUtil.CreateSign, so that method
        /// decides which key format is accepted.
        /// </summary>
        public static string CreateSign(Dictionary<string, object> obj, string priKey)
        {
            return DingZhi_JieKou59_RSAUtil.CreateSign(obj, priKey);
        }
    }
}
