/*
 * Lists the Sys_Park_ThirdUpByPlate rows in the grid and lets them be added, edited in
 * Form_Set_2Add, or deleted. A save confirmed with OK and a delete both reload the grid and
 * middleConfig.ThirdByPlateList together, so the list is rebuilt after each change made here.
 */
using Park_common.unit;
using Park_middleWare.config;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Park_middleWare.other._2
{
    /// <summary>
    /// 车牌不上传设置: the plates of Sys_Park_ThirdUpByPlate and the platforms each is not uploaded to.
    /// Every change reloads middleConfig.ThirdByPlateList, which the uploads check.
    /// </summary>
    public class Form_Set_2 : Form_Grid
    {
        public Form_Set_2() : base("车牌不上传设置")
        {
            AddButton("新增", btn_add_Click);
            AddButton("修改", btn_edit_Click);
            AddButton("删除", btn_del_Click);
            Load += (s, e) => LoadData();
        }

        private void LoadData()
        {
            dataGridView1.DataSource = DBHelper.ExecuteDataTable("select id,plateNumber,third_upload from Sys_Park_ThirdUpByPlate order by id");
            // Rebuilt on every load, including the first, so the list matches what the grid shows.
            middleConfig.InItThirdByPlateList();
        }

        private void ShowAdd(int id, string plateNumber, string third_upload)
        {
            // Id 0 with empty strings opens the dialog for a new plate. A cancelled dialog leaves
            // the grid and the list untouched.
            using (Form_Set_2Add f = new Form_Set_2Add(id, plateNumber, third_upload))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        private void btn_add_Click(object sender, EventArgs e)
        {
            ShowAdd(0, "", "");
        }

        private void btn_edit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                DataRowView row = (DataRowView)dataGridView1.CurrentRow.DataBoundItem;
                ShowAdd(Convert.ToInt32(row["id"]), row["plateNumber"].ToString(), row["third_upload"].ToString());
            }
        }

        private void btn_del_Click(object sender, EventArgs e)
        {
            // With no selected row the && stops before the prompt, so nothing is asked or deleted.
            if (dataGridView1.CurrentRow != null && MessageBox.Show("确定删除此车牌?", "系统提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                DataRowView row = (DataRowView)dataGridView1.CurrentRow.DataBoundItem;
                DBHelper.ExecuteNonQuery("delete from Sys_Park_ThirdUpByPlate where id=@id", new SqlParameter("@id", Convert.ToInt32(row["id"])));
                LoadData();
            }
        }
    }
}
