/*
 * Switches one plate between normal and stopped by handing Form_PlateBatch its id, a drop-down and
 * plateState=@value, whose value is the selected index.
 */
using System.Windows.Forms;

namespace Park_manage.plates
{
    /// <summary>
    /// 车牌启停：plateState 0正常、1停用
    /// </summary>
    public class Form_StopPlate : Form_PlateBatch
    {
        /// <summary>
        /// The combo box is created here so the private constructor can give the same instance to
        /// the base and capture it in the value lambda.
        /// </summary>
        public Form_StopPlate(string plateNumber, long id) : this(plateNumber, id, new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList })
        {
        }

        private Form_StopPlate(string plateNumber, long id, ComboBox state)
            : base(id.ToString(), "车牌启停：" + plateNumber, "车牌状态", state, "plateState=@value", () => state.SelectedIndex)
        {
            state.Items.AddRange(new object[] { "正常", "停用" });
            // Preselects the stored state: a scalar of 1 picks 停用, and any other result, including
            // no row, picks 正常.
            state.SelectedIndex = Park_common.unit.DBHelper.ExecuteScalar("select plateState from Sys_Park_Plate where id=@id", new System.Data.SqlClient.SqlParameter("@id", id)) == 1 ? 1 : 0;
        }
    }
}
