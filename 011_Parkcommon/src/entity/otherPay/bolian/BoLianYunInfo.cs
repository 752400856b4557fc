using System;
//博联云信息

namespace Park_common.entity.otherPay.bolian
{
    /// <summary>
    /// The attribute has no effect on the static members, which are not instance state and so are
    /// never serialized.
    /// </summary>
    [Serializable]
    public class BoLianYunInfo
    {
        /// <summary>
        /// 商户ID（大商户）
        /// </summary>
        public static string UnionID { get; set; }
        /// <summary>
        /// 商户秘钥（大商户）
        /// </summary>
        public static string UnionSecret { get; set; }
        /// <summary>
        /// 停车场ID(停车场)
        /// </summary>
        public static string ParkID { get; set; }
        /// <summary>
        /// 停车场秘钥(停车场)
        /// </summary>
        public static string ParkSecret { get; set; }
        /// <summary>
        /// 长链接域名
        /// </summary>
        public static string cloud_addr { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public static int cport { get; set; }
        /// <summary>
        /// 短链接域名
        /// </summary>
        public static string bolink_addr { get; set; }
        /// <summary>
        /// 端口
        /// </summary>
        public static int bport { get; set; }
        /// <summary>
        /// 是否是 HTTP图片切取
        /// </summary>
        public static int ImgUrlChecked { get; set; }
        /// <summary>
        /// 开启月租车
        /// </summary>
        public static int IsOpenMonthCar { get; set; }
        /// <summary>
        /// ETC
        /// </summary>
        public static int IsOpenETC { get; set; }
        /// <summary>
        /// 切换域名
        /// </summary>
        public static int YuMing2 { get; set; }
        /// <summary>
        /// 强制脱机勾选
        /// </summary>
        public static int SyncFalse { get; set; }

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
        /// 公匙字符串
        /// </summary>
        public static string public_key { get; set; }
        /// <summary>
        /// 是否登录
        /// </summary>
        public static bool IsLogin { get; set; }
    }
}
