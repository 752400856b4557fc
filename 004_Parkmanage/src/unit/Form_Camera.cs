/*
 * Copies a user-picked picture into the parking image folder. The open button previews the chosen
 * file and remembers its path. The confirm button builds a relative path from type and the current
 * time, creates the folder under ParkConfig.ParkImgUrl and copies the file there. It then closes
 * with OK, after which the caller reads GetFileUrl.
 */
using Park_common.config;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Park_manage.unit
{
    /// <summary>
    /// 取台账照片：选一张图片，确定后复制到 图片目录\台账照片\(照片类型)\ 下，GetFileUrl为它相对图片目录(ParkImgUrl)的路径
    /// </summary>
    public class Form_Camera : CCWin.Skin_DevExpress
    {
        private readonly string type;
        private string fileName;
        private PictureBox pictureBox1;
        private Button btn_open;
        private Button btn_save;

        public Form_Camera(string type)
        {
            // Assigned before InitializeComponent because the window title is taken from it.
            this.type = type;
            InitializeComponent();
        }

        /// <summary>
        /// 保存后的照片路径（相对ParkImgUrl，以\开头）
        /// </summary>
        public string GetFileUrl { get; private set; }

        private void btn_open_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp" })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    fileName = dialog.FileName;
                    pictureBox1.Image = Image.FromFile(fileName);
                }
            }
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(fileName))
            {
                MessageBox.Show("请先选择照片", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The name is a millisecond timestamp (yyyyMMddHHmmssfff) with the source extension
            // kept as written, so a .PNG file stays .PNG.
            GetFileUrl = "\\台账照片\\" + type + "\\" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + Path.GetExtension(fileName);
            // Creates every missing folder on the path and does nothing if it already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(ParkConfig.ParkImgUrl + GetFileUrl));
            // Overwrite is on, so a name collision within the same millisecond replaces the
            // earlier copy.
            File.Copy(fileName, ParkConfig.ParkImgUrl + GetFileUrl, true);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox { Location = new Point(10, 10), Size = new Size(480, 360), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
            this.btn_open = new Button { Text = "选择照片", Location = new Point(10, 380), Size = new Size(90, 30) };
            this.btn_open.Click += new EventHandler(this.btn_open_Click);
            this.btn_save = new Button { Text = "确定", Location = new Point(120, 380), Size = new Size(90, 30) };
            this.btn_save.Click += new EventHandler(this.btn_save_Click);
            this.Controls.AddRange(new Control[] { pictureBox1, btn_open, btn_save });
            this.ClientSize = new Size(500, 420);
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = type;
        }
    }
}
