/*
 * Edits the ETC antenna settings of one lane row in Sys_Park_Control. The constructor reads the
 * row by id and fills the inputs. Save then writes every field back to that same row with a single
 * parameterized update.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.park.netPay
{
    /// <summary>
    /// 车道的ETC天线设置：天线IP、端口、MAC、功率和信道号(Sys_Park_Control)
    /// </summary>
    public class Form_ETCAdd2 : Form_EditDialog
    {
        /// <summary>
        /// Row key from the constructor; both the initial read and the update in Save use it.
        /// </summary>
        private readonly int id;
        private readonly TextBox etcIP;
        private readonly NumericUpDown etcPort;
        private readonly TextBox etcMac;
        private readonly NumericUpDown etcTxPower;
        private readonly NumericUpDown etcPLLChannelID;

        public Form_ETCAdd2(int id) : base("ETC天线设置")
        {
            this.id = id;
            DataRow row = Row("Sys_Park_Control", id);
            AddRow("车道名称", new Label { Text = row == null ? "" : row["cName"].ToString(), AutoSize = true });
            etcIP = AddRow("天线IP", new TextBox());
            etcPort = Number("天线端口", 65535);
            etcMac = AddRow("天线MAC", new TextBox());
            etcTxPower = Number("天线功率", 9999);
            etcPLLChannelID = Number("信道号", 9999);
            // When no row is found, the lane name shows empty and the inputs keep their initial
            // values, but Save still runs the update for this id.
            if (row != null)
            {
                etcIP.Text = row["etcIP"].ToString();
                etcPort.Value = ToInt(row["etcPort"]);
                etcMac.Text = row["etcMac"].ToString();
                etcTxPower.Value = ToInt(row["etcTxPower"]);
                etcPLLChannelID.Value = ToInt(row["etcPLLChannelID"]);
            }
        }

        protected override bool Save()
        {
            // Text fields are trimmed and NumericUpDown values are cast to int before binding.
            return Execute("update Sys_Park_Control set etcIP=@etcIP,etcPort=@etcPort,etcMac=@etcMac,etcTxPower=@etcTxPower,etcPLLChannelID=@etcPLLChannelID where id=@id",
                new SqlParameter("@etcIP", etcIP.Text.Trim()),
                new SqlParameter("@etcPort", (int)etcPort.Value),
                new SqlParameter("@etcMac", etcMac.Text.Trim()),
                new SqlParameter("@etcTxPower", (int)etcTxPower.Value),
                new SqlParameter("@etcPLLChannelID", (int)etcPLLChannelID.Value),
                new SqlParameter("@id", id));
        }
    }
}
