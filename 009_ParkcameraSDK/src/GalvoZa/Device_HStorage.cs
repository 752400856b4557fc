/*
 * Wraps a native video library so a camera's stream can be shown in a window. HvDeviceVideoSDK
 * declares three cdecl entry points from HvDeviceVideo.dll. HvPlayer builds an RTSP address on
 * port 554 from a camera IP, opens a native player handle in its constructor, renders into the
 * caller's window with Play, and releases the handle with Stop.
 */
namespace Park_cameraSDK.GalvoZa;
using System;
using System.Runtime.InteropServices;
using System.Security;

public class HvDeviceVideoSDK
{
	[DllImport("HvDeviceVideo.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern IntPtr open_player([MarshalAs(UnmanagedType.AnsiBStr)] string url);

	[DllImport("HvDeviceVideo.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int play_player(IntPtr handle, IntPtr hwnd);

	[DllImport("HvDeviceVideo.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
	[SuppressUnmanagedCodeSecurity]
	public static extern int close_player(IntPtr handle);
}

public class HvPlayer
{
	private IntPtr _handle = IntPtr.Zero;
	private IntPtr _hwnd = IntPtr.Zero;
	private Uri _url = null;
	private string _ip = string.Empty;

	public HvPlayer(IntPtr hwnd, string ip)
	{
		// The hwnd and IP are checked before any native call, so a bad argument fails without
		// creating a player handle.
		if (hwnd == IntPtr.Zero || !Util.IsIP(ip))
		{
			throw new Exception("参数异常,视频库初始化失败.");
		}
		string url = string.Format("rtsp://{0}:554/h264ESVideoTest", ip);
		this._ip = ip;
		this._url = new Uri(url);
		this._hwnd = hwnd;
		this._handle = HvDeviceVideoSDK.open_player(this._url.ToString());
		if (this._handle == IntPtr.Zero)
		{
			throw new Exception("播放器创建失败.");
		}
	}

	public bool Play()
	{
		if (this._handle == IntPtr.Zero)
		{
			return false;
		}
		// Only a native return value of exactly 1 counts as success.
		return HvDeviceVideoSDK.play_player(this._handle, this._hwnd) == 1;
	}

	public void Stop()
	{
		if (this._handle != IntPtr.Zero)
		{
			HvDeviceVideoSDK.close_player(this._handle);
			// Zeroing the handle makes a second Stop do nothing and makes every later Play return
			// false, because the constructor is the only place a handle is opened.
			this._handle = IntPtr.Zero;
		}
	}
}
