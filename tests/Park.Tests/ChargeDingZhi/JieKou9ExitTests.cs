/*
 * Saves one charged exit through ThreadInOutUtil.SaveInOutRecord with interfaces 9 and 14 switched
 * on, and reads the record that reaches a local HTTP listener serving as interface 14's platform.
 * Only the first request within ten seconds is inspected; the two interface flags are reset and
 * the listener stopped in finally.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;
using Park.Tests.Database;
using Park_charge.unit;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Xunit;

namespace Park.Tests.ChargeDingZhi
{
    /// <summary>
    /// A stored booth exit with JieKou9 on: JieKou9 reports it with no charge, and the platforms pushed after it
    /// (interface 14, a listener here) still get the amount that was charged.
    /// </summary>
    public class JieKou9ExitTests
    {
        [Fact]
        public void ChargedExitKeepsItsAmountForThePlatformsAfterJieKou9()
        {
            HttpListener platform = DingZhiHttpTests.Platform();
            try
            {
                SchemaDatabase.Create();
                ParkConfig.ParkNetPay_Type = 0;
                ParkConfig.ParkYunPayType = 0;
                ParkConfig.ParkServer_DingZhi_JieKou9_Open = 1;
                ParkConfig.ParkServer_DingZhi_JieKou14_Open = 1;
                // nowPayMoney 5 is the charged amount the listener must still receive as payMoney
                // after interface 9 has handled the exit.
                ParkPlateInfo plate = new ParkPlateInfo { plateNumber = "京A00052", plateColor = "蓝色", inParkId = 52, parkInOutOrder = "O52", nowPayMoney = 5 };
                plate.InParkTime = DateTime.Parse("2024-05-06 07:08:09");
                plate.OutParkTime = DateTime.Parse("2024-05-06 09:08:09");
                // cIOType 2 on the lane; the record below is expected with inOutType 2.
                ThreadInOutUtil.SaveInOutRecord(plate, new ControlInfo { cIOType = 2, cParkType = 1, cName = "东门出口" });

                // Waits up to 10 seconds for the first request; the assert fails if none arrives
                // in that time.
                IAsyncResult pending = platform.BeginGetContext(null, null);
                Assert.True(pending.AsyncWaitHandle.WaitOne(10000));
                HttpListenerContext context = platform.EndGetContext(pending);
                JObject record = JObject.Parse(new StreamReader(context.Request.InputStream).ReadToEnd());
                // Closing the response lets the sender's request complete.
                context.Response.Close();
                Assert.Equal(2, (int)record["inOutType"]);
                Assert.Equal(5m, (decimal)record["payMoney"]);
            }
            finally
            {
                ParkConfig.ParkServer_DingZhi_JieKou9_Open = 0;
                ParkConfig.ParkServer_DingZhi_JieKou14_Open = 0;
                platform.Stop();
            }
        }
    }
}
