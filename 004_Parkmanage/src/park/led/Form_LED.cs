/*
 * Prepares the LED settings form when it opens. It sets fixed default choices for the text, color
 * and font of the entrance and exit screens, fills the color lists and binds the two grids. It
 * then loads saved rows from Sys_Park_Control_Led: rows with ledType 0 or null fill the
 * per-direction text screens, ledType 1 rows fill the custom LCD line pickers, and ledType 2 rows
 * fill the Android text boxes. Every database call swallows its own exception, so a failed query
 * leaves the preset defaults on screen instead of stopping the form. The color lists must be
 * filled before InitControlLED_Default runs, because it selects colors by matching stored text
 * against those lists.
 */
using CCWin;
using DevExpress.XtraGrid.Columns;
using Park_common;
using Park_common.config;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Media;

namespace Park_manage.park.led
{
    public partial class Form_LED : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Load handler that fixes the form's starting state before the user sees it. It runs in
        /// this order: hard-coded defaults, color lists, grids and saved LED rows, InitUI, camera
        /// IP list, file types, tab choice, and the Android option lists. Later steps overwrite
        /// earlier ones, so a value set here only shows when the database has no saved row for it.
        /// </summary>
        private void Form_LED_Load(object sender, EventArgs e)
        {
            // Both grids only display data. Rows are picked by selection, not edited in place.
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView2.OptionsBehavior.Editable = false;
            this.textBox_InLCD_Text1.SelectedIndex = 1;
            this.textBox_InLCD_Text2.SelectedIndex = 0;
            this.textBox_InLCD_Text3.SelectedIndex = 0;
            this.textBox_InLCD_Text4.SelectedIndex = 0;
            this.textBox_InLCD_Text5.SelectedIndex = 2; 
            // Color index 0 and font index 1 are only fallbacks. Any saved ledType 1 row replaces
            // them later through SelectedItem and disMode.
            this.comboBox_InLCD_Color1.SelectedIndex = 0;
            this.comboBox_InLCD_Color2.SelectedIndex = 0;
            this.comboBox_InLCD_Color3.SelectedIndex = 0;
            this.comboBox_InLCD_Color4.SelectedIndex = 0;
            this.comboBox_InLCD_Color5.SelectedIndex = 0;
            this.comboBox_InLCD_Font1.SelectedIndex = 1;
            this.comboBox_InLCD_Font2.SelectedIndex = 1;
            this.comboBox_InLCD_Font3.SelectedIndex = 1;
            this.comboBox_InLCD_Font4.SelectedIndex = 1;
            this.comboBox_InLCD_Font5.SelectedIndex = 1;
            // The exit-side LCD pickers get the same defaults as the entrance side, so both
            // screens start out identical.
            this.textBox_OutLCD_Text1.SelectedIndex = 0;
            this.textBox_OutLCD_Text2.SelectedIndex = 0;
            this.textBox_OutLCD_Text3.SelectedIndex = 0;
            this.textBox_OutLCD_Text4.SelectedIndex = 0;
            this.textBox_OutLCD_Text5.SelectedIndex = 2;
            this.comboBox_OutLCD_Color1.SelectedIndex = 0;
            this.comboBox_OutLCD_Color2.SelectedIndex = 0;
            this.comboBox_OutLCD_Color3.SelectedIndex = 0;
            this.comboBox_OutLCD_Color4.SelectedIndex = 0;
            this.comboBox_OutLCD_Color5.SelectedIndex = 0;
            this.comboBox_OutLCD_Font1.SelectedIndex = 1;
            this.comboBox_OutLCD_Font2.SelectedIndex = 1;
            this.comboBox_OutLCD_Font3.SelectedIndex = 1;
            this.comboBox_OutLCD_Font4.SelectedIndex = 1;
            this.comboBox_OutLCD_Font5.SelectedIndex = 1;
            // The eight entrance color lists are rebuilt from the shared colors field. Clear comes
            // first so that loading the form again does not add the entries twice. The lists must
            // be filled before InitControlLED_Default runs, because a SelectedItem assignment can
            // only land on an item that is already in the list.
            this.comboBox_in_color1.Items.Clear();
            this.comboBox_in_color1.Items.AddRange(this.colors);
            this.comboBox_in_color2.Items.Clear();
            this.comboBox_in_color2.Items.AddRange(this.colors);
            this.comboBox_in_color3.Items.Clear();
            this.comboBox_in_color3.Items.AddRange(this.colors);
            this.comboBox_in_color4.Items.Clear();
            this.comboBox_in_color4.Items.AddRange(this.colors);
            // Lines alternate between colors[0] and colors[1] (0,1,0,1). This is the starting
            // pattern when no saved isDefault row exists.
            this.comboBox_in_color1.SelectedIndex = 0;
            this.comboBox_in_color2.SelectedIndex = 1;
            this.comboBox_in_color3.SelectedIndex = 0;
            this.comboBox_in_color4.SelectedIndex = 1;
            this.comboBox_in_color5.Items.Clear();
            this.comboBox_in_color5.Items.AddRange(this.colors);
            this.comboBox_in_color6.Items.Clear();
            this.comboBox_in_color6.Items.AddRange(this.colors);
            this.comboBox_in_color7.Items.Clear();
            this.comboBox_in_color7.Items.AddRange(this.colors);
            this.comboBox_in_color8.Items.Clear();
            this.comboBox_in_color8.Items.AddRange(this.colors);
            this.comboBox_in_color5.SelectedIndex = 0;
            this.comboBox_in_color6.SelectedIndex = 1;
            this.comboBox_in_color7.SelectedIndex = 0;
            this.comboBox_in_color8.SelectedIndex = 1;
            // The exit color lists are filled in the same way and get the same alternating
            // defaults as the entrance lists.
            this.comboBox_out_color1.Items.Clear();
            this.comboBox_out_color1.Items.AddRange(this.colors);
            this.comboBox_out_color2.Items.Clear();
            this.comboBox_out_color2.Items.AddRange(this.colors);
            this.comboBox_out_color3.Items.Clear();
            this.comboBox_out_color3.Items.AddRange(this.colors);
            this.comboBox_out_color4.Items.Clear();
            this.comboBox_out_color4.Items.AddRange(this.colors);
            this.comboBox_out_color1.SelectedIndex = 0;
            this.comboBox_out_color2.SelectedIndex = 1;
            this.comboBox_out_color3.SelectedIndex = 0;
            this.comboBox_out_color4.SelectedIndex = 1;
            this.comboBox_out_color5.Items.Clear();
            this.comboBox_out_color5.Items.AddRange(this.colors);
            this.comboBox_out_color6.Items.Clear();
            this.comboBox_out_color6.Items.AddRange(this.colors);
            this.comboBox_out_color7.Items.Clear();
            this.comboBox_out_color7.Items.AddRange(this.colors);
            this.comboBox_out_color8.Items.Clear();
            this.comboBox_out_color8.Items.AddRange(this.colors);
            this.comboBox_out_color5.SelectedIndex = 0;
            this.comboBox_out_color6.SelectedIndex = 1;
            this.comboBox_out_color7.SelectedIndex = 0;
            this.comboBox_out_color8.SelectedIndex = 1;

            // The custom color lists are filled before the Init calls, but they are only selected
            // after them. InitControlLED_Default never touches these lists, so their final choice
            // always comes from the fixed 0,1 pattern below.
            this.comboBox_zdy_color1.Items.Clear();
            this.comboBox_zdy_color1.Items.AddRange(this.colors);
            this.comboBox_zdy_color2.Items.Clear();
            this.comboBox_zdy_color2.Items.AddRange(this.colors);
            this.comboBox_zdy_color3.Items.Clear();
            this.comboBox_zdy_color3.Items.AddRange(this.colors);
            this.comboBox_zdy_color4.Items.Clear();
            this.comboBox_zdy_color4.Items.AddRange(this.colors);
            this.comboBox_zdy_color5.Items.Clear();
            this.comboBox_zdy_color5.Items.AddRange(this.colors);
            this.comboBox_zdy_color6.Items.Clear();
            this.comboBox_zdy_color6.Items.AddRange(this.colors);
            this.comboBox_zdy_color7.Items.Clear();
            this.comboBox_zdy_color7.Items.AddRange(this.colors);
            this.comboBox_zdy_color8.Items.Clear();
            this.comboBox_zdy_color8.Items.AddRange(this.colors);

            // The order matters here. InitControls and InitAuths bind the grids.
            // InitControlLED_Default then overwrites the defaults set above with saved values, so
            // it has to come after every list has been filled.
            this.InitControls();
            this.InitAuths();
            this.InitControlLED_Default();

            // These selections come after the loaders and are never overwritten in this method, so
            // the custom lists always open with the alternating default pattern.
            this.comboBox_zdy_color1.SelectedIndex = 0;
            this.comboBox_zdy_color2.SelectedIndex = 1;
            this.comboBox_zdy_color3.SelectedIndex = 0;
            this.comboBox_zdy_color4.SelectedIndex = 1;
            this.comboBox_zdy_color5.SelectedIndex = 0;
            this.comboBox_zdy_color6.SelectedIndex = 1;
            this.comboBox_zdy_color7.SelectedIndex = 0;
            this.comboBox_zdy_color8.SelectedIndex = 1;

            this.InitUI();

            // A failed query leaves _dt null, and the camera list then stays empty instead of
            // raising an error.
            DataTable _dt = null;
            try
            {
                _dt = DBHelper.ExecuteDataTable("select id,cName,cCameraIP from V_Park_Control where 1=1 ORDER BY cNumber");
            }
            catch (Exception)
            {
            }
            // With no rows, the combo box stays cleared and keeps no selection.
            this.comboBox_cCameraIPs.Items.Clear();
            if (_dt != null && _dt.Rows.Count > 0)
            {
                // The control-point table is bound with cCameraIP as both the shown text and the
                // value. Reading SelectedValue therefore gives back the same IP string the user
                // sees, and index 0 selects the first row in cNumber order.
                this.comboBox_cCameraIPs.DataSource = _dt;
                this.comboBox_cCameraIPs.DisplayMember = "cCameraIP";
                this.comboBox_cCameraIPs.ValueMember = "cCameraIP";
                this.comboBox_cCameraIPs.SelectedIndex = 0;
            }
            // Every file-type picker starts on its first entry. Nothing saved is loaded into these
            // pickers here.
            this.comboBox_fileType1.SelectedIndex = 0;
            this.comboBox_fileType2.SelectedIndex = 0;
            this.comboBox_fileType3.SelectedIndex = 0;
            this.comboBox_fileType4.SelectedIndex = 0;
            this.comboBox_fileType5.SelectedIndex = 0;
            this.comboBox_fileType6.SelectedIndex = 0;
            this.comboBox_fileType7.SelectedIndex = 0;
            this.comboBox_fileType8.SelectedIndex = 0;
            this.comboBox_fileType9.SelectedIndex = 0;
            this.comboBox_fileType10.SelectedIndex = 0;
            // Setting Parent to null takes tabPage9 out of tabControl1, so the user cannot reach
            // that page.
            this.tabPage9.Parent = null;
            // showType picks the opening tab: 1 opens tabPage7, 2 opens tabPage10 and 3 opens
            // tabPage11. Any other value keeps the tab that tabControl1 already had selected.
            if (this.showType == 1)
            {
                this.tabControl1.SelectedTab = this.tabPage7;
            }
            else if (this.showType == 2)
            {
                this.tabControl1.SelectedTab = this.tabPage10;
            }
            else if (this.showType == 3)
            {
                this.tabControl1.SelectedTab = this.tabPage11;
            }
            // Each Android option is shown with a one-based position prefix. For example, if the
            // array is {"A","B"}, each list gets "1:A" and "2:B". All five entrance lists get the
            // same items.
            string[] _android1_selects = MyConst.AndroidSelectsText1;
            this.comboBox_AndroidSelect_In1.Items.Clear();
            this.comboBox_AndroidSelect_In2.Items.Clear();
            this.comboBox_AndroidSelect_In3.Items.Clear();
            this.comboBox_AndroidSelect_In4.Items.Clear();
            this.comboBox_AndroidSelect_In5.Items.Clear();

            for (int _i = 0; _i < _android1_selects.Length; _i++)
            {
                this.comboBox_AndroidSelect_In1.Items.Add((_i + 1) + ":" + _android1_selects[_i]);
                this.comboBox_AndroidSelect_In2.Items.Add((_i + 1) + ":" + _android1_selects[_i]);
                this.comboBox_AndroidSelect_In3.Items.Add((_i + 1) + ":" + _android1_selects[_i]);
                this.comboBox_AndroidSelect_In4.Items.Add((_i + 1) + ":" + _android1_selects[_i]);
                this.comboBox_AndroidSelect_In5.Items.Add((_i + 1) + ":" + _android1_selects[_i]);
            }
            // Setting SelectedIndex to 0 requires at least one item in the list. If
            // MyConst.AndroidSelectsText1 is empty, these assignments throw
            // ArgumentOutOfRangeException.
            this.comboBox_AndroidSelect_In1.SelectedIndex = 0;
            this.comboBox_AndroidSelect_In2.SelectedIndex = 0;
            this.comboBox_AndroidSelect_In3.SelectedIndex = 0;
            this.comboBox_AndroidSelect_In4.SelectedIndex = 0;
            this.comboBox_AndroidSelect_In5.SelectedIndex = 0;

            // The exit-side Android lists are built the same way from the second option array.
            // They have the same one-based prefix and the same need for a non-empty array.
            string[] _android2_selects = MyConst.AndroidSelectsText2;
            this.comboBox_AndroidSelect_Out1.Items.Clear();
            this.comboBox_AndroidSelect_Out2.Items.Clear();
            this.comboBox_AndroidSelect_Out3.Items.Clear();
            this.comboBox_AndroidSelect_Out4.Items.Clear();
            this.comboBox_AndroidSelect_Out5.Items.Clear();

            for (int _i = 0; _i < _android2_selects.Length; _i++)
            {
                this.comboBox_AndroidSelect_Out1.Items.Add((_i + 1) + ":" + _android2_selects[_i]);
                this.comboBox_AndroidSelect_Out2.Items.Add((_i + 1) + ":" + _android2_selects[_i]);
                this.comboBox_AndroidSelect_Out3.Items.Add((_i + 1) + ":" + _android2_selects[_i]);
                this.comboBox_AndroidSelect_Out4.Items.Add((_i + 1) + ":" + _android2_selects[_i]);
                this.comboBox_AndroidSelect_Out5.Items.Add((_i + 1) + ":" + _android2_selects[_i]);
            }
            this.comboBox_AndroidSelect_Out1.SelectedIndex = 0;
            this.comboBox_AndroidSelect_Out2.SelectedIndex = 0;
            this.comboBox_AndroidSelect_Out3.SelectedIndex = 0;
            this.comboBox_AndroidSelect_Out4.SelectedIndex = 0;
            this.comboBox_AndroidSelect_Out5.SelectedIndex = 0;

            this.tabPage9.Parent = null;
        }
        /// <summary>
        /// Binds gridControl1 to the list of control points in cNumber order.
        /// </summary>
        private void InitControls()
        {
            DataTable _dt = null;
            try
            {
                // ledStr is computed in SQL. A ledId of 0 or null gives the first label, and a
                // positive ledId gives the second. A negative ledId matches neither branch, so its
                // ledStr is null.
                _dt = DBHelper.ExecuteDataTable("select id,cName,cIOType,ledId,case when (ledId=0 or ledId is null) then '系统默认' when ledId>0 then '已自定义' end as ledStr from V_Park_Control ORDER BY cNumber");
            }
            catch (Exception)
            {
            }
            // If the query failed, _dt is null and the grid is bound to nothing, so it shows no
            // rows.
            this.gridControl1.DataSource = _dt;
            // Selects the first row so that a row is already chosen when the form opens. With no
            // rows there is nothing to select.
            this.gridView1.SelectRow(0);
        }
        /// <summary>
        /// Binds gridControl2 to every row of V_Park_Authtype. A failed query leaves the grid
        /// empty.
        /// </summary>
        private void InitAuths()
        {
            DataTable _dt = null;
            try
            {
                _dt = DBHelper.ExecuteDataTable("select * from V_Park_AuthType");
            }
            catch (Exception)
            {
            }
            this.gridControl2.DataSource = _dt;
        }
        /// <summary>
        /// Copies saved LED settings into the form in three passes over Sys_Park_Control_Led: the
        /// default text screens, the custom LCD lines and the Android text lines. In each pass, the
        /// rows are split into entrance and exit. When several rows target the same side, they are
        /// applied in query order, so the last row wins.
        /// </summary>
        private void InitControlLED_Default()
        {
            try
            {
                // The result goes into the dataTable field instead of a local variable. Only rows
                // with isDefault 1 or 2 and with ledType 0 or null are read, so custom and Android
                // rows are kept out of this pass.
                dataTable = DBHelper.ExecuteDataTable("select * from Sys_Park_Control_Led where isDefault in (1,2) and (ledType=0 or ledType is null)");
            }
            catch (Exception)
            {
            }
            if (dataTable != null && dataTable.Rows.Count > 0)
            {
                // Rows are not ordered by any column. If two rows share the same isDefault value,
                // the one returned later overwrites the fields filled by the earlier one.
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    int _isDefault = 0;
                    // A null or non-numeric isDefault parses to 0, which matches neither branch,
                    // so that row is skipped.
                    int.TryParse(dataTable.Rows[i]["isDefault"].ToString(), out _isDefault);
                    if (_isDefault == 1)
                    {
                        // isDefault 1 fills the eight entrance text boxes. A DBNull column turns
                        // into an empty string through ToString, so the box is cleared rather than
                        // left at its old value.
                        this.textBox_in_text1.Text = dataTable.Rows[i]["text1"].ToString();
                        this.textBox_in_text2.Text = dataTable.Rows[i]["text2"].ToString();
                        this.textBox_in_text3.Text = dataTable.Rows[i]["text3"].ToString();
                        this.textBox_in_text4.Text = dataTable.Rows[i]["text4"].ToString();
                        this.textBox_in_text5.Text = dataTable.Rows[i]["text5"].ToString();
                        this.textBox_in_text6.Text = dataTable.Rows[i]["text6"].ToString();
                        this.textBox_in_text7.Text = dataTable.Rows[i]["text7"].ToString();
                        this.textBox_in_text8.Text = dataTable.Rows[i]["text8"].ToString();
                        // Each color is chosen by matching the stored text against the entries
                        // copied from the colors field.
                        this.comboBox_in_color1.SelectedItem = dataTable.Rows[i]["color1"].ToString();
                        this.comboBox_in_color2.SelectedItem = dataTable.Rows[i]["color2"].ToString();
                        this.comboBox_in_color3.SelectedItem = dataTable.Rows[i]["color3"].ToString();
                        this.comboBox_in_color4.SelectedItem = dataTable.Rows[i]["color4"].ToString();
                        this.comboBox_in_color5.SelectedItem = dataTable.Rows[i]["color5"].ToString();
                        this.comboBox_in_color6.SelectedItem = dataTable.Rows[i]["color6"].ToString();
                        this.comboBox_in_color7.SelectedItem = dataTable.Rows[i]["color7"].ToString();
                        this.comboBox_in_color8.SelectedItem = dataTable.Rows[i]["color8"].ToString();
                        // Only a stored value of exactly 1 checks the box. Any other value,
                        // including null, empty or non-numeric text, parses as 0 and clears it.
                        int _showTime1 = 0; int.TryParse(dataTable.Rows[i]["showTime1"].ToString(), out _showTime1);
                        this.checkBox_showTimeIn1.Checked = _showTime1 == 1;
                        int _showTime2 = 0; int.TryParse(dataTable.Rows[i]["showTime2"].ToString(), out _showTime2);
                        this.checkBox_showTimeIn2.Checked = _showTime2 == 1;
                        int _showTime3 = 0; int.TryParse(dataTable.Rows[i]["showTime3"].ToString(), out _showTime3);
                        this.checkBox_showTimeIn3.Checked = _showTime3 == 1;
                        int _showTime4 = 0; int.TryParse(dataTable.Rows[i]["showTime4"].ToString(), out _showTime4);
                        this.checkBox_showTimeIn4.Checked = _showTime4 == 1;
                    }
                    else if (_isDefault == 2)
                    {
                        // isDefault 2 fills the exit-side boxes, colors and time checkboxes, using
                        // the same column-to-control mapping as the entrance branch.
                        this.textBox_out_text1.Text = dataTable.Rows[i]["text1"].ToString();
                        this.textBox_out_text2.Text = dataTable.Rows[i]["text2"].ToString();
                        this.textBox_out_text3.Text = dataTable.Rows[i]["text3"].ToString();
                        this.textBox_out_text4.Text = dataTable.Rows[i]["text4"].ToString();
                        this.textBox_out_text5.Text = dataTable.Rows[i]["text5"].ToString();
                        this.textBox_out_text6.Text = dataTable.Rows[i]["text6"].ToString();
                        this.textBox_out_text7.Text = dataTable.Rows[i]["text7"].ToString();
                        this.textBox_out_text8.Text = dataTable.Rows[i]["text8"].ToString();
                        this.comboBox_out_color1.SelectedItem = dataTable.Rows[i]["color1"].ToString();
                        this.comboBox_out_color2.SelectedItem = dataTable.Rows[i]["color2"].ToString();
                        this.comboBox_out_color3.SelectedItem = dataTable.Rows[i]["color3"].ToString();
                        this.comboBox_out_color4.SelectedItem = dataTable.Rows[i]["color4"].ToString();
                        this.comboBox_out_color5.SelectedItem = dataTable.Rows[i]["color5"].ToString();
                        this.comboBox_out_color6.SelectedItem = dataTable.Rows[i]["color6"].ToString();
                        this.comboBox_out_color7.SelectedItem = dataTable.Rows[i]["color7"].ToString();
                        this.comboBox_out_color8.SelectedItem = dataTable.Rows[i]["color8"].ToString();
                        // The exit time checkboxes follow the same rule: only a stored 1 checks
                        // them, and anything else, including null, clears them.
                        int _showTime1 = 0; int.TryParse(dataTable.Rows[i]["showTime1"].ToString(), out _showTime1);
                        this.checkBox_showTimeOut1.Checked = _showTime1 == 1;
                        int _showTime2 = 0; int.TryParse(dataTable.Rows[i]["showTime2"].ToString(), out _showTime2);
                        this.checkBox_showTimeOut2.Checked = _showTime2 == 1;
                        int _showTime3 = 0; int.TryParse(dataTable.Rows[i]["showTime3"].ToString(), out _showTime3);
                        this.checkBox_showTimeOut3.Checked = _showTime3 == 1;
                        int _showTime4 = 0; int.TryParse(dataTable.Rows[i]["showTime4"].ToString(), out _showTime4);
                        this.checkBox_showTimeOut4.Checked = _showTime4 == 1;
                    }
                }
            }
            // This second pass reads the custom LCD rows (ledType 1). It sets the five entrance or
            // exit line pickers, colors and fonts, replacing the defaults from the Load handler.
            DataTable _zdyDt = null;
            try
            {
                _zdyDt = DBHelper.ExecuteDataTable("select * from Sys_Park_Control_Led where ledType=1");
            }
            catch (Exception)
            {
            }
            if (_zdyDt != null && _zdyDt.Rows.Count > 0)
            {
                for (int i = 0; i < _zdyDt.Rows.Count; i++)
                {
                    int iotype = 0;
                    // A null or non-numeric ioType parses to 0, and only 1 counts as entrance.
                    // Every other value, including 0 and 2, falls to the exit branch.
                    int.TryParse(_zdyDt.Rows[i]["ioType"].ToString(), out iotype);
                    if (iotype == 1)
                    {
                        if ("当前余位".Equals(_zdyDt.Rows[i]["text1"].ToString()))
                        {
                            this.textBox_InLCD_Text1.SelectedIndex = 1;
                        }
                        else if ("当前时间".Equals(_zdyDt.Rows[i]["text1"].ToString()))
                        {
                            this.textBox_InLCD_Text1.SelectedIndex = 2;
                        }
                        else
                        {
                            // The index is set before item 0 is replaced. The replaced entry stays
                            // selected and the picker shows the stored text. An empty or null
                            // column puts an empty string into slot 0.
                            this.textBox_InLCD_Text1.SelectedIndex = 0;
                            this.textBox_InLCD_Text1.Items[0] = _zdyDt.Rows[i]["text1"].ToString();
                        }

                        if ("当前余位".Equals(_zdyDt.Rows[i]["text2"].ToString()))
                        {
                            this.textBox_InLCD_Text2.SelectedIndex = 1;
                        }
                        else if ("当前时间".Equals(_zdyDt.Rows[i]["text2"].ToString()))
                        {
                            this.textBox_InLCD_Text2.SelectedIndex = 2;
                        }
                        else
                        {
                            this.textBox_InLCD_Text2.SelectedIndex = 0;
                            this.textBox_InLCD_Text2.Items[0] = _zdyDt.Rows[i]["text2"].ToString();
                        }

                        if ("当前余位".Equals(_zdyDt.Rows[i]["text3"].ToString()))
                        {
                            this.textBox_InLCD_Text3.SelectedIndex = 1;
                        }
                        else if ("当前时间".Equals(_zdyDt.Rows[i]["text3"].ToString()))
                        {
                            this.textBox_InLCD_Text3.SelectedIndex = 2;
                        }
                        else
                        {
                            this.textBox_InLCD_Text3.SelectedIndex = 0;
                            this.textBox_InLCD_Text3.Items[0] = _zdyDt.Rows[i]["text3"].ToString();
                        }

                        if ("当前余位".Equals(_zdyDt.Rows[i]["text4"].ToString()))
                        {
                            this.textBox_InLCD_Text4.SelectedIndex = 1;
                        }
                        else if ("当前时间".Equals(_zdyDt.Rows[i]["text4"].ToString()))
                        {
                            this.textBox_InLCD_Text4.SelectedIndex = 2;
                        }
                        else
                        {
                            this.textBox_InLCD_Text4.SelectedIndex = 0;
                            this.textBox_InLCD_Text4.Items[0] = _zdyDt.Rows[i]["text4"].ToString();
                        }

                        if ("当前余位".Equals(_zdyDt.Rows[i]["text5"].ToString()))
                        {
                            this.textBox_InLCD_Text5.SelectedIndex = 1;
                        }
                        else if ("当前时间".Equals(_zdyDt.Rows[i]["text5"].ToString()))
                        {
                            this.textBox_InLCD_Text5.SelectedIndex = 2;
                        }
                        else
                        {
                            this.textBox_InLCD_Text5.SelectedIndex = 0;
                            this.textBox_InLCD_Text5.Items[0] = _zdyDt.Rows[i]["text5"].ToString();
                        }

                        // The line colors are matched by text against the LCD color pickers. The
                        // stored text is the only thing used to find the entry.
                        this.comboBox_InLCD_Color1.SelectedItem = _zdyDt.Rows[i]["color1"].ToString();
                        this.comboBox_InLCD_Color2.SelectedItem = _zdyDt.Rows[i]["color2"].ToString();
                        this.comboBox_InLCD_Color3.SelectedItem = _zdyDt.Rows[i]["color3"].ToString();
                        this.comboBox_InLCD_Color4.SelectedItem = _zdyDt.Rows[i]["color4"].ToString();
                        this.comboBox_InLCD_Color5.SelectedItem = _zdyDt.Rows[i]["color5"].ToString();
                        // The same variable is reused for all five font modes. This does not carry
                        // a value over from the previous line, because TryParse writes 0 when
                        // parsing fails. A null or non-numeric disMode therefore always selects
                        // font index 0.
                        int _showMode = 0;
                        int.TryParse(_zdyDt.Rows[i]["disMode1"].ToString(), out _showMode);
                        // The parsed disMode is used directly as the list position. It must be -1
                        // or less than the picker's item count; any other value makes the
                        // assignment throw ArgumentOutOfRangeException.
                        this.comboBox_InLCD_Font1.SelectedIndex = _showMode;
                        int.TryParse(_zdyDt.Rows[i]["disMode2"].ToString(), out _showMode);
                        this.comboBox_InLCD_Font2.SelectedIndex = _showMode;
                        int.TryParse(_zdyDt.Rows[i]["disMode3"].ToString(), out _showMode);
                        this.comboBox_InLCD_Font3.SelectedIndex = _showMode;
                        int.TryParse(_zdyDt.Rows[i]["disMode4"].ToString(), out _showMode);
                        this.comboBox_InLCD_Font4.SelectedIndex = _showMode;
                        int.TryParse(_zdyDt.Rows[i]["disMode5"].ToString(), out _showMode);
                        this.comboBox_InLCD_Font5.SelectedIndex = _showMode;
                    }
                    else
                    {
                        // This is the exit-side copy of the entrance mapping above. It uses the
                        // same two markers, the same reuse of slot 0 for free text, and the same
                        // color and font handling.
                        if ("当前余位".Equals(_zdyDt.Rows[i]["text1"].ToString()))
                        {
                            this.textBox_OutLCD_Text1.SelectedIndex = 1;
                        }
                        else if ("当前时间".Equals(_zdyDt.Rows[i]["text1"].ToString()))
                        {
                            this.textBox_OutLCD_Text1.SelectedIndex = 2;
                        }
                        else
                        {
                            this.textBox_OutLCD_Text1.SelectedIndex = 0;
                            this.textBox_OutLCD_Text1.Items[0] = _zdyDt.Rows[i]["text1"].ToString();
                        }

                        if ("当前余位".Equals(_zdyDt.Rows[i]["text2"].ToString()))
                        {
                            this.textBox_OutLCD_Text2.SelectedIndex = 1;
                        }
                        else if ("当前时间".Equals(_zdyDt.Rows[i]["text2"].ToString()))
                        {
                            this.textBox_OutLCD_Text2.SelectedIndex = 2;
                        }
                        else
                        {
                            this.textBox_OutLCD_Text2.SelectedIndex = 0;
                            this.textBox_OutLCD_Text2.Items[0] = _zdyDt.Rows[i]["text2"].ToString();
                        }

                        if ("当前余位".Equals(_zdyDt.Rows[i]["text3"].ToString()))
                        {
                            this.textBox_OutLCD_Text3.SelectedIndex = 1;
                        }
                        else if ("当前时间".Equals(_zdyDt.Rows[i]["text3"].ToString()))
                        {
                            this.textBox_OutLCD_Text3.SelectedIndex = 2;
                        }
                        else
                        {
                            this.textBox_OutLCD_Text3.SelectedIndex = 0;
                            this.textBox_OutLCD_Text3.Items[0] = _zdyDt.Rows[i]["text3"].ToString();
                        }

                        if ("当前余位".Equals(_zdyDt.Rows[i]["text4"].ToString()))
                        {
                            this.textBox_OutLCD_Text4.SelectedIndex = 1;
                        }
                        else if ("当前时间".Equals(_zdyDt.Rows[i]["text4"].ToString()))
                        {
                            this.textBox_OutLCD_Text4.SelectedIndex = 2;
                        }
                        else
                        {
                            this.textBox_OutLCD_Text4.SelectedIndex = 0;
                            this.textBox_OutLCD_Text4.Items[0] = _zdyDt.Rows[i]["text4"].ToString();
                        }

                        if ("当前余位".Equals(_zdyDt.Rows[i]["text5"].ToString()))
                        {
                            this.textBox_OutLCD_Text5.SelectedIndex = 1;
                        }
                        else if ("当前时间".Equals(_zdyDt.Rows[i]["text5"].ToString()))
                        {
                            this.textBox_OutLCD_Text5.SelectedIndex = 2;
                        }
                        else
                        {
                            this.textBox_OutLCD_Text5.SelectedIndex = 0;
                            this.textBox_OutLCD_Text5.Items[0] = _zdyDt.Rows[i]["text5"].ToString();
                        }

                        // Exit colors are matched by text in the same way as the entrance colors.
                        this.comboBox_OutLCD_Color1.SelectedItem = _zdyDt.Rows[i]["color1"].ToString();
                        this.comboBox_OutLCD_Color2.SelectedItem = _zdyDt.Rows[i]["color2"].ToString();
                        this.comboBox_OutLCD_Color3.SelectedItem = _zdyDt.Rows[i]["color3"].ToString();
                        this.comboBox_OutLCD_Color4.SelectedItem = _zdyDt.Rows[i]["color4"].ToString();
                        this.comboBox_OutLCD_Color5.SelectedItem = _zdyDt.Rows[i]["color5"].ToString();
                        // As on the entrance side, any disMode that cannot be parsed becomes 0,
                        // and a parsed value must be a valid index for the font picker.
                        int _showMode = 0;
                        int.TryParse(_zdyDt.Rows[i]["disMode1"].ToString(), out _showMode);
                        this.comboBox_OutLCD_Font1.SelectedIndex = _showMode;
                        int.TryParse(_zdyDt.Rows[i]["disMode2"].ToString(), out _showMode);
                        this.comboBox_OutLCD_Font2.SelectedIndex = _showMode;
                        int.TryParse(_zdyDt.Rows[i]["disMode3"].ToString(), out _showMode);
                        this.comboBox_OutLCD_Font3.SelectedIndex = _showMode;
                        int.TryParse(_zdyDt.Rows[i]["disMode4"].ToString(), out _showMode);
                        this.comboBox_OutLCD_Font4.SelectedIndex = _showMode;
                        int.TryParse(_zdyDt.Rows[i]["disMode5"].ToString(), out _showMode);
                        this.comboBox_OutLCD_Font5.SelectedIndex = _showMode;
                    }
                }

            }

