// Stand-in helper, linked into each camera stand-in under stubs/ (not a vendor class): a stand-in camera opened at an
// address of this machine listens there on UDP port 8131, as a real camera sends its plates over the network. A
// datagram holding a plate, or "plate,colour" (UTF-8), is handed to the camera's raise, the stand-in's RaisePlate.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace StandIn
{
    internal static class StandInListener
    {
        public const int Port = 8131;

        private class Listener
        {
            public UdpClient udp;
            public int opens;
        }

        private static readonly Dictionary<string, Listener> listeners = new Dictionary<string, Listener>();

        /// <summary>
        /// A camera at ip is opened: the first open starts listening there, later ones are counted, each is ended by
        /// Close. An address that is not this machine's, or a port taken, leaves the camera without a listener.
        /// </summary>
        public static void Open(string ip, Action<string, string> raise)
        {
            lock (listeners)
            {
                if (ip == null) return;
                if (listeners.TryGetValue(ip, out Listener l))
                {
                    l.opens++;
                    return;
                }
                listeners[ip] = l = new Listener { opens = 1 };
                try
                {
                    l.udp = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), Port));
                }
                catch (Exception)
                {
                    return;
                }
                new Thread(() => Receive(l.udp, raise)) { IsBackground = true, Name = "stand-in camera " + ip }.Start();
            }
        }

        /// <summary>A camera at ip is closed: the last close stops the listener.</summary>
        public static void Close(string ip)
        {
            lock (listeners)
            {
                if (ip == null || !listeners.TryGetValue(ip, out Listener l) || --l.opens > 0) return;
                listeners.Remove(ip);
                l.udp?.Close();
            }
        }

        /// <summary>The SDK is cleaned up: every listener stops.</summary>
        public static void CloseAll()
        {
            lock (listeners)
            {
                foreach (Listener l in listeners.Values) l.udp?.Close();
                listeners.Clear();
            }
        }

        private static void Receive(UdpClient udp, Action<string, string> raise)
        {
            var from = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                string[] text;
                try
                {
                    text = Encoding.UTF8.GetString(udp.Receive(ref from)).Trim().Split(',');
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    raise(text[0].Trim(), text.Length > 1 ? text[1].Trim() : null);
                }
                catch (Exception)
                {
                    // the callback's own fault ends this plate, not the camera
                }
            }
        }
    }
}
