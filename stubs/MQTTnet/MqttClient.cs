// Stand-in for MQTTnet 2.8's client (IMqttClient, its options builder and events), which no served version offers
// under net48: an MQTT 3.1.1 client over System.Net.Sockets (connect with credentials, subscribe, publish and
// receive at QoS 0-2, keep-alive pings, disconnect).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using MQTTnet.Diagnostics;
using MQTTnet.Protocol;

namespace MQTTnet.Client
{
    public interface IMqttClientOptions
    {
        string ClientId { get; }
    }

    public class MqttClientOptions : IMqttClientOptions
    {
        public string ClientId { get; set; } = Guid.NewGuid().ToString("N");
        public string Server { get; set; }
        public int Port { get; set; } = 1883;
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool CleanSession { get; set; } = true;
        public TimeSpan KeepAlivePeriod { get; set; } = TimeSpan.FromSeconds(15);
        public TimeSpan? KeepAliveSendInterval { get; set; }
    }

    public class MqttClientOptionsBuilder
    {
        private readonly MqttClientOptions options = new MqttClientOptions();

        public MqttClientOptionsBuilder WithTcpServer(string server, int? port = null)
        {
            options.Server = server;
            options.Port = port ?? 1883;
            return this;
        }

        public MqttClientOptionsBuilder WithCredentials(string username, string password = null)
        {
            options.UserName = username;
            options.Password = password;
            return this;
        }

        public MqttClientOptionsBuilder WithCleanSession(bool value = true)
        {
            options.CleanSession = value;
            return this;
        }

        public MqttClientOptionsBuilder WithClientId(string value)
        {
            options.ClientId = value;
            return this;
        }

        public MqttClientOptionsBuilder WithKeepAlivePeriod(TimeSpan value)
        {
            options.KeepAlivePeriod = value;
            return this;
        }

        public MqttClientOptionsBuilder WithKeepAliveSendInterval(TimeSpan value)
        {
            options.KeepAliveSendInterval = value;
            return this;
        }

        public IMqttClientOptions Build()
        {
            if (string.IsNullOrEmpty(options.Server))
            {
                throw new InvalidOperationException("The server is not set.");
            }
            return options;
        }
    }

    public class MqttClientConnectedEventArgs : EventArgs
    {
    }

    public class MqttClientDisconnectedEventArgs : EventArgs
    {
        public MqttClientDisconnectedEventArgs(bool clientWasConnected, Exception exception)
        {
            ClientWasConnected = clientWasConnected;
            Exception = exception;
        }

        public bool ClientWasConnected { get; }
        public Exception Exception { get; }
    }

    public interface IMqttClient : IDisposable
    {
        bool IsConnected { get; }
        event EventHandler<MqttApplicationMessageReceivedEventArgs> ApplicationMessageReceived;
        event EventHandler<MqttClientConnectedEventArgs> Connected;
        event EventHandler<MqttClientDisconnectedEventArgs> Disconnected;
        Task ConnectAsync(IMqttClientOptions options);
        Task DisconnectAsync();
        Task SubscribeAsync(IEnumerable<TopicFilter> topicFilters);
        Task SubscribeAsync(params TopicFilter[] topicFilters);
        Task PublishAsync(MqttApplicationMessage applicationMessage);
    }

    public class MqttClient : IMqttClient
    {
        public event EventHandler<MqttApplicationMessageReceivedEventArgs> ApplicationMessageReceived;
        public event EventHandler<MqttClientConnectedEventArgs> Connected;
        public event EventHandler<MqttClientDisconnectedEventArgs> Disconnected;

        private TcpClient tcp;
        private Stream stream;
        private MqttClientOptions options;
        private Timer pingTimer;
        private int lastPacketId;
        private readonly object writeLock = new object();

        public bool IsConnected { get; private set; }

