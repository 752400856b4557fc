// Stand-in for the GallaRo small LCD screen SDK's C# class QYLCDSDK_Small (namespace Park_cameraSDK.GallaRo), with
// the members 009's QYLCDSmallUtil and the booth call only. It shares the calls and types of the large screen's
// QYLCDSDK (its base here) and keeps what is sent per camera handle in the same way.
namespace Park_cameraSDK.GallaRo
{
    public class QYLCDSDK_Small : QYLCDSDK
    {
        public struct T_AudioVol
        {
            public byte outVol;
        }

        public struct T_ParkNum
        {
            public int ParkNum;
        }

        public struct T_LcdScreenSize
        {
            public byte ucLcdScreenSize;
        }

        public struct T_DevSetup
        {
            public byte ucDirection;
        }

        public struct T_SubLcdBusy
        {
            public byte[] acContent;
        }

        public struct T_SLCdSetup
        {
            public T_SubLcdBusy[] atSubLcdBusy;
        }

        public static int Net_ParkNumSetup(int tHandle, ref T_ParkNum ptParkNum) { return Keep(tHandle, "parknum", ptParkNum); }
        public static int Net_SetAudioVol(int tHandle, ref T_AudioVol ptAudioVol) { return Keep(tHandle, "volume", ptAudioVol); }
        public static int Net_QueryAudioVol(int tHandle, ref T_AudioVol ptAudioVol) { return Query(tHandle, "volume", ref ptAudioVol); }
        public static int Net_DevInfoSetup(int tHandle, ref T_DevSetup ptDevSetup) { return Keep(tHandle, "device", ptDevSetup); }
        public static int Net_LcdScreenSizeSetup(int tHandle, ref T_LcdScreenSize ptScreenSize) { return Keep(tHandle, "size", ptScreenSize); }
        public static int Net_QueryLcdScreenSize(int tHandle, ref T_LcdScreenSize ptScreenSize) { return Query(tHandle, "size", ref ptScreenSize); }
        public static int Net_LcdInContentSetup(int tHandle, ref T_SLCdSetup ptSLcdSetup) { return Keep(tHandle, "in", ptSLcdSetup); }
        public static int Net_LcdOutContentSetup(int tHandle, ref T_SLCdSetup ptSLcdSetup) { return Keep(tHandle, "out", ptSLcdSetup); }
        public static int Net_QueryLcdInContentSetup(int tHandle, ref T_SLCdSetup ptSLcdSetup) { return QueryContent(tHandle, "in", ref ptSLcdSetup); }
        public static int Net_QueryLcdOutContentSetup(int tHandle, ref T_SLCdSetup ptSLcdSetup) { return QueryContent(tHandle, "out", ref ptSLcdSetup); }

        /// <summary>The screen's two busy lines, empty until some were sent.</summary>
        private static int QueryContent(int tHandle, string name, ref T_SLCdSetup ptSLcdSetup)
        {
            ptSLcdSetup.atSubLcdBusy = new T_SubLcdBusy[2];
            return Query(tHandle, name, ref ptSLcdSetup);
        }
    }
}
