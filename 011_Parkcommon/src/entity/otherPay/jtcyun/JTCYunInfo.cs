using System;

namespace Park_common.entity.otherPay.jtcyun
{
    /// <summary>
    /// 云平台信息
    /// </summary>
    public class JTCYunInfo
    {
        /// <summary>
        /// ip地址
        /// </summary>
        public static string IPAddress { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public static Int32 Port { get; set; }
        /// <summary>
        /// 商户号
        /// </summary>
        public static string UnionId { get; set; }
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
        public static string parkId { get; set; }
        /// <summary>
        /// 秘钥
        /// </summary>
        public static string Secret { get; set; }
        /// <summary>
        /// Secret used at login, kept separately from Secret.
        /// </summary>
        public static string LoginSecret { get; set; }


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
