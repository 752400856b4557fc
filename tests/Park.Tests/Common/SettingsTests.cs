using System.IO;
using Park_common.config;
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
            ini.IniWriteValue("Database", "DBPassWord", EncryptUtil.Encrypt("secret"));
            ini.IniWriteValue("Database", "SQLType", "2");
            ini.IniWriteValue("common", "skinType", "3");

            DatabaseConfig.Init(new IniFiles(path));

            Assert.Equal(2, DatabaseConfig.SQLType);
            Assert.Equal(3, DatabaseConfig.skinType);
            Assert.Equal("secret", DatabaseConfig.DBPassWord);
            Assert.Equal("Data Source=127.0.0.1;Initial Catalog=Park_DB;User ID=sa;Password=secret;Connect Timeout=5;", DatabaseConfig.DBConnectionUrl);
            File.Delete(path);
        }
    }
}
