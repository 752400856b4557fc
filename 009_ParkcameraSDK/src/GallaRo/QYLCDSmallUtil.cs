/*
 * Wraps calls into QYLCDSDK_Small for the display and audio board attached to a camera. Each
 * method copies its managed arguments into a fresh SDK structure, padding strings into zeroed
 * fixed-size byte buffers, and passes that structure by reference together with
 * cameraInfo.QYHandle. The SDK's integer result is returned unchanged. The text, audio and QR
 * methods instead return -1 without calling the SDK when the handle is negative. No state is kept
 * between calls, so the methods can be used in any order once the handle is set.
 */
using Park_cameraSDK.GallaRo;
using System;
using System.Collections.Generic;
using System.Text;

namespace Park_cameraSDK.GallaRo
{
    public class QYLCDSmallUtil
    {
        /// <summary>
        /// Only the first two of the five line slots are filled, from indexes 0 and 1 of each list,
        /// so every list needs at least two entries or indexing throws. The other three slots keep
        /// their default values. lineShowTime is cast to a byte, so 300 becomes 44.
        /// </summary>
        public static int SendLcdDInfoRtime(CameraInfo cameraInfo, int lineShowTime, List<string> lcdcontents, List<string> fontcolors, List<string> fontsizes)
        {
            int retQY = -1;

            if (cameraInfo.QYHandle >= 0)
            {
                QYLCDSDK_Small.T_LcdDInfoRtime obj = new QYLCDSDK_Small.T_LcdDInfoRtime();
                obj.ucSecond = (byte)lineShowTime;
                obj.line = new QYLCDSDK_Small.T_DInfoUnit[5];
                for (int i = 0; i < 2; i++)
                {
                    int fclor = 0;
                    // The three recognised colour names map to codes 0, 1 and 2. Any other string
                    // falls back to code 0.
                    switch (fontcolors[i])
                    {
                        case "白色":
                            fclor = 0;
                            break;
                        case "红色":
                            fclor = 1;
                            break;
                        case "黑色":
                            fclor = 2;
                            break;
                        default:
                            fclor = 0;
                            break;
                    }
                    obj.line[i].fontcolor = (byte)fclor;
                    int fsize;
                    // A size that does not parse leaves fsize at 0, so "abc" is sent as font size
                    // 0.
                    int.TryParse(fontsizes[i], out fsize);
                    obj.line[i].fontsize = (byte)fsize;
                    obj.line[i].lcdcontent = new byte[80];
                    // The text is encoded with the system default encoding into a zero-padded
                    // 80-byte buffer. Array.Copy throws if the encoded text is longer than 80
                    // bytes.
                    var bytes = System.Text.Encoding.Default.GetBytes(lcdcontents[i]);
                    Array.Copy(bytes, obj.line[i].lcdcontent, bytes.Length);
                }
                retQY = QYLCDSDK_Small.Net_LcdDInfoRtime(cameraInfo.QYHandle, ref obj);

            }
            return retQY;
        }

        public static int SendLcdRTAudioPlay(CameraInfo cameraInfo, LcdRTAudioPlayInfo info)
        {
            if (cameraInfo.QYHandle < 0) return -1;

            QYLCDSDK_Small.T_LcdRTAudioPlay obj = new QYLCDSDK_Small.T_LcdRTAudioPlay();
            obj.ucMode = (byte)info.ucMode;
            obj.ucPlayMode = 0;
            // The play-mode bytes are added rather than ORed, so entries 1 and 4 give 5. A null
            // array leaves the mode at 0.
            if (info.ucPlayMode != null)
            {
                for (int i = 0; i < info.ucPlayMode.Length; i++)
                {
                    obj.ucPlayMode += info.ucPlayMode[i];
                }
            }

            // Convert.ToUInt32 throws OverflowException for a negative money or totaltime.
            obj.fee = Convert.ToUInt32(info.money);
            obj.totaltime = Convert.ToUInt32(info.totaltime); //时间长度依据播报内容决定
            obj.uPlate = new byte[16];
            // A null or empty plate leaves the 16-byte field all zero. A plate that encodes to
            // more than 16 bytes makes Array.Copy throw.
            if (!string.IsNullOrEmpty(info.plateNumber))
            {
                var platebytes = System.Text.Encoding.Default.GetBytes(info.plateNumber);
                Array.Copy(platebytes, obj.uPlate, platebytes.Length);
            }
            obj.audiostr = new byte[128];
            // audiostr is raw bytes copied without encoding. More than 128 of them makes
            // Array.Copy throw.
            if (info.audiostr != null)
            {
                Array.Copy(info.audiostr, obj.audiostr, info.audiostr.Length);
            }
            var retQY = QYLCDSDK_Small.Net_LcdRTAudioPlay(cameraInfo.QYHandle, ref obj);
            return retQY;
        }

