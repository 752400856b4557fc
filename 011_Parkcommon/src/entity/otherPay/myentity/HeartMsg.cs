using System;

namespace Park_common.entity.otherPay.myentity
{
    /// <summary>
    /// 心跳
    /// </summary>
    [Serializable]
    public class HeartMsg
    {
        /// <summary>
        /// 消息类型
        /// </summary>
        public Int32 MsgType { get; set; }
        /// <summary>
        /// 概要
        /// </summary>
        public Int32 Code { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Current time carried in the heartbeat as a string, not as a DateTime, so it is passed
        /// along as text.
        /// </summary>
        public string CurrTime { get; set; }
    }
}
