/*
 * Calls static helpers in Park_charge.unit by reflection. AndroidLCDUtil.SendQrCode runs against
 * an HttpListener acting as the LCD, AndroidLCDUtil.ParseText runs on a lane added under key 9034,
 * and DZOneCarInUtil.check runs for one plate seen at two cameras. The last two tests remove the
 * lane and the plate they add in finally.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading.Tasks;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Xunit;
using Form_Main = Park_charge.Form_Main;

namespace Park.Tests.ChargeParts
{
    /// <summary>
    /// The booth's helpers for the Android LCD (payment QR code, text templates) and for one car at a time on a
    /// weighbridge.
    /// </summary>
    public class AndroidLcdAndOneCarInTests
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;

        private static object Call(string type, string method, params object[] args)
        {
            // throwOnError true makes a wrong type name fail at once instead of at GetMethod.
            return typeof(Form_Main).Assembly.GetType("Park_charge.unit." + type, true).GetMethod(method, Any).Invoke(null, args);
        }

        [Fact]
        public void APaymentLinkWithQueryParametersReachesTheAndroidLcdWhole()
        {
            // Binding port 0 and stopping again yields a free port for the listener prefix.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (HttpListener lcd = new HttpListener())
            {
                lcd.Prefixes.Add("http://127.0.0.1:" + port + "/");
                lcd.Start();
                // Takes the codeMessage query value of the first request and closes its response.
                Task<string> received = lcd.GetContextAsync().ContinueWith(t =>
                {
                    string code = t.Result.Request.QueryString["codeMessage"];
                    t.Result.Response.Close();
                    return code;
                });
                ParkConfig.ParkLCD_AndroidUrl = "http://127.0.0.1:" + port;
                // The link holds & separators, and the LCD must get it whole, not cut at the first
                // one.
                Call("AndroidLCD.AndroidLCDUtil", "SendQrCode", "AA-BB", "出口", "http://pay.example/q?t=1&s=2&gate_id=3");
                Assert.True(received.Wait(5000));
                Assert.Equal("controlName|http://pay.example/q?t=1&s=2&gate_id=3", received.Result);
            }
        }

        [Fact]
        public void AnLcdTemplateWithWordsBetweenTwoPlaceholdersGivesBothIdsAndTheTextWithoutThem()
        {
            // Key 9034 is this test's own lane; ParseText fills lcd.androidLCDDetail1 of the lane
            // at the key passed last.
            Form_Main.controlList[9034] = new ControlInfo { lcd = new LedInfo() };
            try
            {
                // Placeholders {3} and {4} give ids 3 and 4, and the text drops them but keeps the
                // words between: 金额{3}元,时长{4} becomes 金额元,时长.
                Call("AndroidLCD.AndroidLCDUtil", "ParseText", 0, null, "金额{3}元,时长{4}", 9034);
                AndroidLCDDetail detail = Form_Main.controlList[9034].lcd.androidLCDDetail1;
                Assert.Equal(new[] { 3, 4 }, detail.msgNumbers);
                Assert.Equal("金额元,时长", detail.text);
            }
            finally
            {
                Form_Main.controlList.Remove(9034);
            }
        }

        [Fact]
        public void ASecondEntryCaptureOfACarOnTheBridgeAtTheOtherCameraIsAdmitted()
        {
            ParkPlateInfo first = new ParkPlateInfo { plateNumber = "粤B34034", InParkControlNumber = 1, InParkTime = DateTime.Now };
            ParkPlateInfo second = new ParkPlateInfo { plateNumber = "粤B34034", InParkControlNumber = 2, InParkTime = DateTime.Now };
            try
            {
                // The same plate at the same moment on cameras 1 and 2; both checks must return
                // true.
                Assert.True((bool)Call("oneCarIn.DZOneCarInUtil", "check", first, 1));
                Assert.True((bool)Call("oneCarIn.DZOneCarInUtil", "check", second, 1));
            }
            finally
            {
                // Clears the plate so later tests start without it.
                Call("oneCarIn.DZOneCarInUtil", "removePlate", "粤B34034");
            }
        }
    }
}
