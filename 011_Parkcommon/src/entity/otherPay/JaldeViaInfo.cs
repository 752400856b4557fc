using System;

namespace Park_common.entity.otherPay
{
    /// <summary>
    /// 平安捷通云平台信息
    /// </summary>
    public class JaldeViaInfo
    {
        /// <summary>
        /// 云服务类型 0：平安捷通 1：平安中交
        /// </summary>
        public static int yunServerType { get; set; }
        /// <summary>
        /// ip地址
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
        public static string parkId { get; set; }
        /// <summary>
        /// 车场名
        /// </summary>
        public static string parkName { get; set; }
        /// <summary>
        /// HttpUrl
        /// </summary>
        public static string HttpUrl { get; set; }
        /// <summary>
        /// 是否是 HTTP图片切取
        /// </summary>
        public static int ImgUrlChecked { get; set; }
        /// <summary>
        /// 是否是第三方图片服务器
        /// </summary>
        public static int ImgUrlByThird { get; set; }
        /// <summary>
        /// 否通知闸机开闸时机
        /// </summary>
        public static int checkOpenGate { get; set; }
        /// <summary>
        /// 云平台接受请求服务器地址
        /// </summary>
        public static string HttpUrl_checkOpenGate { get; set; }

        /// <summary>
        /// 平安捷通云 -  上传临期车辆数据（0.开启 1.关闭）
        /// </summary>
        public static int ParkNetPay_PASUpOtherData { get; set; }
        /// <summary>
        /// 平安捷通云 -  上传月租临期数据（0.开启 1.关闭）
        /// </summary>
        public static int ParkNetPay_PASUpMonthData { get; set; }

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
