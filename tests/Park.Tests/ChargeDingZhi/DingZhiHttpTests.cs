/*
 * Tests that the booth's custom interfaces talk HTTP to platforms that listen on this machine.
 * Platform reserves a free loopback port, starts an HttpListener on it and points interface 14's
 * URL there. Receive takes one request and answers it as accepted. StoreEntry rebuilds the schema
 * and saves one entry through ThreadInOutUtil with interface 14 switched on or off. The tests then
 * read what reached the listener, or confirm that nothing did, and poll the database with WaitFor,
 * because the upload and its marking finish after the save returns.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json.Linq;
using Park.Tests.Database;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using Xunit;

namespace Park.Tests.ChargeDingZhi
{
    /// <summary>
    /// The booth's custom interfaces over HTTP: a stored pass reaches the enabled regional platform (interface 14,
    /// a listener here), which marks the record as taken; a switched-off interface sends nothing.
    /// </summary>
    public class DingZhiHttpTests
    {
        /// <summary>
        /// Entry time written into the in-park row and the plate; the platforms must get back
        /// exactly this string as inTime (interface 14) or intoDateTime (interface 118).
        /// </summary>
        private const string InTime = "2024-05-06 07:08:09";

        /// <summary>
        /// Binding a TcpListener to port 0 lets the system pick a free port, which is read and
        /// released so the HttpListener can take it. The listener is returned already started and
        /// the caller must Stop it. Interface 14's URL is set to its /record path, so any test that
        /// calls this also redirects interface 14.
        /// </summary>
        internal static HttpListener Platform()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            ParkConfig.ParkServer_DingZhi_JieKou14_httpUrl = "http://127.0.0.1:" + port + "/record";
            return listener;
        }

        /// <summary>
        /// The body of the first request within the time, answered as accepted; null when none came.
        /// </summary>
        private static string Receive(HttpListener listener, int milliseconds)
        {
            // Waits at most the given milliseconds for a request; on timeout the pending
            // BeginGetContext is left to end when the listener stops.
            IAsyncResult pending = listener.BeginGetContext(null, null);
            if (!pending.AsyncWaitHandle.WaitOne(milliseconds))
            {
                return null;
            }
            HttpListenerContext context = listener.EndGetContext(pending);
            string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            // A code of 0 is the accepting reply; the booth marks the row as taken only after
            // getting it.
            byte[] reply = Encoding.UTF8.GetBytes("{\"code\":0,\"msg\":\"成功\"}");
            context.Response.OutputStream.Write(reply, 0, reply.Length);
            context.Response.Close();
            return body;
        }

        /// <summary>
        /// Each call rebuilds the schema, so row 51 and its in/out records start empty. Both online
        /// pay types are set to 0 so that no other upload path runs, and the open flag decides
        /// whether interface 14 posts. cIOType 1 makes the saved record an entry.
        /// </summary>
        private static void StoreEntry(int open)
        {
            SchemaDatabase.Create();
            DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(id,plateNumber,InParkTime) values(51,'京A00051','" + InTime + "')");
            ParkConfig.ParkNetPay_Type = 0;
            ParkConfig.ParkYunPayType = 0;
            ParkConfig.ParkServer_DingZhi_JieKou14_Open = open;
            ParkPlateInfo plate = new ParkPlateInfo { plateNumber = "京A00051", plateColor = "蓝色", inParkId = 51, parkInOutOrder = "O51", InParkControlName = "东门入口" };
            plate.InParkTime = DateTime.Parse(InTime);
            ThreadInOutUtil.SaveInOutRecord(plate, new ControlInfo { cIOType = 1, cParkType = 1, cName = "东门入口" });
        }

        /// <summary>
        /// Polls every 50 ms for up to 10 s, then checks the condition one last time, so a late
        /// success still passes and a timeout fails the test.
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

        [Fact]
        public void EntryIsPostedToThePlatformAndMarkedTaken()
        {
            HttpListener platform = Platform();
            try
            {
                StoreEntry(1);
                string body = Receive(platform, 10000);

                Assert.NotNull(body);
                JObject record = JObject.Parse(body);
                Assert.Equal("京A00051", (string)record["plateNumber"]);
                Assert.Equal("蓝色", (string)record["plateColor"]);
                Assert.Equal(1, (int)record["inOutType"]);
                Assert.Equal(InTime, (string)record["inTime"]);
                Assert.Equal("东门入口", (string)record["inGate"]);
                Assert.Null(record["outTime"]);
                // upload_third becomes {dz14} only after the platform's reply, which comes after
                // Receive has answered, so it is polled rather than read once.
                WaitFor(() => "{dz14}".Equals(DBHelper.ExecuteValue("select upload_third from Sys_Park_InParkRecords where id=51")));
            }
            finally
            {
                // Switches the interface off again because ParkConfig is static and shared by
                // later tests.
                ParkConfig.ParkServer_DingZhi_JieKou14_Open = 0;
                platform.Stop();
            }
        }

        [Fact]
        public void SwitchedOffInterfaceSendsNothing()
        {
            HttpListener platform = Platform();
            try
            {
                StoreEntry(0);
                // Waiting until the in/out record exists ensures the save has finished before the
                // 1.5 s silence check, so a late post can't slip past it.
                WaitFor(() => DBHelper.ExecuteScalar("select count(1) from Sys_Park_InOutRecords where plateNumber='京A00051'") == 1);

                Assert.Null(Receive(platform, 1500));
                // The row must stay unmarked when nothing was sent.
                Assert.Equal("", DBHelper.ExecuteValue("select upload_third from Sys_Park_InParkRecords where id=51"));
            }
            finally
            {
                platform.Stop();
            }
        }

        /// <summary>
        /// Interface 118 (a listener here) logs in and takes a stored entry with its entry time.
        /// </summary>
        [Fact]
        public void EntryTimeReachesInterface118()
        {
            // The token path answers with access token T118 and every other path answers with a
            // tenant id, both with inner code 0, so the login succeeds before the data call.
            using (LocalPlatform platform = new LocalPlatform(context =>
            {
                string path = context.Request.Url.AbsolutePath;
                byte[] reply = Encoding.UTF8.GetBytes(path.EndsWith("/oauth/token") ? "{\"code\":{\"code\":\"0\"},\"result\":{\"access_token\":\"T118\"}}"
                    : "{\"code\":{\"code\":\"0\"},\"result\":{\"tenant_id\":\"118\"}}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
            }))
            {
                ParkConfig.ParkServer_DingZhi_JieKou118_httpUrl = platform.Url;
                ParkConfig.ParkServer_DingZhi_JieKou118_Open = 1;
                try
                {
                    // Interface 14 stays off here, so only interface 118 receives the entry.
                    StoreEntry(0);
                    string[] request;
                    // Skips the login and any other calls until the data request arrives; a null
                    // from Next after 10 s of silence ends the loop and fails the NotNull check.
                    do
                    {
                        request = platform.Next(10000);
                    } while (request != null && !request[0].EndsWith("/sendDeviceData.json"));

                    Assert.NotNull(request);
                    Assert.Equal(InTime, (string)JObject.Parse(request[1])["data"]["intoDateTime"]);
                }
                finally
                {
                    ParkConfig.ParkServer_DingZhi_JieKou118_Open = 0;
                }
            }
        }
    }
}
