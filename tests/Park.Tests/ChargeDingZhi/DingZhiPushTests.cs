/*
 * Tests messages that custom platforms push to the booth, handed to each interface's ReceiveJson
 * in the shape its receiver passes on, and checked by the rows they leave. The constructor
 * rebuilds the schema for every test, because xUnit creates a new instance per test. Call finds
 * the static method by name, argument count and the first argument's type, so overloaded receivers
 * can be reached. Interfaces 117, 3 and 104 run against platforms on this machine: a counting
 * HttpListener, a freed port that interface 3's server binds, and a LocalPlatform that replies
 * with AES-encrypted JSON.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;
using Park.Tests.Database;
using Park.Tests.Libs;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using Park_manage.定制项目._2024;
using Xunit;
using Form_Main = Park_charge.Form_Main;

namespace Park.Tests.ChargeDingZhi
{
    /// <summary>
    /// Messages that custom platforms push to the booth, handed in as the booth's own receivers hand them on
    /// (the MQTT client of interface 8, the pass-through of Down_Pas for interfaces 2 and 117, the HTTP
    /// server of interface 3), and the auto-deduction of interface 117 against a platform listening on this machine.
    /// </summary>
    public class DingZhiPushTests
    {
        public DingZhiPushTests()
        {
            SchemaDatabase.Create();
        }

        /// <summary>
        /// Calls a static method of one of 013's internal classes under Park_charge.otherPay.定制项目.
        /// </summary>
        private static object Call(string type, string method, params object[] args)
        {
            // Passing true makes an unknown type name throw at once.
            Type t = typeof(Form_Main).Assembly.GetType("Park_charge.otherPay.定制项目." + type, true);
            // Among public static methods, picks the first one with the given name and argument
            // count whose first parameter accepts the first argument. A null or missing first
            // argument matches any overload, so an ambiguous name resolves to whichever is listed
            // first.
            MethodInfo m = Array.Find(t.GetMethods(BindingFlags.Public | BindingFlags.Static), x => x.Name == method && x.GetParameters().Length == args.Length && (args.Length == 0 || args[0] == null || x.GetParameters()[0].ParameterType.IsInstanceOfType(args[0])));
            return m.Invoke(null, args);
        }

        [Fact]
        public void BlacklistedPlateGetsNoPassageAuthorisation()
        {
            // Lane 8 is an entry (cIOType 1) whose third_str1 DEV8 is the deviceCode in the
            // message below.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(id,cName,cNumber,cIOType,third_str1,isDel) values(8,'东门',8,1,'DEV8',0)");

            // The message for device DEV8 with plateType 1 must blacklist the plate and give it no
            // passage authorisation row.
            Call("接口8_兰科卡口系统.DingZhi_JieKou8_Upload", "ReceiveJson", "{\"carPlate\":\"京A00008\",\"deviceCode\":\"DEV8\",\"plateType\":\"1\"}", "plate");

            Assert.Equal(1, DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='京A00008'"));
            Assert.Equal(0, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate_auth where plateNumber='京A00008'"));
        }

        [Fact]
        public void FixedCarAddedWithoutEndTimeIsNotExpired()
        {
            // The test encrypts with the same key the receiver decrypts with, so the message
            // reaches ReceiveJson as the platform would send it.
            ParkConfig.ParkServer_DingZhi_JieKou28_passWord = "0123456789abcdef";
            string message = (string)Call("_2022.接口28_涂鸦智慧社区对接.DingZhi_JieKou28_Upload", "AesEncrypt",
                "{\"reqId\":\"R28\",\"reqType\":5,\"data\":{\"id\":\"P28\",\"cars\":[{\"plateNo\":\"浙A00028\"}]}}", ParkConfig.ParkServer_DingZhi_JieKou28_passWord);

            Call("_2022.接口28_涂鸦智慧社区对接.DingZhi_JieKou28_Upload", "ReceiveJson", message, "gateway/vehicle/in/C28");

            // A car added without an end time must get an end time more than a year ahead.
            Assert.True(DateTime.Parse(DBHelper.ExecuteValue("select endTime from Sys_Park_Plate where plateNumber='浙A00028'")) > DateTime.Now.AddYears(1));
        }

        [Fact]
        public void MonthlyCardRechargeRecordsThePaidAmountAndMonths()
        {
            // Amount is in fen, so 30000 means 300. The period from 1 January to 1 April covers 3
            // months.
            JObject message = JObject.Parse("{\"ServiceType\":\"MonthlyCard\",\"Datas\":{\"MessageId\":\"M1\",\"PlateId\":\"闽C00002\",\"CarOwner\":\"张三\","
                + "\"Amount\":\"30000\",\"StartTime\":\"2025-01-01 00:00:00\",\"EndTime\":\"2025-04-01 00:00:00\"}}");

            Call("接口2_福建南安接口.DingZhi_JieKou2_Down", "ReceiveJson", message, null);

            Assert.Equal(300m, DBHelper.ExecuteDecimal("select receiveMoney from Sys_Park_PlateCharge where plateNumber='闽C00002'"));
            Assert.Equal(300m, DBHelper.ExecuteDecimal("select factMoney from Sys_Park_PlateCharge where plateNumber='闽C00002'"));
            // payCount holds the number of months paid, 3 here.
            Assert.Equal(3, DBHelper.ExecuteScalar("select payCount from Sys_Park_PlateCharge where plateNumber='闽C00002'"));
        }

        [Fact]
        public void NotifiedSuccessfulPaymentIsSaved()
        {
            int charge = BillTests.Type1();
            // Entry 117 was made three hours ago under the Type1 standard, for the plate named in
            // the notice.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(id,plateNumber,plateColor,InParkTime,ChargeStandardId) values(117,'苏B00117','蓝色','"
                + DateTime.Now.AddHours(-3).ToString("yyyy-MM-dd HH:mm:ss") + "'," + charge + ")");
            // payStatus 4 with an amount of 900 fen reports a paid 9, saved under order code W117.
            JObject notice = JObject.Parse("{\"method_name\":\"notifyPayResult\",\"plateNo\":\"苏B00117\",\"billId\":\"B117\",\"orderCode\":\"W117\","
                + "\"payStatus\":\"4\",\"transAmount\":\"900\",\"actualPay\":\"900\",\"paidType\":\"2\"}");

            var reply = (Dictionary<string, object>)Call("_2024.接口117_norralin无感支付对接.DingZhi_JieKou117_Down", "ReceiveJson", notice);

            Assert.Equal("200", reply["resultCode"]);
            // The fen amount is stored as yuan: 900 becomes 9.
            Assert.Equal(9m, DBHelper.ExecuteDecimal("select prePayMoney from Sys_Park_OutParkRecords_PayDetails where yunOrderNumber='W117'"));
        }
    

        [Fact]
        public void DeductionTakenAtOnceIsNotRequestedAgain()
        {
            // Platform supplies a free loopback listener; its interface 14 URL is ignored here.
            HttpListener platform = DingZhiHttpTests.Platform();
            int requests = 0;
            // A background thread answers every request as paid (payStatus 1) with order code W
            // plus the running count. Stopping the listener throws HttpListenerException, which
            // ends the loop.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = platform.GetContext();
                        new StreamReader(context.Request.InputStream).ReadToEnd();
                        Interlocked.Increment(ref requests);
                        byte[] reply = Encoding.UTF8.GetBytes("{\"resultCode\":\"200\",\"payStatus\":\"1\",\"orderCode\":\"W" + requests + "\"}");
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException)
                {
                }
            }) { IsBackground = true }.Start();
            // Strips the prefix's trailing slash because the interface URL is built without it.
            ParkConfig.ParkServer_DingZhi_JieKou117_httpUrl = platform.Prefixes.First().TrimEnd('/');
            ParkConfig.ParkNetPay_Type = 0;
            // autopay 1 and pay_model 1 make the plate eligible for auto-deduction of the 9 due.
            ParkPlateInfo plate = new ParkPlateInfo { plateNumber = "苏B00118", plateColor = "蓝色", parkInOutOrder = "O118", autopay = 1, pay_model = 1, nowPayMoney = 9m };
            plate.InParkTime = DateTime.Now.AddHours(-3);
            plate.OutParkTime = DateTime.Now;
            try
            {
                // The first request is paid at once. The second call must return false without
                // asking the platform again, leaving one request and one pay detail row.
                Assert.True((bool)Call("_2024.接口117_norralin无感支付对接.DingZhi_JieKou117_Upload", "applyPay", plate));
                Assert.False((bool)Call("_2024.接口117_norralin无感支付对接.DingZhi_JieKou117_Upload", "applyPay", plate));

                Assert.Equal(1, requests);
                Assert.Equal(1, DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where plateNumber='苏B00118'"));
            }
            finally
            {
                platform.Stop();
            }
        }

        [Fact]
        public void FailedLaneQueryIsNotAnsweredAsSuccess()
        {
            // Takes a free port from a listener that is stopped at once, so interface 3's own
            // server can bind it.
            HttpListener probe = DingZhiHttpTests.Platform();
            Uri free = new Uri(probe.Prefixes.First());
            probe.Stop();
            ParkConfig.ParkServer_DingZhi_JieKou3_IP = "127.0.0.1";
            ParkConfig.ParkServer_DingZhi_JieKou3_Port = free.Port;
            // Without the lane table, the lane query inside the parkInfo handler fails.
            DBHelper.ExecuteNonQuery("drop table Sys_Park_Control");
            Call("接口3_江西鹰潭海康接口.DingZhi_JieKou3_Down", "Start");
            try
            {
                string reply;
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    // free ends in '/', so this posts to the parkInfo path.
                    reply = client.UploadString(free + "parkInfo", "{}");
                }

                // Strips a leading byte-order mark so the reply parses. After the failed query,
                // code must be 0.
                Assert.Equal(0, (int)JObject.Parse(reply.TrimStart('\uFEFF'))["code"]);
            }
            finally
            {
                Call("接口3_江西鹰潭海康接口.DingZhi_JieKou3_Down", "Stop");
            }
        }

        /// <summary>
        /// Interface 104 (a listener here) takes a scanned ledger at an inner-park entry whose car has no outer entry:
        /// the entry can't be saved, so the booth shows the save message and not that the car may pass.
        /// </summary>
        [Fact]
        public void LedgerTakenButEntryNotSavedShowsTheSaveFailure()
        {
            // The token reply is encrypted with the configured key and hands over the session key,
            // which encrypts every later reply.
            const string configKey = "0123456789abcdef", sessionKey = "fedcba9876543210";
            using (LocalPlatform platform = new LocalPlatform(context =>
            {
                byte[] reply = Encoding.UTF8.GetBytes(context.Request.Url.AbsolutePath == "/token"
                    ? DingZhi_JieKou104_Sign.AesEncrypt("{\"code\":\"1\",\"data\":{\"token\":\"T1\",\"secretKey\":\"" + sessionKey + "\"}}", configKey)
                    : DingZhi_JieKou104_Sign.AesEncrypt("{\"code\":\"1\"}", sessionKey));
                context.Response.OutputStream.Write(reply, 0, reply.Length);
            }))
            {
                ParkConfig.ParkServer_DingZhi_JieKou104_httpUrl = platform.Url;
                ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode = "E104";
                ParkConfig.ParkServer_DingZhi_JieKou104_appId = "A1";
                ParkConfig.ParkServer_DingZhi_JieKou104_secretKey = configKey;
                // controlList and InOutPlateList are keyed by lane number. Count is used as a new
                // key, and the finally block removes that key from both, leaving the shared lists
                // as they were.
                int lane = Form_Main.controlList.Count;
                // cParkType 2 makes this lane an inner-park entry. The fresh schema holds no outer
                // entry for the car, so its entry can't be saved.
                Form_Main.controlList[lane] = new ControlInfo { cName = "内场入口", cNumber = 9104, cIOType = 1, cParkType = 2 };
                Form_Main.InOutPlateList[lane] = new ParkPlateInfo { plateNumber = "晋M00104", controlInfo = Form_Main.controlList[lane] };
                string shown = null;
                // Records the result text that the booth would show for the lane.
                Form_Main.onInOutParkUI_Public = (plate, index) => shown = plate.resultContent;
                try
                {
                    Call("_2024.DingZhi_JieKou104_Upload", "UploadVehicleByCheckJson", JObject.Parse("{\"plateNumber\":\"晋M00104\",\"paiFangDuan\":\"国6\"}"));

                    // The save failure text must be shown, not a message that the car may pass.
                    Assert.Equal("操作失败", shown);
                }
                finally
                {
                    Form_Main.onInOutParkUI_Public = null;
                    ParkConfig.ParkServer_DingZhi_JieKou104_enterpriseCode = "";
                    Form_Main.controlList.Remove(lane);
                    Form_Main.InOutPlateList.Remove(lane);
                }
            }
        }
}
}
