/*
 * Drives the database settings window Form_Main on a test INI file. Open points the static
 * Form_Main.ini at the file and runs DatabaseConfig.Init before creating the form, because the
 * form's controls show the loaded values. Get reads private control fields by reflection. The
 * tests set those controls, click buttons with PerformClick, and then read the INI file or the
 * message label back.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Park_common.config;
using Park_common.unit;
using Park_dbConfig;
using Xunit;

namespace Park.Tests.DbConfig
{
    public class DbConfigFormTests
    {
        private static T Get<T>(Form form, string name)
        {
            // A renamed control makes GetField return null, so the test fails at this call.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static Form_Main Open(string ini)
        {
            Form_Main.ini = new IniFiles(ini);
            DatabaseConfig.Init(Form_Main.ini);
            Form_Main form = new Form_Main();
            // Show raises the form's Load event, so the form's load-time code runs before the
            // controls are read.
            form.Show();
            return form;
        }

        [Fact]
        public void SavedSettingsAreReadBackByDatabaseConfigInit()
        {
            string path = Path.Combine(Path.GetTempPath(), "dbconfig_" + Path.GetRandomFileName() + ".ini");
            File.WriteAllText(path, "[Database]\r\nDBHost=.\\haosql\r\nDBName=Park_DB\r\nSQLType=2\r\n[common]\r\nskinType=1\r\n");
            using (Form_Main form = Open(path))
            {
                Assert.Equal(".\\haosql", Get<TextBox>(form, "textBox_DBHost").Text);
                // The combo index is SQLType minus one: SQLType 2 shows as index 1. Index 0 is
                // saved back as SQLType 1, and skin index 1 as skinType 2.
                Assert.Equal(1, Get<ComboBox>(form, "comboBox_SQLType").SelectedIndex);
                Get<TextBox>(form, "textBox_DBHost").Text = "10.0.0.5,1433";
                Get<ComboBox>(form, "comboBox_DBType").SelectedIndex = 1;
                Get<TextBox>(form, "textBox_DBUserName").Text = "sa";
                Get<TextBox>(form, "textBox_DBPassWord").Text = "p@ss";
                Get<ComboBox>(form, "comboBox_SQLType").SelectedIndex = 0;
                Get<TextBox>(form, "textBox_DBOne").Text = "1";
                Get<ComboBox>(form, "comboBox_skinType").SelectedIndex = 1;
                Get<Button>(form, "btn_save").PerformClick();
            }
            IniFiles ini = new IniFiles(path);
            // The saved password is not stored as the text that was typed.
            Assert.NotEqual("p@ss", ini.IniReadValue("Database", "DBPassWord"));
            // Init decrypts the stored password back to the typed text.
            DatabaseConfig.Init(ini);
            Assert.Equal("10.0.0.5,1433", DatabaseConfig.DBHost);
            Assert.Equal("Park_DB", DatabaseConfig.DBName);
            Assert.Equal("p@ss", DatabaseConfig.DBPassWord);
            Assert.Equal(1, DatabaseConfig.SQLType);
            Assert.Equal(1, DatabaseConfig.DBOne);
            Assert.Equal(2, DatabaseConfig.skinType);
            // Init also sets SqlServerDBHelper.connectionString from the saved values.
            Assert.Equal("Data Source=10.0.0.5,1433;Initial Catalog=Park_DB;User ID=sa;Password=p@ss;Connect Timeout=5;", SqlServerDBHelper.connectionString);
            File.Delete(path);
        }

        [Fact]
        public void TestSucceedsOnTheSQLiteFileAndFailsOnAnUnreachableServer()
        {
            string path = Path.Combine(Path.GetTempPath(), "dbconfig_" + Path.GetRandomFileName() + ".ini");
            string db = Path.Combine(Path.GetTempPath(), "dbconfig_" + Path.GetRandomFileName() + ".db");
            // The SQLite source is static and shared, so it is saved here and restored in finally.
            string oldSource = SQLiteHelper.DataSource;
            SQLiteHelper.DataSource = db;
            // Creates the file with one table before the form tests it.
            SQLiteHelper.ExecuteNonQuery("create table Sys_Park_User(id integer)");
            // Port 1 on the local host is where the SQL Server attempt is expected to find nothing
            // listening.
            File.WriteAllText(path, "[Database]\r\nDBHost=127.0.0.1,1\r\nDBName=Park_DB\r\nDBType=1\r\nDBUserName=sa\r\nSQLType=2\r\n");
            try
            {
                using (Form_Main form = Open(path))
                {
                    Get<Button>(form, "btn_test").PerformClick();
                    Assert.Equal("数据库连接成功", Get<Label>(form, "label_msg").Text);
                    Get<ComboBox>(form, "comboBox_SQLType").SelectedIndex = 0;
                    Get<Button>(form, "btn_test").PerformClick();
                    Assert.StartsWith("数据库连接失败", Get<Label>(form, "label_msg").Text);
                }
            }
            finally
            {
                SQLiteHelper.DataSource = oldSource;
                File.Delete(path);
            }
        }
    }
}
