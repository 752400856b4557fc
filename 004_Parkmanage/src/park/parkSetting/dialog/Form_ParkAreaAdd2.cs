/*
 * Sets only the charge standard of an area. The area name is shown as a fixed label, and the
 * choice lists charge standards whose isDel is 0 or null. Save updates ChargeStandardId of the row
 * with this id.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Park_common.unit;

namespace Park_manage.park.parkSetting
{
    /// <summary>
    /// 区域收费标准设置：给一个区域(Sys_Park_Area)选收费标准
    /// </summary>
    public class Form_ParkAreaAdd2 : Form_EditDialog
    {
        private readonly int id;
        private readonly ComboBox chargeStandard;

        public Form_ParkAreaAdd2(int id) : base("区域收费标准设置")
        {
            this.id = id;
            DataRow row = Row("Sys_Park_Area", id);
            // When no row is found, the label is empty.
            AddRow("区域名称", new Label { Text = row == null ? "" : row["parkName"].ToString(), AutoSize = true });
            chargeStandard = Choice("收费标准", DBHelper.ExecuteDataTable("select id,cName from Sys_Park_ChargeStandard where isDel=0 or isDel is null"));
            if (row != null)
            {
                // The current standard is preselected in Load, once the bound list is active.
                Load += (s, e) => chargeStandard.SelectedValue = ToInt(row["ChargeStandardId"]);
            }
        }

        protected override bool Save()
        {
            // A selection is required, so this dialog cannot clear an area's standard.
            if (chargeStandard.SelectedValue == null)
            {
                MessageBox.Show("请选择收费标准！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return Execute("update Sys_Park_Area set ChargeStandardId=@chargeStandardId where id=@id",
                new SqlParameter("@chargeStandardId", ToInt(chargeStandard.SelectedValue)),
                new SqlParameter("@id", id));
        }
    }
}
