/*
 * Speaks a text through the local System.Speech synthesizer without blocking the caller. A new
 * task creates the synthesizer, picks the first voice installed for the current input language and
 * speaks. Failures inside the task or while starting it go to RunLog instead of being thrown.
 */
using System;
using System.Linq;
using System.Speech.Synthesis;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Park_charge.unit.speech
{
    class SpeechUtil
    {
        private static readonly object obj = new object();
        public static void Speaking(string saying)
        {
            // The lock covers only logging and starting the task; speaking happens after it is
            // released, so calls from several threads can overlap.
            lock (obj)
            {
                var say = saying;
                Park_charge.logs.HLog.Save("电脑播报语音：" + say);
                try
                {
                    
                    Task x = new Task(() =>
                    {
                        try
                        {
                            using (SpeechSynthesizer spell = new SpeechSynthesizer())
                            {
                            //设置音量
                            spell.Volume = 100;
                            //设置语速
                            spell.Rate = -2;
                            //查询语音安装包
                            System.Globalization.CultureInfo ci = InputLanguage.CurrentInputLanguage.Culture;
                            // With no voice for the input language culture, the fixed phrase below
                            // is spoken instead of the caller's text.
                            var vi = spell.GetInstalledVoices(ci).FirstOrDefault();//当前输入语言没有安装语音时，作为未知处理
                            if (vi == null)
                            {
                                say = "未知的操作";
                            }
                            else
                            {
                                spell.SelectVoice(vi.VoiceInfo.Name);
                            }
                            // Speak is synchronous, so the using block disposes the synthesizer
                            // only after the text is spoken.
                            spell.Speak(say);
                            }
                        }
                        catch (Exception ex)
                        {
                            Park_charge.logs.RunLog.Save("语音播报异常：" + ex.Message);
                        }
                    });
                    // Started and not awaited, so Speaking returns at once.
                    x.Start();
                }
                catch (Exception ex)
                {
                    Park_charge.logs.RunLog.Save("语音播报异常：" + ex.Message);
                }
            }
        }
    }

}
