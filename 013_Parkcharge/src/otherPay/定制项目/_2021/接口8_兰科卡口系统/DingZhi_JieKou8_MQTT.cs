/*
 * Keeps one MQTT client connection for one channel code (third_str1), which serves as the client
 * id, the only subscribed topic and the label in every log line. Start resets the flags, binds the
 * reconnect event and connects on a worker task. The Connected handler marks the instance logged
 * in and subscribes. Each received payload is decoded as UTF-8 and handed to
 * DingZhi_JieKou8_Upload.ReceiveJson. The Disconnected handler raises the reconnect event unless
 * Stop has set IsStop, so a dropped link leads to a freshly built client. PublishAsync sends only
 * after the Connected handler has run and while the client reports a live connection.
 */
using Park_charge.otherPay.定制项目.接口8_兰科卡口系统;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Diagnostics;
using MQTTnet.Protocol;
using Park_charge.unit;
using Park_common.config;
using Park_common.unit;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Park_charge.otherPay.定制项目._2021.接口8_兰科卡口系统
{
    /// <summary>
    /// DingZhi_JieKou8_Upload.Start creates one instance per channel code and keeps it in its mqtts
    /// dictionary under that code.
    /// </summary>
    internal class DingZhi_JieKou8_MQTT
    {
        /// <summary>
        /// Channel code for this connection; it is set once by the constructor and never changed.
        /// </summary>
        private string third_str1;
        /// <summary>
        /// Set to true only by the Connected handler and reset to false by Start. PublishAsync
        /// refuses to send while it is false, even if the client object exists.
        /// </summary>
        private bool IsLogin;
        /// <summary>
        /// Read by the Disconnected handler: while true, a disconnect is logged but no reconnect is
        /// started.
        /// </summary>
        private bool IsStop = false;
        /// <summary>
        /// Records a Stop that arrives while ConnectAsync is still pending. Once the connect
        /// completes, its value is copied into IsStop and the fresh connection is closed at once.
        /// </summary>
        private bool IsStopRequested = false;
        /// <summary>
        /// Null until the first connect attempt runs. Each reconnect then disposes this client and
        /// replaces it with a new one.
        /// </summary>
        public IMqttClient mqttClient = null;

        public DingZhi_JieKou8_MQTT(string third_str1)
        {
            this.third_str1 = third_str1;
        }

        /// <summary>
        /// Returns false for an empty result, a missing client, a client not yet logged in or a
        /// closed connection. True only means the publish was started, because the returned task is
        /// not awaited.
        /// </summary>
        public bool PublishAsync(string result, string topic)
        {
            if (!string.IsNullOrEmpty(result))
            {
                if (mqttClient != null && IsLogin)
                {
                    if (mqttClient.IsConnected)
                    {
                        // The payload is the UTF-8 bytes of the string. It is sent with QoS 1 (at
                        // least once) and without the retain flag.
                        byte[] bytes = System.Text.Encoding.GetEncoding("UTF-8").GetBytes(result);
                        var message = new MqttApplicationMessageBuilder()
                             .WithTopic(topic)
                             .WithPayload(bytes)
                             .WithAtLeastOnceQoS()
                             .WithRetainFlag(false)
                             .Build();

                        mqttClient.PublishAsync(message);
                        return true;
                    }
                }

            }
            return false;
        }

        /// <summary>
        /// Clearing all three flags lets an instance that was stopped be started again.
        /// </summary>
        public void Start()
        {
            IsLogin = false;
            IsStop = false;
            IsStopRequested = false;
            // Removing the handler before adding it keeps exactly one ConnectMqttServerAsync on
            // the event, however often Start runs. As a result, one disconnect triggers one
            // reconnect.
            OtherConnectMqtt1 -= ConnectMqttServerAsync;
            OtherConnectMqtt1 += ConnectMqttServerAsync;

            Form_Main.onFormSetAppState(Form_Main.AppState.Starting, 108);

            // The connect runs on the thread pool, so Start returns without waiting for the
            // broker.
            Task.Run(async () =>
            {
                await ConnectMqttServerAsync();
            });
        }
        /// <summary>
        /// Both flags are set before disconnecting, so the Disconnected event that follows does not
        /// start a reconnect.
        /// </summary>
        public void Stop()
        {
            try
            {
                IsStop = true;
                IsStopRequested = true;
                Form_Main.onFormSetAppState(Form_Main.AppState.Stoping, 108);
                // Without a live connection there is nothing to close here. A connect still in
                // flight sees IsStopRequested and closes itself.
                if (mqttClient != null && mqttClient.IsConnected)
                {
                    try
                    {
                        Task.Run(async () =>
                        {
                            await DisConnectMqttServerAsync();
                        });
                    }
                    catch (Exception ex)
                    {
                        Form_Main.onFormSetAppState(Form_Main.AppState.Error, 108);
                    }
                }
            }
            catch (Exception ex)
            {
                logs.NetWorkLog.Save("兰科卡口系统服务端" + this.third_str1 + "停止异常：" + ex.Message);
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 108);
            }

        }

        #region 自动重连
        /// <summary>
        /// Reconnects go through this event so the synchronous Disconnected handler can start the
        /// async connect. Start keeps it bound to ConnectMqttServerAsync.
        /// </summary>
        private delegate Task ConnectMqttServerAsyncEventHandler();
        private event ConnectMqttServerAsyncEventHandler OtherConnectMqtt1;
        #endregion
        /// <summary>
        /// The first call builds a client and hooks its events. Later calls first disconnect the
        /// old client, unhook and dispose it, wait one second, then build and hook a new one before
        /// connecting.
        /// </summary>
        private async Task ConnectMqttServerAsync()
        {
            logs.NetWorkLog.Save("兰科卡口系统服务端" + this.third_str1 + "开始连接...");
            if (mqttClient == null)
            {
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;
            }
            else
            {
                await DisConnectMqttServerAsync();
                // Unhooking before disposal stops the discarded client from raising events into
                // this instance.
                mqttClient.ApplicationMessageReceived -= MqttClient_ApplicationMessageReceived;
                mqttClient.Connected -= MqttClient_ConnectedAsync;
                mqttClient.Disconnected -= MqttClient_Disconnected;
                (mqttClient as IDisposable)?.Dispose();
                MqttNetGlobalLogger.LogMessagePublished -= MqttNetTrace_TraceMessagePublished;
                // Pauses one second before the new client is created.
                DateUtil.Delay(1000);
                mqttClient = new MqttFactory().CreateMqttClient();
                mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
                mqttClient.Connected += MqttClient_ConnectedAsync;
                mqttClient.Disconnected += MqttClient_Disconnected;
                MqttNetGlobalLogger.LogMessagePublished += MqttNetTrace_TraceMessagePublished;
            }

            if (!mqttClient.IsConnected)
            {
                try
                {
                    logs.NetWorkLog.Save("兰科卡口系统服务端" + this.third_str1 + "连接中： IP=" + ParkConfig.ParkServer_DingZhi_JieKou8_IP + "|端口：" + ParkConfig.ParkServer_DingZhi_JieKou8_Port + "|用户名：" + ParkConfig.ParkServer_DingZhi_JieKou8_userName + "|密码：******|");
                    // Clean session means the broker keeps no subscription between connects, which
                    // is why the Connected handler subscribes each time. Keep-alive and its send
                    // interval are both 30 seconds.
                    var options = new MqttClientOptionsBuilder()
                             .WithTcpServer(ParkConfig.ParkServer_DingZhi_JieKou8_IP, ParkConfig.ParkServer_DingZhi_JieKou8_Port)
                             .WithCredentials(ParkConfig.ParkServer_DingZhi_JieKou8_userName, ParkConfig.ParkServer_DingZhi_JieKou8_passWord)
                             .WithCleanSession(true)
                             .WithClientId(this.third_str1)
                             .WithKeepAlivePeriod(TimeSpan.FromMilliseconds(30000))
                             .WithKeepAliveSendInterval(TimeSpan.FromMilliseconds(30000))
                             .Build();
                    await mqttClient.ConnectAsync(options);
                    // A Stop that came in during ConnectAsync is honoured here. IsStop is set
                    // before disconnecting, so the resulting Disconnected event does not
                    // reconnect.
                    IsStop = IsStopRequested;
                    if (IsStopRequested)
                    {
                        await DisConnectMqttServerAsync();
                    }
                    logs.NetWorkLog.Save("兰科卡口系统服务端" + this.third_str1 + "连接成功");
                }
                catch (Exception ex)
                {
                    // A failed connect is only logged and reported to the form as stopped.
                    Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 108);
                    logs.NetWorkLog.Save("兰科卡口系统服务端" + this.third_str1 + "连接异常：" + ex.Message);
                }
            }
        }

        private async Task DisConnectMqttServerAsync()
        {
            try
            {
                await mqttClient.DisconnectAsync();
            }
            catch (Exception ex)
            {
                logs.NetWorkLog.Save("兰科卡口系统服务端" + this.third_str1 + "停止异常：" + ex.Message);
            }
        }

        private void MqttNetTrace_TraceMessagePublished(object sender, MqttNetLogMessagePublishedEventArgs e)
        {
        }

        /// <summary>
        /// Runs on every successful connect, including each reconnect, and is the only place
        /// IsLogin becomes true.
        /// </summary>
        private void MqttClient_ConnectedAsync(object sender, EventArgs e)
        {
            logs.NetWorkLog.Save("兰科卡口系统服务端" + this.third_str1 + "启动已连接");
            IsLogin = true;
            Form_Main.onFormSetAppState(Form_Main.AppState.Started, 108);

            //订阅
            logs.NetWorkLog.Save($"订阅主题：{this.third_str1}");
            // The topic is the channel code itself, at QoS 1. The continuation runs only when the
            // subscribe faults, so a successful subscribe leaves no log line.
            mqttClient.SubscribeAsync(new TopicFilter(this.third_str1, MqttQualityOfServiceLevel.AtLeastOnce)).ContinueWith(t =>
            {
                logs.NetWorkLog.Save("兰科卡口系统服务端" + this.third_str1 + "订阅异常：" + t.Exception.InnerException.Message);
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 108);
            }, TaskContinuationOptions.OnlyOnFaulted);

        }

        /// <summary>
        /// Invoking the event starts a full rebuild of the client. Its task is not awaited, so the
        /// log and state update below follow without waiting for the reconnect to finish.
        /// </summary>
        private void MqttClient_Disconnected(object sender, EventArgs e)
        {
            if (!IsStop)
            {
                OtherConnectMqtt1();
            }
            logs.NetWorkLog.Save("兰科卡口系统服务端" + this.third_str1 + "启动已关闭");
            Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 108);
        }



        /// <summary>
        /// The payload is decoded as UTF-8 and passed on together with the topic it came from.
        /// </summary>
        private void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            string data = System.Text.Encoding.UTF8.GetString(e.ApplicationMessage.Payload);

            DingZhi_JieKou8_Upload.ReceiveJson(data, e.ApplicationMessage.Topic);
        }

    }
}
