// Stand-in for the HK camera/LED SDK's C# class CHCNetSDK (namespace Park_cameraSDK), with the members the booth and
// 009's CHCNetLEDSDK call only. No device is reached: init and login succeed, CapturePicture writes a picture file,
// the XML configuration is accepted, and RaisePlate (or a plate sent to the camera's address, see StandInListener)
// hands a plate (as an ITS plate result) to the message callback for every login to the camera with an alarm channel
// set up.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using StandIn;

namespace Park_cameraSDK
{
    public class CHCNetSDK
    {
        public const int COMM_UPLOAD_PLATE_RESULT = 1;
        public const int COMM_ITS_PLATE_RESULT = 2;

        public delegate void MSGCallBack(int lCommand, ref NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser);
        public delegate bool MSGCallBack_V31(int lCommand, ref NET_DVR_ALARMER pAlarmer, IntPtr pAlarmInfo, uint dwBufLen, IntPtr pUser);
        public delegate void SERIALDATACALLBACK(int lSerialHandle, string pRecvDataBuffer, uint dwBufSize, uint dwUser);
        public delegate void REALDATACALLBACK(int lRealHandle, uint dwDataType, IntPtr pBuffer, uint dwBufSize, IntPtr pUser);

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_ALARMER
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] sDeviceIP;
        }

        public struct NET_DVR_USER_LOGIN_INFO
        {
            public byte[] sDeviceAddress, sUserName, sPassword;
            public ushort wPort;
        }

        public struct NET_DVR_DEVICEINFO_V30
        {
            public byte[] sSerialNumber;
            public byte bySupport1, byStartChan;
        }

        public struct NET_DVR_DEVICEINFO_V40
        {
            public NET_DVR_DEVICEINFO_V30 struDeviceV30;
        }

        public struct NET_DVR_PREVIEWINFO
        {
            public int lChannel;
            public uint dwStreamType, dwLinkMode, dwDisplayBufNum;
            public IntPtr hPlayWnd;
            public bool bBlocked;
            public byte byProtoType, byPreviewMode;
        }

        public struct NET_DVR_SETUPALARM_PARAM
        {
            public uint dwSize;
            public byte byLevel, byAlarmInfoType, byDeployType;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_SNAPCFG
        {
            public uint dwSize;
            public byte byRelatedDriveWay, bySnapTimes;
            public ushort wSnapWaitTime;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public ushort[] wIntervalTime;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_PICCFG_V40
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)]
            public byte[] sChanName;
            public uint dwShowChanName, dwShowOsd;
            public ushort wShowNameTopLeftX, wShowNameTopLeftY, wOSDTopLeftX, wOSDTopLeftY;
            public byte byOSDType, byDispWeek, byOSDAttrib, byHourOSDType, byFontSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_XML_CONFIG_INPUT
        {
            public uint dwSize;
            public IntPtr lpRequestUrl;
            public uint dwRequestUrlLen;
            public IntPtr lpInBuffer;
            public uint dwInBufferSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_XML_CONFIG_OUTPUT
        {
            public uint dwSize;
            public IntPtr lpOutBuffer;
            public uint dwOutBufferSize;
            public IntPtr lpStatusBuffer;
            public uint dwStatusSize;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_PLATE_INFO
        {
            public byte byColor, byEntireBelieve;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] sLicense;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_PLATE_RESULT
        {
            public byte byDriveChan;
            public NET_DVR_PLATE_INFO struPlateInfo;
            public uint dwPicLen, dwPicPlateLen;
            public IntPtr pBuffer1, pBuffer2;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_ITS_PICTURE_INFO
        {
            public byte byType;
            public uint dwDataLen;
            public IntPtr pBuffer;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_ITS_PLATE_RESULT
        {
            public byte byDriveChan;
            public NET_DVR_PLATE_INFO struPlateInfo;
            public uint dwPicNum;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public NET_ITS_PICTURE_INFO[] struPicInfo;
        }

        private static readonly object sync = new object();
        private static readonly Dictionary<int, string> users = new Dictionary<int, string>();
        private static readonly Dictionary<int, int> alarms = new Dictionary<int, int>();
        private static readonly HashSet<int> realPlays = new HashSet<int>();
        private static int lastHandle;
        /// <summary>
        /// Only Known sets this, so a failing Logout, CloseAlarmChan or CapturePicture leaves the
        /// old code, while the SDK sets the last error on each failing call.
        /// </summary>
        private static uint lastError;
        private static MSGCallBack_V31 messageCb;
        private static IntPtr messageUser;

        private static bool Known(int lUserID)
        {
            lock (sync)
            {
                lastError = users.ContainsKey(lUserID) ? 0u : 47u;
                return lastError == 0;
            }
        }

        public static bool NET_DVR_Init() { return true; }
        public static bool NET_DVR_Cleanup() { lock (sync) { users.Clear(); alarms.Clear(); realPlays.Clear(); } StandInListener.CloseAll(); return true; }
        public static uint NET_DVR_GetLastError() { return lastError; }
        /// <summary>
        /// Timeouts and reconnect settings are ignored, since no device connection is ever made.
        /// </summary>
        public static bool NET_DVR_SetConnectTime(uint dwWaitTime, uint dwTryTimes) { return true; }
        public static bool NET_DVR_SetReconnect(uint dwInterval, int bEnableRecon) { return true; }
        public static bool NET_DVR_SetCapturePictureMode(uint dwCaptureMode) { return true; }

        public static bool NET_DVR_SetDVRMessageCallBack_V31(MSGCallBack_V31 fMessageCallBack, IntPtr pUser)
        {
            messageCb = fMessageCallBack;
            messageUser = pUser;
            return true;
        }

        /// <summary>
        /// Login always succeeds and ignores the user name, password and port, while the SDK logs
        /// in to the device and returns -1 on failure. The serial number is made from the address.
        /// </summary>
        public static int NET_DVR_Login_V40(ref NET_DVR_USER_LOGIN_INFO pLoginInfo, ref NET_DVR_DEVICEINFO_V40 lpDeviceInfo)
        {
            string ip = Encoding.Default.GetString(pLoginInfo.sDeviceAddress ?? new byte[0]).TrimEnd('\0');
            lpDeviceInfo.struDeviceV30 = new NET_DVR_DEVICEINFO_V30 { sSerialNumber = Encoding.ASCII.GetBytes(("STANDIN" + ip).PadRight(48, '\0')), byStartChan = 1 };
            lock (sync)
            {
                users[++lastHandle] = ip;
                StandInListener.Open(ip, (plate, colour) => RaisePlate(ip, plate, colour));
                return lastHandle;
            }
        }

        public static bool NET_DVR_Logout(int lUserID)
        {
            lock (sync)
            {
                if (!users.TryGetValue(lUserID, out string ip)) return false;
                StandInListener.Close(ip);
                return users.Remove(lUserID);
            }
        }

        public static int NET_DVR_SetupAlarmChan_V41(int lUserID, ref NET_DVR_SETUPALARM_PARAM lpSetupParam)
        {
            if (!Known(lUserID)) return -1;
            lock (sync)
            {
                alarms[++lastHandle] = lUserID;
                return lastHandle;
            }
        }

        public static bool NET_DVR_CloseAlarmChan_V30(int lAlarmHandle) { lock (sync) return alarms.Remove(lAlarmHandle); }

        /// <summary>
        /// Stand-in only: the camera at ip recognises plate; the message callback gets an ITS plate result with the
        /// plate (of colour, blue when none) and a scene picture for each alarm channel set up on a login to it. Returns
        /// how many calls were made.
        /// </summary>
        public static int RaisePlate(string ip, string plate, string colour = null)
        {
            List<int> channels;
            lock (sync) channels = alarms.Where(a => users.TryGetValue(a.Value, out string i) && i == ip).Select(a => a.Key).ToList();
            MSGCallBack_V31 cb = messageCb;
            if (cb == null) return 0;
            foreach (int c in channels) Raise(cb, ip, plate, colour);
            return channels.Count;
        }

        private static void Raise(MSGCallBack_V31 cb, string ip, string plate, string colour = null)
        {
            byte[] jpeg = StandInCamera.Jpeg(plate);
            var result = new NET_ITS_PLATE_RESULT { byDriveChan = 1, dwPicNum = 1, struPicInfo = new NET_ITS_PICTURE_INFO[6] };
            int colourIndex = StandInCamera.Colour(colour);
            result.struPlateInfo = new NET_DVR_PLATE_INFO { byColor = (byte)colourIndex, byEntireBelieve = 90, sLicense = new byte[16] };
            byte[] license = Encoding.Default.GetBytes(StandInCamera.Colours[colourIndex].Substring(0, 1) + plate);
            Array.Copy(license, result.struPlateInfo.sLicense, Math.Min(license.Length, 15));
            result.struPicInfo[0] = new NET_ITS_PICTURE_INFO { byType = 1, dwDataLen = (uint)jpeg.Length, pBuffer = StandInCamera.ToHGlobal(jpeg) };
            var alarmer = new NET_DVR_ALARMER { sDeviceIP = new byte[128] };
            Encoding.ASCII.GetBytes(ip).CopyTo(alarmer.sDeviceIP, 0);
            int size = Marshal.SizeOf(typeof(NET_ITS_PLATE_RESULT));
            IntPtr info = Marshal.AllocHGlobal(size);
            try
            {
                Marshal.StructureToPtr(result, info, false);
                cb(COMM_ITS_PLATE_RESULT, ref alarmer, info, (uint)size, messageUser);
            }
            finally
            {
                Marshal.FreeHGlobal(info);
                Marshal.FreeHGlobal(result.struPicInfo[0].pBuffer);
            }
        }

        /// <summary>A snap command: the camera answers through the message callback with a picture and no plate.</summary>
        public static bool NET_DVR_ContinuousShoot(int lUserID, ref NET_DVR_SNAPCFG lpInter)
        {
            if (!Known(lUserID)) return false;
            string ip;
            lock (sync) ip = users[lUserID];
            MSGCallBack_V31 cb = messageCb;
            // The callback runs on the calling thread before this returns, even with no alarm
            // channel set up, while the SDK delivers uploads from its own threads.
            if (cb != null) Raise(cb, ip, "");
            return true;
        }

        /// <summary>
        /// No stream is opened: fRealDataCallBack_V30 is never called and nothing is drawn in
        /// hPlayWnd, where the SDK plays live video.
        /// </summary>
        public static int NET_DVR_RealPlay_V40(int iUserID, ref NET_DVR_PREVIEWINFO lpPreviewInfo, REALDATACALLBACK fRealDataCallBack_V30, IntPtr pUser)
        {
            if (!Known(iUserID)) return -1;
            lock (sync)
            {
                realPlays.Add(++lastHandle);
                return lastHandle;
            }
        }

        public static bool NET_DVR_StopRealPlay(int iRealHandle) { lock (sync) return realPlays.Remove(iRealHandle); }

        public static bool NET_DVR_CapturePicture(int lRealHandle, string sPicFileName)
        {
            lock (sync) if (!realPlays.Contains(lRealHandle)) return false;
            return StandInCamera.Save(sPicFileName, "");
        }

        /// <summary>
        /// Writes no file, while the SDK saves the live stream to sFileName.
        /// </summary>
        public static bool NET_DVR_SaveRealData(int lRealHandle, string sFileName) { lock (sync) return realPlays.Contains(lRealHandle); }
        public static bool NET_DVR_StopSaveRealData(int lRealHandle) { return true; }
        public static bool NET_DVR_MakeKeyFrame(int lUserID, int lChannel) { return Known(lUserID); }

        /// <summary>
        /// No serial channel is opened and fSerialDataCallBack is never called, while the SDK
        /// passes the device's serial data to it.
        /// </summary>
        public static int NET_DVR_SerialStart(int lUserID, int lSerialPort, SERIALDATACALLBACK fSerialDataCallBack, uint dwUser)
        {
            if (!Known(lUserID)) return -1;
            lock (sync) return ++lastHandle;
        }

        public static bool NET_DVR_SerialStop(int lSerialHandle) { return true; }

        /// <summary>
        /// Nothing is sent to a device; only the login is checked.
        /// </summary>
        public static bool NET_DVR_SetDVRConfig(int lUserID, uint dwCommand, int lChannel, IntPtr lpInBuffer, uint dwInBufferSize) { return Known(lUserID); }

        /// <summary>XML/JSON pass-through: accepted for a known login, with an empty answer.</summary>
        public static bool NET_DVR_STDXMLConfig(int lUserID, ref NET_DVR_XML_CONFIG_INPUT lpInputParam, ref NET_DVR_XML_CONFIG_OUTPUT lpOutputParam)
        {
            if (!Known(lUserID)) return false;
            // Writes a single zero byte, so the caller reads an empty answer where the SDK returns
            // the device's reply.
            if (lpOutputParam.lpOutBuffer != IntPtr.Zero && lpOutputParam.dwOutBufferSize > 0) Marshal.WriteByte(lpOutputParam.lpOutBuffer, 0);
            return true;
        }
    }
}
