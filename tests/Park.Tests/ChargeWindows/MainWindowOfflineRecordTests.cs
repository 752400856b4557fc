/*
 * Checks that the booth's default window stores an exit camera's offline pay record without losing
 * the tenths of its amount. The test replaces the window's static lane list and camera handle
 * arrays with one exit lane at index 0 whose camera handle is 9, then calls the private callback
 * with that same handle. The constructor rebuilds the schema, and Dispose restores the saved
 * handle arrays. Once the callback returns, the stored amount is read by polling
 * Sys_Park_OutParkRecords.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using Park.Tests.Database;
using Park_cameraSDK.GallaRo;
using Park_charge;
using Park_common.config;
using Park_common.entity;
using Park_common.entity.control;
using Park_common.unit;
using Xunit;

namespace Park.Tests.ChargeWindows
{
    /// <summary>
    /// The booth's default window (Form_Main): the offline pay record that an exit camera hands over.
    /// </summary>
    public class MainWindowOfflineRecordTests : IDisposable
    {
        /// <summary>
        /// The static handle arrays are shared by every Form_Main, so the originals are kept here
        /// for Dispose to put back.
        /// </summary>
        private readonly int[] qyHandles = Form_Main.QYHandles;
        private readonly int[] serialHandles = Form_Main.VcSerialHandles;

        public MainWindowOfflineRecordTests()
        {
            SchemaDatabase.Create();
        }

        public void Dispose()
        {
            Form_Main.QYHandles = qyHandles;
            Form_Main.VcSerialHandles = serialHandles;
        }

        /// <summary>
        /// An exit camera's offline record of 15.5 yuan due (uiRequired in tenths) is stored with its fraction.
        /// </summary>
        [Fact]
        public void AnOfflineExitRecordKeepsTheTenthsOfItsAmount()
        {
            Form_Main.user = new User { userName = "admin" };
            Form_Main.controlList = new Dictionary<int, ControlInfo> { { 0, new ControlInfo { cName = "出口", cCameraIP = "127.0.0.2", cIOType = 2 } } };
            // Handle 9 at index 0 is the value passed as the callback's first argument below,
            // pairing the record with the only lane.
            Form_Main.QYHandles = new[] { 9 };
            Form_Main.VcSerialHandles = new[] { -1 };
            // uiRequired is in tenths, so 155 is 15.5 yuan; the plate bytes end in NULs.
            QYNetSDK.T_VehPayRsp exit = new QYNetSDK.T_VehPayRsp
            {
                acPlate = Encoding.Default.GetBytes("粤B54321\0\0"),
                acEntryTime = Encoding.Default.GetBytes("2026-12-18 09:00:00"),
                acExitTime = Encoding.Default.GetBytes("2026-12-18 11:00:00"),
                uiRequired = 155,
                ucResultCode = 1,
            };
            using (Form_Main window = new Form_Main())
            {
                typeof(Form_Main).GetMethod("FGetOffLinePayRecordCB", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(window, new object[] { 9, (byte)0, exit, 0u, new QYNetSDK.T_PicInfo(), IntPtr.Zero });
            }
            string stored = "";
            // At most 200 waits of 50 ms, about ten seconds; the loop ends as soon as the query
            // returns a non-empty value.
            for (int wait = 0; wait < 200 && stored == ""; wait++)
            {
                System.Threading.Thread.Sleep(50);
                stored = DBHelper.ExecuteValue("select receiveMoney from Sys_Park_OutParkRecords where plateNumber='粤B54321'");
            }
            // The invariant culture parses the stored decimal point the same way on any machine.
            Assert.Equal(15.5m, decimal.Parse(stored, CultureInfo.InvariantCulture));
        }
    }
}
