using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Park.Tests.Database;
using Park.Tests.Libs;
using Park_cameraSDK;
using Park_cameraSDK.ValvaRio;
using Park_charge;
using Park_charge.loading;
using Park_charge.register;
using Park_common.entity;
using Park_charge_dao.plate;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.entity.park;
using Park_common.unit;
using Park_manage_dao.control;
using Xunit;

namespace Park.Tests.ChargeWindows
{
    /// <summary>
    /// The in/out-warehouse window (Form_XJMain, XingJiangOpen=1) and the weighbridge window (Form_BFMain,
    /// DorveVanOpen=1): a vehicle read at an entry lane of this computer goes through the window's ReceiveInPark,
    /// with the window's delegates as its Load wires them.
    /// </summary>
    public class ChargeWindowsTests : IDisposable
    {
        private const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic;

        public ChargeWindowsTests()
        {
            SchemaDatabase.Create();
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,ChargeStandardId,computerName,isDel) values('入口',1,1,1,1,"
                + BillTests.Type1() + ",'" + Environment.MachineName + "',0);insert into Sys_Park_Control_Other(controlId,inControlPayCharge) values(1,0)");
            ParkConfig.ParkTemp_narmal_InWay = 1;
        }

        private readonly string images = ParkConfig.ParkImgUrl;
        private readonly int imageDays = ParkConfig.ParkImgDay;

        public void Dispose()
        {
            ParkConfig.ParkImgUrl = images;
            ParkConfig.ParkImgDay = imageDays;
            ParkConfig.ParkServer_DingZhi_XingJiangOpen = 0;
            ParkConfig.ParkServer_DingZhi_DorveVanOpen = 0;
            ParkConfig.ParkTemp_narmal_InWay = 0;
            ParkConfig.ParkSpaceFull_InLimit = 0;
            ParkConfig.ParkSpaceFull_NoInWay = 0;
            ParkConfig.ParkTemp_WuPaiChe_AutoReceive = 0;
            ParkConfig.ParkTemp_WuPaiChe_DiffTime = 60;
        }

        /// <summary>
        /// The window with its lanes and areas; ReceiveInPark shows the result and opens the confirmation
        /// through the delegates Load connects.
        /// </summary>
        private static Form Window(Type type, Dictionary<int, ControlInfo> lanes)
        {
            type.GetField("controlList").SetValue(null, lanes);
            type.GetField("parkAreasList").SetValue(null, ControlDao.QueryArea());
            Form window = (Form)Activator.CreateInstance(type);
            window.CreateControl();
            Assert.NotEqual(IntPtr.Zero, window.Handle);
            foreach (string name in new[] { "InOutParkUI", "OpenInParkForm" })
            {
                FieldInfo field = type.GetField("on" + name, Own);
                field.SetValue(window, Delegate.CreateDelegate(field.FieldType, window, name));
            }
            return window;
        }

        /// <summary>
        /// The plate read at the entry lane (ParkPlateDao.GetPlateInfo) enters through the window as a temporary
        /// vehicle (临停车, the state the entry rules take for it).
        /// </summary>
        private static ParkPlateInfo Enter(Type type, string plateNumber)
        {
            Dictionary<int, ControlInfo> lanes = ControlDao.QueryAll();
            using (Form window = Window(type, lanes))
            {
                ParkPlateInfo plate = ParkPlateDao.GetPlateInfo(lanes[0], new PlateInfo { VNumber = plateNumber, PlateColor = "蓝色" }, "admin");
                Assert.Equal(0, plate.authType);
                plate.plateState = EnumUtil.TPARK_PLATE_STATE.临停车;
                type.GetMethod("ReceiveInPark", Own).Invoke(window, new object[] { plate, 0 });
                Application.DoEvents();
                return plate;
            }
        }

