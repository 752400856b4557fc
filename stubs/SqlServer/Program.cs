// Stand-in for Microsoft SQL Server (the database server of [Database] SQLType=1): started by run.sh when Config.ini
// selects SQL Server on this machine. It listens on 127.0.0.1 at the port of DBHost (1433 when none is given) and
// serves the database beside the executables (SQLite_Park_DB.db) to the login that Config.ini names.
using System;
using System.Threading;
using Park_common.config;
using Park_common.unit;

namespace SqlServer
{
    internal static class Program
    {
        private static void Main()
        {
            IniFiles ini = new IniFiles(AppDomain.CurrentDomain.BaseDirectory + "Config.ini");
            DatabaseConfig.Init(ini);
            string[] host = (DatabaseConfig.DBHost ?? "").Split(',');
            int port = host.Length > 1 ? int.Parse(host[1].Trim()) : 1433;
            new TdsServer(ini, port).Start();
            Console.WriteLine("SQL Server stand-in: 127.0.0.1," + port + " -> " + SQLiteHelper.DataSource);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
