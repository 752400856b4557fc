using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Park.Tests.Database;
using Park_cameraSDK;
using Park_cameraSDK.GallaRo;
using Park_charge;
using Park_charge.loading;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.unit;
using Xunit;

namespace Park.Tests.ChargeWindows
{
    /// <summary>
    /// The warehouse window (Form_XJMain, XingJiangOpen=1): the offline pay record a GallaRo camera hands over, and
    /// the payment code a lane's scanner reads while a car leaves.
    /// </summary>
    public class WarehouseWindowTests : IDisposable
    {
        private readonly string images = ParkConfig.ParkImgUrl;
        private readonly int[] qyHandles = Form_XJMain.QYHandles;
        private readonly int[] serialHandles = Form_XJMain.VcSerialHandles;

        public WarehouseWindowTests()
        {
            SchemaDatabase.Create();
            ParkConfig.ParkServer_DingZhi_XingJiangOpen = 1;
        }

        public void Dispose()
        {
            ParkConfig.ParkServer_DingZhi_XingJiangOpen = 0;
            ParkConfig.ParkYunPayType_PAS = 0;
            ParkConfig.ParkImgUrl = images;
            Form_XJMain.QYHandles = qyHandles;
            Form_XJMain.VcSerialHandles = serialHandles;
        }

        private static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 10000)
            {
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>
        /// The camera's record of a car that paid while the booth was away: its plate in a 16-byte buffer and 12.5 yuan due
        /// (125 in tenths), stored as the exit of that car with the amount due.
        /// </summary>
        [Fact]
        public void AnOfflinePayRecordIsStoredWithItsPlateAndTheAmountDue()
        {
            ParkConfig.ParkImgUrl = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName());
            Form_Main.user = new User { userName = "admin" };
            Form_XJMain.controlList = new Dictionary<int, ControlInfo> { { 0, new ControlInfo { cName = "出口", cCameraIP = "127.0.0.1", cIOType = 2 } } };
            Form_XJMain.QYHandles = new[] { 7 };
            Form_XJMain.VcSerialHandles = new[] { -1 };
            byte[] plate = new byte[16];
            Encoding.Default.GetBytes("粤B12345").CopyTo(plate, 0);
            QYNetSDK.T_VehPayRsp record = new QYNetSDK.T_VehPayRsp
            {
                acPlate = plate,
                acEntryTime = Encoding.Default.GetBytes("2026-12-18 08:00:00"),
                acExitTime = Encoding.Default.GetBytes("2026-12-18 10:30:00"),
                uiRequired = 125,
                ucResultCode = 1,
            };
            Type callbacks = typeof(Form_XJMain).GetNestedType("CameraCallbacks", BindingFlags.NonPublic);
            object cameras = Activator.CreateInstance(callbacks, BindingFlags.Instance | BindingFlags.NonPublic, null, new object[7], null);
            callbacks.GetMethod("FGetOffLinePayRecordCB", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(cameras, new object[] { 7, (byte)0, record, 0u, new QYNetSDK.T_PicInfo(), IntPtr.Zero });

            string stored = "select receiveMoney from Sys_Park_OutParkRecords where plateNumber='粤B12345'";
            WaitFor(() => DBHelper.ExecuteValue(stored) != "");
            Assert.Equal(12.5m, decimal.Parse(DBHelper.ExecuteValue(stored), CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A lane whose name is longer than the 16 characters a GallaRo camera's caption holds still connects its
        /// camera; the caption shows the name cut to 16.
        /// </summary>
        [Fact]
        public void ALaneWithALongNameStillConnectsItsCamera()
        {
            Form_XJMain.controlList = new Dictionary<int, ControlInfo> { { 0, new ControlInfo { cName = "东门入口一号车道临时车专用出入口通道", cCameraIP = "127.0.0.1", cIOType = 1 } } };
            Form_XJMain.QYHandles = new[] { -1 };
            using (Form_XJMain window = new Form_XJMain())
            {
                window.CreateControl();
                typeof(Form_XJMain).GetField("loading", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, new cameraLoading(1));
                CameraCInfo camera = new CameraCInfo { index = 0, cameraModel = 1, IP = "127.0.0.1", Handle = window.Handle };
                Assert.Equal(1, ((CameraCInfo)window.Connection(camera)).ResultState);
                QYNetSDK.Net_DelCamera(Form_XJMain.QYHandles[0]);
            }
        }

        /// <summary>
        /// A car leaves a lane and its driver's payment code is scanned twice: the first scan goes to the cloud (PAS, a
        /// listener here), the second, past the scan interval, is refused as a repeat and sends nothing.
        /// </summary>
        [Fact]
        public void ASecondScanOfTheSamePaymentCodeIsNotSentAgain()
        {
            HttpListener cloud = new HttpListener();
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            JaldeViaInfo.HttpUrl = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            cloud.Prefixes.Add(JaldeViaInfo.HttpUrl + "/");
            cloud.Start();
            ParkConfig.ParkNetPay_Type = 0;
            ParkConfig.ParkYunPayType = 0;
            ParkConfig.ParkYunPayType_PAS = 1;
            ParkConfig.ParkPlate_ControlReadCode_diffTime = 0;
            ParkPlateInfo plate = new ParkPlateInfo { plateNumber = "粤B12345", nowPayMoney = 5, controlInfo = new ControlInfo { index = 3 } };
            List<string> results = new List<string>();
            List<string> posted = new List<string>();
            try
            {
                using (Form_XJMain window = new Form_XJMain())
                {
                    for (int scan = 0; scan < 2; scan++)
                    {
                        Task<string> sent = Task.Run(() => window.SendAuthCode(plate, "281234567890123456"));
                        IAsyncResult request = cloud.BeginGetContext(null, null);
                        if (request.AsyncWaitHandle.WaitOne(3000))
                        {
                            HttpListenerContext context = cloud.EndGetContext(request);
                            posted.Add(new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd());
                            context.Response.Close();
                        }
                        results.Add(sent.Result);
                    }
                }
            }
            finally
            {
                cloud.Close();
            }
            Assert.Equal(new[] { "支付中...", "重复" }, results);
            Assert.Single(posted);
            Assert.Contains("281234567890123456", posted[0]);
        }
    }
}
