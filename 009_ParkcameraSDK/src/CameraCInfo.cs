/*
 * Holds one channel's connection settings and has no logic: the plate camera's model, address,
 * port, credentials and drawing window, and the lane monitor camera's address, credentials and own
 * window, plus ResultState for the outcome.
 */
using System;

namespace Park_cameraSDK
{
    /// <summary>
    /// 一个通道要连接的相机：车牌相机（型号、IP、端口、账号、画面窗口）和车道监控相机，ResultState为连接结果（1成功）
    /// </summary>
    public class CameraCInfo
    {
        /// <summary>
        /// 通道下标
        /// </summary>
        public int index { get; set; }

        public int cameraModel { get; set; }

        public int controlType { get; set; }

        public string IP { get; set; }

        public int CHCNetPort { get; set; }

        public string CHCNetUserName { get; set; }

        public string CHCNetPassWord { get; set; }

        public int zsc3 { get; set; }

        public bool noVideoPlate { get; set; }

        public string rtspUrl { get; set; }

        /// <summary>
        /// 车牌相机画面的窗口
        /// </summary>
        public IntPtr Handle { get; set; }

        /// <summary>
        /// 监控相机画面的窗口
        /// </summary>
        public IntPtr Handle2 { get; set; }

        public string monitorIP { get; set; }

        public int monitorPort { get; set; }

        public string monitorUserName { get; set; }

        public string monitorPassWord { get; set; }

        /// <summary>
        /// 连接结果：1成功，0失败
        /// </summary>
        public int ResultState { get; set; }
    }
}
