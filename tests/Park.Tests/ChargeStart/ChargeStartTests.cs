/*
 * Starts the charge booth as the program does and drives it the way an operator would. The
 * constructor builds a fresh database with an entry lane and an exit lane for this machine, sets
 * the entry and exit rules, points pictures at a temporary folder, and starts a timer that answers
 * dialogs. A test registers answers with When before it presses a button. Until pumps messages so
 * the timer can fire those answers, and waits for a database condition. Dispose restores the
 * config and empties the static pay-window lists, since Form_Main keeps them across tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Park.Tests.Database;
using Park.Tests.Libs;
using Park_cameraSDK.GallaRo;
using Park_charge;
using Park_charge.handInOut;
using Park_charge.handTake;
using Park_charge.inPark;
using Park_common.config;
using Park_common.entity;
using Park_common.unit;
using Park_manage;
using Park_manage_dao;
using Park_manage_dao.control;
using Xunit;
using Form_Main = Park_charge.Form_Main;

namespace Park.Tests.ChargeStart
{
    /// <summary>
    /// The booth as Program starts it: the wait for the database and the login, then the main window
    /// (Form_Main, with the lanes of this computer and the delegates its Load connects). The jobs are run
    /// from its buttons, and their dialogs are answered as the operator answers them.
    /// </summary>
    public class ChargeStartTests : IDisposable
    {
        private const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// One pending answer per form type. Registering again replaces it, and an answer is
        /// dropped once used, so a later window of the same type is left alone.
        /// </summary>
        private readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
        /// <summary>
        /// This is a Windows Forms timer, so it ticks on the UI thread only while messages are
        /// pumped, either by Until's DoEvents or by a modal dialog's loop.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly string images = Path.Combine(Path.GetTempPath(), "park_" + Path.GetRandomFileName());
        /// <summary>
        /// Read at field initialisation, before the constructor overwrites ParkImgUrl, so Dispose
        /// can put it back.
        /// </summary>
        private readonly string oldImages = ParkConfig.ParkImgUrl;
        private Form_Main window;

        public ChargeStartTests()
        {
            SchemaDatabase.Create();
            // The returned charge-standard id is stored on both lanes; the exit test's price comes
            // from it.
            int charge = BillTests.Type1();
            // Each string fills cName, cNumber, cIOType and cCameraIP. The rest of the row gives
            // park type 1, area 1, the standard, this machine's name, camera type 1 and isDel 0.
            foreach (string lane in new[] { "'入口',1,1,'127.0.0.1'", "'出口',2,2,'127.0.0.2'" })
            {
                DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cCameraIP,cParkType,cParkAreaId,ChargeStandardId,computerName,cCameraType,isDel) values("
                    + lane + ",1,1," + charge + ",'" + Environment.MachineName + "',1,0)");
            }
            // In the new database the two lanes get ids 1 and 2, which these companion rows refer
            // to.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control_Other(controlId) values(1),(2)");
            // the entry and exit rules as setup/Config.ini sets them
            ParkConfig.ParkTemp_narmal_InWay = 1;
            ParkConfig.ParkTemp_charge_OutWay = 1;
            ParkConfig.ParkTemp_charge_0 = 1;
            ParkConfig.ParkOpenGate_ShowForm = 1;
            ParkConfig.ParkImgUrl = images;
            timer.Tick += (s, e) => Answer();
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
            ParkConfig.ParkTemp_narmal_InWay = 0;
            ParkConfig.ParkTemp_charge_OutWay = 0;
            ParkConfig.ParkTemp_charge_0 = 0;
            ParkConfig.ParkOpenGate_ShowForm = 0;
            ParkConfig.ParkImgUrl = oldImages;
            // Pay windows live in Form_Main's static array, not in the window, so they outlive it.
            // Left open, one could be found by the next test's search for a visible pay form.
            foreach (Form_Pay pay in Form_Main.form_Pays.Where(p => p != null))
            {
                pay.Dispose();
            }
            // Clears the entries but keeps the array's length for the next window.
            Array.Clear(Form_Main.form_Pays, 0, Form_Main.form_Pays.Length);
            Form_Main.PayFormList.Clear();
            Form_Main.InOutPlateList.Clear();
            window?.Dispose();
        }

        /// <summary>
        /// The next window of type T that shows is answered by the action; message boxes are answered yes.
        /// </summary>
        internal void When<T>(Action<T> answer) where T : Form
        {
            answers[typeof(T)] = f => answer((T)f);
        }

        private void Answer()
        {
            // Snapshot first, because closing a form changes OpenForms during the loop.
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
            {
                Action<Form> answer;
                // The message box form is matched by type name only.
                if (form.GetType().Name == "MessageBoxForm")
                {
                    form.DialogResult = DialogResult.Yes;
                    form.Close();
                }
                else if (answers.TryGetValue(form.GetType(), out answer))
                {
                    // Removed before it runs, so it fires once even if the form is still visible
                    // on the next tick.
                    answers.Remove(form.GetType());
                    // outside the tick, so that a message box the answer opens gets its own answer
                    form.BeginInvoke(new Action(() => answer(form)));
                }
            }
        }

        internal static T Get<T>(object owner, string name)
        {
            // Public is included because a control field may be declared either way.
            return (T)owner.GetType().GetField(name, Own | BindingFlags.Public).GetValue(owner);
        }

        internal static void Click(Control owner, string text)
        {
            // Depth-first search through nested containers for a button with this text.
            foreach (Control c in owner.Controls)
            {
                if (c is Button && c.Text == text)
                {
                    ((Button)c).PerformClick();
                    return;
                }
                Click(c, text);
            }
        }

        internal static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Gives up after 10 seconds. The final assert turns a timeout into a failure.
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
            }
            Assert.True(done());
        }

        internal static User Admin()
        {
            // The password is encrypted as stored; admin/123456 comes with the created schema.
            User user = UserDao.selectByUsernamePwd("admin", EncryptUtil.Encrypt("123456"));
            // The role's menus are loaded, as the menu-permission checks need them.
            user.rolePermission = RoleMenuDao.selectByRole(user.roleId);
            return user;
        }

        /// <summary>
        /// The main window after the login: its lanes and areas, the user and the delegates Load connects;
        /// the lane cameras are not connected (handle -1).
        /// </summary>
        internal Form_Main Window(User user)
        {
            Form_Main.user = user;
            Form_Main.controlList = ControlDao.QueryAll();
            Form_Main.parkAreasList = ControlDao.QueryArea();
            // -1 in all 32 slots marks every lane's camera as not connected.
            Form_Main.QYHandles = Enumerable.Repeat(-1, 32).ToArray();
            window = new Form_Main();
            // Reading Handle creates the window's handle, which BeginInvoke and the dialogs' owner
            // calls need.
            Assert.NotEqual(IntPtr.Zero, window.Handle);
            // Each private instance delegate onX is bound to the window's own method X, as Load
            // would bind it.
            foreach (string name in new[] { "InOutParkUI", "OpenInParkForm", "OpenOutParkForm" })
            {
                FieldInfo field = typeof(Form_Main).GetField("on" + name, Own);
                field.SetValue(window, Delegate.CreateDelegate(field.FieldType, window, name));
            }
            // These two delegates are static, so they are set on the type.
            Form_Main.onOpenOutParkByPay = (Form_Main.DOpenOutParkByPay)Delegate.CreateDelegate(typeof(Form_Main.DOpenOutParkByPay), window, "OpenOutParkByPay");
            Form_Main.onInitUser = (Form_Main.DInitUser)Delegate.CreateDelegate(typeof(Form_Main.DInitUser), window, "InitUser");
            return window;
        }

        /// <summary>
        /// A button of the main window's left menu.
        /// </summary>
        private void Menu(string name)
        {
            // The handler picks the action from the sender's Tag, so a Label carrying the menu
            // name stands in for the button.
            typeof(Form_Main).GetMethod("myLargeBtn_headBtnClick", Own).Invoke(window, new object[] { new Label { Tag = name }, EventArgs.Empty });
        }

        internal static int InPark(string plateNumber)
        {
            return DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='" + plateNumber + "'");
        }

        private void Enter(string plateNumber)
        {
            // The answer is registered before the menu opens the dialog, so the timer fills in the
            // plate and presses 入场.
            When<Form_HandInPark>(f =>
            {
                Get<TextBox>(f, "textBox_plateNumber").Text = plateNumber;
                Click(f, "入场");
            });
            Menu("手工入场");
            // The entry may be written after the dialog closes, so the test waits for exactly one
            // record.
            Until(() => InPark(plateNumber) == 1);
        }

        [Fact]
        public void TheLoginAfterTheDatabaseWaitGivesTheUserWithTheBoothsMenus()
        {
            // The database settings are read from the setup Config.ini under the schema root.
            DatabaseConfig.Init(new IniFiles(Path.Combine(SchemaDatabase.Root, "setup", "Config.ini")));
            When<Form_Login>(f =>
            {
                Get<TextBox>(f, "textBox_userName").Text = "admin";
                Get<TextBox>(f, "textBox_passWord").Text = "123456";
                Click(f, "登录");
            });
            // Login shows the database wait and then the login dialog, which the timer answers.
            User user = Park_manage.Program.Login(new Park_charge.Form_ConnDataBase());
            Assert.Equal("admin", user.userName);
            // Menu 1005 is among the admin role's permissions.
            Assert.Contains(user.rolePermission, m => m.menuId == 1005);
        }

        [Fact]
        public void ATickWhoseQueryEndsAfterTheWaitIsLeftEndsQuietly()
        {
            DatabaseConfig.Init(new IniFiles(Path.Combine(SchemaDatabase.Root, "setup", "Config.ini")));
            Park_charge.Form_ConnDataBase wait = new Park_charge.Form_ConnDataBase();
            // 退出 is pressed as soon as the wait window shows, so ShowDialog returns Cancel.
            wait.Shown += (s, e) => Click(wait, "退出");
            Assert.Equal(DialogResult.Cancel, wait.ShowDialog());
            // the tick that was still querying when 退出 was clicked
            typeof(Park_charge.Form_ConnDataBase).GetMethod("timer1_Tick", Own).Invoke(wait, new object[] { 0 });
        }

        [Fact]
        public void AManualEntryRecordsTheVehicleAtItsLaneAndTheLotListShowsIt()
        {
            Window(Admin());
            Enter("粤B12345");
            // The record carries the entry lane's name and the logged-in operator.
            Assert.Equal("入口|admin", DBHelper.ExecuteValue("select InParkControlName || '|' || InParkUserName from Sys_Park_InParkRecords"));

            DataTable listed = null;
            When<Form_InParkList>(f =>
            {
                listed = (DataTable)Get<GridControl>(f, "gridControl1").DataSource;
                f.Close();
            });
            Menu("场内车辆");
            Assert.Equal("粤B12345", listed.Rows.Cast<DataRow>().Single()["plateNumber"]);
        }

        [Fact]
        public void AManualExitPricesTheStayAndRecordsTheExitAndItsPayment()
        {
            Window(Admin());
            Enter("粤B12345");
            // Moves the entry back 210 minutes, making the stay 3 h 30 min.
            DBHelper.ExecuteNonQuery("update Sys_Park_InParkRecords set InParkTime=datetime('now','localtime','-210 minutes')");

            When<Form_HandOutPark>(f =>
            {
                Get<ComboBox>(f, "comboBox_plateNumber").Text = "粤B12345";
                Click(f, "确定出场");
            });
            Menu("手工出场");
            Form_Pay pay = null;
            // The pay window is taken from the static form_Pays array once one is visible.
            Until(() => (pay = Form_Main.form_Pays.FirstOrDefault(p => p != null && p.Visible)) != null);
            // 210 min: 5 for the first 60, then 150 min begins three more hours at 2 each, so 5 +
            // 6 = 11.
            Assert.Equal("11", Get<Label>(pay, "label_nowPayMoney").Text);
            Click(pay, "收费放行");

            // 3 h 30 min under the lane's standard: 5 for the first hour, 2 for each hour begun after it
            Assert.Equal("出口|admin|11|11", DBHelper.ExecuteValue("select OutParkControlName || '|' || OutParkUserName || '|' || receiveMoney || '|' || nowPayMoney from Sys_Park_OutParkRecords"));
            // Paying and releasing removes the vehicle from the in-park records.
            Assert.Equal(0, InPark("粤B12345"));
        }

        [Fact]
        public void TheHandoverSumsTheOperatorsTakingsSinceTheLoginAndRecordsTheShift()
        {
            User user = Admin();
            // The handover sums takings from the login time onward, so the login is placed an hour
            // back.
            user.loginTime = DateTime.Now.AddHours(-1);
            Window(user);
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), before = DateTime.Now.AddHours(-2).ToString("yyyy-MM-dd HH:mm:ss");
            // Two admin exits after the login (11/11/0 and 5/3/2), one admin exit before it, and
            // one by another operator. Only the first two count: 2 records, 16 received, 14 paid
            // now, 2 prepaid.
            foreach (string exit in new[] { "'admin','" + now + "',11,11,0", "'admin','" + now + "',5,3,2", "'admin','" + before + "',7,7,0", "'guard','" + now + "',9,9,0" })
            {
                DBHelper.ExecuteNonQuery("insert into Sys_Park_OutParkRecords(plateNumber,OutParkUserName,OutParkTime,receiveMoney,nowPayMoney,prePayMoney) values('粤B12345'," + exit + ")");
            }

            When<Form_Succession>(f =>
            {
                Get<TextBox>(f, "textBox_passWord1").Text = "123456";
                Get<TextBox>(f, "textBox_passWord2").Text = "123456";
                Click(f, "确认");
            });
            Menu("交班操作");

            Assert.Equal("admin|2|16|14|2", DBHelper.ExecuteValue("select userName || '|' || recordCount || '|' || receiveMoney || '|' || nowPayMoney || '|' || prePayMoney from Sys_Park_Succession"));
            // The handover also writes a login-log entry for the operator.
            Assert.Equal("交接班", DBHelper.ExecuteValue("select content from Sys_Park_LoginLog where userName='admin'"));
        }

        [Fact]
        public void OpeningTheGateByHandAsksTheReasonAndWritesItsLogWithTheCameraPicture()
        {
            Window(Admin());
            // the exit lane's camera connected, as the window's Connection leaves it
            int camera = QYNetSDK.Net_AddCamera("127.0.0.2");
            Assert.Equal(0, QYNetSDK.Net_ConnCamera(camera, 80, 1000));
            // Slot 1 is the second lane, the exit lane.
            Form_Main.QYHandles[1] = camera;
            When<Form_OpenGate>(f =>
            {
                // The dialog must already hold a picture taken from that camera.
                Assert.NotNull(Get<PictureBox>(f, "pictureBox1").Image);
                Get<ComboBox>(f, "comboBox_freeRemark").Text = "送货车辆";
                Click(f, "确认开闸");
            });
            // The small 开闸 button of lane index 1 is invoked directly.
            typeof(Form_Main).GetMethod("smallBtnClick", Own).Invoke(window, new object[] { "开闸", 1 });

            // The log row must be marked openAuto=1 and carry a non-empty picture path.
            Assert.Equal("出口|admin|送货车辆", DBHelper.ExecuteValue("select controlName || '|' || createName || '|' || remark from Sys_Park_BrakeOpLog where openAuto=1 and imgUrl<>''"));
        }
    }
}
