// Stand-in for the ValvaRio (ICE) camera SDK's C# class ipcsdk and its ICE_* types (namespace
// Park_cameraSDK.ValvaRio), with the members the booth and 009's HXLCDUtil call only. No device is reached: init
// and open succeed, Capture and Trigger hand back a JPEG, the screen and port settings sent are kept per handle,
// and RaisePlate (or Trigger, or a plate sent to the camera's address, see StandInListener) hands a plate to the
// plate callback registered for the camera.
// Success is 1 as for the SDK's camera calls; the screen-app calls (ConnectUserApp, SetLcdCtrlMode,
// SetLcdShowInfo) answer 0.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using StandIn;

namespace Park_cameraSDK.ValvaRio
{
    /// <summary>
    /// Each open handle is a new number counted up from 1, even for an IP already open, and maps to
    /// a Device holding its IP, its plate callback with user parameter, and the settings it was
    /// sent, keyed by name. Find, Ok and Keep turn an unknown or closed handle into the 0 (failure)
    /// answer. RaisePlate picks every handle on the IP with a callback. Raise then copies the
    /// picture into two unmanaged buffers that are freed once the callback returns, so a callback
    /// must copy the data it wants to keep. Capture and Trigger answer 0 when the caller's buffer
    /// is null or smaller than the JPEG.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct ICE_OSDAttr_S
    {
        public uint u32OSDLocationVideo, u32OSDLocationJpeg, u32ColorVideo, u32ColorJpeg, u32FontSize;
        public uint u32DateVideo, u32DateJpeg, u32License, u32CustomVideo, u32CustomJpeg, u32Algo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szCustomVideo6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string szCustomJpeg6;
    }

    public struct ice_uart
    {
        public uint uartEn;
        public int uartWorkMode, baudRate, dataBits, parity, stopBits, flowControl, screen_mode;
    }

    public struct ICE_UART_PARAM
    {
        public ice_uart[] uart_param;
    }

    public class ipcsdk
    {
        public enum E_LedScreenType
        {
            UTC_SCREEN_TYPE_Q80 = 1, UTC_SCREEN_TYPE_LCD_Q = 2, LSC_TC100_100_64_3_1G = 3, LSC_TC160_80_200 = 4,
        }

        public enum E_UartWorkMode { E_UART_RS485 = 1 }

        public delegate void ICE_IPCSDK_OnPlate(IntPtr pvParam, string pcIP, string pcNumber, string pcColor, IntPtr pcPicData, uint u32PicLen, IntPtr pcCloseUpPicData, uint u32CloseUpPicLen, short nSpeed, short nVehicleType, short nReserved1, short nReserved2, float fPlateConfidence, uint u32VehicleColor, uint u32PlateType, uint u32VehicleDir, uint u32AlarmType, uint u32SerialNum, uint uCapTime, uint u32ResultHigh, uint u32ResultLow);
        public delegate void ICE_IPCSDK_OnPastPlate(IntPtr pvParam, string pcIP, uint u32CapTime, string pcNumber, string pcColor, IntPtr pcPicData, uint u32PicLen, IntPtr pcCloseUpPicData, uint u32CloseUpPicLen, short s16PlatePosLeft, short s16PlatePosTop, short s16PlatePosRight, short s16PlatePosBottom, float fPlateConfidence, uint u32VehicleColor, uint u32PlateType, uint u32VehicleDir, uint u32AlarmType, uint u32Reserved1, uint u32Reserved2, uint u32Reserved3, uint u32Reserved4);
        public delegate void ICE_IPCSDK_OnIOEvent(IntPtr pvParam, string pcIP, uint u32EventType, uint u32IOData1, uint u32IOData2, uint u32IOData3, uint u32IOData4);
        public delegate void ICE_IPCSDK_OnSWEvent(IntPtr pvParam, string pcIP, uint u32EventType, uint u32IOData1, uint u32IOData2, uint u32IOData3, uint u32IOData4);
        public delegate void ICE_IPCSDK_OnSerialPort(IntPtr pvParam, string pcIP, IntPtr pcData, uint u32Len);

