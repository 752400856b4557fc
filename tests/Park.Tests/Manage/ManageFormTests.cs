/*
 * Drives back-office forms the way a user would: fields are reached by name through reflection,
 * text is typed into them, buttons are clicked with PerformClick, and the database is checked
 * afterwards. AnswerMessageBoxes runs around clicks that may show a message box, so a modal box
 * cannot hold the click open. Tests that save through a form first assign Form_Main.user from a
 * LogIn. Each test calls SchemaDatabase.Create itself and seeds only the rows it needs.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Park.Tests.Database;
using Park_common.unit;
using Park_manage;
using Park_manage.park.free;
using Xunit;

namespace Park.Tests.Manage
{
    /// <summary>
    /// The back office's jobs through its own forms, on a database made from the schema file,
    /// each save clicked as the button does.
    /// </summary>
    public class ManageFormTests
    {
        /// <summary>
        /// Looks the field up by its exact name among public and non-public instance fields. A
        /// misspelled name makes GetField return null, and the call then throws
        /// NullReferenceException.
        /// </summary>
        private static T Get<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Answers the message boxes the forms show (Yes where one asks), so that a click returns.
        /// </summary>
        private static Timer AnswerMessageBoxes()
        {
            // A Windows Forms timer ticks on the UI thread. A modal message box runs its own
            // message loop, so the tick still fires while the box is open and PerformClick is
            // waiting.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the matches first, because closing a form changes
                // Application.OpenForms while the loop runs.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Setting Yes before closing makes any question box return Yes, so the form
                    // takes its Yes branch.
                    f.DialogResult = DialogResult.Yes;
                    f.Close();
                }
            };
            timer.Start();
            // The caller disposes the timer in a using block, which stops the answering.
            return timer;
        }

        /// <summary>
        /// Logs in through the login form; null when the form stays open.
        /// </summary>
        private static Park_common.entity.User LogIn(string userName, string passWord)
        {
            using (Form_Login login = new Form_Login())
            {
                // Show runs the form's load before the fields are filled and the button is
                // clicked.
                login.Show();
                Get<TextBox>(login, "textBox_userName").Text = userName;
                Get<TextBox>(login, "textBox_passWord").Text = passWord;
                Get<Button>(login, "btn_login").PerformClick();
                // Only a DialogResult of OK counts as a login; anything else gives null.
                return login.DialogResult == DialogResult.OK ? login.user : null;
            }
        }

        [Fact]
        public void LoginTakesTheSeededAccountWithItsMenusAndRefusesAWrongPassword()
        {
            SchemaDatabase.Create();
            using (AnswerMessageBoxes())
            {
                // The wrong password leaves the form without OK, so the result is null.
                Assert.Null(LogIn("admin", "654321"));
                Park_common.entity.User user = LogIn("admin", "123456");
                Assert.Equal("admin", user.userName);
                // The seeded admin account arrives with its role's menus, including menu 401.
                Assert.Contains(user.rolePermission, m => m.menuId == 401);
            }
        }

        [Fact]
        public void ATickWhoseQueryEndsAfterTheWaitIsLeftEndsQuietly()
        {
            SchemaDatabase.Create();
            // Database settings are loaded from setup/Config.ini under SchemaDatabase.Root before
            // the waiting form starts.
            Park_common.config.DatabaseConfig.Init(new IniFiles(System.IO.Path.Combine(SchemaDatabase.Root, "setup", "Config.ini")));
            Form_ConnDataBase wait = new Form_ConnDataBase();
            // Clicking 退出 as soon as the form appears ends ShowDialog with Cancel.
            wait.Shown += (s, e) => Get<Button>(wait, "btn_canle").PerformClick();
            // The tick invoked below runs after the form has closed, with 0 as its sender; the
            // test only requires that it return without throwing.
            Assert.Equal(DialogResult.Cancel, wait.ShowDialog());
            // the tick that was still querying when 退出 was clicked
            typeof(Form_ConnDataBase).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(wait, new object[] { 0 });
        }

        [Fact]
        public void ChangingAPlateRenamesItsRowAndWritesAnOperationRecord()
        {
            SchemaDatabase.Create();
            // Person 7 and plate 9 are seeded with upload_yun 1, so the save can be seen resetting
            // it.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Person(id,pName,departId) values(7,'张三',1)");
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Plate(id,personId,plateNumber,authType,beginTime,endTime,balance,upload_yun) values(9,7,'鲁A11111',1,'2026-01-01 00:00:00','2026-12-31 23:59:59',0,1)");
            using (AnswerMessageBoxes())
            {
                // The form records its operator from Form_Main.user, so that field is set from a
                // real login first.
                Form_Main.user = LogIn("admin", "123456");
                using (Form_UpdatePlateNumber form = new Form_UpdatePlateNumber("鲁A11111", 9))
                {
                    form.Show();
                    Get<TextBox>(form, "textBox_newPlate").Text = "鲁B22222";
                    Get<Button>(form, "btn_save").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            }
            // The row keeps id 9 and takes the new number.
            Assert.Equal("鲁B22222", DBHelper.ExecuteValue("select plateNumber from Sys_Park_Plate where id=9"));
            // The change sets upload_yun back to 0.
            Assert.Equal(0, DBHelper.ExecuteScalar("select upload_yun from Sys_Park_Plate where id=9"));
            // A single operation record of type 4 names the operator, the owner, the plate id and
            // both numbers; the || concatenation is SQLite syntax.
            Assert.Equal("4|admin|张三|9|更换车牌 新车牌：鲁B22222|旧车牌：鲁A11111",
                DBHelper.ExecuteValue("select OpType||'|'||OpName||'|'||personName||'|'||plateId||'|'||OpContent from Sys_Park_PlateOperationRecords where plateNumber='鲁B22222'"));
        }

        [Fact]
        public void TakingOverAPlateForARecordDeletedMeanwhileKeepsTheOtherAuthorization()
        {
            SchemaDatabase.Create();
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Person(id,pName,departId) values(8,'李四',1)");
            // Plate 10 already carries 鲁B22222 for another person, valid until 2027-01-31.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Plate(id,personId,plateNumber,authType,beginTime,endTime,balance) values(10,8,'鲁B22222',1,'2026-02-01 00:00:00','2027-01-31 23:59:59',0)");
            Form_Main.user = LogIn("admin", "123456");
            // the list still shows 鲁A11111 (id 9), which another operator has deleted meanwhile
            using (AnswerMessageBoxes())
            using (Form_UpdatePlateNumber form = new Form_UpdatePlateNumber("鲁A11111", 9))
            {
                form.Show();
                Get<TextBox>(form, "textBox_newPlate").Text = "鲁B22222";
                Get<Button>(form, "btn_save").PerformClick();
            }
            // Saving for plate 9, which no longer exists, leaves plate 10's number and end time
            // unchanged.
            Assert.Equal("鲁B22222|2027-01-31 23:59:59", DBHelper.ExecuteValue("select plateNumber||'|'||endTime from Sys_Park_Plate where id=10"));
        }

        [Fact]
        public void AssigningGroupsReplacesEachPersonsGroupsAndQueuesTheUpload()
        {
            SchemaDatabase.Create();
            // Group 1 is held by persons 5 and 8 before the edit, and persons 5, 6 and 8 all start
            // with upload_yun 1.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_AuthGroup(id,aName,aOrder,isDel) values(1,'全部权限组',1,0),(2,'东门',2,0),(3,'西门',3,0)");
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Person(id,pName,upload_yun) values(5,'甲',1),(6,'乙',1),(8,'丙',1)");
            DBHelper.ExecuteNonQuery("insert into Sys_Park_PersonAndAuthGroup(personId,authGroupId) values(5,1),(8,1)");
            using (AnswerMessageBoxes())
            {
                Form_Main.user = LogIn("admin", "123456");
                // The form edits persons 5 and 6 only, passed as a comma-separated list.
                using (Form_AuthGroups form = new Form_AuthGroups("5,6"))
                {
                    form.Show();
                    CheckedComboBoxEdit groups = Get<CheckedComboBoxEdit>(form, "cbo_authGroupKeys");
                    // Group 1 starts checked, the group that person 5 already holds.
                    Assert.Equal(CheckState.Checked, groups.Properties.Items[0].CheckState);
                    groups.Properties.Items[0].CheckState = CheckState.Unchecked;
                    groups.Properties.Items[1].CheckState = CheckState.Checked;
                    groups.Properties.Items[2].CheckState = CheckState.Checked;
                    Get<Button>(form, "btn_save").PerformClick();
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
            }
            // Persons 5 and 6 now hold exactly groups 2 and 3, and person 5's earlier group 1 is
            // gone; person 8, not in the list, keeps group 1.
            Assert.Equal("5:2,5:3,6:2,6:3,8:1", DBHelper.ExecuteValue("select group_concat(personId||':'||authGroupId) from (select * from Sys_Park_PersonAndAuthGroup order by personId,authGroupId)"));
            // The save resets upload_yun to 0 for the two edited people only.
            Assert.Equal("0,0,1", DBHelper.ExecuteValue("select group_concat(upload_yun) from (select upload_yun from Sys_Park_Person order by id)"));
        }

        [Fact]
        public void ADiscountRuleIsSavedOnceUnderItsName()
        {
            SchemaDatabase.Create();
            using (AnswerMessageBoxes())
            {
                // The same rule is entered twice, each time on a new form.
                for (int i = 0; i < 2; i++)
                {
                    using (Form_FreeAdd form = new Form_FreeAdd(0))
                    {
                        form.Show();
                        Get<TextBox>(form, "txt_freeTitle").Text = "员工优惠";
                        Get<ComboBox>(form, "comboBox_freeType").SelectedValue = 2;
                        Get<NumericUpDown>(form, "numeric_freeMoney").Value = 5.5m;
                        Get<Button>(form, "btn_save").PerformClick();
                        // The first save closes with OK. The second, under a name already stored,
                        // leaves DialogResult None, so that form stays open.
                        Assert.Equal(i == 0 ? DialogResult.OK : DialogResult.None, form.DialogResult);
                    }
                }
            }
            // Only one row exists afterwards, and the view adds freeTypeStr for type 2.
            Assert.Equal("员工优惠|2|5.5|减免金额", DBHelper.ExecuteValue("select freeTitle||'|'||freeType||'|'||freeMoney||'|'||freeTypeStr from V_Park_FreeList"));
        }

        [Fact]
        public void EditingADiscountByDayWritesItsNewHours()
        {
            SchemaDatabase.Create();
            // Discount 3 is seeded as type 4 with freeTime 2.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_FreeList(id,freeTitle,freeType,freeTime,freeMoney,freeDiscount) values(3,'按天',4,2,0,0)");
            using (AnswerMessageBoxes())
            using (Form_FreeAdd form = new Form_FreeAdd(3))
            {
                form.Show();
                // Only the hours are changed; the form loads the rest from row 3.
                Get<NumericUpDown>(form, "numeric_freeTime").Value = 5;
                Get<Button>(form, "btn_save").PerformClick();
            }
            // The type stays 4 and freeTime becomes 5.
            Assert.Equal("4|5", DBHelper.ExecuteValue("select freeType||'|'||freeTime from Sys_Park_FreeList where id=3"));
        }
    }
}
