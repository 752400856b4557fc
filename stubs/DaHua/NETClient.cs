// Stand-in for the DaHua camera SDK's C# classes (NETClient and its NET_*/EM_* types), with the members the
// booth calls only. No device is reached: login and the other calls succeed, CapturePicture writes a picture
// file, the traffic (white) list written through OperateTrafficList is kept per login and found again by
// FindRecord, and RaisePlate (or a plate sent to the camera's address, see StandInListener) hands a plate to the
// analyzer callback registered by RealLoadPicture.
// The same file builds the OEM copy of the SDK (stubs/DaHua.OEM, OEM defined).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using StandIn;

#if OEM
namespace Park_cameraSDK.DaHua.OEM
#else
namespace Park_cameraSDK.DaHua
#endif
{
    public delegate void fDisConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, int nDVRPort, IntPtr dwUser);
    public delegate void fHaveReConnectCallBack(IntPtr lLoginID, IntPtr pchDVRIP, int nDVRPort, IntPtr dwUser);
    public delegate int fAnalyzerDataCallBack(IntPtr lAnalyzerHandle, uint dwEventType, IntPtr pEventInfo, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser, int nSequence, IntPtr reserved);
    public delegate void fTransComCallBack(IntPtr lLoginID, IntPtr lTransComChannel, IntPtr pBuffer, uint dwBufSize, IntPtr dwUser);
    public delegate void fTransFileCallBack(IntPtr lHandle, int nTransType, int nState, int nSendSize, int nTotalSize, IntPtr dwUser);

    public enum EM_LOGIN_SPAC_CAP_TYPE { TCP = 0 }
    public enum EM_RealPlayType { Realplay = 0 }
    public enum EM_EVENT_IVS_TYPE
    {
        TRAFFICJUNCTION = 0x17, TRAFFIC_JUNCTION = TRAFFICJUNCTION, EVENT_IVS_TRAFFICJUNCTION = TRAFFICJUNCTION,
        MANUALSNAP = 0x118, Manual_SNAP = MANUALSNAP, TRAFFIC_MANUALSNAP = MANUALSNAP, EVENT_IVS_TRAFFIC_MANUALSNAP = MANUALSNAP,
    }
    public enum EM_CtrlType { MANUAL_SNAP = 1, TRIGGER_SNAP = 2, EM_CTRLTYPE_TRIGGER_SNAP = TRIGGER_SNAP }
    public enum EM_NET_CAPTURE_FORMATS { JPEG = 2, PIC_JPG = JPEG }
    public enum EM_DEV_CFG_TYPE { DEV_TIME_CFG = 8 }
    public enum EM_FIELTRANSMIT_TYPE
    {
        SENDLOCALFILE = 1, REMOTE_BLACKWHITE_LIST = 2,
        EM_FIELTRANSMIT_TYPE_BLACKWHITE_LIST_PUT = 3, EM_FIELTRANSMIT_TYPE_BLACKWHITE_LIST_DEL = 4,
    }
    public enum EM_CFG_ENCODE_TYPE
    {
        EM_CFG_ENCODE_TYPE_CHN0_MAIN_VISIBLE_LIGHT = 0, NORMAL = EM_CFG_ENCODE_TYPE_CHN0_MAIN_VISIBLE_LIGHT,
        EM_CFG_ENCODE_TYPE_CHN0_MAIN_VISIBLE_LIGHT_PROFILES = 1, SPECIAL = EM_CFG_ENCODE_TYPE_CHN0_MAIN_VISIBLE_LIGHT_PROFILES,
    }
    public enum EM_CFG_OSD_TYPE
    {
        EM_CFG_OSD_TIME_TITLE = 0, TIME_TITLE = EM_CFG_OSD_TIME_TITLE,
        EM_CFG_OSD_CUSTOM_TITLE = 1, CUSTOM_TITLE = EM_CFG_OSD_CUSTOM_TITLE,
        EM_CFG_OSD_CUSTOM_TITLE_TEXT_ALIGN = 2, CUSTOM_TITLE_TEXT_ALIGN = EM_CFG_OSD_CUSTOM_TITLE_TEXT_ALIGN,
    }
    public enum EM_FORMAT_TYPE { EM_FORMAT_TYPE_RealPlay = 0, HD1080P = 1 }
    public enum EM_VIDEO_COMPRESSION { EM_VIDEO_FORMAT_H264 = 4, H265 = 8 }
    public enum EM_H264_PROFILE_RANK { EM_H264_PROFILE_RANK_MAIN = 2, MAIN = EM_H264_PROFILE_RANK_MAIN }
    public enum EM_OSD_BLEND_TYPE { EM_OSD_BLEND_TYPE_MAIN = 1, AREA_LAP = 2 }
    public enum EM_TITLE_TEXT_ALIGNTYPE { EM_TITLE_TEXT_ALIGNTYPE_LEFT = 1, LEFT = EM_TITLE_TEXT_ALIGNTYPE_LEFT }
    public enum EM_NET_RECORD_TYPE { NET_RECORD_TRAFFICREDLIST = 1, TRAFFICREDLIST = NET_RECORD_TRAFFICREDLIST }
    public enum EM_RECORD_OPERATE_TYPE
    {
        NET_RECORD_OPERATE_ADD = 1, OPERATE_INSERT = NET_RECORD_OPERATE_ADD,
        NET_RECORD_OPERATE_REMOVE = 2, OPERATE_REMOVE = NET_RECORD_OPERATE_REMOVE,
        NET_RECORD_OPERATE_UPDATE = 3, OPERATE_UPDATE = NET_RECORD_OPERATE_UPDATE,
    }
    public enum EM_NET_AUTHORITY_TYPE { EM_NET_AUTHORITY_CONTROL_GATE = 1, OPENDOOR = EM_NET_AUTHORITY_CONTROL_GATE }
    public enum EM_NET_PLATE_COLOR_TYPE { EM_NET_PLATE_COLOR_BLUE = 1, BLUE = EM_NET_PLATE_COLOR_BLUE }
    public enum EM_NET_PLATE_TYPE { EM_NET_PLATE_TYPE_BLUE = 1, LIGHT_ARMED_POLICE = 2 }
    public enum EM_NET_VEHICLE_COLOR_TYPE { EM_NET_VEHICLE_COLOR_BLACK = 1, BLACK = EM_NET_VEHICLE_COLOR_BLACK }
    public enum EM_NET_VEHICLE_TYPE { HATCHBACK_CAR = 1, EM_NET_VEHICLE_TYPE_OTHER_TWO_WHEELED_VEHICLE = 2 }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEVICEINFO_Ex
    {
        public int nChanNum;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_TIME
    {
        public uint dwYear, dwMonth, dwDay, dwHour, dwMinute, dwSecond;

        public static NET_TIME FromDateTime(DateTime time)
        {
            return new NET_TIME { dwYear = (uint)time.Year, dwMonth = (uint)time.Month, dwDay = (uint)time.Day, dwHour = (uint)time.Hour, dwMinute = (uint)time.Minute, dwSecond = (uint)time.Second };
        }
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MANUAL_SNAP_PARAMETER
    {
        public int nChannel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
        public string bySequence;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
        public byte[] byReserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_PIC_INFO
    {
        public uint dwOffSet;
        public uint dwFileLenth;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_MSG_OBJECT
    {
        public NET_PIC_INFO stPicInfo;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_TRAFFIC_CAR_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPlateNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPlateType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPlateColor;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szVehicleColor;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFICJUNCTION_INFO
    {
        public NET_MSG_OBJECT stuObject;
        public NET_TRAFFIC_CAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_EVENT_TRAFFIC_MANUALSNAP_INFO
    {
        public NET_MSG_OBJECT stuObject;
        public NET_TRAFFIC_CAR_INFO stTrafficCar;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_DEV_BLACKWHITE_LIST_INFO
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szFile;
        public int byFileType;
        public int byAction;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
        public byte[] byReserved;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_AUTHORITY_TYPE
    {
        public uint dwSize;
        public EM_NET_AUTHORITY_TYPE emAuthorityType;
        public bool bAuthorityEnable;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_TRAFFIC_LIST_RECORD
    {
        public uint dwSize;
        public int nRecordNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string szMasterOfCar;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPlateNumber;
        public EM_NET_PLATE_TYPE emPlateType;
        public EM_NET_PLATE_COLOR_TYPE emPlateColor;
        public EM_NET_VEHICLE_TYPE emVehicleType;
        public EM_NET_VEHICLE_COLOR_TYPE emVehicleColor;
        public NET_TIME stBeginTime;
        public NET_TIME stCancelTime;
        public int nAuthrityNum;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public NET_AUTHORITY_TYPE[] stAuthrityTypes;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_INSERT_RECORD_INFO
    {
        public uint dwSize;
        public IntPtr pRecordInfo;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_UPDATE_RECORD_INFO
    {
        public uint dwSize;
        public IntPtr pRecordInfo;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_REMOVE_RECORD_INFO
    {
        public uint dwSize;
        public int nRecordNo;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_IN_OPERATE_TRAFFIC_LIST_RECORD
    {
        public uint dwSize;
        public EM_RECORD_OPERATE_TYPE emOperateType;
        public EM_NET_RECORD_TYPE emRecordType;
        public IntPtr pstOpreateInfo;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct NET_OUT_OPERATE_TRAFFIC_LIST_RECORD
    {
        public uint dwSize;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct NET_FIND_RECORD_TRAFFICREDLIST_CONDITION
    {
        public uint dwSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string szPlateNumber;
    }

    public struct NET_ENCODE_VIDEO_INFO
    {
        public uint dwSize;
        public EM_FORMAT_TYPE emFormatType;
        public EM_VIDEO_COMPRESSION emCompression;
        public int nWidth, nHeight, nBitRate, nIFrameInterval;
        public float nFrameRate;
    }

    public struct NET_ENCODE_VIDEO_PROFILE_INFO
    {
        public uint dwSize;
        public EM_FORMAT_TYPE emFormatType;
        public EM_H264_PROFILE_RANK emProfile;
    }

    public struct NET_COLOR_RGBA
    {
        public int nRed, nGreen, nBlue, nAlpha;
    }

    public struct NET_RECT
    {
        public int nLeft, nTop;
    }

    public struct NET_OSD_TIME_TITLE
    {
        public uint dwSize;
        public EM_OSD_BLEND_TYPE emOsdBlendType;
        public bool bEncodeBlend;
        public NET_COLOR_RGBA stuFrontColor, stuBackColor;
        public NET_RECT stuRect;
    }

    public struct NET_CUSTOM_TITLE_INFO
    {
        public bool bEncodeBlend;
        public NET_COLOR_RGBA stuFrontColor, stuBackColor;
        public NET_RECT stuRect;
        public string szText;
    }

    public struct NET_OSD_CUSTOM_TITLE
    {
        public uint dwSize;
        public EM_OSD_BLEND_TYPE emOsdBlendType;
        public int nCustomTitleNum;
        public NET_CUSTOM_TITLE_INFO[] stuCustomTitle;
    }

    public struct NET_OSD_CUSTOM_TITLE_TEXT_ALIGN
    {
        public uint dwSize;
        public int nCustomTitleNum;
        public EM_TITLE_TEXT_ALIGNTYPE[] emTextAlign;
    }

    public static class NETClient
    {
        private class Analyzer { public IntPtr login; public fAnalyzerDataCallBack cb; public IntPtr user; }

        private static long lastHandle;
        private static readonly object sync = new object();
        private static readonly Dictionary<IntPtr, string> logins = new Dictionary<IntPtr, string>();
        private static readonly Dictionary<IntPtr, IntPtr> realPlays = new Dictionary<IntPtr, IntPtr>();
        private static readonly Dictionary<IntPtr, Analyzer> analyzers = new Dictionary<IntPtr, Analyzer>();
        private static readonly Dictionary<IntPtr, List<NET_TRAFFIC_LIST_RECORD>> trafficLists = new Dictionary<IntPtr, List<NET_TRAFFIC_LIST_RECORD>>();
        private static readonly Dictionary<IntPtr, Queue<NET_TRAFFIC_LIST_RECORD>> finds = new Dictionary<IntPtr, Queue<NET_TRAFFIC_LIST_RECORD>>();
        private static readonly Dictionary<string, object> configs = new Dictionary<string, object>();
        private static string lastError = "";

        private static IntPtr NewHandle() { return new IntPtr(Interlocked.Increment(ref lastHandle)); }

        private static bool Known(IntPtr login)
        {
            lock (sync)
            {
                lastError = logins.ContainsKey(login) ? "" : "NET_INVALID_HANDLE";
                return lastError == "";
            }
        }

        public static bool Init() { return true; }
        public static bool Init(fDisConnectCallBack cbDisConnect, IntPtr dwUser) { return true; }
        public static void SetAutoReconnect() { }
        public static void SetAutoReconnect(fHaveReConnectCallBack cbAutoConnect, IntPtr dwUser) { }
        public static void Cleanup() { lock (sync) { logins.Clear(); realPlays.Clear(); analyzers.Clear(); } StandInListener.CloseAll(); }
        public static string GetLastError() { return lastError; }

        public static IntPtr Login(string pchDVRIP, ushort wDVRPort, string pchUserName, string pchPassword, EM_LOGIN_SPAC_CAP_TYPE emSpecCap, IntPtr pCapParam, ref NET_DEVICEINFO_Ex deviceInfo)
        {
            IntPtr h = NewHandle();
            deviceInfo.nChanNum = 1;
            lock (sync) logins[h] = pchDVRIP;
            StandInListener.Open(pchDVRIP, (plate, colour) => RaisePlate(pchDVRIP, plate, colour));
            return h;
        }

        public static bool Logout(IntPtr lLoginID)
        {
            lock (sync)
            {
                foreach (var a in analyzers.Where(a => a.Value.login == lLoginID).ToList()) analyzers.Remove(a.Key);
                if (!logins.TryGetValue(lLoginID, out string ip)) return false;
                StandInListener.Close(ip);
                return logins.Remove(lLoginID);
            }
        }

        public static IntPtr RealPlay(IntPtr lLoginID, int nChannelID, IntPtr hWnd, EM_RealPlayType rType)
        {
            if (!Known(lLoginID)) return IntPtr.Zero;
            IntPtr h = NewHandle();
            lock (sync) realPlays[h] = lLoginID;
            return h;
        }

        public static bool StopRealPlay(IntPtr lRealHandle) { lock (sync) return realPlays.Remove(lRealHandle); }

        public static bool SaveRealData(IntPtr lRealHandle, string pchFileName) { lock (sync) return realPlays.ContainsKey(lRealHandle); }

        public static bool StopSaveRealData(IntPtr lRealHandle) { return true; }

        public static bool CapturePicture(IntPtr hPlayHandle, string pchPicFileName, EM_NET_CAPTURE_FORMATS eFormat)
        {
            lock (sync) if (!realPlays.ContainsKey(hPlayHandle)) return false;
            return StandInCamera.Save(pchPicFileName, "");
        }

        public static IntPtr RealLoadPicture(IntPtr lLoginID, int nChannelID, uint dwAlarmType, bool bNeedPicFile, fAnalyzerDataCallBack cbAnalyzerData, IntPtr dwUser, IntPtr reserved)
        {
            if (!Known(lLoginID)) return IntPtr.Zero;
            IntPtr h = NewHandle();
            lock (sync) analyzers[h] = new Analyzer { login = lLoginID, cb = cbAnalyzerData, user = dwUser };
            return h;
        }

        public static bool StopLoadPic(IntPtr lAnalyzerHandle) { lock (sync) return analyzers.Remove(lAnalyzerHandle); }

        /// <summary>A manual or triggered snap: the camera answers through the analyzer callback with a picture and no plate.</summary>
        public static bool ControlDevice(IntPtr lLoginID, EM_CtrlType emType, IntPtr param, int waittime)
        {
            if (!Known(lLoginID)) return false;
            string ip;
            lock (sync) ip = logins[lLoginID];
            Raise(ip, "", null, EM_EVENT_IVS_TYPE.MANUALSNAP);
            return true;
        }

        /// <summary>
        /// Stand-in only: the camera at ip recognises plate; every analyzer registered on a login to that camera
        /// gets a traffic-junction event with the plate (of colour, blue when none) and a picture. Returns how many
        /// callbacks were called.
        /// </summary>
        public static int RaisePlate(string ip, string plate, string colour = null) { return Raise(ip, plate, colour, EM_EVENT_IVS_TYPE.TRAFFICJUNCTION); }

        private static int Raise(string ip, string plate, string colour, EM_EVENT_IVS_TYPE type)
        {
            List<KeyValuePair<IntPtr, Analyzer>> targets;
            lock (sync) targets = analyzers.Where(a => logins.TryGetValue(a.Value.login, out string i) && i == ip).ToList();
            byte[] jpeg = StandInCamera.Jpeg(plate);
            var info = new NET_DEV_EVENT_TRAFFICJUNCTION_INFO();
            info.stTrafficCar.szPlateNumber = plate;
            info.stTrafficCar.szPlateColor = new[] { "Blue", "Yellow", "White", "Black", "Green" }[StandInCamera.Colour(colour)];
            info.stTrafficCar.szPlateType = "Normal";
            info.stTrafficCar.szVehicleColor = "White";
            info.stuObject.stPicInfo.dwFileLenth = (uint)jpeg.Length;
            IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(info));
            IntPtr pBuf = StandInCamera.ToHGlobal(jpeg);
            try
            {
                Marshal.StructureToPtr(info, pInfo, false);
                foreach (var a in targets) a.Value.cb?.Invoke(a.Key, (uint)type, pInfo, pBuf, (uint)jpeg.Length, a.Value.user, 0, IntPtr.Zero);
            }
            finally
            {
                Marshal.FreeHGlobal(pInfo);
                Marshal.FreeHGlobal(pBuf);
            }
            return targets.Count;
        }

        public static IntPtr CreateTransComChannel(IntPtr lLoginID, int TransComType, uint baudrate, uint databits, uint stopbits, uint parity, fTransComCallBack cbTransCom, IntPtr dwUser)
        {
            return Known(lLoginID) ? NewHandle() : IntPtr.Zero;
        }

        public static bool DestroyTransComChannel(IntPtr lTransComChannel) { return true; }

        public static bool SetupDeviceTime(IntPtr lLoginID, NET_TIME pDeviceTime) { return Known(lLoginID); }

        public static bool SetDevConfig(IntPtr lLoginID, EM_DEV_CFG_TYPE type, int lChannel, IntPtr lpInBuffer, uint dwInBufferSize, int waittime)
        {
            return Known(lLoginID);
        }

        public static bool GetEncodeConfig(IntPtr lLoginID, EM_CFG_ENCODE_TYPE type, int nChannel, ref object obj, int waittime = 3000)
        {
            if (!Known(lLoginID)) return false;
            lock (sync) if (configs.TryGetValue(lLoginID + "/" + type + "/" + nChannel, out object kept) && kept.GetType() == obj.GetType()) obj = kept;
            return true;
        }

        public static bool SetEncodeConfig(IntPtr lLoginID, EM_CFG_ENCODE_TYPE type, int nChannel, object obj, int waittime = 3000)
        {
            if (!Known(lLoginID)) return false;
            lock (sync) configs[lLoginID + "/" + type + "/" + nChannel] = obj;
            return true;
        }

        public static bool SetOSDConfig(IntPtr lLoginID, EM_CFG_OSD_TYPE type, int nChannel, object obj, int waittime = 3000)
        {
            if (!Known(lLoginID)) return false;
            lock (sync) configs[lLoginID + "/" + type + "/" + nChannel] = obj;
            return true;
        }

        /// <summary>Sending a white/black list file: the transfer is accepted and a handle returned.</summary>
        public static IntPtr FileTransmit(IntPtr lLoginID, EM_FIELTRANSMIT_TYPE nTransType, object param, fTransFileCallBack cbTransFile, IntPtr dwUserData, int waittime)
        {
            return Known(lLoginID) ? NewHandle() : IntPtr.Zero;
        }

        /// <summary>Adds, updates or removes a traffic-list record kept for the login.</summary>
        public static bool OperateTrafficList(IntPtr lLoginID, NET_IN_OPERATE_TRAFFIC_LIST_RECORD pstInParam, ref NET_OUT_OPERATE_TRAFFIC_LIST_RECORD pstOutParam, int waittime)
        {
            if (!Known(lLoginID) || pstInParam.pstOpreateInfo == IntPtr.Zero) return false;
            lock (sync)
            {
                if (!trafficLists.TryGetValue(lLoginID, out var list)) trafficLists[lLoginID] = list = new List<NET_TRAFFIC_LIST_RECORD>();
                if (pstInParam.emOperateType == EM_RECORD_OPERATE_TYPE.NET_RECORD_OPERATE_REMOVE)
                {
                    var remove = (NET_REMOVE_RECORD_INFO)Marshal.PtrToStructure(pstInParam.pstOpreateInfo, typeof(NET_REMOVE_RECORD_INFO));
                    return list.RemoveAll(r => r.nRecordNo == remove.nRecordNo) > 0;
                }
                var info = (NET_INSERT_RECORD_INFO)Marshal.PtrToStructure(pstInParam.pstOpreateInfo, typeof(NET_INSERT_RECORD_INFO));
                var record = (NET_TRAFFIC_LIST_RECORD)Marshal.PtrToStructure(info.pRecordInfo, typeof(NET_TRAFFIC_LIST_RECORD));
                if (pstInParam.emOperateType == EM_RECORD_OPERATE_TYPE.NET_RECORD_OPERATE_UPDATE)
                {
                    int i = list.FindIndex(r => r.nRecordNo == record.nRecordNo);
                    if (i < 0) { lastError = "NET_NO_RECORD_FOUND"; return false; }
                    list[i] = record;
                    return true;
                }
                record.nRecordNo = list.Count == 0 ? 1 : list.Max(r => r.nRecordNo) + 1;
                list.Add(record);
                return true;
            }
        }

        /// <summary>Starts a search of the kept traffic list; the condition's plate number, when set, must match.</summary>
        public static bool FindRecord(IntPtr lLoginID, EM_NET_RECORD_TYPE emType, object pQueryCondition, Type stType, ref IntPtr lFindeHandle, int waittime)
        {
            if (!Known(lLoginID)) return false;
            string plate = pQueryCondition is NET_FIND_RECORD_TRAFFICREDLIST_CONDITION c ? c.szPlateNumber : null;
            lock (sync)
            {
                trafficLists.TryGetValue(lLoginID, out var list);
                var found = (list ?? new List<NET_TRAFFIC_LIST_RECORD>()).Where(r => string.IsNullOrEmpty(plate) || r.szPlateNumber == plate);
                lFindeHandle = NewHandle();
                finds[lFindeHandle] = new Queue<NET_TRAFFIC_LIST_RECORD>(found);
            }
            return true;
        }

        /// <summary>Hands back up to nMaxRecordNum found records in place of the ones in the list.</summary>
        public static bool FindNextRecord(IntPtr lFindeHandle, int nMaxRecordNum, ref int nRetRecordNum, ref List<object> ls, Type stType, int waittime)
        {
            lock (sync)
            {
                if (!finds.TryGetValue(lFindeHandle, out var queue)) return false;
                ls = new List<object>();
                while (ls.Count < nMaxRecordNum && queue.Count > 0) ls.Add(queue.Dequeue());
                nRetRecordNum = ls.Count;
                return true;
            }
        }

        public static bool FindRecordClose(IntPtr lFindHandle) { lock (sync) return finds.Remove(lFindHandle); }
    }
}
