// Stand-in for the PP cloud payment SDK (PYun): a payment platform is not rebuilt, so Startup only reports that the
// channel is not connected, and no payment or service request ever arrives.
using System;
using PYun.Events;

namespace PYun
{
    /// <summary>
    /// Receives the platform's service requests; the stand-in platform sends none.
    /// </summary>
    public abstract class ServiceHandler
    {
    }

    public class PYunAPI
    {
        public PYunAPI(string host, int port)
        {
            Host = host;
            Port = port;
        }

        public string Host { get; }
        public int Port { get; }
        public string Type { get; set; }
        public ServiceHandler ServiceHandler { get; set; }
        public event EventHandler<ChannelEventArgs> ChannelEventHandler;

        public void Startup(string parkId, string secret)
        {
            ChannelEventHandler?.Invoke(this, new ChannelEventArgs(ChannelEventType.Connecting));
        }

        public void Shutdown()
        {
            ChannelEventHandler?.Invoke(this, new ChannelEventArgs(ChannelEventType.Shutdown));
        }
    }
}

namespace PYun.Events
{
    public enum ChannelEventType
    {
        Connecting,
        Connected,
        Disconnected,
        Error,
        Exception,
        Closed,
        Shutdown
    }

    public class ChannelEventArgs : EventArgs
    {
        public ChannelEventArgs(ChannelEventType type)
        {
            Type = type;
        }

        public ChannelEventType Type { get; }
    }
}

namespace PYun.API.Request
{
    /// <summary>
    /// A parking payment request of the platform.
    /// </summary>
    public class ParkingPaymentRequest
    {
    }
}
