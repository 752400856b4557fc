using System.Runtime.InteropServices;

namespace Park_cameraSDK.ValvaRio
{
    // 车牌识别结果结构体（ICE_VDC_PICTRUE_INFO_S.stPlateInfo）
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct ICE_VLPR_OUTPUT_S
    {
        // 车牌位置
        public ICE_RECT_S stPlateRect;
    }

    // 车辆品牌结果结构体（ICE_VDC_PICTRUE_INFO_S.pstVbrResult 所指）
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct ICE_VBR_RESULT_S
    {
        /// ICE_CHAR[64]
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szLogName;
    }
}
