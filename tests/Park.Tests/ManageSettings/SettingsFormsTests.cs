/*
 * Each test opens a settings form inside a SettingsWindow, which gives it a new database and its
 * own Config.ini. The test sets a few controls and presses save. It then reads the result back
 * from the ini file, from ParkConfig after a fresh Init, from the database, or from the message
 * boxes the save raised. Resetting a ParkConfig field before Init shows that the value came from
 * the file and not from memory.
 */
using System.Windows.Forms;
using Park_common.config;
using Park_common.entity.otherPay.bolian;
using Park_common.unit;
using Park_manage.park.led;
using Park_manage.park.netPay;
using Park_manage.park.parkSetting;
using Xunit;

namespace Park.Tests.ManageSettings
{
    public class SettingsFormsTests
    {
        [Fact]
        public void ParkSettingsAreSavedAndReadBackAndAnAreaIsAdded()
        {
            // The IsEncryption=0 line takes the place of the shipped line with that key in this
            // test's Config.ini.
            using (SettingsWindow w = new SettingsWindow("IsEncryption=0"))
            {
                w.Open(new Form_ParkSetting());
                w.Get<CheckBox>("checkBox_ParkFix_SpaceTo1").Checked = true;
                w.Get<TextBox>("textBox_ParkImgUrl").Text = "D:\\park\\img\\";
                // Dialog is used once: the area dialog that Btn_AreaAdd opens gets its name and
                // total and is saved through its own button.
                w.Dialog = dialog =>
                {
                    w.Get<TextBox>("parkName", dialog).Text = "地库A";
                    w.Get<NumericUpDown>("allTotalCount", dialog).Value = 120;
                    w.Click("btn_save", dialog);
                };
                w.Click("Btn2");
                w.Click("Btn_AreaAdd");
                w.Click("btn_save");

                Assert.Equal("1", w.Setting("ParkFix_SpaceTo1"));
                ParkConfig.ParkFix_SpaceTo1 = 0;
                ParkConfig.Init(new IniFiles(w.ConfigPath));
                Assert.Equal(1, ParkConfig.ParkFix_SpaceTo1);
                Assert.Equal("D:\\park\\img\\", ParkConfig.ParkImgUrl);
                Assert.Equal("120", DBHelper.ExecuteValue("select allTotalCount from Sys_Park_Area where parkName='地库A'"));
                // The save asks whether to close the window; SettingsWindow closes that box
                // without answering and keeps only its text.
                Assert.Contains("保存成功,是否退出此窗口？", w.Messages);
            }
        }

        [Fact]
        public void AnIntegrationSettingIsSavedAndReadBack()
        {
            using (SettingsWindow w = new SettingsWindow())
            {
                w.Open(new Form_ParkSetting2());
                w.Get<CheckBox>("checkBox_ParkServer_DingZhi_JieKou16_Open").Checked = true;
                w.Get<TextBox>("textBox_ParkServer_DingZhi_JieKou16_httpUrl").Text = "http://127.0.0.1:8016";
                w.Click("btn_save");

                ParkConfig.ParkServer_DingZhi_JieKou16_Open = 0;
                ParkConfig.Init(new IniFiles(w.ConfigPath));
                Assert.Equal(1, ParkConfig.ParkServer_DingZhi_JieKou16_Open);
                Assert.Equal("http://127.0.0.1:8016", ParkConfig.ParkServer_DingZhi_JieKou16_httpUrl);
            }
        }

        [Fact]
        public void AnOnlinePaymentSecretIsSavedEncrypted()
        {
            using (SettingsWindow w = new SettingsWindow())
            {
                w.Open(new Form_NetPay());
                w.Get<TextBox>("textBox_BLYun_UnionID").Text = "union-1";
                w.Get<TextBox>("textBox_BLYun_UnionSecret").Text = "union-secret";
                w.Click("btn_save");

                string saved = w.Setting("ParkNetPay_BLYun_UnionSecret");
                // The stored secret is the StrEnc output of the plain secret, and the plain text
                // appears nowhere in it.
                Assert.Equal(EncryDogUtil.SoftKey.StrEnc("union-secret", "SOFTKEY_ENCRYPTION_KEY_PLACEHOLDER"), saved);
                Assert.DoesNotContain("union-secret", saved);
                Assert.Equal("union-1", BoLianYunInfo.UnionID);
                // BoLianYunInfo holds the ID as typed, but the secret in its stored, encrypted
                // form.
                Assert.Equal(saved, BoLianYunInfo.UnionSecret);
            }
        }

        [Fact]
        public void TheSecondCloudRefusesAnotherServerAddressAndSavesNoConnection()
        {
            using (SettingsWindow w = new SettingsWindow())
            {
                w.Open(new Form_NetPay());
                w.Get<CheckBox>("checkBox_JaldeVia_IsOpen2").Checked = true;
                w.Get<TextBox>("textBox_JaldeVia_IP2").Text = "127.0.0.1";
                w.Click("btn_save");

                // An IP other than the cloud's own server is refused with a message, and neither
                // the address nor the pay type is written.
                Assert.Contains("这里只能填微泊云服务器IP！您所填的IP有误", w.Messages);
                Assert.Equal("", w.Setting("ParkNetPay_JaldeVia_IPAddress"));
                Assert.Equal("", w.Setting("ParkYunPayType_PAS"));
            }
        }

        [Fact]
        public void AnLedTextForALaneIsSavedAndTheLaneShowsIt()
        {
            using (SettingsWindow w = new SettingsWindow())
            {
                // Lane 7 is an entrance control with no LED settings yet; the form finds it
                // through the Tag on textBox_controlName.
                DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(id,cName,cNumber,cIOType,cCameraState) values(7,'东门入口',1,1,0)");
                w.Open(new Form_LED());
                w.Get<TextBox>("textBox_controlName").Tag = "7";
                w.Get<TextBox>("textBox_zdy_text1").Text = "欢迎光临";
                w.Click("Btn_Save_Led");

                Assert.Contains("自定义显示添加成功", w.Messages);
                // The save links the lane through ledId to a Sys_Park_Control_Led row, where the
                // custom first line is kept.
                string ledId = DBHelper.ExecuteValue("select ledId from Sys_Park_Control where id=7");
                Assert.Equal("欢迎光临", DBHelper.ExecuteValue("select text1 from Sys_Park_Control_Led where id=" + ledId));
            }
        }
    }
}