        public static int SendLcdShowQRCode(CameraInfo cameraInfo, string qrCodeUrl, int ucSecond, int ucEnable)
        {
            if (cameraInfo.QYHandle < 0)
                return -1;

            QYLCDSDK_Small.T_LcdShowQRCode obj = new QYLCDSDK_Small.T_LcdShowQRCode();
            obj.ucEnable = (byte)ucEnable;
            obj.ucMode = 0;
            obj.uastr = new Byte[255];
            // A null or empty URL sends an all-zero 255-byte buffer. CopyTo throws if the encoded
            // URL is longer than 255 bytes.
            if (!string.IsNullOrEmpty(qrCodeUrl))
            {
                var qrCodeByte = System.Text.Encoding.Default.GetBytes(qrCodeUrl);
                qrCodeByte.CopyTo(obj.uastr, 0);
            }
            obj.ucSecond = (Byte)Convert.ToInt32(ucSecond);
            var retQY = QYLCDSDK_Small.Net_LcdShowQRCode(cameraInfo.QYHandle, ref obj);
            return retQY;
        }

        public class LcdRTAudioPlayInfo
        {
            public int ucMode;                              ///<标识符"0"语音内容;"1"紧凑型文本  "2"TTS文本模式，TTS2文本模式;
            public int money;
            public string plateNumber;
            public int totaltime;
            public byte[] audiostr;
            public byte[] ucPlayMode; ///<bit0位模板使用临时模板

        }
        /// <summary>
        /// 设置车位
        /// </summary>
        /// <param name="cameraInfo"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        public static int SetParkNum(CameraInfo cameraInfo, int number)
        {
            // No check is made on QYHandle here; the handle goes straight to the SDK.
            QYLCDSDK_Small.T_ParkNum obj = new QYLCDSDK_Small.T_ParkNum();
            obj.ParkNum = number;
            var retQY = QYLCDSDK_Small.Net_ParkNumSetup(cameraInfo.QYHandle, ref obj);
            return retQY;
        }
        /// <summary>
        /// 设置音量
        /// </summary>
        /// <param name="cameraInfo"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static int SetVoiceSize(CameraInfo cameraInfo, int size)
        {
            QYLCDSDK_Small.T_AudioVol obj = new QYLCDSDK_Small.T_AudioVol();
            // The current settings are read first so that the rest of the structure keeps the
            // device's values when only outVol changes. The query's result code is not checked.
            QYLCDSDK_Small.Net_QueryAudioVol(cameraInfo.QYHandle, ref obj);
            // The caller's scale is multiplied by ten before the byte cast, so 5 becomes 50.
            // Values above 25 pass 255 and wrap, so 26 becomes 4.
            size *= 10;
            obj.outVol = (byte)size;
            var retQY = QYLCDSDK_Small.Net_SetAudioVol(cameraInfo.QYHandle, ref obj);

            return retQY;
        }

        public static int GetVoiceSize(CameraInfo cameraInfo)
        {
            QYLCDSDK_Small.T_AudioVol obj = new QYLCDSDK_Small.T_AudioVol();
            // Integer division drops the remainder, so a device value of 55 reads back as 5.
            QYLCDSDK_Small.Net_QueryAudioVol(cameraInfo.QYHandle, ref obj);
            // Returns the device value divided back by ten, matching the setter's scale.
            return obj.outVol / 10;
        }
    }
}
