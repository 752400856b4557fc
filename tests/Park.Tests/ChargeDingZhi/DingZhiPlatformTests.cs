/*
 * Tests custom platform interfaces by calling their types through reflection against platforms
 * faked on loopback. Interface 13 receives a raw TCP listener that writes its own HTTP reply.
 * Interface 25's user command and interface 52's coupon are driven directly, and the coupon is
 * checked through the exit bill. Interface 11 runs against a minimal MQTT broker that Write, Read,
 * Deliver and Answer build from the packet framing. That test must read CONNECT, send CONNACK and
 * wait for SUBSCRIBE before delivering the order query and then the pay notice that names the
 * returned order.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Park.Tests.Database;
using Park.Tests.Libs;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.otherPay;
using Park_common.unit;
using Park_charge_dao.plate;
using Park_middleWare;
using Form_Main = Park_charge.Form_Main;
using Xunit;

namespace Park.Tests.ChargeDingZhi
{
    /// <summary>
    /// Custom platform interfaces of the booth: the whitelist check of interface 13 against a listener here, the
    /// toll collector accounts that interface 25's platform adds, and interface 11 over MQTT against a broker here
    /// (the platform asks for the order of a parked vehicle, the driver pays it, the pay notice names that order).
    /// </summary>
    public class DingZhiPlatformTests
    {
        /// <summary>
        /// Looks the type up by name in Form_Main's assembly under Park_charge.otherPay.定制项目 and
        /// invokes a public static method that has a single overload.
        /// </summary>
        private static object Call(string type, string method, params object[] args)
        {
            return typeof(Form_Main).Assembly.GetType("Park_charge.otherPay.定制项目." + type).GetMethod(method).Invoke(null, args);
        }

        [Fact]
        public void WhitelistAnsweringBooleanTrueLetsThePlateIn()
        {
            // A bare TcpListener stands in for the whitelist server so the test can read the raw
            // request and write a fixed HTTP response.
            TcpListener whitelist = new TcpListener(IPAddress.Loopback, 0);
            whitelist.Start();
            try
            {
                ParkConfig.ParkServer_DingZhi_JieKou13_httpUrl = "http://127.0.0.1:" + ((IPEndPoint)whitelist.LocalEndpoint).Port + "/check";
                ParkConfig.ParkServer_DingZhi_JieKou13_Key = "key13";
                // Accepts one connection and reads until the text ends with '}', which the JSON
                // body is expected to end with. It then sends the reply and returns only the body,
                // the part after the blank line that ends the headers.
                Task<string> asked = Task.Run(() =>
                {
                    using (TcpClient client = whitelist.AcceptTcpClient())
                    {
                        NetworkStream stream = client.GetStream();
                        string request = "";
                        byte[] buffer = new byte[4096];
                        for (int read = 1; read > 0 && !request.EndsWith("}");)
                        {
                            read = stream.Read(buffer, 0, buffer.Length);
                            request += Encoding.UTF8.GetString(buffer, 0, read);
                        }
                        // Content-Length 16 is the exact length of {"success":true}; the boolean
                        // true is what must let the plate in.
                        byte[] reply = Encoding.UTF8.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/json\r\nContent-Length: 16\r\nConnection: close\r\n\r\n{\"success\":true}");
                        stream.Write(reply, 0, reply.Length);
                        return request.Substring(request.IndexOf("\r\n\r\n") + 4);
                    }
                });
                ParkPlateInfo plate = new ParkPlateInfo { plateNumber = "京A00013", InParkTime = DateTime.Now.AddHours(-1), OutParkTime = DateTime.Now };

                Assert.True((bool)Call("_2022.DingZhi_JieKou13_Upload", "CheckPlate", plate));
                // Checks that the booth sent the plate number in its request body.
                Assert.Equal("京A00013", (string)JObject.Parse(asked.Result)["plateNumber"]);
            }
            finally
            {
                whitelist.Stop();
            }
        }

        [Fact]
        public void CollectorAddedDisabledCannotSignIn()
        {
            SchemaDatabase.Create();
            // enable "0" asks the platform to add the collector switched off.
            JObject request = JObject.Parse("{\"method\":\"addParklotUser\",\"params\":{\"userCode\":\"收费员25\",\"passWd\":\"pw25\",\"enable\":\"0\"}}");

            Call("_2022.接口25_河南新乡城管监管平台.DingZhi_JieKou25_Down", "ReceiveJson", request);

            // A collector added as disabled is stored with isDelete 1, so it can't sign in.
            Assert.Equal(1, DBHelper.ExecuteScalar("select isDelete from Sys_Park_User where userName='收费员25'"));
        }

        /// <summary>
        /// Writes one MQTT packet: the type byte, then the body length in 7-bit groups with the
        /// lowest group first and bit 128 marking that more follow. For example 200 is written as
        /// 200 (72 plus 128) and then 1.
        /// </summary>
        private static void Write(Stream broker, int type, byte[] body)
        {
            broker.WriteByte((byte)type);
            for (int length = body.Length; ; length >>= 7)
            {
                broker.WriteByte((byte)(length > 127 ? (length & 127) | 128 : length));
                if (length <= 127)
                {
                    break;
                }
            }
            broker.Write(body, 0, body.Length);
        }

        /// <summary>The next packet of the booth: its type and body.</summary>
        private static byte[] Read(Stream broker, out int type)
        {
            // The high four bits of the first byte are the packet type (1 CONNECT, 3 PUBLISH, 8
            // SUBSCRIBE). The low flag bits are dropped.
            type = broker.ReadByte() >> 4;
            int length = 0;
            // Decodes the length that Write encodes: each byte adds its low seven bits at the next
            // shift, and the loop stops at the first byte without bit 128.
            for (int shift = 0, digit = 128; (digit & 128) != 0; shift += 7)
            {
                digit = broker.ReadByte();
                length |= (digit & 127) << shift;
            }
            byte[] body = new byte[length];
            // Stream.Read may return fewer bytes than asked, so it reads until the whole body is
            // in.
            for (int read = 0; read < length;)
            {
                read += broker.Read(body, read, length - read);
            }
            return body;
        }

        /// <summary>Delivers a platform command on the booth's topic at QoS 0.</summary>
        private static void Deliver(Stream broker, string json)
        {
            // The topic ends in P11, the park id that the test sets for both the connection and
            // interface 11.
            byte[] topic = Encoding.UTF8.GetBytes("thirdpark/server_send/P11");
            MemoryStream body = new MemoryStream();
            // The topic goes first as a two-byte big-endian length. With type 0x30 (PUBLISH at QoS
            // 0) no packet id follows, so the payload comes right after the topic.
            body.WriteByte((byte)(topic.Length >> 8));
            body.WriteByte((byte)topic.Length);
            body.Write(topic, 0, topic.Length);
            byte[] payload = Encoding.UTF8.GetBytes(json);
            body.Write(payload, 0, payload.Length);
            Write(broker, 0x30, body.ToArray());
        }

        /// <summary>The payload of the booth's next publish whose cmd_type is the one given.</summary>
        private static JObject Answer(Stream broker, string cmdType)
        {
            // Skips packets that aren't publishes (type 3) and publishes with another cmd_type, so
            // heartbeats and other traffic don't disturb the test.
            while (true)
            {
                byte[] body = Read(broker, out int type);
                if (type != 3)
                {
                    continue;
                }
                // Skips the two-byte topic length, the topic and a two-byte packet id, so the
                // booth's publishes are read as carrying QoS above 0.
                int start = 2 + ((body[0] << 8) | body[1]) + 2;
                JObject answer = JObject.Parse(Encoding.UTF8.GetString(body, start, body.Length - start));
                if (cmdType.Equals((string)answer["cmd_type"]))
                {
                    return answer;
                }
            }
        }

        /// <summary>
        /// Interface 52 (a listener here) gives a coupon of a fixed 3600 seconds: the 3 h 30 min stay is billed as 2 h 30 min.
        /// </summary>
        [Fact]
        public void FixedDurationCouponTakesItsSecondsOffTheStay()
        {
            SchemaDatabase.Create();
            // The vehicle entered 210 minutes ago under the charge standard from BillTests.Type1.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(parkInOutOrder,plateNumber,plateColor,plateType,authType,inWay,InParkTime,InParkControlName,InParkControlNumber,ChargeStandardId) values('O52','京A00052','蓝色',1,0,0,'"
                + DateTime.Now.AddMinutes(-210).ToString("yyyy-MM-dd HH:mm:ss") + "','入口',1," + BillTests.Type1() + ")");
            using (LocalPlatform platform = new LocalPlatform(context =>
            {
                byte[] reply = Encoding.UTF8.GetBytes("{\"code\":200,\"data\":{\"couponType\":1,\"couponValue\":3600}}");
                context.Response.OutputStream.Write(reply, 0, reply.Length);
            }))
            {
                ParkConfig.ParkServer_DingZhi_JieKou52_httpUrl = platform.Url;

                // GetCouponInfo returns true once the platform grants the coupon; the 3600 s are
                // kept for the plate and applied when its exit is billed.
                Assert.True((bool)Call("_2023.接口52_天沐沃科平台.DingZhi_JieKou52_Upload", "GetCouponInfo", "京A00052"));
            }

            // cIOType 2 bills an exit: 210 min less the coupon's 60 min leaves 150 min, which this
            // standard prices at 9.
            ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(new ControlInfo { cIOType = 2 }, new PlateInfo { VNumber = "京A00052", PlateColor = "蓝色", inWay = 1 }, "admin", true);
            Assert.Equal(9m, plate.nowPayMoney);
        }

        [Fact]
        public void PayNoticeForTheQueriedOrderIsRecorded()
        {
            SchemaDatabase.Create();
            // Same entry as the coupon test; without a coupon the 210 min stay costs 11, which
            // interface 11 reports as 1100 in fen.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_InParkRecords(parkInOutOrder,plateNumber,plateColor,plateType,authType,inWay,InParkTime,InParkControlName,InParkControlNumber,ChargeStandardId) values('O11','京A00011','蓝色',1,0,0,'"
                + DateTime.Now.AddMinutes(-210).ToString("yyyy-MM-dd HH:mm:ss") + "','入口',1," + BillTests.Type1() + ")");
            // Gives the state callback an empty handler and sets the signed-in user to admin
            // before the interface starts handling messages.
            Form_Main.onFormSetAppState = (state, kind) => { };
            Form_Main.user = new User { userName = "admin" };
            // The fake broker listens on a free loopback port, and JaldeViaInfo points the booth's
            // MQTT connection there.
            TcpListener broker = new TcpListener(IPAddress.Loopback, 0);
            broker.Start();
            int port = ((IPEndPoint)broker.LocalEndpoint).Port;
            JaldeViaInfo.IPAddress = "127.0.0.1";
            JaldeViaInfo.Port = port;
            JaldeViaInfo.parkId = "P11";
            ParkConfig.ParkServer_DingZhi_JieKou11_parkID = "P11";
            // the heartbeat job that the connection starts posts here too, never to a platform
            JaldeViaInfo.HttpUrl = "http://127.0.0.1:" + port;
            // Starts the scheduler for the jobs that the connection starts; the finally block
            // stops all of them.
            QuartzBase.init();
            try
            {
                Call("_2022.接口11_zalrevel.DingZhi_JieKou11_Down", "Start");
                using (TcpClient booth = broker.AcceptTcpClient())
                {
                    booth.ReceiveTimeout = 10000;
                    NetworkStream stream = booth.GetStream();
                    // The first packet is the booth's CONNECT; the two-byte body 0,0 sent back is
                    // a CONNACK that accepts it.
                    Read(stream, out _);
                    Write(stream, 0x20, new byte[] { 0, 0 });
                    // Reads until the booth subscribes (type 8); only then will a delivered
                    // command be handled. No SUBACK is sent.
                    for (int type = 0; type != 8;)
                    {
                        Read(stream, out type);
                    }

                    Deliver(stream, "{\"cmd_type\":\"md.jspay.order\",\"seq_id\":\"1\",\"data_items\":[{\"car_no\":\"京A00011\"}]}");
                    // The order answer carries the fee in fen and the out_trade_no that the pay
                    // notice must name.
                    JObject order = Answer(stream, "md.park.getOrder");
                    Assert.Equal(1100, (int)order["data_items"][0]["total_fee"]);
                    // trad_state 0 and the same total of 1100 report the payment of that order.
                    Deliver(stream, "{\"cmd_type\":\"md.jspay.notify.pay.success\",\"seq_id\":\"2\",\"data_items\":[{\"trad_state\":\"0\",\"total_fee\":1100,\"pay_from\":\"wx\",\"time_end\":\""
                        + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\",\"out_trade_no\":\"" + order["data_items"][0]["out_trade_no"] + "\"}]}");

                    Assert.Equal(0, (int)Answer(stream, "md.jspay.notify.pay.success")["result_code"]);
                    // Exactly one pay detail of 11 must be recorded for the plate.
                    Assert.Equal(1, DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords_PayDetails where plateNumber='京A00011' and prePayMoney=11"));
                }
            }
            finally
            {
                // Stops the interface's connection before the broker and the scheduler.
                Call("_2022.接口11_zalrevel.DingZhi_JieKou11_Down", "Stop");
                broker.Stop();
                QuartzBase.StopAll();
            }
        }
    }
}
