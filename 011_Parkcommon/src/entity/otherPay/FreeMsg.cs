using System;

namespace Park_common.entity.otherPay
{
    /// <summary>
    /// Discount notice carried in a message; it shares the Code, Message and MsgType envelope
    /// fields used by PayMsg and AllMsg.
    /// </summary>
    [Serializable]
    public class FreeMsg
    {
        /// <summary>
        /// 车牌号
        /// </summary>
        public string PlateNumber { get; set; }
        /// <summary>
        /// 优惠方式
        /// </summary>
        public int FreeType { get; set; }
        /// <summary>
        /// 优惠方式描述
        /// </summary>
        public string FreeTypeStr { get; set; }
        /// <summary>
        /// 面额
        /// </summary>
        public string freeValue { get; set; }
        /// <summary>
        /// 概要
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
