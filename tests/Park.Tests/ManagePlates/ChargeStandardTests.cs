/*
 * Drives Form_ChargeAdd as a user would for each charge type from 1 to 7. SaveAndPrice fills the
 * name and the type, lets the caller set that type's fields, and presses save. It then prices one
 * stay with BillDao.ChargeByTime against the id of the saved standard. The test runs on a fresh
 * schema and checks the amount each type yields; type 7 points the standard at a C# file written
 * to the temp folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Park.Tests.Database;
using Park_bill;
using Park_manage.park.chargeStandard;
using Xunit;

namespace Park.Tests.ManagePlates
{
    /// <summary>
    /// Charge standards saved by Form_ChargeAdd's save (as the button does) are what Park_bill prices at the exit.
    /// </summary>
    public class ChargeStandardTests
    {
        private static decimal SaveAndPrice(int chargeType, Action<Form_ChargeAdd> set, string begin, string end)
        {
            using (Form_ChargeAdd form = new Form_ChargeAdd(0))
            {
                // Showing the form creates its controls, so the data-bound type list is filled
                // before SelectedValue picks from it.
                form.Show();
                // The type number goes into the name so that the seven standards saved into the
                // one database differ.
                Forms.Get<TextBox>(form, "textBox1").Text = "标准" + chargeType;
                Forms.Get<ComboBox>(form, "comboBox_chargeType").SelectedValue = chargeType;
                set(form);
                Forms.Click(form, "btn_save");
                // Only an accepted save sets DialogResult to OK, and chargeId is read after it as
                // the id the bill prices against.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                return BillDao.ChargeByTime(form.chargeId, DateTime.Parse(begin), DateTime.Parse(end), "粤B12345", false).receiveMoney;
            }
        }

        private static void Value(Form form, string name, decimal value)
        {
            Forms.Get<NumericUpDown>(form, name).Value = value;
        }

        [Fact]
        public void EachTypeSavedByTheFormIsPricedByTheBill()
        {
            SchemaDatabase.Create();
            Assert.Equal(9m, SaveAndPrice(1, f => { Value(f, "basic_freetime", 15); Value(f, "basic_money2", 2); }, "2025-03-01 10:00:00", "2025-03-01 12:30:00"));
            Assert.Equal(10m, SaveAndPrice(2, f =>
            {
                Value(f, "basic_2_time", 15); Value(f, "basic_2_money", 5);
                Forms.Get<CheckBox>(f, "basic_2_JieTi2").Checked = true; Value(f, "basic_2_JieTi2_Time", 120); Value(f, "basic_2_JieTi2_Money", 10);
            }, "2025-03-01 10:00:00", "2025-03-01 13:00:00"));
            Assert.Equal(6m, SaveAndPrice(3, f => { Value(f, "basic_3_money", 6); Value(f, "basic_3_time", 15); }, "2025-03-01 10:00:00", "2025-03-01 13:00:00"));
            Assert.Equal(8m, SaveAndPrice(4, f =>
            {
                // Day runs from eight to twenty and night the reverse, so the stay from 18:00 to
                // 22:00 falls in both. The expected 8 equals the day count price 5 plus the night
                // count price 3.
                Forms.Get<DateTimePicker>(f, "day_4_beginTime").Text = "08:00:00"; Forms.Get<DateTimePicker>(f, "day_4_endTime").Text = "20:00:00";
                Forms.Get<DateTimePicker>(f, "night_4_beginTime").Text = "20:00:00"; Forms.Get<DateTimePicker>(f, "night_4_endTime").Text = "08:00:00";
                Value(f, "day_4_time1", 60); Value(f, "day_4_time2", 60); Value(f, "night_4_time1", 60); Value(f, "night_4_time2", 60);
                Forms.Get<ComboBox>(f, "comboBox_day_4_Type").SelectedIndex = 1; Value(f, "day_4_moneyByCount", 5);
                Forms.Get<ComboBox>(f, "comboBox_night_4_Type").SelectedIndex = 1; Value(f, "night_4_moneyByCount", 3);
            }, "2025-03-01 18:00:00", "2025-03-01 22:00:00"));
            Assert.Equal(6m, SaveAndPrice(5, f => { Value(f, "basic_5_money1", 3); Value(f, "basic_5_money2", 2); Value(f, "basic_5_money3", 1); }, "2025-03-01 10:00:00", "2025-03-01 12:30:00"));
            Assert.Equal(0m, SaveAndPrice(6, f => { }, "2025-03-01 10:00:00", "2025-03-03 10:00:00"));
            // The class is named after the file: Fee plus a 32-digit hex Guid, which makes a valid
            // identifier unique to this run.
            string file = Path.Combine(Path.GetTempPath(), "Fee" + Guid.NewGuid().ToString("N") + ".cs");
            // GetMoney returns hours times 4 followed by a status suffix. For 10:00 to 12:30 that
            // is 2.5 × 4 = 10, the amount asserted below.
            File.WriteAllText(file, "namespace DynamicReflection { public class " + Path.GetFileNameWithoutExtension(file) + " { public static string GetMoney(string begin, string end) {"
                + " return ((System.DateTime.Parse(end) - System.DateTime.Parse(begin)).TotalHours * 4) + \",成功\"; } } }");
            Assert.Equal(10m, SaveAndPrice(7, f => Forms.Get<TextBox>(f, "textBox_fileUrl").Text = file, "2025-03-01 10:00:00", "2025-03-01 12:30:00"));
        }
    }
}
