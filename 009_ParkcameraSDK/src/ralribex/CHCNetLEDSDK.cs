/*
 * Sends a JSON body to a device as a PUT request through the native NET_DVR_STDXMLConfig call and
 * reports the outcome as text. The single static method copies the URL and the body into unmanaged
 * memory, allocates fixed output and status buffers, makes the call, and frees all four blocks
 * before returning on either path.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Park_cameraSDK.ralribex
{
    public class CHCNetLEDSDK
    {
        #region 相机OSD设置

        /// <summary>
        /// lUserID must be a login handle obtained elsewhere. The method returns a status string
        /// instead of throwing, and the device's reply buffers are not read back.
        /// </summary>
        public static string NET_DVR_STDXMLConfig(int lUserID, String json,String url)
        {
            CHCNetSDK.NET_DVR_XML_CONFIG_INPUT struXMLInput = new CHCNetSDK.NET_DVR_XML_CONFIG_INPUT();
            struXMLInput.dwSize = (uint)Marshal.SizeOf(struXMLInput);
            // The verb is always prefixed, so "a" becomes "PUT a" with a length of 5.
            string strURL = "PUT " + url;
            uint dwRequestUrlLen = (uint)strURL.Length;

            //请求URL
            struXMLInput.lpRequestUrl = Marshal.StringToHGlobalAnsi(strURL);
            struXMLInput.dwRequestUrlLen = dwRequestUrlLen;

            //输入参数
            byte[] byInput = Encoding.UTF8.GetBytes(json);
            // The body is passed as UTF-8 bytes with an explicit length, so no terminator is
            // appended.
            struXMLInput.lpInBuffer = Marshal.AllocHGlobal(byInput.Length);
            Marshal.Copy(byInput, 0, struXMLInput.lpInBuffer, byInput.Length);
            struXMLInput.dwInBufferSize = (uint)byInput.Length;

            CHCNetSDK.NET_DVR_XML_CONFIG_OUTPUT struXMLOutput = new CHCNetSDK.NET_DVR_XML_CONFIG_OUTPUT();
            struXMLOutput.dwSize = (uint)Marshal.SizeOf(struXMLOutput);

            //外部缓冲区
            struXMLOutput.lpOutBuffer = Marshal.AllocHGlobal(1024 * 1024 * 3); //3M 缓冲区
            // Each size field matches its allocation, telling the native call how far it may
            // write.
            struXMLOutput.dwOutBufferSize = 1024 * 1024 * 3;

            //状态缓冲区
            struXMLOutput.lpStatusBuffer = Marshal.AllocHGlobal(1024 * 16); //16K 缓冲区
            struXMLOutput.dwStatusSize = 1024 * 16;

            if (!CHCNetSDK.NET_DVR_STDXMLConfig(lUserID, ref struXMLInput, ref struXMLOutput))
            {
                // On failure, the native error code is read here and embedded in the returned
                // text.
                uint iErr = CHCNetSDK.NET_DVR_GetLastError();
                var strErr = "XML透传失败, error code= " + iErr;

                Marshal.FreeHGlobal(struXMLInput.lpRequestUrl);
                Marshal.FreeHGlobal(struXMLInput.lpInBuffer);
                Marshal.FreeHGlobal(struXMLOutput.lpOutBuffer);
                Marshal.FreeHGlobal(struXMLOutput.lpStatusBuffer);
                return strErr;
            }
            else
            {
                Marshal.FreeHGlobal(struXMLInput.lpRequestUrl);
                Marshal.FreeHGlobal(struXMLInput.lpInBuffer);
                Marshal.FreeHGlobal(struXMLOutput.lpOutBuffer);
                Marshal.FreeHGlobal(struXMLOutput.lpStatusBuffer);
                return "成功";
            }
        }
        #endregion
    }
}
