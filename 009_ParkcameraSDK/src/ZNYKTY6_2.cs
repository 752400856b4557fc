/*
 * Declares a managed binding to a native camera library that recognises vehicle plates: static
 * P/Invoke entry points, plus the constants, enums, structs and delegates that mirror its data
 * layouts. Open returns a long, and most other calls take a long handle as their first argument.
 * Get functions read device settings into a struct passed by ref. Set functions take a raw IntPtr,
 * which StoInptr can build from a struct. Results, drawing, messages, device discovery and upgrade
 * progress come back through the delegate types, which native code invokes. ValidText is a
 * separate keystroke filter for input fields.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace Park_cameraSDK
{
    public class ZNYKTY6_2
    {
        /// <summary>
        /// Holds the library file name. The DllImport attributes below spell the same name as a
        /// literal, so renaming the library means changing every attribute, not only this constant.
        /// </summary>
        public const string dllname = "yydsLprSdk.dll";
        /// <summary>
        /// Offsets of plate-type kinds, numbered 0 through 12. Each DA_ flag below equals 1 shifted
        /// left by the matching offset: TRACTOR offset 4 gives 1 &lt;&lt; 4 = 0x10 = DA_TRACTOR,
        /// and ARMPOLICE2 offset 8 gives 256 = DA_ARMPOLICE2. INDIVIDUAL, ONLY_TWOROWYELLOW,
        /// ONLY_LOCATION and CHANGNEI have no DA_ counterpart in this class.
        /// </summary>
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_INDIVIDUAL = 0;
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_TWOROWYELLOW = 1;
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_ARMPOLICE = 2;
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_TWOROWARMY = 3;
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_TRACTOR = 4;
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_ONLY_TWOROWYELLOW = 5;
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_EMBASSY = 6;
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_ONLY_LOCATION = 7;
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_ARMPOLICE2 = 8;
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_CHANGNEI = 9;
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_MINHANG = 10;
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_CONSULATE = 11;
        public const int DEVICE_NET_LPRC_PLATETYPE_OFFT_NEWENERGY = 12;
        /// <summary>
        /// Each of these is a single bit, so several can be combined with | into one int mask and
        /// tested with &amp;. For example, DA_YELLOW2 | DA_EMBASSY = 2 + 64 = 66, and 66 &amp;
        /// DA_TRACTOR is 0. The declarations are not in ascending order: 256 sits between 4 and 8.
        /// </summary>
        public const int DA_YELLOW2 = 2;
        public const int DA_ARMPOLICE = 4;
        public const int DA_ARMPOLICE2 = 256;
        public const int DA_TWOROWARMY = 8;
        public const int DA_TRACTOR = 0x10;
        public const int DA_MINHANG = 1024;
        public const int DA_EMBASSY = 0x40;
        public const int DA_CONSULATE = 2048;
        public const int DA_NEWENERGY = 4096;

        /// <summary>
        /// Init and UnInit take no handle, unlike the device calls. All these imports use the
        /// default calling convention and the default ANSI charset for string parameters.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_Init();

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_UnInit();

        /// <summary>
        /// wPort is an unsigned 16-bit value, so ports from 0 to 65535 fit. The returned long has
        /// the same type as the handle parameter of the calls below.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_Open(string pStrIP, ushort wPort, string pStrUserName, string pStrPassword);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_Stop(long handle);

        /// <summary>
        /// The [Out] LPArray char[] is a buffer the caller allocates. Native code writes into it
        /// and the marshaller copies its contents back, so the array must already be long enough
        /// for whatever gets written.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern void LPRYYDSLoadInfo(string name, string pwd, [Out][MarshalAs(UnmanagedType.LPArray)] char[] id);

        /// <summary>
        /// hWnd is a native window handle, such as Control.Handle in WinForms. SetDisPlayWnd takes
        /// the same kind of handle for a device handle that already exists.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_StartStream(long handle, IntPtr hWnd);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetDisPlayWnd(long handle, IntPtr hWnd);

        /// <summary>
        /// func is handed to native code as a function pointer. The managed delegate must stay
        /// referenced, for example in a field, for as long as native code may call it, because the
        /// garbage collector cannot see the native copy. bEnableImage is an int flag, not a bool.
        /// </summary>
        [DllImport("yydsLprSdk.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern long LPRYYDSClient_SetPlateInfoCallBack(long handle, LPRYYDS_PLATE_INFO_CALLBACK func, IntPtr pUserData, int bEnableImage);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_ForceTrigger(long handle);

        /// <summary>
        /// nQuality is a plain int here, unlike Get/SetJpegQuality, which exchange a
        /// NET_JPEGQUALITY step index.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetSnapShootToJpeg(long handle, string pFullPathName, int nQuality);

        /// <summary>
        /// mode is passed as the int value of IMG_SIZE_MODE; for example, IMG_MODE_720P is sent as
        /// 3.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_ImageSaveToJpegEx(IntPtr pImgFull, string pFullPathName, int nQuality, IMG_SIZE_MODE mode);

        /// <summary>
        /// Unlike the other device calls, handle and the result are declared int here, so a caller
        /// holding a long handle has to cast it down before the call.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern int LPRYYDSClient_ShowStaticVLoops(int handle, bool bShow);

        /// <summary>
        /// Takes a raw pointer like the Set calls and returns void, so no status comes back to the
        /// caller.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern void LPRYYDSClient_LensAction(long handle, IntPtr pLensAction);

        /// <summary>
        /// Get pattern: the ref struct is copied into native memory, the library fills it, and its
        /// fields are copied back into the caller's variable when the call returns.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetTFCardInfo(long handle, ref TNetTFCardInfo pTfCardInfo);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_FormatTFCard(long handle);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetSerialParameter(long handle, int nSerialPort, ref TNetSerialPara pSerialPara);

        /// <summary>
        /// Set pattern: the argument is a raw pointer, so the caller must first lay a struct out in
        /// unmanaged memory, for example with StoInptr, and then free that memory with
        /// Marshal.FreeHGlobal after the call.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetSerialParameter(long handle, IntPtr pSerialPara);

        /// <summary>
        /// When the call returns, the marshaller builds both inline vertex arrays of
        /// TagNetLprcTriggerPara itself, four elements each.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetTriggerLoopEx(long handle, ref TagNetLprcTriggerPara pSerialPara);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetTriggerLoopEx(long handle, IntPtr pVirtualLoop);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetNetConfig(long handle, ref TNetWiredPara netcfg);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetNetConfig(long handle, IntPtr netcfg);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetDevDateTime(long handle, ref TNetDateTime datetimecfg);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetDevDateTime(long handle, IntPtr datetimecfg);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetOsdParam(long handle, ref TNetOSDPara pParam);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetOsdParam(long handle, IntPtr datetimecfg);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetExpGain(long handle, ref TNetExpGain ispExpParams);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetExpGain(long handle, IntPtr ispExpParams);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetImgBase(long handle, ref TNetImageBasePara imgEnhanceParams);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetImgBase(long handle, IntPtr imgEnhanceParams);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetLedLightControl(long handle, ref TagNetLedPara pledCtrl);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetLedLightControl(long handle, IntPtr pledCtrl);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetDeviceInfo(long handle, ref TagNetDeviceInfo pDeviceInfo);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_ResetSettingDev(long handle, IntPtr pResetSetting);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_RebootDevice(long handle, IntPtr pResetSetting);

        /// <summary>
        /// pUpgradeData crosses as an ANSI string pointer. The progress delegate type used
        /// alongside it, UpdateStatusFunCallBack, reports an int percent.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_UpgradeRequest(long handle, string pUpgradeData);

        /// <summary>
        /// Registers a delegate. As with every callback setter here, the delegate must stay
        /// referenced while native code may invoke it.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_UpgradeStatusCallBack(long handle, UpdateStatusFunCallBack pUpdateStatusFun, IntPtr pUserData);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetJpegQuality(long handle, ref TNetJpegQuality pParameter);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetJpegQuality(long handle, IntPtr pParameter);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetSupportedProvinces(long handle, ref TagNetLprDefProvince pProvInfo);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetSupportedProvinces(long handle, IntPtr pProvInfo);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetSupportedProvinces_EX(long handle, ref TNetLprDefProvinceEx pProvInfo);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetSupportedProvinces_EX(long handle, IntPtr pProvInfo);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetLprsMaxPlateSize(long handle, ref TagNetLprcMaxPlateSize pMaxPlateSize);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetLprsMaxPlateSize(long handle, IntPtr pMaxPlateSize);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetSupportedLprcPlateType(long handle, ref TNetLprcPlateType pLprcPlateType);

        /// <summary>
        /// Takes no device handle. The FindDeviceCallback receives netCfg as a raw pointer, which
        /// has to be read with Marshal.PtrToStructure into a struct of matching layout.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_StartFindDevice(FindDeviceCallback func, IntPtr pUserData);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_StopFindDevice(long handle);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_UpdateNetworkParam(IntPtr netCfg);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetSupportedLprcPlateType(long handle, IntPtr pLprcPlateType);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetDrawFunCallBack(long tHandle, DrawFunCallBack fCb, IntPtr obj);

        /// <summary>
        /// Same lifetime rule as the other callback setters: the MessageCallBack instance must
        /// outlive its registration.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetMsgCallBack(long handle, MessageCallBack func, IntPtr pUserData);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetRelay_Action(long handle, IntPtr value);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_ClearDB(long handle);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetSaveChePaiResult(long handle, IntPtr Res);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetChePaiResult(long handle, ref TNetLprcDrawRealTimeResualt Res);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetSaveChePaiFrame(long handle, IntPtr PlateRect);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetChePaiFrame(long handle, ref TNetLprcDrawPlateRect PlateRect);

        /// <summary>
        /// Path is converted to an ANSI string, so characters outside the system code page may not
        /// survive the conversion; Import_Config converts its path the same way.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_Export_Config(long handle, string Path);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_Import_Config(long handle, string Path);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_OpenLog(bool bOpen);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SetCheckChePaiExist(long handle, IntPtr value);

        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_GetCheckChePaiExist(long handle, ref TNetLprcSnapNoPlate value);

        /// <summary>
        /// netAddWhite is passed by value, so it is only copied in. Results come back only through
        /// the ref TNetAddWhiteList_Ret. Both structs embed TWhiteListInfo, whose arrays must have
        /// their declared lengths.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_AddOneWhite(long handle, TNetAddWhiteList netAddWhite, ref TNetAddWhiteList_Ret netAddWhiteList_Ret);

        /// <summary>
        /// Same split as AddOneWhite: the request is copied in by value, and only the _Ret struct
        /// is written back. The request's buffer must hold exactly 256 bytes.
        /// </summary>
        [DllImport("yydsLprSdk.dll")]
        public static extern long LPRYYDSClient_SerialTransferOut(long handle, TagNetSerialTransferOut tagNetSerialTransfer, ref TagNetSerialTransferOut_Ret tagNetSerialTransferOut_Ret);

        /// <summary>
        /// Copies a struct into newly allocated unmanaged memory and returns its address, for the
        /// Set calls that take an IntPtr. The block is Marshal.SizeOf(ob) bytes; for
        /// TagNetLprcMaxPlateSize, with two uints, that is 8. The block is not released here: the
        /// caller owns it and must call Marshal.FreeHGlobal after the native call returns. A null
        /// argument makes SizeOf throw before anything is allocated.
        /// </summary>
        public static IntPtr StoInptr(object ob)
        {
            int size = Marshal.SizeOf(ob);
            IntPtr ptr = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(ob, ptr, true);
            return ptr;
        }

        /// <summary>
        /// Decides whether a typed key is accepted. Backspace always passes, so deleting still
        /// works in a filtered box. Any other key must appear in sValidText, or must be absent when
        /// bExclude is true. For example, '5' with "0123456789" gives true, and gives false with
        /// bExclude. '\b' gives true either way.
        /// </summary>
        public static bool ValidText(char charKey, string sValidText, bool bExclude = false)
        {
            try
            {
                string sKey = charKey.ToString();
                // The key is compared as a one-character string, and "\b" is the backspace
                // character, code 8.
                if (sKey == "\b")
                {
                    return true;
                }
                return bExclude ? !sValidText.Contains(sKey) : sValidText.Contains(sKey);
            }
            catch (Exception)
            {
                // Any failure, such as a null sValidText making Contains throw, rejects the key
                // instead of passing the exception on to the caller.
                return false;
            }
        }

        /// <summary>
        /// These two are instance fields, unlike every other member of the class. They exist only
        /// on a ZNYKTY6_2 object, and the static members cannot read them without one.
        /// </summary>
        private int MAX_HOST_LEN = 128;
        private int DEVICE_NET_LPRC_REGAREA_COUNT = 4;

        /// <summary>
        /// The string fields have no MarshalAs, so when marshalled they become pointers to native
        /// ANSI copies rather than inline buffers. msgFun becomes a function pointer, so its
        /// delegate must stay alive like any registered callback.
        /// </summary>
        public struct CHANNEL_CLIENTINFO
        {
            public string host;

            public uint port;

            public ulong stream;

            public string username;

            public string password;

            public IntPtr hVideoWnd;

            public byte protocol;

            public byte notPlay;

            public byte tryRGBfirst;

            public byte model;

            public byte tryOverlay;

            public byte res;

            public short webport;

            public ulong nColorKey;

            public IntPtr lpContext;

            public MessageCallBack msgFun;
        }

        /// <summary>
        /// Three uints laid out in declaration order, 12 bytes in total.
        /// </summary>
        public struct DATE_PARAM
        {
            public uint year;

            public uint month;

            public uint day;
        }

        /// <summary>
        /// The two IntPtr fields are pointer-sized. The struct is 28 bytes in a 32-bit process and
        /// 40 bytes in a 64-bit one, where padding aligns the first pointer to offset 24.
        /// </summary>
        public struct DA_LPRC_IMAGE_INFO
        {
            public uint uWidth;

            public uint uHeight;

            public uint uPitch;

            public uint uPixFmt;

            public uint uSize;

            public IntPtr pJpegBuf;

            public IntPtr pBuffer;
        }

        /// <summary>
        /// Each address field is an inline 24-byte buffer. Text has to be encoded to bytes, and
        /// each array must be exactly 24 elements long before marshalling. dhcp_enable is a plain
        /// int, whereas TNetWiredPara uses the NET_DHCP enum for its DHCP field.
        /// </summary>
        public struct DA_LPRC_NETCFG
        {
            public int dhcp_enable;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.I1)]
            public byte[] ipaddr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.I1)]
            public byte[] netmask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.I1)]
            public byte[] gateway;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.I1)]
            public byte[] dns;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24, ArraySubType = UnmanagedType.I1)]
            public byte[] mac;
            public int http_port;
        }

        /// <summary>
        /// Delivered as LprcInfoCallBack's eResultType. VZ_LPRC_RESULT_TYPE_NUM equals the count of
        /// the six values before it and is not itself a result kind.
        /// </summary>
        public enum DA_LPRC_RESULT_TYPE : uint
        {
            VZ_LPRC_RESULT_REALTIME = 0u,
            VZ_LPRC_RESULT_STABLE = 1u,
            VZ_LPRC_RESULT_FORCE_TRIGGER = 2u,
            VZ_LPRC_RESULT_IO_TRIGGER = 3u,
            VZ_LPRC_RESULT_VLOOP_TRIGGER = 4u,
            VZ_LPRC_RESULT_MULTI_TRIGGER = 5u,
            VZ_LPRC_RESULT_TYPE_NUM = 6u
        }

        /// <summary>
        /// plate and img_path are inline ByValTStr buffers of 32 and 260 characters, including the
        /// terminator, so longer text is cut off. pImgPlateClip is a managed Image reference with
        /// no native layout, so Marshal.SizeOf rejects this struct; it is for managed-side use
        /// only.
        /// </summary>
        public struct DA_LPR_MSG_PLATE_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string plate;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string img_path;

            public int iCPHWhith;

            public Image pImgPlateClip;
        }

        /// <summary>
        /// Same names and numbers as DEVICE_NET_SERIAL_CTRLMODE further down. TNetSerialPara uses
        /// this type, so a value of the other enum needs a cast, and the cast keeps its number.
        /// </summary>
        public enum DEVICE_DEVICE_NET_SERIAL_CTRLMODE : int
        {
            DEVICE_DEVICE_NET_SERIAL_CTRLMODE_SOFT = 0,
            DEVICE_DEVICE_NET_SERIAL_CTRLMODE_CAMERA = 1,
            DEVICE_DEVICE_NET_SERIAL_CTRLMODE_MAX = 2
        }

        /// <summary>
        /// Numbered like DEVICE_NET_SERIAL_PORT. TNetSerialPara and TNetSerialTransferOut use this
        /// type, while TagNetSerialTransferOut uses the other.
        /// </summary>
        public enum DEVICE_DEVICE_NET_SERIAL_PORT : int
        {
            DEVICE_DEVICE_NET_SERIAL_PORT_1 = 0,
            DEVICE_DEVICE_NET_SERIAL_PORT_2 = 1,
            DEVICE_DEVICE_NET_SERIAL_PORT_MAX = 2
        }

        /// <summary>
        /// As in the other enums here, the _MAX member equals the count of values before it, so
        /// valid values run from 0 to MAX - 1.
        /// </summary>
        public enum DEVICE_NET_ACTIVESTATUS : int
        {
            DEVICE_NET_ACTIVESTATUS_OK = 0,
            DEVICE_NET_ACTIVESTATUS_ERR = 1,
            DEVICE_NET_ACTIVESTATUS_MAX = 2
        }

        /// <summary>
        /// Backed by uint, so TNetLensAction.action marshals as 4 unsigned bytes.
        /// </summary>
        public enum DEVICE_NET_LENS_ACTION : uint
        {
            DEVICE_NET_LENS_ACTION_FOCUSADD = 0u,
            DEVICE_NET_LENS_ACTION_FOCUSSUB = 1u,
            DEVICE_NET_LENS_ACTION_ZOOMADD = 2u,
            DEVICE_NET_LENS_ACTION_ZOOMSUB = 3u,
            DEVICE_NET_LENS_ACTION_MAX = 4u
        }

        /// <summary>
        /// BIDIR is 0, so a new TagNetLprcTriggerPara has eCrossDir set to BIDIR until it is
        /// changed.
        /// </summary>
        public enum DEVICE_NET_LPRC_DIR : int
        {
            DEVICE_NET_LPRC_DIR_BIDIR = 0,
            DEVICE_NET_LPRC_DIR_UP2DOWN = 1,
            DEVICE_NET_LPRC_DIR_DOWN2UP = 2
        }

        public enum DEVICE_NET_LPRC_DRAW_PLATERECT : int
        {
            DEVICE_NET_LPRC_DRAW_PLATERECT_OFF = 0,
            DEVICE_NET_LPRC_DRAW_PLATERECT_ON = 1,
            DEVICE_NET_LPRC_DRAW_PLATERECT_MAX = 2
        }

        public enum DEVICE_NET_LPRC_DRAW_REALTIMERESUALT : int
        {
            DEVICE_NET_LPRC_DRAW_REALTIMERESUALT_OFF = 0,
            DEVICE_NET_LPRC_DRAW_REALTIMERESUALT_ON = 1,
            DEVICE_NET_LPRC_DRAW_REALTIMERESUALT_MAX = 2
        }

        public enum DEVICE_NET_LPRC_ENABLE : int
        {
            DEVICE_NET_LPRC_ENABLE_OFF = 0,
            DEVICE_NET_LPRC_ENABLE_ON = 1,
            DEVICE_NET_LPRC_ENABLE_MAX = 2
        }

        /// <summary>
        /// UNKNOWN is 0, which is what a zero-initialized TNetPush_LprResult shows in nColor.
        /// </summary>
        public enum DEVICE_NET_LPRC_PLATECOLOR : int
        {
            DEVICE_NET_LPRC_PLATECOLOR_UNKNOWN = 0,
            DEVICE_NET_LPRC_PLATECOLOR_BLUE = 1,
            DEVICE_NET_LPRC_PLATECOLOR_YELLOW = 2,
            DEVICE_NET_LPRC_PLATECOLOR_WHITE = 3,
            DEVICE_NET_LPRC_PLATECOLOR_BLACK = 4,
            DEVICE_NET_LPRC_PLATECOLOR_GREEN = 5,
            DEVICE_NET_LPRC_PLATECOLOR_MAX = 6
        }

        /// <summary>
        /// Each _INVALID value is one less than its partner (2/3, 4/5, 6/7), so the two differ only
        /// in bit 0.
        /// </summary>
        public enum DEVICE_NET_LPRC_PLATEDETECT : int
        {
            DEVICE_NET_LPRC_PLATEDETECT_DEFAULT = 0,
            DEVICE_NET_LPRC_PLATEDETECT_VLOOP = 1,
            DEVICE_NET_LPRC_PLATEDETECT_EXTIO_0_INVALID = 2,
            DEVICE_NET_LPRC_PLATEDETECT_EXTIO_0 = 3,
            DEVICE_NET_LPRC_PLATEDETECT_EXTIO_1_INVALID = 4,
            DEVICE_NET_LPRC_PLATEDETECT_EXTIO_1 = 5,
            DEVICE_NET_LPRC_PLATEDETECT_FORCE_INVALID = 6,
            DEVICE_NET_LPRC_PLATEDETECT_FORCE = 7
        }

        /// <summary>
        /// Plate kinds as carried in results and white-list entries, numbered differently from the
        /// OFFT offsets. TRACTOR is 12 here but offset 4 there, so the two must not be converted
        /// with a cast.
        /// </summary>
        public enum DEVICE_NET_LPRC_PLATETYPE : int
        {
            DEVICE_NET_LPRC_PLATETYPE_UNKNOWN = 0,
            DEVICE_NET_LPRC_PLATETYPE_BLUE = 1,
            DEVICE_NET_LPRC_PLATETYPE_BLACK = 2,
            DEVICE_NET_LPRC_PLATETYPE_YELLOW = 3,
            DEVICE_NET_LPRC_PLATETYPE_YELLOW2 = 4,
            DEVICE_NET_LPRC_PLATETYPE_POLICE = 5,
            DEVICE_NET_LPRC_PLATETYPE_ARMPOL = 6,
            DEVICE_NET_LPRC_PLATETYPE_INDIVI = 7,
            DEVICE_NET_LPRC_PLATETYPE_ARMY = 8,
            DEVICE_NET_LPRC_PLATETYPE_ARMY2 = 9,
            DEVICE_NET_LPRC_PLATETYPE_EMBASSY = 10,
            DEVICE_NET_LPRC_PLATETYPE_HONGKONG = 11,
            DEVICE_NET_LPRC_PLATETYPE_TRACTOR = 12,
            DEVICE_NET_LPRC_PLATETYPE_MACAU = 13,
            DEVICE_NET_LPRC_PLATETYPE_CHANGNEI = 14,
            DEVICE_NET_LPRC_PLATETYPE_MINHANG = 15,
            DEVICE_NET_LPRC_PLATETYPE_CONSULATE = 16,
            DEVICE_NET_LPRC_PLATETYPE_NEWENERGY = 17,
            DEVICE_NET_LPRC_PLATETYPE_MAX = 18
        }

        /// <summary>
        /// Typed copy of the OFFT constants at the top of the class, with MAX = 13 added as the
        /// count.
        /// </summary>
        public enum DEVICE_NET_LPRC_PLATETYPE_OFFT : int
        {
            DEVICE_NET_LPRC_PLATETYPE_OFFT_INDIVIDUAL = 0,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_TWOROWYELLOW = 1,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_ARMPOLICE = 2,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_TWOROWARMY = 3,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_TRACTOR = 4,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_ONLY_TWOROWYELLOW = 5,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_EMBASSY = 6,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_ONLY_LOCATION = 7,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_ARMPOLICE2 = 8,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_CHANGNEI = 9,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_MINHANG = 10,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_CONSULATE = 11,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_NEWENERGY = 12,
            DEVICE_NET_LPRC_PLATETYPE_OFFT_MAX = 13
        }

        public enum DEVICE_NET_LPRC_SNAPNOPLATE : int
        {
            DEVICE_NET_LPRC_SNAPNOPLATE_OFF = 0,
            DEVICE_NET_LPRC_SNAPNOPLATE_ON = 1,
            DEVICE_NET_LPRC_SNAPNOPLATE_MAX = 2
        }

        public enum DEVICE_NET_LPRC_TRIG_MODE : int
        {
            DEVICE_NET_LPRC_EXTIO_0_TRIG = 0,
            DEVICE_NET_LPRC_EXTIO_1_TRIG = 1,
            DEVICE_NET_LPRC_EXTIO_MUX_TRIG = 2,
            DEVICE_NET_LPRC_VERTEX_TRIG = 3,
            DEVICE_NET_LPRC_TRIG_MAX = 4
        }

        /// <summary>
        /// Members ending in 1 have even values and members ending in 2 have odd values, for all
        /// three action kinds.
        /// </summary>
        public enum DEVICE_NET_RELAY_ACTION : int
        {
            DEVICE_NET_RELAY_ACTION_OPEN1_AUTOCLOSE = 0,
            DEVICE_NET_RELAY_ACTION_OPEN2_AUTOCLOSE = 1,
            DEVICE_NET_RELAY_ACTION_OPEN1 = 2,
            DEVICE_NET_RELAY_ACTION_OPEN2 = 3,
            DEVICE_NET_RELAY_ACTION_CLOSE1 = 4,
            DEVICE_NET_RELAY_ACTION_CLOSE2 = 5,
            DEVICE_NET_RELAY_ACTION_MAX = 6
        }

        public enum DEVICE_NET_RESETSETTING : int
        {
            DEVICE_NET_RESETSETTING_LEVEL_LIGHT = 0,
            DEVICE_NET_RESETSETTING_LEVEL_WEIGHT = 1,
            DEVICE_NET_RESETSETTING_LEVEL_ALL = 2,
            DEVICE_NET_RESETSETTING_LEVEL_MAX = 3
        }

        /// <summary>
        /// Used in TagNetSerialTransferOut_Ret. OK is 0.
        /// </summary>
        public enum DEVICE_NET_RET : int
        {
            DEVICE_NET_RET_OK = 0,
            DEVICE_NET_RET_ERR = 1,
            DEVICE_NET_RET_MAX = 2
        }

        /// <summary>
        /// The stored value is a position in this list, not the rate: DEVICE_NET_BAUDRATE_9600 is
        /// 5, and 115200 is 9.
        /// </summary>
        public enum DEVICE_NET_SERIAL_BAUDRATE : int
        {
            DEVICE_NET_BAUDRATE_300 = 0,
            DEVICE_NET_BAUDRATE_600 = 1,
            DEVICE_NET_BAUDRATE_1200 = 2,
            DEVICE_NET_BAUDRATE_2400 = 3,
            DEVICE_NET_BAUDRATE_4800 = 4,
            DEVICE_NET_BAUDRATE_9600 = 5,
            DEVICE_NET_BAUDRATE_19200 = 6,
            DEVICE_NET_BAUDRATE_38400 = 7,
            DEVICE_NET_BAUDRATE_57600 = 8,
            DEVICE_NET_BAUDRATE_115200 = 9,
            DEVICE_NET_BAUDRATE_MAX = 10
        }

        public enum DEVICE_NET_SERIAL_CTRLMODE : int
        {
            DEVICE_NET_SERIAL_CTRLMODE_SOFT = 0,
            DEVICE_NET_SERIAL_CTRLMODE_CAMERA = 1,
            DEVICE_NET_SERIAL_CTRLMODE_MAX = 2
        }

        /// <summary>
        /// Also an index: DEVICE_NET_DATABIT_8 is 1, not 8.
        /// </summary>
        public enum DEVICE_NET_SERIAL_DATABIT : int
        {
            DEVICE_NET_DATABIT_7 = 0,
            DEVICE_NET_DATABIT_8 = 1,
            DEVICE_NET_DATABIT_MAX = 2
        }

        public enum DEVICE_NET_SERIAL_PARITY : int
        {
            DEVICE_NET_PARITY_NONE = 0,
            DEVICE_NET_PARITY_ODD = 1,
            DEVICE_NET_PARITY_EVEN = 2,
            DEVICE_NET_PARITY_MAX = 3
        }

        public enum DEVICE_NET_SERIAL_PORT : int
        {
            DEVICE_NET_SERIAL_PORT_1 = 0,
            DEVICE_NET_SERIAL_PORT_2 = 1,
            DEVICE_NET_SERIAL_PORT_MAX = 2
        }

        public enum DEVICE_NET_SERIAL_STOPBIT : int
        {
            DEVICE_NET_STOPBIT_1 = 0,
            DEVICE_NET_STOPBIT_2 = 1,
            DEVICE_NET_STOPBIT_MAX = 2
        }

        /// <summary>
        /// Read back as TNetTFCardInfo.status; INOK is 0.
        /// </summary>
        public enum DEVICE_NET_TFCARD_STATUS : int
        {
            DEVICE_NET_TFCARD_STATUS_INOK = 0,
            DEVICE_NET_TFCARD_STATUS_INERR = 1,
            DEVICE_NET_TFCARD_STATUS_OUT = 2,
            DEVICE_NET_TFCARD_STATUS_MAX = 3
        }

        /// <summary>
        /// Receives a device context handle and a RECT by value holding four int edges. Like every
        /// callback here, it must stay referenced while registered.
        /// </summary>
        public delegate void DrawFunCallBack(long tHandle, IntPtr hdc, RECT height, IntPtr obj);

        /// <summary>
        /// The int return value goes back to the native caller.
        /// </summary>
        public delegate int FindDeviceCallback(IntPtr netCfg, IntPtr obj);

        /// <summary>
        /// Same field names as TagNetLprDefProvince, but with a char[] buffer and no ArraySubType.
        /// GetSupportedProvinces takes TagNetLprDefProvince, not this struct.
        /// </summary>
        public struct GetTagNetLprDefProvince
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public char[] strProvinces;

            public uint nCurrIndex;
        }

        /// <summary>
        /// Used only as the mode argument of ImageSaveToJpegEx.
        /// </summary>
        public enum IMG_SIZE_MODE : int
        {
            IMG_MODE_NONE = 0,
            IMG_MODE_CIF = 1,
            IMG_MODE_D1 = 2,
            IMG_MODE_720P = 3,
            IMG_MODE_1080P = 4
        }

        public delegate int LPRYYDSC_VIDEO_FRAME_CALLBACK(int handle, IntPtr pUserData, IntPtr pFrame);

        /// <summary>
        /// All data arrives as raw pointers, which have to be read with Marshal.PtrToStructure or
        /// Marshal.Copy. Unlike the device calls, handle is an int here.
        /// </summary>
        public delegate int LPRYYDS_PLATE_INFO_CALLBACK(int handle, IntPtr pUserData, IntPtr pResult, IntPtr pImgFull, IntPtr pImgPlateClip, IntPtr pImgBmpPlateClip);

        /// <summary>
        /// uNumPlates gives the plate count for pResult, and eResultType arrives as the uint value
        /// of DA_LPRC_RESULT_TYPE.
        /// </summary>
        public delegate void LprcInfoCallBack(IntPtr pUserData, IntPtr pResult, uint uNumPlates, DA_LPRC_RESULT_TYPE eResultType, IntPtr pImgFull, IntPtr pImgPlateClip);

        /// <summary>
        /// handle and msgType are C# long, so they are 64-bit on every platform.
        /// </summary>
        public delegate void MessageCallBack(long handle, long msgType, IntPtr lpStruct, int len, IntPtr lpContext);

        public enum NET_DHCP : int
        {
            NET_DHCP_DISABLE = 0,
            NET_DHCP_ENABLE = 1,
            NET_DHCP_MAX = 2
        }

        /// <summary>
        /// Shared by both mode fields of TNetExpGain, for gain and for shutter.
        /// </summary>
        public enum NET_EXPGAIN_MODE : int
        {
            NET_EXPGAIN_MODE_AUTO = 0,
            NET_EXPGAIN_MODE_MENU = 1,
            NET_EXPGAIN_MODE_MAX = 2
        }

        /// <summary>
        /// The value is a step index: quality percent = 100 - 10 × value. For example,
        /// NET_JPEGQUALITY_70 is 3, and 100 - 30 = 70.
        /// </summary>
        public enum NET_JPEGQUALITY : int
        {
            NET_JPEGQUALITY_100 = 0,
            NET_JPEGQUALITY_90 = 1,
            NET_JPEGQUALITY_80 = 2,
            NET_JPEGQUALITY_70 = 3,
            NET_JPEGQUALITY_60 = 4,
            NET_JPEGQUALITY_50 = 5,
            NET_JPEGQUALITY_40 = 6,
            NET_JPEGQUALITY_30 = 7,
            NET_JPEGQUALITY_20 = 8,
            NET_JPEGQUALITY_10 = 9,
            NET_JPEGQUALITY_MAX = 10
        }

        public enum NET_LED_CTRLMODE : int
        {
            NET_LED_CTRLMODE_AUTO = 0,
            NET_LED_CTRLMODE_OPEN = 1,
            NET_LED_CTRLMODE_CLOSE = 2,
            NET_LED_CTRLMODE_MAX = 3
        }

        public enum NET_OSD_ENABLE : int
        {
            NET_OSD_ENABLE_OFF = 0,
            NET_OSD_ENABLE_ON = 1,
            NET_OSD_ENABLE_MAX = 2
        }

        public enum NET_OSD_TYPEDATE : int
        {
            NET_OSD_TYPEDATE_YMD = 0,
            NET_OSD_TYPEDATE_MDY = 1,
            NET_OSD_TYPEDATE_DMY = 2,
            NET_OSD_TYPEDATE_MAX = 3
        }

        public enum NET_OSD_TYPETIME : int
        {
            NET_OSD_TYPETIME_12H = 0,
            NET_OSD_TYPETIME_24H = 1,
            NET_OSD_TYPETIME_MAX = 2
        }

        /// <summary>
        /// Four ints in the Win32 RECT order, 16 bytes; width is right - left and height is bottom
        /// - top.
        /// </summary>
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }

        /// <summary>
        /// Two uints, 8 bytes. TagNetLprcTriggerPara holds two inline arrays of four of these, 32
        /// bytes each.
        /// </summary>
        public struct TDEVICE_NET_LPRC_VERTEX
        {
            public uint X_1000;
            public uint Y_1000;
        }

        public struct TIME_PARAM
        {
            public uint hour;
            public uint min;
            public uint sec;
        }

        /// <summary>
        /// Each wrapper holds a single TWhiteListInfo, so its layout equals that struct's. The _Ret
        /// form is the one AddOneWhite writes back.
        /// </summary>
        public struct TNetAddWhiteList
        {
            public TWhiteListInfo whiteListInfo;
        }

        public struct TNetAddWhiteList_Ret
        {
            public TWhiteListInfo whiteListInfo;
        }

        /// <summary>
        /// The date block comes first, then the time block: six uints, 24 bytes.
        /// </summary>
        public struct TNetDateTime
        {
            public DATE_PARAM p_date_param;

            public TIME_PARAM p_time_param;
        }

        /// <summary>
        /// Enum fields marshal as 4-byte ints, so the six fields take 24 bytes.
        /// </summary>
        public struct TNetExpGain
        {
            public NET_EXPGAIN_MODE nGainCtrlMode;

            public uint nMaxGainAuto;

            public uint nFixGainManu;

            public NET_EXPGAIN_MODE nShutrCtrlMode;

            public uint nMaxShutrAuto;

            public uint nFixShutrManu;
        }

        public struct TNetImageBasePara
        {
            public uint Brightness;

            public uint nContrast;

            public uint nSaturation;

            public uint nSharpness;
        }

        /// <summary>
        /// Holds the index form of quality, not a percentage; see NET_JPEGQUALITY.
        /// </summary>
        public struct TNetJpegQuality
        {
            public NET_JPEGQUALITY quality;
        }

        public struct TNetLensAction
        {
            public DEVICE_NET_LENS_ACTION action;
        }

        /// <summary>
        /// CharSet.Unicode has no effect on these three ints; it only governs char and string
        /// fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TNetLprDefProvinceEx
        {
            public int nIndexFirst;
            public int nIndexSecond;
            public int nIndexThird;
        }

        public struct TNetLprcDrawPlateRect
        {
            public DEVICE_NET_LPRC_DRAW_PLATERECT enable;
        }

        public struct TNetLprcDrawRealTimeResualt
        {
            public DEVICE_NET_LPRC_DRAW_REALTIMERESUALT enable;
        }

        public struct TNetLprcPlateType
        {
            public int nPlateType;
        }

        public struct TNetLprcSnapNoPlate
        {
            public DEVICE_NET_LPRC_SNAPNOPLATE enable;
        }

        /// <summary>
        /// overlaytext is an inline 60-byte buffer. The caller encodes the text to bytes and must
        /// supply an array exactly 60 long before marshalling.
        /// </summary>
        public struct TNetOSDPara
        {
            public NET_OSD_ENABLE dstampenable;
            public NET_OSD_TYPEDATE dateFormat;
            public uint datePosX;
            public uint datePosY;
            public NET_OSD_ENABLE tstampenable;
            public NET_OSD_TYPETIME timeFormat;
            public uint timePosX;
            public uint timePosY;
            public NET_OSD_ENABLE nTextEnable;
            public uint nTextPositionX;
            public uint nTextPositionY;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60, ArraySubType = UnmanagedType.I1)]
            public byte[] overlaytext;
        }

        /// <summary>
        /// license is read as 16 one-byte characters, so a shorter plate leaves trailing '\0'
        /// characters that need trimming when building a string. pBuffer is a native pointer, with
        /// nImageSize next to it as an int.
        /// </summary>
        public struct TNetPush_LprResult
        {
            public DEVICE_NET_LPRC_PLATEDETECT lprDetectFlag;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
            public char[] license;

            public DEVICE_NET_LPRC_PLATECOLOR nColor;

            public DEVICE_NET_LPRC_PLATETYPE nType;

            public TNetPush_Rect rcLocation;

            public int nImageSize;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7, ArraySubType = UnmanagedType.I1)]
            public uint[] time;

            public IntPtr pBuffer;
        }

        /// <summary>
        /// Unsigned edges, unlike the int edges of RECT, so converting between the two needs casts.
        /// </summary>
        public struct TNetPush_Rect
        {
            public uint left;

            public uint top;

            public uint right;

            public uint bottom;
        }

        public struct TNetRelayAction
        {
            public DEVICE_NET_RELAY_ACTION action;
        }

        /// <summary>
        /// Every field is an index enum. Zero-initialized, the struct reads as port 1, 300 baud, no
        /// parity, 7 data bits, 1 stop bit and SOFT control mode.
        /// </summary>
        public struct TNetSerialPara
        {
            public DEVICE_DEVICE_NET_SERIAL_PORT uPort;
            public DEVICE_NET_SERIAL_BAUDRATE uBaudRate;
            public DEVICE_NET_SERIAL_PARITY uParity;
            public DEVICE_NET_SERIAL_DATABIT uDataBits;
            public DEVICE_NET_SERIAL_STOPBIT uStopBit;
            public DEVICE_DEVICE_NET_SERIAL_CTRLMODE ctrlMode;
        }

        /// <summary>
        /// Differs from TagNetSerialTransferOut in its port enum type and in length being int
        /// rather than uint. The SerialTransferOut import takes the Tag form.
        /// </summary>
        public struct TNetSerialTransferOut
        {
            public DEVICE_DEVICE_NET_SERIAL_PORT uPort;
            public int length;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.I1)]
            public byte[] buffer;
        }

        public struct TNetTFCardInfo
        {
            public DEVICE_NET_TFCARD_STATUS status;
            public int totalsize;
            public int used;
        }

        /// <summary>
        /// An inline 260-character string, so longer text is truncated. UpgradeRequest itself takes
        /// a plain string instead of this struct.
        /// </summary>
        public struct TNetUpgradeData
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string pUpgradeData;
        }

        /// <summary>
        /// Each address is 16 one-byte characters inline. A dotted IPv4 string has at most 15
        /// characters, leaving room for a terminating zero. Each char[] must be exactly 16 long
        /// before marshalling. http_port is a signed short, so ports above 32767 read back negative
        /// and need a cast to ushort.
        /// </summary>
        public struct TNetWiredPara
        {
            public NET_DHCP dhcpenable;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
            public char[] ipaddr;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
            public char[] netmask;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
            public char[] gateway;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
            public char[] dns;
            public short http_port;
        }

        /// <summary>
        /// Two shorts, 4 bytes; TWhiteListInfo embeds 21 of them inline.
        /// </summary>
        public struct TTimeSeg
        {
            public short startMin;
            public short offMin;
        }

        /// <summary>
        /// Every array must have exactly its declared length (16-byte plateID, 21 timeSeg entries,
        /// 32-byte vehicleRemark) before marshalling, or StructureToPtr throws. idx is a 64-bit
        /// ulong.
        /// </summary>
        public struct TWhiteListInfo
        {
            public ulong idx;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16, ArraySubType = UnmanagedType.I1)]
            public byte[] plateID;
            public uint timeOnCreate;
            public uint timeEnable;
            public uint timeOverdue;
            public byte enable;
            public byte isBlack;
            public DEVICE_NET_LPRC_PLATETYPE vehicleColor;
            public DEVICE_NET_LPRC_PLATETYPE plateType;
            public byte useTimeSeg;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21, ArraySubType = UnmanagedType.Struct)]
            public TTimeSeg[] timeSeg;
            public int customerID;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public byte[] vehicleRemark;
        }

        /// <summary>
        /// Filled by GetDeviceInfo. Each text field is a fixed run of one-byte characters (sn has
        /// 32), so cut at the first '\0' when turning one into a string.
        /// </summary>
        public struct TagNetDeviceInfo
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] devicetype;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18, ArraySubType = UnmanagedType.I1)]
            public char[] phymac;
            public DEVICE_NET_ACTIVESTATUS activestatus;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] sn;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] hwversion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] swversion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.I1)]
            public char[] lpralgversion;
        }

        public struct TagNetLedPara
        {
            public NET_LED_CTRLMODE mode;
            public uint level;
            public uint maxlevel;
        }

        /// <summary>
        /// A 128-byte inline buffer plus a uint. CharSet.Unicode does not affect byte[] fields, so
        /// the bytes come back raw and the caller chooses how to decode the text.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct TagNetLprDefProvince
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] strProvinces;
            public uint nCurrIndex;
        }

        public struct TagNetLprcMaxPlateSize
        {
            public uint nMax;
            public uint nMin;
        }

        /// <summary>
        /// A new instance has null vertex arrays and zero enums (OFF, EXTIO_0_TRIG, BIDIR). Both
        /// arrays must be created before the struct is marshalled to native memory.
        /// </summary>
        public struct TagNetLprcTriggerPara
        {
            public DEVICE_NET_LPRC_ENABLE byEnable;
            public DEVICE_NET_LPRC_TRIG_MODE nTrigMode;
            public uint uNumVertex;
            /// <summary>
            /// These arrays contain structs and are declared with a Struct subtype. Their element
            /// count has to be 4 when marshalled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.Struct)]
            public TDEVICE_NET_LPRC_VERTEX[] struRoiVertex;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.Struct)]
            public TDEVICE_NET_LPRC_VERTEX[] struVloopVertex;
            public DEVICE_NET_LPRC_DIR eCrossDir;
            public uint uTriggerTimeGap;
        }

        public struct TagNetRebootDevice
        {
            public uint delaysec;
        }

        public struct TagNetResetSetting
        {
            public DEVICE_NET_RESETSETTING level;
        }

        /// <summary>
        /// buffer must be exactly 256 bytes long; length is a separate unsigned field.
        /// </summary>
        public struct TagNetSerialTransferOut
        {
            public DEVICE_NET_SERIAL_PORT uPort;
            public uint length;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 256, ArraySubType = UnmanagedType.I1)]
            public byte[] buffer;
        }

        public struct TagNetSerialTransferOut_Ret
        {
            public DEVICE_NET_RET ret;
        }

        /// <summary>
        /// Reports progress as an int percent together with the long handle. Like the other
        /// callbacks, it must stay referenced while registered.
        /// </summary>
        public delegate void UpdateStatusFunCallBack(long handle, int percent, IntPtr obj);
    }
}
