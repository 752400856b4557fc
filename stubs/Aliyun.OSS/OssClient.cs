// Stand-in for Aliyun.OSS.OssClient (object storage client): puts a local file into a bucket with one signed
// HTTP PUT (header signature: HMAC-SHA1 over verb, type, date and resource), the members the code calls.
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace Aliyun.OSS
{
    public class OssClient
    {
        private readonly Uri endpoint;
        private readonly string accessKeyId;
        private readonly string accessKeySecret;
        private readonly string securityToken;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret, string securityToken = null)
        {
            this.endpoint = new Uri(endpoint.Contains("://") ? endpoint : "http://" + endpoint);
            this.accessKeyId = accessKeyId;
            this.accessKeySecret = accessKeySecret;
            this.securityToken = securityToken;
        }

        /// <summary>
        /// Uploads the file fileToUpload as key in bucketName; throws when the file is missing or the service refuses it.
        /// </summary>
        public PutObjectResult PutObject(string bucketName, string key, string fileToUpload)
        {
            byte[] content = File.ReadAllBytes(fileToUpload);
            string contentType = "application/octet-stream";
            string date = DateTime.UtcNow.ToString("r", CultureInfo.InvariantCulture);
            string canonicalHeaders = string.IsNullOrEmpty(securityToken) ? "" : "x-oss-security-token:" + securityToken + "\n";
            string toSign = "PUT\n\n" + contentType + "\n" + date + "\n" + canonicalHeaders + "/" + bucketName + "/" + key;
            string signature;
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(accessKeySecret)))
            {
                signature = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(toSign)));
            }
            var url = endpoint.Scheme + "://" + bucketName + "." + endpoint.Authority + "/" + Uri.EscapeUriString(key);
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "PUT";
            request.ContentType = contentType;
            request.Date = DateTime.Parse(date, CultureInfo.InvariantCulture).ToUniversalTime();
            request.Headers["Authorization"] = "OSS " + accessKeyId + ":" + signature;
            if (!string.IsNullOrEmpty(securityToken))
            {
                request.Headers["x-oss-security-token"] = securityToken;
            }
            request.ContentLength = content.Length;
            using (Stream body = request.GetRequestStream())
            {
                body.Write(content, 0, content.Length);
            }
            using (WebResponse response = request.GetResponse())
            {
                return new PutObjectResult { ETag = response.Headers["ETag"] };
            }
        }
    }

    /// <summary>
    /// What the service answered to a put: the stored object's ETag.
    /// </summary>
    public class PutObjectResult
    {
        public string ETag { get; set; }
    }
}
