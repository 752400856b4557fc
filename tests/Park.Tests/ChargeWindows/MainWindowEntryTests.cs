using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Park.Tests.Database;
using Park.Tests.Libs;
using Park_charge;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using Park_manage_dao.control;
using Xunit;

namespace Park.Tests.ChargeWindows
{
    /// <summary>
    /// The booth's default window (Form_Main): a vehicle read at an entry lane of this computer goes through its
    /// ReceiveInPark, with the delegates its Load connects; a platform the entry asks is a listener here.
    /// </summary>
    public class MainWindowEntryTests : IDisposable
    {
        private const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic;
        private HttpListener platform;

        public MainWindowEntryTests()
        {
            SchemaDatabase.Create();
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,ChargeStandardId,computerName,isDel) values('入口',1,1,1,1,"
                + BillTests.Type1() + ",'" + Environment.MachineName + "',0);insert into Sys_Park_Control_Other(controlId,inControlPayCharge) values(1,0)");
            ParkConfig.ParkTemp_narmal_InWay = 1;
        }

        public void Dispose()
        {
            ParkConfig.ParkTemp_narmal_InWay = 0;
            ParkConfig.ParkFix_SpaceTo1_InWay = 0;
            ParkConfig.ParkServer_DingZhi_JieKou12_Open = 0;
            ParkConfig.ParkServer_DingZhi_JieKou123_Open = 0;
            platform?.Stop();
        }

