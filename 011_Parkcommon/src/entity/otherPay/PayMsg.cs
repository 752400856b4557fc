using System;

namespace Park_common.entity.otherPay
{
    /// <summary>
    /// Payment notice carried in a message; it has the same envelope fields as FreeMsg, with the
    /// amount held as decimal.
    /// </summary>
    [Serializable]
    public class PayMsg
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 缴费金额
        /// </summary>
        public decimal Money { get; set; }
        /// <summary>
        /// 缴费方式
        /// </summary>
        public int PrePayType { get; set; }
        /// <summary>
        /// 缴费方式描述
        /// </summary>
        public string PrePayTypeStr { get; set; }
        /// <summary>
        /// 通道动作编码
        /// </summary>
        public Int32 Code { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 消息类型
        /// </summary>
        public Int32 MsgType { get; set; }

    }
}
