/*
 * Runs back-office and booth forms on SchemaDatabase's database. Plates are added through
 * Form_PersonAddOrEdit, a lane is edited in batch, and entries and exits go through the lane menu
 * of the booth's main window, with each dialog answered by ChargeStartTests.When. Basics signs in
 * and adds the permission group and the temporary standard that the forms need. The test that
 * loads ParkConfig from Config.ini saves ParkConfig's writable static fields first and restores
 * them afterwards.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Park.Tests.ChargeStart;
using Park.Tests.Database;
using Park.Tests.ManagePlates;
using Park_charge.handInOut;
using Park_common.config;
using Park_common.unit;
using Park_manage.park.control;
using Park_manage.plates;
using Xunit;
using Form_Main = Park_charge.Form_Main;

namespace Park.Tests.ShippedSetup
{
    /// <summary>
    /// The install-free database and Config.ini as setup/ ships them, with only the rows the back office's
    /// own forms would add: the lookups and the monthly standard the forms need, ids of the one type the
    /// forms' lists match, and the entry and exit rules of each vehicle type.
    /// </summary>
    public class ShippedSetupTests
    {
        /// <summary>
        /// Adds an owner named 张三 plus the type number, with a balance of 50, choosing the type
        /// through the combo's SelectedValue.
        /// </summary>
        private static void AddVehicle(string plateNumber, int authType)
        {
            using (Form_PersonAddOrEdit add = new Form_PersonAddOrEdit(0, 0))
            {
                add.Show();
                Forms.Get<TextBox>(add, "textBox_pName").Text = "张三" + authType;
                Forms.Get<TextBox>(add, "textBox_plateNumber").Text = plateNumber;
                Forms.Get<ComboBox>(add, "comboBox_authType").SelectedValue = authType;
                Forms.Get<NumericUpDown>(add, "numeric_balance").Value = 50;
                Forms.Click(add, "btn_save");
            }
            // The stored plate is 京 plus the upper-cased input, so "b12345" is saved as 京B12345.
            Assert.Equal(authType, DBHelper.ExecuteScalar("select authType from Sys_Park_Plate where plateNumber='京" + plateNumber.ToUpper() + "'"));
        }

        private static void Basics()
        {
            // Signs in first; the rows below are then inserted straight into the tables.
            Forms.SignIn();
            DBHelper.ExecuteNonQuery("insert into Sys_Park_AuthGroup(aName,aOrder,isDel) values('全部权限组',1,0)");
            DBHelper.ExecuteNonQuery("insert into Sys_Park_ChargeStandard(cName,chargeType,plateType,isDel) values('临时车',1,1,0)");
        }

        [Fact]
        public void TheBatchLaneEditKeepsTheLanesCameraTypeAndAMonthlyVehicleIsAddedOnTheShippedStandard()
        {
            SchemaDatabase.Create();
            Basics();
            // The lane starts with camera type 8 and panel type 4.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,computerName,cCameraType,cPanelType) values('入口',1,1,1,1,'pc',8,4)");
            using (Form_ControlPiLiangAdd edit = new Form_ControlPiLiangAdd("1"))
            {
                edit.Show();
                ComboBox camera = Forms.Get<ComboBox>(edit, "comboBox_cCameraType"), panel = Forms.Get<ComboBox>(edit, "comboBox_cPanelType");
                // The names chosen are the ones the lists show for 8 and 4, so saving should leave
                // both values as they were.
                camera.SelectedIndex = camera.FindStringExact("海康");
                panel.SelectedIndex = panel.FindStringExact("类型4");
                Forms.Click(edit, "btn_save");
            }
            Assert.Equal("保存成功!", Forms.Messages[Forms.Messages.Count - 1]);
            // || is SQLite string concatenation, so the expected value is "8|4".
            Assert.Equal("8|4", DBHelper.ExecuteValue("select cCameraType || '|' || cPanelType from Sys_Park_Control"));

            AddVehicle("b12345", 1);
            Assert.Equal("月租车|月租", DBHelper.ExecuteValue("select authTypeStr || '|' || plateStandardStr from V_Park_PlateList where plateNumber='京B12345'"));
        }

        /// <summary>
        /// A lane's right-click menu item (入场 or 出场) on the booth's main window, its dialog answered.
        /// </summary>
        private static void Lane<T>(ChargeStartTests booth, Form_Main window, string item, int index, string plateNumber, string field, string button) where T : Form
        {
            booth.When<T>(f =>
            {
                ChargeStartTests.Get<Control>(f, field).Text = plateNumber;
                // the dialog opens on the clicked lane; with none selected its button would fail, so it is closed
                if (ChargeStartTests.Get<ComboBox>(f, "comboBox_ControlNames").SelectedValue != null)
                {
                    ChargeStartTests.Click(f, button);
                }
                else
                {
                    f.Close();
                }
            });
            // smallBtnClick is private and takes the item's text and the lane index.
            typeof(Form_Main).GetMethod("smallBtnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { item, index });
        }

        [Fact]
        public void AnEditedPlateSavesWithItsStandardsAndTheLanesEntryDialogWritesTheRecord()
        {
            using (ChargeStartTests booth = new ChargeStartTests())
            {
                Basics();
                AddVehicle("b12345", 1);
                DBHelper.ExecuteNonQuery("update Sys_Park_Plate set pChargeId=2");// the second of the charge standards
                using (Form_PersonAddOrEdit edit = new Form_PersonAddOrEdit(DBHelper.ExecuteLongValue("select id from Sys_Park_Plate"), DBHelper.ExecuteLongValue("select id from Sys_Park_Person")))
                {
                    edit.Show();
                    Forms.Get<TextBox>(edit, "textBox_pName").Text = "李四";
                    Forms.Click(edit, "btn_save");
                }
                // Changing the name keeps the charge id 2 and the plate standard 1.
                Assert.Equal("李四|2|1", DBHelper.ExecuteValue("select pName || '|' || pChargeId || '|' || plateStandard from V_Park_PlateList"));

                Form_Main window = booth.Window(ChargeStartTests.Admin());
                Lane<Form_HandInPark>(booth, window, "入场", 0, "粤B54321", "textBox_plateNumber", "入场");
                // Until waits for the entry record to be written.
                ChargeStartTests.Until(() => ChargeStartTests.InPark("粤B54321") == 1);
                Assert.Equal("入口", DBHelper.ExecuteValue("select InParkControlName from Sys_Park_InParkRecords"));
            }
        }

        [Fact]
        public void AStoredValueCarEnteredByHandGetsItsRecordAndLeavesUnderTheShippedSettings()
        {
            using (ChargeStartTests booth = new ChargeStartTests())
            {
                Basics();
                AddVehicle("b12345", 2);
                Form_Main window = booth.Window(ChargeStartTests.Admin());
                // the settings as the window's start reads them from Config.ini, put back for the tests that follow
                Dictionary<FieldInfo, object> before = typeof(ParkConfig).GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
                ParkConfig.Init(new IniFiles(Path.Combine(SchemaDatabase.Root, "setup", "Config.ini")));
                try
                {
                    Lane<Form_HandInPark>(booth, window, "入场", 0, "京B12345", "textBox_plateNumber", "入场");
                    ChargeStartTests.Until(() => ChargeStartTests.InPark("京B12345") == 1);
                    Assert.Equal("储值车", DBHelper.ExecuteValue("select authTypeStr from V_Park_InParkRecords"));
                    // The SQLite modifiers move the entry 210 minutes into the past.
                    DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set InParkTime=datetime('now','localtime','-210 minutes')");

                    // Lane index 1 opens the exit dialog, and the plate is picked in its combo.
                    Lane<Form_HandOutPark>(booth, window, "出场", 1, "京B12345", "comboBox_plateNumber", "确定出场");
                    ChargeStartTests.Until(() => DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords") == 1);
                    Assert.Equal(0, ChargeStartTests.InPark("京B12345"));
                    // 3 h 30 min under its charge standard (11) taken from the balance of 50
                    Assert.Equal(39m, DBHelper.ExecuteDecimal("select balance from Sys_Park_Plate"));
                }
                finally
                {
                    foreach (KeyValuePair<FieldInfo, object> setting in before)
                    {
                        // Puts each setting back, even after a failed assert.
                        setting.Key.SetValue(null, setting.Value);
                    }
                }
            }
        }
    }
}