        public struct ICE_CAPTURE_STATUS_S
        {
        }

        public struct T_SubLedSetup
        {
        }

        public struct T_M_SubLedSetup
        {
        }

        public struct T_M_AudioLedSetup
        {
        }

        public struct ICE_OFFLINE_LED_CONFIG
        {
            public uint cameraType, screenMode, uc485ctrlEnable, ucLeftVehPlace;
            public int ucAudioEnable;
            public E_LedScreenType sreenType;
            public T_SubLedSetup[] atSubLedInIdle, atSubLedOutIdle;
            public T_M_SubLedSetup[] atSubLedInBusy, atSubLedOutBusy;
            public T_M_AudioLedSetup atSubLedInBusyAudio, atSubLedOutBusyAudio;
        }

        public struct T_PlateOsd
        {
            public uint uiTextColor;
            public byte[] ucPlateStr;
        }

        public struct T_LineTextOsd
        {
            public uint uiTextSize, uiTextColor;
            public byte[] ucTextStr;
        }

        public struct T_TextOsd
        {
            public T_LineTextOsd[] tLineTextOsd;
        }

        public struct T_LcdShowInfo
        {
            public uint uiTextType;
            public T_PlateOsd tPlateOsd;
            public T_TextOsd tTextOsd;
        }

        private class Device
        {
            public string ip;
            public IntPtr param;
            public ICE_IPCSDK_OnPlate onPlate;
            public readonly Dictionary<string, object> kept = new Dictionary<string, object>();
        }

        private static readonly object sync = new object();
        private static readonly Dictionary<IntPtr, Device> devices = new Dictionary<IntPtr, Device>();
        private static long lastHandle;
        private static uint lastSerial;

        private static Device Find(IntPtr hSDK)
        {
            lock (sync) return devices.TryGetValue(hSDK, out Device d) ? d : null;
        }

        /// <summary>Keeps what was sent to the device under name; 1 when the handle is open.</summary>
        private static uint Keep(IntPtr hSDK, string name, object value)
        {
            Device d = Find(hSDK);
            if (d == null) return 0;
            lock (sync) d.kept[name] = value;
            return 1;
        }

        private static uint Ok(IntPtr hSDK) { return Find(hSDK) != null ? 1u : 0u; }

        public static void ICE_IPCSDK_Init() { }
        public static void ICE_IPCSDK_Fini() { lock (sync) devices.Clear(); StandInListener.CloseAll(); }
        public static void ICE_IPCSDK_LogConfig(int openLog, string logPath) { }

        public static IntPtr ICE_IPCSDK_OpenDevice(string pcIP)
        {
            lock (sync)
            {
                var h = new IntPtr(++lastHandle);
                devices[h] = new Device { ip = pcIP };
                StandInListener.Open(pcIP, (plate, colour) => RaisePlate(pcIP, plate, colour));
                return h;
            }
        }

        public static IntPtr ICE_IPCSDK_OpenPreview(string pcIP, int u8OverTCP, int u8MainStream, uint hWnd, ICE_IPCSDK_OnPlate pfOnPlate, IntPtr pvPlateParam)
        {
            IntPtr h = ICE_IPCSDK_OpenDevice(pcIP);
            ICE_IPCSDK_SetPlateCallback(h, pfOnPlate, pvPlateParam);
            return h;
        }

        public static void ICE_IPCSDK_Close(IntPtr hSDK)
        {
            Device d = Find(hSDK);
            lock (sync) devices.Remove(hSDK);
            if (d != null) StandInListener.Close(d.ip);
        }

        /// <summary>1 while the device is open (online).</summary>
        public static uint ICE_IPCSDK_GetStatus(IntPtr hSDK) { return Ok(hSDK); }

