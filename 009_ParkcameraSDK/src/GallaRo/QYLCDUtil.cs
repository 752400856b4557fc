/*
 * Wraps calls into QYLCDSDK in the same way: arguments are copied into a fresh SDK structure with
 * fixed-size byte buffers and passed with cameraInfo.QYHandle. The SDK result is returned, or -1
 * when the handle is negative. Compared with the small-board wrapper, the text method can instead
 * request the board's stored ad/audio mode and fills as many lines as it is given. The audio
 * method takes its text as a string and refuses a request that has no play-mode bytes. The QR call
 * is logged, and the volume is set without first reading the current settings.
 */
using Park_cameraSDK.GallaRo;
using System;
using System.Collections.Generic;
using System.Text;

namespace Park_cameraSDK.GallaRo
{
    public class QYLCDUtil
    {
        public static int SendLcdDInfoRtime(CameraInfo cameraInfo, int lineShowTime, List<string> lcdcontents, List<string> fontcolors, List<string> fontsizes, bool isDefault)
        {
            int retQY = -1;

            if (cameraInfo.QYHandle >= 0)
            {
                // In default mode the board's stored ad/audio mode is requested, and the text
                // arguments are ignored. retQY holds the result of that call.
                if (isDefault)
                {
                    QYLCDSDK.T_LcdAdAudioMode obj = new QYLCDSDK.T_LcdAdAudioMode();
                    retQY = QYLCDSDK.Net_LcdAdAudioMode(cameraInfo.QYHandle, ref obj);
                }
                else
                {
                    QYLCDSDK.T_LcdDInfoRtime obj = new QYLCDSDK.T_LcdDInfoRtime();
                    obj.ucSecond = (byte)lineShowTime;
                    obj.line = new QYLCDSDK.T_DInfoUnit[5];
                    // The number of lines comes from lcdcontents.Count. At most five fit in the
                    // line array, and fontcolors and fontsizes need at least as many entries as
                    // lcdcontents.
                    for (int i = 0; i < lcdcontents.Count; i++)
                    {
                        int fclor = 0;
                        // The three recognised colour names map to codes 0, 1 and 2, and any other
                        // string maps to 0.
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
                        // A size that does not parse becomes 0, and the byte cast keeps only the
                        // low eight bits.
                        int.TryParse(fontsizes[i], out fsize);
                        obj.line[i].fontsize = (byte)fsize;
                        obj.line[i].lcdcontent = new byte[80];
                        // Each line is encoded with the system default encoding into an 80-byte
                        // buffer. Longer text makes Array.Copy throw.
                        var bytes = System.Text.Encoding.Default.GetBytes(lcdcontents[i]);
                        Array.Copy(bytes, obj.line[i].lcdcontent, bytes.Length);
                    }
                    retQY = QYLCDSDK.Net_LcdDInfoRtime(cameraInfo.QYHandle, ref obj);
                }
            }
            return retQY;
        }

        public static int SendLcdRTAudioPlay(CameraInfo cameraInfo, LcdRTAudioPlayInfo info)
        {
            // A null or empty ucPlayMode returns -1 before anything is built.
            if (cameraInfo.QYHandle < 0 || info.ucPlayMode == null || info.ucPlayMode.Length == 0) return -1;

            QYLCDSDK.T_LcdRTAudioPlay obj = new QYLCDSDK.T_LcdRTAudioPlay();
            obj.ucMode = (byte)info.ucMode;
            obj.ucPlayMode = 0;
            for (int i = 0; i < info.ucPlayMode.Length; i++)
            {
                // The bytes are summed, so entries 1 and 2 give mode 3.
                obj.ucPlayMode += info.ucPlayMode[i];
            }

            // A negative money or totaltime makes Convert.ToUInt32 throw OverflowException.
            obj.fee = Convert.ToUInt32(info.money);
            obj.totaltime = Convert.ToUInt32(info.totaltime); //时间长度依据播报内容决定
            obj.uPlate = new byte[16];
            if (!string.IsNullOrEmpty(info.plateNumber))
            {
                var platebytes = System.Text.Encoding.Default.GetBytes(info.plateNumber);
                Array.Copy(platebytes, obj.uPlate, platebytes.Length);
            }
            obj.audiostr = new byte[128];
            if (!string.IsNullOrEmpty(info.audiostr))
            {
                // Unlike the plate, audiostr is a string here and is encoded before copying. More
                // than 128 encoded bytes makes Array.Copy throw.
                byte[] audiostrbytes = System.Text.Encoding.Default.GetBytes(info.audiostr);
                Array.Copy(audiostrbytes, obj.audiostr, audiostrbytes.Length);
            }
            var retQY = QYLCDSDK.Net_LcdRTAudioPlay(cameraInfo.QYHandle, ref obj);
            return retQY;
        }

        public static int SendLcdShowQRCode(CameraInfo cameraInfo, string qrCodeUrl, int ucSecond, int ucEnable)
        {
            if (cameraInfo.QYHandle < 0)
                return -1;

            QYLCDSDK.T_LcdShowQRCode obj = new QYLCDSDK.T_LcdShowQRCode();
            obj.ucEnable = (byte)ucEnable;
            obj.ucMode = 0;
            obj.uastr = new Byte[255];
            // There is no null check, so a null qrCodeUrl makes GetBytes throw. An encoded URL
            // longer than 255 bytes makes CopyTo throw.
            var qrCodeByte = System.Text.Encoding.Default.GetBytes(qrCodeUrl);
            qrCodeByte.CopyTo(obj.uastr, 0);
            obj.ucSecond = (Byte)Convert.ToInt32(ucSecond);

            // The URL is logged before the call and the SDK result after it.
            Park_common.logs.Log.Debug("Net_LcdShowQRCode发送：" + qrCodeUrl);
            var retQY = QYLCDSDK.Net_LcdShowQRCode(cameraInfo.QYHandle, ref obj);
            Park_common.logs.Log.Debug("Net_LcdShowQRCode返回：" + retQY);
            return retQY;
        }

        public static int SetVoiceSize(CameraInfo cameraInfo, int size)
        {
            // Only avAudioVol is set; the current settings are not read first.
            QYLCDSDK.T_AvAudioVol obj = new QYLCDSDK.T_AvAudioVol();
            // A scale of 5 is sent as 50. Values above 25 wrap in the byte cast.
            size *= 10;
            obj.avAudioVol = (byte)size;
            var retQY = QYLCDSDK.Net_MediaVolSetup(cameraInfo.QYHandle, ref obj);

            return retQY;
        }

        public static int GetVoiceSize(CameraInfo cameraInfo)
        {
            QYLCDSDK.T_AvAudioVol obj = new QYLCDSDK.T_AvAudioVol();
            // The query's result code is ignored. Integer division means a stored 55 reads back as
            // 5.
            QYLCDSDK.Net_QueryMediaVol(cameraInfo.QYHandle, ref obj);
            // Returns the stored value divided back by ten, matching the setter's scale.
            return obj.avAudioVol / 10;
        }



        public class LcdRTAudioPlayInfo
        {
            public int ucMode;                              ///<标识符"0"语音内容;"1"紧凑型文本  "2"TTS文本模式，TTS2文本模式;
            public int money;
            public string plateNumber;
            public int totaltime;
            /// <summary>
            /// Here the audio text is a string that SendLcdRTAudioPlay encodes itself, not prepared
            /// bytes.
            /// </summary>
            public string audiostr;
            public byte[] ucPlayMode; ///<bit0位模板使用临时模板
        }


    }
}
