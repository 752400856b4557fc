/*
 * Settings for an external payment cloud, held in static properties. One process-wide copy is
 * shared by every caller and must be filled before use. Static members are not part of any
 * instance, so serializing the class does not carry these values. Result_KY is the reply shape:
 * the service name, a result code where 200 means success, a message and a request serial number
 * that ties the reply to its request.
 */
using System;

namespace Park_common.otherPay.dravalor.entity
{
    /// <summary>
    /// 渠讯云参数
    /// </summary>
    [Serializable]
    public class DravaLorInfo
    {
        /// <summary>
        /// Address and port of the remote service.
        /// </summary>
        public static string IPAddress { get; set; }
        public static int Port { get; set; }
        public static string parkNumber { get; set; }
        public static string secretKey { get; set; }
        public static string ImgUrl { get; set; }
        public static string ImgUrlKey { get; set; }
        public static string ImgUrlToken { get; set; }
        public static int ImgUrlChecked { get; set; }
        /// <summary>
        /// 是否开启显示二维码-1关闭，2-开启
        /// </summary>
        public static int IsOpenQrCode { get; set; }
        /// <summary>
        /// 是否开启显示条码-1关闭，2-开启
        /// </summary>
        public static int IsOpenBarCode { get; set; }
        /// <summary>
        /// 是否开启自动缴费-1关闭，2-开启
        /// </summary>
        public static int IsOpenAutoPay { get; set; }
        /// <summary>
        /// 是否开启TCP发送数据
        /// </summary>
        public static bool CheckTCP { get; set; } 
    }

    /// <summary>
    /// 渠讯云返回参数
    /// </summary>
    [Serializable]
    public class Result_KY
    {
        /// <summary>
        /// 程序中的方法名
        /// </summary>
        public string service { get; set; }
        /// <summary>
        /// 200-为成功
        /// </summary>
        public int resultCode { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string message { get; set; }
        /// <summary>
        /// 	外接平台请求流水号，外接平台平台生成的流水号，用于依次识别每次请求
        /// </summary>
        public string reqSerialNo { get; set; }
    }
}
