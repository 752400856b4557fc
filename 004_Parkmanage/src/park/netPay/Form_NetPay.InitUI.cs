/*
 * Fills the network-payment settings form from values already held in static configuration classes
 * (ParkConfig, JaldeViaInfo, DravaLorInfo and one Info class per cloud provider); it only reads
 * those values and writes nothing back. InitUI runs in stages. The payment mode picks a radio
 * button and shows or removes tabPage1. The cloud provider type ticks one provider's open checkbox
 * and attaches its tab page. The server type then picks the opening tab, the label text and which
 * of two JaldeVia control sets is filled, after which every provider's address, credentials and
 * feature flags are copied into their controls whether or not that provider is enabled.
 */
using System.Windows.Forms;
using Park_common;
using Park_manage_dao;
using CCWin;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.HSSF.UserModel;
using Newtonsoft.Json;
using Park_common.entity.otherPay.ppyun;
using Park_common.config;
using System.Management;

namespace Park_manage.park.netPay
{
    public partial class Form_NetPay : Skin_DevExpress
    {
        /// <summary>
        /// Copies stored settings into the form's controls in a fixed order. Several blocks assign
        /// tabControl1.SelectedTab and the last assignment wins. The server-type block assigns it
        /// in each of its four branches, so the tab shown on opening is always tabPage12 or
        /// tabPage19, whatever the earlier blocks selected.
        /// </summary>
        private void InitUI()
        {
            // Set before any mode check, so the prepay free time shows for every payment mode.
            this.prepayFreeTime.Value = ParkConfig.prepayFreeTime;
            // Payment modes 0, 1 and 2 each tick one radio button and checkBox1; any other value
            // unticks checkBox1 and leaves all three radio buttons as the designer set them.
            // Example: ParkNetPay_Type 2 ticks radioButton3 and takes tabPage1 out of the tab
            // control.
            if (Park_common.config.ParkConfig.ParkNetPay_Type == 0)
            {
                radioButton1.Checked = true;
                tabControl1.SelectedTab = tabPage19;
                checkBox1.Checked = true;
            }
            else if (Park_common.config.ParkConfig.ParkNetPay_Type == 1)
            {
                radioButton2.Checked = true;
                // Making the TabControl the Parent inserts tabPage1 into its pages so it appears
                // as a tab; mode 1 is the only branch that attaches it.
                tabPage1.Parent = tabControl1;
                tabControl1.SelectedTab = tabPage1;
                checkBox1.Checked = true;
            }
            else if (Park_common.config.ParkConfig.ParkNetPay_Type == 2)
            {
                radioButton3.Checked = true;
                // A null Parent removes tabPage1 from the tab control, so its page is no longer
                // listed; the controls on it are still filled further down.
                tabPage1.Parent = null;
                tabControl1.SelectedTab = tabPage19;
                checkBox1.Checked = true;
            }
            else
            {
                // For an unknown mode only checkBox1 changes; tabPage1 stays attached or detached
                // as designed.
                checkBox1.Checked = false;
            }
            // Server address and port are copied for every mode, including the unknown one.
            ParkNetPay_ServerIP.Text = Park_common.config.ParkConfig.ParkNetPay_ServerIP;
            ParkNetPay_ServerPort.Value = Park_common.config.ParkConfig.ParkNetPay_ServerPort;

            // Provider types 1 to 9 each tick one provider checkbox and, unless the payment mode
            // is 1, select and attach that provider's tab page; any other value, 0 included, ticks
            // nothing here. Example: type 4 with mode 0 ticks checkBox_ZongYun_IsOpen and attaches
            // tabPage5, while type 4 with mode 1 only ticks the checkbox.
            if (Park_common.config.ParkConfig.ParkYunPayType == 1)
            {
                checkBox_IsOpen.Checked = true;
                if (!(Park_common.config.ParkConfig.ParkNetPay_Type == 1))
                {
                    // The page is found through the checkbox's Parent; the as cast yields null
                    // when that parent is not itself a TabPage.
                    this.tabControl1.SelectedTab = checkBox_IsOpen.Parent as TabPage;
                    // Attaching the page is what makes the chosen provider's tab appear; pages of
                    // providers that are not chosen are left as designed.
                    tabPage2.Parent = this.tabControl1;
                }
            }
            else if (Park_common.config.ParkConfig.ParkYunPayType == 2)
            {
                checkBox_PPYun_IsOpen.Checked = true;
                if (!(Park_common.config.ParkConfig.ParkNetPay_Type == 1))
                {
                    this.tabControl1.SelectedTab = checkBox_PPYun_IsOpen.Parent as TabPage;
                    tabPage3.Parent = this.tabControl1;
                }
            }
            else if (Park_common.config.ParkConfig.ParkYunPayType == 3)
            {
                checkBox_BLYun_IsOpen.Checked = true;
                if (!(Park_common.config.ParkConfig.ParkNetPay_Type == 1))
                {
                    this.tabControl1.SelectedTab = checkBox_BLYun_IsOpen.Parent as TabPage;
                    tabPage4.Parent = this.tabControl1;
                }
            }
            else if (Park_common.config.ParkConfig.ParkYunPayType == 4)
            {
                checkBox_ZongYun_IsOpen.Checked = true;
                if (!(Park_common.config.ParkConfig.ParkNetPay_Type == 1))
                {
                    this.tabControl1.SelectedTab = checkBox_ZongYun_IsOpen.Parent as TabPage;
                    tabPage5.Parent = this.tabControl1;
                }
            }
            else if (Park_common.config.ParkConfig.ParkYunPayType == 5)
            {
                checkBox_prireLin_IsOpen.Checked = true;
                if (!(Park_common.config.ParkConfig.ParkNetPay_Type == 1))
                {
                    this.tabControl1.SelectedTab = checkBox_prireLin_IsOpen.Parent as TabPage;
                    tabPage6.Parent = this.tabControl1;
                }
            }
            else if (Park_common.config.ParkConfig.ParkYunPayType == 6)
            {
                checkBox_TZHYun_IsOpen.Checked = true;
                if (!(Park_common.config.ParkConfig.ParkNetPay_Type == 1))
                {
                    this.tabControl1.SelectedTab = checkBox_TZHYun_IsOpen.Parent as TabPage;
                    tabPage7.Parent = this.tabControl1;
                }
            }
            else if (Park_common.config.ParkConfig.ParkYunPayType == 7)
            {
                // From type 7 on, the page numbers no longer follow the type: types 7, 8 and 9 use
                // tabPage10, tabPage11 and tabPage18.
                checkBox_JTCYun_IsOpen.Checked = true;
                if (!(Park_common.config.ParkConfig.ParkNetPay_Type == 1))
                {
                    this.tabControl1.SelectedTab = checkBox_JTCYun_IsOpen.Parent as TabPage;
                    tabPage10.Parent = this.tabControl1;
                }
            }
            else if (Park_common.config.ParkConfig.ParkYunPayType == 8)
            {
                checkBox_BSYun_IsOpen.Checked = true;
                if (!(Park_common.config.ParkConfig.ParkNetPay_Type == 1))
                {
                    this.tabControl1.SelectedTab = checkBox_BSYun_IsOpen.Parent as TabPage;
                    tabPage11.Parent = this.tabControl1;
                }
            }
            else if (Park_common.config.ParkConfig.ParkYunPayType == 9)
            {
                checkBox_rrybYun_IsOpen.Checked = true;
                if (!(Park_common.config.ParkConfig.ParkNetPay_Type == 1))
                {
                    this.tabControl1.SelectedTab = checkBox_rrybYun_IsOpen.Parent as TabPage;
                    tabPage18.Parent = this.tabControl1;
                }
            }
            // Only the value 1 ticks automatic QR code fetching; every other value clears the box
            // explicitly rather than leaving the designer state.
            if (Park_common.config.ParkConfig.P_AutoGetQrCode == 1)
            {
                checkBox_P_AutoGetQrCode.Checked = true;
            }
            else
            {
                checkBox_P_AutoGetQrCode.Checked = false;
            }


            // yunServerType picks the opening tab, label88's text, the combo index and which
            // JaldeVia open checkbox shows ParkYunPayType_PAS. Mapping: 1 gives tabPage12 and
            // index 1, 2 gives tabPage19 and index 0, 3 gives tabPage12 and index 2, anything else
            // gives tabPage12 and index 0.
            if (Park_common.entity.otherPay.JaldeViaInfo.yunServerType == 1)
            {
                tabControl1.SelectedTab = tabPage12;
                // label88 shows the name of the server type; each branch writes its own text.
                label88.Text = "服务器类型：铭停车";

                // Under this server type the open flag goes to the unsuffixed checkbox. Type 2
                // uses checkBox_JaldeVia_IsOpen2 instead, so the checkbox must match the control set
                // filled at line 311.
                if (Park_common.config.ParkConfig.ParkYunPayType_PAS == 1)
                {
                    checkBox_JaldeVia_IsOpen.Checked = true;
                }
                else
                {
                    checkBox_JaldeVia_IsOpen.Checked = false;
                }

                // Server type 1 is the only one that selects combo index 1.
                comboBoxServerType.SelectedIndex = 1;
            }
            else if (Park_common.entity.otherPay.JaldeViaInfo.yunServerType == 2)
            {
                tabControl1.SelectedTab = tabPage19;
                label88.Text = "服务器类型：微泊云";

                if (Park_common.config.ParkConfig.ParkYunPayType_PAS == 1)
                {
                    checkBox_JaldeVia_IsOpen2.Checked = true;
                }
                else
                {
                    checkBox_JaldeVia_IsOpen2.Checked = false;
                }

                // Index 0 is shared by server type 2 and the fallback branch, so the combo alone
                // does not tell those two apart; the tab and the filled control set do.
                comboBoxServerType.SelectedIndex = 0;
            }
            else if (Park_common.entity.otherPay.JaldeViaInfo.yunServerType == 3)
            {
                // Type 3 uses the same tab and unsuffixed checkbox as type 1 and differs only in
                // label text and combo index 2.
                tabControl1.SelectedTab = tabPage12;
                label88.Text = "服务器类型：海星停车";

                if (Park_common.config.ParkConfig.ParkYunPayType_PAS == 1)
                {
                    checkBox_JaldeVia_IsOpen.Checked = true;
                }
                else
                {
                    checkBox_JaldeVia_IsOpen.Checked = false;
                }

                comboBoxServerType.SelectedIndex = 2;
            }
            else
            {
                // Any server type other than 1, 2 or 3, including 0, lands here and is handled
                // like types 1 and 3.
                tabControl1.SelectedTab = tabPage12;
                label88.Text = "服务器类型：标准";

                if (Park_common.config.ParkConfig.ParkYunPayType_PAS == 1)
                {
                    checkBox_JaldeVia_IsOpen.Checked = true;
                }
                else
                {
                    checkBox_JaldeVia_IsOpen.Checked = false;
                }

                comboBoxServerType.SelectedIndex = 0;
            }


            // DravaLor values are filled regardless of ParkYunPayType, so the controls of a
            // provider that is not enabled still show its stored settings.
            DravaLor_IPAddress.Text = Park_common.otherPay.dravalor.entity.DravaLorInfo.IPAddress;
            DravaLor_Port.Value = Park_common.otherPay.dravalor.entity.DravaLorInfo.Port;
            DravaLor_ParkID.Text = Park_common.otherPay.dravalor.entity.DravaLorInfo.parkNumber;
            DravaLor_SecretKey.Text = Park_common.otherPay.dravalor.entity.DravaLorInfo.secretKey;
            DravaLor_ImgUrl.Text = Park_common.otherPay.dravalor.entity.DravaLorInfo.ImgUrl;
            ImgUrlKey.Text = Park_common.otherPay.dravalor.entity.DravaLorInfo.ImgUrlKey;
            ImgUrlToken.Text = Park_common.otherPay.dravalor.entity.DravaLorInfo.ImgUrlToken;
            // Flags are stored as integers and only 1 ticks a box; 0, 2 or a negative value all
            // show unchecked. The same rule holds for every flag below.
            checkBox_DravaLorImg.Checked = Park_common.otherPay.dravalor.entity.DravaLorInfo.ImgUrlChecked == 1 ? true : false;
            checkBox_IsOpenQrCode.Checked = Park_common.otherPay.dravalor.entity.DravaLorInfo.IsOpenQrCode == 1 ? true : false;
            checkBox_IsOpenBarCode.Checked = Park_common.otherPay.dravalor.entity.DravaLorInfo.IsOpenBarCode == 1 ? true : false;
            checkBox_IsOpenAutoPay.Checked = Park_common.otherPay.dravalor.entity.DravaLorInfo.IsOpenAutoPay == 1 ? true : false;

            // PPYun keeps a second secret and URL for QR codes next to its main app secret, each
            // copied into its own text box.
            textBox_PPYun_IPAddress.Text = Park_common.entity.otherPay.ppyun.PPYunInfo.IPAddress;
            textBox_PPYun_Port.Value = Park_common.entity.otherPay.ppyun.PPYunInfo.Port;
            textBox_PPYun_ParkID.Text = Park_common.entity.otherPay.ppyun.PPYunInfo.ParkID;
            textBox_PPYun_AppSecret.Text = Park_common.entity.otherPay.ppyun.PPYunInfo.AppSecret;
            checkBox_PPYunImg.Checked = Park_common.entity.otherPay.ppyun.PPYunInfo.ImgUrlChecked == 1 ? true : false;
            checkBox_PPYun_IsOpenQrCode.Checked = Park_common.entity.otherPay.ppyun.PPYunInfo.IsOpenQrCode == 1 ? true : false;
            checkBox_PPYun_IsOpenDongQrCode.Checked = Park_common.entity.otherPay.ppyun.PPYunInfo.IsOpenDongQrCode == 1 ? true : false;
            checkBox_PPYun_IsOpenBarCode.Checked = Park_common.entity.otherPay.ppyun.PPYunInfo.IsOpenBarCode == 1 ? true : false;
            checkBox_PPYun_IsOpenAutoPay.Checked = Park_common.entity.otherPay.ppyun.PPYunInfo.IsOpenAutoPay == 1 ? true : false;
            textBox_PPYun_QrCodeSecret.Text = Park_common.entity.otherPay.ppyun.PPYunInfo.QrCodeSecret;
            textBox_PPYun_QrCodeUrl.Text = Park_common.entity.otherPay.ppyun.PPYunInfo.QrCodeUrl;
            checkBox_PPYun_IsOpenMonthCar.Checked = Park_common.entity.otherPay.ppyun.PPYunInfo.IsOpenMonthCar == 1 ? true : false;

            // BoLian holds two address and port pairs, cloud_addr with cport and bolink_addr with
            // bport, each going to its own pair of controls.
            textBox_BLYun_cloud_addr.Text = Park_common.entity.otherPay.bolian.BoLianYunInfo.cloud_addr;
            textBox_BLYun_cport.Value = Park_common.entity.otherPay.bolian.BoLianYunInfo.cport;
            textBox_BLYun_bolink_addr.Text = Park_common.entity.otherPay.bolian.BoLianYunInfo.bolink_addr;
            textBox_BLYun_bport.Value = Park_common.entity.otherPay.bolian.BoLianYunInfo.bport;
            textBox_BLYun_UnionID.Text = Park_common.entity.otherPay.bolian.BoLianYunInfo.UnionID;
            textBox_BLYun_UnionSecret.Text = Park_common.entity.otherPay.bolian.BoLianYunInfo.UnionSecret;
            textBox_BLYun_ParkID.Text = Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkID;
            textBox_BLYun_ParkSecret.Text = Park_common.entity.otherPay.bolian.BoLianYunInfo.ParkSecret;
            checkBox_BLYun_IsOpenQrCode.Checked = Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenQrCode == 1 ? true : false;
            checkBox_BLYun_IsOpenDongQrCode.Checked = Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenDongQrCode == 1 ? true : false;
            checkBox_BLYun_IsOpenBarCode.Checked = Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenBarCode == 1 ? true : false;
            checkBox_BLYun_IsOpenAutoPay.Checked = Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenAutoPay == 1 ? true : false;
            checkBox_BLYunImg.Checked = Park_common.entity.otherPay.bolian.BoLianYunInfo.ImgUrlChecked == 1 ? true : false;
            checkBox_BLYun_IsOpenMonthCar.Checked = Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenMonthCar == 1 ? true : false;
            // BoLian is the only provider here with an ETC flag, and the only one with the YuMing2
            // and SyncFalse options.
            checkBox_BLYun_IsOpenETC.Checked = Park_common.entity.otherPay.bolian.BoLianYunInfo.IsOpenETC == 1 ? true : false;
            checkBox_BLYun_YuMing2.Checked = Park_common.entity.otherPay.bolian.BoLianYunInfo.YuMing2 == 1 ? true : false;
            checkBox_BLYun_SyncFalse.Checked = Park_common.entity.otherPay.bolian.BoLianYunInfo.SyncFalse == 1 ? true : false;

            // ZongYun has no address or port fields here, only the ISV id, parking id and ISV key.
            textBox_ZongYun_isv_id.Text = Park_common.entity.otherPay.zongyun.ZongYunInfo.isv_id;
            textBox_ZongYun_parkID.Text = Park_common.entity.otherPay.zongyun.ZongYunInfo.parking_id;
            textBox_ZongYun_isv_key.Text = Park_common.entity.otherPay.zongyun.ZongYunInfo.isv_key;
            checkBox_ZongYun_IsOpenQrCode.Checked = Park_common.entity.otherPay.zongyun.ZongYunInfo.IsOpenQrCode == 1 ? true : false;
            checkBox_ZongYun_IsOpenBarCode.Checked = Park_common.entity.otherPay.zongyun.ZongYunInfo.IsOpenBarCode == 1 ? true : false;
            checkBox_ZongYun_IsOpenAutoPay.Checked = Park_common.entity.otherPay.zongyun.ZongYunInfo.IsOpenAutoPay == 1 ? true : false;
            checkBox_ZongYunImg.Checked = Park_common.entity.otherPay.zongyun.ZongYunInfo.ImgUrlChecked == 1 ? true : false;

            textBox_prireLin_IP.Text = Park_common.entity.otherPay.prirelin.prireLinInfo.IPAddress;
            // The port is shown as text through ToString rather than through a numeric Value.
            textBox_prireLin_cport.Text = Park_common.entity.otherPay.prirelin.prireLinInfo.Port.ToString();
            textBox_prireLin_APPID.Text = Park_common.entity.otherPay.prirelin.prireLinInfo.AppID;
            textBox_prireLin_userName.Text = Park_common.entity.otherPay.prirelin.prireLinInfo.userName;
            textBox_prireLin_password.Text = Park_common.entity.otherPay.prirelin.prireLinInfo.password;
            textBox_prireLin_parkNumber.Text = Park_common.entity.otherPay.prirelin.prireLinInfo.parkNumber;
            checkBox_prireLin_IsOpenQrCode.Checked = Park_common.entity.otherPay.prirelin.prireLinInfo.IsOpenQrCode == 1 ? true : false;

            // TingZhiHui keeps an address, port, park number and secret key plus three feature
            // flags.
            TZHYun_IPAddress.Text = Park_common.entity.otherPay.tingzhihui.TZHYunInfo.IPAddress;
            TZHYun_Port.Value = Park_common.entity.otherPay.tingzhihui.TZHYunInfo.Port;
            TZHYun_ParkNumber.Text = Park_common.entity.otherPay.tingzhihui.TZHYunInfo.parkNumber;
            TZHYun_SecretKey.Text = Park_common.entity.otherPay.tingzhihui.TZHYunInfo.secretKey;
            checkBox_TZHYun_IsOpenQrCode.Checked = Park_common.entity.otherPay.tingzhihui.TZHYunInfo.IsOpenQrCode == 1 ? true : false;
            checkBox_TZHYun_IsOpenBarCode.Checked = Park_common.entity.otherPay.tingzhihui.TZHYunInfo.IsOpenBarCode == 1 ? true : false;
            checkBox_TZHYun_IsOpenAutoPay.Checked = Park_common.entity.otherPay.tingzhihui.TZHYunInfo.IsOpenAutoPay == 1 ? true : false;

            // JTCYun holds both a login secret and a general secret, each copied into its own text
            // box.
            JTCYun_IPAddress.Text = Park_common.entity.otherPay.jtcyun.JTCYunInfo.IPAddress;
            JTCYun_Port.Value = Park_common.entity.otherPay.jtcyun.JTCYunInfo.Port;
            JTCYun_UserName.Text = Park_common.entity.otherPay.jtcyun.JTCYunInfo.userName;
            JTCYun_Pwd.Text = Park_common.entity.otherPay.jtcyun.JTCYunInfo.password;
            JTCYun_UnionId.Text = Park_common.entity.otherPay.jtcyun.JTCYunInfo.UnionId;
            JTCYun_ParkId.Text = Park_common.entity.otherPay.jtcyun.JTCYunInfo.parkId;
            JTCYun_Secret.Text = Park_common.entity.otherPay.jtcyun.JTCYunInfo.Secret;
            JTCYun_LoginSecret.Text = Park_common.entity.otherPay.jtcyun.JTCYunInfo.LoginSecret;
            checkBox_JTCYun_IsOpenQrCode.Checked = Park_common.entity.otherPay.jtcyun.JTCYunInfo.IsOpenQrCode == 1 ? true : false;
            checkBox_JTCYun_IsOpenDongQrCode.Checked = Park_common.entity.otherPay.jtcyun.JTCYunInfo.IsOpenDongQrCode == 1 ? true : false;
            checkBox_JTCYun_IsOpenBarCode.Checked = Park_common.entity.otherPay.jtcyun.JTCYunInfo.IsOpenBarCode == 1 ? true : false;
            checkBox_JTCYun_IsOpenAutoPay.Checked = Park_common.entity.otherPay.jtcyun.JTCYunInfo.IsOpenAutoPay == 1 ? true : false;
            checkBox_JTCYun_IsOpenMonthCar.Checked = Park_common.entity.otherPay.jtcyun.JTCYunInfo.IsOpenMonthCar == 1 ? true : false;

            // BSYun also carries a topic, an HTTP URL and a park name alongside its login and app
            // id.
            BSYun_IPAddress.Text = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.IPAddress;
            BSYun_Port.Value = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.Port;
            BSYun_UserName.Text = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.userName;
            BSYun_Pwd.Text = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.password;
            BSYun_AppId.Text = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.AppId;
            BSYun_ParkId.Text = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.parkId;
            BSYun_Topic.Text = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.Topic;
            BSYun_Secret.Text = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.Secret;
            BSYun_HttpUrl.Text = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.HttpUrl;
            BSYun_ParkName.Text = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.parkName;
            checkBox_BSYun_IsOpenQrCode.Checked = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.IsOpenQrCode == 1 ? true : false;
            checkBox_BSYun_IsOpenBarCode.Checked = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.IsOpenBarCode == 1 ? true : false;
            checkBox_BSYun_IsOpenAutoPay.Checked = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.IsOpenAutoPay == 1 ? true : false;
            checkBox_BSYun_IsOpenDongQrCode.Checked = Park_common.entity.otherPay.bayshuncyun.BSYunInfo.IsOpenDongQrCode == 1 ? true : false;

            textBox_rrybYun_IP.Text = Park_common.entity.otherPay.rryb.rrybYunInfo.IPAddress;
            // As with prireLin, the rryb port goes into a text box via ToString.
            textBox_rrybYun_port.Text = Park_common.entity.otherPay.rryb.rrybYunInfo.Port.ToString();
            textBox_rrybYun_userName.Text = Park_common.entity.otherPay.rryb.rrybYunInfo.userName;
            textBox_rrybYun_pwd.Text = Park_common.entity.otherPay.rryb.rrybYunInfo.password;
            // Concatenating with "" turns parkId into a string whatever its type; a null parkId
            // gives an empty string instead of an exception.
            textBox_rrybYun_parkId.Text = Park_common.entity.otherPay.rryb.rrybYunInfo.parkId + "";
            textBox_rrybYun_parkName.Text = Park_common.entity.otherPay.rryb.rrybYunInfo.parkName;
            textBox_rrybYun_serverOnlineUrl.Text = Park_common.entity.otherPay.rryb.rrybYunInfo.serverOnlineUrl;

            // The JaldeVia connection details go to exactly one of two control sets: the set
            // suffixed 2 for server type 2, the unsuffixed set for every other type. The other set
            // keeps its designer values.
            if (Park_common.entity.otherPay.JaldeViaInfo.yunServerType == 2)
            {
                textBox_JaldeVia_IP2.Text = Park_common.entity.otherPay.JaldeViaInfo.IPAddress;
                numeric_JaldeVia_Port2.Value = Park_common.entity.otherPay.JaldeViaInfo.Port;
                textBox_JaldeVia_UserName2.Text = Park_common.entity.otherPay.JaldeViaInfo.userName;
                textBox_JaldeVia_Password2.Text = Park_common.entity.otherPay.JaldeViaInfo.password;
                textBox_JaldeVia_ParkId2.Text = Park_common.entity.otherPay.JaldeViaInfo.parkId;
                textBox_JaldeVia_HttpUrl2.Text = Park_common.entity.otherPay.JaldeViaInfo.HttpUrl;
                checkBox_JaldeViaImg2.Checked = Park_common.entity.otherPay.JaldeViaInfo.ImgUrlChecked == 1 ? true : false;
                checkBox_PASUpOtherData2.Checked = Park_common.entity.otherPay.JaldeViaInfo.ParkNetPay_PASUpOtherData == 1 ? true : false;
                checkBox_PASUpMonthData2.Checked = Park_common.entity.otherPay.JaldeViaInfo.ParkNetPay_PASUpMonthData == 1 ? true : false;
                checkBox_JaldeVia_IsOpenQrCode2.Checked = Park_common.entity.otherPay.JaldeViaInfo.IsOpenQrCode == 1 ? true : false;
                checkBox_JaldeVia_IsOpenBarCode2.Checked = Park_common.entity.otherPay.JaldeViaInfo.IsOpenBarCode == 1 ? true : false;
                checkBox_JaldeVia_IsOpenAutoPay2.Checked = Park_common.entity.otherPay.JaldeViaInfo.IsOpenAutoPay == 1 ? true : false;
                checkBox_JaldeVia_IsOpenDongQrCode2.Checked = Park_common.entity.otherPay.JaldeViaInfo.IsOpenDongQrCode == 1 ? true : false;
            }
            else
            {
                textBox_JaldeVia_IP.Text = Park_common.entity.otherPay.JaldeViaInfo.IPAddress;
                numeric_JaldeVia_Port.Value = Park_common.entity.otherPay.JaldeViaInfo.Port;
                textBox_JaldeVia_UserName.Text = Park_common.entity.otherPay.JaldeViaInfo.userName;
                textBox_JaldeVia_Password.Text = Park_common.entity.otherPay.JaldeViaInfo.password;
                textBox_JaldeVia_ParkId.Text = Park_common.entity.otherPay.JaldeViaInfo.parkId;
                textBox_JaldeVia_HttpUrl.Text = Park_common.entity.otherPay.JaldeViaInfo.HttpUrl;
                checkBox_JaldeViaImg.Checked = Park_common.entity.otherPay.JaldeViaInfo.ImgUrlChecked == 1 ? true : false;
                // ImgUrlByThird exists only in the unsuffixed set.
                checkBox_JaldeViaImgByThird.Checked = Park_common.entity.otherPay.JaldeViaInfo.ImgUrlByThird == 1 ? true : false;
                // The checkbox is made visible only when its flag is on; when off, its visibility
                // stays as designed.
                if (checkBox_JaldeViaImgByThird.Checked == true)
                {
                    checkBox_JaldeViaImgByThird.Visible = true;
                }
                checkBox_PASUpOtherData.Checked = Park_common.entity.otherPay.JaldeViaInfo.ParkNetPay_PASUpOtherData == 1 ? true : false;
                checkBox_PASUpMonthData.Checked = Park_common.entity.otherPay.JaldeViaInfo.ParkNetPay_PASUpMonthData == 1 ? true : false;
                checkBox_JaldeVia_IsOpenQrCode.Checked = Park_common.entity.otherPay.JaldeViaInfo.IsOpenQrCode == 1 ? true : false;
                checkBox_JaldeVia_IsOpenBarCode.Checked = Park_common.entity.otherPay.JaldeViaInfo.IsOpenBarCode == 1 ? true : false;
                checkBox_JaldeVia_IsOpenAutoPay.Checked = Park_common.entity.otherPay.JaldeViaInfo.IsOpenAutoPay == 1 ? true : false;
                checkBox_JaldeVia_IsOpenDongQrCode.Checked = Park_common.entity.otherPay.JaldeViaInfo.IsOpenDongQrCode == 1 ? true : false;
            }


            // Gate-check settings are filled for every server type. Comparing with 1 directly
            // gives the same result as the ternaries above: true only for 1.
            checkBox_JaldeVia_checkOpenGate.Checked = Park_common.entity.otherPay.JaldeViaInfo.checkOpenGate == 1;
            textBox_JaldeVia_HttpUrl_checkOpenGate.Text = Park_common.entity.otherPay.JaldeViaInfo.HttpUrl_checkOpenGate;

            

            // OSS storage settings are read from ParkConfig, not JaldeViaInfo, and are filled for
            // every server type.
            checkBox_JaldeVia_OssOpen.Checked = Park_common.config.ParkConfig.ParkNetPay_JaldeVia_OssOpen == 1;
            textBox_JaldeVia_Oss_endpoint.Text = Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_endpoint;
            textBox_JaldeVia_Oss_bucketName.Text = Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_bucketName;
            textBox_JaldeVia_Oss_accessKeyId.Text = Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_accessKeyId;
            textBox_JaldeVia_Oss_accessKeySecret.Text = Park_common.config.ParkConfig.ParkNetPay_JaldeVia_Oss_accessKeySecret;

            // With the NX ETC option on, the ETC1 image-upload checkbox, integrator id, key and
            // their two labels are hidden, and none of the six ETC open checkboxes is touched. The
            // ETC1 values below are still copied into the hidden controls.
            if (Park_common.config.ParkConfig.ParkNetPay_ETC1_NXOpen == 1)
            {
                label39.Visible = false;
                label43.Visible = false;
                checkBox_ETC1_UpImage.Visible = false;
                ETC1_integratorId.Visible = false;
                ETC1_Key.Visible = false;

                // Inside this branch the condition already holds, so this always ticks
                // checkBox_ETC1_NXOpen.
                checkBox_ETC1_NXOpen.Checked = Park_common.config.ParkConfig.ParkNetPay_ETC1_NXOpen == 1 ? true : false;
            }
            else
            {
                // NXOpen is not 1 in this branch, so each of these expressions evaluates to true
                // and the five controls are shown.
                label39.Visible = !(Park_common.config.ParkConfig.ParkNetPay_ETC1_NXOpen == 1);
                label43.Visible = !(Park_common.config.ParkConfig.ParkNetPay_ETC1_NXOpen == 1);
                checkBox_ETC1_UpImage.Visible = !(Park_common.config.ParkConfig.ParkNetPay_ETC1_NXOpen == 1);
                ETC1_integratorId.Visible = !(Park_common.config.ParkConfig.ParkNetPay_ETC1_NXOpen == 1);
                ETC1_Key.Visible = !(Park_common.config.ParkConfig.ParkNetPay_ETC1_NXOpen == 1);

                // Only the first ETC option whose flag is 1, checked in order 1 to 6, gets its box
                // ticked; later ones stay as designed even if their flags are also 1. Example:
                // with ETC2 and ETC4 both stored as 1, only checkBox_ETC2_Open is ticked.
                if (Park_common.config.ParkConfig.ParkNetPay_ETC1_Open == 1)
                {
                    // The condition already holds here, so the ternary always yields true; the
                    // same applies in the five branches below.
                    checkBox_ETC1_Open.Checked = Park_common.config.ParkConfig.ParkNetPay_ETC1_Open == 1 ? true : false;
                }
                else if (Park_common.config.ParkConfig.ParkNetPay_ETC2_Open == 1)
                {
                    checkBox_ETC2_Open.Checked = Park_common.config.ParkConfig.ParkNetPay_ETC2_Open == 1 ? true : false;
                }
                else if (Park_common.config.ParkConfig.ParkNetPay_ETC3_Open == 1)
                {
                    checkBox_ETC3_Open.Checked = Park_common.config.ParkConfig.ParkNetPay_ETC3_Open == 1 ? true : false;
                }
                else if (Park_common.config.ParkConfig.ParkNetPay_ETC4_Open == 1)
                {
                    checkBox_ETC4_Open.Checked = Park_common.config.ParkConfig.ParkNetPay_ETC4_Open == 1 ? true : false;
                }
                else if (Park_common.config.ParkConfig.ParkNetPay_ETC5_Open == 1)
                {
                    checkBox_ETC5_Open.Checked = Park_common.config.ParkConfig.ParkNetPay_ETC5_Open == 1 ? true : false;
                }
                else if (Park_common.config.ParkConfig.ParkNetPay_ETC6_Open == 1)
                {
                    checkBox_ETC6_Open.Checked = Park_common.config.ParkConfig.ParkNetPay_ETC6_Open == 1 ? true : false;
                }
            }


            // Connection fields for all six ETC options are copied unconditionally, whichever
            // option is enabled and whether or not NX mode hid some of them.
            ETC1_IPAddress.Text = Park_common.config.ParkConfig.ParkNetPay_ETC1_IPAddress;
            ETC1_ParkNumber.Text = Park_common.config.ParkConfig.ParkNetPay_ETC1_ParkNumber;
            ETC1_Key.Text = Park_common.config.ParkConfig.ParkNetPay_ETC1_Key;
            ETC1_integratorId.Text = Park_common.config.ParkConfig.ParkNetPay_ETC1_integratorId;
            checkBox_ETC1_UpImage.Checked = Park_common.config.ParkConfig.ParkNetPay_ETC1_UpImage == 1 ? true : false;

            // ETC2 needs only a URL and an app id.
            ETC2_HttpUrl.Text = Park_common.config.ParkConfig.ParkNetPay_ETC2_HttpUrl;
            ETC2_AppId.Text = Park_common.config.ParkConfig.ParkNetPay_ETC2_AppId;

            // ETC3 and ETC5 both take an app id, a sub-merchant number and a URL, each written to
            // its own controls.
            textBox_ETC3_AppId.Text = Park_common.config.ParkConfig.ParkNetPay_ETC3_AppId;
            textBox_ETC3_sub_merchant_no.Text = Park_common.config.ParkConfig.ParkNetPay_ETC3_sub_merchant_no;
            textBox_ETC3_HttpUrl.Text = Park_common.config.ParkConfig.ParkNetPay_ETC3_HttpUrl;

            // ETC4 takes an app id and a private key and has no URL field here.
            textBox_ETC4_AppId.Text = Park_common.config.ParkConfig.ParkNetPay_ETC4_AppId;
            textBox_ETC4_PrivateKey.Text = Park_common.config.ParkConfig.ParkNetPay_ETC4_PrivateKey;

            textBox_ETC5_httpUrl.Text = Park_common.config.ParkConfig.ParkNetPay_ETC5_httpUrl;
            textBox_ETC5_sub_merchant_no.Text = Park_common.config.ParkConfig.ParkNetPay_ETC5_sub_merchant_no;
            textBox_ETC5_appId.Text = Park_common.config.ParkConfig.ParkNetPay_ETC5_appId;

            // ETC6 logs in with a user name and password in addition to its URL and app id.
            textBox_ETC6_httpUrl.Text = Park_common.config.ParkConfig.ParkNetPay_ETC6_httpUrl;
            textBox_ETC6_userName.Text = Park_common.config.ParkConfig.ParkNetPay_ETC6_userName;
            textBox_ETC6_passWord.Text = Park_common.config.ParkConfig.ParkNetPay_ETC6_passWord;
            textBox_ETC6_appId.Text = Park_common.config.ParkConfig.ParkNetPay_ETC6_appId;
        }
    }
}
