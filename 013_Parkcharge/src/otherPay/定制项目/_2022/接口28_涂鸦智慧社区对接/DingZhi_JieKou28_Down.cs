/*
 * Keeps one shared MQTT client connected to the community platform. Start creates the client and
 * its handlers on the first call only, then connects on a background task. After each connection
 * the client subscribes to its inbound topic, and each payload is decoded as UTF-8 and passed with
 * its topic to ReceiveJson. Stop sets IsStop before disconnecting so the Disconnected handler does
 * not reconnect. An unplanned disconnect waits five seconds and connects again.
 */
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Protocol;
using Park_charge.logs;
using Park_common.config;
using Park_common.unit;
using System;
using System.Text;
using System.Threading.Tasks;

namespace Park_charge.otherPay.定制项目._2022.接口28_涂鸦智慧社区对接
{
    /// <summary>
    /// 涂鸦智慧社区：MQTT客户端（mqttIP:mqttPort，客户端ID clientId），订阅 gateway/vehicle/in/客户端ID 收平台指令交 DingZhi_JieKou28_Upload.ReceiveJson，
    /// 上报经 PublishAsync 发布；连接断开且未主动停止时5秒后重连
    /// </summary>
    class DingZhi_JieKou28_Down
    {
        private static IMqttClient mqttClient = null;
        /// <summary>
        /// Starts as true so nothing reconnects before Start. Start clears it and Stop sets it.
        /// </summary>
        private static bool IsStop = true;

        public static void Start()
        {
            IsStop = false;
            Form_Main.onFormSetAppState?.Invoke(Form_Main.AppState.Starting, 28);
            // Handlers are attached only when the client is created, so calling Start again after
            // Stop reuses them rather than adding duplicates.
            if (mqttClient == null)
            {
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += (sender, e) => DingZhi_JieKou28_Upload.ReceiveJson(Encoding.UTF8.GetString(e.ApplicationMessage.Payload), e.ApplicationMessage.Topic);
                mqttClient.Connected += (sender, e) =>
                {
                    NetWorkLog.Save("涂鸦智慧社区MQTT已连接");
                    Form_Main.onFormSetAppState?.Invoke(Form_Main.AppState.Started, 28);
                    // The subscription is issued on every connection. This is needed because with
                    // a clean session the broker keeps no subscriptions across connections. The
                    // continuation runs only on failure and logs the inner exception.
                    mqttClient.SubscribeAsync(new TopicFilter("gateway/vehicle/in/" + ParkConfig.ParkServer_DingZhi_JieKou28_clientId, MqttQualityOfServiceLevel.AtLeastOnce)).ContinueWith(t =>
                    {
                        NetWorkLog.Save("涂鸦智慧社区MQTT订阅异常：" + t.Exception.InnerException.Message);
                        Form_Main.onFormSetAppState?.Invoke(Form_Main.AppState.Error, 28);
                    }, TaskContinuationOptions.OnlyOnFaulted);
                };
                mqttClient.Disconnected += (sender, e) =>
                {
                    Form_Main.onFormSetAppState?.Invoke(Form_Main.AppState.Stoped, 28);
                    if (!IsStop)
                    {
                        // The five-second delay runs inside the Disconnected handler, before
                        // Connect queues a new attempt.
                        DateUtil.Delay(5000);
                        Connect();
                    }
                };
            }
            Connect();
        }

        private static void Connect()
        {
            Task.Run(async () =>
            {
                try
                {
                    IMqttClientOptions options = new MqttClientOptionsBuilder()
                        .WithTcpServer(ParkConfig.ParkServer_DingZhi_JieKou28_mqttIP, ParkConfig.ParkServer_DingZhi_JieKou28_mqttPort)
                        .WithCredentials(ParkConfig.ParkServer_DingZhi_JieKou28_userName, ParkConfig.ParkServer_DingZhi_JieKou28_passWord)
                        .WithClientId(ParkConfig.ParkServer_DingZhi_JieKou28_clientId)
                        .WithCleanSession(true)
                        .WithKeepAlivePeriod(TimeSpan.FromSeconds(30))
                        .Build();
                    // A failed ConnectAsync is caught and logged, and Connect itself does not
                    // retry.
                    await mqttClient.ConnectAsync(options);
                }
                catch (Exception ex)
                {
                    NetWorkLog.Save("涂鸦智慧社区MQTT连接异常：" + ex.Message);
                }
            });
        }

        public static void Stop()
        {
            IsStop = true;
            Form_Main.onFormSetAppState?.Invoke(Form_Main.AppState.Stoping, 28);
            if (mqttClient != null && mqttClient.IsConnected)
            {
                Task.Run(async () => await mqttClient.DisconnectAsync());
            }
        }

        public static void PublishAsync(string json, string topic)
        {
            // An empty payload is refused with the same log text used when the client is not
            // connected.
            if (mqttClient == null || !mqttClient.IsConnected || string.IsNullOrEmpty(json))
            {
                NetWorkLog.Save("涂鸦智慧社区MQTT未连接，未发送：" + topic);
                return;
            }
            NetWorkLog.Save("发送涂鸦智慧社区数据：" + topic + "|" + json);
            // The publish task is not awaited, so a failed publish goes unnoticed here. Messages
            // use QoS 1 and are not retained.
            mqttClient.PublishAsync(new MqttApplicationMessageBuilder().WithTopic(topic).WithPayload(Encoding.UTF8.GetBytes(json)).WithAtLeastOnceQoS().WithRetainFlag(false).Build());
        }
    }
}