        public static void ICE_IPCSDK_SetPlateCallback(IntPtr hSDK, ICE_IPCSDK_OnPlate pfOnPlate, IntPtr pvParam)
        {
            Device d = Find(hSDK);
            if (d == null) return;
            lock (sync) { d.onPlate = pfOnPlate; d.param = pvParam; }
        }

        public static void ICE_IPCSDK_SetPastPlateCallBack(IntPtr hSDK, ICE_IPCSDK_OnPastPlate pfOnPastPlate, IntPtr pvParam) { }
        public static void ICE_IPCSDK_SetIOEventCallBack(IntPtr hSDK, ICE_IPCSDK_OnIOEvent pfOnIOEvent, IntPtr pvParam) { }
        public static void ICE_IPCSDK_SetIOEventCallBack(IntPtr hSDK, ICE_IPCSDK_OnSWEvent pfOnIOEvent, IntPtr pvParam) { }
        public static void ICE_IPCSDK_SetSerialPortCallBack(IntPtr hSDK, ICE_IPCSDK_OnSerialPort pfOnSerialPort, IntPtr pvParam) { }
        public static void ICE_IPCSDK_SetDrawLoop(IntPtr hSDK, uint u32Enable) { }

        /// <summary>
        /// Stand-in only: the camera at ip recognises plate; each handle open on it with a plate callback gets the
        /// plate (of colour, blue when none) and its pictures. Returns how many callbacks were called.
        /// </summary>
        public static int RaisePlate(string ip, string plate, string colour = null)
        {
            List<Device> targets;
            lock (sync) targets = devices.Values.Where(d => d.ip == ip && d.onPlate != null).ToList();
            foreach (Device d in targets) Raise(d, plate, colour);
            return targets.Count;
        }

        private static void Raise(Device d, string plate, string colour = null)
        {
            byte[] jpeg = StandInCamera.Jpeg(plate);
            IntPtr pic = StandInCamera.ToHGlobal(jpeg), closeUp = StandInCamera.ToHGlobal(jpeg);
            uint capTime = (uint)DateTimeOffset.Now.ToUnixTimeSeconds();
            try
            {
                d.onPlate(d.param, d.ip, plate, StandInCamera.Colours[StandInCamera.Colour(colour)], pic, (uint)jpeg.Length, closeUp, (uint)jpeg.Length, 0, 1, 0, 0, 90f, 0, 0, 0, 0, ++lastSerial, capTime, 0, 0);
            }
            finally
            {
                Marshal.FreeHGlobal(pic);
                Marshal.FreeHGlobal(closeUp);
            }
        }

        /// <summary>Copies the JPEG into pcPicData when it fits; its length goes to pu32PicLen.</summary>
        private static uint Picture(string plate, byte[] pcPicData, uint u32PicSize, ref uint pu32PicLen)
        {
            byte[] jpeg = StandInCamera.Jpeg(plate);
            if (pcPicData == null || jpeg.Length > Math.Min(u32PicSize, pcPicData.Length)) return 0;
            jpeg.CopyTo(pcPicData, 0);
            pu32PicLen = (uint)jpeg.Length;
            return 1;
        }

        public static uint ICE_IPCSDK_Capture(IntPtr hSDK, byte[] pcPicData, uint u32PicSize, ref uint pu32PicLen)
        {
            return Find(hSDK) == null ? 0 : Picture("", pcPicData, u32PicSize, ref pu32PicLen);
        }

        /// <summary>A soft trigger: no plate is seen, so the number stays empty; the plate callback gets the picture too.</summary>
        public static uint ICE_IPCSDK_Trigger(IntPtr hSDK, StringBuilder pcNumber, StringBuilder pcColor, byte[] pcPicData, uint u32PicSize, ref uint pu32PicLen)
        {
            Device d = Find(hSDK);
            if (d == null) return 0;
            if (d.onPlate != null) Raise(d, "");
            return Picture("", pcPicData, u32PicSize, ref pu32PicLen);
        }

