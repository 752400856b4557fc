/*
 * Builds byte frames for panel A without sending them; each method lays out its payload and wraps
 * it with HandUtil.Frame.
 */
using System.Collections.Generic;
using System.Text;
using Park_cameraSDK.HandWare;

namespace Park_cameraSDK.ControlPanel
{
    /// <summary>
    /// 扫码设备旁的A型显示屏：语音、文字的帧（帧的格式见HandUtil），由调用者经UDP发出
    /// </summary>
    public class Panel_A
    {
        /// <summary>
        /// 播放语音voice共playNum次
        /// </summary>
        public static byte[] LED_PlayVoice(byte[] voice, byte playNum, byte voiceType)
        {
            // The payload is voiceType, then playNum, then the voice bytes; the address byte is
            // always 0.
            List<byte> data = new List<byte>() { voiceType, playNum };
            data.AddRange(voice);
            return HandUtil.Frame(0, HandUtil.CMD_VOICE, data.ToArray());
        }

        /// <summary>
        /// 第line行显示content
        /// </summary>
        public static byte[] LED_DisText(byte line, string content, byte color, byte bold, byte align, byte volumeSet, byte stopTimeSet, int textMode, byte address)
        {
            // Seven settings bytes come before the text. textMode keeps only its low byte, and the
            // content is encoded in the system default code page; null sends no text.
            List<byte> data = new List<byte>() { line, color, bold, align, volumeSet, stopTimeSet, (byte)textMode };
            data.AddRange(Encoding.Default.GetBytes(content ?? ""));
            return HandUtil.Frame(address, HandUtil.CMD_LED, data.ToArray());
        }
    }
}