            // The third pass reads the Android text rows (ledType 2). They fill plain text boxes,
            // so no list matching or index range rules apply here.
            DataTable _androidZDYDT = null;
            try
            {
                _androidZDYDT = DBHelper.ExecuteDataTable("select * from Sys_Park_Control_Led where ledType=2");
            }
            catch (Exception)
            {
            }
            if (_androidZDYDT != null && _androidZDYDT.Rows.Count > 0)
            {
                for (int i = 0; i < _androidZDYDT.Rows.Count; i++)
                {
                    int iotype = 0;
                    int.TryParse(_androidZDYDT.Rows[i]["ioType"].ToString(), out iotype);
                    // ioType 1 fills the entrance Android boxes. Any other value, including one
                    // that cannot be parsed, fills the exit boxes. A null column clears its box.
                    if (iotype == 1)
                    {
                        this.textBox_AndroidText_In1.Text = _androidZDYDT.Rows[i]["text1"].ToString();
                        this.textBox_AndroidText_In2.Text = _androidZDYDT.Rows[i]["text2"].ToString();
                        this.textBox_AndroidText_In3.Text = _androidZDYDT.Rows[i]["text3"].ToString();
                        this.textBox_AndroidText_In4.Text = _androidZDYDT.Rows[i]["text4"].ToString();
                        this.textBox_AndroidText_In5.Text = _androidZDYDT.Rows[i]["text5"].ToString();
                    }
                    else
                    {
                        this.textBox_AndroidText_Out1.Text = _androidZDYDT.Rows[i]["text1"].ToString();
                        this.textBox_AndroidText_Out2.Text = _androidZDYDT.Rows[i]["text2"].ToString();
                        this.textBox_AndroidText_Out3.Text = _androidZDYDT.Rows[i]["text3"].ToString();
                        this.textBox_AndroidText_Out4.Text = _androidZDYDT.Rows[i]["text4"].ToString();
                        this.textBox_AndroidText_Out5.Text = _androidZDYDT.Rows[i]["text5"].ToString();
                    }
                }

            }

            // The flag is set only after all three passes have run. All the show-time checkbox
            // assignments above therefore happen while it still holds its earlier value.
            this.showTimeFlag = true;
        }
    }
}
