/*
 * Declares two structures laid out field by field as native memory for interop with a native
 * camera library. Both are sequential with 4-byte packing, so field order, sizes and packing must
 * match the native side exactly. CDevBasicInfo holds device identity and version text as inline
 * ANSI character arrays. CImageInfo describes one image whose bytes stay in unmanaged memory, and
 * the HVAPI_CALLBACK_RESULT delegate receives one by value for each image slot.
 */
using System;
using System.Runtime.InteropServices;

namespace Park_cameraSDK.GalvoZa
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct CDevBasicInfo
    {
        /// <summary>
        /// ByValTStr embeds a fixed ANSI array inline rather than a pointer, and the marshaler
        /// truncates longer strings so they fit with a terminating null.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szIP;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)] 
        public string szMask;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szGateway;
        /// <summary>
        /// From here on every array is 128 bytes: 3 × 64 + 15 × 128 gives a 2112-byte structure.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string szMac;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szModelVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szSN;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szWorkMode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szDevType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szDevVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szMode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szRemark;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szBackupVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szFPGAVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szKernelVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szUbootVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szUBLVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szFirmwareVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] 
        public string szNetPackageVersion;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 4)]
    public struct CImageInfo
    {
        [MarshalAs(UnmanagedType.U4)]public UInt32  wSize;
        [MarshalAs (UnmanagedType.U4)]public UInt32 wImgType;
        [MarshalAs (UnmanagedType.U4)]public UInt32 wWidth;
        [MarshalAs (UnmanagedType.U4)]public UInt32 wHeight;
        /// <summary>
        /// Read the image with Marshal.Copy over dwDataLen bytes. Pointer size follows process
        /// bitness, so the struct is 36 bytes in a 32-bit process and 40 bytes in a 64-bit one.
        /// </summary>
        public IntPtr pbData;
        [MarshalAs (UnmanagedType.U4)]public UInt32 dwDataLen;
        /// <summary>
        /// Pack = 4 aligns this UInt64 on 4 bytes, putting it at offset 24 on 32-bit and 28 on
        /// 64-bit.
        /// </summary>
        [MarshalAs (UnmanagedType.U8)]public UInt64 dw64TimeMS;
        [MarshalAs (UnmanagedType.U4)]public UInt32 fHasData;
    }
}
