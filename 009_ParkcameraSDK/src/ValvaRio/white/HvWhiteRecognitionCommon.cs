/*
 * Declares native-layout structures for a plate-recognition library: a two-point rectangle, an
 * image record embedding a plate result, and a black/whitelist matching parameter block. All use
 * sequential layout with 4-byte packing, so managed field order and sizes must match the native
 * definitions exactly.
 */
using System;
using System.Runtime.InteropServices;

namespace Park_cameraSDK.ValvaRio
{
    //=================公共==========================
    // 两点矩形定义
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct ICE_RECT_S
    {
        /// <summary>
        /// Four signed 16-bit edges give an 8-byte struct with no padding, with coordinates limited
        /// to -32768 to 32767.
        /// </summary>
        public short s16Left;
        public short s16Top;
        public short s16Right;
        public short s16Bottom;
    }

    // 图像信息结构体
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct ICE_VDC_PICTRUE_INFO_S
    {
        /// ICE_CHAR[128]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string cFileName;

        /// ICE_CHAR*
        public System.IntPtr pstVbrResult;

        /// ICE_CHAR[232]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 232)]
        public string data;

        /// ICE_VLPR_OUTPUT_S
        public ICE_VLPR_OUTPUT_S stPlateInfo;
        /// ICE_CHAR[12]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
        public string data2;
    }

    /// <summary>
    /// Ten ints (40 bytes) plus a 92-byte reserved array make the block 132 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct WhiteList_Param
    {

        public int mode;// 0表示黑名单对白名单白名单对黑名单都有效；1表示白名单对黑名单，黑名单对白名单都无效；2表示黑名单只对黑名单有效，对白名单无效；3表示白名单只对白名单有效，对黑名单无效
        public int match;// 0表示白名单只对白名单精确匹配，不支持模糊匹配；1表示白名单只对白名单模糊匹配，可通过设置allow_unmatch_chars_cnt参数和ignoreHZ_flag参数两个参数实现，3表示白名单只对白名单精确匹配，不支模糊匹配，且忽略汉字；
        public int black_mode;// 0表示黑名单对白名单有效；1表示黑名单对白名单无效；2表示临牌只对临牌有效
        public int black_match;// 0表示黑名单只对黑名单精确匹配，不支持模糊匹配；1表示黑名单只对黑名单精确匹配，不支持模糊匹配,支持“挂证逃费”车牌；2表示黑名单只对黑名单模糊匹配，可通过设置allow_unmatch_chars_cnt参数和ignoreHZ_flag参数两个参数实现,支持“挂证逃费”车牌
        public int temp_mode;// 0表示临牌对白名单无效；1表示临牌对白名单有效
        /// <summary>
        /// Per the match and black_match notes, this and allow_unmatch_chars_cnt only matter when
        /// fuzzy matching is selected.
        /// </summary>
        public int ignoreHZ_flag;
        public int allow_unmatch_chars_cnt;
        public int new_version;// 0旧版本，1新版本
        public int Jing_mode;// 0和黄牌车对白名单有效，1和黄牌车对白名单无效
        public int Army_mode;// 0和武警和军警车对白名单有效，1和武警和军警车不对白名单无效
                             [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 92)]
        public string reserved;// 保留字段
    };
}
