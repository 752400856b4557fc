// Stand-in for HPSocketCS.TcpServer and HPSocketCS.Extra<T> (HP-Socket's TCP server and its per-connection
// store), which no registry serves: a TCP server on System.Net.Sockets that numbers each connection and
// raises the same events (accept, send, receive, close, shutdown).
using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace HPSocketCS
{
    public class TcpServerEvent
    {
        public delegate HandleResult OnAcceptEventHandler(IntPtr connId, IntPtr pClient);
        public delegate HandleResult OnSendEventHandler(IntPtr connId, byte[] bytes);
        public delegate HandleResult OnReceiveEventHandler(IntPtr connId, byte[] bytes);
        public delegate HandleResult OnCloseEventHandler(IntPtr connId, SocketOperation enOperation, int errorCode);
        public delegate HandleResult OnShutdownEventHandler();
    }

    public class TcpServer
    {
        public event TcpServerEvent.OnAcceptEventHandler OnAccept;
        public event TcpServerEvent.OnSendEventHandler OnSend;
        public event TcpServerEvent.OnReceiveEventHandler OnReceive;
        public event TcpServerEvent.OnCloseEventHandler OnClose;
        public event TcpServerEvent.OnShutdownEventHandler OnShutdown;

        private Socket listener;
        private readonly ConcurrentDictionary<IntPtr, Socket> conns = new ConcurrentDictionary<IntPtr, Socket>();
        private long lastConnId;

        public string IpAddress { get; set; } = "0.0.0.0";
        public ushort Port { get; set; }
        /// <summary>TCP keep-alive interval and idle time, in milliseconds.</summary>
        public uint KeepAliveInterval { get; set; }
        public uint KeepAliveTime { get; set; }
        public bool IsStarted { get; private set; }
        public int ErrorCode { get; private set; }
        public string ErrorMessage { get; private set; } = "";

        /// <summary>
        /// Listens on IpAddress:Port; false (with ErrorCode and ErrorMessage) when the address cannot be bound.
        /// </summary>
        public bool Start()
        {
            if (IsStarted)
            {
                return false;
            }
            try
            {
                listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                listener.Bind(new IPEndPoint(IPAddress.Parse(IpAddress), Port));
                listener.Listen(100);
            }
            catch (Exception e)
            {
                ErrorCode = e is SocketException se ? se.ErrorCode : -1;
                ErrorMessage = e.Message;
                listener?.Close();
                return false;
            }
            IsStarted = true;
            listener.BeginAccept(Accepted, listener);
            return true;
        }

        private void Accepted(IAsyncResult ar)
        {
            Socket socket;
            try
            {
                socket = ((Socket)ar.AsyncState).EndAccept(ar);
                listener.BeginAccept(Accepted, listener);
            }
            catch (Exception)
            {
                return;
            }
            if (KeepAliveTime > 0)
            {
                byte[] values = new byte[12];
                BitConverter.GetBytes(1u).CopyTo(values, 0);
                BitConverter.GetBytes(KeepAliveTime).CopyTo(values, 4);
                BitConverter.GetBytes(KeepAliveInterval).CopyTo(values, 8);
                try
                {
                    socket.IOControl(IOControlCode.KeepAliveValues, values, null);
                }
                catch (Exception)
                {
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                }
            }
            IntPtr connId = new IntPtr(Interlocked.Increment(ref lastConnId));
            conns[connId] = socket;
            if (OnAccept != null && OnAccept(connId, socket.Handle) == HandleResult.Error)
            {
                Disconnect(connId, SocketOperation.Accept, 0);
                return;
            }
            Receive(connId, socket, new byte[8192]);
        }

        private void Receive(IntPtr connId, Socket socket, byte[] buffer)
        {
            try
            {
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, ar =>
                {
                    try
                    {
                        int n = socket.EndReceive(ar);
                        if (n == 0)
                        {
                            Disconnect(connId, SocketOperation.Close, 0);
                            return;
                        }
                        byte[] bytes = new byte[n];
                        Array.Copy(buffer, bytes, n);
                        if (OnReceive != null && OnReceive(connId, bytes) == HandleResult.Error)
                        {
                            Disconnect(connId, SocketOperation.Receive, 0);
                            return;
                        }
                        Receive(connId, socket, buffer);
                    }
                    catch (SocketException e)
                    {
                        Disconnect(connId, SocketOperation.Receive, e.ErrorCode);
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }, null);
            }
            catch (SocketException e)
            {
                Disconnect(connId, SocketOperation.Receive, e.ErrorCode);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Disconnect(IntPtr connId, SocketOperation operation, int errorCode)
        {
            if (conns.TryRemove(connId, out Socket socket))
            {
                socket.Close();
                OnClose?.Invoke(connId, operation, errorCode);
            }
        }

        public bool Send(IntPtr connId, byte[] bytes, int size)
        {
            if (!conns.TryGetValue(connId, out Socket socket))
            {
                return false;
            }
            try
            {
                socket.Send(bytes, 0, size, SocketFlags.None);
                OnSend?.Invoke(connId, bytes);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public bool GetRemoteAddress(IntPtr connId, ref string ip, ref ushort port)
        {
            if (!conns.TryGetValue(connId, out Socket socket))
            {
                return false;
            }
            try
            {
                IPEndPoint remote = (IPEndPoint)socket.RemoteEndPoint;
                ip = remote.Address.ToString();
                port = (ushort)remote.Port;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Closes the listener and every connection; false when the server was not started.
        /// </summary>
        public bool Stop()
        {
            if (!IsStarted)
            {
                return false;
            }
            IsStarted = false;
            listener.Close();
            foreach (IntPtr connId in conns.Keys)
            {
                Disconnect(connId, SocketOperation.Close, 0);
            }
            OnShutdown?.Invoke();
            return true;
        }

        public void Destroy()
        {
            Stop();
        }
    }

    /// <summary>
    /// Data kept for each connection id.
    /// </summary>
    public class Extra<T>
    {
        private readonly ConcurrentDictionary<IntPtr, T> dict = new ConcurrentDictionary<IntPtr, T>();

        public T Get(IntPtr key)
        {
            return dict.TryGetValue(key, out T value) ? value : default(T);
        }

        public bool Set(IntPtr key, T value)
        {
            dict[key] = value;
            return true;
        }

        public bool Remove(IntPtr key)
        {
            return dict.TryRemove(key, out T value);
        }
    }
}
