// Stand-in for the GallaRo camera SDK's first C# class QYNetSDK (namespace Park_cameraSDK.GallaRo; 009's QYNetSDK2
// is the project's own binding of the newer SDK), with the members the booth calls only. No device is reached:
// init, add and connect succeed, a snapshot hands its JPEG to the image callback (and Net_GetJpgBuffer back to the
// caller), the black/white list written is kept per camera, and RaisePlate (or a plate sent to a connected camera's
// address, see StandInListener) hands a plate to the image callback registered by Net_RegImageRecv2.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using StandIn;

namespace Park_cameraSDK.GallaRo
{
    /// <summary>
    /// Calls share only process memory: handles count up from 1 in a locked table, and the park and
    /// video-code setups keep their settings per handle for the matching queries, where the vendor
    /// SDK would send them to the camera; the time, RS485, subtitle and encryption setups only
    /// check that the handle was added and ignore their other arguments.
    /// </summary>
    public class QYNetSDK
    {
        /// <summary>The camera's member-type labels, indexed by T_VehPayRsp.ucUserType: the newer SDK's table.</summary>
        public static string[] strMemberType = QYNetSDK2.strMemberType;

        public delegate int FGetImageCB2(int tHandle, uint uiImageId, ref T_ImageUserInfo2 tImageInfo, ref T_PicInfo tPicInfo);
        public delegate int FGetOffLineImageCBEx(int tHandle, uint uiImageId, ref T_ImageUserInfo tImageInfo, ref T_PicInfo tPicInfo, IntPtr obj);
        public delegate int FGetOffLinePayRecordCB(int tHandle, byte ucType, ref T_VehPayRsp ptVehPayInfo, uint uiLen, ref T_PicInfo tPicInfo, IntPtr obj);
        public delegate int FGetReportCBEx(int tHandle, byte ucType, IntPtr ptMessage, IntPtr pUserData);

        public struct T_PicInfo
        {
            public uint uiPanoramaPicLen, uiVehiclePicLen;
            public IntPtr ptPanoramaPicBuff, ptVehiclePicBuff;
        }

        public struct T_ImageUserInfo
        {
            public byte[] szLprResult;
            public byte[] acSnapTime;
            public byte ucViolateCode;
        }

        public struct T_ImageUserInfo2
        {
            public byte ucPlateColor;
            public byte[] szLprResult;
            public byte ucViolateCode;
            public byte ucScore;
        }

        public struct T_VehPayRsp
        {
            public byte[] acPlate, acEntryTime, acExitTime;
            public uint uiRequired;
            public byte ucUserType, ucResultCode;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct T_IOStateRsp
        {
            public byte ucIndex, ucLState;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] aucReserved;
        }

        public struct T_FrameInfo
        {
            public uint uiFrameId, uiTimeStamp, uiEncSize, uiFrameType;
        }

        public struct T_BlackWhiteList
        {
            public byte LprMode, Lprnew;
            public byte[] aucLplPath;
        }

        public struct T_BlackWhiteListCount
        {
            public int uiCount;
            public byte[] aucLplPath;
        }

        public struct T_LprResult
        {
            public byte[] LprResult, StartTime, EndTime;
        }

        public struct T_DCTimeSetup
        {
            public ushort usYear;
            public byte ucMonth, ucDay, ucHour, ucMinute, ucSecond;
        }

        public struct T_ParkSetup
        {
            public int uiInterval;
            public byte ucLed, ucLedScreenMode;
            public ushort usDownInterval;
        }

        public struct T_RS485Setup
        {
            public byte ucIndex, ucFunction, ucBaudRate, ucDataBits, ucStopBits, ucCheckOut;
        }

        public struct T_VideoCodeSetup
        {
            public byte ucFmt, ucFps, ucRateControl, ucIFPeriod;
            public int uiRate;
        }

        public struct T_Subtitle
        {
            public byte ucIndex, ucEnabled, ucFontSize, ucWeekEnabled;
            public int uiForeColor;
            public ushort usPosX, usPosY;
            public byte[] ausContent;
        }

        private class Camera
        {
            public string ip;
            public bool connected;
            public T_ParkSetup park;
            public T_VideoCodeSetup video;
            public IntPtr jpeg;
            public uint jpegLen;
            public readonly List<string> lists = new List<string>();
        }

        private static readonly object sync = new object();
        private static readonly Dictionary<int, Camera> cameras = new Dictionary<int, Camera>();
        private static int lastHandle;
        private static uint lastImageId;
        private static FGetImageCB2 imageCb;

        private static Camera Find(int tHandle)
        {
            lock (sync) return cameras.TryGetValue(tHandle, out Camera c) ? c : null;
        }

