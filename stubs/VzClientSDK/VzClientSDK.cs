// Stand-in for the CaltaVik plate camera SDK's C# class VzClientSDK (namespace Park_cameraSDK.CaltaVik), with the
// members the booth calls only. No device is reached: setup, open and the settings succeed, the snapshot calls
// write a picture file, the white list imported through WhiteListImportRows is kept per handle, and RaisePlate (or
// a plate sent to the camera's address, see StandInListener) hands a plate to the callback registered by
// VzLPRClient_SetPlateInfoCallBack (VzClientSDK_C3: its JSON result callback too).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using StandIn;

namespace Park_cameraSDK.CaltaVik
{
    public class VzClientSDK
    {
        public enum VZ_LPRC_RESULT_TYPE
        {
            VZ_LPRC_RESULT_REALTIME = 0, VZ_LPRC_RESULT_STABLE = 1, VZ_LPRC_RESULT_FORCE_TRIGGER = 2, VZ_LPRC_RESULT_NONE = 9,
        }

        public enum VZ_LPRC_COMMON_NOTIFY { COM_NTF_SUCCEEDED = 0, COM_NTF_NO_LOGIN = 1, COM_NTF_NETFAIL_READ = 2 }

        public enum VZ_LPR_WLIST_SEARCH_TYPE { VZ_LPR_WLIST_SEARCH_TYPE_ACCURATE = 0, VZ_WLIST_SEARCH_AND = 1 }

        public delegate int VZLPRC_PLATE_INFO_CALLBACK(int handle, IntPtr pUserData, IntPtr pResult, uint uNumPlates, VZ_LPRC_RESULT_TYPE eResultType, IntPtr pImgFull, IntPtr pImgPlateClip);
        public delegate void VZLPRC_COMMON_NOTIFY_CALLBACK(int handle, IntPtr pUserData, VZ_LPRC_COMMON_NOTIFY eNotify, string pStrDetail);
        public delegate void VZLPRC_FIND_DEVICE_CALLBACK_EX(string pStrDevName, string pStrIPAddr, ushort usPort, IntPtr pUserData);
        public delegate void VZLPRC_GPIO_RECV_CALLBACK(int handle, int nGPIOId, int nVal, IntPtr pUserData);
        public delegate int VZDEV_SERIAL_RECV_DATA_CALLBACK(int nSerialHandle, IntPtr pRecvData, int uRecvSize, IntPtr pUserData);

