// Stand-in for the zongyun cloud payment SDK wrapper (ClassSdkDemo) and its UTF-8 string marshaler: a payment platform
// is not rebuilt, so each call answers a native UTF-8 JSON string with state 0 (not connected) and no callback comes.
using System;
using System.Runtime.InteropServices;
using System.Text;

public class ClassSdkDemo
{
    public delegate void SDKCallBack(IntPtr jsonData);
    public delegate void SDKLogCallBack(IntPtr jsonData);

    private static SDKCallBack callBack;
    private static SDKLogCallBack logCallBack;
    private static int timeOut;
    private static readonly IntPtr notConnected = MarshalPtrToUtf8.GetInstance("").MarshalManagedToNative("{\"service_name\":\"\",\"state\":0,\"remark\":\"not connected\"}");

    public static void SDKCallBackRegister(SDKCallBack cb)
    {
        callBack = cb;
    }

    public static void SDKLogCallBackRegister(SDKLogCallBack cb)
    {
        logCallBack = cb;
    }

    /// <summary>
    /// The timeout is only stored: nothing here reads it, since no call waits on a reply.
    /// </summary>
    public static void SDKSetTimeOut(int milliseconds)
    {
        timeOut = milliseconds;
    }

    /// <summary>
    /// jsonData is never read, and this call and the five after it all hand back the one pointer
    /// allocated once for notConnected.
    /// </summary>
    public static IntPtr SDKLogin(byte[] jsonData)
    {
        return notConnected;
    }

    public static IntPtr SDKLogout(byte[] jsonData)
    {
        return notConnected;
    }

    public static IntPtr SDKInParkOrder(byte[] jsonData)
    {
        return notConnected;
    }

    public static IntPtr SDKOutParkPrePay(byte[] jsonData)
    {
        return notConnected;
    }

    public static IntPtr SDKOutParkPay(byte[] jsonData)
    {
        return notConnected;
    }

    public static IntPtr SDKUploadData(byte[] jsonData)
    {
        return notConnected;
    }
}

/// <summary>
/// Marshals a NUL-terminated UTF-8 string between native and managed code.
/// </summary>
public class MarshalPtrToUtf8 : ICustomMarshaler
{
    private static readonly MarshalPtrToUtf8 instance = new MarshalPtrToUtf8();

    public static ICustomMarshaler GetInstance(string cookie)
    {
        return instance;
    }

    public object MarshalNativeToManaged(IntPtr pNativeData)
    {
        if (pNativeData == IntPtr.Zero)
        {
            return null;
        }
        int length = 0;
        while (Marshal.ReadByte(pNativeData, length) != 0)
        {
            length++;
        }
        byte[] bytes = new byte[length];
        Marshal.Copy(pNativeData, bytes, 0, length);
        return Encoding.UTF8.GetString(bytes);
    }

    public IntPtr MarshalManagedToNative(object managedObj)
    {
        byte[] bytes = Encoding.UTF8.GetBytes((string)managedObj);
        IntPtr ptr = Marshal.AllocHGlobal(bytes.Length + 1);
        Marshal.Copy(bytes, 0, ptr, bytes.Length);
        Marshal.WriteByte(ptr, bytes.Length, 0);
        return ptr;
    }

    public void CleanUpNativeData(IntPtr pNativeData)
    {
        Marshal.FreeHGlobal(pNativeData);
    }

    public void CleanUpManagedData(object managedObj)
    {
    }

    public int GetNativeDataSize()
    {
        return -1;
    }
}