        private static int Ok(int tHandle) { return Find(tHandle) != null ? 0 : -1; }

        private static string Text(byte[] bytes) { return bytes == null ? "" : Encoding.Default.GetString(bytes).TrimEnd('\0'); }

        public static int Net_Init() { return 0; }
        public static int Net_UNinit() { lock (sync) cameras.Clear(); StandInListener.CloseAll(); return 0; }

        public static int Net_AddCamera(string ptIp)
        {
            lock (sync)
            {
                cameras[++lastHandle] = new Camera { ip = ptIp };
                return lastHandle;
            }
        }

        public static int Net_DelCamera(int tHandle)
        {
            if (Net_DisConnCamera(tHandle) != 0) return -1;
            lock (sync) return cameras.Remove(tHandle) ? 0 : -1;
        }

        /// <summary>Connects the camera: it listens at its address for plates (StandInListener) until disconnected.</summary>
        public static int Net_ConnCamera(int tHandle, ushort usPort, ushort usTimeout)
        {
            Camera c = Find(tHandle);
            if (c == null) return -1;
            if (!c.connected) StandInListener.Open(c.ip, (plate, colour) => RaisePlate(c.ip, plate, colour));
            c.connected = true;
            return 0;
        }

        public static int Net_DisConnCamera(int tHandle)
        {
            Camera c = Find(tHandle);
            if (c == null) return -1;
            if (c.connected) StandInListener.Close(c.ip);
            c.connected = false;
            return 0;
        }

        /// <summary>0 when the camera is connected.</summary>
        public static int Net_QueryConnState(int tHandle)
        {
            Camera c = Find(tHandle);
            return c != null && c.connected ? 0 : -1;
        }

        public static int Net_RegImageRecv2(FGetImageCB2 fCb) { imageCb = fCb; return 0; }
        public static int Net_RegOffLineClient(int tHandle) { return Ok(tHandle); }
        /// <summary>
        /// The offline-image, offline-pay-record and report callbacks are dropped, so none of them
        /// is ever called here, whereas the SDK calls them when the camera sends such data.
        /// </summary>
        public static int Net_RegOffLineImageRecvEx(int tHandle, FGetOffLineImageCBEx fCb, IntPtr obj) { return Ok(tHandle); }
        public static int Net_RegOffLinePayRecord(int tHandle, FGetOffLinePayRecordCB fCb, IntPtr obj) { return Ok(tHandle); }
        public static int Net_RegReportMessEx(int tHandle, FGetReportCBEx fCb, IntPtr pUserData) { return Ok(tHandle); }

        /// <summary>
        /// Stand-in only: the camera at ip recognises plate; the image callback is called once for each connected
        /// handle on it with the plate (of colour, blue when none) and its pictures. Returns how many calls were made.
        /// </summary>
        public static int RaisePlate(string ip, string plate, string colour = null)
        {
            List<int> handles;
            lock (sync) handles = cameras.Where(c => c.Value.ip == ip && c.Value.connected).Select(c => c.Key).ToList();
            FGetImageCB2 cb = imageCb;
            if (cb == null) return 0;
            foreach (int h in handles) Raise(cb, h, ++lastImageId, plate, colour);
            return handles.Count;
        }

        private static void Raise(FGetImageCB2 cb, int tHandle, uint imageId, string plate, string colour)
        {
            // the SDK's colour codes: 0 blue, 1 yellow, 2 white, 3 black, 5 green
            int code = StandInCamera.Colour(colour);
            var info = new T_ImageUserInfo2 { ucPlateColor = (byte)(code == 4 ? 5 : code), szLprResult = new byte[16], ucScore = 90 };
            byte[] text = Encoding.Default.GetBytes(plate);
            Array.Copy(text, info.szLprResult, Math.Min(text.Length, 15));
            byte[] jpeg = StandInCamera.Jpeg(plate);
            var pic = new T_PicInfo { uiPanoramaPicLen = (uint)jpeg.Length, ptPanoramaPicBuff = StandInCamera.ToHGlobal(jpeg), uiVehiclePicLen = (uint)jpeg.Length, ptVehiclePicBuff = StandInCamera.ToHGlobal(jpeg) };
            try
            {
                cb(tHandle, imageId, ref info, ref pic);
            }
            finally
            {
                Marshal.FreeHGlobal(pic.ptPanoramaPicBuff);
                Marshal.FreeHGlobal(pic.ptVehiclePicBuff);
            }
        }

