using System;

namespace Park_common.entity.otherPay.zongyun
{
    /// <summary>
    /// 中交云平台信息
    /// </summary>
    [Serializable]
    public class ZongYunInfo
    {
        /// <summary>
        /// 开发者AppID
        /// </summary>
        public static string isv_id { get; set; }
        /// <summary>
        /// 开发者密钥
        /// </summary>
        public static string isv_key { get; set; }
        /// <summary>
        /// 车场ID
        /// </summary>
        public static string parking_id { get; set; }
        /// <summary>
        /// 是否登录
        /// </summary>
        public static Boolean LoginFlag { get; set; }
        /// <summary>
        /// 是否是 HTTP图片切取
        /// </summary>
        public static int ImgUrlChecked { get; set; }

        /// <summary>
        /// 开启显示本体二维码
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
        /// <summary>
        /// 月租主动缴费
        /// </summary>
        public static int IsOpenVIPAutoPay { get; set; }
    }
}