        [StructLayout(LayoutKind.Sequential)]
        public struct TH_PlateResult
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public byte[] license;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] color;
            public int nConfidence;
        }

        public class VZ_LPR_MSG_PLATE_INFO
        {
            public string plate;
            public string plateColor;
            public string IP;
            public string img_path;
            public string smallimg_path;
        }

        public struct VZ_DATE_TIME_INFO
        {
            public uint uYear, uMonth, uMDay, uHour, uMin, uSec;
        }

        public struct VZ_LPRC_ACTIVE_ENCRYPT
        {
            public uint uActiveID;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct VZ_LPRC_OSD_Param
        {
            public int dstampenable, dateFormat, datePosX, datePosY;
            public int tstampenable, timeFormat, timePosX, timePosY;
            public int nTextEnable, nTextPositionX, nTextPositionY;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string overlaytext;
        }

        public struct VZ_LPRC_R_ENCODE_PARAM
        {
            public int default_stream, resolution, frame_rate, rate_type, data_rate, video_quality;
        }

        public struct VZ_SERIAL_PARAMETER
        {
            public uint uBaudRate, uParity, uDataBits, uStopBit;
        }

        public struct VZ_TM
        {
            public short nYear, nMonth, nMDay, nHour, nMin, nSec;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct VZ_LPR_WLIST_VEHICLE
        {
            public uint uVehicleID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string strPlateID;
            public uint uCustomerID;
            public uint bEnable;
            public int bEnableTMEnable;
            public int bEnableTMOverdule;
            public VZ_TM struTMEnable;
            public VZ_TM struTMOverdule;
            public uint bUsingTimeSeg;
            public uint bAlarm;
            public int iColor;
            public int iPlateType;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string strCode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string strComment;
        }

        public struct VZ_LPR_WLIST_ROW
        {
            public IntPtr pVehicle;
        }

        public struct VZ_LPR_WLIST_IMPORT_RESULT
        {
            public int ret;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct VZ_LPR_WLIST_SEARCH_CONSTRAINT
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string key;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string search_string;
        }

        public struct VZ_LPR_WLIST_SEARCH_WHERE
        {
            public VZ_LPR_WLIST_SEARCH_TYPE searchType;
            public int searchConstraintCount;
            public IntPtr pSearchConstraints;
        }

        internal class Device
        {
            public string ip;
            public uint activeId;
            public VZLPRC_PLATE_INFO_CALLBACK plateCb;
            public IntPtr plateUser;
            public VzClientSDK_C3.VZ_COMMON_RESULT_CALLBACK resultCb;
            public IntPtr resultUser;
            public int resultType;
            public readonly Dictionary<string, VZ_LPR_WLIST_VEHICLE> whiteList = new Dictionary<string, VZ_LPR_WLIST_VEHICLE>();
        }

        internal static readonly object sync = new object();
        internal static readonly Dictionary<int, Device> devices = new Dictionary<int, Device>();
        private static readonly Dictionary<int, int> realPlays = new Dictionary<int, int>();
        private static int lastHandle;

        internal static Device Find(int handle)
        {
            lock (sync) return devices.TryGetValue(handle, out Device d) ? d : null;
        }

        private static int Ok(int handle) { return Find(handle) != null ? 0 : -1; }

        public static int VzLPRClient_Setup() { return 0; }
        public static int VzLPRClient_Cleanup() { lock (sync) { devices.Clear(); realPlays.Clear(); } StandInListener.CloseAll(); return 0; }

        /// <summary>
        /// Port, user name and password are ignored and no device is contacted, so every call gets
        /// a new handle, unlike the SDK, whose open logs in to the camera and fails when it cannot
        /// be reached.
        /// </summary>
        public static int VzLPRClient_Open(string pStrIP, ushort wPort, string pStrUserName, string pStrPassword)
        {
            lock (sync)
            {
                devices[++lastHandle] = new Device { ip = pStrIP };
                StandInListener.Open(pStrIP, (plate, colour) => RaisePlate(pStrIP, plate, colour));
                return lastHandle;
            }
        }

        public static int VzLPRClient_Close(int handle)
        {
            Device d = Find(handle);
            lock (sync) devices.Remove(handle);
            if (d == null) return -1;
            StandInListener.Close(d.ip);
            return 0;
        }

        public static int VzLPRClient_IsConnected(int handle, ref byte pStatus)
        {
            pStatus = (byte)(Find(handle) != null ? 1 : 0);
            return 0;
        }

        /// <summary>Writes the device's IP, NUL-padded, into the max_count bytes starting at ip.</summary>
        public static unsafe int VzLPRClient_GetDeviceIP(int handle, ref byte ip, int max_count)
        {
            Device d = Find(handle);
            if (d == null) return -1;
            byte[] bytes = Encoding.ASCII.GetBytes(d.ip ?? "");
            fixed (byte* p = &ip)
            {
                for (int i = 0; i < max_count; i++) p[i] = i < bytes.Length && i < max_count - 1 ? bytes[i] : (byte)0;
            }
            return 0;
        }

        /// <summary>
        /// bEnableImage is ignored in this stub: Raise always passes a full and a clip image to the
        /// callback, while the SDK hands images only when they are enabled.
        /// </summary>
        public static int VzLPRClient_SetPlateInfoCallBack(int handle, VZLPRC_PLATE_INFO_CALLBACK func, IntPtr pUserData, int bEnableImage)
        {
            Device d = Find(handle);
            if (d == null) return -1;
            lock (sync) { d.plateCb = func; d.plateUser = pUserData; }
            return 0;
        }

        /// <summary>A forced trigger: the camera answers through the plate callback with its picture and no plate.</summary>
        public static int VzLPRClient_ForceTrigger(int handle)
        {
            Device d = Find(handle);
            if (d == null) return -1;
            Raise(handle, d, "", VZ_LPRC_RESULT_TYPE.VZ_LPRC_RESULT_FORCE_TRIGGER);
            return 0;
        }

        /// <summary>
        /// Stand-in only: the camera at ip recognises plate; each handle open on it calls its plate callback
        /// (and its JSON result callback, see VzClientSDK_C3) with the plate's colour, blue when none. Returns how many
        /// handles were reached.
        /// </summary>
        public static int RaisePlate(string ip, string plate, string colour = null)
        {
            List<KeyValuePair<int, Device>> targets;
            lock (sync) targets = devices.Where(d => d.Value.ip == ip).ToList();
            foreach (var t in targets) Raise(t.Key, t.Value, plate, VZ_LPRC_RESULT_TYPE.VZ_LPRC_RESULT_STABLE, colour);
            return targets.Count;
        }

        private static void Raise(int handle, Device d, string plate, VZ_LPRC_RESULT_TYPE type, string colour = null)
        {
            if (d.plateCb != null)
            {
                var result = new TH_PlateResult { license = new byte[16], color = new byte[8], nConfidence = 90 };
                byte[] text = Encoding.GetEncoding("GB2312").GetBytes(plate);
                Array.Copy(text, result.license, Math.Min(text.Length, 15));
                Array.Copy(Encoding.GetEncoding("GB2312").GetBytes(StandInCamera.Colours[StandInCamera.Colour(colour)]), result.color, 4);
                IntPtr pResult = Marshal.AllocHGlobal(Marshal.SizeOf(result));
                IntPtr full = Image(plate), clip = Image(plate);
                try
                {
                    Marshal.StructureToPtr(result, pResult, false);
                    d.plateCb(handle, d.plateUser, pResult, 1, type, full, clip);
                }
                finally
                {
                    Marshal.FreeHGlobal(pResult);
                    Marshal.FreeHGlobal(full);
                    Marshal.FreeHGlobal(clip);
                }
            }
            if (d.resultCb != null) VzClientSDK_C3.RaiseResult(handle, d, plate, StandInCamera.Colour(colour) + 1);
        }

        /// <summary>An image handed to a callback: its length, then the JPEG bytes (VzLPRClient_ImageSaveToJpeg reads it).</summary>
        internal static IntPtr Image(string plate)
        {
            byte[] jpeg = StandInCamera.Jpeg(plate);
            byte[] block = new byte[4 + jpeg.Length];
            BitConverter.GetBytes(jpeg.Length).CopyTo(block, 0);
            jpeg.CopyTo(block, 4);
            return StandInCamera.ToHGlobal(block);
        }

        public static int VzLPRClient_ImageSaveToJpeg(IntPtr pImgInfo, string pFullPathName, int nQuality)
        {
            if (pImgInfo == IntPtr.Zero) return -1;
            byte[] jpeg = new byte[Marshal.ReadInt32(pImgInfo)];
            Marshal.Copy(pImgInfo + 4, jpeg, 0, jpeg.Length);
            try
            {
                System.IO.File.WriteAllBytes(pFullPathName, jpeg);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>Stand-in cameras send plates in clear, so there is nothing to decrypt: always fails.</summary>
        public static int VzLPRClient_AesCtrDecrypt(byte[] pInput, int nInputLen, IntPtr pKey, IntPtr pOutput, int nOutputLen) { return -1; }

        public static int VzLPRClient_SetEncrypt(int handle, IntPtr pCurrentKey, uint nEncryptType)
        {
            Device d = Find(handle);
            if (d == null) return -1;
            d.activeId = nEncryptType;
            return 0;
        }

        public static int VzLPRClient_GetEMS(int handle, ref VZ_LPRC_ACTIVE_ENCRYPT pData)
        {
            Device d = Find(handle);
            if (d == null) return -1;
            pData.uActiveID = d.activeId;
            return 0;
        }

        public static int VzLPRClient_ChangeEncryptKey(int handle, IntPtr pCurrentKey, IntPtr pNewKey) { return Ok(handle); }

        public static int VzLPRClient_GetHwBoardType(int handle, ref int pBoardType)
        {
            pBoardType = 0;
            return Ok(handle);
        }

        /// <summary>
        /// These calls only check that the handle is open and return 0 or -1. Unlike the SDK, which
        /// applies each setting on the camera, they send nothing and store none of their arguments.
        /// </summary>
        public static int VzLPRClient_RSet_Encode_Param(int handle, int stream, ref VZ_LPRC_R_ENCODE_PARAM param) { return Ok(handle); }
        public static int VzLPRClient_SetVideoFrameSizeIndex(int handle, int sizeval) { return Ok(handle); }
        public static int VzLPRClient_SetVideoFrameSizeIndexEx(int handle, int sizeval) { return Ok(handle); }
        public static int VzLPRClient_SetVideoFrameRate(int handle, int rateval) { return Ok(handle); }
        public static int VzLPRClient_SetVideoCompressMode(int handle, int modeval) { return Ok(handle); }
        public static int VzLPRClient_SetVideoCBR(int handle, int rateval) { return Ok(handle); }
        public static int VzLPRClient_SetVideoVBR(int handle, int levelval) { return Ok(handle); }
        public static int VzLPRClient_SetVideoEncodeType(int handle, int cmd) { return Ok(handle); }
        public static int VzLPRClient_SetOsdParam(int handle, IntPtr pParam) { return Ok(handle); }
        public static int VzLPRClient_SetDateTime(int handle, IntPtr pDTInfo) { return Ok(handle); }
        public static int VzLPRClient_SetOfflineCheck(int handle) { return Ok(handle); }
        public static int VzLPRClient_SetWLCheckMethod(int handle, int nType) { return Ok(handle); }
        public static int VzLPRClient_SetSerialParameter(int handle, int nSerialPort, ref VZ_SERIAL_PARAMETER pParameter) { return Ok(handle); }
        /// <summary>
        /// The GPIO callback is not stored in this stub, so it is never called, unlike the SDK,
        /// which reports the camera's input changes through it.
        /// </summary>
        public static int VzLPRClient_SetGPIORecvCallBack(int handle, VZLPRC_GPIO_RECV_CALLBACK func, IntPtr pUserData) { return Ok(handle); }

        /// <summary>
        /// The serial handle is only derived from handle and port, for example handle 3 and port 0
        /// give 301. The receive callback is never called, so no serial data ever arrives, unlike
        /// the SDK.
        /// </summary>
        public static int VzLPRClient_SerialStart(int handle, int nSerialPort, VZDEV_SERIAL_RECV_DATA_CALLBACK func, IntPtr pUserData)
        {
            return Find(handle) != null ? handle * 100 + nSerialPort + 1 : 0;
        }

        public static int VzLPRClient_SerialStop(int nSerialHandle) { return 0; }

        /// <summary>
        /// hWnd is ignored and no video is drawn into the window, unlike the SDK, which plays the
        /// camera's stream there; the handle only marks a started play for the snapshot and stop
        /// calls.
        /// </summary>
        public static int VzLPRClient_StartRealPlay(int handle, IntPtr hWnd)
        {
            if (Find(handle) == null) return 0;
            lock (sync)
            {
                realPlays[++lastHandle] = handle;
                return lastHandle;
            }
        }

        public static int VzLPRClient_StopRealPlay(int hRealHandle) { lock (sync) return realPlays.Remove(hRealHandle) ? 0 : -1; }

        /// <summary>
        /// The snapshot is a generated picture with an empty plate, not a frame of live video, and
        /// nQuality is ignored.
        /// </summary>
        public static int VzLPRClient_GetSnapShootToJpeg2(int hRealHandle, string pFullPathName, int nQuality)
        {
            lock (sync) if (!realPlays.ContainsKey(hRealHandle)) return -1;
            return StandInCamera.Save(pFullPathName, "") ? 0 : -1;
        }

        /// <summary>
        /// No file is written in this stub, unlike the SDK, which records the camera's stream to
        /// sFileName; the call only checks the handle.
        /// </summary>
        public static int VzLPRClient_SaveRealData(int handle, string sFileName) { return Ok(handle); }
        public static int VzLPRClient_StopSaveRealData(int handle) { return Ok(handle); }

        /// <summary>Keeps the rowcount vehicles at pRowDatas (an array's first element) in the device's white list.</summary>
        public static unsafe int VzLPRClient_WhiteListImportRows(int handle, uint rowcount, ref VZ_LPR_WLIST_ROW pRowDatas, ref VZ_LPR_WLIST_IMPORT_RESULT pResults)
        {
            Device d = Find(handle);
            if (d == null) return -1;
            fixed (VZ_LPR_WLIST_ROW* rows = &pRowDatas)
            fixed (VZ_LPR_WLIST_IMPORT_RESULT* results = &pResults)
            {
                for (int i = 0; i < rowcount; i++)
                {
                    var v = (VZ_LPR_WLIST_VEHICLE)Marshal.PtrToStructure(rows[i].pVehicle, typeof(VZ_LPR_WLIST_VEHICLE));
                    lock (sync) d.whiteList[v.strPlateID] = v;
                    results[i].ret = 0;
                }
            }
            return 0;
        }

        public static int VzLPRClient_WhiteListUpdateVehicleByPlateID(int handle, ref VZ_LPR_WLIST_VEHICLE pVehicle)
        {
            Device d = Find(handle);
            if (d == null) return -1;
            lock (sync)
            {
                if (!d.whiteList.ContainsKey(pVehicle.strPlateID)) return -1;
                d.whiteList[pVehicle.strPlateID] = pVehicle;
            }
            return 0;
        }

        public static int VzLPRClient_WhiteListDeleteVehicle(int handle, string strPlateID)
        {
            Device d = Find(handle);
            if (d == null) return -1;
            lock (sync) return d.whiteList.Remove(strPlateID) ? 0 : -1;
        }

        /// <summary>Counts the kept vehicles whose plate matches every "PlateID" constraint of the search.</summary>
        public static int VzLPRClient_WhiteListGetVehicleCount(int handle, ref uint pCount, ref VZ_LPR_WLIST_SEARCH_WHERE pSearchWhere)
        {
            Device d = Find(handle);
            if (d == null) return -1;
            var plates = new List<string>();
            int size = Marshal.SizeOf(typeof(VZ_LPR_WLIST_SEARCH_CONSTRAINT));
            for (int i = 0; i < pSearchWhere.searchConstraintCount; i++)
            {
                var c = (VZ_LPR_WLIST_SEARCH_CONSTRAINT)Marshal.PtrToStructure(pSearchWhere.pSearchConstraints + i * size, typeof(VZ_LPR_WLIST_SEARCH_CONSTRAINT));
                if (c.key == "PlateID") plates.Add(c.search_string);
            }
            lock (sync) pCount = (uint)d.whiteList.Keys.Count(p => plates.All(s => s == p));
            return 0;
        }

        /// <summary>Position in 1/10000 of extent (image to scale).</summary>
        public static int get_ivs_i2s(int value, int extent) { return extent == 0 ? 0 : value * 10000 / extent; }

        /// <summary>Position scaled back to extent (scale to image).</summary>
        public static int get_ivs_s2i(int value, int extent) { return value * extent / 10000; }
    }
}
