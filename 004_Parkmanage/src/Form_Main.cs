/*
 * The main management window keeps the logged-in user in a static field for other forms to read.
 * It reads Config.ini into ParkConfig when the file exists and sets the date format. It then
 * builds its menu bar from the items table: rows are grouped under top-level menus by menu text,
 * and each entry runs Open. Open builds a fresh form from the row's factory, shows it modally and
 * disposes it. ControlIds feeds the lane batch-edit form with every lane id.
 */
using Park_common.config;
using Park_common.entity;
using Park_common.unit;
using Park_manage.park.control;
using Park_manage.park.free;
using Park_manage.unit;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Park_manage
{
    /// <summary>
    /// 后台管理主窗口：登录的用户（各窗体读Form_Main.user）和打开各窗体的菜单
    /// </summary>
    public class Form_Main : Form
    {
        /// <summary>
        /// 当前登录的用户
        /// </summary>
        public static User user;

        /// <summary>
        /// 菜单：所属菜单、名称、打开的窗体；加一个窗体就加一行
        /// </summary>
        private static readonly (string menu, string caption, Func<Form> open)[] items =
        {
            ("车辆管理", "车辆登记", () => new plates.Form_PlateList()),
            ("车辆管理", "人员车辆新增", () => new plates.Form_PersonAddOrEdit(0, 0)),
            ("车辆管理", "车辆台账新增", () => new plates.Form_BasicInfoAddOrEdit(0)),
            ("车辆管理", "运输车辆台账导入", () => new Form_ImportExcel_taizhang(0)),
            ("车辆管理", "厂内车辆台账导入", () => new Form_ImportExcel_taizhang(1)),
            ("车辆管理", "非道路机械台账导入", () => new Form_ImportExcel_taizhang(2)),
            ("车辆管理", "权限组新增", () => new Form_AuthGroupAdd()),
            ("车场设置", "收费标准新增", () => new park.chargeStandard.Form_ChargeAdd(0)),
            ("车场设置", "车道批量修改", () => new Form_ControlPiLiangAdd(ControlIds())),
            ("车场设置", "优惠新增", () => new Form_FreeAdd(0)),
            ("车场设置", "车型识别", () => new Form_BigCar()),
            ("车场设置", "车场参数设置", () => new park.parkSetting.Form_ParkSetting()),
            ("车场设置", "平台对接设置", () => new park.parkSetting.Form_ParkSetting2()),
            ("车场设置", "电子支付设置", () => new park.netPay.Form_NetPay()),
            ("车场设置", "显示屏/语音设置", () => new park.led.Form_LED()),
            ("记录查询", "入场覆盖记录", () => new Form_coverRecords()),
        };

        private MenuStrip menuStrip1;

        public Form_Main(User u)
        {
            // Static and overwritten on each construction, so it always holds the user passed to
            // the most recent Form_Main.
            Form_Main.user = u;
            IniFiles ini = new IniFiles(Application.StartupPath + "\\Config.ini");
            // When Config.ini is missing, ParkConfig.Init is skipped and its settings keep
            // whatever values they already had.
            if (ini.ExistINIFile())
            {
                ParkConfig.Init(ini);
            }
            DateUtil.SetDateTimeFormat();
            menuStrip1 = new MenuStrip();
            foreach (var item in items)
            {
                // Reuses a top-level menu already created with the same text, so rows sharing a
                // menu name end up in one drop-down in table order; the seven 车辆管理 rows give one
                // menu with seven entries.
                ToolStripMenuItem menu = menuStrip1.Items.Cast<ToolStripMenuItem>().FirstOrDefault(m => m.Text == item.menu);
                if (menu == null)
                {
                    menu = new ToolStripMenuItem(item.menu);
                    menuStrip1.Items.Add(menu);
                }
                // The click lambda captures this item's factory, so each entry opens its own form.
                Func<Form> open = item.open;
                menu.DropDownItems.Add(item.caption, null, (s, e) => Open(open));
            }
            Controls.Add(menuStrip1);
            MainMenuStrip = menuStrip1;
            Text = "停车场管理系统  当前用户：" + u.userName;
            ClientSize = new System.Drawing.Size(1024, 700);
            WindowState = FormWindowState.Maximized;
        }

        private void Open(Func<Form> open)
        {
            // The factory runs on every click, so each click gets a new form, and ControlIds is
            // queried at click time rather than at startup.
            Form form = open();
            form.ShowDialog(this);
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // once the dialog returns.
            form.Dispose();
        }

        /// <summary>
        /// 全部车道的id，逗号分隔（车道批量修改的对象）
        /// </summary>
        private static string ControlIds()
        {
            DataTable dt = DBHelper.ExecuteDataTable("select id from Sys_Park_Control");
            // Returns an empty string when the query gives no table; ids 3, 5 and 9 produce
            // "3,5,9", and no rows also yields "".
            return dt == null ? "" : string.Join(",", dt.Rows.Cast<DataRow>().Select(r => r["id"].ToString()));
        }
    }
}
