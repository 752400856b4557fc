using System;

namespace Park_common.entity.otherPay.bayshuncyun
{
    /// <summary>
    /// 八益舜城云平台信息
    /// </summary>
    public class BSYunInfo
    {
        /// <summary>
        /// QR code content for this platform, shared process-wide like the other static members.
        /// </summary>
        public static string qrCode { get; set; }
        /// <summary>
        /// IP地址
        /// </summary>
        public static string IPAddress { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public static Int32 Port { get; set; }
        /// <summary>
        /// 分配道appId
        /// </summary>
        public static string AppId { get; set; }
        /// <summary>
        ///  用户名
        /// </summary>
        public static string userName { get; set; }
        /// <summary>
        /// 密码
        /// </summary>
        public static string password { get; set;}
        /// <summary>
        /// 停车场id
        /// </summary>
        public static string parkId { get; set; }

        /// <summary>
        /// Topic name the platform messages use.
        /// </summary>
        public static string Topic { get; set; }
        /// <summary>
        /// 停车场名
        /// </summary>
        public static string parkName { get; set; }
        /// <summary>
        /// 秘钥
        /// </summary>
        public static string Secret { get; set; }

        /// <summary>
        /// HTTP的URL链接
        /// </summary>
        public static string HttpUrl { get; set; }


        /// <summary>
        /// 开启月租车
        /// </summary>
        public static int IsOpenMonthCar { get; set; }
        /// <summary>
        /// 开启显示本体二维码
        /// </summary>
        public static int IsOpenQrCode { get; set; }
        /// <summary>
        /// 开启显示端口二维码
        /// </summary>
        public static int IsOpenDongQrCode { get; set; }
        /// <summary>
        /// 开启条码
        /// </summary>
        public static int IsOpenBarCode { get; set; }
        /// <summary>
        /// 开启主动缴费
        /// </summary>
        public static int IsOpenAutoPay { get; set; }

        /// <summary>
        /// 是否登录
        /// </summary>
        public static bool IsLogin { get; set; }
    }
}
