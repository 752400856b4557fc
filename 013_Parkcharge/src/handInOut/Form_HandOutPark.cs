/*
 * Dialog for releasing a vehicle by hand: the operator picks one of this computer's exit lanes and
 * types or picks a plate, and after OK the caller reads controlId and plateNumber. The ShowDialog
 * overload lets a recognition thread open it. It releases the caller's lock while the dialog is
 * open and uses the shared openLanes set so that at most one dialog per lane is open.
 */
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;

namespace Park_charge.handInOut
{
    /// <summary>
    /// 手工出场：选择出口通道、输入或选择场内车牌；确定后调用处读controlId和plateNumber
    /// </summary>
    public class Form_HandOutPark : Park_charge.Form_Dialog
    {
        /// <summary>
        /// 通道id
        /// </summary>
        public int controlId;

        /// <summary>
        /// 车牌号码
        /// </summary>
        public string plateNumber;

        /// <summary>
        /// 正在输入无牌车出场的通道id；只在调用处的识别锁内读写
        /// </summary>
        private static readonly HashSet<int> openLanes = new HashSet<int>();

        private ComboBox comboBox_ControlNames;
        private ComboBox comboBox_plateNumber;

        public Form_HandOutPark(int controlId)
            : this(controlId, false)
        {
        }

        /// <summary>
        /// fixedControl：通道固定为controlId（相机所在通道）
        /// </summary>
        public Form_HandOutPark(int controlId, bool fixedControl)
            : base("手工出场")
        {
            this.controlId = controlId;
            comboBox_ControlNames = Row("出场通道", new ComboBox());
            comboBox_ControlNames.DropDownStyle = ComboBoxStyle.DropDownList;
            // Only exit lanes (cIOType 2) registered under this machine's name are offered.
            comboBox_ControlNames.DataSource = DBHelper.ExecuteDataTable(CommandType.Text, "select id,cName from V_Park_Control where cIOType=2 and computerName=@computerName order by cParkType asc,cNumber asc",
                new SqlParameter("@computerName", Environment.MachineName));
            comboBox_ControlNames.DisplayMember = "cName";
            comboBox_ControlNames.ValueMember = "id";
            comboBox_ControlNames.Enabled = !fixedControl;
            comboBox_plateNumber = Row("车牌号码", new ComboBox());
            // Every plate in the in-park table, newest entry first; the box stays editable, so a
            // plate not in the list can also be typed.
            DataTable dt = DBHelper.ExecuteDataTable("select plateNumber from Sys_Park_InParkRecords order by InParkTime desc");
            for (int i = 0; dt != null && i < dt.Rows.Count; i++)
            {
                comboBox_plateNumber.Items.Add(dt.Rows[i]["plateNumber"].ToString());
            }
            Button("确定出场", DialogResult.OK, btn_outPark_Click);
            Button("取消", DialogResult.Cancel, null);
            Load += delegate (object sender, EventArgs e)
            {
                // The selection is applied on Load, after the bound list has been filled; an id of
                // 0 or below leaves the default row selected.
                if (this.controlId > 0)
                {
                    comboBox_ControlNames.SelectedValue = this.controlId;
                }
            };
        }

        /// <summary>
        /// 识别线程里弹出：框开着时放开调用处的识别锁receiveLock，其他通道的车牌照常处理；
        /// 同一通道在框开着时再识别到的（如其双相机的另一台）不再弹框，返回Cancel
        /// </summary>
        public DialogResult ShowDialog(object receiveLock)
        {
            // The lane is captured first because the OK handler may overwrite controlId, and
            // finally must remove the same key that was added.
            int lane = controlId;
            // Add runs while the caller still holds receiveLock; false means a dialog for this
            // lane is already open.
            if (!openLanes.Add(lane))
            {
                return DialogResult.Cancel;
            }
            // The caller must hold receiveLock here, or Monitor.Exit throws. finally takes the
            // lock back before removing the lane, so the caller always resumes holding it.
            Monitor.Exit(receiveLock);
            try
            {
                return ShowDialog();
            }
            finally
            {
                Monitor.Enter(receiveLock);
                openLanes.Remove(lane);
            }
        }

        private void btn_outPark_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(comboBox_plateNumber.Text.Trim()) || comboBox_ControlNames.SelectedValue == null)
            {
                MessageBox.Show("请选择出场通道并输入车牌号码！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Setting DialogResult back to None keeps the dialog open despite the OK button's
                // result.
                DialogResult = DialogResult.None;
                return;
            }
            plateNumber = comboBox_plateNumber.Text.Trim();
            controlId = Convert.ToInt32(comboBox_ControlNames.SelectedValue);
        }
    }
}
