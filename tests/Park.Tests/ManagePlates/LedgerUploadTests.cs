/*
 * Runs Form_BasicInfoAddOrEdit's save against a small HttpListener on a free loopback port that
 * plays the ledger platform. The server thread decrypts each request, keeps it in received, and
 * answers encrypted. A token request is answered under the configured key, and a vehicle record
 * under the session key that the token answer handed out. Save points ParkConfig at the listener,
 * switches the interface off and closes the listener afterwards, and returns the last message box
 * text. One test checks the record's fields, its signature and the stored ledger row; in the other
 * the platform refuses the vehicle and no row is kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Park.Tests.Database;
using Park_common.config;
using Park_common.unit;
using Park_manage.plates;
using Park_manage.定制项目._2024;
using Xunit;

namespace Park.Tests.ManagePlates
{
    /// <summary>
    /// Form_BasicInfoAddOrEdit's save with the ledger platform of interface 104 switched on: the vehicle goes to the
    /// platform (a token first, then the signed record, both AES-encrypted) and the ledger is kept only when the
    /// platform accepts it. The platform is a listener on this machine; the token is kept for two hours, so only the
    /// first save asks for it.
    /// </summary>
    public class LedgerUploadTests
    {
        /// <summary>
        /// ConfigKey is the key configured for the platform and SessionKey the one the token answer
        /// returns. The server uses whichever one the request needs.
        /// </summary>
        private const string ConfigKey = "0123456789abcdef", SessionKey = "fedcba9876543210";

        private static string Save(string plateNumber, string answerCode, List<JObject> received)
        {
            int port;
            // Port 0 lets the system pick a free port; the probe is stopped at once so that
            // HttpListener can take that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread server = new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        // GetContext blocks until a request arrives. Closing the listener in
                        // Save's finally makes it throw, and the empty catch turns that into the
                        // end of the thread.
                        HttpListenerContext context = listener.GetContext();
                        string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                        string answer;
                        if (context.Request.Url.AbsolutePath == "/token")
                        {
                            received.Add(JObject.Parse(DingZhi_JieKou104_Sign.AesDecrypt(body, ConfigKey)));
                            answer = DingZhi_JieKou104_Sign.AesEncrypt("{\"code\":\"1\",\"data\":{\"token\":\"T1\",\"secretKey\":\"" + SessionKey + "\"}}", ConfigKey);
                        }
                        else
                        {
                            JObject record = JObject.Parse(DingZhi_JieKou104_Sign.AesDecrypt(body, SessionKey));
                            // The Token header is copied into the record so the test can check it;
                            // it is not part of the signed body.
                            record["Token"] = context.Request.Headers["Token"];
                            received.Add(record);
                            // answerCode decides acceptance: the tests pass 1 to accept and 0 to
                            // refuse, with the same message either way.
                            answer = DingZhi_JieKou104_Sign.AesEncrypt("{\"code\":\"" + answerCode + "\",\"msg\":\"车辆已登记\"}", SessionKey);
                        }
                        byte[] bytes = Encoding.UTF8.GetBytes(answer);
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                }
            });
            server.Start();
            // The interface is switched on only for this save, and finally sets it back to 0 so
            // later tests save without the platform.
            ParkConfig.ParkServer_DingZhi_JieKou104_Open = 1;
            ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl = "http://127.0.0.1:" + port;
            ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode = "E104";
            ParkConfig.ParkServer_DingZhi_JieKou104_appId = "A1";
            ParkConfig.ParkServer_DingZhi_JieKou104_secretKey = ConfigKey;
            try
            {
                using (Form_BasicInfoAddOrEdit form = new Form_BasicInfoAddOrEdit(0))
                {
                    form.Show();
                    Forms.Get<TextBox>(form, "textBox_plateNumber").Text = plateNumber;
                    Forms.Get<ComboBox>(form, "plateType").Text = "H01";
                    Forms.Click(form, "btn_save");
                }
                return Forms.Messages[Forms.Messages.Count - 1];
            }
            finally
            {
                ParkConfig.ParkServer_DingZhi_JieKou104_Open = 0;
                listener.Close();
            }
        }

        [Fact]
        public void TheLedgerIsSavedOnceThePlatformTakesTheSignedVehicle()
        {
            SchemaDatabase.Create();
            List<JObject> received = new List<JObject>();
            Assert.Equal("上传成功", Save("冀B33333", "1", received));
            JObject vehicle = received[received.Count - 1];
            // vehicleType H comes from the H01 plate type chosen on the form, and the token is the
            // T1 that the fake token answer gave.
            Assert.Equal(new[] { "E104", "冀B33333", "H", "T1" },
                new[] { vehicle.Value<string>("enterpriseCode"), vehicle.Value<string>("plateNo"), vehicle.Value<string>("vehicleType"), vehicle.Value<string>("Token") });
            // The sign is recomputed with the same CreateSign over the record minus the Token
            // copied from the header, so it must match the one that was sent.
            Dictionary<string, object> signed = vehicle.ToObject<Dictionary<string, object>>();
            signed.Remove("Token");
            Assert.Equal(DingZhi_JieKou104_Sign.CreateSign(signed), vehicle.Value<string>("sign"));
            Assert.Equal("H01", DBHelper.ExecuteValue("select plateType from Sys_Park_Plate_Parameter where plateNumber='冀B33333'"));
        }

        [Fact]
        public void ARefusedVehicleIsNotKeptAsALedger()
        {
            SchemaDatabase.Create();
            Assert.Equal("上传失败:错误信息【车辆已登记】", Save("冀B44444", "0", new List<JObject>()));
            // With code 0 the save shows the platform's message and leaves no ledger row.
            Assert.Equal(0, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate_Parameter"));
        }
    }
}
