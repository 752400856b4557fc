using System;
using System.Collections.Generic;

namespace Park_common.entity.control
{
    /// <summary>
    /// 安卓LCD屏幕字类
    /// </summary>
    [Serializable]
    public class AndroidLCDDetail
    {
        /// <summary>
        /// 需要显示的消息号
        /// </summary>
        public List<int> msgNumbers { get; set; }
        /// <summary>
        /// 文字
        /// </summary>
        public string text { get; set; }
    }
}
