using Park_charge.otherPay.定制项目._2022.接口28_涂鸦智慧社区对接;
using Park_common.config;

namespace Park_charge.otherPay.定制项目._2023.接口67_张家口机动车企业门禁
{
    /// <summary>
    /// 张家口机动车企业门禁的交换数据加密
    /// </summary>
    class DingZhi_JieKou67_Sign
    {
        /// <summary>
        /// 交换数据（各接口类型 jklx 相同）：以设备序列号 sn 为密钥 AES（ECB、PKCS7）加密，结果为base64
        /// </summary>
        public static string Encrypt(string jklx, string content)
        {
            return DingZhi_JieKou28_Upload.AesEncrypt(content, ParkConfig.ParkServer_DingZhi_JieKou67_sn);
        }
    }
}
