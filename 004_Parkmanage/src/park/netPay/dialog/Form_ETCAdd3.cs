/*
 * Edits the channel code kept in third_str1 for one lane row of Sys_Park_Control. The constructor
 * loads the lane name and current code by id, and Save writes the trimmed text back.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.park.netPay
{
    /// <summary>
    /// 车道在平台的通道编码(Sys_Park_Control.third_str1)
    /// </summary>
    public class Form_ETCAdd3 : Form_EditDialog
    {
        private readonly int id;
        private readonly TextBox third_str1;

        public Form_ETCAdd3(int id) : base("通道编码设置")
        {
            this.id = id;
            DataRow row = Row("Sys_Park_Control", id);
            AddRow("车道名称", new Label { Text = row == null ? "" : row["cName"].ToString(), AutoSize = true });
            // A missing row leaves the box empty, so saving without typing writes an empty string.
            third_str1 = AddRow("通道编码", new TextBox { Text = row == null ? "" : row["third_str1"].ToString() });
        }

        protected override bool Save()
        {
            return Execute("update Sys_Park_Control set third_str1=@third_str1 where id=@id",
                new SqlParameter("@third_str1", third_str1.Text.Trim()),
                new SqlParameter("@id", id));
        }
    }
}
