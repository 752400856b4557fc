// Stand-in for the GallaRo LCD screen SDK's C# class QYLCDSDK (namespace Park_cameraSDK.GallaRo), with the members
// 009's QYLCDUtil and the back office call only. No screen is reached: what is sent is kept per camera handle
// (the handle may come from the camera SDK), and the query calls hand back what was kept.
using System;
using System.Collections.Generic;

namespace Park_cameraSDK.GallaRo
{
    public class QYLCDSDK
    {
        public struct T_DInfoUnit
        {
            public byte fontcolor, fontsize;
            public byte[] lcdcontent;
        }

        public struct T_LcdDInfoRtime
        {
            public byte ucSecond;
            public T_DInfoUnit[] line;
        }

        public struct T_LcdAdAudioMode
        {
        }

        public struct T_LcdRTAudioPlay
        {
            public byte ucMode, ucPlayMode;
            public uint fee, totaltime;
            public byte[] uPlate, audiostr;
        }

        public struct T_LcdShowQRCode
        {
            public byte ucEnable, ucMode, ucSecond;
            public byte[] uastr;
        }

        public struct T_AvAudioVol
        {
            public byte avAudioVol;
        }

        public struct T_LcdUpADSetup
        {
        }

        private static readonly Dictionary<string, object> kept = new Dictionary<string, object>();
        private static readonly HashSet<int> cameras = new HashSet<int>();
        private static int lastHandle;

        /// <summary>Keeps value as what the screen at tHandle holds under name; -1 for no handle.</summary>
        protected static int Keep<T>(int tHandle, string name, T value)
        {
            if (tHandle < 0) return -1;
            lock (kept) kept[tHandle + "/" + name] = value;
            return 0;
        }

        /// <summary>Hands back what the screen at tHandle holds under name, value as it is when nothing was kept.</summary>
        protected static int Query<T>(int tHandle, string name, ref T value)
        {
            if (tHandle < 0) return -1;
            lock (kept) if (kept.TryGetValue(tHandle + "/" + name, out object v)) value = (T)v;
            return 0;
        }

        public static int Net_AddCamera(string ptIp)
        {
            lock (kept)
            {
                cameras.Add(++lastHandle);
                return lastHandle;
            }
        }

        public static int Net_ConnCamera(int tHandle, ushort usPort, ushort usTimeout) { lock (kept) return cameras.Contains(tHandle) ? 0 : -1; }
        public static int Net_DisConnCamera(int tHandle) { return 0; }
        public static int Net_StopVideo(int tHandle) { return 0; }
        public static int Net_DelCamera(int tHandle) { lock (kept) return cameras.Remove(tHandle) ? 0 : -1; }

        public static int Net_QueryLcdUpADSetup(int tHandle, ref T_LcdUpADSetup ptLcdUpADSetup) { return Query(tHandle, "ad", ref ptLcdUpADSetup); }
        public static int Net_LcdAdAudioMode(int tHandle, ref T_LcdAdAudioMode ptLcdAdAudioMode) { return Keep(tHandle, "text", ptLcdAdAudioMode); }
        public static int Net_LcdDInfoRtime(int tHandle, ref T_LcdDInfoRtime ptLcdDInfoRtime) { return Keep(tHandle, "text", ptLcdDInfoRtime); }
        public static int Net_LcdRTAudioPlay(int tHandle, ref T_LcdRTAudioPlay ptLcdRTAudioPlay) { return Keep(tHandle, "audio", ptLcdRTAudioPlay); }
        public static int Net_LcdShowQRCode(int tHandle, ref T_LcdShowQRCode ptLcdShowQRCode) { return Keep(tHandle, "qrcode", ptLcdShowQRCode); }
        public static int Net_MediaVolSetup(int tHandle, ref T_AvAudioVol ptAvAudioVol) { return Keep(tHandle, "volume", ptAvAudioVol); }
        public static int Net_QueryMediaVol(int tHandle, ref T_AvAudioVol ptAvAudioVol) { return Query(tHandle, "volume", ref ptAvAudioVol); }
    }
}
