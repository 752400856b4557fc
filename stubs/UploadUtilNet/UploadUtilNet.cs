// Stand-in for the bolian cloud payment SDK (sdk.UploadUtilNet): a payment platform is not rebuilt, so Init and
// every upload answer state 0 (not connected) and no platform message is ever received.
using System;

namespace sdk
{
    public class ReceiveDataEventArgs : EventArgs
    {
        public ReceiveDataEventArgs(string msg)
        {
            Msg = msg;
        }

        public string Msg { get; }
    }

    public delegate void ReceiveDataEventHandler(ReceiveDataEventArgs e);

    public static class UploadUtilNet
    {
        private const string NotConnected = "{\"state\":0,\"errmsg\":\"not connected\"}";

        public static event ReceiveDataEventHandler ReceiveData;

        public static string Init(string json)
        {
            return NotConnected;
        }

        public static void UnInit()
        {
            ReceiveData = null;
        }

        public static string UploadData(string data)
        {
            return NotConnected;
        }

        public static string UploadInParkOrder(string data)
        {
            return NotConnected;
        }

        public static string UploadOutParkOrder(string data)
        {
            return NotConnected;
        }

        public static string GetPayStatus(string data)
        {
            return NotConnected;
        }
    }
}
