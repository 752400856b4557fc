/*
 * Skinned image window whose picture box fills it; on load it makes itself topmost.
 */
using System;
using CCWin;

namespace Park_charge.unit
{
    public partial class Form_Image : Skin_DevExpress
    {
        public Form_Image()
        {
            this.InitializeComponent();
        }

        private void Form_Image_Load(object sender, EventArgs e)
        {
            this.TopMost = true;
        }
    }
}