        /// <summary>
        /// The platform: an address ending in path gets the answer, anything else is answered as taken.
        /// </summary>
        private string Platform(string path, string answer)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            platform = new HttpListener();
            platform.Prefixes.Add("http://127.0.0.1:" + port + "/");
            platform.Start();
            HttpListener listener = platform;
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        bool asked = context.Request.Url.AbsolutePath.EndsWith(path);
                        byte[] reply = Encoding.UTF8.GetBytes(asked ? answer : "{\"code\":0,\"msg\":\"成功\"}");
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            }) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + port;
        }

        /// <summary>
        /// The plate read at the entry lane (ParkPlateDao.GetPlateInfo) enters through the window in the given state.
        /// </summary>
        private static ParkPlateInfo Enter(string plateNumber, EnumUtil.TPARK_PLATE_STATE state)
        {
            Form_Main.user = new User { userName = "admin" };
            Form_Main.controlList = ControlDao.QueryAll();
            Form_Main.parkAreasList = ControlDao.QueryArea();
            using (Form_Main window = new Form_Main())
            {
                Assert.NotEqual(IntPtr.Zero, window.Handle);
                foreach (string name in new[] { "InOutParkUI", "OpenInParkForm" })
                {
                    FieldInfo field = typeof(Form_Main).GetField("on" + name, Own);
                    field.SetValue(window, Delegate.CreateDelegate(field.FieldType, window, name));
                }
                ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(Form_Main.controlList[0], new PlateInfo { VNumber = plateNumber, PlateColor = "蓝色", inWay = 1 }, "admin");
                plate.plateState = state;
                typeof(Form_Main).GetMethod("ReceiveInPark", Own).Invoke(window, new object[] { plate, 0 });
                Application.DoEvents();
                return plate;
            }
        }

        private static int InParkRecords(string plateNumber)
        {
            return DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + plateNumber + "'");
        }

        [Fact]
        public void AReservationCarSetToPassUnderTheBarIsRecordedAsSuch()
        {
            ParkConfig.ParkFix_SpaceTo1_InWay = 5;
            Enter("粤B12345", EnumUtil.TPARK_PLATE_STATE.预约车);
            Assert.Equal(1, InParkRecords("粤B12345"));
            Assert.Equal(1, DBHelper.ExecuteScalar("select count(1) from Sys_Park_InOutRecords where plateNumber='粤B12345' and eventID=" + (int)EnumUtil.TPARK_INOUT_EVENT.空杆放行));
            Assert.Equal(1, Form_Main.controlList[0].BrakeID);
        }

        /// <summary>
        /// A stored-time car whose earlier deductions for this stay already exceed its minutes has nothing
        /// more deducted: its stored time does not grow.
        /// </summary>
        [Fact]
        public void StoredTimeAlreadyDeductedBeyondTheStayLeavesTheBalanceAsItIs()
        {
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Plate(plateNumber,freeTime) values('粤B12345',50);insert into Sys_Park_OutParkRecords_FreeDetails(InParkID,plateNumber,freeType,freeTitle,freeTime) values(7,'粤B12345',1,'储时车',100)");
            Form_Main.user = new User { userName = "admin" };
            Form_Main.controlList = ControlDao.QueryAll();
            ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(Form_Main.controlList[0], new PlateInfo { VNumber = "粤B12345", PlateColor = "蓝色" }, "admin");
            plate.plateState = EnumUtil.TPARK_PLATE_STATE.StoreTimeOut;
            plate.nowPayMoney = 5;
            plate.parkHourMinutes = 10;
            plate.authType = 1;
            plate.inParkId = 7;
            plate.personInfo = new ParkPersonInfo { plate = new Park_common.entity.plate.Plate { plateNumber = "粤B12345", freeTime = 50 } };
            using (Form_Main window = new Form_Main())
            {
                typeof(Form_Main).GetMethod("PayCharge", Own).Invoke(window, new object[] { plate, 0 });
            }
            Assert.Equal(50, DBHelper.ExecuteScalar("select freeTime from Sys_Park_Plate where plateNumber='粤B12345'"));
        }

        /// <summary>
        /// Two adjacent lanes that both ask for payment get a payment window each, whatever their entry ids.
        /// </summary>
        [Fact]
        public void TwoAdjacentLanesAskingForPaymentGetAWindowEach()
        {
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,computerName,isDel) values('出口',2,2,1,1,'"
                + Environment.MachineName + "',0);insert into Sys_Park_Control_Other(controlId,inControlPayCharge) values(2,0)");
            Form_Main.user = new User { userName = "admin" };
            Form_Main.controlList = ControlDao.QueryAll();
            using (Form_Main window = new Form_Main())
            {
                MethodInfo open = typeof(Form_Main).GetMethod("OpenOutParkForm", Own);
                open.Invoke(window, new object[] { new ParkPlateInfo { plateNumber = "粤B11111", inParkId = 1 }, 0 });
                open.Invoke(window, new object[] { new ParkPlateInfo { plateNumber = "粤B22222", inParkId = 3 }, 1 });
                Form_Pay[] shown = Array.FindAll(Form_Main.form_Pays, f => f != null);
                Array.ForEach(shown, f => f.Dispose());
                Array.Clear(Form_Main.form_Pays, 0, Form_Main.form_Pays.Length);
                Form_Main.PayFormList.Clear();
                Assert.Equal(2, shown.Length);
            }
        }

        /// <summary>
        /// A temporary car read at the entry while the platform at the address given to point answers the path so;
        /// it gets no entry record.
        /// </summary>
        private ParkPlateInfo EnterAsking(Action<string> point, string path, string answer)
        {
            point(Platform(path, answer));
            ParkPlateInfo plate = Enter("粤B12345", EnumUtil.TPARK_PLATE_STATE.临停车);
            Assert.Equal(0, InParkRecords("粤B12345"));
            return plate;
        }

        /// <summary>
        /// Interface 123 lets a car in only on status 0; a status that is no number is a refusal.
        /// </summary>
        [Fact]
        public void AnEntryCheckAnsweredWithAStatusThatIsNoNumberRefusesTheCar()
        {
            ParkConfig.ParkServer_DingZhi_JieKou123_Open = 1;
            ParkPlateInfo plate = EnterAsking(url => ParkConfig.ParkServer_DingZhi_JieKou123_httpUrl = url, "/check", "{\"code\":0,\"msg\":\"台账未登记\",\"data\":{\"status\":\"禁止\"}}");
            Assert.Equal("台账未登记", plate.resultContent);
        }

        /// <summary>
        /// Interface 12 allowing a car without its ledger (allowLog false) opens the gate and announces the
        /// platform's message; the booth's own entry handling does not follow.
        /// </summary>
        [Fact]
        public void AnEntryThePlatformOpensWithoutItsLedgerWritesNoEntryRecord()
        {
            ParkConfig.ParkServer_DingZhi_JieKou12_Open = 1;
            ParkPlateInfo plate = EnterAsking(url => ParkConfig.ParkServer_DingZhi_JieKou12_httpUrl = url, "/carPermission", "{\"code\":0,\"data\":{\"allow\":\"true\",\"allowLog\":\"false\",\"msg\":\"平台放行\"}}");
            Assert.Equal("平台放行", plate.resultContent);
        }
    }
}
