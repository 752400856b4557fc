// Stand-in for HPSocketCS.TcpClient (HP-Socket's TCP client), which no registry serves: a TCP client on
// System.Net.Sockets that raises the same events (prepare, connect, send, receive, close).
using System;
using System.Net.Sockets;

namespace HPSocketCS
{
    public enum HandleResult
    {
        Ok = 0,
        Ignore = 1,
        Error = 2
    }

    public enum SocketOperation
    {
        Unknown = 0,
        Accept = 1,
        Connect = 2,
        Send = 3,
        Receive = 4,
        Close = 5
    }

    public class TcpClientEvent
    {
        public delegate HandleResult OnPrepareConnectEventHandler(TcpClient sender, IntPtr socket);
        public delegate HandleResult OnConnectEventHandler(TcpClient sender);
        public delegate HandleResult OnSendEventHandler(TcpClient sender, byte[] bytes);
        public delegate HandleResult OnReceiveEventHandler(TcpClient sender, byte[] bytes);
        public delegate HandleResult OnCloseEventHandler(TcpClient sender, SocketOperation enOperation, int errorCode);
    }

    public class TcpClient
    {
        public event TcpClientEvent.OnPrepareConnectEventHandler OnPrepareConnect;
        public event TcpClientEvent.OnConnectEventHandler OnConnect;
        public event TcpClientEvent.OnSendEventHandler OnSend;
        public event TcpClientEvent.OnReceiveEventHandler OnReceive;
        public event TcpClientEvent.OnCloseEventHandler OnClose;

        private Socket socket;
        private readonly byte[] buffer = new byte[8192];

        public bool IsStarted { get; private set; }

        /// <summary>
        /// async: true returns once connecting has begun, and OnConnect or OnClose tells the outcome;
        /// false waits for the connection and returns whether it was made.
        /// </summary>
        public bool Connect(string address, ushort port, bool async = true)
        {
            if (IsStarted)
            {
                return false;
            }
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            IsStarted = true;
            // The handler's result is ignored here, as are those of OnConnect, OnReceive and
            // OnSend; in HP-Socket a handler that returns Error ends the connection.
            OnPrepareConnect?.Invoke(this, socket.Handle);
            try
            {
                if (async)
                {
                    socket.BeginConnect(address, port, Connected, socket);
                    return true;
                }
                socket.Connect(address, port);
                Connected(null);
                return true;
            }
            catch (SocketException e)
            {
                Closed(SocketOperation.Connect, e.ErrorCode);
                return false;
            }
        }

        private void Connected(IAsyncResult ar)
        {
            try
            {
                if (ar != null)
                {
                    ((Socket)ar.AsyncState).EndConnect(ar);
                }
                OnConnect?.Invoke(this);
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, Received, socket);
            }
            catch (SocketException e)
            {
                Closed(SocketOperation.Connect, e.ErrorCode);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Received(IAsyncResult ar)
        {
            try
            {
                int n = ((Socket)ar.AsyncState).EndReceive(ar);
                if (n == 0)
                {
                    Closed(SocketOperation.Close, 0);
                    return;
                }
                byte[] bytes = new byte[n];
                Array.Copy(buffer, bytes, n);
                OnReceive?.Invoke(this, bytes);
                socket.BeginReceive(buffer, 0, buffer.Length, SocketFlags.None, Received, socket);
            }
            catch (SocketException e)
            {
                Closed(SocketOperation.Receive, e.ErrorCode);
            }
            catch (ObjectDisposedException)
            {
            }
        }

        public bool Send(byte[] bytes, int size)
        {
            try
            {
                socket.Send(bytes, 0, size, SocketFlags.None);
                OnSend?.Invoke(this, bytes);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Closes the connection; false when the client was not started.
        /// </summary>
        public bool Stop()
        {
            if (!IsStarted)
            {
                return false;
            }
            IsStarted = false;
            socket.Close();
            return true;
        }

        /// <summary>
        /// Releases the client: closes the connection if it is open.
        /// </summary>
        public void Destroy()
        {
            Stop();
        }

        private void Closed(SocketOperation operation, int errorCode)
        {
            if (IsStarted)
            {
                Stop();
                OnClose?.Invoke(this, operation, errorCode);
            }
        }
    }
}
