// Stand-in for the Apache.NMS ActiveMQ client (namespaces Apache.NMS, Apache.NMS.ActiveMQ, Apache.NMS.ActiveMQ.Commands),
// with the members the booth's interface 2 (DingZhi_JieKou2_Down) calls only. No ActiveMQ broker can be had here, so this
// is a plain stand-in: a connection is made from the factory, and starting it fails as an unreachable broker does, so the
// caller takes its "broker not reachable" path. The message types hold their bytes for real.
using System;
using System.IO;

namespace Apache.NMS
{
    public delegate void MessageListener(IMessage message);
    public delegate void ExceptionListener(Exception exception);
    public delegate void ConnectionInterruptedListener();
    public delegate void ConnectionResumedListener();

    public enum MsgDeliveryMode { Persistent, NonPersistent }

    public enum MsgPriority { Lowest, VeryLow, Low, AboveLow, BelowNormal, Normal, AboveNormal, High, VeryHigh, Highest }

    public interface IDestination
    {
    }

    public interface IMessage
    {
    }

    public interface IBytesMessage : IMessage
    {
        void WriteBytes(byte[] value);
    }

    public interface IMessageConsumer : IDisposable
    {
        event MessageListener Listener;
        void Close();
    }

    public interface IMessageProducer : IDisposable
    {
        IBytesMessage CreateBytesMessage();
        void Send(IDestination destination, IMessage message, MsgDeliveryMode deliveryMode, MsgPriority priority, TimeSpan timeToLive);
        void Close();
    }

    public interface ISession : IDisposable
    {
        IMessageConsumer CreateConsumer(IDestination destination);
        IMessageProducer CreateProducer();
        void Close();
    }

    public interface IConnection : IDisposable
    {
        string ClientId { get; set; }
        event ExceptionListener ExceptionListener;
        event ConnectionInterruptedListener ConnectionInterruptedListener;
        event ConnectionResumedListener ConnectionResumedListener;
        void Start();
        ISession CreateSession();
        void Close();
    }

    public class NMSConnectionException : Exception
    {
        public NMSConnectionException(string message) : base(message)
        {
        }
    }
}

namespace Apache.NMS.ActiveMQ
{
    public class ConnectionFactory
    {
        private readonly string brokerUri;

        public ConnectionFactory(string brokerUri)
        {
            this.brokerUri = brokerUri;
        }

        public IConnection CreateConnection(string userName, string password)
        {
            // userName and password are ignored here, while the ActiveMQ client sends them to the
            // broker when it connects.
            return new Connection(brokerUri);
        }

        private class Connection : IConnection
        {
            private readonly string brokerUri;

            public Connection(string brokerUri)
            {
                this.brokerUri = brokerUri;
            }

            public string ClientId { get; set; }
            public event ExceptionListener ExceptionListener;
            public event ConnectionInterruptedListener ConnectionInterruptedListener;
            public event ConnectionResumedListener ConnectionResumedListener;

            public void Start()
            {
                // This always throws, whatever the URI, while the ActiveMQ client connects to the
                // broker and fails only when it cannot reach it or is refused.
                throw new NMSConnectionException("No ActiveMQ broker at " + brokerUri);
            }

            public ISession CreateSession()
            {
                throw new NMSConnectionException("The connection to " + brokerUri + " is not started");
            }

            public void Close()
            {
            }

            public void Dispose()
            {
            }
        }
    }
}

namespace Apache.NMS.ActiveMQ.Commands
{
    public abstract class ActiveMQDestination : IDestination
    {
        protected ActiveMQDestination(string physicalName)
        {
            PhysicalName = physicalName;
        }

        public string PhysicalName { get; private set; }
    }

    public class ActiveMQQueue : ActiveMQDestination
    {
        public ActiveMQQueue(string name) : base(name)
        {
        }
    }

    public class ActiveMQBytesMessage : IBytesMessage
    {
        private readonly MemoryStream body = new MemoryStream();

        public ActiveMQDestination ReplyTo { get; set; }

        public long BodyLength
        {
            get { return body.Length; }
        }

        public void WriteBytes(byte[] value)
        {
            body.Write(value, 0, value.Length);
        }

        public int ReadBytes(byte[] value)
        {
            // Every read here starts again at the first byte, while in Apache.NMS each ReadBytes
            // call goes on from where the previous read stopped.
            body.Position = 0;
            return body.Read(value, 0, value.Length);
        }
    }
}
