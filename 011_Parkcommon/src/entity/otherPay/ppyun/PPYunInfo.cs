using System;

namespace Park_common.entity.otherPay.ppyun
{
    /// <summary>
    /// 默那克云平台信息
    /// </summary>
    [Serializable]
    public class PPYunInfo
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
        /// 部署类型
        /// </summary>
        public static string InstanceType { get; set; }
        /// <summary>
        /// 停车场ID
        /// </summary>
        public static string ParkID { get; set; }
        /// <summary>
        /// 停车场秘钥
        /// </summary>
        public static string AppSecret { get; set; }
        /// <summary>
        /// 停车场请求云平台基准地址
        /// </summary>
        public static string BaseUrl { get; set; }
        /// <summary>
        /// 是否是 HTTP图片切取
        /// </summary>
        public static int ImgUrlChecked { get; set; }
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
        /// 开启月租车主动缴费
        /// </summary>
        public static int IsOpenVIPAutoPay { get; set; }
        // 检测是否提供二维码
        /// <summary>
        /// 二维码秘钥
        /// </summary>
        public static String QrCodeSecret { get; set; }
        /// <summary>
        /// 二维码URL
        /// </summary>
        public static string QrCodeUrl { get; set; }
        /// <summary>
        /// PC版中转服务器当前是否建立了连接
        /// </summary>
        public static bool CheckTCP { get; set; }
        /// <summary>
        /// Month-car switch, an int flag like the other IsOpen settings.
        /// </summary>
        public static int IsOpenMonthCar { get; set; }
    }
}
