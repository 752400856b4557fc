/*
 * Declares the native entry points and has no managed logic of its own. HVAPI_OpenEx yields the
 * handle that each other HVAPI_ function here takes as its first argument, while the HVAPIUTILS_
 * functions work on buffers only. Values the library fills come back through ref or out arguments.
 * Managed byte and uint arrays are pinned for the length of each call.
 */
using System;
using System.Runtime.InteropServices;

namespace Park_cameraSDK.GalvoZa
{
    /// <summary>
    /// P/Invoke bindings to the camera library HvDevice.dll, used by HvDevice and by the booth for
    /// the XLT cameras. Every call returns HRESULT (S_OK = 0) unless it hands back a handle.
    /// </summary>
    public class HvDeviceSDK
    {
        /// <summary>
        /// The loader resolves this name on the first call of any entry point, so the DLL must be
        /// on the search path then or that call throws DllNotFoundException.
        /// </summary>
        public const string DLLUrl = "HvDevice.dll";

        #region 设备连接
        /// <summary>
        /// CharSet.Ansi converts both strings to null-terminated single-byte text; the returned
        /// handle is what the other calls take.
        /// </summary>
        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr HVAPI_OpenEx(string szIp, string szApiVer);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_CloseEx(IntPtr hHandle);

        /// <summary>
        /// The connection status for the given stream type is written to pdwConnStatus.
        /// </summary>
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_GetConnStatusEx(IntPtr hHandle, uint nStreamType, out uint pdwConnStatus);
        #endregion

        #region 识别结果
        /// <summary>
        /// pFunc is a function pointer to an HVAPI_CALLBACK_RESULT; the caller keeps the delegate alive
        /// until HVAPI_StopRecvResult.
        /// </summary>
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_StartRecvResult(IntPtr hHandle, IntPtr pFunc, IntPtr pUserData, int iVideoID, ulong dw64StartTime, ulong dw64EndTime, uint dwStartIndex, uint dwRecvType);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_StopRecvResult(IntPtr hHandle);

        /// <summary>
        /// Both buffers are passed as pointers into the managed arrays. The library learns the
        /// output capacity only from iPlateInfoBufLen, so that value must not exceed the array
        /// length.
        /// </summary>
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPIUTILS_ParsePlateXmlStringEx(byte[] pszXmlPlateInfo, byte[] pszPlateInfoBuf, int iPlateInfoBufLen);

        /// <summary>
        /// pbSmallImageData is raw unmanaged memory, while the bitmap goes into the managed array;
        /// pnBitmapDataLen is passed by reference, so the library can both read and overwrite it.
        /// </summary>
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPIUTILS_SmallImageToBitmapEx(IntPtr pbSmallImageData, int nSmallImageWidth, int nSmallImageHeight, byte[] pbBitmapData, ref int pnBitmapDataLen);
        #endregion

        #region 触发与抓拍
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_TriggerSignal(IntPtr hHandle, int nVideoID);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_TriggerDropSignal(IntPtr hHandle);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_SoftTriggerCapture(IntPtr hHandle);

        /// <summary>
        /// The caller supplies the image buffer and its size. The actual byte count, the
        /// millisecond timestamp, the width and the height are all ref arguments the library can
        /// write.
        /// </summary>
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_GetCaptureImageEx(IntPtr hHandle, int nVideoID, byte[] pbImageData, int cbImageDataSize, ref int pcbActualImageDataSize, ref ulong pdw64TimeMS, ref int pnImageWidth, ref int pnImageHeight);
        #endregion

        #region 设置
        /// <summary>
        /// Date and time are passed as separate integers, with milliseconds last, rather than as
        /// one value.
        /// </summary>
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_SetTime(IntPtr hHandle, int nYear, int nMon, int nDay, int nHour, int nMin, int nSec, int nMS);

        /// <summary>
        /// A bool parameter is marshalled by default as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_SetOSDEnable(IntPtr hHandle, int nStreamId, bool fEnable);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_SetOSDPos(IntPtr hHandle, int nStreamId, int nPosX, int nPosY);

        /// <summary>
        /// The OSD text is converted with the system ANSI code page, so characters outside it do
        /// not survive.
        /// </summary>
        [DllImport(DLLUrl, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_SetOSDText(IntPtr hHandle, int nStreamId, string szText);

        /// <summary>
        /// White and black lists travel as separate byte arrays, each with its own length.
        /// </summary>
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_InportNameList(IntPtr hHandle, byte[] szWhiteNameList, int iWhiteListLen, byte[] szBlackNameList, int iBlackListLen);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_CloseSerial(IntPtr hHandle, int nSerialId);

        /// <summary>
        /// Command and reply are raw byte arrays; pnRecvLen is by reference, so the library can
        /// read and write it.
        /// </summary>
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_ExecJsonCmd(IntPtr hHandle, byte[] szSend, int nSendLen, byte[] szRecv, ref int pnRecvLen);
        #endregion

        #region 语音与LCD屏
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_GetAudioStatus(IntPtr hHandle, ref int pnState);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_GetVolume(IntPtr hHandle, ref int pnValue);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_SetVolume(IntPtr hHandle, int nValue);

        /// <summary>
        /// The element count of pdwAudio is passed separately in nCount.
        /// </summary>
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_SendAudio(IntPtr hHandle, uint[] pdwAudio, int nCount, int nMode);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_GetLCDStatus(IntPtr hHandle, ref int pnStatus);

        /// <summary>
        /// The colour is given as four separate bytes in alpha, red, green, blue order.
        /// </summary>
        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_SetLCDBackgroudColor(IntPtr hHandle, byte A, byte R, byte G, byte B);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_GetLCDDormancy(IntPtr hHandle, ref int pnEnable);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_SetLCDDormancy(IntPtr hHandle, int nEnable);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_GetLCDBrightness(IntPtr hHandle, ref int pnValue);

        [DllImport(DLLUrl, CallingConvention = CallingConvention.Cdecl)]
        public static extern HRESULT HVAPI_SetLCDBrightness(IntPtr hHandle, int nValue);
        #endregion
    }
}
