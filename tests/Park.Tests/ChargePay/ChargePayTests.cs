/*
 * Tests the booth's LAN payment server and client and the cloud upload retry, reaching internal
 * classes of the Park_charge assembly through Call. The LAN tests start SocketService on a free
 * loopback port and connect either the booth's SocketClient or a raw TcpClient. They then poll
 * with WaitFor until ReceiveClientAllMsg.CLientPlateList_In or the discounts list shows the
 * message. Sockets, delegates and Quartz are static, so each test shuts what it started in
 * finally. The retry test seeds two entry records and reads what UploadByDB.UploadInPark sends to
 * a TcpListener acting as the platform.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using Park.Tests.Database;
using Park_charge;
using Park_charge.otherPay.dravalor;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using Park_common.otherPay.dravalor.entity;
using Park_common.unit;
using Park_middleWare;
using Form_Main = Park_charge.Form_Main;
using Xunit;

namespace Park.Tests.ChargePay
{
    /// <summary>
    /// The booth's cloud payment side: the LAN pay server and client, and the retry of uploads.
    /// </summary>
    public class ChargePayTests
    {
        /// <summary>
        /// Plates given to Discount in arrival order; Discount locks the list because it may be
        /// called from the client's own thread.
        /// </summary>
        private readonly List<string> discounts = new List<string>();
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;

        /// <summary>
        /// Calls a static member of one of 013's internal classes.
        /// </summary>
        private static object Call(string type, string member, params object[] args)
        {
            Type t = typeof(Form_Main).Assembly.GetType("Park_charge." + type, true);
            // Takes the first method with the name and the argument count, which tells overloads
            // of different arity apart; with none, the name is read as a static field, which is
            // how clientList and CLientPlateList_In are fetched with no arguments.
            MethodInfo method = Array.Find(t.GetMethods(Any), m => m.Name == member && m.GetParameters().Length == args.Length);
            return method != null ? method.Invoke(null, args) : t.GetField(member, Any).GetValue(null);
        }

        /// <summary>
        /// Polls every 50 ms for up to 10 seconds, then checks once more so that a timeout fails
        /// the test.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < 10000)
            {
                System.Threading.Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        /// <summary>
        /// Binds port 0 to learn a free port, then releases it for the server under test.
        /// </summary>
        private static ushort FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            ushort port = (ushort)((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void LanClientEntryReachesTheServerRouting()
        {
            // A no-op state callback lets the socket code report its state with no form present.
            Form_Main.onFormSetAppState = (state, type) => { };
            QuartzBase.init();
            ushort port = FreePort();
            ParkConfig.ParkNetPay_ServerIP = "127.0.0.1";
            ParkConfig.ParkNetPay_ServerPort = port;
            Call("otherPay.myServer.SocketService", "Init");
            Call("otherPay.myServer.SocketService", "Connection", "127.0.0.1", port);
            try
            {
                Call("otherPay.myClient.SocketClient", "Init");
                Call("otherPay.myClient.SocketClient", "Connection", "127.0.0.1", port);
                // Waits until the server lists exactly one connected client before sending.
                WaitFor(() => ((Dictionary<string, Park_charge.otherPay.myServer.ClientInfo>)Call("otherPay.myServer.SocketService", "clientList")).Count == 1);

                ParkPlateInfo plate = new ParkPlateInfo { plateNumber = "京A12345", InParkControlNumber = 7, InParkTime = DateTime.Now };
                // InParkControlNumber 7 is the key the server files the entry under.
                Call("otherPay.myClient.ClientDao", "SendInOutMsg", plate, 1);

                var entries = (Dictionary<long, ParkPlateInfo>)Call("otherPay.myServer.ReceiveClientAllMsg", "CLientPlateList_In");
                WaitFor(() => entries.ContainsKey(7));
                Assert.Equal("京A12345", entries[7].plateNumber);
            }
            finally
            {
                Call("otherPay.myClient.SocketClient", "UnConnection");
                Call("otherPay.myServer.SocketService", "UnConnection");
                QuartzBase.StopAll();
            }
        }

        [Fact]
        public void LaneMessageSplitAcrossReadsReachesTheServerRouting()
        {
            ushort port = FreePort();
            Call("otherPay.myServer.SocketService", "Init");
            Call("otherPay.myServer.SocketService", "Connection", "127.0.0.1", port);
            try
            {
                var entries = (Dictionary<long, ParkPlateInfo>)Call("otherPay.myServer.ReceiveClientAllMsg", "CLientPlateList_In");
                // Drops key 8 from any earlier run, so the wait sees only this message.
                entries.Remove(8);
                byte[] message = Encoding.UTF8.GetBytes("{\"MsgNumber\":\"1\",\"MsgType\":1,\"Data\":{\"EnterExitType\":1,\"plateNumber\":\"京A48001\",\"InParkControlNumber\":8}}");
                // the first read ends inside the three bytes of 京
                int split = Array.IndexOf(message, (byte)'A') - 1;
                using (TcpClient lane = new TcpClient("127.0.0.1", port))
                {
                    lane.GetStream().Write(message, 0, split);
                    // The pause lets the server read the first part alone before the rest arrives.
                    Thread.Sleep(300);
                    lane.GetStream().Write(message, split, message.Length - split);

                    WaitFor(() => entries.ContainsKey(8));
                    Assert.Equal("京A48001", entries[8].plateNumber);
                }
            }
            finally
            {
                Call("otherPay.myServer.SocketService", "UnConnection");
            }
        }

        [Fact]
        public void ServerRepliesJoinedAndSplitInReadsAreEachHandled()
        {
            Form_Main.onFormSetAppState = (state, type) => { };
            QuartzBase.init();
            // Each reply's Data reaches Discount as a FreeMsg through onReceiveDiscountTicket.
            FieldInfo onDiscount = typeof(Form_Main).Assembly.GetType("Park_charge.otherPay.common.MyDelegate").GetField("onReceiveDiscountTicket");
            onDiscount.SetValue(null, Delegate.CreateDelegate(onDiscount.FieldType, this, "Discount"));
            TcpListener server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            try
            {
                Call("otherPay.myClient.SocketClient", "Init");
                Call("otherPay.myClient.SocketClient", "Connection", "127.0.0.1", (ushort)((IPEndPoint)server.LocalEndpoint).Port);
                using (TcpClient booth = server.AcceptTcpClient())
                {
                    // Two JSON replies back to back with no separator, sent as one byte stream.
                    byte[] replies = Encoding.UTF8.GetBytes("{\"Code\":1,\"MsgType\":2,\"Data\":{\"PlateNumber\":\"京A27001\"}}{\"Code\":1,\"MsgType\":2,\"Data\":{\"PlateNumber\":\"京A27002\"}}");
                    // The first write holds all of the first reply and all but the last 10 bytes
                    // of the second, so the client must both split joined messages and wait for
                    // the tail of a cut one.
                    int split = replies.Length - 10;
                    booth.GetStream().Write(replies, 0, split);
                    Thread.Sleep(300);
                    booth.GetStream().Write(replies, split, replies.Length - split);

                    WaitFor(() => discounts.Count == 2);
                    // Both plates, in the order they were sent.
                    Assert.Equal(new[] { "京A27001", "京A27002" }, discounts.ToArray());
                }
            }
            finally
            {
                onDiscount.SetValue(null, null);
                Call("otherPay.myClient.SocketClient", "UnConnection");
                server.Stop();
                QuartzBase.StopAll();
            }
        }

        /// <summary>
        /// Target of onReceiveDiscountTicket; other threads may call it, hence the lock.
        /// </summary>
        public void Discount(FreeMsg freeMsg)
        {
            lock (discounts)
            {
                discounts.Add(freeMsg.PlateNumber);
            }
        }

        [Fact]
        public void RetryUploadSendsOnlyTheEntriesNotYetUploaded()
        {
            SchemaDatabase.Create();
            string inTime = DateTime.Now.AddMinutes(-5).ToString("yyyy-MM-dd HH:mm:ss");
            // Entry 41 has upload_yun null and 42 has 1; only 41, not yet uploaded, may appear on
            // the wire.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(id,plateNumber,InParkTime,upload_yun) values(41,'京A00041','" + inTime + "',null)");
            DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(id,plateNumber,InParkTime,upload_yun) values(42,'京A00042','" + inTime + "',1)");
            Form_Main.onFormSetAppState = (state, type) => { };
            ParkConfig.ParkNetPay_Type = 0;
            // Set to 1 for this upload and put back to 0 in finally.
            ParkConfig.ParkYunPayType = 1;

            TcpListener platform = new TcpListener(IPAddress.Loopback, 0);
            platform.Start();
            try
            {
                DravaLorInfo.IPAddress = "127.0.0.1";
                DravaLorInfo.Port = ((IPEndPoint)platform.LocalEndpoint).Port;
                DravaLorInfo.parkNumber = "P1";
                DravaLorInfo.secretKey = "key";
                SocketClient_KY.Init();
                SocketClient_KY.Connection(DravaLorInfo.IPAddress, (ushort)DravaLorInfo.Port);
                using (TcpClient booth = platform.AcceptTcpClient())
                {
                    // Waits until the client reports started, so the upload runs over a connected
                    // link.
                    WaitFor(() => SocketClient_KY.client.IsStarted);
                    Call("quartz.netPay.UploadByDB", "UploadInPark");

                    StringBuilder received = new StringBuilder();
                    // Reads until 2 seconds pass with no data; that timeout surfaces as an
                    // IOException, which ends the loop and is caught empty.
                    booth.ReceiveTimeout = 2000;
                    byte[] buffer = new byte[8192];
                    try
                    {
                        int n;
                        while ((n = booth.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                        {
                            received.Append(Encoding.UTF8.GetString(buffer, 0, n));
                        }
                    }
                    catch (System.IO.IOException)
                    {
                    }
                    Assert.Contains("\"service\":\"uploadCarIn\"", received.ToString());
                    Assert.Contains("京A00041", received.ToString());
                    // Entry 42 was already uploaded and must not be sent again.
                    Assert.DoesNotContain("京A00042", received.ToString());
                }
            }
            finally
            {
                SocketClient_KY.UnConnection();
                platform.Stop();
                ParkConfig.ParkYunPayType = 0;
            }
        }
    }
}
