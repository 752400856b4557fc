/*
 * Captures three photos for a record through a camera dialog and shows each in its own picture
 * box; clicking a picture box opens a viewer on the stored file. The three capture handlers follow
 * the same steps: show the camera form modally, and on OK join the configured image folder with
 * the path the camera form returns, check it exists, then load it. Each handler puts the joined
 * path in the picture box's Tag, which the click handler later reads, and the relative path in a
 * text box. The viewer form is held in a field and reused between clicks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Park_manage.plates
{
    public partial class Form_BasicInfoAddOrEdit : CCWin.Skin_DevExpress
    {
        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The folder and file path are joined by plain concatenation with no separator added, so
        /// for a folder D:\img\ and a file a.jpg, Tag holds D:\img\a.jpg while the text box shows
        /// only a.jpg.
        /// </summary>
        private void Btn_ImgUrl_Click(object sender, EventArgs e)
        {
            Park_manage.unit.Form_Camera form_Camera = new Park_manage.unit.Form_Camera("行驶证照");
            if (form_Camera.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                // Reading a missing file throws, so the path is checked first and the
                // user is shown the full path that was tried.
                if (!System.IO.File.Exists(Park_common.config.ParkConfig.ParkImgUrl + form_Camera.GetFileUrl))
                {
                    MessageBox.Show(string.Concat("文件不存在：", Park_common.config.ParkConfig.ParkImgUrl + form_Camera.GetFileUrl), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    // The file is read fully into memory and the image is built from a
                    // MemoryStream, so the picture box does not hold the file open the way
                    // Image.FromFile would.
                    pictureBox_driverCardImage.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Park_common.config.ParkConfig.ParkImgUrl + form_Camera.GetFileUrl)));
                    pictureBox_driverCardImage.Tag = Park_common.config.ParkConfig.ParkImgUrl + form_Camera.GetFileUrl;
                    textBox_driverCardImage.Text = form_Camera.GetFileUrl;
                }
            }
            // The camera form is modal, so it is no longer shown once ShowDialog has returned and
            // can be disposed here.
            form_Camera.Dispose();
        }
        private void skinButton1_Click(object sender, EventArgs e)
        {
            // Same steps as Btn_ImgUrl_Click, filling the second picture box and its text box.
            Park_manage.unit.Form_Camera form_Camera = new Park_manage.unit.Form_Camera("随车清单");
            if (form_Camera.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                if (!System.IO.File.Exists(Park_common.config.ParkConfig.ParkImgUrl + form_Camera.GetFileUrl))
                {
                    MessageBox.Show(string.Concat("文件不存在：", Park_common.config.ParkConfig.ParkImgUrl + form_Camera.GetFileUrl), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    pictureBox_driverCardImage2.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Park_common.config.ParkConfig.ParkImgUrl + form_Camera.GetFileUrl)));
                    pictureBox_driverCardImage2.Tag = Park_common.config.ParkConfig.ParkImgUrl + form_Camera.GetFileUrl;
                    textBox_driverCardImage2.Text = form_Camera.GetFileUrl;
                }
            }
            form_Camera.Dispose();
        }
        /// <summary>
        /// Works from the sender rather than a fixed control, so one handler can serve any picture
        /// box whose Tag was set by a capture handler; it does nothing until Tag names an existing
        /// file.
        /// </summary>
        private void pictureBox_driverCardImage_Click(object sender, EventArgs e)
        {
            PictureBox pb = sender as PictureBox;
            if (pb == null) return;
            if (pb.Tag == null) return;
            string filename = pb.Tag.ToString();
            if (!string.IsNullOrEmpty(filename) && System.IO.File.Exists(filename))
            {
                // A form shown with ShowDialog is hidden rather than disposed when it closes, so
                // the same viewer is normally reused and a new one is made only when the field is
                // empty or the form was disposed.
                if (this.form_Image == null || this.form_Image.IsDisposed)
                {
                    this.form_Image = new Park_charge.unit.Form_Image();
                    this.form_Image.PictureBox1.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filename)));
                    this.form_Image.Text = filename;
                    this.form_Image.ShowDialog();
                }
                else
                {
                    this.form_Image.PictureBox1.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(filename)));
                    this.form_Image.Text = filename;
                    this.form_Image.ShowDialog();
                }
            }
        }
        private void skinButton2_Click(object sender, EventArgs e)
        {
            // Same steps again, filling the third picture box and its text box.
            Park_manage.unit.Form_Camera form_Camera = new Park_manage.unit.Form_Camera("车辆照片");
            if (form_Camera.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {

                if (!System.IO.File.Exists(Park_common.config.ParkConfig.ParkImgUrl + form_Camera.GetFileUrl))
                {
                    MessageBox.Show(string.Concat("文件不存在：", Park_common.config.ParkConfig.ParkImgUrl + form_Camera.GetFileUrl), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                else
                {
                    pictureBox_driverCardImage3.Image = Image.FromStream(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(Park_common.config.ParkConfig.ParkImgUrl + form_Camera.GetFileUrl)));
                    pictureBox_driverCardImage3.Tag = Park_common.config.ParkConfig.ParkImgUrl + form_Camera.GetFileUrl;
                    textBox_driverCardImage3.Text = form_Camera.GetFileUrl;
                }
            }
            form_Camera.Dispose();
        }
        /// <summary>
        /// Releases the designer-created components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
