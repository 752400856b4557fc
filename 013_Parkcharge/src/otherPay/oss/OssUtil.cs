/*
 * Uploads a local image file to Aliyun OSS and returns its image ID, object key and public URL.
 * Both methods pick credentials the same way: a built-in default set, replaced by another built-in
 * set when JaldeViaInfo.yunServerType is 1, 2 or 3. That set is replaced again by the park's own
 * OSS settings when that option is on and all four fields are filled. The methods differ only in
 * the object key: one files images under the pass date, the other under a third-party serial
 * number. Upload errors are logged and give null.
 */
using Park_charge.logs;
using System;
using Park_charge.otherPay.oss.entity;
namespace Park_charge.otherPay.oss
{
    public class OssUtil
    {




        /// <summary>
        /// 阿里云上传图片 存储当前时间
        /// </summary>       
        /// <param name="parkId"></param>
        /// <returns></returns>
        public static OSSImageInfo GetImageIDByOss(string parkId, string fileUrl, string fileName, string plateNumber, DateTime passTimeD)
        {
            string netMark = " [上传图片] ";

            OSSImageInfo imageInfo = new OSSImageInfo();
            // imageID is parkId followed by a 32-character hex GUID without dashes, so each upload
            // gets a new ID that starts with the park ID.
            String imageID = "";
            //创建图片ID        
            imageID = parkId + System.Guid.NewGuid().ToString("N");

            string endpoint = "https://oss-cn-hangzhou.aliyuncs.com";
            string accessKeyId = "OSS_ACCESS_KEY_ID_0";
            string accessKeySecret = "OSS_ACCESS_KEY_SECRET_0";
            string bucketName = "pas-oss";
            string domainName = "parking.cloud-main.example";
            // Only yunServerType 3 also changes the endpoint; values 1 and 2 keep it and swap the
            // keys, bucket and URL domain.
            if (Park_common.entity.otherPay.JaldeViaInfo.yunServerType == 1)
            {
                accessKeyId = "OSS_ACCESS_KEY_ID_1";
                accessKeySecret = "OSS_ACCESS_KEY_SECRET_1";
                bucketName = "tenant-a-oss";
                domainName = "tenant-a.example";
            }
            else if (Park_common.entity.otherPay.JaldeViaInfo.yunServerType == 2)
            {
                accessKeyId = "OSS_ACCESS_KEY_ID_2";
                accessKeySecret = "OSS_ACCESS_KEY_SECRET_2";
                bucketName = "tenant-b-oss";
                domainName = "tenant-b.example";
            }
            else if (Park_common.entity.otherPay.JaldeViaInfo.yunServerType == 3)
            {
                endpoint = "https://oss-cn-heyuan.aliyuncs.com";
                accessKeyId = "OSS_ACCESS_KEY_ID_3";
                accessKeySecret = "OSS_ACCESS_KEY_SECRET_3";
                bucketName = "tenant-c-oss";
                domainName = "tenant-c.example";
            }
            //是否用客户自己的
            bool isCustomerOss = false;
            // The customer OSS is used only when the open flag is 1 and endpoint, bucket, key ID
            // and secret are all non-empty. Otherwise the built-in set stays, with no log.
            if (Park_common.config.ParkConfig.ParkNetPay_JaldeVia_OssOpen == 1
                 && !string.IsNullOrEmpty(Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_endpoint)
                    && !string.IsNullOrEmpty(Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_bucketName)
                    && !string.IsNullOrEmpty(Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_accessKeyId)
                    && !string.IsNullOrEmpty(Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_accessKeySecret))
            {
                endpoint = "https://" + Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_endpoint;
                accessKeyId = Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_accessKeyId;
                accessKeySecret = Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_accessKeySecret;
                bucketName = Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_bucketName;

                isCustomerOss = true;
            }

            // The key is park/<year>/<month>/<year-month-day>/<parkId>/<imageID><extension>, where
            // the extension runs from the last dot, e.g. "a.b.jpg" gives ".jpg". A fileName with
            // no dot makes Substring(-1) throw here, outside the try, so the exception reaches the
            // caller.
            string objectName = "park/" + passTimeD.ToString("yyyy") + "/" + passTimeD.ToString("MM") + "/" + passTimeD.ToString("yyyy-MM-dd") + "/" + parkId + "/" + imageID + fileName.Substring(fileName.LastIndexOf("."));
            string localFilename = fileUrl;

            // The client is built outside the try, so an exception from its constructor is not
            // caught here either.
            var client = new Aliyun.OSS.OssClient(endpoint, accessKeyId, accessKeySecret);
            try
            {
                // Uploads the file at fileUrl under objectName. Any failure jumps to the catch,
                // and the method returns null.
                client.PutObject(bucketName, objectName, localFilename);
                imageInfo.imageID = imageID;
                imageInfo.objectName = objectName;
                imageInfo.httpUrl = "http://" + domainName + "/oss/" + objectName;
                if (isCustomerOss)
                {
                    imageInfo.httpUrl = "https://" + Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_bucketName + "."
                                                   + Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_endpoint
                                                   + "/" + objectName;
                }

                logs.NetWorkLog.Save("发送PAS服务端数据：" + netMark + " 成功|" + imageInfo.httpUrl);
                return imageInfo;
            }
            catch (Exception e)
            {
                logs.NetWorkLog.Save("发送PAS服务端数据：" + netMark + " 异常：" + e.Message);

            }

            return null;

        }


