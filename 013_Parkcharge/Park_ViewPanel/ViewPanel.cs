/*
 * A WinForms control that lays out one lane's view: a title bar with a name label and three
 * buttons, a large video picture, and a snapshot picture on the right. Callers assign the public
 * delegate fields to react to the three buttons and the snapshot, and set texts and visibility
 * through the properties. At construction they choose whether the video picture sits directly in
 * panelMax or inside an extra Panel. The snapshot width follows the control width and the videoBy4
 * flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinControl;

namespace Park_ViewPanel
{
    /// <summary>
    /// 通道画面：标题栏（通道名 + 三个按钮）、视频区 panel_View 和抓拍小图 panel_Img。
    /// 按钮与视频区都在 panelMax 里，调用方从 按钮.Parent.Parent.Tag 或 视频区.Parent.Tag 取通道号（panelMax.Tag）。
    /// 右键菜单：Form_Main 取 SourceControl as PictureBox（panel_View）；出入库、磅房界面取 SourceControl as Panel，
    /// 它们用 ViewPanel(true)，视频区放进 panelMax 里的一个 Panel，菜单挂在这个 Panel 上（在视频上右键由它打开）。
    /// </summary>
    public class ViewPanel : UserControl
    {
        public delegate void MyDelegate(object sender, EventArgs e);

        /// <summary>
        /// These are plain delegate fields, not events, so assigning one replaces any earlier
        /// handler; a null field makes the click do nothing.
        /// </summary>
        public MyDelegate BtnClick1;
        public MyDelegate BtnClick2;
        public MyDelegate BtnClick3;
        public MyDelegate panel_ImgClick;

        public Panel panelMax;
        public Label labelName;
        public PictureBox panel_View;
        public PictureBox panel_Img;
        private Panel panel_top;
        private SkinButton btn1;
        private SkinButton btn2;
        private SkinButton btn3;
        private bool by4;
        /// <summary>
        /// This is whichever control holds the video directly inside panelMax: panel_View itself,
        /// or the wrapping Panel when built with viewInPanel true. The context menu goes on it.
        /// </summary>
        private Control viewBox;

        public ViewPanel() : this(false)
        {
        }

        public ViewPanel(bool viewInPanel)
        {
            panelMax = new Panel();
            panel_top = new Panel();
            labelName = new Label();
            panel_View = new PictureBox();
            panel_Img = new PictureBox();
            btn1 = NewButton();
            btn2 = NewButton();
            btn3 = NewButton();

            // Each button forwards its own click, with itself as sender, to the matching delegate
            // read at click time, so handlers can be set after construction.
            btn1.Click += delegate (object sender, EventArgs e) { if (BtnClick1 != null) BtnClick1(sender, e); };
            btn2.Click += delegate (object sender, EventArgs e) { if (BtnClick2 != null) BtnClick2(sender, e); };
            btn3.Click += delegate (object sender, EventArgs e) { if (BtnClick3 != null) BtnClick3(sender, e); };
            panel_Img.Click += delegate (object sender, EventArgs e) { if (panel_ImgClick != null) panel_ImgClick(sender, e); };

            labelName.Dock = DockStyle.Fill;
            labelName.TextAlign = ContentAlignment.MiddleLeft;
            labelName.Font = new Font("微软雅黑", 10.5F);
            labelName.ForeColor = Color.Black;

            panel_top.Dock = DockStyle.Top;
            panel_top.Height = 30;
            panel_top.Controls.Add(labelName);
            // Right-docked controls added later are docked first, so btn3 ends at the far right
            // and the bar reads name, btn1, btn2, btn3 from left to right.
            panel_top.Controls.Add(btn1);
            panel_top.Controls.Add(btn2);
            panel_top.Controls.Add(btn3);

            panel_View.Dock = DockStyle.Fill;
            panel_View.BackColor = Color.Black;
            panel_View.BackgroundImageLayout = ImageLayout.Stretch;

            panel_Img.Dock = DockStyle.Right;
            panel_Img.BackColor = Color.DimGray;
            panel_Img.BackgroundImageLayout = ImageLayout.Zoom;
            panel_Img.Cursor = Cursors.Hand;

            viewBox = panel_View;
            if (viewInPanel)
            {
                // The wrapping Panel fills panelMax and holds the video picture, so the menu's
                // SourceControl is this Panel.
                viewBox = new Panel { Dock = DockStyle.Fill };
                viewBox.Controls.Add(panel_View);
            }

            panelMax.Dock = DockStyle.Fill;
            panelMax.Controls.Add(viewBox);
            panelMax.Controls.Add(panel_Img);
            // Added last, so docked first: the title bar spans the full width, the snapshot then
            // takes the right side below it, and the video fills the rest.
            panelMax.Controls.Add(panel_top);

            Controls.Add(panelMax);
            Margin = new Padding(1);
            // Resizing recomputes the snapshot width so it keeps its share of the control.
            Resize += delegate (object sender, EventArgs e) { SizeImg(); };
        }

        private static SkinButton NewButton()
        {
            SkinButton btn = new SkinButton();
            btn.Dock = DockStyle.Right;
            btn.Width = 60;
            btn.BaseColor = Color.FromArgb(51, 161, 224);
            btn.ForeColor = Color.White;
            btn.Font = new Font("微软雅黑", 9F);
            return btn;
        }

        // 抓拍小图占画面宽度的 1/4；四格及以下的布局画面大，小图占 1/3
        private void SizeImg()
        {
            // Example: at width 400 the snapshot is 100 wide, or 133 with videoBy4 set, since
            // integer division drops the remainder.
            panel_Img.Width = Width / (by4 ? 3 : 4);
        }

        public string LabelTitle
        {
            get { return labelName.Text; }
            set { labelName.Text = value; }
        }

        public Color LabelTitleColor
        {
            get { return labelName.ForeColor; }
            set { labelName.ForeColor = value; }
        }

        public string Btn1Title { get { return btn1.Text; } set { btn1.Text = value; } }
        public string Btn2Title { get { return btn2.Text; } set { btn2.Text = value; } }
        public string Btn3Title { get { return btn3.Text; } set { btn3.Text = value; } }

        public bool Btn1Visible { get { return btn1.Visible; } set { btn1.Visible = value; } }
        public bool Btn2Visible { get { return btn2.Visible; } set { btn2.Visible = value; } }
        public bool Btn3Visible { get { return btn3.Visible; } set { btn3.Visible = value; } }

        public bool videoBy4
        {
            get { return by4; }
            // Setting the flag resizes the snapshot at once instead of waiting for the next
            // Resize.
            set { by4 = value; SizeImg(); }
        }

        public ContextMenuStrip PanelViewContextMenuStrip
        {
            // Reads and writes the menu on viewBox, so it follows the layout chosen in the
            // constructor.
            get { return viewBox.ContextMenuStrip; }
            set { viewBox.ContextMenuStrip = value; }
        }
    }
}
