using System;

namespace Park_common.entity.otherPay.tingzhihui
{
    /// <summary>
    /// Static settings: one configuration per process. secretKey is held in memory as plain text.
    /// </summary>
    public class TZHYunInfo
    {
        /// <summary>
        /// IP地址
        /// </summary>
        public static string IPAddress { get; set; }
        /// <summary>
        /// 端口号
        /// </summary>
        public static Int32 Port { get; set; }
        /// <summary>
        /// 停车场编号
        /// </summary>
        public static string parkNumber { get; set; }
        /// <summary>
        /// 发生方密钥
        /// </summary>
        public static string secretKey { get; set; }
        /// <summary>
        /// 是否是 HTTP图片切取
        /// </summary>
        public static int ImgUrlChecked { get; set; }
        /// <summary>
        /// 开启显示水牌屏右侧二维码
        /// </summary>
        public static int IsOpenQrCode { get; set; }
        /// <summary>
        /// 开启条码
        /// </summary>
        public static int IsOpenBarCode { get; set; }
        /// <summary>
        /// 主动缴费
        /// </summary>
        public static int IsOpenAutoPay { get; set; }
    }
}
