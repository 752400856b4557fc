using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Park.Tests.Database;
using Park.Tests.Libs;
using Park_charge;
using Park_charge.handInOut;
using Park_charge.handTake;
using Park_common.config;
using Park_common.unit;
using Park_LargeBtn;
using Park_manage_dao;
using Park_manage_dao.control;
using Park_ViewPanel;
using Xunit;

namespace Park.Tests.ChargeWindowMenus
{
    /// <summary>
    /// The warehouse (Form_XJMain) and weighbridge (Form_BFMain) windows as the program opens them for the
    /// logged-in operator (the delegates their Load connects, the left menu and lane views their InitTree
    /// builds): a right-click on a lane's video opens the lane's menu, and the left menu's 交班操作 opens the
    /// shared handover dialog, which works on the window in use.
    /// </summary>
    public class ChargeWindowMenusTests : IDisposable
    {
        private const BindingFlags Own = BindingFlags.Instance | BindingFlags.NonPublic;
        private readonly Timer answering = new Timer { Interval = 50 };
        private Type awaited;
        private Action<Form> reply;
        private Form window;

        public ChargeWindowMenusTests()
        {
            SchemaDatabase.Create();
            // a capture-controller lane (controlType 1): its view has the menu and no camera to connect
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,cParkType,cParkAreaId,ChargeStandardId,computerName,controlType,isDel) values('入口',1,1,1,1,"
                + BillTests.Type1() + ",'" + Environment.MachineName + "',1,0);insert into Sys_Park_Control_Other(controlId,inControlPayCharge) values(1,0)");
            ParkConfig.ParkTemp_narmal_InWay = 1;
            // message boxes are answered yes, the awaited dialog by its reply (outside the tick)
            answering.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        form.DialogResult = DialogResult.Yes;
                        form.Close();
                    }
                    else if (form.GetType() == awaited)
                    {
                        awaited = null;
                        form.BeginInvoke(reply, form);
                    }
                }
            };
            answering.Start();
        }

        public void Dispose()
        {
            answering.Dispose();
            window?.Dispose();
            ParkConfig.ParkServer_DingZhi_XingJiangOpen = 0;
            ParkConfig.ParkServer_DingZhi_DorveVanOpen = 0;
            ParkConfig.ParkTemp_narmal_InWay = 0;
        }

        private void Reply<T>(Action<T> action) where T : Form
        {
            awaited = typeof(T);
            // a dialog that stays open after its answer (a refused entry or password) is closed
            reply = f =>
            {
                action((T)f);
                if (f.Visible) f.Close();
            };
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Own | BindingFlags.Public | BindingFlags.Static).GetValue(owner);
        }

        private static void Until(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
            }
            Assert.True(done());
        }

        /// <summary>
        /// The window of the flag that Program reads, for admin after the login, with its lanes, the delegates
        /// of its Load and what InitTree builds.
        /// </summary>
        private Form Open(string flag)
        {
            typeof(ParkConfig).GetField(flag).SetValue(null, 1);
            Type type = flag.EndsWith("XingJiangOpen") ? typeof(Form_XJMain) : typeof(Form_BFMain);
            Park_common.entity.User admin = UserDao.selectByUsernamePwd("admin", EncryptUtil.Encrypt("123456"));
            admin.loginTime = DateTime.Now;
            type.GetField("user").SetValue(null, admin);
            type.GetField("controlList").SetValue(null, ControlDao.QueryAll());
            window = (Form)Activator.CreateInstance(type);
            Assert.NotEqual(IntPtr.Zero, window.Handle);
            foreach (string name in new[] { "InOutParkUI", "OpenInParkForm", "InitUser" })
            {
                FieldInfo field = type.GetField("on" + name, Own | BindingFlags.Public | BindingFlags.Static);
                field.SetValue(window, Delegate.CreateDelegate(field.FieldType, window, name));
            }
            type.GetMethod("InitTree", Own).Invoke(window, null);
            return window;
        }

        [Theory]
        [InlineData("ParkServer_DingZhi_XingJiangOpen")]
        [InlineData("ParkServer_DingZhi_DorveVanOpen")]
        public void TheEntryOfALanesRightClickMenuRecordsTheVehicle(string flag)
        {
            ViewPanel lane = Field<TableLayoutPanel>(Open(flag), "tableLayoutPanel").Controls.OfType<ViewPanel>().First(v => 0.Equals(v.panelMax.Tag) && v.PanelViewContextMenuStrip != null);
            // the right button released on the video: Windows' WM_CONTEXTMENU with the screen point
            // the right button released on the video: Windows' WM_CONTEXTMENU at the screen point, which goes up
            // to the first control with a menu (as an unshown window's controls don't pass it on under Mono)
            Control owner = lane.panel_View;
            while (owner.ContextMenuStrip == null) owner = owner.Parent;
            System.Drawing.Point at = lane.panel_View.PointToScreen(new System.Drawing.Point(5, 5));
            Message click = Message.Create(owner.Handle, 0x007B, lane.panel_View.Handle, (IntPtr)(at.Y << 16 | at.X));
            typeof(Control).GetMethod("WndProc", Own).Invoke(owner, new object[] { click });
            ContextMenuStrip menu = lane.PanelViewContextMenuStrip;
            Assert.True(menu.Visible);
            Assert.False(menu.Items["出场"].Visible);

            Reply<Form_HandInPark>(f =>
            {
                Field<TextBox>(f, "textBox_plateNumber").Text = "粤B12345";
                Field<Button>(f, "btn_inPark").PerformClick();
            });
            menu.Items["入场"].PerformClick();
            Until(() => DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where plateNumber='粤B12345' and InParkControlName='入口' and InParkUserName='admin'") == 1);
        }

        [Theory]
        [InlineData("ParkServer_DingZhi_XingJiangOpen")]
        [InlineData("ParkServer_DingZhi_DorveVanOpen")]
        public void TheHandoverFromTheLeftMenuRecordsTheShiftOfTheWindowsOperator(string flag)
        {
            Open(flag);
            DBHelper.ExecuteNonQuery("insert into Sys_Park_OutParkRecords(plateNumber,OutParkUserName,OutParkTime,receiveMoney,nowPayMoney,prePayMoney) values('粤B12345','admin','"
                + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',11,11,0)");
            MyLargeBtn2 button = Field<Panel>(window, "panel_leftBtns").Controls.OfType<MyLargeBtn2>().Single(b => b.BtnTitle == "交班操作");
            Reply<Form_Succession>(f =>
            {
                Field<TextBox>(f, "textBox_passWord1").Text = "123456";
                Field<TextBox>(f, "textBox_passWord2").Text = "123456";
                Field<Button>(f, "btn_save").PerformClick();
            });
            typeof(MyLargeBtn).GetMethod("Part_Click", Own).Invoke(button, new object[] { Field<Label>(button, "label_title"), EventArgs.Empty });

            Assert.Equal("admin|1|11", DBHelper.ExecuteValue("select userName || '|' || recordCount || '|' || receiveMoney from Sys_Park_Succession"));
        }
    }
}
