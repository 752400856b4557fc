using Park_common.unit;
using Park_middleWare.config;
using Park_middleWare.other.result;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Park_middleWare
{
    public partial class Form_Main : CCWin.Skin_DevExpress
    {
        /// <summary>
        /// Config.ini beside the program; the uploads write their tokens and levels through it too.
        /// </summary>
        public static IniFiles ini = new IniFiles(Application.StartupPath + "\\Config.ini");
        /// <summary>
        /// Success and failure counts of each platform, shown by timer1.
        /// </summary>
        public static Result_Upload uploadResult = new Result_Upload();
        /// <summary>
        /// False until Load has filled the controls, so that filling checkBox1 writes nothing back.
        /// </summary>
        private bool loaded = false;
        public bool PwdCheck = false;
        public DateTime PwdCheckTime;
        /// <summary>
        /// True: closing the window only hides it to the tray (see Form_Main_FormClosing).
        /// </summary>
        public bool ExitFlag = true;
        /// <summary>
        /// True when the program must exit without the password (a driver fault).
        /// </summary>
        public bool dogF = false;

        public Form_Main()
        {
            InitializeComponent();
        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            List<String> menus = menuList.GetMenuList();
            for (int i = 0; i < menus.Count && i < tabControl1.TabPages.Count; i++)
            {
                tabControl1.TabPages[i].Text = menus[i];
            }
            middleConfig.Init(ini);
            middleConfig.InItThirdByPlateList();
            QuartzBase.init();
            InitUI();
            loaded = true;
        }

        /// <summary>
        /// The settings on the tabs are read-only until the edit button unlocks them; labels, links and buttons stay as they are.
        /// </summary>
        private void EnableTabs(bool enable)
        {
            foreach (TabPage page in tabControl1.TabPages)
            {
                foreach (Control control in page.Controls)
                {
                    if (!(control is Label) && !(control is Button))
                    {
                        control.Enabled = enable;
                    }
                }
            }
        }
    }
}
