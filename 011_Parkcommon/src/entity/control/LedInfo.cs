using System;

namespace Park_common.entity.control
{
    /// <summary>
    /// LED消息的实体类
    /// </summary>
    [Serializable]
    public class LedInfo
    {
        /// <summary>
        /// 显示的消息1
        /// </summary>
        public string text1 { get; set; }
        /// <summary>
        /// 显示的消息2
        /// </summary>
        public string text2 { get; set; }
        /// <summary>
        /// 显示的消息3
        /// </summary>
        public string text3 { get; set; }
        /// <summary>
        /// 显示的消息4
        /// </summary>
        public string text4 { get; set; }
        /// <summary>
        /// 显示的消息5
        /// </summary>
        public string text5 { get; set; }
        /// <summary>
        /// 显示的消息6
        /// </summary>
        public string text6 { get; set; }
        /// <summary>
        /// 显示的消息7
        /// </summary>
        public string text7 { get; set; }
        /// <summary>
        /// 显示的消息8
        /// </summary>
        public string text8 { get; set; }
        /// <summary>
        /// 安卓板专有Led的字段
        /// </summary>
        public AndroidLCDDetail androidLCDDetail1 { get; set; }
        /// <summary>
        /// Android board detail for line 2.
        /// </summary>
        public AndroidLCDDetail androidLCDDetail2 { get; set; }
        /// <summary>
        /// Android board detail for line 3.
        /// </summary>
        public AndroidLCDDetail androidLCDDetail3 { get; set; }
        /// <summary>
        /// Android board detail for line 4.
        /// </summary>
        public AndroidLCDDetail androidLCDDetail4 { get; set; }
        /// <summary>
        /// Android board detail for line 5.
        /// </summary>
        public AndroidLCDDetail androidLCDDetail5 { get; set; }

        //颜色 0黑色 1红色 2绿色 3黄色
        public string color1 { get; set; }

        /// <summary>
        /// Color of line 2, using the same codes as color1.
        /// </summary>
        public string color2 { get; set; }

        /// <summary>
        /// Color of line 3.
        /// </summary>
        public string color3 { get; set; }

        /// <summary>
        /// Color of line 4.
        /// </summary>
        public string color4 { get; set; }

        /// <summary>
        /// Color of line 5.
        /// </summary>
        public string color5 { get; set; }

        /// <summary>
        /// Color of line 6.
        /// </summary>
        public string color6 { get; set; }

        /// <summary>
        /// Color of line 7.
        /// </summary>
        public string color7 { get; set; }

        /// <summary>
        /// Color of line 8.
        /// </summary>
        public string color8 { get; set; }
        //显示模式 24:00:00 //0. 数字时间  1.单行滚动  2.语音播报模式1  3.语音播报模式2  4.人工输入模式1  5.人工输入模式2  6.人工输入模式3
        public string disMode1 { get; set; }

        /// <summary>
        /// Display mode of line 2, using the same codes as disMode1.
        /// </summary>
        public string disMode2 { get; set; }

        /// <summary>
        /// Display mode of line 3.
        /// </summary>
        public string disMode3 { get; set; }

        /// <summary>
        /// Display mode of line 4.
        /// </summary>
        public string disMode4 { get; set; }

        /// <summary>
        /// Display mode of line 5.
        /// </summary>
        public string disMode5 { get; set; }

        /// <summary>
        /// Display time of line 1. Only five display slots exist, even though there are eight text
        /// lines.
        /// </summary>
        public Int32 showTime1 { get; set; }
        /// <summary>
        /// Display time of line 2.
        /// </summary>
        public Int32 showTime2 { get; set; }
        /// <summary>
        /// Display time of line 3.
        /// </summary>
        public Int32 showTime3 { get; set; }
        /// <summary>
        /// Display time of line 4.
        /// </summary>
        public Int32 showTime4 { get; set; }
        /// <summary>
        /// Display time of line 5.
        /// </summary>
        public Int32 showTime5 { get; set; }

    }
}
