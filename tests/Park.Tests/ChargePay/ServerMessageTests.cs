/*
 * Hands messages to the booth's receivers by reflection, as the LAN server and the MQTT clients
 * would. It then checks the pending plate list or the database. The constructor runs before every
 * test, giving each one a fresh schema, an admin user and the park id P34 that the month-card
 * message names.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Park.Tests.Database;
using Park.Tests.Libs;
using Park_common.entity.chargeSys;
using Park_common.entity.otherPay;
using Park_common.entity.otherPay.bolian;
using Park_common.entity.otherPay.jtcyun;
using Park_common.unit;
using Xunit;
using Form_Main = Park_charge.Form_Main;

namespace Park.Tests.ChargePay
{
    /// <summary>
    /// The booth's LAN server for lane stations and the messages that the JTC, PAS and Bolian clouds push to it, handed
    /// to the receivers as the server and the MQTT clients hand them on.
    /// </summary>
    public class ServerMessageTests
    {
        public ServerMessageTests()
        {
            SchemaDatabase.Create();
            Form_Main.user = new Park_common.entity.User { userName = "admin" };
            JaldeViaInfo.parkId = "P34";
        }

        private static MethodInfo Method(string type, string name)
        {
            // Passing true makes a wrong type name throw at once. The method is then found by name
            // among public and private static members.
            return typeof(Form_Main).Assembly.GetType("Park_charge." + type, true).GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
        }

        private static string PreExit(string plate, int gate)
        {
            // Builds a pre-exit message (MsgType 1, EnterExitType 2) for a gate. A null plate is
            // written as a JSON null, not as a string.
            return "{\"MsgNumber\":\"" + gate + "\",\"MsgType\":1,\"Data\":{\"EnterExitType\":2,\"plateNumber\":" + (plate == null ? "null" : "\"" + plate + "\"")
                + ",\"OutParkControlNumber\":" + gate + ",\"OutParkTime\":\"2026-01-01 10:00:00\"}}";
        }

        [Fact]
        public void PreExitDropsThePlatePendingAtAnotherGateAfterARecordWithoutPlate()
        {
            MethodInfo receive = Method("otherPay.myServer.ReceiveClientAllMsg", "Receive");
            // The static pending list, keyed by gate, is cleared first because other tests may
            // have left entries in it.
            var pending = (Dictionary<long, ParkPlateInfo>)receive.DeclaringType.GetField("CLientPlateList").GetValue(null);
            pending.Clear();

            // Gate 1 sends a record with no plate, then the same plate is pending at gate 3 and
            // later at gate 2. Its entry at gate 3 must go, leaving keys 1 and 2 in that order.
            receive.Invoke(null, new object[] { PreExit(null, 1), "127.0.0.1" });
            receive.Invoke(null, new object[] { PreExit("京A34001", 3), "127.0.0.1" });
            receive.Invoke(null, new object[] { PreExit("京A34001", 2), "127.0.0.1" });

            Assert.Equal(new long[] { 1, 2 }, new List<long>(pending.Keys).ToArray());
        }

        [Fact]
        public void DiscountTicketSentTwiceIsSavedOnce()
        {
            // An in-park record for the ticket's plate, entered 210 minutes ago.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(parkInOutOrder,plateNumber,plateColor,plateType,authType,inWay,InParkTime,InParkControlName,InParkControlNumber,ChargeStandardId) values('O26','京A34026','蓝色',1,0,0,'"
                + DateTime.Now.AddMinutes(-210).ToString("yyyy-MM-dd HH:mm:ss") + "','入口',1," + BillTests.Type1() + ")");
            BoLianYunInfo.ParkID = "P26";
            MethodInfo ticket = Method("otherPay.bolian.Down_BL", "DiscountTicket");
            JObject notice = JObject.Parse("{\"park_id\":\"P26\",\"car_number\":\"京A34026\",\"ticket_id\":\"T26\",\"ticket_type\":\"0\",\"money\":\"5\"}");

            // The same ticket T26 arrives twice, so a single free-detail row shows the repeat was
            // recognised.
            ticket.Invoke(null, new object[] { notice });
            ticket.Invoke(null, new object[] { notice });

            Assert.Equal(1, DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_FreeDetails where freeNum='T26'"));
        }

        [Fact]
        public void CloudBlacklistDeleteRemovesTheEntry()
        {
            JTCYunInfo.Secret = "s";
            // A blacklist row whose uuid B34 the delete message names, with operate_type 3.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,black_uuid) values('京A34002','B34')");

            Method("otherPay.jtcyun.Down_JTC", "sync_black_list").Invoke(null, new object[] { JObject.Parse("{\"black_uuid\":\"B34\",\"operate_type\":\"3\",\"car_number\":\"京A34002\"}") });

            Assert.Equal(0, DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where black_uuid='B34'"));
        }

        [Fact]
        public void PushedMonthCardKeepsTheOwnersSex()
        {
            JObject member = JObject.Parse("{\"park_id\":\"P34\",\"personID\":\"U34\",\"personName\":\"李四\",\"personSex\":\"2\",\"plateID\":\"C34\",\"plateNumber\":\"京A34003\","
                + "\"authType\":\"1\",\"beginTime\":\"2026-01-01 00:00:00\",\"endTime\":\"2026-12-31 00:00:00\"}");

            // The member's personSex of 2 must be stored as '女'.
            Method("otherPay.pas.UploadMonthCars_Pas", "down_month_member").Invoke(null, new object[] { member, "t" });

            Assert.Equal("女", DBHelper.ExecuteValue("select pSex from Sys_Park_Person where personIdStr='U34'"));
        }

        [Fact]
        public void LedgerSentAgainKeepsThePlateWithItsPersonAndStoresTheVehicleType()
        {
            MethodInfo save = Method("otherPay.pas.Down_Pas", "SaveParameter2");
            JObject ledger = JObject.Parse("{\"license\":\"京A34004\",\"licenseColor\":\"蓝色\",\"vehicleType\":\"K33\"}");

            // The same ledger is saved twice. It must leave one person named after the plate and
            // store vehicleType K33 as the plate type.
            save.Invoke(null, new object[] { ledger });
            save.Invoke(null, new object[] { ledger });

            Assert.Equal(1, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Person where pName='京A34004'"));
            Assert.Equal("K33", DBHelper.ExecuteValue("select plateType from Sys_Park_Plate_Parameter where plateNumber='京A34004'"));
        }
    }
}
