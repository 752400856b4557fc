using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Park.Tests.ChargeDingZhi
{
    /// <summary>
    /// An outside platform on this machine (ephemeral port): answers each request through the given reply and keeps
    /// the path and body of each request in the order they came.
    /// </summary>
    internal sealed class LocalPlatform : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly BlockingCollection<string[]> requests = new BlockingCollection<string[]>();
        public readonly string Url;

        public LocalPlatform(Action<HttpListenerContext> reply)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Url + "/");
            listener.Start();
            new Thread(() => Serve(reply)) { IsBackground = true }.Start();
        }

        private void Serve(Action<HttpListenerContext> reply)
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                requests.Add(new[] { context.Request.Url.AbsolutePath, body });
                reply(context);
                context.Response.Close();
            }
        }

        /// <summary>The path and body of the next request within the time; null when none came.</summary>
        public string[] Next(int milliseconds)
        {
            string[] request;
            return requests.TryTake(out request, milliseconds) ? request : null;
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
