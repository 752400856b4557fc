/*
 * Sends a car park's entry/exit records and its monthly-rental vehicle list to one platform. Both
 * uploads build a dictionary, add park identifiers from configuration and hand it to Post. Post
 * logs the plaintext JSON, encrypts it with AesEncrypt and sends it as the single data field, with
 * the token going to HttpUtil.PostByJson. Post is public and takes its URL, key, IV and token as
 * arguments, so another interface can reuse the same scheme with its own settings.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;

namespace Park_charge.otherPay.定制项目._2024.接口94_伊吾地方企业车牌数据上报
{
    /// <summary>
    /// 伊吾地方企业车牌数据上报：进出记录与每天的月租车名单，数据以AES（CBC，密钥、向量取自配置）加密后放在data中，请求头带token
    /// </summary>
    class DingZhi_JieKou94_Upload
    {
        /// <summary>
        /// The platform's reply from Post is ignored here; parkId and parkName are added on top of
        /// the shared in/out record fields.
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("parkId", ParkConfig.ParkServer_DingZhi_JieKou94_parkId);
            data.Add("parkName", ParkConfig.ParkServer_DingZhi_JieKou94_parkName);
            Post(" [进出记录] ", ParkConfig.ParkServer_DingZhi_JieKou94_httpUrl + "/record", data, ParkConfig.ParkServer_DingZhi_JieKou94_aesKey, ParkConfig.ParkServer_DingZhi_JieKou94_aesIv, ParkConfig.ParkServer_DingZhi_JieKou94_token);
        }

        /// <summary>
        /// 月租车名单（车牌、车主、有效期）
        /// </summary>
        public static void upload_month_member()
        {
            DataTable dt = DBHelper.ExecuteDataTable("select plateNumber,pName,beginTime,endTime from V_Park_PlateList where authType=1");
            List<Dictionary<string, object>> members = new List<Dictionary<string, object>>();
            // A null table still leads to a post, with an empty members list.
            if (dt != null)
            {
                foreach (DataRow row in dt.Rows)
                {
                    members.Add(new Dictionary<string, object> { { "plateNumber", row["plateNumber"].ToString() }, { "ownerName", row["pName"].ToString() },
                        { "beginTime", row["beginTime"].ToString() }, { "endTime", row["endTime"].ToString() } });
                }
            }
            Dictionary<string, object> data = new Dictionary<string, object> { { "parkId", ParkConfig.ParkServer_DingZhi_JieKou94_parkId }, { "members", members } };
            Post(" [月租车名单] ", ParkConfig.ParkServer_DingZhi_JieKou94_httpUrl + "/monthMember", data, ParkConfig.ParkServer_DingZhi_JieKou94_aesKey, ParkConfig.ParkServer_DingZhi_JieKou94_aesIv, ParkConfig.ParkServer_DingZhi_JieKou94_token);
        }

        /// <summary>
        /// 数据（JSON）以AES/CBC/PKCS7加密、Base64后作为data提交，token放在请求头；返回平台应答
        /// </summary>
        public static JObject Post(string title, string url, object data, string aesKey, string aesIv, string token)
        {
            string json = JsonConvert.SerializeObject(data);
            NetWorkLog.Save("发送平台数据：" + title + "|地址：" + url + "|明文：" + json);
            // The body is only {"data": <Base64 ciphertext>}, so parkId and the other fields
            // travel inside the encrypted JSON, not beside it.
            string body = JsonConvert.SerializeObject(new Dictionary<string, object> { { "data", AesEncrypt(json, aesKey, aesIv) } });
            string result = HttpUtil.PostByJson(url, body, token);
            NetWorkLog.Save("收到平台数据：" + title + result);
            return DingZhiUtil.ParseJson(result);
        }

        private static string AesEncrypt(string text, string key, string iv)
        {
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                // Key and IV are the raw UTF-8 bytes of the configured strings. Their byte counts
                // must be valid AES sizes (16, 24 or 32 for the key, 16 for the IV), or these
                // setters throw.
                aes.Key = Encoding.UTF8.GetBytes(key ?? "");
                aes.IV = Encoding.UTF8.GetBytes(iv ?? "");
                byte[] bytes = Encoding.UTF8.GetBytes(text);
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    // TransformFinalBlock encrypts the whole input in one call. PKCS7 padding
                    // brings the ciphertext up to the next multiple of 16 bytes: for example, 20
                    // bytes of JSON become 32 bytes, which are 44 Base64 characters.
                    return Convert.ToBase64String(encryptor.TransformFinalBlock(bytes, 0, bytes.Length));
                }
            }
        }
    }
}
