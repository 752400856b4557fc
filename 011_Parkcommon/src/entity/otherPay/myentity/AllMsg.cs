using System;

namespace Park_common.entity.otherPay.myentity
{
    /// <summary>
    /// 通用消息
    /// </summary>
    [Serializable]
    public class AllMsg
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
        /// 实体信息
        /// </summary>
        public Object Data { get; set; }
    }
}
