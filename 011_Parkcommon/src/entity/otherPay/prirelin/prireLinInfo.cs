using System;

namespace Park_common.entity.otherPay.prirelin
{
    /// <summary>
    /// All settings are static, so only one such configuration exists per process and every reader
    /// shares it.
    /// </summary>
    public class prireLinInfo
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
        /// 用户名
        /// </summary>
        public static string userName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public static string password { get; set;}
        /// <summary>
        /// 应用ID
        /// </summary>
        public static string AppID { get; set; }
        /// <summary>
        /// 停车场编号
        /// </summary>
        public static string parkNumber { get; set; }
        /// <summary>
        /// 开启显示水牌屏右侧二维码
        /// </summary>
        public static int IsOpenQrCode { get; set; }
        
    }
}
