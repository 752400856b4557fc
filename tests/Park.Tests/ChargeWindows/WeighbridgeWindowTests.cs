/*
 * Tests the weighbridge windows with DorveVan mode, which the constructor turns on and Dispose
 * turns off. The constructor rebuilds the schema and adds lane 1, an entry lane whose name is
 * longer than 16 characters, so both tests read their lanes through ControlDao. One test shows the
 * entry check dialog for a car at lane 1 and pumps messages until its state label reports the
 * approval that lane 2 logged. The other connects a GallaRo camera for lane 1 under two zsc3
 * values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Park.Tests.Database;
using Park.Tests.Libs;
using Park_cameraSDK;
using Park_charge;
using Park_charge.loading;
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
    /// The weighbridge window (Form_BFMain) connecting a lane's GallaRo camera, whose OSD gets the lane's name.
    /// </summary>
    public class WeighbridgeWindowTests : IDisposable
    {
        public WeighbridgeWindowTests()
        {
            SchemaDatabase.Create();
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,ChargeStandardId,computerName,isDel) values('一号地磅房东侧重型货车入口称重车道',1,1,1,1,"
                + BillTests.Type1() + ",'" + Environment.MachineName + "',0);insert into Sys_Park_Control_Other(controlId,inControlPayCharge) values(1,0)");
            ParkConfig.ParkServer_DingZhi_DorveVanOpen = 1;
        }

        public void Dispose()
        {
            ParkConfig.ParkServer_DingZhi_DorveVanOpen = 0;
        }

        /// <summary>
        /// The entry check of lane 1: the opposite lane 2 logged its approval with an entry time five seconds off,
        /// which the approve button takes as the car's; the window's state shows it approved.
        /// </summary>
        [Fact]
        public void TheEntryCheckShowsTheOppositeLanesApprovalLoggedAFewSecondsOff()
        {
            // Lane 2 is the opposite lane, and its name is the one the expected label text starts
            // with.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,computerName,isDel) values('西侧',2,1,1,1,'"
                + Environment.MachineName + "',0);insert into Sys_Park_Control_Other(controlId,inControlPayCharge) values(2,0)");
            DateTime entered = new DateTime(2026, 12, 18, 8, 0, 10);
            // The log's inParkTime is 08:00:15, five seconds after the car's 08:00:10, with
            // checkState 1, so the approval has to be matched across that gap.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_CheckBfLog(controlName,controlNumber,plateNumber,inParkTime,remark,checkState,checkTime) values('西侧',2,'粤B12345','"
                + entered.AddSeconds(5).ToString("yyyy-MM-dd HH:mm:ss") + "','',1,GetDate())");
            // A real 4×4 PNG in the temp folder serves as both the entry picture and the
            // monitoring picture of the car.
            string picture = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName() + ".png");
            using (Bitmap image = new Bitmap(4, 4))
            {
                image.Save(picture, ImageFormat.Png);
            }
            ParkPlateInfo plate = new ParkPlateInfo { plateNumber = "粤B12345", InParkControlNumber = 1, InParkTime = entered, controlInfo = ControlDao.QueryAll()[0], InParkControlImageName = picture, monitoringInPic = picture };
            using (Form_InPark_DorveVan check = new Form_InPark_DorveVan(plate))
            {
                check.Show();
                Label state = (Label)typeof(Form_InPark_DorveVan).GetField("labelState", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(check);
                Stopwatch watch = Stopwatch.StartNew();
                // Messages are pumped for up to five seconds so the dialog can update its label;
                // if the text never changes, the assertion below reports the last text.
                while (state.Text != "西侧已同意" && watch.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                }
                Assert.Equal("西侧已同意", state.Text);
            }
        }

        /// <summary>
        /// A lane name of more than 16 characters doesn't fit the camera's 33-byte OSD text: the lane still
        /// connects (both GallaRo bindings: zsc3 3 and the older one).
        /// </summary>
        [Theory]
        [InlineData(3)]
        [InlineData(0)]
        public void AWeighbridgeLaneWithALongNameConnectsItsGallaRoCamera(int zsc3)
        {
            Form_BFMain.user = new User { userName = "admin" };
            Dictionary<int, ControlInfo> lanes = ControlDao.QueryAll();
            Form_BFMain.controlList = lanes;
            Form_BFMain.QYHandles = new[] { -1 };
            using (Form_BFMain window = new Form_BFMain())
            {
                Assert.NotEqual(IntPtr.Zero, window.Handle);
                // Connection is called directly below, so the private loading field and the
                // private InitSDK are both prepared through reflection beforehand.
                typeof(Form_BFMain).GetField("loading", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(window, new cameraLoading(1));
                typeof(Form_BFMain).GetMethod("InitSDK", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, null);
                CameraCInfo camera = new CameraCInfo { index = 0, cameraModel = 1, zsc3 = zsc3, IP = "127.0.0.1", Handle = window.Handle };
                // Both zsc3 cases expect ResultState 1 for the camera at lane index 0, whose long
                // name is too long for the OSD text.
                Assert.Equal(1, ((CameraCInfo)window.Connection(camera)).ResultState);
            }
        }
    }
}
