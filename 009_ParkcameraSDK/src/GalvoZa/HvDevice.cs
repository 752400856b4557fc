/*
 * Wraps one native camera connection: it opens and closes a device handle by IP, sends gate,
 * capture, clock, on-screen text, audio and screen commands through that handle, and receives
 * recognition results. Results flow in two stages. A native callback filters each result, copies
 * its strings and image bytes into a managed ResultData and puts it on a concurrent queue. A
 * background worker drains that queue, builds an HvResult and raises the public event. OpenDevice
 * must succeed before StartResult, and CloseDevice or StopResult clears the shared flag that ends
 * the worker. Static helpers convert small images and write image files into per-day folders.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

namespace Park_cameraSDK.GalvoZa
{
    /// <summary>
    /// One instance holds at most one native handle at a time, and most methods return false, -1 or
    /// an empty string without calling the SDK while _handle is zero.
    /// </summary>
    public class HvDevice
    {
        /// <summary>
        /// Returns the last address that passed validation in OpenDevice; it is stored before the
        /// open is tried, so it is set even when opening failed.
        /// </summary>
        public string GetDeviceIP()
        {
            return _ip;
        }
        /// <summary>
        /// 识别结果数据推送
        /// </summary>
        /// <param name="result"></param>
        public delegate void ResultInfoDelegate(HvResult result);
        /// <summary>
        /// Raised on the background push thread, not on the caller's thread, so handlers run there
        /// and a slow handler holds up every result queued behind it.
        /// </summary>
        public event ResultInfoDelegate _push_result_deleagte = null;

        //设备句柄
        private IntPtr _handle = IntPtr.Zero;
        //ip地址
        private string _ip = string.Empty;
		//是否推送数据
		private bool _is_push_result = false;
		//数据队列
		private ConcurrentQueue<ResultData> _queue = new ConcurrentQueue<ResultData>();
		//当前推送线程
		private volatile Thread _push_thread = null;

		//识别结果回调
        private HVAPI_CALLBACK_RESULT _result = null;
        public HvDevice()
        {
            // The delegate is kept in a field so that it stays reachable while the object lives;
            // native code only gets a raw function pointer to it in StartResult, and that pointer
            // would be invalid once the delegate was collected.
            _result = new HVAPI_CALLBACK_RESULT(CALLBACK_RESULT);
        }
        #region 设备控制
        /// <summary>
        /// 打开设备
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        public bool OpenDevice(string ip)
        {
            // Null, empty or input that Util.IsIP rejects returns false before anything changes,
            // so the existing connection and _ip stay as they were.
            if (ip == null || ip == string.Empty || false == Util.IsIP(ip)) { return false; }
            _ip = ip;
            // Closing first releases any earlier handle and clears the push flag, which stops a
            // running worker; after reopening, StartResult has to be called again to receive
            // results.
            CloseDevice();
            // A zero handle means the open failed, and the method then returns false with no
            // connection held.
            _handle = HvDeviceSDK.HVAPI_OpenEx(ip, null);
			return _handle != IntPtr.Zero;
        }
        /// <summary>
        /// 关闭设备
        /// </summary>
        public void CloseDevice()
        {
			// The flag is cleared before the handle is released, so the worker loop exits at its
			// next check; results still in the queue are not dispatched.
			_is_push_result = false;
            if(_handle != IntPtr.Zero)
            {
                HvDeviceSDK.HVAPI_CloseEx(_handle);
                // Zeroing the handle makes later calls return early instead of passing a handle
                // that has already been closed.
                _handle = IntPtr.Zero;
			}
        }
        /// <summary>
        /// 获取连接状态
        /// </summary>
        /// <returns></returns>
        public bool GetConnectStatus()
        {
            // The initial value is overwritten by the out parameter, and the method returns true
            // only when the call returns S_OK and the reported status equals one specific code;
            // any other status or a failing call gives false.
            uint status = 0xffff0400;
            HRESULT ret = HvDeviceSDK.HVAPI_GetConnStatusEx(_handle, 0xffff0003, out status);
            if (ret == HRESULT.S_OK)
            {
                if (status == 0xffff0401)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// 开始数据推送
        /// </summary>
        /// <returns></returns>
        public bool StartResult()
        {
            // This requires an open handle. A second call while results are already being pushed
            // returns true without registering the callback again or starting a second thread.
            if (_handle == IntPtr.Zero) { return false; }
            if (_is_push_result) { return true; }
            // Registers the stored delegate as the native result callback, with no user data
            // pointer; the remaining numeric arguments are passed as fixed values.
            HRESULT ret = HvDeviceSDK.HVAPI_StartRecvResult(_handle, 
                                                            Marshal.GetFunctionPointerForDelegate<HVAPI_CALLBACK_RESULT>(_result),
                                                            IntPtr.Zero,
                                                            0,
                                                            0,
                                                            0,
                                                            0,
                                                            0xffff0500);
            if (ret == HRESULT.S_OK) {
                // The flag is set and _push_thread is assigned before Start, so the new worker
                // passes both loop checks on its first pass; any older worker no longer matches
                // _push_thread and leaves its loop.
                _is_push_result = true;
                Thread push_result_thread = new Thread(doWork_PushResult);
                _push_thread = push_result_thread;
				// As a background thread the worker does not keep the process alive on exit.
				push_result_thread.IsBackground = true;
				push_result_thread.Start();
                return true;
            }
            return false;
        }
        /// <summary>
        /// 停止数据推送
        /// </summary>
        /// <returns></returns>
        public bool StopResult()
        {
            // The flag is cleared even when the handle is zero or the SDK call fails, so the
            // worker stops whatever this method returns.
            _is_push_result = false;
            if (_handle == IntPtr.Zero) { return false; }
            HRESULT ret = HRESULT.E_FAIL;
            ret = HvDeviceSDK.HVAPI_StopRecvResult(_handle);
            return ret == HRESULT.S_OK;
		}
        /// <summary>
        /// 识别结果
        /// </summary>
        /// <param name="pUserData"></param>
        /// <param name="dwResultFlag"></param>
        /// <param name="dwResultType"></param>
        /// <param name="dwCarID"></param>
        /// <param name="pcPlateNo"></param>
        /// <param name="pcAppendInfo"></param>
        /// <param name="dw64TimeMS"></param>
        /// <param name="pPlate"></param>
        /// <param name="pPlateBin"></param>
        /// <param name="pBestSnapshot"></param>
        /// <param name="pLastSnapshot"></param>
        /// <param name="pBeginCapture"></param>
        /// <param name="pBestCapture"></param>
        /// <param name="pLastCapture"></param>
        /// <returns></returns>
        private int CALLBACK_RESULT(IntPtr pUserData, uint dwResultFlag, uint dwResultType, uint dwCarID, string pcPlateNo, string pcAppendInfo, ulong dw64TimeMS, CImageInfo pPlate, CImageInfo pPlateBin, CImageInfo pBestSnapshot, CImageInfo pLastSnapshot, CImageInfo pBeginCapture, CImageInfo pBestCapture, CImageInfo pLastCapture)
        {
            // 判断结果类型
            if (dwResultFlag != 0xffff0601)
            {
                // Results whose flag differs from the expected code stop here with 1, and nothing
                // is queued for them.
                return 1;
            }
            //判断车辆类型
            if (dwResultType != 0xffff0301)
            {
                // A result is queued only if both the flag and the type match; the type check runs
                // second, and a mismatch again returns 1.
                return 1;
            }
			DateTime time = DateTime.Now;

			// The ResultData constructor stamps time with DateTime.Now, and that value later
			// becomes HvResult.Time, so it is the arrival time of the callback, not dw64TimeMS.
			ResultData result = new ResultData();
			result.dwResultFlag = dwResultFlag;
			result.dwResultType = dwResultType;
			result.dwCarID = dwCarID;
			result.dw64TimeMS = dw64TimeMS;
			// A string containing the no-plate marker is kept whole with an empty color. Otherwise
			// the first character is taken as the color and the rest as the plate, for example
			// "XAB123" gives color "X" and plate "AB123".
			if (pcPlateNo.IndexOf("无车牌") > -1)
			{
				result.pcPlateNo = pcPlateNo;
				result.pcPlateNoColor = string.Empty;
			}else{
				int strLen = pcPlateNo.Length;
				result.pcPlateNoColor = pcPlateNo.Substring(0, 1);
				result.pcPlateNo = pcPlateNo.Substring(1, strLen - 1);
			}
			string stringArray = string.Empty;
			try
			{
				// The 10240-byte buffer (1024 * 10) receives the parsed text. The append info is
				// turned into bytes with Encoding.Default first, so a null pcAppendInfo throws
				// here and the catch leaves AppendInfo empty.
				byte[] xml = new byte[1024 * 10];//要接收字符串的存储区
				int nSize = 1024 * 10;//存储区大小为10K
				HvDeviceSDK.HVAPIUTILS_ParsePlateXmlStringEx(Encoding.Default.GetBytes(pcAppendInfo), xml, nSize);

				// The whole buffer is decoded, so the unused zero bytes after the text become '\0'
				// characters; the worker removes them with TrimEnd('\0').
				stringArray = Encoding.Default.GetString(xml);
				// The first character of the decoded text is dropped, and a failure in this step
				// also lands in the catch below.
				result.pcAppendInfo = stringArray.Substring(1, stringArray.Length - 1);
				xml = null;
			}
			catch (Exception ex)
			{
				// A parse failure only empties the append info; the result is still queued.
				result.pcAppendInfo = string.Empty;
			}

#region 拷贝图片到result
			try
			{
				// Each image is copied only when fHasData is 1 and the length is nonzero;
				// otherwise the property stays null from the constructor. For example, a dwDataLen
				// of 2048 allocates a 2048-byte array and copies 2048 bytes from pbData.
				if (pPlate.fHasData == 1 && pPlate.dwDataLen != 0)
				{
					result.pPlate = new ResultImage();
					result.pPlate.dw64TimeMS = pPlate.dw64TimeMS;
					result.pPlate.dwDataLen = pPlate.dwDataLen;
					result.pPlate.wHeight = pPlate.wHeight;
					result.pPlate.wWidth = pPlate.wWidth;
					result.pPlate.wImgType = pPlate.wImgType;
					result.pPlate.pbData = new byte[pPlate.dwDataLen];
					// Copying into a managed array means the queued ResultData does not point at
					// native memory once the callback has returned.
					Marshal.Copy(pPlate.pbData, result.pPlate.pbData, 0, (int)pPlate.dwDataLen);
				}
			}
			catch (Exception ex)
			{
				// Each image has its own try, so a failed copy nulls only that image and the
				// remaining images and the result itself are kept.
				result.pPlate = null;
			}
			try
			{
				// The binarized plate image follows the same copy rule as the plate image.
				if (pPlateBin.fHasData == 1 && pPlateBin.dwDataLen != 0)
				{
					result.pPlateBin = new ResultImage();
					result.pPlateBin.dw64TimeMS = pPlateBin.dw64TimeMS;
					result.pPlateBin.dwDataLen = pPlateBin.dwDataLen;
					result.pPlateBin.wHeight = pPlateBin.wHeight;
					result.pPlateBin.wWidth = pPlateBin.wWidth;
					result.pPlateBin.wImgType = pPlateBin.wImgType;
					result.pPlateBin.pbData = new byte[pPlateBin.dwDataLen];
					Marshal.Copy(pPlateBin.pbData, result.pPlateBin.pbData, 0, (int)pPlateBin.dwDataLen);
				}
			}
			catch (Exception ex)
			{
				result.pPlateBin = null;
			}
			try
			{
				// The two snapshots and the three close-up captures below are copied the same way,
				// each under its own try.
				if (pBestSnapshot.fHasData == 1 && pBestSnapshot.dwDataLen != 0)
				{
					result.pBestSnapshot = new ResultImage();
					result.pBestSnapshot.dw64TimeMS = pBestSnapshot.dw64TimeMS;
					result.pBestSnapshot.dwDataLen = pBestSnapshot.dwDataLen;
					result.pBestSnapshot.wHeight = pBestSnapshot.wHeight;
					result.pBestSnapshot.wWidth = pBestSnapshot.wWidth;
					result.pBestSnapshot.wImgType = pBestSnapshot.wImgType;
					result.pBestSnapshot.pbData = new byte[pBestSnapshot.dwDataLen];
					Marshal.Copy(pBestSnapshot.pbData, result.pBestSnapshot.pbData, 0, (int)pBestSnapshot.dwDataLen);
				}
			}
			catch (Exception ex)
			{
				result.pBestSnapshot = null;
			}
			try
			{
				if (pLastSnapshot.fHasData == 1 && pLastSnapshot.dwDataLen != 0)
				{
					result.pLastSnapshot = new ResultImage();
					result.pLastSnapshot.dw64TimeMS = pLastSnapshot.dw64TimeMS;
					result.pLastSnapshot.dwDataLen = pLastSnapshot.dwDataLen;
					result.pLastSnapshot.wHeight = pLastSnapshot.wHeight;
					result.pLastSnapshot.wWidth = pLastSnapshot.wWidth;
					result.pLastSnapshot.wImgType = pLastSnapshot.wImgType;
					result.pLastSnapshot.pbData = new byte[pLastSnapshot.dwDataLen];
					Marshal.Copy(pLastSnapshot.pbData, result.pLastSnapshot.pbData, 0, (int)pLastSnapshot.dwDataLen);
				}
			}
			catch (Exception ex)
			{
				result.pLastSnapshot = null;
			}
			try
			{
				if (pBeginCapture.fHasData == 1 && pBeginCapture.dwDataLen != 0)
				{
					result.pBeginCapture = new ResultImage();
					result.pBeginCapture.dw64TimeMS = pBeginCapture.dw64TimeMS;
					result.pBeginCapture.dwDataLen = pBeginCapture.dwDataLen;
					result.pBeginCapture.wHeight = pBeginCapture.wHeight;
					result.pBeginCapture.wWidth = pBeginCapture.wWidth;
					result.pBeginCapture.wImgType = pBeginCapture.wImgType;
					result.pBeginCapture.pbData = new byte[pBeginCapture.dwDataLen];
					Marshal.Copy(pBeginCapture.pbData, result.pBeginCapture.pbData, 0, (int)pBeginCapture.dwDataLen);
				}
			}
			catch (Exception ex)
			{
				result.pBeginCapture = null;
			}
			try
			{
				if (pBestCapture.fHasData == 1 && pBestCapture.dwDataLen != 0)
				{
					result.pBestCapture = new ResultImage();
					result.pBestCapture.dw64TimeMS = pBestCapture.dw64TimeMS;
					result.pBestCapture.dwDataLen = pBestCapture.dwDataLen;
					result.pBestCapture.wHeight = pBestCapture.wHeight;
					result.pBestCapture.wWidth = pBestCapture.wWidth;
					result.pBestCapture.wImgType = pBestCapture.wImgType;
					result.pBestCapture.pbData = new byte[pBestCapture.dwDataLen];
					Marshal.Copy(pBestCapture.pbData, result.pBestCapture.pbData, 0, (int)pBestCapture.dwDataLen);
				}
			}
			catch (Exception ex)
			{
				result.pBestCapture = null;
			}
			try
			{
				if (pLastCapture.fHasData == 1 && pLastCapture.dwDataLen != 0)
				{
					result.pLastCapture = new ResultImage();
					result.pLastCapture.dw64TimeMS = pLastCapture.dw64TimeMS;
					result.pLastCapture.dwDataLen = pLastCapture.dwDataLen;
					result.pLastCapture.wHeight = pLastCapture.wHeight;
					result.pLastCapture.wWidth = pLastCapture.wWidth;
					result.pLastCapture.wImgType = pLastCapture.wImgType;
					result.pLastCapture.pbData = new byte[pLastCapture.dwDataLen];
					Marshal.Copy(pLastCapture.pbData, result.pLastCapture.pbData, 0, (int)pLastCapture.dwDataLen);
				}
			}
			catch (Exception ex)
			{
				result.pLastCapture = null;
			}
#endregion
			// The queue is the only hand-off to the worker. ConcurrentQueue lets the SDK's
			// callback thread enqueue while the worker dequeues, without a lock. The queue has no
			// size limit, so results pile up while the worker is stopped.
			_queue.Enqueue(result);
			// 0 is returned only for results that were actually queued.
			return 0;
        }

        /// <summary>
        /// 推送线程工作
        /// </summary>
        private void doWork_PushResult()
        {
            // The loop runs until StopResult or CloseDevice clears the flag, or a newer worker
            // takes over. Results still queued at that moment are left in the queue.
            while (_is_push_result && _push_thread == Thread.CurrentThread)
            {
				ResultData data = null;
				// A result is dispatched whenever one is available; when the queue is empty the
				// loop sleeps 10 ms, so an idle worker polls about 100 times a second.
				if (_queue.TryDequeue(out data)) {
                    if(data != null)
                    {
                        HvResult result = new HvResult();
                        string file_min_pic_name = string.Empty;
                        string file_max_pic_name = string.Empty;
                        if(data.pPlate != null
                            && data.pPlate.dwDataLen != 0)
                        {
                        }

                        if (data.pLastSnapshot != null
                            && data.pLastSnapshot.dwDataLen != 0)
                        {
                        }
                        result.CarID = data.dwCarID;
                        // The IP is read at dispatch time from _ip, so a result still queued when
                        // OpenDevice switches address is reported with the new address.
                        result.IP = _ip;
                        result.PlateNo = data.pcPlateNo;
                        result.PlateNoColor = data.pcPlateNoColor;
                        // TrimEnd removes the zero padding left by decoding the full fixed-size
                        // buffer in the callback.
                        result.AppendInfo = data.pcAppendInfo.TrimEnd('\0');
                        result.Time = data.time;
                        result.MinPicPath = file_min_pic_name;
                        result.MaxPicPath = file_max_pic_name;

                        #region 触发数据推送
                        //触发数据推送
                        if (_push_result_deleagte != null)
                        {
                            // Handlers are called synchronously on this thread, and an exception
                            // thrown by a handler is not caught here.
                            _push_result_deleagte(result);
                        }

                        #endregion

                        //释放内存
                        data.Dispose();
                        data = null;
                        result = null;
                        GC.Collect();
                    }
				}
				else
				{
					Thread.Sleep(10);
				}
            }
        }

		#endregion

		#region 道闸控制
		/// <summary>
		/// 道闸抬杆
		/// </summary>
		/// <returns></returns>
		public bool TriggerBarrierSignal()
		{
			// Returns true only with an open handle and an S_OK reply; the second argument is
			// passed as a fixed 0.
			if (_handle == IntPtr.Zero) { return false; }
			bool ret_value = false;
			if (HRESULT.S_OK == HvDeviceSDK.HVAPI_TriggerSignal(_handle, 0))
			{
				ret_value = true;
			}
			return ret_value;
		}
		/// <summary>
		/// 道闸落杆
		/// </summary>
		/// <returns></returns>
		public bool TriggerDropSignal()
		{
			// Uses the same pattern as raising the barrier: no handle or any non-S_OK reply gives
			// false.
			if (_handle == IntPtr.Zero) { return false; }
			bool ret_value = false;
			if (HRESULT.S_OK == HvDeviceSDK.HVAPI_TriggerDropSignal(_handle))
			{
				ret_value = true;
			}
			return ret_value;
		}
		#endregion

		#region 抓拍
		/// <summary>
		/// 软触发抓拍
		/// </summary>
		/// <returns></returns>
		public bool SoftTriggerCapture()
		{
			// Asks the device for a capture. Any result it produces arrives through the normal
			// callback path, not through this return value, which only reports S_OK.
			if (_handle == IntPtr.Zero) { return false; }
			bool ret_value = false;
			if (HRESULT.S_OK == HvDeviceSDK.HVAPI_SoftTriggerCapture(_handle))
			{
				ret_value = true;
			}
			return ret_value;
		}
        /// <summary>
        /// 主动抓拍
        /// </summary>
        /// <returns></returns>
        public string GetCaptureImage()
        {
            string imgURL = string.Empty;
            if (_handle == IntPtr.Zero) { return imgURL; }
            int cbImageDataSize = 1024 * 1024;
            byte[] pbImageData = new byte[cbImageDataSize];
            int cbActualImageDataSize = 0;
            ulong dw64TimeMS = 0;
            int nImageWidth = 0;
            int nImageHeight = 0;
            if(HRESULT.S_OK == HvDeviceSDK.HVAPI_GetCaptureImageEx(_handle, 0, pbImageData, cbImageDataSize, ref cbActualImageDataSize, ref dw64TimeMS, ref nImageWidth, ref nImageHeight))
            {
            }
            pbImageData = null;
            return imgURL;
        }
        #endregion
		#region 时间设置
		/// <summary>
		/// 设置时间
		/// </summary>
		public bool SetTime()
		{
			if (_handle == IntPtr.Zero){
				return false;
			}
			// The local clock (DateTime.Now, not UTC) is sent split into fields, milliseconds
			// included.
			DateTime timeNow = DateTime.Now;
			if (HRESULT.S_OK == HvDeviceSDK.HVAPI_SetTime(_handle, timeNow.Year, timeNow.Month, timeNow.Day, timeNow.Hour, timeNow.Minute, timeNow.Second, timeNow.Millisecond)) {
				return true;
			}
			return false;
		}
		#endregion


		#region OSD设置
		/// <summary>
		/// 设置OSD
		/// </summary>
		/// <returns></returns>
		public bool SetOSD(string text)
		{
			if (_handle == IntPtr.Zero)
			{
				return false;
			}
			int nOSDLine = 0;
			bool fEnable = true;
			if (HRESULT.S_OK == HvDeviceSDK.HVAPI_SetOSDEnable(_handle, nOSDLine, fEnable)){
				HRESULT ret = HRESULT.S_OK;
				int nStartX = 10;
				int nStartY = 10;

				ret = HvDeviceSDK.HVAPI_SetOSDPos(_handle, nOSDLine, nStartX, nStartY);
				if (ret != HRESULT.S_OK)
				{
					return false;
				}
				ret = HvDeviceSDK.HVAPI_SetOSDText(_handle, nOSDLine, text);

				if (ret != HRESULT.S_OK)
				{
					return false;
				}
				return true;
			}
			return false;

		}
		#endregion

		#region 音频设置
		/// <summary>
		/// 获取播放器状态
		/// </summary>
		public int GetAudioStatus()
		{
			int pnState = -1;
			if (_handle == IntPtr.Zero) { return pnState; }
			// The SDK's return code is ignored, so the caller gets -1 unless the call writes a
			// value into pnState.
			HvDeviceSDK.HVAPI_GetAudioStatus(_handle, ref pnState);
			return pnState;
		}
		/// <summary>
		/// 获取音量
		/// </summary>
		/// <returns></returns>
		public int GetVolume()
		{
			int pnValue = -1;
			if (_handle == IntPtr.Zero) { return pnValue; }
			// Like the audio status, -1 comes back for no handle, and the SDK's return code is not
			// checked.
			HvDeviceSDK.HVAPI_GetVolume(_handle, ref pnValue);
			return pnValue;
		}
		/// <summary>
		/// 设置音量
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		public bool SetVolume(int value)
		{
			bool isSetOk = false;
			if (_handle == IntPtr.Zero) { return isSetOk; }
			return (HvDeviceSDK.HVAPI_SetVolume(_handle, value) == HRESULT.S_OK);
		}
		/// <summary>
		/// 播放声音
		/// </summary>
		/// <param name="dwAudio"></param>
		/// <returns></returns>
		public bool SendAudio(uint[] dwAudio)
		{
			bool isSendOk = false;
			if (_handle == IntPtr.Zero) { return isSendOk; }
			// The array length is passed as the count and 0 as the last argument; a null array
			// throws at dwAudio.Length once a handle is open.
			return (HvDeviceSDK.HVAPI_SendAudio(_handle, dwAudio, dwAudio.Length, 0) == HRESULT.S_OK);
		}
		#endregion

		#region 屏幕设置
		/// <summary>
		/// 获取屏幕是否可见
		/// </summary>
		public int GetLCDStatus()
		{
			int pnStatus = -1;
			if (_handle == IntPtr.Zero) { return pnStatus; }
			// The SDK result is ignored, so -1 from the initial value is also what a call that
			// writes nothing returns.
			HvDeviceSDK.HVAPI_GetLCDStatus(_handle, ref pnStatus);
			return pnStatus;
		}
		/// <summary>
		/// 设置Lcd备景色
		/// </summary>
		/// <param name="A"></param>
		/// <param name="R"></param>
		/// <param name="G"></param>
		/// <param name="B"></param>
		/// <returns></returns>
		public bool SetLCDBackgroudColor(byte A, byte R, byte G, byte B)
		{
			bool isSetOk = false;
			if (_handle == IntPtr.Zero) { return isSetOk; }
			// The four color bytes are forwarded in A, R, G, B order without any checks.
			return (HvDeviceSDK.HVAPI_SetLCDBackgroudColor(_handle, A, R, G, B) == HRESULT.S_OK);
		}

		/// <summary>
		/// 获取屏幕休眠
		/// </summary>
		/// <returns></returns>
		public int GetLCDDormancy()
		{
			int pnEnable = -1;
			if (_handle == IntPtr.Zero) { return pnEnable; }
			// Returns -1 without a handle; otherwise it returns whatever the SDK leaves in
			// pnEnable.
			HvDeviceSDK.HVAPI_GetLCDDormancy(_handle, ref pnEnable);
			return pnEnable;
		}
		/// <summary>
		/// 设置屏幕休眠
		/// </summary>
		/// <returns></returns>
		public bool SetLCDDormancy(bool enable)
		{
			bool isSetOk = false;
			if (_handle == IntPtr.Zero) { return isSetOk; }
			// The bool is mapped to 1 or 0 for the native call.
			return (HvDeviceSDK.HVAPI_SetLCDDormancy(_handle, enable ? 1 : 0) == HRESULT.S_OK);
		}
		/// <summary>
		/// 获取屏幕亮度
		/// </summary>
		/// <returns></returns>
		public int GetLCDBrightness()
		{
			int pnValue = -1;
			if (_handle == IntPtr.Zero) { return pnValue; }
			// It follows the same pattern as the other getters: -1 by default, and the return code
			// is ignored.
			HvDeviceSDK.HVAPI_GetLCDBrightness(_handle, ref pnValue);
			return pnValue;
		}
		/// <summary>
		/// 设置屏幕亮度
		/// </summary>
		/// <returns></returns>
		public bool SetLCDBrightness(int value)
		{
			bool isSetOk = false;
			if (_handle == IntPtr.Zero) { return isSetOk; }
			// The value is passed through unchecked, so any range limits are up to the device.
			return (HvDeviceSDK.HVAPI_SetLCDBrightness(_handle, value) == HRESULT.S_OK);
		}
		#endregion

		#region 扩展命令
		/// <summary>
		/// 其他扩展命令
		/// </summary>
		/// <returns></returns>
		public bool ExecJsonCmd(byte[] send_buf, byte[] recv_buf, ref int recv_buf_len)
		{
			bool ret_data = false;
			if (_handle == IntPtr.Zero) { return ret_data; }
			// The full send_buf length is always sent, and a null send_buf throws. recv_buf_len is
			// passed by reference, so the caller's variable holds whatever value the call leaves
			// in it.
			return (HvDeviceSDK.HVAPI_ExecJsonCmd(_handle,
				send_buf,
				send_buf.Length,
				recv_buf,
				ref recv_buf_len) == HRESULT.S_OK);
		}
		#endregion
        #region 辅助方法
        /// <summary>
        /// 小图转位图数据
        /// </summary>
        /// <param name="SmallImageData"></param>
        /// <param name="SmallImageWidth"></param>
        /// <param name="SmallImageHeight"></param>
        /// <param name="imgData"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool SmallImageToBitmapEx(IntPtr SmallImageData, uint SmallImageWidth, uint SmallImageHeight, out byte[] imgData, ref int length)
        {
            // This needs a non-null pointer and nonzero width and height; otherwise it returns
            // false with imgData null and length 0.
            if (SmallImageData != IntPtr.Zero && SmallImageWidth != 0 && SmallImageHeight != 0)
            {

                // The output buffer allows 4 extra pixels per row, 3 bytes per pixel, plus 1024
                // bytes, for example 100x20 gives 104 * 20 * 3 + 1024 = 7264 bytes.
                int nBmpWidth4BytesAligned = (int)SmallImageWidth + 4;
                int nDstLen = nBmpWidth4BytesAligned * (int)SmallImageHeight * 3 + 1024;
                byte[] pbDstData = new byte[nDstLen];
                // nDstLen goes in as the buffer size, and the value the call leaves in it is used
                // as the output length below.
                HRESULT ret = HvDeviceSDK.HVAPIUTILS_SmallImageToBitmapEx(SmallImageData, (int)SmallImageWidth, (int)SmallImageHeight, pbDstData, ref nDstLen);

                if (ret != HRESULT.S_OK)
                {
                    imgData = null;
                    pbDstData = null;
                    length = 0;
                    return false;
                }
                else
                {
                    // Only the first nDstLen bytes are copied, so the returned array is exactly as
                    // long as the converted image.
                    imgData = new byte[nDstLen];
                    Array.Copy(pbDstData, imgData, nDstLen);
                    length = nDstLen;
                    pbDstData = null;
                    return true;
                }
            }
            imgData = null;
            length = 0;
            return false;
        }
        /// <summary>
        /// 保存大图
        /// </summary>
        /// <param name="Dir"></param>
        /// <param name="lpImageData"></param>
        /// <param name="cbImageDataSize"></param>
        /// <param name="PlateNO"></param>
        /// <param name="carpture_image"></param>
        /// <param name="current_time"></param>
        /// <returns></returns>
        public static string SaveBigImage(string Dir, byte[] lpImageData, int cbImageDataSize, string PlateNO, bool carpture_image, DateTime current_time)
        {
            // Returns the file name relative to Dir in the form yyyyMMdd\yyyyMMddHHmmss_suffix.jpg
            // on success, and an empty string on any failure or invalid input.
            string image_URL = string.Empty;
            if (lpImageData == null || cbImageDataSize <= 0)
            {
                return image_URL;
            }
            string create_dir_msg = string.Empty;
            // The day folder is created first, and if that fails the error message is discarded
            // and the method returns an empty string.
            if (!IsCreateDirectorySuccess(Dir, current_time, out create_dir_msg))
            {
                return image_URL;
            }

            string file_name = string.Empty;
            if (carpture_image)
            {
                // Capture images get a fixed suffix instead of the plate. Two saves in the same
                // second with the same suffix map to the same file, and FileMode.Create overwrites
                // the earlier one.
                file_name = string.Format(@"{0}\{1}_抓拍图.jpg", current_time.ToString("yyyyMMdd"), current_time.ToString("yyyyMMddHHmmss"));
            }
            else
            {
                file_name = string.Format(@"{0}\{1}_{2}.jpg", current_time.ToString("yyyyMMdd"), current_time.ToString("yyyyMMddHHmmss"), PlateNO);
            }
            // Dir is joined with no separator inserted, so it has to end with a path separator for
            // the day folder to land inside it.
            string file_path = string.Format(@"{0}{1}", Dir, file_name);
            try
            {
                using (FileStream fs = new FileStream(file_path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, FileShare.ReadWrite))
                {
                    using (BinaryWriter fw = new BinaryWriter(fs))
                    {
                        // Writes cbImageDataSize bytes; a size larger than the array throws, and
                        // the catch below turns that into an empty return.
                        fw.Write(lpImageData, 0, cbImageDataSize);
                        fw.Close();
                        // Returning inside the using blocks still disposes the writer and stream.
                        return file_name;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            return image_URL;
        }
        /// <summary>
        /// 保存小图
        /// </summary>
        /// <param name="Dir"></param>
        /// <param name="lpImageData"></param>
        /// <param name="cbImageDataSize"></param>
        /// <param name="PlateNO"></param>
        /// <returns></returns>
        public static string SaveSmallImage(string Dir, byte[] lpImageData, uint cbImageDataSize, uint Width, uint Height, string PlateNO)
        {
            // Unlike SaveBigImage, this method takes the time from DateTime.Now itself and writes
            // a .bmp.
            string image_URL = string.Empty;
            if (lpImageData == null || cbImageDataSize == 0)
            {
                return image_URL;
            }
            DateTime now_time = DateTime.Now;
            string create_dir_msg = string.Empty;
            if (!IsCreateDirectorySuccess(Dir, now_time,out create_dir_msg))
            {
                return image_URL;
            }

            string file_name = string.Format(@"{0}\{1}_{2}.bmp", now_time.ToString("yyyyMMdd"), now_time.ToString("yyyyMMddHHmmss"), PlateNO);
            string file_path = string.Format(@"{0}{1}", Dir, file_name);
            byte[] pixels = null;
            int length = 0;
            IntPtr data = IntPtr.Zero;
            try
            {
                // The bytes are copied into unmanaged memory because SmallImageToBitmapEx takes a
                // pointer. The finally block frees that memory on every path, including the early
                // return after a successful write.
                data = Marshal.AllocHGlobal((int)cbImageDataSize);
                if (data != IntPtr.Zero)
                {

                    Marshal.Copy(lpImageData, 0, data, (int)cbImageDataSize);
                    // A failed conversion falls through to the empty-string return, and no file is
                    // created.
                    if (SmallImageToBitmapEx(data, Width, Height, out pixels, ref length))
                    {
                        using (FileStream fs = new FileStream(file_path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, FileShare.ReadWrite))
                        {
                            using (BinaryWriter fw = new BinaryWriter(fs))
                            {
                                fw.Write(pixels, 0, length);
                                fw.Close();
                                return file_name;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
            finally
            {
                if (data != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(data);
                    data = IntPtr.Zero;
                }
                pixels = null;
            }
            return image_URL;
        }
        /// <summary>
        /// 判断创建文件夹是否成功
        /// </summary>
        /// <returns></returns>
        public static bool IsCreateDirectorySuccess(string Dir,DateTime current_time,out string msg)
        {
            bool rtn_data = false;
            msg = string.Empty;
            // The day folder path is Dir followed directly by yyyyMMdd, the same concatenation
            // both save methods use.
            string dir_path1 = string.Format(@"{0}{1}", Dir, current_time.ToString("yyyyMMdd"));
            if (!Directory.Exists(dir_path1))
            {
                string dir_path = Path.Combine(dir_path1);
                if (!Directory.Exists(dir_path))
                {
					try
					{
						// CreateDirectory also creates any missing parent folders. An exception
						// yields false, with its message in msg.
						Directory.CreateDirectory(dir_path);
						rtn_data = true;
					}
					catch (Exception ex)
					{
						rtn_data = false;
						msg = ex.Message;
					}
				}
				else
				{
					rtn_data = true;
				}
            }else{
                // An existing folder counts as success, and no write access is tested.
                rtn_data = true;
            }
            return rtn_data;
        }
		#endregion
	}
    /// <summary>
    /// 点亮结果的图片
    /// </summary>
    public class ResultImage : IDisposable
    {
        /// <summary>
        /// These fields mirror the CImageInfo fields copied in the callback, but the data is a
        /// managed array.
        /// </summary>
        public UInt32 wImgType;   
        public UInt32 wWidth;
        public UInt32 wHeight;
        public Byte[] pbData;
        public UInt32 dwDataLen; 
        public UInt64 dw64TimeMS;
        public ResultImage()
        {
            wImgType = 0;
            wWidth = 0;
            wHeight = 0;
            pbData = null;
            dwDataLen = 0;
            dw64TimeMS = 0;
        }
        /// <summary>
        /// Only the array reference is dropped; no native memory is involved.
        /// </summary>
        public void Dispose()
        {
            if(pbData != null)
            {
                pbData = null;
            }
        }
    };
    /// <summary>
    /// 推送数据体
    /// </summary>
    public class ResultData : IDisposable
    {
        /// <summary>
        /// Set at construction, which the callback uses as the result's time.
        /// </summary>
        public DateTime time { get; set; }
		/// <summary>
		/// 结果标志
		/// </summary>
		public UInt32 dwResultFlag { get; set; }
        /// <summary>
		/// 结果类型
		/// </summary>
		public UInt32 dwResultType { get; set; }
        /// <summary>
        /// 第三方业务向相机反馈识别车辆唯一流水号
        /// </summary>
        public UInt32 dwCarID { get; set; }
        /// <summary>
        /// UTF-8 编码的识别结果字符串(每一行识别结果的格式是:“省份” +“发牌字母/数字” + “分隔符”+ “车牌号” + “|”+”识别结果可信度(80-100)”)
        /// </summary>
        public string pcPlateNo { get; set; }
        /// <summary>
        /// 车牌颜色
        /// </summary>
        public string pcPlateNoColor { get; set; }
        /// <summary>
        /// 附带约车辆的格式是:车辆的颜色|车身颜色可信度|车辆的类型|车辆类型可信度|车辆的长宽度|车辆的速度(可能为0)|识别结果的时间(UTC时间格式)
        /// </summary>
        public string pcAppendInfo { get; set; }
		/// <summary>
        /// 识别结果的时间，UTC 格式，以毫秒为单位
        /// </summary>
        public UInt64 dw64TimeMS { get; set; }
        /// <summary>
        /// 识别出的车牌小图
        /// </summary>
        public ResultImage pPlate { get; set; }
        /// <summary>
        /// 识别出的二值化的车牌小图，1 位图
        /// </summary>
        public ResultImage pPlateBin { get; set; }
        /// <summary>
        /// 最佳抓拍，使用ImageMagick进行缩略处理，指定较短边宽度为150
        /// </summary>
        public ResultImage pBestSnapshot { get; set; }
        /// <summary>
        /// 最后抓拍,使用ImageMagick进行缩略处理，指定较短边宽度为150
        /// </summary>
        public ResultImage pLastSnapshot { get; set; }
        /// <summary>
        /// 特写图1
        /// </summary>
        public ResultImage pBeginCapture { get; set; }
        /// <summary>
        /// 特写图2
        /// </summary>
        public ResultImage pBestCapture { get; set; }
        /// <summary>
        /// 特写图3
        /// </summary>
        public ResultImage pLastCapture { get; set; }

        public ResultData()
        {
            time = DateTime.Now;
            dwResultFlag = 0;
            dwResultType = 0;
            dwCarID = 0;
            // Strings start empty, not null, so the worker can trim pcAppendInfo without a null
            // check.
            pcPlateNo = string.Empty;
            pcPlateNoColor = string.Empty;
            pcAppendInfo = string.Empty;
            dw64TimeMS = 0;
            pPlate = null;
            pPlateBin = null;
            pBestSnapshot = null;
            pLastSnapshot = null;
            pBeginCapture = null;
            pBestCapture = null;
            pLastCapture = null;
        }
        /// <summary>
        /// Disposes each attached image and skips those that are null; it releases only managed
        /// array references.
        /// </summary>
        public void Dispose()
        {
            if(pPlate != null) pPlate.Dispose();
            if (pPlateBin != null) pPlateBin.Dispose();
            if (pBestSnapshot != null) pBestSnapshot.Dispose();
            if (pLastSnapshot != null) pLastSnapshot.Dispose();
            if (pBeginCapture != null) pBeginCapture.Dispose();
            if (pBestCapture != null) pBestCapture.Dispose();
            if (pLastCapture != null) pLastCapture.Dispose();
        }
    }
    /// <summary>
    /// 识别结果
    /// </summary>
    public class HvResult
    {
        /// <summary>
        /// 临时id
        /// </summary>
        public UInt32 CarID { get; set; }
        /// <summary>
        /// 车牌
        /// </summary>
        public string PlateNo { get; set; }
        /// <summary>
        /// 车牌颜色
        /// </summary>
        public string PlateNoColor { get; set; }
        /// <summary>
        /// 设备ip
        /// </summary>
        public string IP { get; set; }
        /// <summary>
        /// 大图路径
        /// </summary>
        public string MaxPicPath { get; set; }
        /// <summary>
        /// 小图路径
        /// </summary>
        public string MinPicPath { get; set; }
        /// <summary>
        /// 设备参数
        /// </summary>
        public string AppendInfo { get; set; }
        /// <summary>
        /// 当前时间
        /// </summary>
        public DateTime Time { get; set; }
    }
}
