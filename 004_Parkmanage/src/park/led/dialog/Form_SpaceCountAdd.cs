/*
 * Shows one Sys_Park_Common row by id with a checkbox for its cValue2 flag. The constructor loads
 * the flag, and Save writes "1" or "0" back to the same id.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_manage.park.led
{
    /// <summary>
    /// 车辆类型余位：一种车辆类型(Sys_Park_Common中id为rid的行)是否统计余位(cValue2为1)
    /// </summary>
    public class Form_SpaceCountAdd : Form_EditDialog
    {
        private readonly int rid;
        private readonly CheckBox cValue2;

        public Form_SpaceCountAdd(int rid, string cName) : base("车辆类型余位")
        {
            this.rid = rid;
            AddRow("车辆类型", new Label { Text = cName, AutoSize = true });
            DataRow row = Row("Sys_Park_Common", rid);
            // A missing row leaves the box unchecked, and so does any stored value other than "1".
            cValue2 = AddRow("", new CheckBox { Text = "是否统计此类型车的余位", Checked = row != null && row["cValue2"].ToString() == "1" });
        }

        protected override bool Save()
        {
            return Execute("update Sys_Park_Common set cValue2=@cValue2 where id=@id",
                new SqlParameter("@cValue2", cValue2.Checked ? "1" : "0"),
                new SqlParameter("@id", rid));
        }
    }
}
