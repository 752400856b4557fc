/*
 * Builds LCD text, QR-code and voice requests for a camera reached through an ipcsdk handle, and
 * passes them to native SDK calls. Every public method first rejects a zero handle with -2. It
 * then fills an ipcsdk.T_LcdShowInfo structure or raw UTF-8 byte arrays and calls the SDK inside a
 * try block, where any exception becomes -1. The seven-argument SendLcdShowInfo forwards to the
 * full overload with an empty QR string, so the QR flag stays 0. Colors pass through
 * ConvertColorToUInt before they enter the structures.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Park_cameraSDK.ValvaRio
{
    public class HXLCDUtil
    {
        public static int SendLcdShowInfo(CameraInfo cameraInfo, List<string> contents, int cVoiceType, string voiceText, int lineShowTime, List<string> fontcolors, List<string> fontsizes)
        {
            // The empty string fails the IsNullOrEmpty check below, so no QR code is requested.
            return SendLcdShowInfo(cameraInfo, contents, cVoiceType, voiceText, lineShowTime, fontcolors, fontsizes, "");
        }


        /// <summary>
        /// contents, fontcolors and fontsizes are read at the same index, so both style lists need
        /// at least contents.Count entries. A shorter list, more than six lines or a null argument
        /// throws inside the try and returns -1. Otherwise the SDK result is returned cast to int.
        /// </summary>
        public static int SendLcdShowInfo(CameraInfo cameraInfo, List<string> contents, int cVoiceType, string voiceText, int lineShowTime, List<string> fontcolors, List<string> fontsizes, string qrCodeUrl)
        {
            if (cameraInfo.Handle == IntPtr.Zero)
            {
                return -2;
            }
            try
            {
                // Without a URL, a one-byte zero array is passed together with flag 0.
                byte[] szQRCodePath = new byte[1];
                uint isShowQRCode = 0;
                if (!string.IsNullOrEmpty(qrCodeUrl))
                {
                    szQRCodePath = Encoding.UTF8.GetBytes(qrCodeUrl);
                    isShowQRCode = 1;
                }

                ipcsdk.T_LcdShowInfo lcdShowInfo = new ipcsdk.T_LcdShowInfo();
                lcdShowInfo.uiTextType = 1;
                lcdShowInfo.tPlateOsd = new ipcsdk.T_PlateOsd() { };
                var color = 0xffffff;
                lcdShowInfo.tPlateOsd.uiTextColor = ConvertColorToUInt(color);
                // The plate string is left as 64 zero bytes, and the plate color is fixed at
                // 0xffffff.
                lcdShowInfo.tPlateOsd.ucPlateStr = new byte[64];
                lcdShowInfo.tTextOsd = new ipcsdk.T_TextOsd();
                // Six line slots are allocated. Slots beyond contents.Count stay default, and a
                // seventh content line throws IndexOutOfRangeException, which returns -1.
                lcdShowInfo.tTextOsd.tLineTextOsd = new ipcsdk.T_LineTextOsd[6];
                for (int i = 0; i < contents.Count; i++)
                {
                    ipcsdk.T_LineTextOsd lineTextOsd = new ipcsdk.T_LineTextOsd();
                    int toI;
                    // A size that does not parse leaves toI at 0, so the line is sent with size 0.
                    // A negative value wraps when cast, so -1 becomes 4294967295.
                    int.TryParse(fontsizes[i], out toI);
                    lineTextOsd.uiTextSize = (uint)toI;

                    var hasColor = fontcolors[i];
                    // Three names map to 0xffffff, 0xff0000 and 0x000000. Any other name,
                    // including an empty one, falls back to 0xffffff.
                    switch (hasColor)
                    {
                        case "白色":
                            color = 0xffffff;
                            lineTextOsd.uiTextColor = ConvertColorToUInt(color);
                            break;
                        case "红色":
                            color = 0xff0000;
                            lineTextOsd.uiTextColor = ConvertColorToUInt(color);
                            break;
                        case "黑色":
                            color = 0x000000;
                            lineTextOsd.uiTextColor = ConvertColorToUInt(color);
                            break;
                        default:
                            color = 0xffffff;
                            lineTextOsd.uiTextColor = ConvertColorToUInt(color);
                            break;
                    }

                    // Each line is UTF-8 encoded into a zero-filled 256-byte buffer, so zero bytes
                    // follow the text. Text longer than 256 bytes makes Array.Copy throw, which
                    // returns -1. A CJK character takes three bytes, so 85 of them fit.
                    byte[] strData = new byte[256];
                    byte[] content = Encoding.UTF8.GetBytes(contents[i]);
                    Array.Copy(content, 0, strData, 0, content.Length);
                    lineTextOsd.ucTextStr = strData;
                    lcdShowInfo.tTextOsd.tLineTextOsd[i] = lineTextOsd;
                }
                // cVoiceType is truncated to a byte, so 300 is sent as 44. A null voiceText throws
                // in GetBytes and returns -1.
                var result = ipcsdk.ICE_IPCSDK_SetLcdShowInfo(cameraInfo.Handle, ref lcdShowInfo,
                    isShowQRCode,
                    szQRCodePath, (byte)cVoiceType, Encoding.UTF8.GetBytes(voiceText));
                return (int)result;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Sends the voice alone: all six line slots stay default and the QR flag is 0.
        /// </summary>
        public static int SendLcdShowInfo(CameraInfo cameraInfo, int cVoiceType, string voiceText)
        {
            if (cameraInfo.Handle == IntPtr.Zero)
            {
                return -2;
            }
            try
            {
                byte[] szQRCodePath = new byte[1];
                ipcsdk.T_LcdShowInfo lcdShowInfo = new ipcsdk.T_LcdShowInfo();
                lcdShowInfo.uiTextType = 1;
                lcdShowInfo.tPlateOsd = new ipcsdk.T_PlateOsd() { };
                var color = 0xffffff;
                lcdShowInfo.tPlateOsd.uiTextColor = ConvertColorToUInt(color);
                lcdShowInfo.tPlateOsd.ucPlateStr = new byte[64];
                lcdShowInfo.tTextOsd = new ipcsdk.T_TextOsd();
                lcdShowInfo.tTextOsd.tLineTextOsd = new ipcsdk.T_LineTextOsd[6];

                var result = ipcsdk.ICE_IPCSDK_SetLcdShowInfo(cameraInfo.Handle, ref lcdShowInfo,
                    0, szQRCodePath, (byte)cVoiceType, Encoding.UTF8.GetBytes(voiceText));
                return (int)result;
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// Requests split-screen mode 1. The SDK result is not read, and -1 is returned after the
        /// call whether or not it threw.
        /// </summary>
        public static int SendMode(CameraInfo cameraInfo)
        {
            if (cameraInfo.Handle == IntPtr.Zero)
            {
                return -2;
            }
            try
            {
                ipcsdk.ICE_IPCSDK_SetSplitScreen(cameraInfo.Handle, 1);
            }
            catch (Exception)
            {
            }
            return -1;
        }


        public static int SendLcdShowQRCode(CameraInfo cameraInfo, string qrCodeUrl)
        {
            if (cameraInfo.Handle == IntPtr.Zero)
            {
                return -2;
            }
            try
            {
                // The URL goes to the SDK as raw UTF-8 bytes. As in SendMode, -1 is returned
                // whatever the call does.
                byte[] szQRCodePath = Encoding.UTF8.GetBytes(qrCodeUrl);
                ipcsdk.ICE_IPCSDK_ShowQRCodePic(cameraInfo.Handle, szQRCodePath);
            }
            catch (Exception)
            {
            }
            return -1;
        }
        private static string getColor16(string color)
        {
            var color16 = "";
            return color16;
        }
        /// <summary>
        /// Takes the low 24 bits apart into red, green and blue bytes and repacks them in the same
        /// order. For example, 0xff0000 gives r=255, g=0, b=0 and returns 0xFF0000, and any bits
        /// above 24 are dropped.
        /// </summary>
        private static uint ConvertColorToUInt(int color)
        {
            byte r = (byte)(color >> 16 & 255);
            byte g = (byte)(color >> 8 & 255);
            byte b = (byte)(color & 255);
            uint result = (uint)r << 16 | (uint)g << 8 | (uint)b;
            return result;
        }
    }
}
