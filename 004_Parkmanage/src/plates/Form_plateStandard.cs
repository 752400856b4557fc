/*
 * Sets plateStandard of the listed plates through Form_PlateBatch, offering the rows of
 * V_Park_PlateStandard in a drop-down that shows pName2 and yields id.
 */
using Park_common.unit;
using System.Data;
using System.Windows.Forms;

namespace Park_manage.plates
{
    /// <summary>
    /// 批量设置月租标准（V_Park_PlateStandard）
    /// </summary>
    public class Form_plateStandard : Form_PlateBatch
    {
        public Form_plateStandard(string ids) : this(ids, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList })
        {
        }

        private Form_plateStandard(string ids, ComboBox standard)
            : base(ids, "批量设置月租标准", "月租标准", standard, "plateStandard=@value", () => standard.SelectedValue ?? 0)
        {
            DataTable dt = DBHelper.ExecuteDataTable("select id,pName2 from V_Park_PlateStandard");
            // If the query returned null, the list stays empty, SelectedValue is null and 0 is
            // sent instead.
            if (dt != null)
            {
                standard.DataSource = dt;
                standard.DisplayMember = "pName2";
                standard.ValueMember = "id";
            }
        }
    }
}