        private static int InParkRecords(string plateNumber)
        {
            return DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + plateNumber + "' and InParkControlName='入口'");
        }

        private static string LastEvent(string plateNumber)
        {
            return DBHelper.ExecuteValue("select eventID || '|' || eventStr from Sys_Park_InOutRecords where plateNumber='" + plateNumber + "' order by id desc limit 1");
        }

        [Fact]
        public void AVehicleEnteringTheWarehouseWindowGetsItsEntryRecord()
        {
            ParkConfig.ParkServer_DingZhi_XingJiangOpen = 1;
            ParkPlateInfo plate = Enter(typeof(Form_XJMain), "粤B12345");
            Assert.Equal(1, InParkRecords("粤B12345"));
            Assert.Same(plate, Form_XJMain.InOutPlateList[0]);
        }

        [Fact]
        public void AVehicleEnteringTheWeighbridgeWindowGetsItsEntryRecord()
        {
            ParkConfig.ParkServer_DingZhi_DorveVanOpen = 1;
            Enter(typeof(Form_BFMain), "粤B12345");
            Assert.Equal(1, InParkRecords("粤B12345"));
        }

        /// <summary>
        /// A lane of type 1 laid out after a camera lane keeps its own short menu: the camera lane's menu still
        /// holds the snapshot entry, in each of the three windows.
        /// </summary>
        [Theory]
        [InlineData(typeof(Form_Main))]
        [InlineData(typeof(Form_XJMain))]
        [InlineData(typeof(Form_BFMain))]
        public void ATypeOneLaneAfterACameraLaneLeavesTheCameraLanesMenuWhole(Type type)
        {
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,computerName,controlType,isDel) values('道闸',2,1,1,1,'"
                + Environment.MachineName + "',1,0);insert into Sys_Park_Control_Other(controlId,inControlPayCharge) values(2,0)");
            type.GetField("user").SetValue(null, new User { userName = "admin", rolePermission = new List<RoleMenu> { new RoleMenu { menuId = 1021 }, new RoleMenu { menuId = 1022 } } });
            using (Form window = Window(type, ControlDao.QueryAll()))
            {
                type.GetMethod("InItView", Own).Invoke(window, null);
                ContextMenuStrip menu = (ContextMenuStrip)type.GetField("dSkinContextMenuStrip1", Own).GetValue(window);
                Assert.True(menu.Items.ContainsKey("抓拍"));
            }
        }

        /// <summary>
        /// A plateless car read at an exit lane with auto-receive on waits in the operator's plate dialog; a car
        /// read meanwhile at the entry lane still enters, in each of the three windows.
        /// </summary>
        [Theory]
        [InlineData(typeof(Form_Main))]
        [InlineData(typeof(Form_XJMain))]
        [InlineData(typeof(Form_BFMain))]
        public void ACarAtTheEntryEntersWhileThePlateOfAPlatelessCarAtTheExitIsAskedFor(Type type)
        {
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,ChargeStandardId,computerName,isDel) values('出口',2,2,1,1,"
                + BillTests.Type1() + ",'" + Environment.MachineName + "',0);insert into Sys_Park_Control_Other(controlId,inControlPayCharge) values(2,0)");
            ParkConfig.ParkTemp_WuPaiChe_AutoReceive = 1;
            ParkConfig.ParkTemp_WuPaiChe_DiffTime = 0;
            type.GetField("user").SetValue(null, new User { userName = "admin" });
            Dictionary<int, ControlInfo> lanes = ControlDao.QueryAll();
            MethodInfo receive = type.GetMethod("ReceivePlate", Own);
            using (Form window = Window(type, lanes))
            {
                Thread exit = new Thread(() => receive.Invoke(window, new object[] { new PlateInfo { Index = lanes.First(l => l.Value.cIOType == 2).Key, VNumber = "无牌车" } }));
                exit.SetApartmentState(ApartmentState.STA);
                exit.Start();
                Form dialog = null;
                for (int i = 0; i < 200 && dialog == null; i++)
                {
                    Thread.Sleep(50);
                    dialog = Application.OpenForms.OfType<Park_charge.handInOut.Form_HandOutPark>().FirstOrDefault(f => f.Visible);
                }
                Assert.NotNull(dialog);
                Task entry = Task.Run(() => receive.Invoke(window, new object[] { new PlateInfo { Index = lanes.First(l => l.Value.cIOType == 1).Key, VNumber = "粤B12345", PlateColor = "蓝色" } }));
                bool entered = entry.Wait(5000);
                dialog.BeginInvoke(new Action(() => dialog.DialogResult = DialogResult.Cancel));
                exit.Join();
                entry.Wait();
                for (int i = 0; i < 3; i++) Application.DoEvents();
                Assert.True(entered);
                Assert.Equal(1, InParkRecords("粤B12345"));
            }
        }

        /// <summary>
        /// The ICE camera of a weighbridge lane reads a plate: the SDK callbacks that the window's InitSDK and
        /// InitDelegates register (shared with the warehouse window) and Connection hands to the camera bring it
        /// to the window's ReceivePlate, and the vehicle enters.
        /// </summary>
        [Fact]
        public void APlateReadByAWeighbridgeLanesCameraEntersThroughTheWindow()
        {
            ParkConfig.ParkServer_DingZhi_DorveVanOpen = 1;
            ParkConfig.ParkImgUrl = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName()) + "\\";
            Form_BFMain.user = new User { userName = "admin" };
            Dictionary<int, ControlInfo> lanes = ControlDao.QueryAll();
            lanes[0].cCameraIP = "127.0.0.1";
            using (Form window = Window(typeof(Form_BFMain), lanes))
            {
                typeof(Form_BFMain).GetField("loading", Own).SetValue(window, new cameraLoading(1));
                foreach (string step in new[] { "InitSDK", "InitDelegates" })
                {
                    typeof(Form_BFMain).GetMethod(step, Own).Invoke(window, null);
                }
                CameraCInfo camera = new CameraCInfo { index = 0, cameraModel = 2, IP = lanes[0].cCameraIP, Handle = window.Handle };
                Assert.Equal(1, ((CameraCInfo)((Form_BFMain)window).Connection(camera)).ResultState);
                Assert.Equal(1, ipcsdk.RaisePlate(camera.IP, "粤B12345"));
                for (int i = 0; i < 3; i++) Application.DoEvents();
                Assert.Equal(1, InParkRecords("粤B12345"));
                ipcsdk.ICE_IPCSDK_Close(Form_BFMain.ICEHandles[0]);
            }
        }

        /// <summary>
        /// The entry confirmation (Form_InPark) of a weighbridge lane: confirming saves the entry with the
        /// window's lanes and operator and hands the vehicle back to the window to open the gate.
        /// </summary>
        [Fact]
        public void ConfirmingTheEntryDialogOfAWeighbridgeLaneEntersTheVehicle()
        {
            ParkConfig.ParkServer_DingZhi_DorveVanOpen = 1;
            Form_BFMain.user = new User { userName = "admin" };
            Dictionary<int, ControlInfo> lanes = ControlDao.QueryAll();
            using (Form window = Window(typeof(Form_BFMain), lanes))
            using (Form_InPark dialog = new Form_InPark(ParkPlateDao.GetPlateInfo(lanes[0], new PlateInfo { VNumber = "粤B12345", PlateColor = "蓝色" }, "admin")))
            {
                FieldInfo open = typeof(Form_BFMain).GetField("onOpenOutParkByPay");
                open.SetValue(null, Delegate.CreateDelegate(open.FieldType, window, "OpenOutParkByPay"));
                dialog.Show();
                ((Button)typeof(Form_InPark).GetField("Btn1", Own).GetValue(dialog)).PerformClick();
                Assert.Equal(1, InParkRecords("粤B12345"));
            }
        }

        /// <summary>
        /// The hourly licence job has no expiry check to make in the weighbridge window (and Form_Main's dongle
        /// object is not there), yet it still clears the picture folders older than ParkImgDay.
        /// </summary>
        [Fact]
        public void TheHourlyJobClearsOldPictureFoldersInTheWeighbridgeWindow()
        {
            ParkConfig.ParkServer_DingZhi_DorveVanOpen = 1;
            ParkConfig.ParkImgUrl = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName());
            ParkConfig.ParkImgDay = 30;
            string old = Directory.CreateDirectory(Path.Combine(ParkConfig.ParkImgUrl, DateTime.Now.AddDays(-40).ToString("yyyyMMdd"))).FullName;
            string today = Directory.CreateDirectory(Path.Combine(ParkConfig.ParkImgUrl, DateTime.Now.ToString("yyyyMMdd"))).FullName;
            new SoftDogQuartz().Execute(null);
            Assert.False(Directory.Exists(old));
            Assert.True(Directory.Exists(today));
        }

        [Fact]
        public void TemporaryVehiclesRefusedAtEntryLeaveOnlyTheRefusal()
        {
            ParkConfig.ParkServer_DingZhi_XingJiangOpen = 1;
            ParkConfig.ParkTemp_narmal_InWay = 3;
            ParkPlateInfo plate = Enter(typeof(Form_XJMain), "粤B12345");
            Assert.Equal(0, InParkRecords("粤B12345"));
            Assert.Equal((int)EnumUtil.TPARK_INOUT_EVENT.其它规则处理 + "|临时车禁止入场", LastEvent("粤B12345"));
            Assert.Equal("临时车禁止入场", plate.resultContent);
        }

        [Fact]
        public void TemporaryVehiclesSetToPassUnderTheBarAreRecordedAsSuch()
        {
            ParkConfig.ParkServer_DingZhi_DorveVanOpen = 1;
            ParkConfig.ParkTemp_narmal_InWay = 2;
            Enter(typeof(Form_BFMain), "粤B12345");
            Assert.Equal(1, InParkRecords("粤B12345"));
            // the entry's own record is written by the background queue, so the two records come in either order
            Assert.Equal(1, DBHelper.ExecuteScalar("select count(1) from Sys_Park_InOutRecords where plateNumber='粤B12345' and eventID=" + (int)EnumUtil.TPARK_INOUT_EVENT.空杆放行));
            Assert.Equal(1, Form_BFMain.controlList[0].BrakeID);
        }

        [Fact]
        public void AFullParkRefusesTemporaryVehiclesWhenSetToRefuse()
        {
            ParkConfig.ParkServer_DingZhi_XingJiangOpen = 1;
            ParkConfig.ParkSpaceFull_InLimit = 2;
            ParkConfig.ParkSpaceFull_NoInWay = 2;
            Enter(typeof(Form_XJMain), "粤B12345");
            Assert.Equal(0, InParkRecords("粤B12345"));
            Assert.Equal((int)EnumUtil.TPARK_INOUT_EVENT.停放空间不足不能进出 + "|" + EnumUtil.TPARK_PLATE_STATE.临停车 + ",车位已满禁止入场", LastEvent("粤B12345"));
        }
    }
}
