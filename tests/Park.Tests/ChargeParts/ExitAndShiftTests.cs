/*
 * Exercises three booth routines, each on a fresh schema database from the constructor. A Forms
 * timer started there closes every visible MessageBoxForm with Yes every 50 ms, so dialogs raised
 * by the code under test do not stall it. Dispose stops the timer and switches the overtime rule
 * back off. The blacklist test seeds exit records and calls BlackDao.receive, the handover test
 * drops and restores a view around Form_Succession's save, and the backup test runs
 * BackUpUtil.ClearFile on a temp folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Park.Tests.ChargeStart;
using Park.Tests.Database;
using Park_charge.handTake;
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using Xunit;
using Form_Main = Park_charge.Form_Main;

namespace Park.Tests.ChargeParts
{
    /// <summary>
    /// Booth parts at the exit and the shift's end: the overtime blacklist rule, the handover's totals
    /// and the pruning of old backups.
    /// </summary>
    public class ExitAndShiftTests : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
        /// <summary>
        /// A Forms timer, so Tick runs on the message loop that also runs the dialogs.
        /// </summary>
        private readonly Timer answering = new Timer { Interval = 50 };

        public ExitAndShiftTests()
        {
            SchemaDatabase.Create();
            // message boxes are answered yes
            answering.Tick += (s, e) =>
            {
                // ToList copies the matches first, because closing a form changes
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    box.DialogResult = DialogResult.Yes;
                    box.Close();
                }
            };
            answering.Start();
        }

        public void Dispose()
        {
            answering.Dispose();
            ParkConfig.ParkServer_DingZhi_parkHour_Open = 0;
            ParkConfig.ParkServer_DingZhi_parkHour_MaxCount = 0;
        }

        /// <summary>
        /// Calls a static method of one of 013's internal classes.
        /// </summary>
        private static void Call(string type, string method, params object[] args)
        {
            typeof(Form_Main).Assembly.GetType("Park_charge." + type, true).GetMethod(method, Any).Invoke(null, args);
        }

        /// <summary>
        /// Counts the plate's rows in Sys_Park_BlackPlate.
        /// </summary>
        private static int Blacklisted(string plateNumber)
        {
            return DBHelper.ExecuteScalar("select count(1) from Sys_Park_BlackPlate where plateNumber='" + plateNumber + "'");
        }

        [Fact]
        public void AnExitInTimeAfterTwoOvertimeExitsIsNotBlacklistedWhenThreeAreTheLimit()
        {
            ParkConfig.ParkServer_DingZhi_parkHour_Open = 1;
            ParkConfig.ParkServer_DingZhi_parkHour_MaxCount = 3;
            // the exit records as the exit saves them before the blacklist rules run: two overtime, then this one in time
            foreach (int over in new[] { 1, 1, 0 })
            {
                DBHelper.ExecuteNonQuery("insert into Sys_Park_OutParkRecords(plateNumber,OutParkTime,parkHoursOver) values('粤B12345',datetime('now','localtime')," + over + ")");
            }
            // Rows are 1, 1, 0 with this exit in time, so two overtime exits stay under the limit
            // of 3 and nothing is blacklisted.
            Call("inout.BlackDao", "receive", new ParkPlateInfo { plateNumber = "粤B12345", parkHoursOver = 0 });
            Assert.Equal(0, Blacklisted("粤B12345"));

            // A fourth row, overtime, makes three overtime exits, which reaches the limit and must
            // blacklist the plate.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_OutParkRecords(plateNumber,OutParkTime,parkHoursOver) values('粤B12345',datetime('now','localtime'),1)");
            Call("inout.BlackDao", "receive", new ParkPlateInfo { plateNumber = "粤B12345", parkHoursOver = 1 });
            Assert.Equal(1, Blacklisted("粤B12345"));
        }

        [Fact]
        public void AHandoverWhoseTotalsCannotBeReadIsNotSavedAndTheRetryRecordsTheShiftsTakings()
        {
            Form_Main.user = ChargeStartTests.Admin();
            // onInitUser is set to do nothing so the save has a handler to call.
            Form_Main.onInitUser = u => { };
            // One exit by admin taking 11, expected in the handover as recordCount 1 and
            // receiveMoney 11.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_OutParkRecords(plateNumber,OutParkUserName,OutParkTime,receiveMoney,nowPayMoney,prePayMoney) values('粤B12345','admin',datetime('now','localtime'),11,11,0)");
            // the totals' view out of reach, as on a database error, while the dialog opens and saves
            string view = DBHelper.ExecuteValue("select sql from sqlite_master where name='V_Park_OutParkRecords'");
            // The view's CREATE statement was kept just above, so the same text restores it.
            DBHelper.ExecuteNonQuery("drop view V_Park_OutParkRecords");
            using (Form_Succession handover = new Form_Succession(DateTime.Now.AddHours(-1).ToString("yyyy-MM-dd HH:mm:ss")))
            {
                handover.Show();
                ChargeStartTests.Get<TextBox>(handover, "textBox_passWord1").Text = "123456";
                ChargeStartTests.Get<TextBox>(handover, "textBox_passWord2").Text = "123456";
                ChargeStartTests.Get<Button>(handover, "btn_save").PerformClick();
                // With the view gone the totals cannot be read, and no handover row may be saved.
                Assert.Equal(0, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Succession"));

                DBHelper.ExecuteNonQuery(view);
                // The second save runs only if the first left the form open.
                if (!handover.IsDisposed)
                {
                    ChargeStartTests.Get<Button>(handover, "btn_save").PerformClick();
                }
            }
            // Exactly one saved row is expected; a second row would be joined after a comma and
            // fail the match.
            Assert.Equal("admin|1|11", DBHelper.ExecuteValue("select group_concat(userName || '|' || recordCount || '|' || receiveMoney) from Sys_Park_Succession"));
        }

        [Fact]
        public void PruningOldBackupsKeepsAFolderWhoseNameIsNoDate()
        {
            string dir = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName());
            // One folder named by the date 30 days back and one named notes, each with a file
            // inside.
            string old = Path.Combine(dir, DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd")), notes = Path.Combine(dir, "notes");
            Directory.CreateDirectory(old);
            Directory.CreateDirectory(notes);
            File.WriteAllText(Path.Combine(old, "park.bak"), "");
            File.WriteAllText(Path.Combine(notes, "readme.txt"), "");
            try
            {
                // Keep 7 days: the 30-day-old dated folder goes, while notes has no date to
                // compare and must stay; the path is passed with a trailing separator.
                Call("backup.BackUpUtil", "ClearFile", dir + Path.DirectorySeparatorChar, 7);
                Assert.False(Directory.Exists(old));
                Assert.True(File.Exists(Path.Combine(notes, "readme.txt")));
            }
            finally
            {
                // Deletes the temp tree recursively whatever the outcome.
                Directory.Delete(dir, true);
            }
        }
    }
}
