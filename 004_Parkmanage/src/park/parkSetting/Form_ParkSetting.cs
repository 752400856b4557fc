/*
 * Loads a parking-settings window from the database and from the in-memory ParkConfig values. On
 * load, a series of loaders each query a table or view through DBHelper and bind the result to a
 * grid, combo box or checked list. Where ParkConfig holds a saved id, the loader preselects or
 * checks the matching entry. Every combo box fed from a shared query result gets its own copy, so
 * their selections move independently. Most loaders swallow query failures, leaving the control
 * bound to null or untouched; the charge-standard loader shows a message box instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using Park_common;
using Park_common.skin;
using Park_common.unit;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using Park_common.config;

namespace Park_manage.park.parkSetting
{
    public partial class Form_ParkSetting : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Builds the designer controls, then applies the SkinConfig caption and button colours.
        /// </summary>
        public Form_ParkSetting()
        {
            InitializeComponent();

            this.CaptionBackColorBottom = SkinConfig.titleBgColor;
            this.CaptionBackColorTop = SkinConfig.titleBgColor;
            this.TitleColor = SkinConfig.titleFontColor;
            // Only direct children of the form are visited. Skin buttons nested inside panels or
            // tab pages keep their designer colours.
            foreach (Control ctl in this.Controls)
            {
                if (ctl is CCWin.SkinControl.SkinButton)
                {
                    CCWin.SkinControl.SkinButton b = (CCWin.SkinControl.SkinButton)ctl;
                    b.BaseColor = SkinConfig.btnColor;
                    b.BorderColor = SkinConfig.btnColor;
                    // Pressed and hover states share btnColor2, while the resting background and
                    // border use btnColor.
                    b.DownBaseColor = SkinConfig.btnColor2;
                    b.MouseBaseColor = SkinConfig.btnColor2;
                    b.ForeColor = SkinConfig.btnFontColor;
                }
            }
        }

        private bool cameraPwdAccepted = false;
        private bool panelPwdAccepted = false;

        /// <summary>
        /// Runs the loaders in a fixed order. Each loader that restores a saved choice reads
        /// ParkConfig directly, so the values must already be in ParkConfig before the form opens.
        /// </summary>
        private void Form_ParkSetting_Load(object sender, EventArgs e)
        {
            // Starts the no-plate colour selector on its first designer entry.
            comboBox_ParkNoPlateColor.SelectedIndex = 0;
            
            this.InitParkArea();
            this.InitSelect();
            this.InitAuthTypes();
            this.InitControl();
            SelectedPage(1);
            this.InitUI();
            // Makes the park-area grid read-only; its rows are only shown here.
            this.gridView1.OptionsBehavior.Editable = false;
            this.InitPlateByChar();
            this.InitAreaByChargeId();
        }

        /// <summary>
        /// Fills the channel selector with the control rows registered for this computer's machine
        /// name, ordered by cNumber. The two shortcut selectors start on their first and second
        /// designer entries.
        /// </summary>
        private void InitControl()
        {
            DataTable dt = null;
            try
            {
                // Single quotes in the machine name are doubled so the name stays inside the SQL
                // string literal. For example, a name of O'B becomes 'O''B'.
                dt = DBHelper.ExecuteDataTable("select * from V_Park_Control where computerName='" + System.Environment.MachineName.Replace("'", "''") + "' ORDER BY cNumber");
            }
            catch (Exception)
            {
            }
            // If the query failed, dt is null and the combo box is bound to nothing. The index is
            // then left unset by the check below.
            comboBox_DiscountByCameraPicToChannel.DataSource = dt;
            comboBox_DiscountByCameraPicToChannel.DisplayMember = "cName";
            comboBox_DiscountByCameraPicToChannel.ValueMember = "id";
            
            if (dt != null && dt.Rows.Count > 0)
            {
                comboBox_DiscountByCameraPicToChannel.SelectedIndex = 0;
            }

            comboBox_DiscountByCameraPicToShortcut1.SelectedIndex = 0;
            comboBox_DiscountByCameraPicToShortcut2.SelectedIndex = 1;
        }

        /// <summary>
        /// Loads every park area once and reuses the rows in three places: the area grid, the
        /// one-car-in area selector, and two checked lists. The first checked list holds the
        /// space-full areas and the second the green-plate areas. Saved area ids from ParkConfig
        /// are then checked.
        /// </summary>
        private void InitParkArea()
        {
            DataTable dt = null;
            try
            {
                // parkLevelStr turns the numeric level into a display label. A null level or any
                // level of 1 or below shows as the first (outermost) level, levels 2 to 5 get
                // their own labels, and any other value shows as unknown.
                dt = DBHelper.ExecuteDataTable("select *,case when parkLevel is null or parkLevel<=1 then '一级(最外层)'  when parkLevel=2 then '二级' when parkLevel=3 then '三级' when parkLevel=4 then '四级' when parkLevel=5 then '五级' else '未知' end as parkLevelStr  from Sys_Park_Area");
            }
            catch (Exception)
            {
            }
            gridControl1.DataSource = dt;

            // The selector gets a copy rather than dt itself, so moving its selection does not
            // move the grid's current row through a shared binding.
            DataTable oneCarInAreas = (DataTable)SysUtil.CloneObject(dt);
            comboBox_ParkOneChannelOneCarInByAreaId.DataSource = oneCarInAreas;
            comboBox_ParkOneChannelOneCarInByAreaId.DisplayMember = "parkName";
            comboBox_ParkOneChannelOneCarInByAreaId.ValueMember = "id";
            // With no rows, setting SelectedIndex to 0 would throw, so the first entry is only
            // selected when the table has rows.
            if (oneCarInAreas != null && oneCarInAreas.Rows.Count > 0)
            {
                comboBox_ParkOneChannelOneCarInByAreaId.SelectedIndex = 0;
            }

            // Both checked lists are cleared on every call, so reloading does not duplicate
            // entries. If the query fails or returns no rows, they stay empty.
            cbo_areaKeys.Properties.Items.Clear();
            cmb__SpecialPlate_GreenAreas.Properties.Items.Clear();
            if (dt != null && dt.Rows.Count > 0)
            {
                // Each checked list gets its own item array, so check states stay separate.
                CheckedListBoxItem[] items = new CheckedListBoxItem[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    items[i] = new CheckedListBoxItem(dt.Rows[i]["id"], dt.Rows[i]["parkName"].ToString());
                }
                this.cbo_areaKeys.Properties.Items.AddRange(items);
                CheckedListBoxItem[] greenItems = new CheckedListBoxItem[dt.Rows.Count];
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    greenItems[i] = new CheckedListBoxItem(dt.Rows[i]["id"], dt.Rows[i]["parkName"].ToString());
                }
                this.cmb__SpecialPlate_GreenAreas.Properties.Items.AddRange(greenItems);

                // The saved setting is a comma-separated id list. Each part is trimmed and
                // compared as text with the item's id. For example, "3, 5" splits into "3" and "
                // 5", and the trimmed "5" checks the area with id 5. Items whose id is not listed
                // keep their default state.
                if (!string.IsNullOrEmpty(ParkConfig.SpaceFull_newCarIn_areaKeys))
                {
                    string[] areaKeys = ParkConfig.SpaceFull_newCarIn_areaKeys.Split(',');
                    for (int i = 0; i < cbo_areaKeys.Properties.Items.Count; i++)
                    {
                        for (int j = 0; j < areaKeys.Length; j++)
                        {
                            CheckedListBoxItem cb = cbo_areaKeys.Properties.Items[i];
                            if ((cb.Value).ToString() == areaKeys[j].Trim())
                            {
                                cbo_areaKeys.Properties.Items[i].CheckState = CheckState.Checked;
                                // Once an item matches, the remaining ids are skipped for that
                                // item; a repeated id in the setting has no further effect.
                                break;
                            }
                        }
                    }
                }

                // Uses the same matching as above, but reads the green-plate area list and checks
                // items in the second checked list.
                if (!string.IsNullOrEmpty(ParkConfig.ParkPlate_SpecialPlate_GreenAreas))
                {
                    string[] areaKeys = ParkConfig.ParkPlate_SpecialPlate_GreenAreas.Split(',');
                    for (int i = 0; i < cmb__SpecialPlate_GreenAreas.Properties.Items.Count; i++)
                    {
                        for (int j = 0; j < areaKeys.Length; j++)
                        {
                            CheckedListBoxItem cb = cmb__SpecialPlate_GreenAreas.Properties.Items[i];
                            if ((cb.Value).ToString() == areaKeys[j].Trim())
                            {
                                cmb__SpecialPlate_GreenAreas.Properties.Items[i].CheckState = CheckState.Checked;
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 收费标准
        /// </summary>
        private void InitSelect()
        {
            //收费标准
            DataTable dt = null;
            // Only charge standards not marked deleted are loaded; a null isDel counts as not
            // deleted. On failure the user sees the error text and dt stays null, so no selector
            // below is bound.
            try
            {
                dt = DBHelper.ExecuteDataTable("select id,cName from Sys_Park_ChargeStandard  where 1=1 and (isDel =0 or isDel is null)");
            }
            catch (Exception ex)
            {
                MessageBox.Show("收费标准加载失败: " + ex.Message);
            }
            // Every charge-standard selector listed here is cleared first. If the query returned
            // no rows, these selectors end up empty rather than showing stale entries.
            comboBox_SpecialPlate_YellowChargeId.Items.Clear();
            comboBox_SpecialPlate_BlueChargeId.Items.Clear();
            comboBox_SpecialPlate_GreenChargeId.Items.Clear();
            comboBox_SpecialPlate_YGreenChargeId.Items.Clear();
            comboBox_Fix_OverTime_ChargeStands.Items.Clear();
            comboBox_Fix_SpaceTo1_ChargeStands.Items.Clear();
            comboBox_Fix_SmallPark_FailStop_ChargeStands.Items.Clear();
            comboBox_Fix_ParkNoAuth_ChargeStands.Items.Clear();
            comboBox_DiscountUpdateChargeStand.Items.Clear();
            comboBox_Dingzhi07_newsCarCid.Items.Clear();

            if (dt != null && dt.Rows.Count > 0)
            {
                // DataSource is reset to null before binding the new table, so the control fully
                // drops its previous binding before DisplayMember and ValueMember are applied.
                comboBox_Fix_OverTime_ChargeStands.DataSource = null;
                comboBox_Fix_OverTime_ChargeStands.DataSource = dt;
                comboBox_Fix_OverTime_ChargeStands.DisplayMember = "cName";
                comboBox_Fix_OverTime_ChargeStands.ValueMember = "id";
                // The over-time, space-to-one, fail-stop and no-auth selectors start on the first
                // standard; this method restores no saved value for them.
                comboBox_Fix_OverTime_ChargeStands.SelectedIndex = 0;

                // Each later selector binds its own clone of dt. If they shared one table through
                // the form's binding context, choosing a standard in one would change the others.
                DataTable spaceTo1ChargeStands = (DataTable)SysUtil.CloneObject(dt);
                comboBox_Fix_SpaceTo1_ChargeStands.DataSource = null;
                comboBox_Fix_SpaceTo1_ChargeStands.DataSource = spaceTo1ChargeStands;
                comboBox_Fix_SpaceTo1_ChargeStands.DisplayMember = "cName";
                comboBox_Fix_SpaceTo1_ChargeStands.ValueMember = "id";
                comboBox_Fix_SpaceTo1_ChargeStands.SelectedIndex = 0;

                DataTable failStopChargeStands = (DataTable)SysUtil.CloneObject(dt);
                comboBox_Fix_SmallPark_FailStop_ChargeStands.DataSource = null;
                comboBox_Fix_SmallPark_FailStop_ChargeStands.DataSource = failStopChargeStands;
                comboBox_Fix_SmallPark_FailStop_ChargeStands.DisplayMember = "cName";
                comboBox_Fix_SmallPark_FailStop_ChargeStands.ValueMember = "id";
                comboBox_Fix_SmallPark_FailStop_ChargeStands.SelectedIndex = 0;


                DataTable noAuthChargeStands = (DataTable)SysUtil.CloneObject(dt);
                comboBox_Fix_ParkNoAuth_ChargeStands.DataSource = null;
                comboBox_Fix_ParkNoAuth_ChargeStands.DataSource = noAuthChargeStands;
                comboBox_Fix_ParkNoAuth_ChargeStands.DisplayMember = "cName";
                comboBox_Fix_ParkNoAuth_ChargeStands.ValueMember = "id";
                comboBox_Fix_ParkNoAuth_ChargeStands.SelectedIndex = 0;


                comboBox_SpecialPlate_YellowChargeId.DataSource = (DataTable)SysUtil.CloneObject(dt);
                comboBox_SpecialPlate_YellowChargeId.DisplayMember = "cName";
                comboBox_SpecialPlate_YellowChargeId.ValueMember = "id";
                // Selection starts on the first standard. A saved id above zero then replaces it
                // by matching the id column. A saved id of 0 or less keeps the first row selected.
                comboBox_SpecialPlate_YellowChargeId.SelectedIndex = 0;

                if (ParkConfig.ParkPlate_SpecialPlate_YellowChargeId > 0)
                {
                    comboBox_SpecialPlate_YellowChargeId.SelectedValue = ParkConfig.ParkPlate_SpecialPlate_YellowChargeId;
                }


                DataTable dtb = (DataTable)SysUtil.CloneObject(dt);
                comboBox_SpecialPlate_BlueChargeId.DataSource = dtb;
                comboBox_SpecialPlate_BlueChargeId.DisplayMember = "cName";
                comboBox_SpecialPlate_BlueChargeId.ValueMember = "id";
                comboBox_SpecialPlate_BlueChargeId.SelectedIndex = 0;

                if (ParkConfig.ParkPlate_SpecialPlate_BlueChargeId > 0)
                {
                    comboBox_SpecialPlate_BlueChargeId.SelectedValue = ParkConfig.ParkPlate_SpecialPlate_BlueChargeId;
                }


                DataTable dtx = (DataTable)SysUtil.CloneObject(dt);
                comboBox_SpecialPlate_GreenChargeId.DataSource = dtx;
                comboBox_SpecialPlate_GreenChargeId.DisplayMember = "cName";
                comboBox_SpecialPlate_GreenChargeId.ValueMember = "id";
                comboBox_SpecialPlate_GreenChargeId.SelectedIndex = 0;

                if (ParkConfig.ParkPlate_SpecialPlate_GreenChargeId > 0)
                {
                    comboBox_SpecialPlate_GreenChargeId.SelectedValue = ParkConfig.ParkPlate_SpecialPlate_GreenChargeId;
                }

                DataTable dty = (DataTable)SysUtil.CloneObject(dt);
                comboBox_SpecialPlate_YGreenChargeId.DataSource = dty;
                comboBox_SpecialPlate_YGreenChargeId.DisplayMember = "cName";
                comboBox_SpecialPlate_YGreenChargeId.ValueMember = "id";
                comboBox_SpecialPlate_YGreenChargeId.SelectedIndex = 0;

                if (ParkConfig.ParkPlate_SpecialPlate_YGreenChargeId > 0)
                {
                    comboBox_SpecialPlate_YGreenChargeId.SelectedValue = ParkConfig.ParkPlate_SpecialPlate_YGreenChargeId;
                }


                // The visitor time-out selectors and the charge-id selectors below follow the same
                // clone, bind, select-first, then restore-saved-id pattern as the plate-colour
                // selectors.
                DataTable dtz = (DataTable)SysUtil.CloneObject(dt);
                Park_Visitor_OutTime_ChargeStandID.DataSource = dtz;
                Park_Visitor_OutTime_ChargeStandID.DisplayMember = "cName";
                Park_Visitor_OutTime_ChargeStandID.ValueMember = "id";
                Park_Visitor_OutTime_ChargeStandID.SelectedIndex = 0;

                if (ParkConfig.Park_Visitor_OutTime_ChargeStandID > 0)
                {
                    Park_Visitor_OutTime_ChargeStandID.SelectedValue = ParkConfig.Park_Visitor_OutTime_ChargeStandID;
                }


                DataTable dtz2 = (DataTable)SysUtil.CloneObject(dt);
                Park_Visitor_OutTime2_ChargeStandID.DataSource = dtz2;
                Park_Visitor_OutTime2_ChargeStandID.DisplayMember = "cName";
                Park_Visitor_OutTime2_ChargeStandID.ValueMember = "id";
                Park_Visitor_OutTime2_ChargeStandID.SelectedIndex = 0;

                if (ParkConfig.Park_Visitor_OutTime2_ChargeStandID > 0)
                {
                    Park_Visitor_OutTime2_ChargeStandID.SelectedValue = ParkConfig.Park_Visitor_OutTime2_ChargeStandID;
                }

                DataTable dtz3 = (DataTable)SysUtil.CloneObject(dt);
                comboBox_ParkFix_ChuZhiSmallChargeId.DataSource = dtz3;
                comboBox_ParkFix_ChuZhiSmallChargeId.DisplayMember = "cName";
                comboBox_ParkFix_ChuZhiSmallChargeId.ValueMember = "id";
                comboBox_ParkFix_ChuZhiSmallChargeId.SelectedIndex = 0;

                if (ParkConfig.ParkFix_ChuZhiSmallChargeId > 0)
                {
                    comboBox_ParkFix_ChuZhiSmallChargeId.SelectedValue = ParkConfig.ParkFix_ChuZhiSmallChargeId;
                }

                DataTable dtz4 = (DataTable)SysUtil.CloneObject(dt);
                comboBox_ParkFix_CuoFengSmallChargeId.DataSource = dtz4;
                comboBox_ParkFix_CuoFengSmallChargeId.DisplayMember = "cName";
                comboBox_ParkFix_CuoFengSmallChargeId.ValueMember = "id";
                comboBox_ParkFix_CuoFengSmallChargeId.SelectedIndex = 0;

                if (ParkConfig.ParkFix_CuoFengSmallChargeId > 0)
                {
                    comboBox_ParkFix_CuoFengSmallChargeId.SelectedValue = ParkConfig.ParkFix_CuoFengSmallChargeId;
                }

                DataTable dtz5 = (DataTable)SysUtil.CloneObject(dt);
                comboBox_ParkNoPlateByChargeId.DataSource = dtz5;
                comboBox_ParkNoPlateByChargeId.DisplayMember = "cName";
                comboBox_ParkNoPlateByChargeId.ValueMember = "id";
                comboBox_ParkNoPlateByChargeId.SelectedIndex = 0;

                if (ParkConfig.ParkNoPlateByChargeId > 0)
                {
                    comboBox_ParkNoPlateByChargeId.SelectedValue = ParkConfig.ParkNoPlateByChargeId;
                }


                // Restores the saved standard used when a discount updates the charge, under the
                // same rule: only a positive saved id overrides the first row.
                comboBox_DiscountUpdateChargeStand.DataSource = (DataTable)SysUtil.CloneObject(dt);
                comboBox_DiscountUpdateChargeStand.DisplayMember = "cName";
                comboBox_DiscountUpdateChargeStand.ValueMember = "id";
                comboBox_DiscountUpdateChargeStand.SelectedIndex = 0;

                if (ParkConfig.DiscountUpdateChargeId > 0)
                {
                    comboBox_DiscountUpdateChargeStand.SelectedValue = ParkConfig.DiscountUpdateChargeId;
                }


                comboBox_Dingzhi07_newsCarCid.DataSource = (DataTable)SysUtil.CloneObject(dt);
                comboBox_Dingzhi07_newsCarCid.DisplayMember = "cName";
                comboBox_Dingzhi07_newsCarCid.ValueMember = "id";
                comboBox_Dingzhi07_newsCarCid.SelectedIndex = 0;

                if (ParkConfig.Dingzhi07_newsCarCid > 0)
                {
                    comboBox_Dingzhi07_newsCarCid.SelectedValue = ParkConfig.Dingzhi07_newsCarCid;
                }
            }

        }

        /// <summary>
        /// Loads auth types with an id above zero, ordered by cOrder. Three checked lists and four
        /// selectors are filled from the same rows. If the query fails, dt is null and every one of
        /// these controls keeps its previous items.
        /// </summary>
        private void InitAuthTypes()
        {
            DataTable dt = null;
            try
            {
                dt = DBHelper.ExecuteDataTable("SELECT * from V_Park_AuthType where id>0 order by cOrder");
            }
            catch (Exception)
            {
            }
            if (dt != null)
            {
                this.cbo_authTypes.Properties.Items.Clear();
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Each checked list gets its own array of new items, so checking an auth type
                    // in one list does not check it in another.
                    CheckedListBoxItem[] items = new CheckedListBoxItem[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        items[i] = new CheckedListBoxItem(dt.Rows[i]["id"], dt.Rows[i]["cName"].ToString());
                    }
                    this.cbo_authTypes.Properties.Items.AddRange(items);


                    CheckedListBoxItem[] items1 = new CheckedListBoxItem[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        items1[i] = new CheckedListBoxItem(dt.Rows[i]["id"], dt.Rows[i]["cName"].ToString());
                    }
                    // The two fail-stop lists are cleared just before their new items are added,
                    // so repeated loads do not accumulate entries.
                    this.checked_ParkFix_SpaceToOne_FailStopCids.Properties.Items.Clear();
                    this.checked_ParkFix_SpaceToOne_FailStopCids.Properties.Items.AddRange(items1);


                    CheckedListBoxItem[] items2 = new CheckedListBoxItem[dt.Rows.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        items2[i] = new CheckedListBoxItem(dt.Rows[i]["id"], dt.Rows[i]["cName"].ToString());
                    }
                    this.checked_ParkFix_SmallPark_FailStopCids.Properties.Items.Clear();
                    this.checked_ParkFix_SmallPark_FailStopCids.Properties.Items.AddRange(items2);


                    this.comboBox_FixLimitByHourCar1AuthType.Items.Clear();
                    // Each auth-type selector binds its own clone, starts on the first row, and
                    // switches to the saved type only when the ParkConfig value is above zero.
                    comboBox_FixLimitByHourCar1AuthType.DataSource = (DataTable)SysUtil.CloneObject(dt);
                    comboBox_FixLimitByHourCar1AuthType.DisplayMember = "cName";
                    comboBox_FixLimitByHourCar1AuthType.ValueMember = "id";
                    comboBox_FixLimitByHourCar1AuthType.SelectedIndex = 0;

                    if (ParkConfig.FixLimitByHourCar1AuthType > 0)
                    {
                        comboBox_FixLimitByHourCar1AuthType.SelectedValue = ParkConfig.FixLimitByHourCar1AuthType;
                    }

                    this.comboBox_FixLimitByHourCar2AuthType.Items.Clear();
                    comboBox_FixLimitByHourCar2AuthType.DataSource = (DataTable)SysUtil.CloneObject(dt);
                    comboBox_FixLimitByHourCar2AuthType.DisplayMember = "cName";
                    comboBox_FixLimitByHourCar2AuthType.ValueMember = "id";
                    comboBox_FixLimitByHourCar2AuthType.SelectedIndex = 0;

                    if (ParkConfig.FixLimitByHourCar2AuthType > 0)
                    {
                        comboBox_FixLimitByHourCar2AuthType.SelectedValue = ParkConfig.FixLimitByHourCar2AuthType;
                    }


                    this.comboBox_authType1.Items.Clear();
                    comboBox_authType1.DataSource = (DataTable)SysUtil.CloneObject(dt);
                    comboBox_authType1.DisplayMember = "cName";
                    comboBox_authType1.ValueMember = "id";
                    comboBox_authType1.SelectedIndex = 0;

                    // The two camera IO selectors take their saved types from
                    // ParkCamera_IOOpenTypeByAuthType1 and ParkCamera_IOOpenTypeByAuthType2.
                    if (ParkConfig.ParkCamera_IOOpenTypeByAuthType1 > 0)
                    {
                        comboBox_authType1.SelectedValue = ParkConfig.ParkCamera_IOOpenTypeByAuthType1;
                    }


                    this.comboBox_authType2.Items.Clear();
                    comboBox_authType2.DataSource = (DataTable)SysUtil.CloneObject(dt);
                    comboBox_authType2.DisplayMember = "cName";
                    comboBox_authType2.ValueMember = "id";
                    comboBox_authType2.SelectedIndex = 0;

                    if (ParkConfig.ParkCamera_IOOpenTypeByAuthType2 > 0)
                    {
                        comboBox_authType2.SelectedValue = ParkConfig.ParkCamera_IOOpenTypeByAuthType2;
                    }
                }
            }
        }


        /// <summary>
        /// Fills the plate-by-character grid with each rule's charge-standard name. The left join
        /// keeps rules whose standard is missing, with an empty name.
        /// </summary>
        private void InitPlateByChar()
        {
            DataTable dt = null;
            try
            {
                // cTypeStr labels a cType of 0 or null as fuzzy matching and any other value as
                // exact matching.
                dt = DBHelper.ExecuteDataTable("select p.*,c.cName as chargeStandardStr,case when cType=0 or cType is null then '模糊匹配' else '精确匹配' end as 'cTypeStr' from Sys_Park_PlateByChar p left join Sys_Park_ChargeStandard c on p.chargeStandardId=c.id");
            }
            catch (Exception)
            {
            }
            gridControl2.DataSource = dt;
        }

        /// <summary>
        /// Fills the area-to-charge grid with each area and the name of its charge standard.
        /// </summary>
        private void InitAreaByChargeId()
        {
            DataTable dt = null;
            try
            {
                // The filter runs after the left join. Areas with no standard have a null c.isDel
                // and still appear, while areas whose standard has isDel set to a value other than
                // 0 are dropped.
                dt = DBHelper.ExecuteDataTable("SELECT a.*,c.cName as 'chargeStr' from Sys_Park_Area a LEFT JOIN Sys_Park_ChargeStandard c on a.ChargeStandardId=c.id  where 1=1 and (c.isDel =0 or c.isDel is null)");
            }
            catch (Exception)
            {
            }
            gridControl3.DataSource = dt;
        }


        /// <summary>
        /// Closes the window without writing any of the loaded values back to ParkConfig or the
        /// database.
        /// </summary>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private System.ComponentModel.IContainer components = null;
    }
}
