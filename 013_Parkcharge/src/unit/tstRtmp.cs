using System.Drawing;

namespace Park_charge.unit
{
    /// <summary>
    /// rtmp 视频流地址读取器
    /// </summary>
    public class tstRtmp
    {
        /// <summary>
        /// Stop sets this to false; it is the only state held.
        /// </summary>
        private bool CanRun;

        public delegate void ShowBitmap(Bitmap bitmap);

        public void Stop()
        {
            CanRun = false;
        }
    }
}
