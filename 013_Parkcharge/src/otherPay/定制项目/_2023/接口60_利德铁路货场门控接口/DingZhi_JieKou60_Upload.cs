/*
 * Handles the rail freight-yard gate flow in two steps. Init creates the TCP client and the send
 * queue and wires its events, so it must run before Connection or any upload. Connection remembers
 * the server address for later reconnects. UploadInOutDataPre sends each recognised plate over TCP
 * for the platform to confirm, and messages received on the socket go to
 * DingZhi_JieKou60_Down.Handle. After the car passes, UploadInOutData posts the signed record over
 * HTTP with the {dz60} tag.
 */
using HPSocketCS;
using Newtonsoft.Json;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Text;

namespace Park_charge.otherPay.定制项目._2023.接口60_利德铁路货场门控接口
{
    /// <summary>
    /// 利德铁路货场门控：识别到车牌即经TCP（ServerIP:ServerPort）报给平台等待确认，平台的确认经TCP或 DingZhi_JieKou60_Down 到达；
    /// 通行后的进出记录以 appId+appSecret 签名提交到 httpUrl
    /// </summary>
    class DingZhi_JieKou60_Upload
    {
        private static TcpClient client;
        private static string serverIP;
        private static ushort serverPort;
        private static AsyncTaskQueue asyncTaskQueue;

        /// <summary>
        /// 创建TCP客户端和发送队列
        /// </summary>
        public static void Init()
        {
            asyncTaskQueue = new AsyncTaskQueue { AutoCancelPreviousTask = false, UseSingleThread = true };
            client = new TcpClient();
            client.OnConnect += sender =>
            {
                NetWorkLog.Save("铁路货场平台已连接：" + serverIP + ":" + serverPort);
                // Marks integration 60 as started on the main form; OnClose marks it as stopped.
                Form_Main.onFormSetAppState?.Invoke(Form_Main.AppState.Started, 60);
                return HandleResult.Ok;
            };
            client.OnReceive += (sender, bytes) =>
            {
                // The reply string that Handle builds is discarded here, so a command arriving
                // over TCP is carried out but not answered.
                DingZhi_JieKou60_Down.Handle(Encoding.UTF8.GetString(bytes));
                return HandleResult.Ok;
            };
            client.OnClose += (sender, operation, errorCode) =>
            {
                NetWorkLog.Save("铁路货场平台已断开：" + operation + "|" + errorCode);
                Form_Main.onFormSetAppState?.Invoke(Form_Main.AppState.Stoped, 60);
                return HandleResult.Ok;
            };
        }

        public static void Connection(string ip, ushort port, bool async)
        {
            // Stored before connecting, so a later reconnect from the send queue uses this address
            // even if this attempt fails.
            serverIP = ip;
            serverPort = port;
            Form_Main.onFormSetAppState?.Invoke(Form_Main.AppState.Starting, 60);
            // A failed Connect is only logged. The next queued send tries again if the client is
            // not started.
            if (!client.Connect(ip, port, async))
            {
                NetWorkLog.Save("连接铁路货场平台失败：" + ip + ":" + port);
            }
        }

        public static void UnConnection()
        {
            if (client != null && client.IsStarted)
            {
                client.Stop();
            }
        }

        public static void DisposeQueue()
        {
            if (asyncTaskQueue != null)
            {
                asyncTaskQueue.Dispose();
            }
        }

        /// <summary>
        /// 识别到车牌（ioType：1进 2出），报给平台等待确认；断线时先重连
        /// </summary>
        public static void UploadInOutDataPre(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("type", "pre");
            data.Add("plateNumber", plate.plateNumber);
            data.Add("plateColor", plate.plateColor);
            data.Add("inOutType", ioType);
            // Set to 0 when the plate has no lane. DingZhi_JieKou60_Down.Handle looks lanes up by
            // this number.
            data.Add("cNumber", plate.controlInfo == null ? 0 : plate.controlInfo.cNumber);
            data.Add("time", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            // Serialised before queueing, so the time field is the recognition time, not the
            // moment the queued send runs.
            string json = JsonConvert.SerializeObject(data);
            asyncTaskQueue.Run(() =>
            {
                if (!client.IsStarted)
                {
                    // Reconnects synchronously (async false) inside the queued task, so the send
                    // below follows the connect attempt. This relies on Connection having stored
                    // serverIP and serverPort at least once.
                    Connection(serverIP, serverPort, false);
                }
                byte[] bytes = Encoding.UTF8.GetBytes(json);
                NetWorkLog.Save("发送铁路货场平台数据：" + json);
                return client.Send(bytes, bytes.Length);
            });
        }

        /// <summary>
        /// 通行后的进出记录（ioType：1进 2出）
        /// </summary>
        public static void UploadInOutData(ParkPlateInfo plate, int ioType)
        {
            Dictionary<string, object> data = DingZhiUtil.InOutRecord(plate, ioType);
            data.Add("appId", ParkConfig.ParkServer_DingZhi_JieKou60_appId);
            data.Add("picture", DingZhiUtil.PassImage(plate, ioType));
            data.Add("timestamp", DateUtil.GetTimeSpan(DateTime.Now));
            data.Add("sign", DingZhiUtil.Md5Sign(data, ParkConfig.ParkServer_DingZhi_JieKou60_appSecret));
            DingZhiUtil.PostRecord(ParkConfig.ParkServer_DingZhi_JieKou60_httpUrl, data, plate, ioType, "{dz60}");
        }
    }
}
