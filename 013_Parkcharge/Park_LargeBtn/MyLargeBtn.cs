/*
 * A WinForms user control that stacks an image over a caption and raises one click event from
 * either part. The picture fills the control and the caption is docked as a strip along the
 * bottom. The subclass only enlarges the caption.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Park_LargeBtn
{
    /// <summary>
    /// 大按钮：上面图标，下面标题。点击图标或标题都触发 BtnClick，sender 是被点的图标或标题，
    /// 两者的 Tag 都是 BtnTag。
    /// </summary>
    public class MyLargeBtn : UserControl
    {
        public delegate void MyDelegate(object sender, EventArgs e);

        public event MyDelegate BtnClick;

        protected PictureBox pictureBox_img;
        protected Label label_title;

        public MyLargeBtn()
        {
            pictureBox_img = new PictureBox();
            label_title = new Label();

            pictureBox_img.Dock = DockStyle.Fill;
            pictureBox_img.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox_img.BackColor = Color.Transparent;
            pictureBox_img.Cursor = Cursors.Hand;
            // Both parts share one handler, so a click anywhere on the button reaches BtnClick.
            pictureBox_img.Click += new EventHandler(Part_Click);

            label_title.Dock = DockStyle.Bottom;
            label_title.Height = 24;
            label_title.TextAlign = ContentAlignment.MiddleCenter;
            label_title.ForeColor = Color.White;
            label_title.BackColor = Color.Transparent;
            label_title.Font = new Font("微软雅黑", 10.5F);
            label_title.Cursor = Cursors.Hand;
            label_title.Click += new EventHandler(Part_Click);

            // WinForms docks the last-added control first, so the label takes its bottom strip
            // before the picture fills what is left. Swapping the two Adds would let the picture
            // cover the label.
            Controls.Add(pictureBox_img);
            Controls.Add(label_title);
            Size = new Size(80, 70);
        }

        public string BtnTitle
        {
            get { return label_title.Text; }
            set { label_title.Text = value; }
        }

        public Image BtnImage
        {
            get { return pictureBox_img.Image; }
            set { pictureBox_img.Image = value; }
        }

        public object BtnTag
        {
            get { return label_title.Tag; }
            // The tag is written to both parts and read from the label, so handlers get the same
            // value whichever part was clicked.
            set { label_title.Tag = value; pictureBox_img.Tag = value; }
        }

        private void Part_Click(object sender, EventArgs e)
        {
            if (BtnClick != null)
            {
                // The clicked part, not this control, is passed as sender; with no subscriber the
                // click is ignored.
                BtnClick(sender, e);
            }
        }
    }

    /// <summary>
    /// 左侧菜单的大按钮，与 MyLargeBtn 相同，标题字号更大。
    /// </summary>
    public class MyLargeBtn2 : MyLargeBtn
    {
        public MyLargeBtn2()
        {
            // This runs after the base constructor, so it only overrides the caption strip's
            // height and font.
            label_title.Height = 30;
            label_title.Font = new Font("微软雅黑", 12F);
        }
    }
}
