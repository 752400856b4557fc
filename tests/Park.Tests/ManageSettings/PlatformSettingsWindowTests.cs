using System;
using System.Windows.Forms;
using Park_common.config;
using Park_common.unit;
using Park_manage.park.parkSetting;
using Xunit;

namespace Park.Tests.ManageSettings
{
    public class PlatformSettingsWindowTests
    {
        [Fact]
        public void ASaveKeepsTheOpenTimesAndTheWindowOpensAgainAfterARestart()
        {
            using (SettingsWindow w = new SettingsWindow())
            {
                // the interface-49 times sit on a page that is never shown
                w.Open(new Form_ParkSetting2());
                w.Click("btn_save");
                Assert.Equal("00:01:00", w.Setting("ParkServer_DingZhi_JieKou49_beginTime"));
                Assert.Equal("23:59:00", w.Setting("ParkServer_DingZhi_JieKou49_endTime"));

                // a restart: the settings the program starts with, then those of the saved Config.ini
                typeof(ParkConfig).TypeInitializer.Invoke(null, null);
                ParkConfig.Init(new IniFiles(w.ConfigPath));
                // opened as the main window's menu opens it
                using (Form_ParkSetting2 reopened = new Form_ParkSetting2())
                {
                    TimeSpan begin = TimeSpan.Zero, end = TimeSpan.Zero;
                    reopened.Shown += (s, e) =>
                    {
                        begin = w.Get<DateTimePicker>("dtp_ParkServer_DingZhi_JieKou49_beginTime", reopened).Value.TimeOfDay;
                        end = w.Get<DateTimePicker>("dtp_ParkServer_DingZhi_JieKou49_endTime", reopened).Value.TimeOfDay;
                        reopened.Close();
                    };
                    reopened.ShowDialog();
                    Assert.Equal(new TimeSpan(0, 1, 0), begin);
                    Assert.Equal(new TimeSpan(23, 59, 0), end);
                }
            }
        }
    }
}