        /// <summary>A snap command: the camera answers through the image callback with its picture and no plate.</summary>
        public static int Net_ImageSnap(int tHandle, ref T_FrameInfo ptImageSnap)
        {
            if (Snap(tHandle, ref ptImageSnap) != 0) return -1;
            FGetImageCB2 cb = imageCb;
            if (cb != null) Raise(cb, tHandle, ptImageSnap.uiFrameId, "", null);
            return 0;
        }

        private static int Snap(int tHandle, ref T_FrameInfo ptImageSnap)
        {
            Camera c = Find(tHandle);
            if (c == null) return -1;
            byte[] jpeg = StandInCamera.Jpeg("");
            lock (sync)
            {
                if (c.jpeg != IntPtr.Zero) Marshal.FreeHGlobal(c.jpeg);
                c.jpeg = StandInCamera.ToHGlobal(jpeg);
                c.jpegLen = (uint)jpeg.Length;
            }
            ptImageSnap.uiFrameId = ++lastImageId;
            ptImageSnap.uiEncSize = (uint)jpeg.Length;
            return 0;
        }

        /// <summary>Takes a snapshot and hands back its JPEG, owned by the stand-in (as by the SDK) until the next one.</summary>
        public static int Net_GetJpgBuffer(int tHandle, ref IntPtr pJpgBuffer, ref ulong pJpgSize)
        {
            var frame = new T_FrameInfo();
            if (Snap(tHandle, ref frame) != 0) return -1;
            Camera c = Find(tHandle);
            lock (sync)
            {
                pJpgBuffer = c.jpeg;
                pJpgSize = c.jpegLen;
            }
            return 0;
        }

        /// <summary>Sends a black/white list file: the file path is kept for the camera.</summary>
        public static int Net_BlackWhiteListSend(int tHandle, ref T_BlackWhiteList ptBlackWhiteList)
        {
            Camera c = Find(tHandle);
            if (c == null) return -1;
            lock (sync) c.lists.Add(Text(ptBlackWhiteList.aucLplPath));
            return 0;
        }

        /// <summary>Appends one plate with its validity to the list file given (plate,start,end a line).</summary>
        public static int Net_BlackWhiteListSetup(ref T_LprResult ptLprResult, ref T_BlackWhiteListCount ptCount)
        {
            try
            {
                System.IO.File.AppendAllText(Text(ptCount.aucLplPath), Text(ptLprResult.LprResult) + "," + Text(ptLprResult.StartTime) + "," + Text(ptLprResult.EndTime) + "\r\n", Encoding.Default);
                return 0;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public static int Net_TimeSetup(int tHandle, ref T_DCTimeSetup ptTimeSetup) { return Ok(tHandle); }
        public static int Net_RS485Setup(int tHandle, ref T_RS485Setup ptRS485Setup) { return Ok(tHandle); }
        public static int Net_VideoSubtitleSetup(int tHandle, ref T_Subtitle ptSubtitle) { return Ok(tHandle); }

        public static int Net_ParkGatePulseSetup(int tHandle, ref T_ParkSetup ptParkSetup)
        {
            Camera c = Find(tHandle);
            if (c == null) return -1;
            c.park = ptParkSetup;
            return 0;
        }

        public static int Net_QueryParkGatePulse(int tHandle, ref T_ParkSetup ptParkSetup)
        {
            Camera c = Find(tHandle);
            if (c == null) return -1;
            ptParkSetup = c.park;
            return 0;
        }

        public static int Net_VideoCodeSetup(int tHandle, ref T_VideoCodeSetup ptVideoCodeSetup)
        {
            Camera c = Find(tHandle);
            if (c == null) return -1;
            c.video = ptVideoCodeSetup;
            return 0;
        }

        public static int Net_QueryVideoCodeSetup(int tHandle, ref T_VideoCodeSetup ptVideoCodeSetup)
        {
            Camera c = Find(tHandle);
            if (c == null) return -1;
            ptVideoCodeSetup = c.video;
            return 0;
        }

        /// <summary>
        /// No video is drawn into hWnd and no file is written by Net_StartRecord in this stub.
        /// </summary>
        public static int Net_StartVideo(int tHandle, int niStreamType, IntPtr hWnd) { return Ok(tHandle); }
        public static int Net_StopVideo(int tHandle) { return Ok(tHandle); }
        public static int Net_StartRecord(int tHandle, string pcFileName) { return Ok(tHandle); }
        public static int Net_StopRecord(int tHandle) { return Ok(tHandle); }
        public static int Net_EnableEnc(int tHandle, byte ucEnable, byte[] pwd) { return Ok(tHandle); }
        public static int Net_ModifyEncPwd(int tHandle, byte[] oldPwd, byte[] newPwd) { return Ok(tHandle); }
        public static int Net_SetDecPwd(int tHandle, byte[] pwd) { return Ok(tHandle); }
    }
}
