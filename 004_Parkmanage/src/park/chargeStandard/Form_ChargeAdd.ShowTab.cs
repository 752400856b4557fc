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
			case 1:
				this.tabPage1.Parent = this.tabControl1;
				this.tabControl1.SelectedTab = this.tabPage1;
				this.tabPage2.Parent = null;
				this.tabPage3.Parent = null;
				this.tabPage4.Parent = null;
				this.tabPage5.Parent = null;
				this.tabPage6.Parent = null;
				// Only type 1 gets default values here. Types 2 to 5 and 7 keep whatever their
				// fields held before, such as designer values or a type shown earlier.
				this.basic_time1.Value = 60m;
				this.basic_money1.Value = 5m;
				this.basic_time2.Value = 60m;
				this.basic_money2.Value = 1m;
				this.basic_freetime.Value = 30m;
				this.add_type1.Checked = true;
				// Holds a time of day as text, not a number, so it is set through Text.
				this.add_time1.Text = "23:59:59";
				this.add_money1.Value = 10m;
				this.add_time2.Value = 1m;
				this.add_money2.Value = 10m;
				this.limit_type1.Checked = true;
				this.limit_time1.Value = 24m;
				this.limit_money1.Value = 10m;
				this.limit_money2.Value = 10m;
				this.limit_money3.Value = 10m;
				break;
			case 2:
				this.tabPage2.Parent = this.tabControl1;
				this.tabControl1.SelectedTab = this.tabPage2;
				this.tabPage1.Parent = null;
				this.tabPage3.Parent = null;
				this.tabPage4.Parent = null;
				this.tabPage5.Parent = null;
				this.tabPage6.Parent = null;
				break;
			case 3:
				this.tabPage3.Parent = this.tabControl1;
				this.tabControl1.SelectedTab = this.tabPage3;
				this.tabPage2.Parent = null;
				this.tabPage1.Parent = null;
				this.tabPage4.Parent = null;
				this.tabPage5.Parent = null;
				this.tabPage6.Parent = null;
				break;
			case 4:
				this.tabPage4.Parent = this.tabControl1;
				this.tabControl1.SelectedTab = this.tabPage4;
				this.tabPage2.Parent = null;
				this.tabPage3.Parent = null;
				this.tabPage1.Parent = null;
				this.tabPage5.Parent = null;
				this.tabPage6.Parent = null;
				break;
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
				return;
			}
			// Stays null if the query throws. The catch reports the error, makes the page
			// read-only and returns, so the defaults are not taken for the saved settings.
			DataTable dataTable = null;
			try
			{
				// chargeId and chargeType are ints, so only digits are joined into the text. The
				// detail table holds one row per setting, as a cName/cValue pair, for each rule
				// and type.
				string cmdText = "select * from Sys_Park_ChargeStandard_Detail where 1=1 and chargeStandardId=" + this.chargeId + " and chargeType=" + chargeType;
				dataTable = Park_common.unit.DBHelper.ExecuteDataTable(cmdText);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				this.tabControl1.Enabled = false;
				return;
			}
			// Each branch collects the name/value rows into a ChargeInfo object, then copies them
			// to the controls. It returns after loading, or breaks out when there are no rows.
			switch (chargeType)
			{
			case 1:
				// No rows means nothing was saved for this type. The fields then keep the defaults
				// from above.
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					Form_ChargeAdd.ChargeInfo1 chargeInfo = new Form_ChargeAdd.ChargeInfo1();
					// Row order matters only for a duplicate cName: the later row overwrites the
					// earlier one. Names not listed fall out of the switch and are ignored.
					for (int i = 0; i < dataTable.Rows.Count; i++)
					{
						string text = dataTable.Rows[i]["cName"].ToString();
						switch (text)
						{
						case "basicMode":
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
					int num;
					int.TryParse(chargeInfo.basicMode, out num);
					// A ComboBox throws if the index is past the last item, so a saved basicMode
					// must be a valid item index.
					this.comboBox_basicMode.SelectedIndex = num;
					// Both mode pages are detached first so that only the chosen one ends up
					// attached. An index other than 0 or 1 leaves both hidden.
					this.tabPage_basic1.Parent = null;
					this.tabPage_basic2.Parent = null;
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
					int num2;
					int.TryParse(chargeInfo.basic_a3_hour, out num2);
					this.basic_a3_hour.Value = num2;
					int num3;
					int.TryParse(chargeInfo.basic_a3_time1, out num3);
					this.basic_a3_time1.Value = num3;
					decimal value;
					decimal.TryParse(chargeInfo.basic_a3_money1, out value);
					this.basic_a3_money1.Value = value;
					int num4;
					int.TryParse(chargeInfo.basic_a3_time2, out num4);
					this.basic_a3_time2.Value = num4;
					decimal value2;
					decimal.TryParse(chargeInfo.basic_a3_money2, out value2);
					this.basic_a3_money2.Value = value2;
					decimal value3;
					decimal.TryParse(chargeInfo.limit_twoday, out value3);
					this.limit_twoday.Value = value3;
					decimal value4;
					decimal.TryParse(chargeInfo.limit_month, out value4);
					this.limit_month.Value = value4;
					// "1".Equals on a missing setting, which is null, is false, so a missing flag
					// shows unchecked.
					this.basic_freetime_everyday.Checked = "1".Equals(chargeInfo.basic_freetime_everyday);
					this.checkBox_over0ToFirstCharge.Checked = "1".Equals(chargeInfo.over0ToFirstCharge);
					int num5;
					int.TryParse(chargeInfo.hour24_type, out num5);
					// Only 0 and 1 are handled. Any other stored number leaves both radio buttons
					// as they were.
					if (num5 == 0)
					{
						this.hour24_type1.Checked = true;
					}
					else if (num5 == 1)
					{
						this.hour24_type2.Checked = true;
					}
					int num6;
					int.TryParse(chargeInfo.basic_time1, out num6);
					this.basic_time1.Value = num6;
					decimal value5;
					decimal.TryParse(chargeInfo.basic_money1, out value5);
					this.basic_money1.Value = value5;
					int num7;
					int.TryParse(chargeInfo.basic_time2, out num7);
					this.basic_time2.Value = num7;
					decimal value6;
					decimal.TryParse(chargeInfo.basic_money2, out value6);
					this.basic_money2.Value = value6;
					int num8;
					int.TryParse(chargeInfo.basic_time2_parkHour, out num8);
					this.basic_time2_parkHour.Value = num8;
					int num9;
					int.TryParse(chargeInfo.basic_time3, out num9);
					this.basic_time3.Value = num9;
					decimal value7;
					decimal.TryParse(chargeInfo.basic_money3, out value7);
					this.basic_money3.Value = value7;
					int num10;
					int.TryParse(chargeInfo.basic_freetime, out num10);
					this.basic_freetime.Value = num10;
					int num11;
					int.TryParse(chargeInfo.add_type, out num11);
					// 0, a missing value and any unknown number all fall to add_type1, matching
					// the default chosen for a new rule.
					switch (num11)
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
					decimal value8;
					decimal.TryParse(chargeInfo.add_money1, out value8);
					this.add_money1.Value = value8;
					int num12;
					int.TryParse(chargeInfo.add_time2, out num12);
					this.add_time2.Value = num12;
					decimal value9;
					decimal.TryParse(chargeInfo.add_money2, out value9);
					this.add_money2.Value = value9;
					int num13;
					int.TryParse(chargeInfo.limit_type, out num13);
					// The limit type maps 1 to 3 onto the second to fourth options. Every other
					// value selects limit_type1.
					switch (num13)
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
					int num14;
					int.TryParse(chargeInfo.limit_time1, out num14);
					this.limit_time1.Value = num14;
					decimal value10;
					decimal.TryParse(chargeInfo.limit_money1, out value10);
					this.limit_money1.Value = value10;
					decimal value11;
					decimal.TryParse(chargeInfo.limit_money2, out value11);
					this.limit_money2.Value = value11;
					decimal value12;
					decimal.TryParse(chargeInfo.limit_money3, out value12);
					this.limit_money3.Value = value12;
					return;
				}
				break;
			case 2:
				// Type 2 follows the same pattern: collect the pairs, then copy them. A missing or
				// unreadable number shows as 0, and a missing flag as unchecked.
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					Form_ChargeAdd.ChargeInfo2 chargeInfo2 = new Form_ChargeAdd.ChargeInfo2();
					for (int j = 0; j < dataTable.Rows.Count; j++)
					{
						string text = dataTable.Rows[j]["cName"].ToString();
						switch (text)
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
					int num15;
					int.TryParse(chargeInfo2.basic_2_JieTi_Add_Time, out num15);
					this.basic_2_JieTi_Add_Time.Value = num15;
					int num16;
					int.TryParse(chargeInfo2.basic_2_time, out num16);
					this.basic_2_time.Value = num16;
					decimal value13;
					decimal.TryParse(chargeInfo2.basic_2_money, out value13);
					this.basic_2_money.Value = value13;
					// Stored and shown as raw text, like the type 1 time. A missing value leaves
					// the box empty.
					this.add_2_time1.Text = chargeInfo2.add_2_time1;
					decimal value14;
					decimal.TryParse(chargeInfo2.add_2_money1, out value14);
					this.add_2_money1.Value = value14;
					int num17;
					int.TryParse(chargeInfo2.add_2_time2, out num17);
					this.add_2_time2.Value = num17;
					decimal value15;
					decimal.TryParse(chargeInfo2.add_2_money2, out value15);
					this.add_2_money2.Value = value15;
					int num18;
					int.TryParse(chargeInfo2.add_2_type, out num18);
					// 1 to 3 map to the second to fourth options. Anything else, including a
					// missing value, selects add_2_type1.
					switch (num18)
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
					int num19;
					int.TryParse(chargeInfo2.add_2_time3, out num19);
					this.add_2_time3.Value = num19;
					decimal value16;
					decimal.TryParse(chargeInfo2.add_2_money3, out value16);
					this.add_2_money3.Value = value16;
					decimal value17;
					decimal.TryParse(chargeInfo2.basic_2_MaxMoney, out value17);
					this.basic_2_MaxMoney.Value = value17;
					// The ladder steps JieTi2 to JieTi6 are each switched on only by "1". Their
					// time and money are loaded whether or not the step is on.
					this.basic_2_JieTi2.Checked = (chargeInfo2.basic_2_JieTi2 == "1");
					this.basic_2_JieTi3.Checked = (chargeInfo2.basic_2_JieTi3 == "1");
					this.basic_2_JieTi4.Checked = (chargeInfo2.basic_2_JieTi4 == "1");
					this.basic_2_JieTi5.Checked = (chargeInfo2.basic_2_JieTi5 == "1");
					this.basic_2_JieTi6.Checked = (chargeInfo2.basic_2_JieTi6 == "1");
					int num20;
					int.TryParse(chargeInfo2.basic_2_JieTi2_Time, out num20);
					this.basic_2_JieTi2_Time.Value = num20;
					int num21;
					int.TryParse(chargeInfo2.basic_2_JieTi3_Time, out num21);
					this.basic_2_JieTi3_Time.Value = num21;
					int num22;
					int.TryParse(chargeInfo2.basic_2_JieTi4_Time, out num22);
					this.basic_2_JieTi4_Time.Value = num22;
					int num23;
					int.TryParse(chargeInfo2.basic_2_JieTi5_Time, out num23);
					this.basic_2_JieTi5_Time.Value = num23;
					int num24;
					int.TryParse(chargeInfo2.basic_2_JieTi6_Time, out num24);
					this.basic_2_JieTi6_Time.Value = num24;
					decimal value18;
					decimal.TryParse(chargeInfo2.basic_2_JieTi2_Money, out value18);
					this.basic_2_JieTi2_Money.Value = value18;
					decimal value19;
					decimal.TryParse(chargeInfo2.basic_2_JieTi3_Money, out value19);
					this.basic_2_JieTi3_Money.Value = value19;
					decimal value20;
					decimal.TryParse(chargeInfo2.basic_2_JieTi4_Money, out value20);
					this.basic_2_JieTi4_Money.Value = value20;
					decimal value21;
					decimal.TryParse(chargeInfo2.basic_2_JieTi5_Money, out value21);
					this.basic_2_JieTi5_Money.Value = value21;
					decimal value22;
					decimal.TryParse(chargeInfo2.basic_2_JieTi6_Money, out value22);
					this.basic_2_JieTi6_Money.Value = value22;
					return;
				}
				break;
			case 3:
				// Type 3 has only a few settings, and the last of them decides how the method
				// returns.
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					Form_ChargeAdd.ChargeInfo3 chargeInfo3 = new Form_ChargeAdd.ChargeInfo3();
					for (int k = 0; k < dataTable.Rows.Count; k++)
					{
						string text = dataTable.Rows[k]["cName"].ToString();
						switch (text)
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
					int value23;
					int.TryParse(chargeInfo3.basic_3_time, out value23);
					this.basic_3_time.Value = value23;
					decimal value24;
					decimal.TryParse(chargeInfo3.basic_3_money, out value24);
					this.basic_3_money.Value = value24;
					decimal value25;
					decimal.TryParse(chargeInfo3.add_3_money, out value25);
					this.add_3_money.Value = value25;
					decimal value26;
					decimal.TryParse(chargeInfo3.add_3_money2, out value26);
					this.add_3_money2.Value = value26;
					// Used straight as a list index. A missing value gives 0, the first entry, and
					// a number past the end of the list throws.
					int selectedIndex;
					int.TryParse(chargeInfo3.add_3_time2, out selectedIndex);
					this.add_3_time2.SelectedIndex = selectedIndex;
					this.basic_3_freeCurrDay.Checked = "1".Equals(chargeInfo3.basic_3_freeCurrDay);
					int num25;
					// Only 1 selects basic_3_type2. 0, a missing value or any other number selects
					// basic_3_type1.
					int.TryParse(chargeInfo3.basic_3_type, out num25);
					int num26 = num25;
					if (num26 != 1)
					{
						this.basic_3_type1.Checked = true;
						return;
					}
					this.basic_3_type2.Checked = true;
					return;
				}
				break;
			case 4:
				// Type 4 splits settings into day and night periods, plus caps, discounts and
				// carry-over rules between the periods.
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					Form_ChargeAdd.ChargeInfo4 chargeInfo4 = new Form_ChargeAdd.ChargeInfo4();
					for (int l = 0; l < dataTable.Rows.Count; l++)
					{
						string text = dataTable.Rows[l]["cName"].ToString();
						switch (text)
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
					int value27;
					int.TryParse(chargeInfo4.day_4_ToMaxTime, out value27);
					this.day_4_ToMaxTime.Value = value27;
					int value28;
					int.TryParse(chargeInfo4.day_4_TwoTimeChargeMode, out value28);
					// This and the other type 4 flags below store 1 for on. Anything else,
					// including text that won't parse, shows unchecked.
					this.day_4_TwoTimeChargeMode.Checked = (value28 == 1);
					int value29;
					int.TryParse(chargeInfo4.day_4_TwoTimeChargeModeByTime, out value29);
					this.day_4_TwoTimeChargeModeByTime.Value = value29;
					int num27;
					int.TryParse(chargeInfo4.add_4_type, out num27);
					// Only 0 to 2 are handled. Other stored values leave the add_4_type radios as
					// they were.
					if (num27 == 0)
					{
						this.add_4_type1.Checked = true;
					}
					else if (num27 == 1)
					{
						this.add_4_type2.Checked = true;
					}
					else if (num27 == 2)
					{
						this.add_4_type3.Checked = true;
					}
					int value30;
					int.TryParse(chargeInfo4.add_4_hour1, out value30);
					this.add_4_hour1.Value = value30;
					int value31;
					int.TryParse(chargeInfo4.add_4_hour2, out value31);
					this.add_4_hour2.Value = value31;
					int value32;
					int.TryParse(chargeInfo4.add_4_hour3, out value32);
					this.add_4_hour3.Value = value32;
					decimal value33;
					decimal.TryParse(chargeInfo4.add_4_hour1to2_Money, out value33);
					this.add_4_hour1to2_Money.Value = value33;
					decimal value34;
					decimal.TryParse(chargeInfo4.add_4_hour3_Money, out value34);
					this.add_4_hour3_Money.Value = value34;
					decimal value35;
					decimal.TryParse(chargeInfo4.add_4_hour4_0ToMoney, out value35);
					this.add_4_hour4_0ToMoney.Value = value35;
					int value36;
					int.TryParse(chargeInfo4.day_4_DayInParkAlways, out value36);
					this.day_4_DayInParkAlways.Checked = (value36 == 1);
					int value37;
					int.TryParse(chargeInfo4.day_4_KuaDuanOnlyFirstMoney, out value37);
					this.day_4_KuaDuanOnlyFirstMoney.Checked = (value37 == 1);
					int value38;
					int.TryParse(chargeInfo4.day_4_NightToDay, out value38);
					this.day_4_NightToDay.Checked = (value38 == 1);
					int value39;
					int.TryParse(chargeInfo4.day_4_DayToNight, out value39);
					this.day_4_DayToNight.Checked = (value39 == 1);
					// Period start and end times are copied as raw text, with no parsing or check.
					this.day_4_beginTime.Text = chargeInfo4.day_4_beginTime;
					this.day_4_endTime.Text = chargeInfo4.day_4_endTime;
					int value40;
					int.TryParse(chargeInfo4.day_4_time1, out value40);
					this.day_4_time1.Value = value40;
					decimal value41;
					decimal.TryParse(chargeInfo4.day_4_money1, out value41);
					this.day_4_money1.Value = value41;
					int value42;
					int.TryParse(chargeInfo4.day_4_time2, out value42);
					this.day_4_time2.Value = value42;
					decimal value43;
					decimal.TryParse(chargeInfo4.day_4_money2, out value43);
					this.day_4_money2.Value = value43;
					int value44;
					int.TryParse(chargeInfo4.day_4_a3_hour, out value44);
					this.day_4_a3_hour.Value = value44;
					int value45;
					int.TryParse(chargeInfo4.day_4_a3_time1, out value45);
					this.day_4_a3_time1.Value = value45;
					decimal value46;
					decimal.TryParse(chargeInfo4.day_4_a3_money1, out value46);
					this.day_4_a3_money1.Value = value46;
					int value47;
					int.TryParse(chargeInfo4.day_4_a3_time2, out value47);
					this.day_4_a3_time2.Value = value47;
					decimal value48;
					decimal.TryParse(chargeInfo4.day_4_a3_money2, out value48);
					this.day_4_a3_money2.Value = value48;
					int value49;
					int.TryParse(chargeInfo4.day_4_time3, out value49);
					this.day_4_time3.Value = value49;
					decimal value50;
					decimal.TryParse(chargeInfo4.day_4_money3, out value50);
					this.day_4_money3.Value = value50;
					int value51;
					int.TryParse(chargeInfo4.day_4_time31, out value51);
					this.day_4_time31.Value = value51;
					int value52;
					int.TryParse(chargeInfo4.day_4_time32, out value52);
					this.day_4_time32.Value = value52;
					decimal value53;
					decimal.TryParse(chargeInfo4.day_4_money33, out value53);
					this.day_4_money33.Value = value53;
					int value54;
					int.TryParse(chargeInfo4.night_4_time31, out value54);
					this.night_4_time31.Value = value54;
					int value55;
					int.TryParse(chargeInfo4.night_4_time32, out value55);
					this.night_4_time32.Value = value55;
					decimal value56;
					decimal.TryParse(chargeInfo4.night_4_money33, out value56);
					this.night_4_money33.Value = value56;
					this.night_4_beginTime.Text = chargeInfo4.night_4_beginTime;
					this.night_4_endTime.Text = chargeInfo4.night_4_endTime;
					int value57;
					int.TryParse(chargeInfo4.night_4_time1, out value57);
					this.night_4_time1.Value = value57;
					decimal value58;
					decimal.TryParse(chargeInfo4.night_4_money1, out value58);
					this.night_4_money1.Value = value58;
					int value59;
					int.TryParse(chargeInfo4.night_4_time2, out value59);
					this.night_4_time2.Value = value59;
					decimal value60;
					decimal.TryParse(chargeInfo4.night_4_money2, out value60);
					this.night_4_money2.Value = value60;
					int value61;
					int.TryParse(chargeInfo4.night_4_a3_hour, out value61);
					this.night_4_a3_hour.Value = value61;
					int value62;
					int.TryParse(chargeInfo4.night_4_a3_time1, out value62);
					this.night_4_a3_time1.Value = value62;
					decimal value63;
					decimal.TryParse(chargeInfo4.night_4_a3_money1, out value63);
					this.night_4_a3_money1.Value = value63;
					int value64;
					int.TryParse(chargeInfo4.night_4_a3_time2, out value64);
					this.night_4_a3_time2.Value = value64;
					decimal value65;
					decimal.TryParse(chargeInfo4.night_4_a3_money2, out value65);
					this.night_4_a3_money2.Value = value65;
					int value66;
					int.TryParse(chargeInfo4.night_4_time3, out value66);
					this.night_4_time3.Value = value66;
					decimal value67;
					decimal.TryParse(chargeInfo4.night_4_money3, out value67);
					this.night_4_money3.Value = value67;
					int num28;
					int.TryParse(chargeInfo4.limit_4_type, out num28);
					int num29 = num28;
					// Only 1 selects the second option. Every other value selects the first. The
					// same rule applies to discount_4_type, chargeWay and chargeTimeMode below.
					if (num29 != 1)
					{
						this.limit_4_type1.Checked = true;
					}
					else
					{
						this.limit_4_type2.Checked = true;
					}
					int num30;
					int.TryParse(chargeInfo4.discount_4_type, out num30);
					int num31 = num30;
					if (num31 != 1)
					{
						this.discount_4_type1.Checked = true;
					}
					else
					{
						this.discount_4_type2.Checked = true;
					}
					int value68;
					int.TryParse(chargeInfo4.discount_4_type_open, out value68);
					this.discount_4_type_open.Checked = (value68 == 1);
					decimal value69;
					decimal.TryParse(chargeInfo4.limit_4_money, out value69);
					this.limit_4_money.Value = value69;
					int value70;
					int.TryParse(chargeInfo4.limit_4_maxMoneyByDayOrNight, out value70);
					this.limit_4_maxMoneyByDayOrNight.Checked = (value70 == 1);
					int value71;
					int.TryParse(chargeInfo4.limit_4_maxMoneyNoOpen, out value71);
					this.limit_4_maxMoneyNoOpen.Checked = (value71 == 1);
					int num32;
					// night_4_Type is stored as 1 to 3 but the combo box index starts at 0, hence
					// the minus 1. A missing value gives -1, which clears the selection rather
					// than throwing.
					int.TryParse(chargeInfo4.night_4_Type, out num32);
					this.comboBox_night_4_Type.SelectedIndex = num32 - 1;
					// All three night pages are detached before one is reattached. Index 1 shows
					// Type2. Index 0 shows Type1. Any other index, including -1 from a missing
					// value, shows Type3. For example, night_4_Type "" becomes -1, which leaves no
					// item selected and shows Type3.
					this.tabPage_night_4_Type1.Parent = null;
					this.tabPage_night_4_Type2.Parent = null;
					this.tabPage_night_4_Type3.Parent = null;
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
					decimal value72;
					decimal.TryParse(chargeInfo4.night_4_moneyByCount, out value72);
					this.night_4_moneyByCount.Value = value72;
					int num33;
					int.TryParse(chargeInfo4.chargeWay, out num33);
					int num34 = num33;
					if (num34 != 1)
					{
						this.chargeWay0.Checked = true;
					}
					else
					{
						this.chargeWay1.Checked = true;
					}
					int num35;
					int.TryParse(chargeInfo4.chargeTimeMode, out num35);
					int num36 = num35;
					if (num36 != 1)
					{
						this.chargeTimeMode0.Checked = true;
					}
					else
					{
						this.chargeTimeMode1.Checked = true;
					}
					int num37;
					// Works the same as night_4_Type: stored as 1 to 3 and moved to a 0-based
					// index. A missing value gives -1, no selection, and the Type3 page.
					int.TryParse(chargeInfo4.day_4_Type, out num37);
					this.comboBox_day_4_Type.SelectedIndex = num37 - 1;
					this.tabPage_day_4_Type1.Parent = null;
					this.tabPage_day_4_Type2.Parent = null;
					this.tabPage_day_4_Type3.Parent = null;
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
					decimal value73;
					decimal.TryParse(chargeInfo4.day_4_moneyByCount, out value73);
					this.day_4_moneyByCount.Value = value73;
					return;
				}
				break;
			case 5:
				// Type 5 holds 24 separate money values, numbered 1 to 24, plus a free time, a cap
				// and an add-on rule.
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					Form_ChargeAdd.ChargeInfo5 chargeInfo5 = new Form_ChargeAdd.ChargeInfo5();
					for (int m = 0; m < dataTable.Rows.Count; m++)
					{
						string text = dataTable.Rows[m]["cName"].ToString();
						switch (text)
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
						case "basic_5_freeTime":
							chargeInfo5.basic_5_freeTime = dataTable.Rows[m]["cValue"].ToString();
							continue;
						// Unlike the other settings, this one and basic_5_maxMoney are parsed
						// while reading the rows and kept as typed values. A missing row leaves
						// the field at its default of 0.
						case "basic_5_addMoney":
						{
							int basic_5_addMoney;
							int.TryParse(dataTable.Rows[m]["cValue"].ToString(), out basic_5_addMoney);
							chargeInfo5.basic_5_addMoney = basic_5_addMoney;
							continue;
						}
						case "basic_5_maxMoney":
						{
							decimal basic_5_maxMoney;
							decimal.TryParse(dataTable.Rows[m]["cValue"].ToString(), out basic_5_maxMoney);
							chargeInfo5.basic_5_maxMoney = basic_5_maxMoney;
							continue;
						}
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
					decimal value74;
					decimal.TryParse(chargeInfo5.basic_5_money1, out value74);
					this.basic_5_money1.Value = value74;
					decimal value75;
					decimal.TryParse(chargeInfo5.basic_5_money2, out value75);
					this.basic_5_money2.Value = value75;
					decimal value76;
					decimal.TryParse(chargeInfo5.basic_5_money3, out value76);
					this.basic_5_money3.Value = value76;
					decimal value77;
					decimal.TryParse(chargeInfo5.basic_5_money4, out value77);
					this.basic_5_money4.Value = value77;
					decimal value78;
					decimal.TryParse(chargeInfo5.basic_5_money5, out value78);
					this.basic_5_money5.Value = value78;
					decimal value79;
					decimal.TryParse(chargeInfo5.basic_5_money6, out value79);
					this.basic_5_money6.Value = value79;
					decimal value80;
					decimal.TryParse(chargeInfo5.basic_5_money7, out value80);
					this.basic_5_money7.Value = value80;
					decimal value81;
					decimal.TryParse(chargeInfo5.basic_5_money8, out value81);
					this.basic_5_money8.Value = value81;
					decimal value82;
					decimal.TryParse(chargeInfo5.basic_5_money9, out value82);
					this.basic_5_money9.Value = value82;
					decimal value83;
					decimal.TryParse(chargeInfo5.basic_5_money10, out value83);
					this.basic_5_money10.Value = value83;
					decimal value84;
					decimal.TryParse(chargeInfo5.basic_5_money11, out value84);
					this.basic_5_money11.Value = value84;
					decimal value85;
					decimal.TryParse(chargeInfo5.basic_5_money12, out value85);
					this.basic_5_money12.Value = value85;
					decimal value86;
					decimal.TryParse(chargeInfo5.basic_5_money13, out value86);
					this.basic_5_money13.Value = value86;
					decimal value87;
					decimal.TryParse(chargeInfo5.basic_5_money14, out value87);
					this.basic_5_money14.Value = value87;
					decimal value88;
					decimal.TryParse(chargeInfo5.basic_5_money15, out value88);
					this.basic_5_money15.Value = value88;
					decimal value89;
					decimal.TryParse(chargeInfo5.basic_5_money16, out value89);
					this.basic_5_money16.Value = value89;
					decimal value90;
					decimal.TryParse(chargeInfo5.basic_5_money17, out value90);
					this.basic_5_money17.Value = value90;
					decimal value91;
					decimal.TryParse(chargeInfo5.basic_5_money18, out value91);
					this.basic_5_money18.Value = value91;
					decimal value92;
					decimal.TryParse(chargeInfo5.basic_5_money19, out value92);
					this.basic_5_money19.Value = value92;
					decimal value93;
					decimal.TryParse(chargeInfo5.basic_5_money20, out value93);
					this.basic_5_money20.Value = value93;
					decimal value94;
					decimal.TryParse(chargeInfo5.basic_5_money21, out value94);
					this.basic_5_money21.Value = value94;
					decimal value95;
					decimal.TryParse(chargeInfo5.basic_5_money22, out value95);
					this.basic_5_money22.Value = value95;
					decimal value96;
					decimal.TryParse(chargeInfo5.basic_5_money23, out value96);
					this.basic_5_money23.Value = value96;
					decimal value97;
					decimal.TryParse(chargeInfo5.basic_5_money24, out value97);
					this.basic_5_money24.Value = value97;
					int num38;
					int.TryParse(chargeInfo5.add_5_type, out num38);
					int num39 = num38;
					// Only 1 selects add_5_type2. Anything else selects add_5_type1.
					if (num39 != 1)
					{
						this.add_5_type1.Checked = true;
					}
					else
					{
						this.add_5_type2.Checked = true;
					}
					int num40;
					int.TryParse(chargeInfo5.basic_5_freeTime, out num40);
					this.basic_5_freeTime.Value = num40;
					// Already a decimal from the loop, so it is assigned without parsing again.
					this.numeric_basic_5_maxMoney.Value = chargeInfo5.basic_5_maxMoney;
					int num41;
					int.TryParse(chargeInfo5.add_5_time, out num41);
					this.add_5_time.Value = num41;
					decimal value98;
					decimal.TryParse(chargeInfo5.add_5_money, out value98);
					this.add_5_money.Value = value98;
					// Parsed to an int in the loop, so here it is compared with 1, not with the
					// text "1".
					this.checkBox_basic_5_addMoney.Checked = (chargeInfo5.basic_5_addMoney == 1);
					return;
				}
				break;
			}
		}
	}
}
