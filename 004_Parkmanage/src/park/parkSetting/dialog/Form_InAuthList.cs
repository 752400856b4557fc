/*
 * Opens a read-only grid of every row of V_Park_InAuthAndPlate with its columns renamed for
 * display; the save button is hidden and cancel becomes a close button, so the dialog only views.
 */
using System.Windows.Forms;
using Park_common.unit;

namespace Park_manage.park.parkSetting
{
    /// <summary>
    /// 进出时间段：列出V_Park_InAuthAndPlate中车辆类型的进出时间规则
    /// </summary>
    public class Form_InAuthList : Form_EditDialog
    {
        public Form_InAuthList() : base("进出时间段")
        {
            DataGridView grid = new DataGridView { ReadOnly = true, AllowUserToAddRows = false, Width = 700, Height = 300 };
            grid.DataSource = DBHelper.ExecuteDataTable("select inAuthStr as '时间段',timeStr as '时间',authType as '车辆类型',controlId as '车道',plateColor as '车牌颜色' from V_Park_InAuthAndPlate");
            table.ColumnCount = 1;
            table.Controls.Add(grid);
            btn_save.Visible = false;
            btn_cancel.Text = "关闭";
        }
    }
}
