// Stand-in for HPSocketCS.TcpServer and Extra<T> (HP-Socket's TCP server and its per-connection store), which no
// registry serves: a TCP listener on System.Net.Sockets that numbers its connections and raises the same events
// (accept, send, receive, close, shutdown).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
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

        public string IpAddress { get; set; }
        public ushort Port { get; set; }
        /// <summary>
        /// KeepAliveTime and KeepAliveInterval are only stored in this stub; HP-Socket uses them to
        /// set TCP keep-alive on its connections.
        /// </summary>
        public uint KeepAliveTime { get; set; }
        public uint KeepAliveInterval { get; set; }
        public bool IsStarted { get; private set; }
        public int ErrorCode { get; private set; }
        public string ErrorMessage { get; private set; }

        private Socket listener;
        private long lastId;
        private readonly ConcurrentDictionary<IntPtr, Socket> connections = new ConcurrentDictionary<IntPtr, Socket>();

        public bool Start()
        {
            if (IsStarted)
            {
                return false;
            }
            try
            {
                IPAddress address = string.IsNullOrEmpty(IpAddress) ? IPAddress.Any : IPAddress.Parse(IpAddress);
                listener = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                listener.Bind(new IPEndPoint(address, Port));
                listener.Listen(100);
                IsStarted = true;
                listener.BeginAccept(Accepted, listener);
                return true;
            }
            catch (Exception e)
            {
                ErrorCode = e is SocketException se ? se.ErrorCode : -1;
                ErrorMessage = e.Message;
                listener?.Close();
                return false;
            }
        }

        private void Accepted(IAsyncResult ar)
        {
            Socket socket;
            try
            {
                socket = listener.EndAccept(ar);
                listener.BeginAccept(Accepted, listener);
            }
            catch (Exception)
            {
                return;
            }
            IntPtr connId = new IntPtr(Interlocked.Increment(ref lastId));
            connections[connId] = socket;
            if (OnAccept != null && OnAccept(connId, socket.Handle) == HandleResult.Error)
            {
                Disconnect(connId);
                return;
            }
            byte[] buffer = new byte[8192];
            Receive(connId, socket, buffer);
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
                            Closed(connId, SocketOperation.Close, 0);
                            return;
                        }
                        byte[] bytes = new byte[n];
                        Array.Copy(buffer, bytes, n);
                        if (OnReceive != null && OnReceive(connId, bytes) == HandleResult.Error)
                        {
                            Closed(connId, SocketOperation.Receive, 0);
                            return;
                        }
                        Receive(connId, socket, buffer);
                    }
                    catch (SocketException e)
                    {
                        Closed(connId, SocketOperation.Receive, e.ErrorCode);
                    }
                    catch (ObjectDisposedException)
                    {
                    }
                }, null);
            }
            catch (Exception)
            {
                Closed(connId, SocketOperation.Receive, 0);
            }
        }

        public bool Send(IntPtr connId, byte[] bytes, int size)
        {
            if (!connections.TryGetValue(connId, out Socket socket))
            {
                return false;
            }
            try
            {
                socket.Send(bytes, 0, size, SocketFlags.None);
                // The handler's result is ignored here, unlike HP-Socket, where an Error result
                // ends the connection.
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
            if (connections.TryGetValue(connId, out Socket socket) && socket.RemoteEndPoint is IPEndPoint end)
            {
                ip = end.Address.ToString();
                port = (ushort)end.Port;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Closes one connection without an OnClose.
        /// </summary>
        public bool Disconnect(IntPtr connId)
        {
            if (connections.TryRemove(connId, out Socket socket))
            {
                socket.Close();
                return true;
            }
            return false;
        }

        private void Closed(IntPtr connId, SocketOperation operation, int errorCode)
        {
            if (Disconnect(connId))
            {
                OnClose?.Invoke(connId, operation, errorCode);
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
            foreach (IntPtr connId in connections.Keys)
            {
                Closed(connId, SocketOperation.Close, 0);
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
    /// Data kept per connection id.
    /// </summary>
    public class Extra<T>
    {
        private readonly ConcurrentDictionary<IntPtr, T> items = new ConcurrentDictionary<IntPtr, T>();

        public T Get(IntPtr key)
        {
            return items.TryGetValue(key, out T value) ? value : default(T);
        }

        public bool Set(IntPtr key, T value)
        {
            items[key] = value;
            return true;
        }

        public bool Remove(IntPtr key)
        {
            return items.TryRemove(key, out T value);
        }
    }
}
