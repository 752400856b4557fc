using System;

namespace Park_common.entity.otherPay.rryb
{
    /// <summary>
    /// 人人盈宝云平台
    /// </summary>
    public class rrybYunInfo
    {
        /// <summary>
        /// IP地址
        /// </summary>
        public static string IPAddress { get; set; }
        /// <summary>
        /// 端口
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
        /// 车场ID
        /// </summary>
        public static int parkId { get; set; }
        /// <summary>
        /// 车场名
        /// </summary>
        public static string parkName { get; set; }
        /// <summary>
        /// 是否登录
        /// </summary>
        public static bool IsLogin;
        /// <summary>
        /// 服务器地址
        /// </summary>
        public static string serverOnlineUrl { get; set; }
    }
}