        /// <summary>
        /// Opens the connection and waits for the broker's CONNACK; throws when it refuses or cannot be reached.
        /// </summary>
        public Task ConnectAsync(IMqttClientOptions clientOptions)
        {
            return Task.Run(() =>
            {
                if (IsConnected)
                {
                    throw new InvalidOperationException("The client is already connected.");
                }
                options = (MqttClientOptions)clientOptions;
                tcp = new TcpClient();
                try
                {
                    tcp.Connect(options.Server, options.Port);
                    stream = tcp.GetStream();
                    var body = new MemoryStream();
                    WriteString(body, "MQTT");
                    body.WriteByte(4);
                    byte flags = (byte)(options.CleanSession ? 0x02 : 0);
                    if (options.UserName != null)
                    {
                        flags |= 0x80;
                        if (options.Password != null)
                        {
                            flags |= 0x40;
                        }
                    }
                    body.WriteByte(flags);
                    WriteUInt16(body, (int)options.KeepAlivePeriod.TotalSeconds);
                    WriteString(body, options.ClientId ?? "");
                    if (options.UserName != null)
                    {
                        WriteString(body, options.UserName);
                        if (options.Password != null)
                        {
                            WriteString(body, options.Password);
                        }
                    }
                    Send(0x10, body);
                    byte[] connAck = ReadPacket(out byte header);
                    if ((header & 0xF0) != 0x20 || connAck.Length < 2)
                    {
                        throw new IOException("The broker did not answer CONNECT.");
                    }
                    if (connAck[1] != 0)
                    {
                        throw new IOException("The broker refused the connection, return code " + connAck[1] + ".");
                    }
                }
                catch (Exception)
                {
                    tcp.Close();
                    throw;
                }
                IsConnected = true;
                new Thread(ReceiveLoop) { IsBackground = true, Name = "MQTT " + options.Server }.Start();
                TimeSpan interval = options.KeepAliveSendInterval ?? options.KeepAlivePeriod;
                if (interval > TimeSpan.Zero)
                {
                    pingTimer = new Timer(_ => Ping(), null, interval, interval);
                }
                Connected?.Invoke(this, new MqttClientConnectedEventArgs());
            });
        }

        public Task DisconnectAsync()
        {
            return Task.Run(() =>
            {
                if (IsConnected)
                {
                    try
                    {
                        Send(0xE0, new MemoryStream());
                    }
                    catch (Exception)
                    {
                    }
                }
                Close(null);
            });
        }

        public Task SubscribeAsync(params TopicFilter[] topicFilters)
        {
            return SubscribeAsync((IEnumerable<TopicFilter>)topicFilters);
        }

        /// <summary>
        /// The task ends as soon as SUBSCRIBE is written, and no SUBACK is awaited or checked, so a
        /// refused filter goes unnoticed; MQTTnet instead waits for the SUBACK and reports a result
        /// per filter.
        /// </summary>
        public Task SubscribeAsync(IEnumerable<TopicFilter> topicFilters)
        {
            return Task.Run(() =>
            {
                var body = new MemoryStream();
                WriteUInt16(body, NextPacketId());
                foreach (TopicFilter filter in topicFilters)
                {
                    WriteString(body, filter.Topic);
                    body.WriteByte((byte)filter.QualityOfServiceLevel);
                }
                Send(0x82, body);
            });
        }

        /// <summary>
        /// At QoS 1 or 2 the task ends once PUBLISH is written and never waits for PUBACK or
        /// PUBCOMP, whereas MQTTnet completes the publish only after the broker acknowledges it.
        /// </summary>
        public Task PublishAsync(MqttApplicationMessage applicationMessage)
        {
            return Task.Run(() =>
            {
                var body = new MemoryStream();
                WriteString(body, applicationMessage.Topic);
                int qos = (int)applicationMessage.QualityOfServiceLevel;
                if (qos > 0)
                {
                    WriteUInt16(body, NextPacketId());
                }
                byte[] payload = applicationMessage.Payload ?? new byte[0];
                body.Write(payload, 0, payload.Length);
                Send((byte)(0x30 | (qos << 1) | (applicationMessage.Retain ? 1 : 0)), body);
            });
        }

        public void Dispose()
        {
            Close(null);
        }

        private int NextPacketId()
        {
            int id = Interlocked.Increment(ref lastPacketId) % 65535;
            return id == 0 ? NextPacketId() : id;
        }

