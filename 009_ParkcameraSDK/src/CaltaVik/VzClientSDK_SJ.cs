/*
 * Binds a native licence plate recognition library through P/Invoke. The static constructor first
 * appends the application's SDK\TALMEVEL folder to PATH and preloads VzLPRSDK.dll from there. The
 * extern declarations then call into that library, using the structs and enums above as marshalled
 * layouts. VzLPRClient_OpenEx returns an int that the per-device calls take as their handle.
 * Delegates registered through the SetXxxCallBack and SerialStart imports let the native side push
 * notifications, plate results with images, and serial data. Load failures are only logged, so a
 * missing library first shows up as an exception on the first extern call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Park_common.logs;

namespace Park_cameraSDK.CaltaVik
{
    public class VzClientSDK_SJ
    {
        // === 通用通知类型
        public enum VZ_LPRC_COMMON_NOTIFY : int
        {
            /// <summary>
            /// Backed by int so each value has the same 4-byte width as the enum argument the
            /// native notify callback receives.
            /// </summary>
            VZ_LPRC_NO_ERR = 0,
            VZ_LPRC_ACCESS_DENIED = 1,
            VZ_LPRC_NETWORK_ERR = 2,
            VZ_LPRC_ONLINE = 3,
            VZ_LPRC_OFFLINE = 4,
            /// <summary>
            /// Values jump from 4 to 100, so the set is not contiguous; test against named members
            /// rather than treating the value as an index.
            /// </summary>
            VZ_LPRC_IO_INPUT = 100,
        }

        // === 车牌识别相关结构体 ===
        [StructLayout(LayoutKind.Sequential)]
        public struct TH_RECT
        {
            /// <summary>
            /// The four ints give a 16-byte block with sequential layout; the fields are private,
            /// so managed code carries this rectangle inside results without reading its edges.
            /// </summary>
            int left, top, right, bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct CarBrand
        {
            public byte brand;
            public byte type;
            public ushort year;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct TH_PlateResult
        {
            /// <summary>
            /// Field order and sizes must match the native result struct exactly; adding, removing
            /// or reordering a field shifts every later offset. ByValTStr strings are inline fixed
            /// ANSI buffers (no CharSet is set), so license keeps at most 15 characters plus the
            /// terminator.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string license;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 8)]
            public string color;
            public int nColor, nType, nConfidence, nBright, nDirection;
            public TH_RECT rcLocation;
            public int nTime;
            /// <summary>
            /// VZ_TIMEVAL has no StructLayout attribute, but C# structs are sequential by default,
            /// so it embeds here as two consecutive uints.
            /// </summary>
            public VZ_TIMEVAL tvPTS;
            public uint uBitsTrigType;
            public byte nCarBright, nCarColor;
            /// <summary>
            /// Kept as a field so that uId after it stays at its native offset.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
            public string reserved0;
            public uint uId;
            public VzBDTime struBDTime;
            public byte nIsEncrypt, nPlateTrueWidth, nPlateDistance, nIsFakePlate;
            public TH_RECT car_location;
            public CarBrand car_brand;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string featureCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 24)]
            public string reserved1;
        }

        public struct VZ_TIMEVAL
        {
            public uint uTVSec, uTVUSec;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct VZ_LPRC_IMAGE_INFO
        {
            public uint uWidth;
            public uint uHeight;
            public uint uPitch;
            public uint uPixFmt;
            /// <summary>
            /// pBuffer is an unmanaged address, so pixel data must be copied out, for example with
            /// Marshal.Copy, rather than read as a managed array.
            /// </summary>
            public IntPtr pBuffer;
        }

        public enum VZ_LPRC_RESULT_TYPE : int
        {
            VZ_LPRC_RESULT_REALTIME = 0,
            VZ_LPRC_RESULT_STABLE = 1,
            VZ_LPRC_RESULT_FORCE_TRIGGER = 2,
            VZ_LPRC_RESULT_IO_TRIGGER = 3,
            VZ_LPRC_RESULT_VLOOP_TRIGGER = 4,
            VZ_LPRC_RESULT_MULTI_TRIGGER = 5,
            /// <summary>
            /// Its value 6 matches the number of kinds numbered 0 through 5 above.
            /// </summary>
            VZ_LPRC_RESULT_TYPE_NUM = 6,
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct VZ_TM_DAY
        {
            public short nHour, nMin, nSec, reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct VZ_TM_WEEK_DAY
        {
            /// <summary>
            /// Seven day flags plus the reserved byte make an 8-byte block.
            /// </summary>
            public byte bSun, bMon, bTue, bWed, bThur, bFri, bSat, reserved;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct VZ_TM_WEEK_SEGMENT
        {
            public uint uEnable;
            public VZ_TM_WEEK_DAY struDaySelect;
            public VZ_TM_DAY struDayTimeStart;
            public VZ_TM_DAY struDayTimeEnd;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct VZ_TM_PERIOD_OR_RANGE
        {
            public uint uEnable;
            /// <summary>
            /// ByValArray embeds exactly 8 segments inline; when this struct goes to native code,
            /// the managed array must have 8 elements or marshalling throws.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.Struct)]
            public VZ_TM_WEEK_SEGMENT[] struWeekSeg;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct VZ_TM
        {
            public short nYear, nMonth, nMDay, nHour, nMin, nSec;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct VZ_LPR_WLIST_VEHICLE
        {
            public uint uVehicleID;
            /// <summary>
            /// strPlateID and strCode are inline 32-char ANSI buffers, so at most 31 characters
            /// survive marshalling.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string strPlateID;
            public uint uCustomerID;
            /// <summary>
            /// Each uint flag takes 4 bytes, matching int-sized native fields; changing the type to
            /// bool or byte would shift the layout.
            /// </summary>
            public uint bEnable, bEnableTMEnable, bEnableTMOverdule;
            public VZ_TM struTMEnable, struTMOverdule;
            public uint bUsingTimeSeg;
            public VZ_TM_PERIOD_OR_RANGE struTimeSegOrRange;
            public uint bAlarm, iColor, iPlateType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string strCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string strComment;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct VZ_LPR_WLIST_ROW
        {
            /// <summary>
            /// Holds raw addresses only. The caller allocates the customer and vehicle structs in
            /// unmanaged memory, for example with Marshal.AllocHGlobal and StructureToPtr, keeps
            /// them valid through the import call, and frees them afterwards.
            /// </summary>
            public IntPtr pCustomer;
            public IntPtr pVehicle;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct VZ_LPR_WLIST_IMPORT_RESULT
        {
            public int ret;
            public int error_code;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct VzBDTime
        {
            public byte bdt_sec, bdt_min, bdt_hour, bdt_mday, bdt_mon;
            /// <summary>
            /// res1 and res2 must marshal as 3 and 4 bytes: 5 leading bytes plus 3 put bdt_year at
            /// offset 8, and the 4 trailing bytes bring the size to 16.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)] public byte[] res1;
            public uint bdt_year;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] res2;
        }

        #region [DLL 送加载处理]

        /// <summary>
        /// Appends the given directories after the current PATH, joined with the platform
        /// separator, and writes the result back for this process only. Example on Windows: PATH
        /// C:\a with paths [D:\b] gives C:\a;D:\b. If PATH is unset, the result starts with a
        /// separator. Appended entries come last, so directories already on PATH are searched
        /// first.
        /// </summary>
        internal static void AddEnvironmentPaths(IEnumerable<string> paths)
        {
            var path = new[] { Environment.GetEnvironmentVariable("PATH") ?? string.Empty };
            string newPath = string.Join(Path.PathSeparator.ToString(), path.Concat(paths));
            Environment.SetEnvironmentVariable("PATH", newPath);
        }

        /// <summary>
        /// Runs once, before the first use of any static member of this class, so the library load
        /// below happens before any extern declared here is called.
        /// </summary>
        static VzClientSDK_SJ()
        {
            // 设置DLL搜索路径（指向SDK\ZSSJ子目录）
            var dllDir = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SDK", "TALMEVEL"));
            // PATH is extended first so that DLLs the SDK depends on can be found in the same
            // folder when they are resolved later.
            AddEnvironmentPaths(new[] { dllDir });
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;

            // 尝试加载VzLPRSDK.dll
            var dllUrl = Path.Combine(baseDir, "SDK", "TALMEVEL", "VzLPRSDK.dll");
            string ahardwareDir = Path.GetDirectoryName(dllUrl);
            // 加载dll来设置依赖项搜索路径          
            IntPtr hModule = LoadLibraryEx(dllUrl, IntPtr.Zero, LOAD_WITH_ALTERED_SEARCH_PATH);
            if (hModule == IntPtr.Zero)
            {
                // GetLastWin32Error only gives a meaningful code because the import sets
                // SetLastError = true, and it must be read right after the failed call.
                int errorCode = Marshal.GetLastWin32Error();
                Log.Debug($"LoadLibraryEx 失败，错误码: {errorCode}");
            }
            else
            {
                Log.Debug("VzLPRSDK.dll LoadLibraryEx加载成功！");
            }


            // 显式加载VzLPRSDK.dll
            dllUrl = Path.Combine(dllDir, "VzLPRSDK.dll");
            // A missing file is only logged; the load below still runs and its failure is logged
            // too, so nothing throws here.
            if (!File.Exists(dllUrl))
                Log.Debug("DLL 未找到: " + dllUrl);

            hModule = IntPtr.Zero;
            // A second successful load of the same module only increments its reference count; no
            // handle is freed, so the library stays loaded for the lifetime of the process.
            hModule = LoadLibrary(dllUrl);

            if (hModule == IntPtr.Zero)
            {
                int errorCode = Marshal.GetLastWin32Error();
                Log.Debug($"加载VzLPRSDK.dll失败，错误码: {errorCode}");
            }
            else
            {
                Log.Debug($"加载VzLPRSDK.dll成功==================");
            }
          
        }

        /// <summary>
        /// 配置库路径
        /// </summary>
        public const string DLLUrl = @"\SDK\TALMEVEL\VzLPRSDK.dll";
        /// <summary>
        /// Flag value passed to LoadLibraryEx in the static constructor.
        /// </summary>
        private const uint LOAD_WITH_ALTERED_SEARCH_PATH = 0x00000008;
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern IntPtr LoadLibrary([MarshalAs(UnmanagedType.LPStr)] string lpFileName);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern bool SetDllDirectory(string lpPathName);

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        private static extern IntPtr LoadLibraryEx(string lpFileName, IntPtr hFile, uint dwFlags);

        #endregion

        #region 接口定义
        /// <summary>
        /// Every import names DLLUrl, which must stay a compile-time constant because attribute
        /// arguments require one.
        /// </summary>
        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_SetServerPort(int port);

        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_Setup();

        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void VzLPRClient_Cleanup();


        /// <summary>
        /// Returns an int that the per-device calls below take as their handle; the strings go out
        /// as ANSI.
        /// </summary>
        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_OpenEx(string pStrIP, ushort wPort, string pStrUserName, string pStrPassword, ushort wRtspPort);

        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_Close(int handle);

        /// <summary>
        /// Status comes back through the out byte, separately from the int return value.
        /// </summary>
        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_IsConnected(int handle, out byte pStatus);

        /// <summary>
        /// With CharSet.Ansi the char array is filled as ANSI text; max_count should equal the
        /// array length so the native side stays inside the buffer.
        /// </summary>
        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_GetDeviceIP(int handle, [Out] char[] ip, int max_count);

        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_SerialStop(int nSerialHandle);

        /// <summary>
        /// pData must point to unmanaged or pinned memory holding at least uSizeData bytes for the
        /// duration of the call.
        /// </summary>
        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_SerialSend(int nSerialHandle, IntPtr pData, uint uSizeData);

        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_ForceTrigger(int handle);

        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_SetIOOutputAuto(int handle, uint uChnId, int nDuration);

        /// <summary>
        /// The caller allocates version with size bytes; byte arrays are pinned during the call, so
        /// what the native side writes is visible afterwards.
        /// </summary>
        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void VzLPRClient_GetSDKVersion(byte[] version, int size);

        /// <summary>
        /// Imports without explicit options use the default platform calling convention and ANSI
        /// strings, which on Windows match the other imports.
        /// </summary>
        [DllImport(DLLUrl)]
        public static extern int VzLPRClient_SetIoLockStatus(int handle, int ioout, int status);

        [DllImport(DLLUrl)]
        public static extern int VzLPRClient_StartRealPlay(int handle, IntPtr hWnd);

        [DllImport(DLLUrl)]
        public static extern int VzLPRClient_StartSubStreamRealPlay(int handle, IntPtr hWnd);

        [DllImport(DLLUrl)]
        public static extern int VzLPRClient_StopRealPlay(int hRealHandle);




        #endregion

        #region 回调接口定义
        /// <summary>
        /// Delegates passed to native code must stay referenced by the caller, for example in a
        /// static field, for as long as the library may invoke them; otherwise the garbage
        /// collector can reclaim them and the next callback crashes the process.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate void VzLPRCommonNotifyCallback(int handle, IntPtr pUserData, VZ_LPRC_COMMON_NOTIFY eNotify, IntPtr pStrDetail);

        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VZLPRClient_SetCommonNotifyCallBack(VzLPRCommonNotifyCallback commonNotifyCallback, IntPtr pUserData);

        /// <summary>
        /// pResult maps one TH_PlateResult by reference, and both image infos are likewise native
        /// structs passed by reference.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate int VzLPRRecvImageCallback(int handle, IntPtr pUserData, ref TH_PlateResult pResult, uint uNumPlates, VZ_LPRC_RESULT_TYPE eResultType, ref VZ_LPRC_IMAGE_INFO pImgFull, ref VZ_LPRC_IMAGE_INFO pImgPlateClip);

        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_SetPlateInfoCallBack(int handle, VzLPRRecvImageCallback RecvImageCallback, IntPtr pUserData, int bEnableImage);

        [UnmanagedFunctionPointer(CallingConvention.StdCall, CharSet = CharSet.Ansi)]
        public delegate void VzLPRRecvSerialCallback(int nSerialHandle, IntPtr pRecvData, uint uRecvSize, IntPtr pUserData);


        /// <summary>
        /// RecvSerialCallback follows the same lifetime rule as the other delegates; pRecvData with
        /// uRecvSize describes an unmanaged buffer to copy from inside the callback.
        /// </summary>
        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int VzLPRClient_SerialStart(int handle, int nSerialPort, VzLPRRecvSerialCallback RecvSerialCallback, IntPtr pUserData);
        #endregion

        #region 黑白名单管理接口
        /// <summary>
        /// Passing by ref sends the address of one row and one result struct; rowcount is the
        /// number the native side is told to process.
        /// </summary>
        [DllImport(DLLUrl)]
        public static extern int VzLPRClient_WhiteListImportRows(int handle, uint rowcount, ref VZ_LPR_WLIST_ROW pRowDatas, ref VZ_LPR_WLIST_IMPORT_RESULT pResults);
        /// <summary>
        /// strPlateID is passed as an ANSI string by default.
        /// </summary>
        [DllImport(DLLUrl)]
        public static extern int VzLPRClient_WhiteListDeleteVehicleByPlateID(int handle, string strPlateID);
        #endregion

    }
}
