/*
 * Lets the user edit the custom LED display text for a parking lane. Clicking a lane in the grid
 * fills the editor with four lines of text, colour and show-time flags. These come from the lane's
 * own Sys_Park_Control_Led record when its ledId is positive, and otherwise from the row of the
 * form's dataTable whose isDefault equals the lane's cIOType. The click stores the lane id in
 * textBox_controlName.Tag, and the save and delete buttons read it back, so a click must come
 * first. Saving inserts or updates the Led record and then writes its id into the lane's ledId.
 * Deleting only resets ledId to 0.
 */
using CCWin;
using Park_common.unit;
using System;
using System.Data;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;

namespace Park_manage.park.led
{
    public partial class Form_LED : Skin_DevExpress
    {
        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // Works only when the focused column has a real index (above -1).
            if (this.gridView1.FocusedColumn.AbsoluteIndex > -1)
            {
                // Clearing first and then selecting the focused row makes rows[0] the clicked row
                // rather than a row left selected from an earlier click.
                this.gridView1.ClearSelection();
                this.gridView1.SelectRow(this.gridView1.FocusedRowHandle);
                int[] rows = this.gridView1.GetSelectedRows();
                if (rows.Length != 0)
                {
                    textBox_controlName.Text = this.gridView1.GetRowCellValue(rows[0], "cName").ToString();
                    // The Tag holds the lane id as a string and stays null until a row is clicked.
                    // Both Btn_Save_Led_Click and Btn_Del_Led_Click test it for null and parse it
                    // back into controlId.
                    textBox_controlName.Tag = this.gridView1.GetRowCellValue(rows[0], "id").ToString();

                    // If cIOType does not parse, it stays 0. That matches neither type 1 nor type
                    // 2 below, so the editor is left as it was.
                    int cIOType = 0;
                    int.TryParse(this.gridView1.GetRowCellValue(rows[0], "cIOType").ToString(), out cIOType);

                    int ledId = 0;
                    int.TryParse(this.gridView1.GetRowCellValue(rows[0], "ledId").ToString(), out ledId);
                    // A positive ledId means the lane is linked to its own record. A value of 0,
                    // or text that does not parse, takes the default branch below. For example,
                    // after Btn_Del_Led_Click sets ledId=0, the lane shows the defaults again.
                    if (ledId > 0)//已经存在值
                    {
                        DataTable dt = null;
                        try
                        {
                            // An error from the query is reported and the handler stops, so the
                            // editor's values are not taken as this lane's set.
                            dt = DBHelper.ExecuteDataTable("select * from Sys_Park_Control_Led where id=" + ledId + "");
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("读取LED显示失败：" + ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        // A missing record or an empty result leaves the editor unchanged. The
                        // fields may then still show the previous lane's values.
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Each row returned overwrites the same controls, so if more than one
                            // row comes back, the last one is what stays on screen.
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Types 1 and 2 load the same columns. Only text1–text4,
                                // color1–color4 and showTime1–showTime4 are loaded here, while a
                                // save writes text5–8 and color5–8 as well, so those controls keep
                                // their current contents.
                                if (cIOType == 1)
                                {
                                    #region 一进一出
                                    this.textBox_zdy_text1.Text = dt.Rows[i]["text1"].ToString();
                                    this.textBox_zdy_text2.Text = dt.Rows[i]["text2"].ToString();
                                    this.textBox_zdy_text3.Text = dt.Rows[i]["text3"].ToString();
                                    this.textBox_zdy_text4.Text = dt.Rows[i]["text4"].ToString();
                                    // The stored colour string is handed to the combo box as its
                                    // SelectedItem. It is looked up among the combo's items, so
                                    // those items must be strings equal to the stored values.
                                    this.comboBox_zdy_color1.SelectedItem = dt.Rows[i]["color1"].ToString();
                                    this.comboBox_zdy_color2.SelectedItem = dt.Rows[i]["color2"].ToString();
                                    this.comboBox_zdy_color3.SelectedItem = dt.Rows[i]["color3"].ToString();
                                    this.comboBox_zdy_color4.SelectedItem = dt.Rows[i]["color4"].ToString();

                                    int showTime1 = 0;
                                    int.TryParse(dt.Rows[i]["showTime1"].ToString(), out showTime1);
                                    // Only the integer 1 ticks the box. For example, "1" gives
                                    // checked, while "0", an empty value or unparsable text all
                                    // give unchecked, matching the 1/0 that the save handler
                                    // writes.
                                    this.checkBox_showTimeZDY1.Checked = showTime1 == 1;
                                    int showTime2 = 0;
                                    int.TryParse(dt.Rows[i]["showTime2"].ToString(), out showTime2);
                                    this.checkBox_showTimeZDY2.Checked = showTime2 == 1;
                                    int showTime3 = 0;
                                    int.TryParse(dt.Rows[i]["showTime3"].ToString(), out showTime3);
                                    this.checkBox_showTimeZDY3.Checked = showTime3 == 1;
                                    int showTime4 = 0;
                                    int.TryParse(dt.Rows[i]["showTime4"].ToString(), out showTime4);
                                    this.checkBox_showTimeZDY4.Checked = showTime4 == 1;
                                    #endregion
                                }
                                else if (cIOType == 2)
                                {
                                    #region 二进一出
                                    this.textBox_zdy_text1.Text = dt.Rows[i]["text1"].ToString();
                                    this.textBox_zdy_text2.Text = dt.Rows[i]["text2"].ToString();
                                    this.textBox_zdy_text3.Text = dt.Rows[i]["text3"].ToString();
                                    this.textBox_zdy_text4.Text = dt.Rows[i]["text4"].ToString();
                                    this.comboBox_zdy_color1.SelectedItem = dt.Rows[i]["color1"].ToString();
                                    this.comboBox_zdy_color2.SelectedItem = dt.Rows[i]["color2"].ToString();
                                    this.comboBox_zdy_color3.SelectedItem = dt.Rows[i]["color3"].ToString();
                                    this.comboBox_zdy_color4.SelectedItem = dt.Rows[i]["color4"].ToString();

                                    int showTime1 = 0;
                                    int.TryParse(dt.Rows[i]["showTime1"].ToString(), out showTime1);
                                    this.checkBox_showTimeZDY1.Checked = showTime1 == 1;
                                    int showTime2 = 0;
                                    int.TryParse(dt.Rows[i]["showTime2"].ToString(), out showTime2);
                                    this.checkBox_showTimeZDY2.Checked = showTime2 == 1;
                                    int showTime3 = 0;
                                    int.TryParse(dt.Rows[i]["showTime3"].ToString(), out showTime3);
                                    this.checkBox_showTimeZDY3.Checked = showTime3 == 1;
                                    int showTime4 = 0;
                                    int.TryParse(dt.Rows[i]["showTime4"].ToString(), out showTime4);
                                    this.checkBox_showTimeZDY4.Checked = showTime4 == 1;
                                    #endregion
                                }

                            }
                        }
                    }
                    else
                    {
                        // There is no linked record, so the defaults come from the form's
                        // dataTable field, scanned in full. Each matching row overwrites the
                        // editor, so the last match wins.
                        if (this.dataTable != null && this.dataTable.Rows.Count > 0)
                        {
                            for (int i = 0; i < this.dataTable.Rows.Count; i++)
                            {
                                int ledCioType = 0;
                                // Here the isDefault column is read as a type code and compared
                                // with the lane's cIOType. For example, a lane with cIOType 2 and
                                // rows whose isDefault values are 1, 2 and 3 loads the row with 2.
                                // A row marked 3 is never picked here.
                                int.TryParse(this.dataTable.Rows[i]["isDefault"].ToString(), out ledCioType);
                                // A match counts only when the code is 1 or 2. A lane whose
                                // cIOType is anything else gets no defaults.
                                if (cIOType == ledCioType && ledCioType == 1)
                                {
                                    #region 一进一出
                                    this.textBox_zdy_text1.Text = this.dataTable.Rows[i]["text1"].ToString();
                                    this.textBox_zdy_text2.Text = this.dataTable.Rows[i]["text2"].ToString();
                                    this.textBox_zdy_text3.Text = this.dataTable.Rows[i]["text3"].ToString();
                                    this.textBox_zdy_text4.Text = this.dataTable.Rows[i]["text4"].ToString();
                                    this.comboBox_zdy_color1.SelectedItem = this.dataTable.Rows[i]["color1"].ToString();
                                    this.comboBox_zdy_color2.SelectedItem = this.dataTable.Rows[i]["color2"].ToString();
                                    this.comboBox_zdy_color3.SelectedItem = this.dataTable.Rows[i]["color3"].ToString();
                                    this.comboBox_zdy_color4.SelectedItem = this.dataTable.Rows[i]["color4"].ToString();

                                    int showTime1 = 0;
                                    int.TryParse(this.dataTable.Rows[i]["showTime1"].ToString(), out showTime1);
                                    this.checkBox_showTimeZDY1.Checked = showTime1 == 1;
                                    int showTime2 = 0;
                                    int.TryParse(this.dataTable.Rows[i]["showTime2"].ToString(), out showTime2);
                                    this.checkBox_showTimeZDY2.Checked = showTime2 == 1;
                                    int showTime3 = 0;
                                    int.TryParse(this.dataTable.Rows[i]["showTime3"].ToString(), out showTime3);
                                    this.checkBox_showTimeZDY3.Checked = showTime3 == 1;
                                    int showTime4 = 0;
                                    int.TryParse(this.dataTable.Rows[i]["showTime4"].ToString(), out showTime4);
                                    this.checkBox_showTimeZDY4.Checked = showTime4 == 1;
                                    #endregion
                                }
                                else if (ledCioType == 2 && cIOType == ledCioType)
                                {
                                    #region 二进一出
                                    this.textBox_zdy_text1.Text = this.dataTable.Rows[i]["text1"].ToString();
                                    this.textBox_zdy_text2.Text = this.dataTable.Rows[i]["text2"].ToString();
                                    this.textBox_zdy_text3.Text = this.dataTable.Rows[i]["text3"].ToString();
                                    this.textBox_zdy_text4.Text = this.dataTable.Rows[i]["text4"].ToString();
                                    this.comboBox_zdy_color1.SelectedItem = this.dataTable.Rows[i]["color1"].ToString();
                                    this.comboBox_zdy_color2.SelectedItem = this.dataTable.Rows[i]["color2"].ToString();
                                    this.comboBox_zdy_color3.SelectedItem = this.dataTable.Rows[i]["color3"].ToString();
                                    this.comboBox_zdy_color4.SelectedItem = this.dataTable.Rows[i]["color4"].ToString();

                                    int showTime1 = 0;
                                    int.TryParse(this.dataTable.Rows[i]["showTime1"].ToString(), out showTime1);
                                    this.checkBox_showTimeZDY1.Checked = showTime1 == 1;
                                    int showTime2 = 0;
                                    int.TryParse(this.dataTable.Rows[i]["showTime2"].ToString(), out showTime2);
                                    this.checkBox_showTimeZDY2.Checked = showTime2 == 1;
                                    int showTime3 = 0;
                                    int.TryParse(this.dataTable.Rows[i]["showTime3"].ToString(), out showTime3);
                                    this.checkBox_showTimeZDY3.Checked = showTime3 == 1;
                                    int showTime4 = 0;
                                    int.TryParse(this.dataTable.Rows[i]["showTime4"].ToString(), out showTime4);
                                    this.checkBox_showTimeZDY4.Checked = showTime4 == 1;
                                    #endregion
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 关闭窗体事前按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
        }

        /// <summary>
        /// Makes a value fit inside a single-quoted SQL literal by doubling each quote. For
        /// example, it's becomes it''s. A null gives an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        private void Btn_Save_Led_Click(object sender, EventArgs e)
        {
            // A null Tag means no lane has been clicked since the form opened, so there is no
            // controlId to save against.
            if (this.textBox_controlName.Tag == null)
            {
                MessageBox.Show("请先在左边列表点击选择一个车道！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int controlId = 0;
            // If the Tag text does not parse, controlId stays 0 and the queries below target id=0.
            int.TryParse(this.textBox_controlName.Tag.ToString(), out controlId);
            StringBuilder b = new StringBuilder();
            // The lane's current ledId decides the path. A value of 0 or less inserts a new Led
            // record, and a positive value updates the linked record in place.
            int ledID = DBHelper.ExecuteScalar("select ledId from Sys_Park_Control where id=" + controlId + "");
            if (ledID <= 0)
            {
                b.Clear();
                // The insert writes text1–8 and color1–8 plus showTime1–4, so the column list and
                // the values appended below must stay in the same order and count (21 columns).
                b.Append("insert into Sys_Park_Control_Led(isDefault,text1,text2,text3,text4,text5,text6,text7,text8,");
                b.Append("color1,color2,color3,color4,color5,color6,color7,color8,showTime1,showTime2,showTime3,showTime4)"); 
                b.Append(" values(");
                // The value 3 is written to isDefault. That keeps the new custom row apart from
                // the values 1 and 2 that gridView1_RowClick matches against isDefault in
                // dataTable.
                b.Append("3," + "'" + SqlText(this.textBox_zdy_text1.Text) + "'," + "'" + SqlText(this.textBox_zdy_text2.Text) + "'," + "'" + SqlText(this.textBox_zdy_text3.Text) + "'," + "'" + SqlText(this.textBox_zdy_text4.Text) + "',");
                b.Append("'" + SqlText(this.textBox_zdy_text5.Text) + "'," + "'" + SqlText(this.textBox_zdy_text6.Text) + "'," + "'" + SqlText(this.textBox_zdy_text7.Text) + "'," + "'" + SqlText(this.textBox_zdy_text8.Text) + "',");
                // SelectedItem.ToString() is called on all eight colour combos, so each needs a
                // selected item before saving. Otherwise this line throws.
                b.Append("'" + SqlText(this.comboBox_zdy_color1.SelectedItem.ToString()) + "'," + "'" + SqlText(this.comboBox_zdy_color2.SelectedItem.ToString()) + "'," + "'" + SqlText(this.comboBox_zdy_color3.SelectedItem.ToString()) + "'," + "'" + SqlText(this.comboBox_zdy_color4.SelectedItem.ToString()) + "',");
                b.Append("'" + SqlText(this.comboBox_zdy_color5.SelectedItem.ToString()) + "'," + "'" + SqlText(this.comboBox_zdy_color6.SelectedItem.ToString()) + "'," + "'" + SqlText(this.comboBox_zdy_color7.SelectedItem.ToString()) + "'," + "'" + SqlText(this.comboBox_zdy_color8.SelectedItem.ToString()) + "',");
                // Each show-time box is stored as 1 when ticked and 0 when not, which is the form
                // the row-click handler reads back with == 1.
                b.Append((this.checkBox_showTimeZDY1.Checked ? 1 : 0) + "," + (this.checkBox_showTimeZDY2.Checked ? 1 : 0) + "," );
                b.Append((this.checkBox_showTimeZDY3.Checked ? 1 : 0)+ "," + (this.checkBox_showTimeZDY4.Checked ? 1 : 0) + " ");
                // SCOPE_IDENTITY is appended so the same batch also selects the id generated by
                // the insert.
                b.Append(");select SCOPE_IDENTITY()");
                // Whatever ExecuteNonQuery returns for this batch becomes ledID. The check after
                // the if/else treats any value of 0 or less as a failed insert and stops before
                // the lane is linked.
                ledID = DBHelper.ExecuteNonQuery(b.ToString());
            }
            else
            {
                // The update rewrites every editor field of the existing record. Its result is not
                // checked, so the linking step below runs even if no row was changed.
                b.Clear();
                b.Append("update Sys_Park_Control_Led set ");
                b.Append("text1='" + SqlText(this.textBox_zdy_text1.Text) + "',text2='" + SqlText(this.textBox_zdy_text2.Text) + "'," );
                b.Append("text3='" + SqlText(this.textBox_zdy_text3.Text) + "',text4='" + SqlText(this.textBox_zdy_text4.Text) + "'," );
                b.Append("text5='" + SqlText(this.textBox_zdy_text5.Text) + "',text6='" + SqlText(this.textBox_zdy_text6.Text) + "'," );
                b.Append("text7='" + SqlText(this.textBox_zdy_text7.Text) + "',text8='" + SqlText(this.textBox_zdy_text8.Text) + "'," );
                b.Append("color1='" + SqlText(this.comboBox_zdy_color1.SelectedItem.ToString()) + "',color2='" + SqlText(this.comboBox_zdy_color2.SelectedItem.ToString()) + "',");
                b.Append("color3='" + SqlText(this.comboBox_zdy_color3.SelectedItem.ToString()) + "',color4='" + SqlText(this.comboBox_zdy_color4.SelectedItem.ToString()) + "',");
                b.Append("color5='" + SqlText(this.comboBox_zdy_color5.SelectedItem.ToString()) + "',color6='" + SqlText(this.comboBox_zdy_color6.SelectedItem.ToString()) + "',");
                b.Append("color7='" + SqlText(this.comboBox_zdy_color7.SelectedItem.ToString()) + "',color8='" + SqlText(this.comboBox_zdy_color8.SelectedItem.ToString()) + "',");
                b.Append("showTime1=" + (this.checkBox_showTimeZDY1.Checked ? 1 : 0) + ",showTime2=" + (this.checkBox_showTimeZDY2.Checked ? 1 : 0) + "," );
                b.Append("showTime3=" + (this.checkBox_showTimeZDY3.Checked ? 1 : 0) + ",showTime4=" + (this.checkBox_showTimeZDY4.Checked ? 1 : 0) + " ");
                // Only the lane's own Led record, found through the ledId read above, is changed.
                b.Append(" where id=" + ledID + "");
                DBHelper.ExecuteNonQuery(b.ToString());
            }
            // On the update path ledID is already positive, so this check can only stop the insert
            // path.
            if(ledID<=0)
            {
                MessageBox.Show("自定义显示添加失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // This links the lane to the record by writing ledID into Sys_Park_Control. On the
            // update path it rewrites the same value. Zero rows affected, for example when no lane
            // has this controlId, is reported as failure.
            int row = DBHelper.ExecuteNonQuery("update Sys_Park_Control set ledId="+ledID+" where id=" + controlId + "");
            if (row <= 0)
            {
                MessageBox.Show("自定义显示添加失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // InitControls is called before the success message, and only once both writes have
            // been checked.
            this.InitControls();
            MessageBox.Show("自定义显示添加成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);  
        }

        /// <summary>
        /// Removing a custom display only unlinks it. The Sys_Park_Control_Led row stays in its
        /// table. The lane then shows the dataTable defaults on its next click, and a later save
        /// inserts a new record, because ledId is 0.
        /// </summary>
        private void Btn_Del_Led_Click(object sender, EventArgs e)
        {
            if (this.textBox_controlName.Tag == null)
            {
                MessageBox.Show("请先在左边列表点击选择一个车道！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int controlId = 0;
            int.TryParse(this.textBox_controlName.Tag.ToString(), out controlId);
            // Sets the lane's ledId to 0, which gridView1_RowClick and Btn_Save_Led_Click both
            // treat as having no custom record.
            int row=DBHelper.ExecuteNonQuery("update Sys_Park_Control set ledId=0 where id=" + controlId + "");
            // No matching lane row, for example when controlId is 0 because the Tag did not parse,
            // gives 0 rows affected and is reported as a failure.
            if (row <= 0)
            {
                MessageBox.Show("自定义显示删除失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The data is refreshed through InitControls only after the unlink has changed a row.
            this.InitControls();
            MessageBox.Show("自定义显示删除成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);  
        }
    }
}
