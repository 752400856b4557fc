// Stand-in for the bxSDK LED controller SDK's C# class bxdualsdk (namespace Park_cameraSDK.bxSDK), with the members
// 009's bxdualLED and the booth call only. No screen is reached: the dynamic text areas sent are kept per screen
// (IP and port) until deleted, and ping and the time check answer 0 (success).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace Park_cameraSDK.bxSDK
{
    public class bxdualsdk
    {
        public enum E_ScreenColor_G56 { eSCREEN_COLOR_SINGLE = 1, eSCREEN_COLOR_DOUBLE = 2, eSCREEN_COLOR_THREE = 3 }
        public enum E_arrMode { eSINGLELINE = 0 }
        public enum E_txtDirection { pNORMAL = 0 }

        public struct EQSound_6G
        {
        }

        public struct Ping_data
        {
        }

        public struct EQareaHeader_G6
        {
            public int AreaType, AreaX, AreaY, AreaWidth, AreaHeight, BackGroundFlag, Transparency, AreaEqual;
            public EQSound_6G stSoundData;
        }

        public struct EQpageHeader_G6
        {
            public int PageStyle, DisplayMode, ClearMode, Speed, StayTime, RepeatTime, ValidLen, CartoonFrameRate, BackNotValidFlag;
            public E_arrMode arrMode;
            public int fontSize, color, fontBold, fontItalic;
            public E_txtDirection tdirection;
            public int txtSpace, Valign, Halign;
        }

        private static readonly Dictionary<string, SortedDictionary<int, string>> screens = new Dictionary<string, SortedDictionary<int, string>>();

        private static SortedDictionary<int, string> Screen(byte[] ip, ushort port)
        {
            string key = Encoding.ASCII.GetString(ip).TrimEnd('\0') + ":" + port;
            if (!screens.TryGetValue(key, out var areas)) screens[key] = areas = new SortedDictionary<int, string>();
            return areas;
        }

        public static int bxDual_InitSdk() { return 0; }
        public static int bxDual_ReleaseSdk() { lock (screens) screens.Clear(); return 0; }
        public static int bxDual_cmd_tcpPing(byte[] ipAdder, ushort port, ref Ping_data retData) { return 0; }
        public static int bxDual_cmd_check_time(byte[] ipAdder, ushort port) { return 0; }

        /// <summary>Shows the NUL-ended GBK text at strAreaTxtContent in area uAreaId of the screen.</summary>
        public static int bxDual_dynamicArea_AddAreaTxtDetails_6G(byte[] ipAdder, ushort port, E_ScreenColor_G56 color, byte uAreaId, ref EQareaHeader_G6 oAreaHeader_G6, ref EQpageHeader_G6 stPageValue, IntPtr fontName, IntPtr strAreaTxtContent)
        {
            int n = 0;
            while (strAreaTxtContent != IntPtr.Zero && Marshal.ReadByte(strAreaTxtContent, n) != 0) n++;
            byte[] bytes = new byte[n];
            if (n > 0) Marshal.Copy(strAreaTxtContent, bytes, 0, n);
            string text = Encoding.GetEncoding("GBK").GetString(bytes);
            lock (screens) Screen(ipAdder, port)[uAreaId] = text;
            return 0;
        }

        /// <summary>Deletes area uAreaId, or every area for 0xff.</summary>
        public static int bxDual_dynamicArea_DelArea_6G(byte[] ipAdder, ushort port, int uAreaId)
        {
            lock (screens)
            {
                var areas = Screen(ipAdder, port);
                if (uAreaId == 0xff) areas.Clear();
                else areas.Remove(uAreaId);
            }
            return 0;
        }
    }
}
