/*
 * Sets up one entrance lane on this machine with a camera at the loopback address. It adds a
 * person whose monthly plate is granted that lane through an auth group, and an open VzClientSDK
 * handle in slot 0 of the booth's VcHandles. Each test runs a download for today, one through the
 * Form_OffineDown window's background worker and one through ThreadDown's async task queue. It
 * then reads the plate's white-list entry from the SDK device by reflection and compares its
 * enable and expiry times with the plate's begin and end. Dispose closes the handle after each
 * test.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Park.Tests.Database;
using Park_cameraSDK.CaltaVik;
using Park_charge;
using Park_charge.plate;
using Park_charge.query.offline;
using Park_common.entity;
using Park_common.unit;
using Park_manage_dao.control;
using Xunit;

namespace Park.Tests.ChargePlates
{
    /// <summary>
    /// The plate download (车牌下载 → 下载白名单, Form_OffineDown) and the timed one (ThreadDown) push a monthly plate
    /// bound to a type 3 lane of this computer into the camera stand-in's white list.
    /// </summary>
    public class PlateDownloadTests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// The plate begins at 08:00 ten days ahead and ends at 23:59:59 forty days ahead. A date
        /// or time copied from the wrong place would therefore not match.
        /// </summary>
        private readonly DateTime begin = DateTime.Today.AddDays(10).AddHours(8);
        private readonly DateTime end = DateTime.Today.AddDays(40).AddHours(23).AddMinutes(59).AddSeconds(59);
        private readonly int handle;

        public PlateDownloadTests()
        {
            SchemaDatabase.Create();
            // The lane's computerName is this machine's name, so it counts as a lane of this
            // computer.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,computerName,isDel,cCameraType,cCameraIP,zsc3) values('入口',1,1,1,1,'"
                + Environment.MachineName + "',0,3,'127.0.0.1',0);insert into Sys_Park_Control_Other(controlId,inControlPayCharge) values(1,0);"
                + "insert into Sys_Park_Person(pName) values('张三');insert into Sys_Park_AuthGroup(aName,isDel) values('月租',0);"
                + "insert into Sys_Park_AuthGroup_Control(groupId,controlId) values(1,1);insert into Sys_Park_PersonAndAuthGroup(personId,authGroupId) values(1,1);"
                + "insert into Sys_Park_Plate(personId,plateNumber,authType,beginTime,endTime,createTime) values(1,'粤B12345',1,'"
                + begin.ToString("yyyy-MM-dd HH:mm:ss") + "','" + end.ToString("yyyy-MM-dd HH:mm:ss") + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "')");
            Form_Main.user = new User { userName = "admin" };
            // Lanes are reloaded from the database so the booth sees the lane just inserted.
            Form_Main.controlList = ControlDao.QueryAll();
            handle = VzClientSDK.VzLPRClient_Open(null, 80, "admin", "admin");
            // The opened handle sits in slot 0. The other brands share one zero-filled array and
            // DHHandles gets zero pointers, so every handle table exists.
            Form_Main.VcHandles = new int[32];
            Form_Main.VcHandles[0] = handle;
            Form_Main.QYHandles = Form_Main.HKHandles = Form_Main.DAHandles = new int[32];
            Form_Main.DHHandles = new IntPtr[32];
        }

        public void Dispose()
        {
            VzClientSDK.VzLPRClient_Close(handle);
        }

        private static ThreadDownInfo Today()
        {
            // Type 1 over today, from midnight to 23:59:59.
            return new ThreadDownInfo { type = 1, beginTime = DateTime.Today.ToString("yyyy-MM-dd HH:mm:ss"), endTime = DateTime.Today.AddDays(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss") };
        }

        /// <summary>The plate's entry in the camera stand-in's white list, null when none is there.</summary>
        private object Entry()
        {
            // Find returns the SDK device for the handle. Its whiteList is read under the SDK's
            // sync lock because the download writes to it from another thread.
            object device = typeof(VzClientSDK).GetMethod("Find", Any).Invoke(null, new object[] { handle });
            IDictionary list = (IDictionary)device.GetType().GetField("whiteList").GetValue(device);
            lock (typeof(VzClientSDK).GetField("sync", Any).GetValue(null))
            {
                return list.Contains("粤B12345") ? list["粤B12345"] : null;
            }
        }

        private static DateTime Time(object entry, string field)
        {
            VzClientSDK.VZ_TM tm = (VzClientSDK.VZ_TM)entry.GetType().GetField(field).GetValue(entry);
            // Rebuilds a DateTime from the VZ_TM fields, so begin and end are compared to the
            // second.
            return new DateTime(tm.nYear, tm.nMonth, tm.nMDay, tm.nHour, tm.nMin, tm.nSec);
        }

        [Fact]
        public void TheDownloadWindowGivesTheCameraThePlatesBeginDateAndEndTime()
        {
            using (Form_OffineDown window = new Form_OffineDown(Today(), 1))
            {
                window.Show();
                // The private worker is kept so the test can wait for it to finish.
                BackgroundWorker worker = (BackgroundWorker)typeof(Form_OffineDown).GetField("bw", Any).GetValue(window);
                ManagePlates.Forms.PostHere();
                // Runs the import button's handler directly, as a click would.
                typeof(Form_OffineDown).GetMethod("btn_import_Click", Any).Invoke(window, new object[] { null, EventArgs.Empty });
                // Pumps the message loop up to 300 times with 20 ms pauses (about 6 seconds), so
                // the worker's events can run on this thread.
                for (int i = 0; i < 300 && worker.IsBusy; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                // One more pump lets work posted just before IsBusy turned false run too.
                Application.DoEvents();
                Assert.False(worker.IsBusy);
            }
            object entry = Entry();
            Assert.NotNull(entry);
            Assert.Equal(begin, Time(entry, "struTMEnable"));
            Assert.Equal(end, Time(entry, "struTMOverdule"));
        }

        [Fact]
        public void TheTimedDownloadGivesTheCameraThePlatesBeginDateAndEndTime()
        {
            // Queues the download on ThreadDown's task queue and returns.
            ThreadDown.DownList(Today(), 1);
            object queue = typeof(ThreadDown).GetField("asyncTaskQueue", Any).GetValue(null);
            FieldInfo last = typeof(AsyncTaskQueue).GetField("last", Any);
            // Waits up to about 6 seconds, until the entry appears and the queue's last task has
            // completed.
            for (int i = 0; i < 300 && (Entry() == null || !((Task)last.GetValue(queue)).IsCompleted); i++)
            {
                Thread.Sleep(20);
            }
            object entry = Entry();
            Assert.NotNull(entry);
            Assert.Equal(begin, Time(entry, "struTMEnable"));
            Assert.Equal(end, Time(entry, "struTMOverdule"));
        }
    }
}
