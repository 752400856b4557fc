/*
 * Manages Hikvision lane cameras through CHCNetSDK. Login stores a login handle per IP, and
 * ShowView uses it to start a preview in a window and stores the preview handle. GetPic captures
 * from that preview, so the order must be Login, then ShowView, then GetPic. Each call returns 成功
 * or an error text, and UnLogin stops all previews, logs out and clears both maps. The two static
 * dictionaries are the shared state between these calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Park_cameraSDK;
using Park_common.logs;

namespace Park_charge.unit
{
    /// <summary>
    /// 车道监控相机（海康）：登录、实时画面、抓图；成功时返回"成功"，否则返回错误信息
    /// </summary>
    public class HKConUtil
    {
        /// <summary>
        /// 相机IP - 登录句柄
        /// </summary>
        public static Dictionary<string, int> HKhander = new Dictionary<string, int>();

        /// <summary>
        /// 相机IP - 实时画面句柄
        /// </summary>
        public static Dictionary<string, int> HKRealHander = new Dictionary<string, int>();

        public static string Login(string ip, string userName, string passWord, string port)
        {
            // An IP already in the map returns 成功 without logging in again, so changed credentials
            // take effect only after UnLogin.
            if (HKhander.ContainsKey(ip))
            {
                return "成功";
            }
            CHCNetSDK.NET_DVR_USER_LOGIN_INFO loginInfo = new CHCNetSDK.NET_DVR_USER_LOGIN_INFO();
            // Strings are converted with the system default code page before they go to the SDK.
            loginInfo.sDeviceAddress = Encoding.Default.GetBytes(ip);
            loginInfo.sUserName = Encoding.Default.GetBytes(userName);
            loginInfo.sPassword = Encoding.Default.GetBytes(passWord);
            // A port that fails to parse leaves wPort at 0.
            ushort.TryParse(port, out loginInfo.wPort);
            CHCNetSDK.NET_DVR_DEVICEINFO_V40 deviceInfo = new CHCNetSDK.NET_DVR_DEVICEINFO_V40();
            int userId = CHCNetSDK.NET_DVR_Login_V40(ref loginInfo, ref deviceInfo);
            // A negative id means failure, and the SDK's last error code is added to the message.
            if (userId < 0)
            {
                return "登录失败，错误码：" + CHCNetSDK.NET_DVR_GetLastError();
            }
            HKhander[ip] = userId;
            return "成功";
        }

        /// <summary>
        /// 在窗口handle里显示实时画面
        /// </summary>
        public static string ShowView(string ip, IntPtr handle)
        {
            if (!HKhander.ContainsKey(ip))
            {
                return "未登录";
            }
            CHCNetSDK.NET_DVR_PREVIEWINFO previewInfo = new CHCNetSDK.NET_DVR_PREVIEWINFO();
            previewInfo.hPlayWnd = handle;
            // Always previews channel 1 of the device.
            previewInfo.lChannel = 1;
            previewInfo.bBlocked = true;
            // The call has no callback and no user pointer; the picture is drawn straight into
            // hPlayWnd.
            int realHandle = CHCNetSDK.NET_DVR_RealPlay_V40(HKhander[ip], ref previewInfo, null, IntPtr.Zero);
            if (realHandle < 0)
            {
                return "实时画面启动失败，错误码：" + CHCNetSDK.NET_DVR_GetLastError();
            }
            HKRealHander[ip] = realHandle;
            return "成功";
        }

        /// <summary>
        /// 从实时画面抓图存到path
        /// </summary>
        public static string GetPic(string ip, string path)
        {
            // A login alone is not enough: only an IP with a running preview can capture.
            if (string.IsNullOrEmpty(ip) || !HKRealHander.ContainsKey(ip))
            {
                return "监控相机未连接";
            }
            try
            {
                // Creates the target folder first; an error here returns the exception message
                // instead of capturing.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            if (!CHCNetSDK.NET_DVR_CapturePicture(HKRealHander[ip], path))
            {
                return "抓图失败，错误码：" + CHCNetSDK.NET_DVR_GetLastError();
            }
            return "成功";
        }

        /// <summary>
        /// 关闭所有实时画面并退出登录
        /// </summary>
        public static void UnLogin()
        {
            // Previews are stopped before logging out, because they depend on the login handles.
            foreach (int realHandle in HKRealHander.Values)
            {
                CHCNetSDK.NET_DVR_StopRealPlay(realHandle);
            }
            HKRealHander.Clear();
            foreach (KeyValuePair<string, int> item in HKhander)
            {
                // A failed logout is logged and the loop goes on, and the map is cleared anyway.
                if (!CHCNetSDK.NET_DVR_Logout(item.Value))
                {
                    Log.Error("监控相机退出登录失败：" + item.Key);
                }
            }
            HKhander.Clear();
        }
    }
}
