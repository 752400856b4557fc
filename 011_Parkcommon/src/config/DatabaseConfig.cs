/*
 * Reads database and display settings from an ini file into static properties that other code
 * reads once Init has run. Init takes the Database section values, decrypts the stored password,
 * builds a connection string and parses the numeric options with zero as the fallback. Any
 * exception is logged, and the properties assigned before it keep their values.
 */
using Park_common.logs;
using Park_common.unit;
using System;
namespace Park_common.config
{
    public class DatabaseConfig
    {
        //数据库IP
        public static string DBHost { set; get; }
        //数据库名称
        public static string DBName { set; get; }
        //连接数据的用户名
        public static string DBUserName { set; get; }
        //连接数据的密码
        public static string DBPassWord { set; get; }
        public static string DBType { set; get; }
        public static string DBConnectionUrl { set; get; }

        public static int skinType
        {
            set; get;
        }
        public static int DBOne { set; get; }

        //1 sql 2 orcal
        public static int SQLType { set; get; }

        public static void Init(IniFiles ini)
        {
            try
            {
                DBHost = ini.IniReadValue("Database", "DBHost");
                DBName = ini.IniReadValue("Database", "DBName");
                DBType = ini.IniReadValue("Database", "DBType");
                DBUserName = ini.IniReadValue("Database", "DBUserName");
                DBPassWord = ini.IniReadValue("Database", "DBPassWord");
                // The ini value is decrypted before use, because the connection string needs the
                // plain password.
                DBPassWord = EncryptUtil.Decrypt(DBPassWord);
                // DBType "1" gives a SQL login string with user and password. Any other value,
                // including an empty one, uses Windows integrated security. Both strings cap the
                // connection attempt at 5 seconds.
                if ("1".Equals(DBType))
                {
                    DBConnectionUrl = "Data Source=" + DBHost + ";Initial Catalog=" + DBName + ";User ID=" + DBUserName + ";Password=" + DBPassWord + ";Connect Timeout=5;";
                }
                else
                {
                    DBConnectionUrl = "server=" + DBHost + ";database=" + DBName + ";integrated security=SSPI;Connect Timeout=5;";
                }
                string skinTypeStr = ini.IniReadValue("common", "skinType");
               
                int stype = 0;
                // TryParse leaves 0 on failure, so a missing or non-numeric skinType becomes 0.
                int.TryParse(skinTypeStr, out stype);
                skinType = stype;

                string dbOneStr = ini.IniReadValue("Database", "DBOne");

                int dbOneNum = 0;
                int.TryParse(dbOneStr, out dbOneNum);
                DBOne = dbOneNum;

                int sqlTypebIntNum = 0;
                int.TryParse(ini.IniReadValue("Database", "SQLType"), out sqlTypebIntNum);
                // A missing or non-numeric SQLType parses to 0 and is raised to 1. For example, ""
                // gives 1 and "2" stays 2.
                if (sqlTypebIntNum == 0)
                {
                    sqlTypebIntNum = 1;
                }
                SQLType = sqlTypebIntNum;
            }
            catch (Exception e)
            {
                Log.Error("初始化异常：" + e.Message);
            }
        }
    }
}
