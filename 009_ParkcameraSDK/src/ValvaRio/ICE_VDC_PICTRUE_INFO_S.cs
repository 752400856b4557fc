using System.Runtime.InteropServices;

namespace Park_cameraSDK.ValvaRio
{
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
}