        public static uint ICE_IPCSDK_SyncTime(IntPtr hSDK, ushort u16Year, byte u8Month, byte u8Day, byte u8Hour, byte u8Min, byte u8Sec) { return Ok(hSDK); }
        public static uint ICE_IPCSDK_StartRecord(IntPtr hSDK, string pcFileName) { return Ok(hSDK); }
        public static void ICE_IPCSDK_StopRecord(IntPtr hSDK) { }
        public static uint ICE_IPCSDK_EnableEnc(IntPtr hSDK, byte u8Enable, byte[] pcPasswd) { return Keep(hSDK, "enc", u8Enable); }
        public static uint ICE_IPCSDK_ModifyEncPwd(IntPtr hSDK, byte[] pcOldPasswd, byte[] pcNewPasswd) { return Ok(hSDK); }
        public static uint ICE_IPCSDK_SetDecPwd(IntPtr hSDK, byte[] pcPasswd) { return Ok(hSDK); }
        public static void ICE_IPCSDK_SetOSDCfg(IntPtr hSDK, ref ICE_OSDAttr_S pstOSDAttr) { Keep(hSDK, "osd", pstOSDAttr); }
        /// <summary>Sends bytes out of the camera's RS485 port: the stand-in has no port, so it only answers for a known device.</summary>
        public static uint ICE_IPCSDK_TransSerialPort(IntPtr hSDK, byte[] pcData, uint u32Len) { return Ok(hSDK); }
        public static uint ICE_IPCSDK_SetUARTCfg(IntPtr hSDK, ref ICE_UART_PARAM pstUARTCfg) { return Keep(hSDK, "uart", pstUARTCfg); }
        public static uint ICE_IPCSDK_SetLedCreen_Config(IntPtr hSDK, ref ICE_OFFLINE_LED_CONFIG pstLedCfg) { return Keep(hSDK, "led", pstLedCfg); }

        public static uint ICE_IPCSDK_GetUARTCfg(IntPtr hSDK, ref ICE_UART_PARAM pstUARTCfg)
        {
            Device d = Find(hSDK);
            if (d == null) return 0;
            lock (sync) pstUARTCfg = d.kept.TryGetValue("uart", out object v) ? (ICE_UART_PARAM)v : new ICE_UART_PARAM { uart_param = new ice_uart[2] };
            return 1;
        }

        /// <summary>The camera keeps no offline records: success with nothing handed back.</summary>
        public static uint ICE_IPCSDK_getOfflineVehicleInfo(IntPtr hSDK, byte[] pcData, int nSize, ref uint pnResponse)
        {
            pnResponse = 0;
            return Ok(hSDK);
        }

        public static uint ICE_IPCSDK_getPayInfo(IntPtr hSDK, byte[] pcData, int nSize, ref uint pnResponse)
        {
            pnResponse = 0;
            return Ok(hSDK);
        }

        public static uint ICE_IPCSDK_ConnectUserApp(IntPtr hSDK) { return Find(hSDK) != null ? 0u : 1u; }
        public static void ICE_IPCSDK_CloseUserApp(IntPtr hSDK) { }
        public static uint ICE_IPCSDK_SetLcdCtrlMode(IntPtr hSDK, int mode) { return Keep(hSDK, "lcdmode", mode) == 1 ? 0u : 1u; }
        public static void ICE_IPCSDK_SetSplitScreen(IntPtr hSDK, int mode) { Keep(hSDK, "split", mode); }
        public static void ICE_IPCSDK_ShowQRCodePic(IntPtr hSDK, byte[] pcQRCode) { Keep(hSDK, "qrcode", pcQRCode); }

        public static uint ICE_IPCSDK_SetLcdShowInfo(IntPtr hSDK, ref T_LcdShowInfo ptLcdShowInfo, uint isShowQRCode, byte[] szQRCodePath, byte ucVoiceType, byte[] szVoiceText)
        {
            return Keep(hSDK, "lcd", ptLcdShowInfo) == 1 ? 0u : 1u;
        }
    }
}
