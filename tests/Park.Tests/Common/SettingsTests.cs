/*
 * Writes INI files through IniFiles and checks the static config classes read them back.
 * DatabaseConfig.Init reads the Database and common sections, and ParkConfig.Init reads the
 * ParkConfig section. One ParkConfig property is read and written straight through Config.ini in
 * the application's base folder. The config values are static, so what one test loads stays
 * visible to later tests.
 */
using System.IO;
using System;
using Park_common.config;
using Park_common.entity.otherPay.jtcyun;
using Park_common.unit;
using Xunit;

namespace Park.Tests.Common
{
    public class SettingsTests
    {
        [Fact]
        public void DatabaseConfigReadsTheDatabaseSectionWrittenByIniWriteValue()
        {
            string path = Path.Combine(Path.GetTempPath(), "park_settings_" + Path.GetRandomFileName() + ".ini");
            IniFiles ini = new IniFiles(path);
            ini.IniWriteValue("Database", "DBHost", "127.0.0.1");
            ini.IniWriteValue("Database", "DBName", "Park_DB");
            ini.IniWriteValue("Database", "DBType", "1");
            ini.IniWriteValue("Database", "DBUserName", "sa");
            // The password is stored encrypted, and DatabaseConfig must hand it back decrypted.
            ini.IniWriteValue("Database", "DBPassWord", EncryptUtil.Encrypt("secret"));
            ini.IniWriteValue("Database", "SQLType", "2");
            ini.IniWriteValue("common", "skinType", "3");

            // A second IniFiles on the same path reads what the first one wrote.
            DatabaseConfig.Init(new IniFiles(path));

            Assert.Equal(2, DatabaseConfig.SQLType);
            Assert.Equal(3, DatabaseConfig.skinType);
            Assert.Equal("secret", DatabaseConfig.DBPassWord);
            // The connection string is built from host, database, user and the decrypted password,
            // with a 5-second timeout.
            Assert.Equal("Data Source=127.0.0.1;Initial Catalog=Park_DB;User ID=sa;Password=secret;Connect Timeout=5;", DatabaseConfig.DBConnectionUrl);
            File.Delete(path);
        }

        [Fact]
        public void ParkConfigInitReadsTheParkConfigSectionAndKeepsDefaultsOfMissingKeys()
        {
            string path = Path.Combine(Path.GetTempPath(), "park_settings_" + Path.GetRandomFileName() + ".ini");
            IniFiles ini = new IniFiles(path);
            ini.IniWriteValue("ParkConfig", "ParkFullOpen", "1");
            ini.IniWriteValue("ParkConfig", "parkName", "一号停车场");
            ini.IniWriteValue("ParkConfig", "ParkFix_noexist_OutMoney", "abc");
            ini.IniWriteValue("ParkConfig", "ParkNetPay_JTCYun_Pwd", "jtc-secret");
            // Setting 5 first lets the test show that the unparsable "abc" keeps the previous
            // value instead of zeroing it.
            ParkConfig.ParkFix_noexist_OutMoney = 5m;

            ParkConfig.Init(new IniFiles(path));

            Assert.Equal(1, ParkConfig.ParkFullOpen);
            Assert.Equal("一号停车场", ParkConfig.parkName);
            Assert.Equal(5m, ParkConfig.ParkFix_noexist_OutMoney);
            // No visitor begin time was written, so the default stays.
            Assert.Equal("09:30:00", ParkConfig.Park_Visitor_BeginTime);
            // Init also copies the JTCYun password key into JTCYunInfo.
            Assert.Equal("jtc-secret", JTCYunInfo.password);
            File.Delete(path);
        }

        [Fact]
        public void SettingsSavedToConfigIniByTheNetPayFormReadBackThroughParkConfig()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini");
            // Remembers whether Config.ini was already there, so only a file this test created is
            // deleted.
            bool existed = File.Exists(path);
            new IniFiles(path).IniWriteValue("ParkConfig", "ParkNetPay_JaldeVia_Oss_bucketName", "park-images");

            // No Init runs here, so the property getter itself must pick up the value just written
            // to Config.ini.
            Assert.Equal("park-images", ParkConfig.ParkNetPay_JaldeVia_Oss_bucketName);
            ParkConfig.ParkNetPay_JaldeVia_OssOpen = 1;
            // A value set through the property reads back unchanged through the same property.
            Assert.Equal(1, ParkConfig.ParkNetPay_JaldeVia_OssOpen);
            if (!existed)
            {
                File.Delete(path);
            }
        }
    }
}
