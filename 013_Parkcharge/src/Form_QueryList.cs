/*
 * A reusable record search window, which subclasses give a SQL statement, optional extra
 * parameters and a column list. The constructor builds a plate text box, a query button and a
 * grid. The search runs once on Load and again on each button click or Enter press. Query takes
 * the parameters from the virtual QueryParameters and binds the resulting table to the grid.
 */
using CCWin;
using CCWin.SkinControl;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Park_charge
{
    /// <summary>
    /// 记录查询窗口：车牌号过滤、查询按钮和列表。子类给出查询语句（@plateNumber为车牌模糊匹配）和列（"字段|标题"）
    /// </summary>
    public class Form_QueryList : Skin_DevExpress
    {
        protected TextBox textBox_plate;
        protected GridControl gridControl1;
        protected GridView gridView1;
        private readonly string querySql;

        public Form_QueryList(string title, string querySql, params string[] columns)
        {
            this.querySql = querySql;
            Label label1 = new Label();
            textBox_plate = new TextBox();
            SkinButton btn_query = new SkinButton();
            Panel panelTop = new Panel();
            gridControl1 = new GridControl();
            gridView1 = new GridView();

            label1.Text = "车牌号码";
            label1.AutoSize = true;
            label1.Location = new Point(12, 14);
            textBox_plate.Location = new Point(80, 10);
            textBox_plate.Width = 160;
            btn_query.Text = "查询";
            btn_query.Location = new Point(250, 7);
            btn_query.Size = new Size(80, 30);
            btn_query.BaseColor = Park_common.skin.SkinConfig.btnColor;
            btn_query.ForeColor = Color.White;
            btn_query.Click += delegate (object sender, EventArgs e) { Query(); };
            panelTop.Dock = DockStyle.Top;
            panelTop.Height = 44;
            panelTop.Controls.AddRange(new Control[] { label1, textBox_plate, btn_query });

            gridControl1.Dock = DockStyle.Fill;
            gridControl1.MainView = gridView1;
            gridView1.GridControl = gridControl1;
            for (int i = 0; i < columns.Length; i++)
            {
                // Each spec is split on '|'. For example, "plateNumber|车牌号码" gives FieldName
                // plateNumber and caption 车牌号码, and the column's position in the array sets its
                // order.
                string[] fc = columns[i].Split('|');
                GridColumn column = new GridColumn();
                column.FieldName = fc[0];
                column.Caption = fc[1];
                column.Width = 130;
                column.VisibleIndex = i;
                gridView1.Columns.Add(column);
            }

            // The grid is added before the top panel, so the panel takes the top 44 pixels first
            // and the grid fills the rest.
            Controls.Add(gridControl1);
            Controls.Add(panelTop);
            // Pressing Enter in the window runs the same query as the button.
            AcceptButton = btn_query;
            ClientSize = new Size(1000, 600);
            Font = new Font("微软雅黑", 10.5F);
            StartPosition = FormStartPosition.CenterParent;
            Text = title;
            Load += delegate (object sender, EventArgs e) { Query(); };
        }

        /// <summary>
        /// 查询参数：@plateNumber，子类可再加
        /// </summary>
        protected virtual List<SqlParameter> QueryParameters()
        {
            // The text is trimmed and wrapped in % on both sides, so an empty box matches every
            // plate.
            return new List<SqlParameter> { new SqlParameter("@plateNumber", "%" + textBox_plate.Text.Trim() + "%") };
        }

        protected void Query()
        {
            // Parameters come from the virtual QueryParameters, so subclass parameters such as
            // @overTime reach the same statement.
            gridControl1.DataSource = DBHelper.ExecuteDataTable(CommandType.Text, querySql, QueryParameters().ToArray());
        }

        /// <summary>
        /// 停车时间早于现在minutes分钟的时刻，用于超时车辆
        /// </summary>
        protected static SqlParameter OverTime(int minutes)
        {
            // The cutoff is sent as a formatted string. For example, 90 minutes gives the time 90
            // minutes before now, as "yyyy-MM-dd HH:mm:ss".
            return new SqlParameter("@overTime", DateTime.Now.AddMinutes(-minutes).ToString("yyyy-MM-dd HH:mm:ss"));
        }
    }
}
