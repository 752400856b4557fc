/*
 * Sends text to a networked LED screen through the bxdualsdk native wrapper. init and uninit wrap
 * the SDK's own initialise and release calls, and clear deletes dynamic areas on one screen. Each
 * send method fills an area header and a page header, copies a GBK-encoded font name and text into
 * unmanaged memory, and adds them as a dynamic area at led.ip and led.port. The layout is a
 * 16-pixel title strip at the top, with 16-pixel rows beneath it: sendLedByRowTit draws a
 * titWidth-wide label column and sendLedByRow draws the values to its right. Exceptions are
 * swallowed, so callers see only the returned status.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


namespace Park_cameraSDK.bxSDK
{
    public class bxdualLED
    {
        /// <summary>
        /// Caller-supplied screen description; the send methods here read only Width, ip and port.
        /// </summary>
        public class LEDINFO
        {
            public ushort Width;

            public ushort Height;

            public String ip;

            public ushort port;

            public string title;

            public int showTitle;

            public int rowCount;

            public int deviceType;
        }
        /// <summary>
        /// Pixel width of the left label column: sendLedByRowTit uses it as the area width, and
        /// sendLedByRow uses it as the X offset and subtracts it from Width, so a 192-wide screen
        /// gets values at x=80 with width 112.
        /// </summary>
        public const int titWidth = 80;
        /// <summary>
        /// Shared origin of the top title strip; AreaX also places the label column in
        /// sendLedByRowTit, while row Y positions are computed from the row index and ignore AreaY.
        /// </summary>
        public static ushort AreaX = 0;
        public static ushort AreaY = 0;

        public static void init()
        {
            bxdualsdk.bxDual_InitSdk();
        }

        public static void uninit()
        {
            bxdualsdk.bxDual_ReleaseSdk();
        }

        /// <summary>
        /// Deletes dynamic areas by passing 0xff as the area argument; any failure is swallowed and
        /// nothing is returned, so the caller cannot tell whether the clear took effect.
        /// </summary>
        public static void clear(string ipS,ushort port)
        {
            try
            {
                // The SDK takes the IP as a byte array; if the runtime cannot supply the GBK
                // encoding, the exception lands in the empty catch.
                byte[] ip = System.Text.Encoding.GetEncoding("GBK").GetBytes(ipS);

                bxdualsdk.bxDual_dynamicArea_DelArea_6G(ip,port, 0xff);
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// 按顶部标题发送
        /// </summary>
        /// <param name="led"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static int sendLedByTop(LEDINFO led, String title)
        {
            // Uses area id 0 (dealType) for a full-width strip 16 pixels high, so resending
            // replaces the same title area; returns the SDK status, or -1 on any exception.
            try
            {
                byte[] ip = System.Text.Encoding.GetEncoding("GBK").GetBytes(led.ip);

                byte dealType = 0;
                bxdualsdk.EQareaHeader_G6 stArea;
                bxdualsdk.EQpageHeader_G6 stPage;

                //区域坐标及宽高
                stArea.AreaType = 16;//	区域类型dynamicSDK.h
                stArea.AreaX = AreaX;//	区域起始X坐标（左上为原点）
                stArea.AreaY = AreaY;//	区域起始Y坐标（左上为原点）
                stArea.AreaWidth = led.Width;//	区域宽度
                stArea.AreaHeight = 16;//	区域高度
                stArea.BackGroundFlag = 0; //	背景标志(0：不锁背景  1：锁背景） 
                stArea.Transparency = 101; //透明度 
                stArea.AreaEqual = 0;//区域等级 
                stArea.stSoundData = new bxdualsdk.EQSound_6G();

                stPage.PageStyle = 0;//	页面样式 对应界面上策略的定义--2011-11-16
                stPage.DisplayMode = 1;//	显示模式  对应页面里的显示效果  1 立即显示 eIMMEDIATE
                stPage.ClearMode = 1; //	清屏模式     1 清屏  0 不清屏
                stPage.Speed = 5; //	速   度     值越大,速度越快; 单位:cm/s
                stPage.StayTime = 0;//	停留时间
                stPage.RepeatTime = 1;//	重复次数
                stPage.ValidLen = 0; //	数据有效长度
                stPage.CartoonFrameRate = 0;//	动画播放速度     动画显示时有效
                stPage.BackNotValidFlag = 0;// 背景锁定属性     是否以黑色背景清除方式更新背景（先清除再写入，根据情况来定）为了让遗留显示部分能够显示出来
                stPage.arrMode = bxdualsdk.E_arrMode.eSINGLELINE;//排列方式 
                stPage.fontSize = 15; //字体大小
                stPage.color = 1; //字体颜色
                stPage.fontBold = 1;//字体粗体 //0- 不加粗 1- 自动判断 2- 强制加粗
                stPage.fontItalic = 0;//字体斜体
                stPage.tdirection = bxdualsdk.E_txtDirection.pNORMAL;//字体方向
                stPage.txtSpace = 2;//字间距
                stPage.Valign = 2;//垂直对齐
                stPage.Halign = 2;//水平对齐

                // The font name is copied into unmanaged memory without a terminator, while the
                // text below gets an explicit "\0" so the native side receives a C string.
                byte[] str = System.Text.Encoding.GetEncoding("GBK").GetBytes("宋体");
                IntPtr font = Marshal.AllocHGlobal(str.Length);
                Marshal.Copy(str, 0, font, str.Length);

                byte[] newTitle = System.Text.Encoding.GetEncoding("GBK").GetBytes(title + "\0");
                IntPtr txt = Marshal.AllocHGlobal(newTitle.Length);
                Marshal.Copy(newTitle, 0, txt, newTitle.Length);

                int status = bxdualsdk.bxDual_dynamicArea_AddAreaTxtDetails_6G(ip, led.port, bxdualsdk.E_ScreenColor_G56.eSCREEN_COLOR_THREE, dealType, ref stArea, ref stPage, font, txt);
                // Both buffers are freed right after the native call returns, so the SDK must not
                // keep these pointers beyond the call.
                Marshal.FreeHGlobal(font);
                Marshal.FreeHGlobal(txt);

                return status;
            }
            catch (Exception ex)
            {
                return -1;
            }

        }

        /// <summary>
        /// 按行发送
        /// </summary>
        /// <param name="led"></param>
        /// <param name="texts"></param>
        /// <param name="textColorList"></param>
        /// <returns></returns>
        public static int sendLedByRow(LEDINFO led, List<string> texts,List<string> textColorList)
        {
            // Stays -1 when texts is empty, because the loop never runs; otherwise it holds only
            // the last row's status, since each iteration overwrites earlier results.
            int status = -1;
            try
            {
                byte[] ip = System.Text.Encoding.GetEncoding("GBK").GetBytes(led.ip);
 
                for (int i = 0; i < texts.Count; i++)
                {
                    // Null or empty rows become a single space so every row still gets an area
                    // with text; this edits the caller's list in place.
                    if (string.IsNullOrEmpty(texts[i]))
                    {
                        texts[i] = " ";
                    }

                    // Value areas use ids 1..n. The byte cast wraps after 255, so row index 255
                    // would get id 0, the title's id.
                    byte areaCnt = (byte)(i + 1);
                    
                    bxdualsdk.EQareaHeader_G6 stArea;
                    bxdualsdk.EQpageHeader_G6 stPage;

                    //区域坐标及宽高
                    stArea.AreaType = 16;//	区域类型dynamicSDK.h
                    stArea.AreaX = titWidth;//	区域起始X坐标（左上为原点）
                    // Row i sits one strip below the title: i=0 gives y=16 and i=2 gives y=48.
                    // Parsing the concatenated string acts as a checked conversion, so a value
                    // above 65535 throws and is caught.
                    stArea.AreaY = UInt16.Parse("" + (16*(i+1)));//	区域起始Y坐标（左上为原点）
                    // If led.Width is below titWidth the difference is negative, Parse throws
                    // OverflowException, and the method returns the status reached so far (-1 when
                    // it fails on the first row).
                    stArea.AreaWidth = UInt16.Parse("" + (led.Width - titWidth));//	区域宽度
                    stArea.AreaHeight = 16;//	区域高度
                    stArea.BackGroundFlag = 0; //	背景标志(0：不锁背景  1：锁背景） 
                    stArea.Transparency = 101; //透明度 
                    stArea.AreaEqual = 0;//区域等级 
                    stArea.stSoundData = new bxdualsdk.EQSound_6G();

                    stPage.PageStyle = 0;//	页面样式 对应界面上策略的定义--2011-11-16
                    stPage.DisplayMode = 1;//	显示模式  对应页面里的显示效果  1 立即显示 eIMMEDIATE
                    // Text longer than 6 units switches to mode 4. For example, "京A12345" counts 1
                    // + 6×0.5 = 4 and shows at once, six Chinese characters count exactly 6 and
                    // still show at once, and seven count 7 and scroll.
                    if (CalculateLength(texts[i]) > 6)
                    {
                        stPage.DisplayMode = 4;//向上连续滚动
                    }
                    stPage.ClearMode = 1; //	清屏模式     1 清屏  0 不清屏
                    stPage.Speed = 15; //	速   度     值越大,速度越快; 单位:cm/s
                    stPage.StayTime = 1;//	停留时间
                    stPage.RepeatTime = 1;//	重复次数
                    stPage.ValidLen = 0; //	数据有效长度
                    stPage.CartoonFrameRate = 0;//	动画播放速度     动画显示时有效
                    stPage.BackNotValidFlag = 0;// 背景锁定属性     是否以黑色背景清除方式更新背景（先清除再写入，根据情况来定）为了让遗留显示部分能够显示出来
                    stPage.arrMode = bxdualsdk.E_arrMode.eSINGLELINE;//排列方式 
                    stPage.fontSize = 13; //字体大小
                    // textColorList is indexed in step with texts and must have at least as many
                    // entries; a shorter list throws on the missing index, and the loop stops with
                    // the previous row's status. Unknown or null names fall to the default colour
                    // 1, the same as red.
                    switch (textColorList[i])
                    {
                        case "红色":
                            stPage.color = 1; //字体颜色
                            break;
                        case "绿色":
                            stPage.color = 2; //字体颜色
                            break;
                        case "蓝色":
                            stPage.color = 4; //字体颜色
                            break;
                        case "黄色":
                            stPage.color = 3; //字体颜色
                            break;
                        case "白色":
                            stPage.color = 7; //字体颜色
                            break;
                        case "青色":
                            stPage.color = 6; //字体颜色
                            break;
                        case "紫色":
                            stPage.color = 5; //字体颜色
                            break;
                        default:
                            stPage.color = 1; //字体颜色
                            break;
                    }
                 
                    stPage.fontBold = 0;//字体粗体 //0- 不加粗 1- 自动判断 2- 强制加粗
                    stPage.fontItalic = 0;//字体斜体
                    stPage.tdirection = bxdualsdk.E_txtDirection.pNORMAL;//字体方向
                    stPage.txtSpace = 2;//字间距
                    stPage.Valign = 1;//垂直对齐
                    stPage.Halign = 2;//水平对齐

                    byte[] str = System.Text.Encoding.GetEncoding("GBK").GetBytes("宋体");
                    IntPtr font = Marshal.AllocHGlobal(str.Length);
                    Marshal.Copy(str, 0, font, str.Length);

                    byte[] newTitle = System.Text.Encoding.GetEncoding("GBK").GetBytes(texts[i] + "\0");
                    IntPtr txt = Marshal.AllocHGlobal(newTitle.Length);
                    Marshal.Copy(newTitle, 0, txt, newTitle.Length);

                    status = bxdualsdk.bxDual_dynamicArea_AddAreaTxtDetails_6G(ip, led.port, bxdualsdk.E_ScreenColor_G56.eSCREEN_COLOR_THREE, areaCnt, ref stArea, ref stPage, font, txt);
                    Marshal.FreeHGlobal(font);
                    Marshal.FreeHGlobal(txt);

                    // Logs each row's status because only the last one is returned.
                    Console.WriteLine("发送文本:"+status);
                }

                return status;
            }
            catch (Exception ex)
            {

            }
            return status;
        }

        /// <summary>
        /// 按行发送
        /// </summary>
        /// <param name="led"></param>
        /// <param name="texts"></param>
        /// <param name="textColorList"></param>
        /// <returns></returns>
        public static int sendLedByRowTit(LEDINFO led, List<string> texts, List<string> textColorList)
        {
            int status = -1;
            try
            {
                byte[] ip = System.Text.Encoding.GetEncoding("GBK").GetBytes(led.ip);
 
                for (int i = 0; i < texts.Count; i++)
                {
                    // Label areas use ids i+21, so they stay apart from the value ids 1..n only
                    // while there are at most 20 rows; at 21 rows, value row 21 and label row 1
                    // share id 21.
                    byte areaCnt = (byte)(i + 1 + 20);
                    
                    bxdualsdk.EQareaHeader_G6 stArea;
                    bxdualsdk.EQpageHeader_G6 stPage;

                    //区域坐标及宽高
                    stArea.AreaType = 16;//	区域类型dynamicSDK.h
                    // The label column starts at AreaX while sendLedByRow places values at a fixed
                    // titWidth, so the two columns meet edge to edge only when AreaX is 0.
                    stArea.AreaX = AreaX;//	区域起始X坐标（左上为原点）
                    stArea.AreaY = UInt16.Parse("" + (16 * (i + 1)));//	区域起始Y坐标（左上为原点）
                    stArea.AreaWidth = titWidth;//	区域宽度
                    stArea.AreaHeight = 16;//	区域高度
                    stArea.BackGroundFlag = 0; //	背景标志(0：不锁背景  1：锁背景） 
                    stArea.Transparency = 101; //透明度 
                    stArea.AreaEqual = 0;//区域等级 
                    stArea.stSoundData = new bxdualsdk.EQSound_6G();

                    stPage.PageStyle = 0;//	页面样式 对应界面上策略的定义--2011-11-16
                    stPage.DisplayMode = 1;//	显示模式  对应页面里的显示效果  1 立即显示 eIMMEDIATE
                    stPage.ClearMode = 1; //	清屏模式     1 清屏  0 不清屏
                    stPage.Speed = 5; //	速   度     值越大,速度越快; 单位:cm/s
                    stPage.StayTime = 0;//	停留时间
                    stPage.RepeatTime = 1;//	重复次数
                    stPage.ValidLen = 0; //	数据有效长度
                    stPage.CartoonFrameRate = 0;//	动画播放速度     动画显示时有效
                    stPage.BackNotValidFlag = 0;// 背景锁定属性     是否以黑色背景清除方式更新背景（先清除再写入，根据情况来定）为了让遗留显示部分能够显示出来
                    stPage.arrMode = bxdualsdk.E_arrMode.eSINGLELINE;//排列方式 
                    stPage.fontSize = 13; //字体大小
                    switch (textColorList[i])
                    {
                        case "红色":
                            stPage.color = 1; //字体颜色
                            break;
                        case "绿色":
                            stPage.color = 2; //字体颜色
                            break;
                        case "蓝色":
                            stPage.color = 4; //字体颜色
                            break;
                        case "黄色":
                            stPage.color = 3; //字体颜色
                            break;
                        case "白色":
                            stPage.color = 7; //字体颜色
                            break;
                        case "青色":
                            stPage.color = 6; //字体颜色
                            break;
                        case "紫色":
                            stPage.color = 5; //字体颜色
                            break;
                        default:
                            stPage.color = 1; //字体颜色
                            break;
                    }
                 
                    stPage.fontBold = 0;//字体粗体 //0- 不加粗 1- 自动判断 2- 强制加粗
                    stPage.fontItalic = 0;//字体斜体
                    stPage.tdirection = bxdualsdk.E_txtDirection.pNORMAL;//字体方向
                    stPage.txtSpace = 2;//字间距
                    stPage.Valign = 1;//垂直对齐
                    stPage.Halign = 2;//水平对齐

                    byte[] str = System.Text.Encoding.GetEncoding("GBK").GetBytes("宋体");
                    IntPtr font = Marshal.AllocHGlobal(str.Length);
                    Marshal.Copy(str, 0, font, str.Length);

                    // Unlike sendLedByRow, empty text is not replaced here; a null entry
                    // concatenates to just "\0", so an empty string is sent.
                    byte[] newTitle = System.Text.Encoding.GetEncoding("GBK").GetBytes(texts[i] + "\0");
                    IntPtr txt = Marshal.AllocHGlobal(newTitle.Length);
                    Marshal.Copy(newTitle, 0, txt, newTitle.Length);

                    // The same row-by-row status handling as sendLedByRow applies: earlier
                    // failures are overwritten and only logged.
                    status = bxdualsdk.bxDual_dynamicArea_AddAreaTxtDetails_6G(ip, led.port, bxdualsdk.E_ScreenColor_G56.eSCREEN_COLOR_THREE, areaCnt, ref stArea, ref stPage, font, txt);
                    Marshal.FreeHGlobal(font);
                    Marshal.FreeHGlobal(txt);

                    Console.WriteLine("发送文本:" + status);
                }

                return status;
            }
            catch (Exception ex)
            {

            }
            return status;
        }


        /**
        * 计算字符串长度 中文：1 英文下划线：0.5
        * Length()方法属于不可变类，要改变它无法对之进行操作
        * 处理结论：只是统计并无其他实际意义
        *
        *@param str 字符
        * @return double
        */
        private static double CalculateLength(string str)
        {
            // Display-width estimate used only to choose between immediate display and scrolling
            // in sendLedByRow.
            double lengthTotal = 0;
            try
            {
                string strTemp = str;
                for (int i = 0; i < strTemp.Length; i++)
                {
                    char charTemp = strTemp[i];
                    // Characters in the CJK Unified Ideographs block count 1 each and are checked
                    // before IsLetter, which would also accept them. Other letters and digits
                    // count 0.5, and spaces and punctuation count 0, so "粤B 1234" gives 1 + 5×0.5
                    // = 3.5.
                    if (charTemp >= 0x4E00 && charTemp <= 0x9fff)
                    {
                        lengthTotal++;
                    }
                    else if (Char.IsDigit(charTemp) || Char.IsLetter(charTemp))
                    {
                        lengthTotal += 0.5;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            // A null string throws on Length inside the try, and the catch leaves the result at 0.
            return lengthTotal;
        }
    }
}