        /// <summary>
        /// 阿里云上传图片 存储第三方流水号包含日期
        /// </summary>       
        /// <param name="parkId"></param>
        /// <returns></returns>
        public static OSSImageInfo GetImageIDByOss_SaveDay(string thirdNum, string parkId, string fileUrl, string fileName, string plateNumber, DateTime passTimeD)
        {
            string netMark = " [上传图片] ";

            // Same credential choice, URL rules and null-on-failure result as GetImageIDByOss;
            // only the object key differs.
            OSSImageInfo imageInfo = new OSSImageInfo();
            String imageID = "";
            //创建图片ID        
            imageID = parkId + System.Guid.NewGuid().ToString("N");

            string endpoint = "https://oss-cn-hangzhou.aliyuncs.com";
            string accessKeyId = "OSS_ACCESS_KEY_ID_0";
            string accessKeySecret = "OSS_ACCESS_KEY_SECRET_0";
            string bucketName = "pas-oss";
            string domainName = "parking.cloud-main.example";
            if (Park_common.entity.otherPay.JaldeViaInfo.yunServerType == 1)
            {
                accessKeyId = "OSS_ACCESS_KEY_ID_1";
                accessKeySecret = "OSS_ACCESS_KEY_SECRET_1";
                bucketName = "tenant-a-oss";
                domainName = "tenant-a.example";
            }
            else if (Park_common.entity.otherPay.JaldeViaInfo.yunServerType == 2)
            {
                accessKeyId = "OSS_ACCESS_KEY_ID_2";
                accessKeySecret = "OSS_ACCESS_KEY_SECRET_2";
                bucketName = "tenant-b-oss";
                domainName = "tenant-b.example";
            }
            else if (Park_common.entity.otherPay.JaldeViaInfo.yunServerType == 3)
            {
                endpoint = "https://oss-cn-heyuan.aliyuncs.com";
                accessKeyId = "OSS_ACCESS_KEY_ID_3";
                accessKeySecret = "OSS_ACCESS_KEY_SECRET_3";
                bucketName = "tenant-c-oss";
                domainName = "tenant-c.example";
            }

            //是否用客户自己的
            bool isCustomerOss = false;
            if (Park_common.config.ParkConfig.ParkNetPay_JaldeVia_OssOpen == 1
                && !string.IsNullOrEmpty(Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_endpoint)
                    && !string.IsNullOrEmpty(Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_bucketName)
                    && !string.IsNullOrEmpty(Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_accessKeyId)
                    && !string.IsNullOrEmpty(Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_accessKeySecret))
            {
                endpoint = "https://" + Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_endpoint;
                accessKeyId = Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_accessKeyId;
                accessKeySecret = Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_accessKeySecret;
                bucketName = Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_bucketName;
                isCustomerOss = true;
            }



            // The key is park/third/<thirdNum>/<parkId>/<imageID><extension>. Example: thirdNum
            // "T1", parkId "P" and fileName "x.png" give park/third/T1/P/P<guid>.png; a fileName
            // without a dot throws here as in the other method.
            string objectName = "park/third/" + thirdNum + "/" + parkId + "/" + imageID + fileName.Substring(fileName.LastIndexOf("."));
            string localFilename = fileUrl;

            var client = new Aliyun.OSS.OssClient(endpoint, accessKeyId, accessKeySecret);
            try
            {
                client.PutObject(bucketName, objectName, localFilename);
                imageInfo.imageID = imageID;
                imageInfo.objectName = objectName;
                imageInfo.httpUrl = "http://" + domainName + "/oss/" + objectName;
                if (isCustomerOss)
                {
                    imageInfo.httpUrl = "https://" + Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_bucketName + "."
                                                   + Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_endpoint
                                                   + "/" + objectName;
                }

                logs.NetWorkLog.Save("发送PAS服务端数据：" + netMark + " 成功|" + imageInfo.httpUrl);
                return imageInfo;
            }
            catch (Exception e)
            {
                logs.NetWorkLog.Save("发送PAS服务端数据：" + netMark + " 异常：" + e.Message);

            }

            return null;

        }

    }
}
