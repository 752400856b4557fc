/*
 * Reads a video stream by running ffmpeg, which writes JPEG frames back to back to its standard
 * output, and splits that byte stream into Bitmaps for a callback. Start sets the shared CanRun
 * flag and launches a background thread. Stop clears the flag, and the thread then kills ffmpeg.
 */
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;

namespace Park_charge.unit
{
    /// <summary>
    /// rtmp 视频流地址读取器
    /// </summary>
    public class tstRtmp
    {
        private bool CanRun;

        public delegate void ShowBitmap(Bitmap bitmap);

        /// <summary>
        /// 在后台线程读取视频流（本机的 ffmpeg 程序解码为 JPEG 帧），每帧交给 show，直到 Stop
        /// </summary>
        public void Start(ShowBitmap show, string url)
        {
            CanRun = true;
            new Thread(() =>
            {
                ProcessStartInfo info = new ProcessStartInfo("ffmpeg", "-loglevel quiet -i \"" + url + "\" -f image2pipe -vcodec mjpeg -")
                { UseShellExecute = false, RedirectStandardOutput = true, CreateNoWindow = true };
                using (Process p = Process.Start(info))
                {
                    Stream stream = p.StandardOutput.BaseStream;
                    MemoryStream frame = new MemoryStream();
                    int prev = -1, b;
                    // The flag is checked before each byte is read, so Stop takes effect only
                    // after the next byte arrives or the stream ends.
                    while (CanRun && (b = stream.ReadByte()) >= 0)
                    {
                        frame.WriteByte((byte)b);
                        if (prev == 0xFF && b == 0xD9)//JPEG 结束标记：一帧完整
                        {
                            frame.Position = 0;
                            // Each frame gets a fresh MemoryStream because a Bitmap built from a
                            // stream needs that stream for its whole lifetime; show runs on this
                            // worker thread and takes over the Bitmap.
                            show(new Bitmap(frame));
                            frame = new MemoryStream();
                        }
                        prev = b;
                    }
                    if (!p.HasExited) p.Kill();
                }
            }) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            CanRun = false;
        }
    }
}