        /// <summary>
        /// Only PINGREQ is written here and no PINGRESP is awaited, so a broker that stops
        /// answering is noticed only when a later read or write fails; MQTTnet drops the connection
        /// when the ping response does not arrive in time.
        /// </summary>
        private void Ping()
        {
            try
            {
                Send(0xC0, new MemoryStream());
            }
            catch (Exception ex)
            {
                Close(ex);
            }
        }

        private void ReceiveLoop()
        {
            try
            {
                while (IsConnected)
                {
                    byte[] body = ReadPacket(out byte header);
                    // SUBACK, PUBACK, PUBCOMP, UNSUBACK and PINGRESP match no case and are read
                    // and discarded, which is why the subscribe and publish calls above cannot
                    // report the broker's answers.
                    switch (header >> 4)
                    {
                        case 3: // PUBLISH
                            int qos = (header >> 1) & 3;
                            int topicLength = (body[0] << 8) | body[1];
                            string topic = Encoding.UTF8.GetString(body, 2, topicLength);
                            int offset = 2 + topicLength;
                            if (qos > 0)
                            {
                                // PUBACK for QoS 1, PUBREC for QoS 2, with the packet id
                                Send((byte)(qos == 1 ? 0x40 : 0x50), new MemoryStream(body, offset, 2));
                                offset += 2;
                            }
                            byte[] payload = new byte[body.Length - offset];
                            Array.Copy(body, offset, payload, 0, payload.Length);
                            var message = new MqttApplicationMessage { Topic = topic, Payload = payload, QualityOfServiceLevel = (MqttQualityOfServiceLevel)qos, Retain = (header & 1) == 1 };
                            ApplicationMessageReceived?.Invoke(this, new MqttApplicationMessageReceivedEventArgs(options.ClientId, message));
                            break;
                        case 5: // PUBREC of our QoS 2 publish: PUBREL
                            Send(0x62, new MemoryStream(body, 0, 2));
                            break;
                        case 6: // PUBREL of the broker's QoS 2 publish: PUBCOMP
                            Send(0x70, new MemoryStream(body, 0, 2));
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                Close(IsConnected ? ex : null);
            }
        }

        private void Close(Exception exception)
        {
            bool wasConnected;
            lock (writeLock)
            {
                wasConnected = IsConnected;
                IsConnected = false;
                pingTimer?.Dispose();
                pingTimer = null;
                tcp?.Close();
            }
            if (wasConnected)
            {
                if (exception != null)
                {
                    MqttNetGlobalLogger.Publish("MqttClient", MqttNetLogLevel.Warning, "Connection lost: " + exception.Message, exception);
                }
                Disconnected?.Invoke(this, new MqttClientDisconnectedEventArgs(true, exception));
            }
        }

        private void Send(byte header, MemoryStream body)
        {
            byte[] bytes = body.ToArray();
            var packet = new MemoryStream();
            packet.WriteByte(header);
            int length = bytes.Length;
            do
            {
                byte digit = (byte)(length % 128);
                length /= 128;
                packet.WriteByte(length > 0 ? (byte)(digit | 0x80) : digit);
            } while (length > 0);
            packet.Write(bytes, 0, bytes.Length);
            lock (writeLock)
            {
                if (stream == null || !tcp.Connected)
                {
                    throw new IOException("The client is not connected.");
                }
                stream.Write(packet.ToArray(), 0, (int)packet.Length);
            }
        }

        private byte[] ReadPacket(out byte header)
        {
            header = ReadByte();
            int length = 0, multiplier = 1;
            byte digit;
            do
            {
                digit = ReadByte();
                length += (digit & 0x7F) * multiplier;
                multiplier *= 128;
            } while ((digit & 0x80) != 0);
            byte[] body = new byte[length];
            for (int read = 0; read < length;)
            {
                int n = stream.Read(body, read, length - read);
                if (n <= 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return body;
        }

        private byte ReadByte()
        {
            int b = stream.ReadByte();
            if (b < 0)
            {
                throw new EndOfStreamException();
            }
            return (byte)b;
        }

        private static void WriteUInt16(Stream s, int value)
        {
            s.WriteByte((byte)(value >> 8));
            s.WriteByte((byte)value);
        }

        private static void WriteString(Stream s, string value)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(value);
            WriteUInt16(s, bytes.Length);
            s.Write(bytes, 0, bytes.Length);
        }
    }
}
