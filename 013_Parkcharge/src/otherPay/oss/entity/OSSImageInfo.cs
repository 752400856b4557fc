/*
 * Holds the image ID, object key and public URL from an upload.
 */
namespace Park_charge.otherPay.oss.entity
{
    public class OSSImageInfo
    {
        public string imageID;
        public string objectName;
        public string httpUrl;
    }
}
