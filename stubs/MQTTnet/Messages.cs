// Stand-in for MQTTnet 2.8's message types (MqttFactory, MqttApplicationMessage and its builder, TopicFilter,
// the QoS levels and the global logger), which no served version offers under net48.
using System;
using System.Text;
using MQTTnet.Client;
using MQTTnet.Protocol;

namespace MQTTnet
{
    public class MqttFactory
    {
        public IMqttClient CreateMqttClient()
        {
            return new MqttClient();
        }
    }

    public class MqttApplicationMessage
    {
        public string Topic { get; set; }
        public byte[] Payload { get; set; }
        public MqttQualityOfServiceLevel QualityOfServiceLevel { get; set; }
        public bool Retain { get; set; }
    }

    public class MqttApplicationMessageBuilder
    {
        private readonly MqttApplicationMessage message = new MqttApplicationMessage { Payload = new byte[0] };

        public MqttApplicationMessageBuilder WithTopic(string topic)
        {
            message.Topic = topic;
            return this;
        }

        public MqttApplicationMessageBuilder WithPayload(byte[] payload)
        {
            message.Payload = payload ?? new byte[0];
            return this;
        }

        public MqttApplicationMessageBuilder WithPayload(string payload)
        {
            return WithPayload(Encoding.UTF8.GetBytes(payload ?? ""));
        }

        public MqttApplicationMessageBuilder WithAtMostOnceQoS()
        {
            message.QualityOfServiceLevel = MqttQualityOfServiceLevel.AtMostOnce;
            return this;
        }

        public MqttApplicationMessageBuilder WithAtLeastOnceQoS()
        {
            message.QualityOfServiceLevel = MqttQualityOfServiceLevel.AtLeastOnce;
            return this;
        }

        public MqttApplicationMessageBuilder WithExactlyOnceQoS()
        {
            message.QualityOfServiceLevel = MqttQualityOfServiceLevel.ExactlyOnce;
            return this;
        }

        public MqttApplicationMessageBuilder WithRetainFlag(bool retain = true)
        {
            message.Retain = retain;
            return this;
        }

        /// <summary>
        /// Build hands out the builder's single message object rather than a copy, so a second
        /// Build or any later With call changes a message that was already returned; MQTTnet's
        /// builder creates a new message on each Build.
        /// </summary>
        public MqttApplicationMessage Build()
        {
            if (string.IsNullOrEmpty(message.Topic))
            {
                throw new ArgumentException("Topic is not set.");
            }
            return message;
        }
    }

    public class MqttApplicationMessageReceivedEventArgs : EventArgs
    {
        public MqttApplicationMessageReceivedEventArgs(string clientId, MqttApplicationMessage applicationMessage)
        {
            ClientId = clientId;
            ApplicationMessage = applicationMessage;
        }

        public string ClientId { get; }
        public MqttApplicationMessage ApplicationMessage { get; }
    }

    public class TopicFilter
    {
        public TopicFilter(string topic, MqttQualityOfServiceLevel qualityOfServiceLevel)
        {
            Topic = topic;
            QualityOfServiceLevel = qualityOfServiceLevel;
        }

        public string Topic { get; set; }
        public MqttQualityOfServiceLevel QualityOfServiceLevel { get; set; }
    }
}

namespace MQTTnet.Protocol
{
    public enum MqttQualityOfServiceLevel
    {
        AtMostOnce = 0,
        AtLeastOnce = 1,
        ExactlyOnce = 2
    }
}

namespace MQTTnet.Diagnostics
{
    public enum MqttNetLogLevel
    {
        Verbose,
        Info,
        Warning,
        Error
    }

    public class MqttNetLogMessage
    {
        public MqttNetLogMessage(string source, MqttNetLogLevel level, string message, Exception exception)
        {
            Timestamp = DateTime.Now;
            Source = source;
            Level = level;
            Message = message;
            Exception = exception;
        }

        public DateTime Timestamp { get; }
        public string Source { get; }
        public MqttNetLogLevel Level { get; }
        public string Message { get; }
        public Exception Exception { get; }

        public override string ToString()
        {
            return "[" + Timestamp.ToString("O") + "] [" + Source + "] [" + Level + "]: " + Message + (Exception == null ? "" : " " + Exception);
        }
    }

    public class MqttNetLogMessagePublishedEventArgs : EventArgs
    {
        public MqttNetLogMessagePublishedEventArgs(MqttNetLogMessage traceMessage)
        {
            TraceMessage = traceMessage;
        }

        public MqttNetLogMessage TraceMessage { get; }
    }

    public static class MqttNetGlobalLogger
    {
        public static event EventHandler<MqttNetLogMessagePublishedEventArgs> LogMessagePublished;

        public static void Publish(string source, MqttNetLogLevel level, string message, Exception exception = null)
        {
            LogMessagePublished?.Invoke(null, new MqttNetLogMessagePublishedEventArgs(new MqttNetLogMessage(source, level, message, exception)));
        }
    }
}
