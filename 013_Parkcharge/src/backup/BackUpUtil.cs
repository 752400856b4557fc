/*
 * Runs a once-a-day SQL Server backup on a background thread. BackUpDB starts a thread that calls
 * BakReductSql. That method builds a dated folder under the configured backup path and database
 * name, and skips the backup if that folder already has entries. Otherwise it prunes dated folders
 * older than the configured retention through ClearFile, then issues BACKUP DATABASE while
 * connected to master. Success is judged by the .bak file existing afterwards, and
 * QuartzBase.Backed then receives today's date string. Errors are logged through Log.Debug and
 * swallowed; the rar helper zips a single file with SharpZipLib and is not called from within this
 * class.
 */
using Park_middleWare;
using Park_common.config;
using Park_common.logs;
using Park_common.unit;
using Park_charge.ServiceReference1;
using System;
using System.Data.SqlClient;
using System.IO;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using System.Threading;
using Park_charge.Quartz;

namespace Park_charge.backup
{
    class BackUpUtil
    {
        /// <summary>
        /// 备份数据
        /// </summary>
        public static void BackUpDB()
        {
            //自动备份方法 每天备份一个
            ThreadStart ParameterizedThreadStart = delegate { BakReductSql(null); };
            Thread thread = new Thread(new ThreadStart(ParameterizedThreadStart));
            // As a background thread it does not keep the process alive, so a backup still running
            // when all foreground threads end is cut off.
            thread.IsBackground = true;
            thread.Start();
        }
        /// <summary>
        /// 清理过期备份文件
        /// </summary>
        /// <param name="strDir"></param>
        /// <param name="saveDay"></param>
        private static void ClearFile(string strDir, int saveDay)
        {
            try
            {
                // Creating a missing root means the scan below simply finds no subfolders instead
                // of throwing.
                if (!Directory.Exists(strDir))
                {
                    Directory.CreateDirectory(strDir);
                }
                DirectoryInfo d1 = new DirectoryInfo(strDir);
                DirectoryInfo[] dfs = d1.GetDirectories();
                if (dfs != null && dfs.Length > 0)
                {
                    for (int i = 0; i < dfs.Length; i++)
                    {
                        var name = dfs[i].Name;
                        DateTime dt = DateTime.Now;
                        // Only subfolders whose name parses as a date, like the yyyy-MM-dd folders
                        // BakReductSql creates, are pruned; a folder named "misc" is skipped.
                        if (!DateTime.TryParse(name, out dt))
                        {
                            continue;
                        }
                        FileInfo[] dlog = dfs[i].GetFiles();
                        if (dlog != null && dlog.Length > 0)
                        {
                            for (int i2 = 0; i2 < dlog.Length; i2++)
                            {
                                // Age is whole days (TimeSpan.Days truncates) from the folder
                                // date's midnight. With saveDay 7, a folder 7 days 10 hours old
                                // gives 7 and is kept, while one 8 days old is deleted. With
                                // saveDay 0, everything but today's folder goes.
                                if ((DateTime.Now - dt).Days > saveDay)
                                {
                                    Log.Debug("删除 " + dlog[i2].FullName);
                                    dlog[i2].Delete();
                                }
                            }
                        }
                        // Files are re-read after deletion, and the folder itself is removed only
                        // when it now holds no files and is past retention; Delete(true) also
                        // removes any subfolders.
                        dlog = dfs[i].GetFiles();
                        if (dlog != null && dlog.Length == 0)
                        {
                            if ((DateTime.Now - dt).Days > saveDay)
                            {
                                Log.Debug("删除 " + dfs[i].FullName);
                                dfs[i].Delete(true);
                            }
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                // Any failure stops the rest of the pruning and is only logged.
                Log.Debug("清空日志异常：" + e.Message);
            }
        }
        /// <summary>
        /// 备份数据库
        /// </summary>
        /// <param name="obj"></param>
        private static void BakReductSql(object obj)
        {
            //备份数据库
            try
            {
                SqlCommand objCommand = new SqlCommand();
                SqlConnection objConnection = new SqlConnection(Park_common.unit.DBHelper.connectionString);
                try
                {
                    //确定文件路径
                    string fileDir = @ParkConfig.BackUpPath + "\\" + ParkConfig.BackUpDBName + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + "\\";
                    // One backup per day: if today's folder exists and holds any entry, the day is
                    // treated as done and Backed is set without running a new backup.
                    if (!Directory.Exists(fileDir))
                    {
                        Directory.CreateDirectory(fileDir);
                    }
                    else
                    {
                        var fs = Directory.GetFileSystemEntries(fileDir);
                        if (fs != null && fs.Length > 0)
                        {
                            QuartzBase.Backed = DateTime.Now.ToString("yyyy-MM-dd");
                            return;
                        }
                    }
                    //清理过期备份文件
                    int saveday = 0;
                    // A BackUpDay value that fails to parse leaves saveday at 0, which makes
                    // ClearFile remove every dated folder before today.
                    int.TryParse(ParkConfig.BackUpDay, out saveday);
                    // Pruning runs before the new backup and only on days when a backup is
                    // actually attempted.
                    ClearFile(ParkConfig.BackUpPath + "\\" + ParkConfig.BackUpDBName + "\\", saveday);
                    //创建备份名称（备份文件名称加入时间）
                    string Name = DateTime.Now.ToString("yyyyMMddHHmmss");
                    // The file is named with the database name plus a timestamp to the second,
                    // e.g. Name_yyyyMMddHHmmss.bak inside today's folder.
                    string Path = fileDir + ParkConfig.BackUpDBName + "_" + Name + ".bak";


                    // BACKUP DATABASE accepts variables for both the database name and the disk
                    // path, so neither value is spliced into the SQL text.
                    string sqlBak = "backup database @dbName to disk=@path";
                    Log.Debug("正在备份数据库---开始连接");
                    objConnection.Open();
                    if (objConnection != null && objConnection.State == System.Data.ConnectionState.Open)
                    {
                        Log.Debug("正在备份数据库---连接成功");
                        objConnection.ChangeDatabase("master");
                        objCommand.Connection = objConnection;
                        objCommand.CommandType = System.Data.CommandType.Text;
                        // A timeout of 0 lets a long backup run without the command being aborted.
                        objCommand.CommandTimeout = 0;
                        objCommand.CommandText = sqlBak;
                        objCommand.Parameters.AddWithValue("@dbName", (object)ParkConfig.BackUpDBName ?? DBNull.Value);
                        objCommand.Parameters.AddWithValue("@path", Path);
                        try
                        {
                            // The path is written by the SQL Server service, so the existence
                            // check below only succeeds when the same path is also visible to this
                            // process.
                            objCommand.ExecuteNonQuery();
                        }
                        catch (Exception ex)
                        {
                            Log.Debug("备份数据库异常：" + ex.Message);
                        }
                        finally
                        {
                            // The connection is released whether or not the backup threw, before
                            // the file check runs.
                            objCommand.Dispose();
                            objConnection.Close();
                            objConnection.Dispose();
                        };
                        //判断文件是否存在，用来检查是否备份成功
                        if (System.IO.File.Exists(Path))
                        {
                            Log.Debug("备份数据库成功！" + Path);
                            QuartzBase.Backed = DateTime.Now.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            Log.Debug("备份数据库失败！" + Path);
                        }
                    }
                    else
                    {
                        Log.Debug("连接数据库失败!");
                    }
                }
                catch (SqlException SqlExc)
                {
                    Log.Debug("对数据库操作失败，原因：" + SqlExc.Message);
                }
                catch (Exception Exc)
                {
                    Log.Debug("对不起，操作失败，可能原因：" + Exc.Message);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 备份的bak文件压缩为rar格式
        /// </summary>
        /// <param name="path">文件位置</param>
        /// <param name="rarPath">rar文件位置</param>
        /// <returns></returns>
        private static bool rar(string path, string rarPath)
        {
            try
            {
                FileStream fileStream = File.OpenRead(path);
                using (ZipOutputStream zipOutputStream =
                new ZipOutputStream(File.Create(rarPath)))
                {
                    // Level 5 sits mid-way on SharpZipLib's 0–9 compression scale.
                    zipOutputStream.SetLevel(5);
                    byte[] buffer = new byte[4096];
                    var entry = new ZipEntry(System.IO.Path.GetFileName(path));
                    entry.DateTime = DateTime.Now;
                    zipOutputStream.PutNextEntry(entry);
                    int byteCount;
                    do
                    {
                        byteCount = fileStream.Read(buffer, 0, buffer.Length);
                        // The final read returns 0, and writing zero bytes is harmless before the
                        // loop exits.
                        zipOutputStream.Write(buffer, 0, byteCount);
                    }
                    while (byteCount > 0);
                    zipOutputStream.CloseEntry();
                }
                // True only if the archive exists after the zip stream is disposed; any exception
                // falls through to return false.
                if (File.Exists(rarPath))
                {
                    fileStream.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }
    }
}
