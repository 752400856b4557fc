/*
 * Builds a titled window with a read-only, full-row-select grid above a bottom strip of buttons.
 * Subclasses add buttons through AddButton and fill the grid themselves or through ShowConfig,
 * which lists matching static middleConfig properties as name and value rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Park_middleWare
{
    /// <summary>
    /// The list and info windows of the platforms: a read-only grid and a row of buttons.
    /// </summary>
    public class Form_Grid : CCWin.Skin_DevExpress
    {
        protected DataGridView dataGridView1 = new DataGridView();
        private FlowLayoutPanel panel_buttons = new FlowLayoutPanel();

        public Form_Grid(string title)
        {
            Text = title;
            ClientSize = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            CaptionBackColorTop = CaptionBackColorBottom = Color.FromArgb(69, 142, 226);
            TitleColor = Color.White;
            dataGridView1.Dock = DockStyle.Fill;
            dataGridView1.ReadOnly = true;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            panel_buttons.Dock = DockStyle.Bottom;
            panel_buttons.Height = 44;
            // The grid is added before the panel so the bottom-docked panel takes its edge first
            // and the fill grid gets only what remains.
            Controls.Add(dataGridView1);
            Controls.Add(panel_buttons);
        }

        protected void AddButton(string text, EventHandler click)
        {
            CCWin.SkinControl.SkinButton button = new CCWin.SkinControl.SkinButton();
            button.BaseColor = Color.FromArgb(69, 142, 226);
            button.ForeColor = Color.White;
            button.Size = new Size(110, 34);
            button.Text = text;
            button.Click += click;
            // Buttons appear left to right in the order AddButton is called.
            panel_buttons.Controls.Add(button);
        }

        /// <summary>
        /// The platform's settings read from Config.ini: the middleConfig properties named prefix + "_...".
        /// </summary>
        protected void ShowConfig(string prefix)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("配置项");
            dt.Columns.Add("值");
            foreach (PropertyInfo p in typeof(config.middleConfig).GetProperties(BindingFlags.Public | BindingFlags.Static))
            {
                // The underscore keeps prefixes apart: "SysUpload4" matches "SysUpload4" and
                // "SysUpload4_Url" but not "SysUpload41_Url".
                if (p.Name == prefix || p.Name.StartsWith(prefix + "_"))
                {
                    // A null property value shows as an empty cell, since Convert.ToString returns
                    // an empty string for null.
                    dt.Rows.Add(p.Name, Convert.ToString(p.GetValue(null)));
                }
            }
            dataGridView1.DataSource = dt;
        }
    }
}
