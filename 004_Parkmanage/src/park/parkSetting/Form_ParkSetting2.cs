/*
 * Builds a settings window that skins its buttons and fills its lookup lists, grids and checked
 * lists from database tables and ParkConfig. It hides the tab strip and offers every allowed
 * GroupBox as a "tag.text" entry in listBox1. While loading it records which groups have a checked
 * CheckBox in TagList. InitMenu rebuilds the list from menus, filtered by text or replaced by
 * TagList. Database errors are swallowed, leaving the related control empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CCWin;
using DevExpress.XtraEditors.Controls;
using Park_common.skin;
using Park_common.unit;
using Park_common.config;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting2 : Skin_DevExpress
    {
        /// <summary>
        /// Maps each GroupBox's Tag string to the box; the load loop checks ContainsKey, so a
        /// repeated tag keeps its first box.
        /// </summary>
        private Dictionary<string, GroupBox> GroupBoxs = new Dictionary<string, GroupBox>();

        /// <summary>
        /// Entries ("tag.text") for groups that had at least one checked CheckBox when the form
        /// loaded; InitMenu shows these instead of the filtered list when checkBox1 is checked.
        /// </summary>
        private List<string> TagList = new List<string>();
        /// <summary>
        /// Every allowed group as "tag.text", sorted by the numeric tag; this is the full list that
        /// InitMenu filters.
        /// </summary>
        private List<string> menus = new List<string>();
        private GroupBox oldGroupBox = null;
        private bool pwdAccepted = false;
        private System.ComponentModel.IContainer components = null;

        public Form_ParkSetting2()
        {
            InitializeComponent();

            //***********皮肤***********
            this.CaptionBackColorBottom = SkinConfig.titleBgColor;
            this.CaptionBackColorTop = SkinConfig.titleBgColor;
            this.TitleColor = SkinConfig.titleFontColor;
            // Only controls placed directly on the form are visited, so a SkinButton nested inside
            // a panel or tab page keeps its designer colors.
            foreach (Control control in this.Controls)
            {
                if (control is CCWin.SkinControl.SkinButton)
                {
                    CCWin.SkinControl.SkinButton sbtn = (CCWin.SkinControl.SkinButton)control;
                    sbtn.BaseColor = SkinConfig.btnColor;
                    sbtn.BorderColor = SkinConfig.btnColor;
                    sbtn.DownBaseColor = SkinConfig.btnColor2;
                    sbtn.MouseBaseColor = SkinConfig.btnColor2;
                    sbtn.ForeColor = SkinConfig.btnFontColor;
                }
            }
            //***********皮肤***********
        }

        private void Form_ParkSetting_Load(object sender, EventArgs e)
        {
            // A fixed size with a 1-pixel height collapses the tab headers, so the tabs cannot be
            // picked by clicking a header.
            tabControl4.SizeMode = TabSizeMode.Fixed;
            tabControl4.ItemSize = new Size(0, 1);
            InitSelect();
            InitUI();
            InitInAuthByWeek();

            // Detaching these pages removes them from tabControl4.Controls, so the loop below
            // never sees their group boxes.
            if (ParkConfig.overstate != 1)
            {
                tabPage100.Parent = null;
                tabPage101.Parent = null;
            }

            foreach (Control c in tabControl4.Controls)
            {
                if (c is TabPage)
                {
                    TabPage tp = (TabPage)c;
                    //遍历容器控件
                    foreach (Control c1 in tp.Controls)
                    {
                        if (c1 is GroupBox)
                        {
                            (c1 as GroupBox).Visible = false;

                            // A GroupBox with a null Tag is still hidden but never becomes a menu
                            // entry; a non-numeric Tag parses to 0 and counts as an ordinary
                            // group.
                            string tag = "0";
                            if (((GroupBox)c1).Tag != null)
                            {
                                tag = ((GroupBox)c1).Tag.ToString();
                                bool s = false;
                                int b = 0;
                                int.TryParse(tag, out b);
                                // Tags of 10000 and up are allowed only when overstate is 1 and
                                // the current time has not passed MyConst.MyValidTime; the date
                                // check runs second, so it wins.
                                if (b >= 10000)
                                {
                                    if (ParkConfig.overstate == 1)
                                    {
                                        s = true;
                                    }
                                    if (DateTime.Now > MyConst.MyValidTime)
                                    {
                                        s = false;
                                    }
                                }
                                else
                                {
                                    s = true;
                                }

                                if (s)
                                {
                                    // When the configured password equals this fixed literal, only
                                    // the group tagged "130" is offered; otherwise every allowed
                                    // group except "130" is offered.
                                    if ("CONFIG_PASSWORD_PLACEHOLDER".Equals(ParkConfig.ParkServer_DingZhi_JieKou123_Pwd))
                                    {
                                        if ("130".Equals(tag))
                                        {
                                            menus.Add(tag + "." + ((GroupBox)c1).Text);

                                            if (!GroupBoxs.ContainsKey(tag))
                                            {
                                                GroupBoxs.Add(tag, ((GroupBox)c1));
                                            }
                                            // This leaves only the loop over the current tab
                                            // page's controls; scanning goes on with the next tab
                                            // page.
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        if (!"130".Equals(tag))
                                        {
                                            menus.Add(tag + "." + ((GroupBox)c1).Text);

                                            if (!GroupBoxs.ContainsKey(tag))
                                            {
                                                GroupBoxs.Add(tag, ((GroupBox)c1));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Sorts by the number before the first '.' rather than as text, so "25.A" comes before
            // "130.B", although ordinal string order would put "130" first.
            menus.Sort(delegate (string a, string b) {
                int tagA = 0;
                int.TryParse(a.Substring(0, a.IndexOf('.')), out tagA);
                int tagB = 0;
                int.TryParse(b.Substring(0, b.IndexOf('.')), out tagB);
                if (tagA < tagB) return -1;
                return 1;
            });

            // Binds the menus list itself, so InitMenu with an empty filter rebinds this same
            // instance.
            listBox1.DataSource = menus;

            if (GroupBoxs != null)
            {
                foreach (var item in GroupBoxs)
                {
                    var key = item.Key;
                    GroupBox wgb = item.Value;
                    // This local only records whether this
                    // group box has at least one checked CheckBox.
                    bool f = false;
                    {
                        foreach (Control control in wgb.Controls)
                        {
                            if (control is CheckBox)
                            {
                                CheckBox ch2 = control as CheckBox;
                                if (ch2 != null)
                                {
                                    if (ch2.Checked)
                                    {
                                        f = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (f)
                        {
                            TagList.Add(key + "." + wgb.Text);
                        }
                    }
                }
            }

            // These handlers are subscribed only after the loading steps above, so changes made
            // during loading don't run them through these subscriptions.
            checkBox_ParkServer_DingZhi_JieKou79_Open.CheckedChanged += new EventHandler(checkBox_ParkServer_DingZhi_JieKou79_Open_CheckedChanged);
            checkBox_ParkServer_DingZhi_JieKou82_Open.CheckedChanged += new EventHandler(checkBox_ParkServer_DingZhi_JieKou82_Open_CheckedChanged);
            checkBox_ParkServer_DingZhi_JieKou116_Open.CheckedChanged += new EventHandler(checkBox_ParkServer_DingZhi_JieKou116_Open_CheckedChanged);
            checkBox_ParkServer_DingZhi_JieKou119_Open.CheckedChanged += new EventHandler(checkBox_ParkServer_DingZhi_JieKou119_Open_CheckedChanged);
        }

        /// <summary>
        /// Keeps each menu entry containing str (case-sensitive, tag or text), e.g. "13" matches
        /// both "13.x" and "130.y". An empty str keeps all entries. When checkBox1 is checked and
        /// TagList has entries, the result is a copy of TagList and the text filter is ignored.
        /// </summary>
        private void InitMenu(string str)
        {
            List<string> temps = new List<string>();

            if (!string.IsNullOrEmpty(str))
            {
                for (int i = 0; i < menus.Count; i++)
                {
                    if (menus[i].Contains(str))
                    {
                        temps.Add(menus[i]);
                    }
                }
            }
            else
            {
                temps = menus;
            }

            if (checkBox1.Checked && TagList != null && TagList.Count > 0)
            {
                temps = new List<string>();

                foreach (var item in TagList)
                {
                    temps.Add(item);
                }
            }

            listBox1.DataSource = temps;
        }

        /// <summary>
        /// Fills the lookup controls from the database; a query that throws or returns no rows
        /// leaves its control cleared and unbound.
        /// </summary>
        private void InitSelect()
        {
            // Must run before any DataSource binding because it only depends on the designer items
            // of this combo.
            comboBox_ParkServer_DingZhi_JieKou87_type.SelectedIndex = 0;

            DataTable dt = null;

            #region 费率标准
            try
            {
                dt = DBHelper.ExecuteDataTable("select id,cName from Sys_Park_ChargeStandard");
            }
            catch (Exception)
            {
            }
            comboBox_DZ2_ChargeStandard.Items.Clear();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Clearing the old binding before assigning dt makes the combo rebind even if this
                // runs again.
                comboBox_DZ2_ChargeStandard.DataSource = null;
                comboBox_DZ2_ChargeStandard.DataSource = dt;
                comboBox_DZ2_ChargeStandard.DisplayMember = "cName";
                comboBox_DZ2_ChargeStandard.ValueMember = "id";
                comboBox_DZ2_ChargeStandard.SelectedIndex = 0;
            }
            #endregion

            #region 权限类型
            dt = null;
            try
            {
                // Excludes id 30000 and ids of 0 or less; the time-slot list below keeps rows with
                // an id of 0 or less.
                dt = DBHelper.ExecuteDataTable("select * from V_Park_AuthType where id>0 and id !=30000");
            }
            catch (Exception)
            {
            }
            comboBox_ParkServer_DingZhi_JieKou49_authType.Items.Clear();
            if (dt != null && dt.Rows.Count > 0)
            {
                comboBox_ParkServer_DingZhi_JieKou49_authType.DataSource = dt;
                comboBox_ParkServer_DingZhi_JieKou49_authType.DisplayMember = "cName";
                comboBox_ParkServer_DingZhi_JieKou49_authType.ValueMember = "id";
                // Index 1 is chosen when there are at least two rows; a single row selects index 0.
                comboBox_ParkServer_DingZhi_JieKou49_authType.SelectedIndex = dt.Rows.Count > 1 ? 1 : 0;
            }
            #endregion

            #region 时段配置权限类型
            dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select * from V_Park_AuthType where id !=30000");
            }
            catch (Exception)
            {
            }
            textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.Items.Clear();
            if (dt != null && dt.Rows.Count > 0)
            {
                CheckedListBoxItem[] items = new CheckedListBoxItem[dt.Rows.Count];

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each item's value is the row's id object; the matching below compares its
                    // ToString() form with the config text.
                    items[i] = new CheckedListBoxItem(dt.Rows[i]["id"], dt.Rows[i]["cName"].ToString());
                }
                textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.Items.AddRange(items);
            }
            // The config holds comma-separated ids; each piece is trimmed, so "1, 3" checks the
            // items whose id is 1 and 3, and ids with no matching item are ignored.
            if (!string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_JieKou83_AuthTypes))
            {
                string[] strArr = ParkConfig.ParkServer_DingZhi_JieKou83_AuthTypes.Split(',');
                for (int i = 0; i < textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.Items.Count; ++i)
                {
                    for (int j = 0; j < strArr.Length; j++)
                    {
                        DevExpress.XtraEditors.Controls.CheckedListBoxItem o = textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.Items[i];
                        if ((o.Value).ToString() == strArr[j].Trim())
                        {
                            textBox_ParkServer_DingZhi_JieKou83_AuthTypes.Properties.Items[i].CheckState = CheckState.Checked;
                            break;
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Fills gridControl4 with one row per weekday rule: week values 1 to 6 get their day names
        /// and any other value gets the last day name. The ten char columns are joined with commas
        /// into charStr. On a query error dt stays null and the grid is bound to null.
        /// </summary>
        private void InitInAuthByWeek()
        {
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("select id,case when week=1 then '星期一' when week=2 then '星期二'  when week = 3 then '星期三' when week = 4 then '星期四'  when week = 5 then '星期五'  when week = 6 then '星期六' else '星期日' end as weekStr, (char1 + ',' + char2 + ',' + char3 + ',' + char4 + ',' + char5+ ',' + char6+ ',' + char7+ ',' + char8+ ',' + char9+ ',' + char10) as charStr  from Sys_Park_InAuthByWeek");
            }
            catch (Exception)
            {
            }
            gridControl4.DataSource = dt;
        }

        /// <summary>
        /// Closes without saving anything from this form.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
