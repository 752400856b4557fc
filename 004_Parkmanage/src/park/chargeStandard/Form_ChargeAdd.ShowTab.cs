/*
 * Switches the charge-rule editor to the page for one fee type and, when the rule already exists,
 * fills that page's fields from the database. ShowTab first reparents the tab pages so that only
 * the chosen one stays in tabControl1, and it sets defaults for type 1 only. It returns early when
 * the form's chargeId field is zero or less. Otherwise it queries the detail table for this rule
 * and type, where each row pairs a setting name with a text value. For types 1 to 5 those pairs
 * are gathered into a matching ChargeInfo holder and then parsed into the controls; types 6 and 7
 * run the query but have no loading branch. The tab control's Tag and Enabled flag are form state
 * that each call sets again.
 */
using CCWin;
using Park_manage.park.chargeStandard;
using System;
using System.Data;
using System.Windows.Forms;

namespace Park_manage.park.chargeStandard
{
	public partial class Form_ChargeAdd : CCWin.Skin_DevExpress
	{
		/// <summary>
		/// Shows only the tab for the chosen fee type and, when an existing rule is being edited,
		/// loads that type's saved settings into the fields. A tab page is hidden by setting its
		/// Parent to null and shown again by setting it back to the tab control. The selected type
		/// is kept in the tab control's Tag.
		/// </summary>
		private void ShowTab(int chargeType)
		{
			// Re-enabled on every call because type 6 disables the whole tab control, and picking
			// another type afterwards must undo that.
			this.tabControl1.Enabled = true;
			// Later code can read the current fee type back from Tag without re-checking the page
			// choice.
			this.tabControl1.Tag = chargeType;
			// Each case attaches its own page before detaching the others, and selects it. A value
			// outside 1 to 7 changes no page, so the previous page stays visible.
			switch (chargeType)
			{
			// Fee type 1 uses tabPage1. Pages are matched by position, not by number: type 7 uses
			// tabPage6, and type 6 shares tabPage1 with type 1.
			case 1:
				this.tabPage1.Parent = this.tabControl1;
				this.tabControl1.SelectedTab = this.tabPage1;
				// Setting Parent to null removes the page from the tab strip without disposing it,
				// so a later call can attach the same page again.
				this.tabPage2.Parent = null;
				this.tabPage3.Parent = null;
				this.tabPage4.Parent = null;
				this.tabPage5.Parent = null;
				this.tabPage6.Parent = null;
				// Only type 1 gets default values here. Types 2 to 5 and 7 keep whatever their
				// fields held before, such as designer values or a type shown earlier.
				this.basic_time1.Value = 60m;
				// Value takes a decimal, so each default is written with the m suffix. When a
				// saved type 1 rule is loaded further down, these seeds are replaced by the saved
				// values or by 0.
				this.basic_money1.Value = 5m;
				this.basic_time2.Value = 60m;
				this.basic_money2.Value = 1m;
				this.basic_freetime.Value = 30m;
				this.add_type1.Checked = true;
				// Holds a time of day as text, not a number, so it is set through Text.
				this.add_time1.Text = "23:59:59";
				// The add and limit amounts all start at 10 and limit_time1 starts at 24. Nothing
				// here checks these values against one another.
				this.add_money1.Value = 10m;
				this.add_time2.Value = 1m;
				this.add_money2.Value = 10m;
				this.limit_type1.Checked = true;
				this.limit_time1.Value = 24m;
				this.limit_money1.Value = 10m;
				this.limit_money2.Value = 10m;
				this.limit_money3.Value = 10m;
				// break, not return, so the chargeId test below still runs for type 1 and can
				// overwrite these defaults.
				break;
			// Type 2 shows tabPage2 only. Unlike type 1, it writes no field values at this stage.
			case 2:
				this.tabPage2.Parent = this.tabControl1;
				this.tabControl1.SelectedTab = this.tabPage2;
				this.tabPage1.Parent = null;
				this.tabPage3.Parent = null;
				this.tabPage4.Parent = null;
				this.tabPage5.Parent = null;
				this.tabPage6.Parent = null;
				break;
			// The detach order differs from the other cases, but the result is the same: only
			// tabPage3 keeps tabControl1 as its parent.
			case 3:
				this.tabPage3.Parent = this.tabControl1;
				this.tabControl1.SelectedTab = this.tabPage3;
				this.tabPage2.Parent = null;
				this.tabPage1.Parent = null;
				this.tabPage4.Parent = null;
				this.tabPage5.Parent = null;
				this.tabPage6.Parent = null;
				break;
			// Type 4 shows tabPage4, which holds the separate day and night settings loaded
			// further down.
			case 4:
				this.tabPage4.Parent = this.tabControl1;
				this.tabControl1.SelectedTab = this.tabPage4;
				this.tabPage2.Parent = null;
				this.tabPage3.Parent = null;
				this.tabPage1.Parent = null;
				this.tabPage5.Parent = null;
				this.tabPage6.Parent = null;
				break;
			// Type 5 shows tabPage5, the page whose twenty-four money fields are loaded further
			// down.
			case 5:
				this.tabPage5.Parent = this.tabControl1;
				this.tabControl1.SelectedTab = this.tabPage5;
				this.tabPage2.Parent = null;
				this.tabPage3.Parent = null;
				this.tabPage4.Parent = null;
				this.tabPage1.Parent = null;
				this.tabPage6.Parent = null;
				break;
			// Type 6 reuses tabPage1 but disables the tab control, so the page is visible and
			// read-only. It sets no defaults, so the fields keep their current values.
			case 6:
				this.tabPage1.Parent = this.tabControl1;
				this.tabControl1.SelectedTab = this.tabPage1;
				this.tabPage2.Parent = null;
				this.tabPage3.Parent = null;
				this.tabPage4.Parent = null;
				this.tabPage5.Parent = null;
				this.tabPage6.Parent = null;
				// Disabling must come after the page switch. The next call re-enables the control
				// on entry.
				this.tabControl1.Enabled = false;
				break;
			// Type 7 is the only case that shows tabPage6. Neither type 6 nor type 7 has a branch
			// in the loading switch below, so an existing rule of either type gets no field values
			// from the database.
			case 7:
				this.tabPage6.Parent = this.tabControl1;
				this.tabControl1.SelectedTab = this.tabPage6;
				this.tabPage1.Parent = null;
				this.tabPage2.Parent = null;
				this.tabPage3.Parent = null;
				this.tabPage4.Parent = null;
				this.tabPage5.Parent = null;
				break;
			}
			// A chargeId of zero or less means a new rule. Nothing is read back, so type 1 keeps
			// the defaults set above.
			if (this.chargeId <= 0)
			{
				// Returning here also skips the database query, so opening a new rule makes no
				// round trip.
				return;
			}
			// Stays null if the query throws. The catch reports the error, makes the page
			// read-only and returns, so the defaults are not taken for the saved settings.
			DataTable dataTable = null;
			// Only the query is guarded. Exceptions raised later while values are copied into
			// controls, such as a list index out of range, are not caught here and reach the
			// caller of ShowTab.
			try
			{
				// chargeId and chargeType are ints, so only digits are joined into the text. The
				// detail table holds one row per setting, as a cName/cValue pair, for each rule
				// and type.
				string cmdText = "select * from Sys_Park_ChargeStandard_Detail where 1=1 and chargeStandardId=" + this.chargeId + " and chargeType=" + chargeType;
				// The result is tested for both null and an empty row count in each branch below
				// before any row is read.
				dataTable = Park_common.unit.DBHelper.ExecuteDataTable(cmdText);
			}
			catch (Exception ex)
			{
				// Shows only the exception's message text. Nothing is logged or rethrown.
				MessageBox.Show(ex.Message);
				this.tabControl1.Enabled = false;
				// The page stays visible but disabled until ShowTab is called again, because each
				// call re-enables tabControl1 on entry.
				return;
			}
			// Each branch collects the name/value rows into a ChargeInfo object, then copies them
			// to the controls. It returns after loading, or breaks out when there are no rows.
			switch (chargeType)
			{
			// Type 1 loads the most settings: a basic mode chosen from a combo box, two sets of
			// time and money steps, free time, an add-on rule and a limit rule.
			case 1:
				// No rows means nothing was saved for this type. The fields then keep the defaults
				// from above.
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					// A new holder is made on each call, so no value from an earlier load carries
					// into this one. A setting with no row keeps the holder's initial value.
					Form_ChargeAdd.ChargeInfo1 chargeInfo = new Form_ChargeAdd.ChargeInfo1();
					// Row order matters only for a duplicate cName: the later row overwrites the
					// earlier one. Names not listed fall out of the switch and are ignored.
					for (int i = 0; i < dataTable.Rows.Count; i++)
					{
						// Names are matched exactly and case-sensitively, because a C# string
						// switch compares ordinally. A DBNull name becomes an empty string and
						// matches no case.
						switch (dataTable.Rows[i]["cName"].ToString())
						{
						case "basicMode":
							// continue moves straight to the next row. Nothing follows the switch
							// inside the loop body, so here it behaves like break.
							chargeInfo.basicMode = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_a3_hour":
							chargeInfo.basic_a3_hour = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_a3_time1":
							chargeInfo.basic_a3_time1 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_a3_money1":
							chargeInfo.basic_a3_money1 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_a3_time2":
							chargeInfo.basic_a3_time2 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_a3_money2":
							chargeInfo.basic_a3_money2 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "limit_twoday":
							chargeInfo.limit_twoday = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "limit_month":
							chargeInfo.limit_month = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "over0ToFirstCharge":
							chargeInfo.over0ToFirstCharge = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_time1":
							chargeInfo.basic_time1 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_money1":
							chargeInfo.basic_money1 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_time2":
							chargeInfo.basic_time2 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_money2":
							chargeInfo.basic_money2 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_time2_parkHour":
							chargeInfo.basic_time2_parkHour = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_time3":
							chargeInfo.basic_time3 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_money3":
							chargeInfo.basic_money3 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_freetime":
							chargeInfo.basic_freetime = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "add_type":
							chargeInfo.add_type = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "add_time1":
							chargeInfo.add_time1 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "add_money1":
							chargeInfo.add_money1 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "add_time2":
							chargeInfo.add_time2 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "add_money2":
							chargeInfo.add_money2 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "limit_type":
							chargeInfo.limit_type = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "limit_time1":
							chargeInfo.limit_time1 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "limit_money1":
							chargeInfo.limit_money1 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "limit_money2":
							chargeInfo.limit_money2 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "limit_money3":
							chargeInfo.limit_money3 = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "hour24_type":
							chargeInfo.hour24_type = dataTable.Rows[i]["cValue"].ToString();
							continue;
						case "basic_freetime_everyday":
							chargeInfo.basic_freetime_everyday = dataTable.Rows[i]["cValue"].ToString();
							continue;
						}
					}
					// Any value that is missing or not a number parses to 0 through TryParse. So a
					// missing basicMode selects the first mode.
					int basicMode;
					// For example, a cValue of "1" gives 1 and selects the second combo item,
					// while "abc" gives 0 and selects the first.
					int.TryParse(chargeInfo.basicMode, out basicMode);
					// A ComboBox throws if the index is past the last item, so a saved basicMode
					// must be a valid item index.
					this.comboBox_basicMode.SelectedIndex = basicMode;
					// Both mode pages are detached first so that only the chosen one ends up
					// attached. An index other than 0 or 1 leaves both hidden.
					this.tabPage_basic1.Parent = null;
					this.tabPage_basic2.Parent = null;
					// The switch reads the index back from the combo box rather than using the
					// parsed number, so the page shown is the one for the item that is actually
					// selected.
					switch (this.comboBox_basicMode.SelectedIndex)
					{
					case 0:
						this.tabPage_basic1.Parent = this.tabControl_basic;
						break;
					case 1:
						this.tabPage_basic2.Parent = this.tabControl_basic;
						break;
					}
					// From here on, each numeric field gets its parsed value, and a missing or
					// unreadable setting becomes 0, not the default set earlier.
					int basicA3Hour;
					// Each int is widened to decimal when it is assigned to Value. int.TryParse
					// accepts surrounding spaces and a sign, so " 5" gives 5, but a fraction such
					// as "1.5" fails and shows 0.
					int.TryParse(chargeInfo.basic_a3_hour, out basicA3Hour);
					this.basic_a3_hour.Value = basicA3Hour;
					int basicA3Time1;
					int.TryParse(chargeInfo.basic_a3_time1, out basicA3Time1);
					this.basic_a3_time1.Value = basicA3Time1;
					decimal basicA3Money1;
					// Money settings use decimal.TryParse, so "2.5" loads as 2.5. This overload
					// parses with the current culture, so the stored decimal separator has to
					// match the machine's settings.
					decimal.TryParse(chargeInfo.basic_a3_money1, out basicA3Money1);
					this.basic_a3_money1.Value = basicA3Money1;
					int basicA3Time2;
					int.TryParse(chargeInfo.basic_a3_time2, out basicA3Time2);
					this.basic_a3_time2.Value = basicA3Time2;
					decimal basicA3Money2;
					decimal.TryParse(chargeInfo.basic_a3_money2, out basicA3Money2);
					this.basic_a3_money2.Value = basicA3Money2;
					decimal limitTwoday;
					// limit_twoday and limit_month are parsed as decimals, like the other money
					// values.
					decimal.TryParse(chargeInfo.limit_twoday, out limitTwoday);
					this.limit_twoday.Value = limitTwoday;
					decimal limitMonth;
					decimal.TryParse(chargeInfo.limit_month, out limitMonth);
					this.limit_month.Value = limitMonth;
					// "1".Equals on a missing setting, which is null, is false, so a missing flag
					// shows unchecked.
					this.basic_freetime_everyday.Checked = "1".Equals(chargeInfo.basic_freetime_everyday);
					// Uses the same "1" test as the flag above, so "0", empty text or any other
					// value leaves the box unticked.
					this.checkBox_over0ToFirstCharge.Checked = "1".Equals(chargeInfo.over0ToFirstCharge);
					// hour24_type is parsed like the other numbers, so a missing row gives 0 and
					// selects hour24_type1.
					int hour24Type;
					int.TryParse(chargeInfo.hour24_type, out hour24Type);
					// Only 0 and 1 are handled. Any other stored number leaves both radio buttons
					// as they were.
					if (hour24Type == 0)
					{
						this.hour24_type1.Checked = true;
					}
					else if (hour24Type == 1)
					{
						this.hour24_type2.Checked = true;
					}
					// These fields got type 1 defaults in the first switch. A saved rule replaces
					// them here, and a missing basic_time1 row shows 0 instead of 60.
					int basicTime1;
					int.TryParse(chargeInfo.basic_time1, out basicTime1);
					this.basic_time1.Value = basicTime1;
					decimal basicMoney1;
					decimal.TryParse(chargeInfo.basic_money1, out basicMoney1);
					this.basic_money1.Value = basicMoney1;
					int basicTime2;
					int.TryParse(chargeInfo.basic_time2, out basicTime2);
					this.basic_time2.Value = basicTime2;
					decimal basicMoney2;
					decimal.TryParse(chargeInfo.basic_money2, out basicMoney2);
					this.basic_money2.Value = basicMoney2;
					int basicTime2ParkHour;
					int.TryParse(chargeInfo.basic_time2_parkHour, out basicTime2ParkHour);
					this.basic_time2_parkHour.Value = basicTime2ParkHour;
					int basicTime3;
					int.TryParse(chargeInfo.basic_time3, out basicTime3);
					this.basic_time3.Value = basicTime3;
					decimal basicMoney3;
					decimal.TryParse(chargeInfo.basic_money3, out basicMoney3);
					this.basic_money3.Value = basicMoney3;
					int basicFreetime;
					int.TryParse(chargeInfo.basic_freetime, out basicFreetime);
					this.basic_freetime.Value = basicFreetime;
					// add_type is stored as 0 to 2. Worked through the switch below, "2" checks
					// add_type3 and "5" falls to add_type1.
					int addType;
					int.TryParse(chargeInfo.add_type, out addType);
					// 0, a missing value and any unknown number all fall to add_type1, matching
					// the default chosen for a new rule.
					switch (addType)
					{
					case 1:
						this.add_type2.Checked = true;
						break;
					case 2:
						this.add_type3.Checked = true;
						break;
					default:
						this.add_type1.Checked = true;
						break;
					}
					// Copied as raw text with no check. A missing setting assigns null, which
					// blanks the time box and replaces the "23:59:59" default.
					this.add_time1.Text = chargeInfo.add_time1;
					// add_money1 is parsed as a decimal, while add_time2 just after it is an int,
					// just as the type 1 defaults set them to 10m and 1m.
					decimal addMoney1;
					decimal.TryParse(chargeInfo.add_money1, out addMoney1);
					this.add_money1.Value = addMoney1;
					int addTime2;
					int.TryParse(chargeInfo.add_time2, out addTime2);
					this.add_time2.Value = addTime2;
					decimal addMoney2;
					decimal.TryParse(chargeInfo.add_money2, out addMoney2);
					this.add_money2.Value = addMoney2;
					// limit_type is stored as 0 to 3. For example, "3" checks limit_type4 and "0"
					// checks limit_type1.
					int limitType;
					int.TryParse(chargeInfo.limit_type, out limitType);
					// The limit type maps 1 to 3 onto the second to fourth options. Every other
					// value selects limit_type1.
					switch (limitType)
					{
					case 1:
						this.limit_type2.Checked = true;
						break;
					case 2:
						this.limit_type3.Checked = true;
						break;
					case 3:
						this.limit_type4.Checked = true;
						break;
					default:
						this.limit_type1.Checked = true;
						break;
					}
					// The limit amounts load after the option is chosen and are filled whichever
					// limit option is selected.
					int limitTime1;
					int.TryParse(chargeInfo.limit_time1, out limitTime1);
					this.limit_time1.Value = limitTime1;
					decimal limitMoney1;
					decimal.TryParse(chargeInfo.limit_money1, out limitMoney1);
					this.limit_money1.Value = limitMoney1;
					decimal limitMoney2;
					decimal.TryParse(chargeInfo.limit_money2, out limitMoney2);
					this.limit_money2.Value = limitMoney2;
					decimal limitMoney3;
					decimal.TryParse(chargeInfo.limit_money3, out limitMoney3);
					this.limit_money3.Value = limitMoney3;
					// Ends ShowTab after a full load. The break below is reached only when there
					// were no rows or no table.
					return;
				}
				// With no rows, the method ends with type 1 showing the defaults set in the first
				// switch.
				break;
			// Type 2 stores a base time and money, an add-on rule with up to three steps, a
			// maximum, and a ladder of steps 2 to 6 with an optional add step.
			case 2:
				// Type 2 follows the same pattern: collect the pairs, then copy them. A missing or
				// unreadable number shows as 0, and a missing flag as unchecked.
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					// The holder is local to this branch and is not kept once its values reach the
					// controls.
					Form_ChargeAdd.ChargeInfo2 chargeInfo2 = new Form_ChargeAdd.ChargeInfo2();
					for (int j = 0; j < dataTable.Rows.Count; j++)
					{
						// The query already filtered on chargeType, so the rows belong to this
						// type. Any name not listed below is skipped.
						switch (dataTable.Rows[j]["cName"].ToString())
						{
						case "basic_2_money":
							chargeInfo2.basic_2_money = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_time":
							chargeInfo2.basic_2_time = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "add_2_type":
							chargeInfo2.add_2_type = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "add_2_time1":
							chargeInfo2.add_2_time1 = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "add_2_money1":
							chargeInfo2.add_2_money1 = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "add_2_time2":
							chargeInfo2.add_2_time2 = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "add_2_money2":
							chargeInfo2.add_2_money2 = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "add_2_time3":
							chargeInfo2.add_2_time3 = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "add_2_money3":
							chargeInfo2.add_2_money3 = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_MaxMoney":
							chargeInfo2.basic_2_MaxMoney = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi2":
							chargeInfo2.basic_2_JieTi2 = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi3":
							chargeInfo2.basic_2_JieTi3 = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi4":
							chargeInfo2.basic_2_JieTi4 = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi5":
							chargeInfo2.basic_2_JieTi5 = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi6":
							chargeInfo2.basic_2_JieTi6 = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi2_Time":
							chargeInfo2.basic_2_JieTi2_Time = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi3_Time":
							chargeInfo2.basic_2_JieTi3_Time = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi4_Time":
							chargeInfo2.basic_2_JieTi4_Time = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi5_Time":
							chargeInfo2.basic_2_JieTi5_Time = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi6_Time":
							chargeInfo2.basic_2_JieTi6_Time = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi2_Money":
							chargeInfo2.basic_2_JieTi2_Money = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi3_Money":
							chargeInfo2.basic_2_JieTi3_Money = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi4_Money":
							chargeInfo2.basic_2_JieTi4_Money = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi5_Money":
							chargeInfo2.basic_2_JieTi5_Money = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi6_Money":
							chargeInfo2.basic_2_JieTi6_Money = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi_Add":
							chargeInfo2.basic_2_JieTi_Add = dataTable.Rows[j]["cValue"].ToString();
							continue;
						case "basic_2_JieTi_Add_Time":
							chargeInfo2.basic_2_JieTi_Add_Time = dataTable.Rows[j]["cValue"].ToString();
							continue;
						}
					}
					// A checkbox is ticked only by the exact string "1". Text such as "true" or "
					// 1" leaves it unticked.
					this.basic_2_JieTi_Add.Checked = (chargeInfo2.basic_2_JieTi_Add == "1");
					// The add-step time loads even when the add step is unticked, so the field
					// keeps its saved number either way.
					int basic2JieTiAddTime;
					int.TryParse(chargeInfo2.basic_2_JieTi_Add_Time, out basic2JieTiAddTime);
					this.basic_2_JieTi_Add_Time.Value = basic2JieTiAddTime;
					int basic2Time;
					int.TryParse(chargeInfo2.basic_2_time, out basic2Time);
					this.basic_2_time.Value = basic2Time;
					decimal basic2Money;
					decimal.TryParse(chargeInfo2.basic_2_money, out basic2Money);
					this.basic_2_money.Value = basic2Money;
					// Stored and shown as raw text, like the type 1 time. A missing value leaves
					// the box empty.
					this.add_2_time1.Text = chargeInfo2.add_2_time1;
					// Only the money is parsed. The paired time above is copied as raw text.
					decimal add2Money1;
					decimal.TryParse(chargeInfo2.add_2_money1, out add2Money1);
					this.add_2_money1.Value = add2Money1;
					int add2Time2;
					int.TryParse(chargeInfo2.add_2_time2, out add2Time2);
					this.add_2_time2.Value = add2Time2;
					decimal add2Money2;
					decimal.TryParse(chargeInfo2.add_2_money2, out add2Money2);
					this.add_2_money2.Value = add2Money2;
					// add_2_type is stored as 0 to 3. For example, "2" checks add_2_type3.
					int add2Type;
					int.TryParse(chargeInfo2.add_2_type, out add2Type);
					// 1 to 3 map to the second to fourth options. Anything else, including a
					// missing value, selects add_2_type1.
					switch (add2Type)
					{
					case 1:
						this.add_2_type2.Checked = true;
						break;
					case 2:
						this.add_2_type3.Checked = true;
						break;
					case 3:
						this.add_2_type4.Checked = true;
						break;
					default:
						this.add_2_type1.Checked = true;
						break;
					}
					// The third add step loads after the option buttons. The option chosen does
					// not change which fields are filled.
					int add2Time3;
					int.TryParse(chargeInfo2.add_2_time3, out add2Time3);
					this.add_2_time3.Value = add2Time3;
					decimal add2Money3;
					decimal.TryParse(chargeInfo2.add_2_money3, out add2Money3);
					this.add_2_money3.Value = add2Money3;
					// A missing maximum parses to 0 and shows as 0.
					decimal basic2MaxMoney;
					decimal.TryParse(chargeInfo2.basic_2_MaxMoney, out basic2MaxMoney);
					this.basic_2_MaxMoney.Value = basic2MaxMoney;
					// The ladder steps JieTi2 to JieTi6 are each switched on only by "1". Their
					// time and money are loaded whether or not the step is on.
					this.basic_2_JieTi2.Checked = (chargeInfo2.basic_2_JieTi2 == "1");
					this.basic_2_JieTi3.Checked = (chargeInfo2.basic_2_JieTi3 == "1");
					this.basic_2_JieTi4.Checked = (chargeInfo2.basic_2_JieTi4 == "1");
					this.basic_2_JieTi5.Checked = (chargeInfo2.basic_2_JieTi5 == "1");
					this.basic_2_JieTi6.Checked = (chargeInfo2.basic_2_JieTi6 == "1");
					// Ladder times are whole numbers read with int.TryParse. For example, "30"
					// gives 30, while "30.0" fails and gives 0.
					int basic2JieTi2Time;
					int.TryParse(chargeInfo2.basic_2_JieTi2_Time, out basic2JieTi2Time);
					this.basic_2_JieTi2_Time.Value = basic2JieTi2Time;
					int basic2JieTi3Time;
					int.TryParse(chargeInfo2.basic_2_JieTi3_Time, out basic2JieTi3Time);
					this.basic_2_JieTi3_Time.Value = basic2JieTi3Time;
					int basic2JieTi4Time;
					int.TryParse(chargeInfo2.basic_2_JieTi4_Time, out basic2JieTi4Time);
					this.basic_2_JieTi4_Time.Value = basic2JieTi4Time;
					int basic2JieTi5Time;
					int.TryParse(chargeInfo2.basic_2_JieTi5_Time, out basic2JieTi5Time);
					this.basic_2_JieTi5_Time.Value = basic2JieTi5Time;
					int basic2JieTi6Time;
					int.TryParse(chargeInfo2.basic_2_JieTi6_Time, out basic2JieTi6Time);
					this.basic_2_JieTi6_Time.Value = basic2JieTi6Time;
					// Ladder amounts parse as decimals, each into its own field for steps 2 to 6.
					decimal basic2JieTi2Money;
					decimal.TryParse(chargeInfo2.basic_2_JieTi2_Money, out basic2JieTi2Money);
					this.basic_2_JieTi2_Money.Value = basic2JieTi2Money;
					decimal basic2JieTi3Money;
					decimal.TryParse(chargeInfo2.basic_2_JieTi3_Money, out basic2JieTi3Money);
					this.basic_2_JieTi3_Money.Value = basic2JieTi3Money;
					decimal basic2JieTi4Money;
					decimal.TryParse(chargeInfo2.basic_2_JieTi4_Money, out basic2JieTi4Money);
					this.basic_2_JieTi4_Money.Value = basic2JieTi4Money;
					decimal basic2JieTi5Money;
					decimal.TryParse(chargeInfo2.basic_2_JieTi5_Money, out basic2JieTi5Money);
					this.basic_2_JieTi5_Money.Value = basic2JieTi5Money;
					decimal basic2JieTi6Money;
					decimal.TryParse(chargeInfo2.basic_2_JieTi6_Money, out basic2JieTi6Money);
					this.basic_2_JieTi6_Money.Value = basic2JieTi6Money;
					// Ends the method after the type 2 fields are filled.
					return;
				}
				// With no saved rows, type 2 has no defaults to fall back on, so its fields show
				// whatever they held before this call.
				break;
			// Type 3 loads seven settings: a base time, money and type, two add-on amounts, an
			// index into add_3_time2's list, and a same-day flag.
			case 3:
				// Type 3 has only a few settings, and the last of them decides how the method
				// returns.
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					// Each call gets a fresh holder, so settings missing from the rows keep the
					// holder's initial values and not values from an earlier load.
					Form_ChargeAdd.ChargeInfo3 chargeInfo3 = new Form_ChargeAdd.ChargeInfo3();
					for (int k = 0; k < dataTable.Rows.Count; k++)
					{
						switch (dataTable.Rows[k]["cName"].ToString())
						{
						case "basic_3_time":
							chargeInfo3.basic_3_time = dataTable.Rows[k]["cValue"].ToString();
							continue;
						case "basic_3_money":
							chargeInfo3.basic_3_money = dataTable.Rows[k]["cValue"].ToString();
							continue;
						case "basic_3_type":
							chargeInfo3.basic_3_type = dataTable.Rows[k]["cValue"].ToString();
							continue;
						case "add_3_money":
							chargeInfo3.add_3_money = dataTable.Rows[k]["cValue"].ToString();
							continue;
						case "add_3_money2":
							chargeInfo3.add_3_money2 = dataTable.Rows[k]["cValue"].ToString();
							continue;
						case "add_3_time2":
							chargeInfo3.add_3_time2 = dataTable.Rows[k]["cValue"].ToString();
							continue;
						case "basic_3_freeCurrDay":
							chargeInfo3.basic_3_freeCurrDay = dataTable.Rows[k]["cValue"].ToString();
							continue;
						}
					}
					// basic_3_time is a whole number. The amounts that follow are decimals.
					int basic3Time;
					int.TryParse(chargeInfo3.basic_3_time, out basic3Time);
					this.basic_3_time.Value = basic3Time;
					decimal basic3Money;
					decimal.TryParse(chargeInfo3.basic_3_money, out basic3Money);
					this.basic_3_money.Value = basic3Money;
					decimal add3Money;
					decimal.TryParse(chargeInfo3.add_3_money, out add3Money);
					// add_3_money and add_3_money2 each parse as a decimal into their own field.
					this.add_3_money.Value = add3Money;
					decimal add3Money2;
					decimal.TryParse(chargeInfo3.add_3_money2, out add3Money2);
					this.add_3_money2.Value = add3Money2;
					// Used straight as a list index. A missing value gives 0, the first entry, and
					// a number past the end of the list throws.
					int selectedIndex;
					int.TryParse(chargeInfo3.add_3_time2, out selectedIndex);
					this.add_3_time2.SelectedIndex = selectedIndex;
					// basic_3_freeCurrDay is ticked only by the exact text "1".
					this.basic_3_freeCurrDay.Checked = "1".Equals(chargeInfo3.basic_3_freeCurrDay);
					int basic3Type;
					// Only 1 selects basic_3_type2. 0, a missing value or any other number selects
					// basic_3_type1.
					int.TryParse(chargeInfo3.basic_3_type, out basic3Type);
					if (basic3Type != 1)
					{
						this.basic_3_type1.Checked = true;
						// Both outcomes return, so the break below runs only when no rows were
						// found.
						return;
					}
					this.basic_3_type2.Checked = true;
					return;
				}
				// Reached with no rows. Type 3's fields are left as they were.
				break;
			// Type 4 loads the longest list: day values, night values, add-on hours, caps,
			// discounts, and the day and night combo boxes with their pages.
			case 4:
				// Type 4 splits settings into day and night periods, plus caps, discounts and
				// carry-over rules between the periods.
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					Form_ChargeAdd.ChargeInfo4 chargeInfo4 = new Form_ChargeAdd.ChargeInfo4();
					for (int l = 0; l < dataTable.Rows.Count; l++)
					{
						// Each name here carries a day_4, night_4, add_4, limit_4 or discount_4
						// prefix, except chargeWay and chargeTimeMode, which have no type number
						// in the name.
						switch (dataTable.Rows[l]["cName"].ToString())
						{
						case "day_4_beginTime":
							chargeInfo4.day_4_beginTime = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_ToMaxTime":
							chargeInfo4.day_4_ToMaxTime = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_TwoTimeChargeMode":
							chargeInfo4.day_4_TwoTimeChargeMode = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_TwoTimeChargeModeByTime":
							chargeInfo4.day_4_TwoTimeChargeModeByTime = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_endTime":
							chargeInfo4.day_4_endTime = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_time1":
							chargeInfo4.day_4_time1 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_money1":
							chargeInfo4.day_4_money1 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_time2":
							chargeInfo4.day_4_time2 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_money2":
							chargeInfo4.day_4_money2 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_a3_hour":
							chargeInfo4.day_4_a3_hour = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_a3_time1":
							chargeInfo4.day_4_a3_time1 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_a3_money1":
							chargeInfo4.day_4_a3_money1 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_a3_time2":
							chargeInfo4.day_4_a3_time2 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_a3_money2":
							chargeInfo4.day_4_a3_money2 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_time3":
							chargeInfo4.day_4_time3 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_money3":
							chargeInfo4.day_4_money3 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_time31":
							chargeInfo4.day_4_time31 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_time32":
							chargeInfo4.day_4_time32 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_money33":
							chargeInfo4.day_4_money33 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_time31":
							chargeInfo4.night_4_time31 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_time32":
							chargeInfo4.night_4_time32 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_money33":
							chargeInfo4.night_4_money33 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_beginTime":
							chargeInfo4.night_4_beginTime = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_endTime":
							chargeInfo4.night_4_endTime = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_time1":
							chargeInfo4.night_4_time1 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_money1":
							chargeInfo4.night_4_money1 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_time2":
							chargeInfo4.night_4_time2 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_money2":
							chargeInfo4.night_4_money2 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_a3_hour":
							chargeInfo4.night_4_a3_hour = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_a3_time1":
							chargeInfo4.night_4_a3_time1 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_a3_money1":
							chargeInfo4.night_4_a3_money1 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_a3_time2":
							chargeInfo4.night_4_a3_time2 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_a3_money2":
							chargeInfo4.night_4_a3_money2 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_time3":
							chargeInfo4.night_4_time3 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_money3":
							chargeInfo4.night_4_money3 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "limit_4_type":
							chargeInfo4.limit_4_type = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "discount_4_type":
							chargeInfo4.discount_4_type = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "discount_4_type_open":
							chargeInfo4.discount_4_type_open = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "limit_4_money":
							chargeInfo4.limit_4_money = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "limit_4_maxMoneyByDayOrNight":
							chargeInfo4.limit_4_maxMoneyByDayOrNight = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "limit_4_maxMoneyNoOpen":
							chargeInfo4.limit_4_maxMoneyNoOpen = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_Type":
							chargeInfo4.night_4_Type = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "night_4_moneyByCount":
							chargeInfo4.night_4_moneyByCount = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_Type":
							chargeInfo4.day_4_Type = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "chargeWay":
							chargeInfo4.chargeWay = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "chargeTimeMode":
							chargeInfo4.chargeTimeMode = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_moneyByCount":
							chargeInfo4.day_4_moneyByCount = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_DayInParkAlways":
							chargeInfo4.day_4_DayInParkAlways = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_NightToDay":
							chargeInfo4.day_4_NightToDay = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_DayToNight":
							chargeInfo4.day_4_DayToNight = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "add_4_type":
							chargeInfo4.add_4_type = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "add_4_hour1":
							chargeInfo4.add_4_hour1 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "add_4_hour2":
							chargeInfo4.add_4_hour2 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "add_4_hour3":
							chargeInfo4.add_4_hour3 = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "add_4_hour1to2_Money":
							chargeInfo4.add_4_hour1to2_Money = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "add_4_hour4_0ToMoney":
							chargeInfo4.add_4_hour4_0ToMoney = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "add_4_hour3_Money":
							chargeInfo4.add_4_hour3_Money = dataTable.Rows[l]["cValue"].ToString();
							continue;
						case "day_4_KuaDuanOnlyFirstMoney":
							chargeInfo4.day_4_KuaDuanOnlyFirstMoney = dataTable.Rows[l]["cValue"].ToString();
							continue;
						}
					}
					// The assignments below follow a fixed order of their own. The order of the
					// rows only matters when a name is duplicated.
					int day4ToMaxTime;
					int.TryParse(chargeInfo4.day_4_ToMaxTime, out day4ToMaxTime);
					this.day_4_ToMaxTime.Value = day4ToMaxTime;
					int day4TwoTimeChargeMode;
					int.TryParse(chargeInfo4.day_4_TwoTimeChargeMode, out day4TwoTimeChargeMode);
					// This and the other type 4 flags below store 1 for on. Anything else,
					// including text that won't parse, shows unchecked.
					this.day_4_TwoTimeChargeMode.Checked = (day4TwoTimeChargeMode == 1);
					// This number loads whether or not the checkbox above is ticked.
					int day4TwoTimeChargeModeByTime;
					int.TryParse(chargeInfo4.day_4_TwoTimeChargeModeByTime, out day4TwoTimeChargeModeByTime);
					this.day_4_TwoTimeChargeModeByTime.Value = day4TwoTimeChargeModeByTime;
					// add_4_type is stored as 0 to 2. For example, "1" checks add_4_type2.
					int add4Type;
					int.TryParse(chargeInfo4.add_4_type, out add4Type);
					// Only 0 to 2 are handled. Other stored values leave the add_4_type radios as
					// they were.
					if (add4Type == 0)
					{
						this.add_4_type1.Checked = true;
					}
					else if (add4Type == 1)
					{
						this.add_4_type2.Checked = true;
					}
					else if (add4Type == 2)
					{
						this.add_4_type3.Checked = true;
					}
					// The three add-on hour fields are whole numbers. The money fields after them
					// are decimals.
					int add4Hour1;
					int.TryParse(chargeInfo4.add_4_hour1, out add4Hour1);
					this.add_4_hour1.Value = add4Hour1;
					int add4Hour2;
					int.TryParse(chargeInfo4.add_4_hour2, out add4Hour2);
					this.add_4_hour2.Value = add4Hour2;
					int add4Hour3;
					int.TryParse(chargeInfo4.add_4_hour3, out add4Hour3);
					this.add_4_hour3.Value = add4Hour3;
					decimal add4Hour1to2Money;
					decimal.TryParse(chargeInfo4.add_4_hour1to2_Money, out add4Hour1to2Money);
					this.add_4_hour1to2_Money.Value = add4Hour1to2Money;
					decimal add4Hour3Money;
					decimal.TryParse(chargeInfo4.add_4_hour3_Money, out add4Hour3Money);
					this.add_4_hour3_Money.Value = add4Hour3Money;
					decimal add4Hour40ToMoney;
					decimal.TryParse(chargeInfo4.add_4_hour4_0ToMoney, out add4Hour40ToMoney);
					this.add_4_hour4_0ToMoney.Value = add4Hour40ToMoney;
					// Uses the same rule as the flag above: only a stored 1 ticks the box.
					int day4DayInParkAlways;
					int.TryParse(chargeInfo4.day_4_DayInParkAlways, out day4DayInParkAlways);
					this.day_4_DayInParkAlways.Checked = (day4DayInParkAlways == 1);
					int day4KuaDuanOnlyFirstMoney;
					int.TryParse(chargeInfo4.day_4_KuaDuanOnlyFirstMoney, out day4KuaDuanOnlyFirstMoney);
					this.day_4_KuaDuanOnlyFirstMoney.Checked = (day4KuaDuanOnlyFirstMoney == 1);
					// NightToDay and DayToNight are separate flags, each set from its own row, so
					// both can be ticked at once.
					int day4NightToDay;
					int.TryParse(chargeInfo4.day_4_NightToDay, out day4NightToDay);
					this.day_4_NightToDay.Checked = (day4NightToDay == 1);
					int day4DayToNight;
					int.TryParse(chargeInfo4.day_4_DayToNight, out day4DayToNight);
					this.day_4_DayToNight.Checked = (day4DayToNight == 1);
					// Period start and end times are copied as raw text, with no parsing or check.
					this.day_4_beginTime.Text = chargeInfo4.day_4_beginTime;
					this.day_4_endTime.Text = chargeInfo4.day_4_endTime;
					// The day period numbers follow in this order: the first two time and money
					// pairs, the a3 group, time3 and money3, then the 31, 32 and 33 group.
					int day4Time1;
					int.TryParse(chargeInfo4.day_4_time1, out day4Time1);
					this.day_4_time1.Value = day4Time1;
					decimal day4Money1;
					decimal.TryParse(chargeInfo4.day_4_money1, out day4Money1);
					this.day_4_money1.Value = day4Money1;
					int day4Time2;
					int.TryParse(chargeInfo4.day_4_time2, out day4Time2);
					this.day_4_time2.Value = day4Time2;
					decimal day4Money2;
					decimal.TryParse(chargeInfo4.day_4_money2, out day4Money2);
					this.day_4_money2.Value = day4Money2;
					int day4A3Hour;
					int.TryParse(chargeInfo4.day_4_a3_hour, out day4A3Hour);
					this.day_4_a3_hour.Value = day4A3Hour;
					int day4A3Time1;
					int.TryParse(chargeInfo4.day_4_a3_time1, out day4A3Time1);
					this.day_4_a3_time1.Value = day4A3Time1;
					decimal day4A3Money1;
					decimal.TryParse(chargeInfo4.day_4_a3_money1, out day4A3Money1);
					this.day_4_a3_money1.Value = day4A3Money1;
					int day4A3Time2;
					int.TryParse(chargeInfo4.day_4_a3_time2, out day4A3Time2);
					this.day_4_a3_time2.Value = day4A3Time2;
					decimal day4A3Money2;
					decimal.TryParse(chargeInfo4.day_4_a3_money2, out day4A3Money2);
					this.day_4_a3_money2.Value = day4A3Money2;
					int day4Time3;
					int.TryParse(chargeInfo4.day_4_time3, out day4Time3);
					this.day_4_time3.Value = day4Time3;
					decimal day4Money3;
					decimal.TryParse(chargeInfo4.day_4_money3, out day4Money3);
					this.day_4_money3.Value = day4Money3;
					int day4Time31;
					int.TryParse(chargeInfo4.day_4_time31, out day4Time31);
					this.day_4_time31.Value = day4Time31;
					int day4Time32;
					int.TryParse(chargeInfo4.day_4_time32, out day4Time32);
					this.day_4_time32.Value = day4Time32;
					decimal day4Money33;
					decimal.TryParse(chargeInfo4.day_4_money33, out day4Money33);
					this.day_4_money33.Value = day4Money33;
					// The night 31, 32 and 33 group loads before the night begin and end times.
					// The rest of the night values mirror the day ones.
					int night4Time31;
					int.TryParse(chargeInfo4.night_4_time31, out night4Time31);
					this.night_4_time31.Value = night4Time31;
					int night4Time32;
					int.TryParse(chargeInfo4.night_4_time32, out night4Time32);
					this.night_4_time32.Value = night4Time32;
					decimal night4Money33;
					decimal.TryParse(chargeInfo4.night_4_money33, out night4Money33);
					this.night_4_money33.Value = night4Money33;
					// Night start and end times are copied as raw text, like the day times.
					this.night_4_beginTime.Text = chargeInfo4.night_4_beginTime;
					this.night_4_endTime.Text = chargeInfo4.night_4_endTime;
					int night4Time1;
					int.TryParse(chargeInfo4.night_4_time1, out night4Time1);
					this.night_4_time1.Value = night4Time1;
					decimal night4Money1;
					decimal.TryParse(chargeInfo4.night_4_money1, out night4Money1);
					this.night_4_money1.Value = night4Money1;
					int night4Time2;
					int.TryParse(chargeInfo4.night_4_time2, out night4Time2);
					this.night_4_time2.Value = night4Time2;
					decimal night4Money2;
					decimal.TryParse(chargeInfo4.night_4_money2, out night4Money2);
					this.night_4_money2.Value = night4Money2;
					int night4A3Hour;
					int.TryParse(chargeInfo4.night_4_a3_hour, out night4A3Hour);
					this.night_4_a3_hour.Value = night4A3Hour;
					int night4A3Time1;
					int.TryParse(chargeInfo4.night_4_a3_time1, out night4A3Time1);
					this.night_4_a3_time1.Value = night4A3Time1;
					decimal night4A3Money1;
					decimal.TryParse(chargeInfo4.night_4_a3_money1, out night4A3Money1);
					this.night_4_a3_money1.Value = night4A3Money1;
					int night4A3Time2;
					int.TryParse(chargeInfo4.night_4_a3_time2, out night4A3Time2);
					this.night_4_a3_time2.Value = night4A3Time2;
					decimal night4A3Money2;
					decimal.TryParse(chargeInfo4.night_4_a3_money2, out night4A3Money2);
					this.night_4_a3_money2.Value = night4A3Money2;
					int night4Time3;
					int.TryParse(chargeInfo4.night_4_time3, out night4Time3);
					this.night_4_time3.Value = night4Time3;
					decimal night4Money3;
					decimal.TryParse(chargeInfo4.night_4_money3, out night4Money3);
					this.night_4_money3.Value = night4Money3;
					int limit4Type;
					int.TryParse(chargeInfo4.limit_4_type, out limit4Type);
					// Only 1 selects the second option. Every other value selects the first. The
					// same rule applies to discount_4_type, chargeWay and chargeTimeMode below.
					if (limit4Type != 1)
					{
						this.limit_4_type1.Checked = true;
					}
					else
					{
						this.limit_4_type2.Checked = true;
					}
					// For example, discount_4_type "1" checks discount_4_type2, and "0" or a
					// missing row checks discount_4_type1.
					int discount4Type;
					int.TryParse(chargeInfo4.discount_4_type, out discount4Type);
					if (discount4Type != 1)
					{
						this.discount_4_type1.Checked = true;
					}
					else
					{
						this.discount_4_type2.Checked = true;
					}
					// The discount on/off flag is stored apart from the discount option, so an
					// option can be selected while this flag is unticked.
					int discount4TypeOpen;
					int.TryParse(chargeInfo4.discount_4_type_open, out discount4TypeOpen);
					this.discount_4_type_open.Checked = (discount4TypeOpen == 1);
					// The cap amount is a decimal. The two cap flags after it follow the
					// 1-means-on rule.
					decimal limit4Money;
					decimal.TryParse(chargeInfo4.limit_4_money, out limit4Money);
					this.limit_4_money.Value = limit4Money;
					int limit4MaxMoneyByDayOrNight;
					int.TryParse(chargeInfo4.limit_4_maxMoneyByDayOrNight, out limit4MaxMoneyByDayOrNight);
					this.limit_4_maxMoneyByDayOrNight.Checked = (limit4MaxMoneyByDayOrNight == 1);
					int limit4MaxMoneyNoOpen;
					int.TryParse(chargeInfo4.limit_4_maxMoneyNoOpen, out limit4MaxMoneyNoOpen);
					this.limit_4_maxMoneyNoOpen.Checked = (limit4MaxMoneyNoOpen == 1);
					int night4Type;
					// night_4_Type is stored as 1 to 3 but the combo box index starts at 0, hence
					// the minus 1. A missing value gives -1, which clears the selection rather
					// than throwing.
					int.TryParse(chargeInfo4.night_4_Type, out night4Type);
					// A stored 0 also becomes -1 and clears the selection. A negative stored value
					// gives an index below -1, which a ComboBox rejects by throwing.
					this.comboBox_night_4_Type.SelectedIndex = night4Type - 1;
					// All three night pages are detached before one is reattached. Index 1 shows
					// Type2. Index 0 shows Type1. Any other index, including -1 from a missing
					// value, shows Type3. For example, night_4_Type "" becomes -1, which leaves no
					// item selected and shows Type3.
					this.tabPage_night_4_Type1.Parent = null;
					this.tabPage_night_4_Type2.Parent = null;
					this.tabPage_night_4_Type3.Parent = null;
					// The index is read back from the combo box, so the page follows what it
					// accepted. For example, "2" gives index 1 and attaches Type2.
					switch (this.comboBox_night_4_Type.SelectedIndex)
					{
					case 0:
						this.tabPage_night_4_Type1.Parent = this.tabControl_night_4_Type;
						break;
					case 1:
						this.tabPage_night_4_Type2.Parent = this.tabControl_night_4_Type;
						break;
					default:
						this.tabPage_night_4_Type3.Parent = this.tabControl_night_4_Type;
						break;
					}
					// The per-count night charge loads after the page choice, whichever night page
					// is showing.
					decimal night4MoneyByCount;
					decimal.TryParse(chargeInfo4.night_4_moneyByCount, out night4MoneyByCount);
					this.night_4_moneyByCount.Value = night4MoneyByCount;
					// For example, chargeWay "1" checks chargeWay1, while "0", "2" or a missing
					// row checks chargeWay0.
					int chargeWay;
					int.TryParse(chargeInfo4.chargeWay, out chargeWay);
					if (chargeWay != 1)
					{
						this.chargeWay0.Checked = true;
					}
					else
					{
						this.chargeWay1.Checked = true;
					}
					// chargeTimeMode works the same way: "1" checks chargeTimeMode1, and every
					// other value checks chargeTimeMode0.
					int chargeTimeMode;
					int.TryParse(chargeInfo4.chargeTimeMode, out chargeTimeMode);
					if (chargeTimeMode != 1)
					{
						this.chargeTimeMode0.Checked = true;
					}
					else
					{
						this.chargeTimeMode1.Checked = true;
					}
					int day4Type;
					// Works the same as night_4_Type: stored as 1 to 3 and moved to a 0-based
					// index. A missing value gives -1, no selection, and the Type3 page.
					int.TryParse(chargeInfo4.day_4_Type, out day4Type);
					// A stored 0 also becomes -1. An index below -1, or one past the last item,
					// makes the ComboBox throw before the day page is chosen.
					this.comboBox_day_4_Type.SelectedIndex = day4Type - 1;
					this.tabPage_day_4_Type1.Parent = null;
					this.tabPage_day_4_Type2.Parent = null;
					this.tabPage_day_4_Type3.Parent = null;
					// Worked through: day_4_Type "1" gives index 0 and attaches Type1, and "3"
					// gives index 2, falls to the default and attaches Type3.
					switch (this.comboBox_day_4_Type.SelectedIndex)
					{
					case 0:
						this.tabPage_day_4_Type1.Parent = this.tabControl_day_4_Type;
						break;
					case 1:
						this.tabPage_day_4_Type2.Parent = this.tabControl_day_4_Type;
						break;
					default:
						this.tabPage_day_4_Type3.Parent = this.tabControl_day_4_Type;
						break;
					}
					// The per-count day charge loads last, after the day page has been chosen.
					decimal day4MoneyByCount;
					decimal.TryParse(chargeInfo4.day_4_moneyByCount, out day4MoneyByCount);
					this.day_4_moneyByCount.Value = day4MoneyByCount;
					// Ends the method once the type 4 fields are filled. The break below handles
					// an empty result.
					return;
				}
				break;
			// Type 5 is the last type with a loading branch. Types 6 and 7 go straight past this
			// switch.
			case 5:
				// Type 5 holds 24 separate money values, numbered 1 to 24, plus a free time, a cap
				// and an add-on rule.
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					// basic_5_addMoney and basic_5_maxMoney on this holder are typed numbers,
					// while the other settings are held as text.
					Form_ChargeAdd.ChargeInfo5 chargeInfo5 = new Form_ChargeAdd.ChargeInfo5();
					for (int m = 0; m < dataTable.Rows.Count; m++)
					{
						switch (dataTable.Rows[m]["cName"].ToString())
						{
						case "basic_5_money1":
							chargeInfo5.basic_5_money1 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money2":
							chargeInfo5.basic_5_money2 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money3":
							chargeInfo5.basic_5_money3 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money4":
							chargeInfo5.basic_5_money4 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money5":
							chargeInfo5.basic_5_money5 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money6":
							chargeInfo5.basic_5_money6 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money7":
							chargeInfo5.basic_5_money7 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money8":
							chargeInfo5.basic_5_money8 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money9":
							chargeInfo5.basic_5_money9 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money10":
							chargeInfo5.basic_5_money10 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money11":
							chargeInfo5.basic_5_money11 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money12":
							chargeInfo5.basic_5_money12 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money13":
							chargeInfo5.basic_5_money13 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money14":
							chargeInfo5.basic_5_money14 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money15":
							chargeInfo5.basic_5_money15 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money16":
							chargeInfo5.basic_5_money16 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money17":
							chargeInfo5.basic_5_money17 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money18":
							chargeInfo5.basic_5_money18 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money19":
							chargeInfo5.basic_5_money19 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money20":
							chargeInfo5.basic_5_money20 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money21":
							chargeInfo5.basic_5_money21 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money22":
							chargeInfo5.basic_5_money22 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money23":
							chargeInfo5.basic_5_money23 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "basic_5_money24":
							chargeInfo5.basic_5_money24 = dataTable.Rows[m]["cValue"].ToString();
							continue;
						// The free time is kept as text here and parsed as an int after the loop.
						case "basic_5_freeTime":
							chargeInfo5.basic_5_freeTime = dataTable.Rows[m]["cValue"].ToString();
							continue;
						// Unlike the other settings, this one and basic_5_maxMoney are parsed
						// while reading the rows and kept as typed values. A missing row leaves
						// the field at its default of 0.
						case "basic_5_addMoney":
						{
							int basic_5_addMoney;
							// A stored "1" gives 1. Text such as "true", or empty text, gives 0.
							int.TryParse(dataTable.Rows[m]["cValue"].ToString(), out basic_5_addMoney);
							chargeInfo5.basic_5_addMoney = basic_5_addMoney;
							continue;
						}
						case "basic_5_maxMoney":
						{
							decimal basic_5_maxMoney;
							// A later row with the same name overwrites this value, as for the
							// text settings.
							decimal.TryParse(dataTable.Rows[m]["cValue"].ToString(), out basic_5_maxMoney);
							chargeInfo5.basic_5_maxMoney = basic_5_maxMoney;
							continue;
						}
						// The add-on settings stay as text and are parsed after the loop.
						case "add_5_type":
							chargeInfo5.add_5_type = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "add_5_time":
							chargeInfo5.add_5_time = dataTable.Rows[m]["cValue"].ToString();
							continue;
						case "add_5_money":
							chargeInfo5.add_5_money = dataTable.Rows[m]["cValue"].ToString();
							continue;
						}
					}
					// money1 to money24 each map to their own field. A missing entry shows 0, not
					// a value carried over from a neighbour.
					decimal basic5Money1;
					// For example, basic_5_money3 "4.5" shows 4.5 in its own field, and a missing
					// basic_5_money4 shows 0.
					decimal.TryParse(chargeInfo5.basic_5_money1, out basic5Money1);
					this.basic_5_money1.Value = basic5Money1;
					decimal basic5Money2;
					decimal.TryParse(chargeInfo5.basic_5_money2, out basic5Money2);
					this.basic_5_money2.Value = basic5Money2;
					decimal basic5Money3;
					decimal.TryParse(chargeInfo5.basic_5_money3, out basic5Money3);
					this.basic_5_money3.Value = basic5Money3;
					decimal basic5Money4;
					decimal.TryParse(chargeInfo5.basic_5_money4, out basic5Money4);
					this.basic_5_money4.Value = basic5Money4;
					decimal basic5Money5;
					decimal.TryParse(chargeInfo5.basic_5_money5, out basic5Money5);
					this.basic_5_money5.Value = basic5Money5;
					decimal basic5Money6;
					decimal.TryParse(chargeInfo5.basic_5_money6, out basic5Money6);
					this.basic_5_money6.Value = basic5Money6;
					decimal basic5Money7;
					decimal.TryParse(chargeInfo5.basic_5_money7, out basic5Money7);
					this.basic_5_money7.Value = basic5Money7;
					decimal basic5Money8;
					decimal.TryParse(chargeInfo5.basic_5_money8, out basic5Money8);
					this.basic_5_money8.Value = basic5Money8;
					decimal basic5Money9;
					decimal.TryParse(chargeInfo5.basic_5_money9, out basic5Money9);
					this.basic_5_money9.Value = basic5Money9;
					decimal basic5Money10;
					decimal.TryParse(chargeInfo5.basic_5_money10, out basic5Money10);
					this.basic_5_money10.Value = basic5Money10;
					decimal basic5Money11;
					decimal.TryParse(chargeInfo5.basic_5_money11, out basic5Money11);
					this.basic_5_money11.Value = basic5Money11;
					decimal basic5Money12;
					decimal.TryParse(chargeInfo5.basic_5_money12, out basic5Money12);
					this.basic_5_money12.Value = basic5Money12;
					decimal basic5Money13;
					decimal.TryParse(chargeInfo5.basic_5_money13, out basic5Money13);
					this.basic_5_money13.Value = basic5Money13;
					decimal basic5Money14;
					decimal.TryParse(chargeInfo5.basic_5_money14, out basic5Money14);
					this.basic_5_money14.Value = basic5Money14;
					decimal basic5Money15;
					decimal.TryParse(chargeInfo5.basic_5_money15, out basic5Money15);
					this.basic_5_money15.Value = basic5Money15;
					decimal basic5Money16;
					decimal.TryParse(chargeInfo5.basic_5_money16, out basic5Money16);
					this.basic_5_money16.Value = basic5Money16;
					decimal basic5Money17;
					decimal.TryParse(chargeInfo5.basic_5_money17, out basic5Money17);
					this.basic_5_money17.Value = basic5Money17;
					decimal basic5Money18;
					decimal.TryParse(chargeInfo5.basic_5_money18, out basic5Money18);
					this.basic_5_money18.Value = basic5Money18;
					decimal basic5Money19;
					decimal.TryParse(chargeInfo5.basic_5_money19, out basic5Money19);
					this.basic_5_money19.Value = basic5Money19;
					decimal basic5Money20;
					decimal.TryParse(chargeInfo5.basic_5_money20, out basic5Money20);
					this.basic_5_money20.Value = basic5Money20;
					decimal basic5Money21;
					decimal.TryParse(chargeInfo5.basic_5_money21, out basic5Money21);
					this.basic_5_money21.Value = basic5Money21;
					decimal basic5Money22;
					decimal.TryParse(chargeInfo5.basic_5_money22, out basic5Money22);
					this.basic_5_money22.Value = basic5Money22;
					decimal basic5Money23;
					decimal.TryParse(chargeInfo5.basic_5_money23, out basic5Money23);
					this.basic_5_money23.Value = basic5Money23;
					decimal basic5Money24;
					decimal.TryParse(chargeInfo5.basic_5_money24, out basic5Money24);
					this.basic_5_money24.Value = basic5Money24;
					int add5Type;
					int.TryParse(chargeInfo5.add_5_type, out add5Type);
					// Only 1 selects add_5_type2. Anything else selects add_5_type1.
					if (add5Type != 1)
					{
						this.add_5_type1.Checked = true;
					}
					else
					{
						this.add_5_type2.Checked = true;
					}
					// The free time is a whole number, so a fraction such as "10.5" fails to parse
					// and shows 0.
					int basic5FreeTime;
					int.TryParse(chargeInfo5.basic_5_freeTime, out basic5FreeTime);
					this.basic_5_freeTime.Value = basic5FreeTime;
					// Already a decimal from the loop, so it is assigned without parsing again.
					this.numeric_basic_5_maxMoney.Value = chargeInfo5.basic_5_maxMoney;
					// add_5_time is a whole number and add_5_money a decimal, parsed the same way
					// as in the other types.
					int add5Time;
					int.TryParse(chargeInfo5.add_5_time, out add5Time);
					this.add_5_time.Value = add5Time;
					decimal add5Money;
					decimal.TryParse(chargeInfo5.add_5_money, out add5Money);
					this.add_5_money.Value = add5Money;
					// Parsed to an int in the loop, so here it is compared with 1, not with the
					// text "1".
					this.checkBox_basic_5_addMoney.Checked = (chargeInfo5.basic_5_addMoney == 1);
					// Returns after the type 5 fields are filled.
					return;
				}
				// An empty result ends the method here. Types 6 and 7 have no case in this switch,
				// so they also reach the end with nothing loaded.
				break;
			}
		}
	}
}
