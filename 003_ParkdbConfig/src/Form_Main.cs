/*
 * Fills its fields from DatabaseConfig on load and tests a connection built from the typed values,
 * or through SQLiteHelper for 免安装数据库. It writes the fields back to the [Database] and [common]
 * sections of Config.ini, with the password encrypted. After a save it re-reads the file through
 * DatabaseConfig.Init and hands the new connection string to DBHelper and SqlServerDBHelper.
 */
using Park_common.config;
using Park_common.logs;
using Park_common.unit;
using System;
using System.Data;
using System.Windows.Forms;

namespace Park_dbConfig
{
    /// <summary>
    /// 数据库管理: shows the [Database] and [common] settings of Config.ini that DatabaseConfig.Init reads,
    /// tests a connection with the values typed in, and saves them back (the password encrypted).
    /// </summary>
    public partial class Form_Main : Form
    {
        public static IniFiles ini = new IniFiles(Application.StartupPath + "\\Config.ini");

        public Form_Main()
        {
            InitializeComponent();
        }

        private void Form_Main_Load(object sender, EventArgs e)
        {
            textBox_DBHost.Text = DatabaseConfig.DBHost;
            textBox_DBName.Text = DatabaseConfig.DBName;
            // Only DBType "1" picks SQL Server authentication; any other value, empty included,
            // shows Windows authentication.
            comboBox_DBType.SelectedIndex = "1".Equals(DatabaseConfig.DBType) ? 1 : 0;
            textBox_DBUserName.Text = DatabaseConfig.DBUserName;
            textBox_DBPassWord.Text = DatabaseConfig.DBPassWord;
            // The combo index is the stored value less one: SQLType 2 shows index 1 and anything
            // else shows index 0. skinType below follows the same rule.
            comboBox_SQLType.SelectedIndex = DatabaseConfig.SQLType == 2 ? 1 : 0;
            textBox_DBOne.Text = DatabaseConfig.DBOne.ToString();
            comboBox_skinType.SelectedIndex = DatabaseConfig.skinType == 2 ? 1 : 0;
        }

        /// <summary>
        /// 连接字符串，与DatabaseConfig.Init相同：DBType为1用账号密码，否则用Windows身份验证
        /// </summary>
        private string GetConnectionUrl()
        {
            if (comboBox_DBType.SelectedIndex == 1)
            {
                // The password is used as typed, not trimmed like the other fields. Connect
                // Timeout=5 keeps a failed test from holding the form for long.
                return "Data Source=" + textBox_DBHost.Text.Trim() + ";Initial Catalog=" + textBox_DBName.Text.Trim() + ";User ID=" + textBox_DBUserName.Text.Trim() + ";Password=" + textBox_DBPassWord.Text + ";Connect Timeout=5;";
            }
            return "server=" + textBox_DBHost.Text.Trim() + ";database=" + textBox_DBName.Text.Trim() + ";integrated security=SSPI;Connect Timeout=5;";
        }

        private void btn_test_Click(object sender, EventArgs e)
        {
            label_msg.Text = "正在连接...";
            // Repaints the label before the query blocks the UI thread, so the waiting text is
            // seen.
            label_msg.Refresh();
            DataTable dt;
            if (comboBox_SQLType.SelectedIndex == 1)
            {
                // This branch ignores the host, name and account fields.
                dt = SQLiteHelper.ExecuteDataTable("select count(1) from Sys_Park_User");
            }
            else
            {
                dt = SqlServerDBHelper.ExecuteDataTable_Connection("select count(1) from Sys_Park_User", GetConnectionUrl());
            }
            // A null table is read as a failed connection.
            label_msg.Text = dt != null ? "数据库连接成功" : "数据库连接失败,请检查数据库配置是否配置正确或数据库服务是否已启动";
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            try
            {
                ini.IniWriteValue("Database", "DBHost", textBox_DBHost.Text.Trim());
                ini.IniWriteValue("Database", "DBName", textBox_DBName.Text.Trim());
                ini.IniWriteValue("Database", "DBType", comboBox_DBType.SelectedIndex == 1 ? "1" : "0");
                ini.IniWriteValue("Database", "DBUserName", textBox_DBUserName.Text.Trim());
                ini.IniWriteValue("Database", "DBPassWord", EncryptUtil.Encrypt(textBox_DBPassWord.Text));
                // The index plus one is saved: 免安装数据库 at index 1 is saved as "2", matching the
                // mapping used on load.
                ini.IniWriteValue("Database", "SQLType", (comboBox_SQLType.SelectedIndex + 1).ToString());
                ini.IniWriteValue("Database", "DBOne", textBox_DBOne.Text.Trim());
                ini.IniWriteValue("common", "skinType", (comboBox_skinType.SelectedIndex + 1).ToString());
                // Init reads back the values just written, so DBConnectionUrl reflects them before
                // it is copied into the helpers.
                DatabaseConfig.Init(ini);
                DBHelper.SQLType = DatabaseConfig.SQLType;
                DBHelper.connectionString = DatabaseConfig.DBConnectionUrl;
                SqlServerDBHelper.connectionString = DatabaseConfig.DBConnectionUrl;
                label_msg.Text = "保存成功,重新启动停车场程序后生效";
            }
            catch (Exception ex)
            {
                Log.Error("保存数据库配置异常：" + ex.Message);
                label_msg.Text = "保存失败：" + ex.Message;
            }
        }
    }
}
