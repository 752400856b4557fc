// Stand-in: the card controllers' network set-up (search the LAN, change a controller's IP) talks to the
// controllers' own device protocol, which can't be had here. This dialog lists the controllers found, and
// none is ever found.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Park_manage.park.control.card
{
    /// <summary>
    /// 控制器IP设置：列出找到的控制器（这里没有设备，列表为空）
    /// </summary>
    public class Form_CardIP : CCWin.Skin_DevExpress
    {
        public Form_CardIP()
        {
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, DataSource = new List<Controllers>() };
            Controls.Add(grid);
            Controls.Add(new Label { Dock = DockStyle.Bottom, Text = "未找到控制器" });
            ClientSize = new System.Drawing.Size(800, 400);
            StartPosition = FormStartPosition.CenterParent;
            Text = "控制器IP设置";
        }
    }
}
