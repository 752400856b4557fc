using System;
using System.IO;
using System.Windows.Forms;
using Park.Tests.ChargeStart;
using Park.Tests.Database;
using Park.Tests.ManageSettings;
using Park_charge;
using Park_common.config;
using Park_common.unit;
using Xunit;

namespace Park.Tests.ChargeCityInfo
{
    /// <summary>
    /// Interface 51's park address at the booth's start: with none set, Form_Main's Load stores the province and city
    /// of the commonest plate prefix (CityUtil on the shipped CityInfo.json beside the executable, here the test
    /// runner's folder) in Sys_Park_Common 50002. The licence check refuses (redflag=1, no dongle), so the start stops
    /// at its warning after the address instead of connecting cameras and starting its jobs.
    /// </summary>
    public class ChargeCityInfoTests
    {
        [Fact]
        public void WithNoParkAddressTheStartStoresTheProvinceAndCityOfTheCommonestPlatePrefix()
        {
            string cities = Path.Combine(Application.StartupPath, "CityInfo.json");
            string flags = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini");
            bool existed = File.Exists(flags);
            File.Copy(Path.Combine(SchemaDatabase.Root, "013_Parkcharge", "CityInfo.json"), cities, true);
            ParkConfig.redFlag = 1;
            try
            {
                using (SettingsWindow start = new SettingsWindow("ParkServer_DingZhi_JieKou51_Open=1"))
                {
                    DBHelper.ExecuteNonQuery("insert into Sys_Park_Plate(plateNumber) values('粤B12345'),('京A12345'),('粤B23456'),('粤B34567')");
                    start.Dialog = f => f.Close(); // 系统注册, after the no-dongle warning
                    start.Open(new Form_Main(ChargeStartTests.Admin()));
                    Assert.Equal("广东&深圳", DBHelper.ExecuteValue("select cValue from Sys_Park_Common where cType=50000 and id=50002"));
                }
            }
            finally
            {
                File.Delete(cities);
                if (existed)
                {
                    ParkConfig.redFlag = 0;
                }
                else
                {
                    File.Delete(flags);
                }
            }
        }
    }
}
