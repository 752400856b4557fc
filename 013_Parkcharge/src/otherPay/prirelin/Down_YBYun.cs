/*
 * Keeps an MQTT connection to the 优泊云 server for as long as the service runs. Start creates the
 * client, wires its three events and connects on a background task. The connection uses the park
 * number as client ID, a clean session and a 30-second keep-alive. Once connected, the client
 * subscribes to every topic under park/{parkNumber}. Each disconnect logs, marks state slot 5 as
 * stopped and, unless Stop was called, retries after 5 seconds. Incoming messages are only written
 * to the network log.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using MQTTnet;
using MQTTnet.Client;
using MQTTnet.Protocol;
using Park_charge.logs;
using Park_common.entity.otherPay.prirelin;

namespace Park_charge.otherPay.prirelin
{
    /// <summary>
    /// 优泊云连接：以车场编号为客户端ID、账号密码登录平台的 MQTT 服务，订阅本车场主题，断线后自动重连。
    /// 平台下发的消息记入网络日志
    /// </summary>
    public class Down_YBYun
    {
        private IMqttClient mqttClient;
        /// <summary>
        /// Starts true; Start clears it, and Stop sets it to end the reconnect loop.
        /// </summary>
        private bool isStop = true;

        public void Start()
        {
            isStop = false;
            mqttClient = new MqttFactory().CreateMqttClient();
            mqttClient.Connected += MqttClient_Connected;
            mqttClient.Disconnected += MqttClient_Disconnected;
            mqttClient.ApplicationMessageReceived += MqttClient_ApplicationMessageReceived;
            // Connecting runs on the thread pool, so Start returns before the connection exists.
            Task.Run(Connect);
        }

        public void Stop()
        {
            isStop = true;
            // Disconnect is requested only when the client is connected; the resulting
            // Disconnected event sees isStop and does not retry.
            if (mqttClient != null && mqttClient.IsConnected)
            {
                Task.Run(async () => await mqttClient.DisconnectAsync());
            }
        }

        private async Task Connect()
        {
            try
            {
                IMqttClientOptions options = new MqttClientOptionsBuilder()
                    .WithTcpServer(prireLinInfo.IPAddress, prireLinInfo.Port)
                    .WithCredentials(prireLinInfo.userName, prireLinInfo.password)
                    .WithClientId(prireLinInfo.parkNumber)
                    .WithCleanSession(true)
                    .WithKeepAlivePeriod(TimeSpan.FromSeconds(30))
                    .Build();
                await mqttClient.ConnectAsync(options);
            }
            catch (Exception ex)
            {
                // A connect failure is logged and shown as an error in state slot 5.
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 5);
                NetWorkLog.Save("优泊云服务端连接异常：" + ex.Message);
            }
        }

        private void MqttClient_Connected(object sender, EventArgs e)
        {
            NetWorkLog.Save("优泊云服务启动已连接");
            Form_Main.onFormSetAppState(Form_Main.AppState.Started, 5);
            // The # wildcard covers all subtopics at QoS 1. The continuation runs only when
            // subscribing faults.
            mqttClient.SubscribeAsync(new List<TopicFilter> { new TopicFilter("park/" + prireLinInfo.parkNumber + "/#", MqttQualityOfServiceLevel.AtLeastOnce) }).ContinueWith(t =>
            {
                Form_Main.onFormSetAppState(Form_Main.AppState.Error, 5);
                NetWorkLog.Save("优泊云服务端订阅异常：" + t.Exception.InnerException.Message);
            }, TaskContinuationOptions.OnlyOnFaulted);
        }

        private void MqttClient_Disconnected(object sender, EventArgs e)
        {
            NetWorkLog.Save("优泊云服务启动已关闭");
            Form_Main.onFormSetAppState(Form_Main.AppState.Stoped, 5);
            if (!isStop)
            {
                // Connect is not awaited. Each disconnect while running schedules one retry, and a
                // failed retry is handled in Connect's catch.
                Task.Delay(5000).ContinueWith(t => Connect());
            }
        }

        private void MqttClient_ApplicationMessageReceived(object sender, MqttApplicationMessageReceivedEventArgs e)
        {
            // The payload is decoded as UTF-8 and logged with its topic.
            NetWorkLog.Save("收到优泊云服务端数据：" + e.ApplicationMessage.Topic + " " + Encoding.UTF8.GetString(e.ApplicationMessage.Payload));
        }
    }
}
