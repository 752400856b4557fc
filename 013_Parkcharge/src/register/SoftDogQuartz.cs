/*
 * Runs as a Quartz job at the top of every hour. It first checks licence expiry and kills the
 * process once expiry has passed. It then clears old image, log and video folders, purges and
 * backs up the SQLite database, and removes ended visitor rows. Start registers the job and its
 * trigger. Execute reads and writes static state on Form_Main (the key object, KeyPath,
 * createDBTime and IsWarning) and reads ParkConfig settings. Some steps also need the hour to
 * divide by 4 or 5, so they run only a few times a day.
 */
using Park_middleWare;
using Park_charge.logs;
using Park_common.config;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Quartz;
using Quartz.Impl;
using EncryDogUtil;
using Park_charge.Quartz;
using System.Data;
using Park_common.unit;
using Park_charge_dao.plate.visitor;

namespace Park_charge.register
{
    public class SoftDogQuartz : IJob
    {
        /// <summary>
        /// A failure after the licence check is logged, and a throw in one step skips all later
        /// steps for this hour.
        /// </summary>
        public void Execute(IJobExecutionContext context)
        {
            // While this is still false, during the licence checks, an exception ends the run with
            // no log entry.
            bool cleaning = false;
            try
            {
                //定制版本不用过期测试
                bool skipExpiryCheck = ParkConfig.ParkServer_DingZhi_XingJiangOpen == 1 || ParkConfig.ParkServer_DingZhi_DorveVanOpen == 1;

                // This refreshes Form_Main.KeyPath by ref each run. The red-flag branch below
                // reads it. The custom windows skip the check and never set Form_Main.ytsoftkey,
                // so the clean-up below still runs for them.
                int ret = skipExpiryCheck ? 0 : Form_Main.ytsoftkey.FindPort(0, ref Form_Main.KeyPath);

                // softFlag wins: when it is 1, the red-flag check is not reached even if redFlag
                // is also 1.
                if (!skipExpiryCheck && ParkConfig.softFlag == 1)
                {
                    #region 过期测试
                    // createDBTime is read as the expiry moment. A value that does not parse
                    // throws here, before cleaning is set, so the run ends silently.
                    DateTime dt = DateTime.Parse(Form_Main.createDBTime);
                    // Once IsWarning is true the seven-day reminder is skipped, so it appears only
                    // once while the flag stays set.
                    if (!Form_Main.IsWarning)
                    {
                        // TimeSpan.Days truncates toward zero. With 7.9 days left it gives 7 and
                        // shows the reminder; with 8.1 it gives 8 and shows nothing.
                        if ((dt - DateTime.Now).Days <= 7)
                        {
                            //剩余天数
                            int leftDay = (dt - DateTime.Now).Days;
                            Form_Main.IsWarning = true;
                            MessageBox.Show(@"系统有效期只剩" + leftDay + @"天了,请及时联系供应商续期！！！", @"系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                    if (dt < DateTime.Now)
                    {
                        MessageBox.Show(ParkConfig.OverTimeMessage, @"系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // After the kill no clean-up step runs, so an expired licence also stops
                        // the clearing.
                        Process.GetCurrentProcess().Kill();
                    }
                    #endregion
                }
                else if (!skipExpiryCheck && ParkConfig.redFlag == 1)
                {
                    #region 红字版过期测试
                    // Reads a number from the key located by FindPort and validates it. A reply
                    // containing "成功" counts as success; any other reply is shown and ends the
                    // process.
                    string string_X = EncryDog.YReadNumber(Form_Main.KeyPath, Form_Main.ytsoftkey);
                    string strret = EncryDog.CheckVaild2(string_X, Form_Main.KeyPath, Form_Main.ytsoftkey);
                    if (!strret.Contains(@"成功"))
                    {
                        // This one failure text is replaced by the configured expiry message; any
                        // other failure text is shown exactly as it came back.
                        if (@"已过有效期请找供应商延期".Equals(strret))
                        {
                            MessageBox.Show(ParkConfig.OverTimeMessage, @"系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            MessageBox.Show(strret, @"系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        Process.GetCurrentProcess().Kill();
                    }
                    else
                    {
                        if (!Form_Main.IsWarning)
                        {
                            try
                            {
                                // A success reply should carry the expiry time as its second
                                // comma-separated field; without one, no reminder is shown.
                                // Exceptions here are swallowed so the clean-up still runs.
                                var sret = strret.Split(',');
                                if (sret.Length > 1)
                                {
                                    DateTime dtNow;
                                    var sDt = sret[1];
                                    DateTime.TryParse(sDt, out dtNow);

                                    // Same truncated day count as the softFlag branch.
                                    if ((dtNow - DateTime.Now).Days <= 7)
                                    {
                                        //剩余天数
                                        int leftDay = (dtNow - DateTime.Now).Days;
                                        Form_Main.IsWarning = true;
                                        MessageBox.Show(@"系统有效期只剩" + leftDay + @"天了,请及时联系供应商续期！！！", @"系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }
                    }
                    #endregion
                }

                cleaning = true;
                string dir = "";
                //删除图片文件夹
                if (ParkConfig.ParkImgDay > 0)
                {
                    // Reached only when ParkImgDay is positive, so zero or less turns image
                    // clean-up off.
                    dir = ParkConfig.ParkImgUrl;
                    if (Directory.Exists(dir))
                    {
                        DirectoryInfo di = new DirectoryInfo(dir);
                        foreach (var item in di.GetDirectories())
                        {
                            //其他车辆图片：yyyyMMdd/TempImage  --
                            //台账照片：  台账照片/XXX.jpg
                            if (item.Name.Equals("台账照片"))
                                continue;

                            // TempImage holds one subfolder per day; these are aged against a
                            // fixed 7 days, not against ParkImgDay.
                            if (item.Name.Equals("TempImage"))
                            {
                                //人脸及月租照片
                                foreach (var itemSon in item.GetDirectories())
                                {
                                    int day = 0;
                                    // Only names that are all digits once dashes are removed count
                                    // as dates; any other subfolder is kept.
                                    bool hasDate = int.TryParse(itemSon.Name.Replace("-", ""), out day);
                                    if (hasDate)
                                    {
                                        DateTime dtOld;
                                        DateTime.TryParse(itemSon.Name, out dtOld);
                                        var dbDay = (DateTime.Now - dtOld).TotalDays;
                                        if (dbDay > 7)
                                        {
                                            RunLog.Save(@"删除图片文件夹 " + itemSon.FullName);
                                            itemSon.Delete(true);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                //其他车辆图片：yyyyMMdd/TempImage  --
                                DateTime dtOld;
                                string str = item.Name;

                                int day = 0;
                                // Only all-digit top-level names are aged; every other folder is
                                // kept.
                                bool hasDate = int.TryParse(str, out day);
                                if (hasDate)
                                {
                                    if (!str.Contains("-"))
                                    {
                                        // Turns an eight-digit yyyyMMdd name into yyyy-MM-dd so
                                        // TryParse can read it. A numeric name shorter than eight
                                        // characters makes Substring throw, and the outer catch
                                        // then ends the run.
                                        str = str.Substring(0, 4) + "-" + str.Substring(4, 2) + "-" + str.Substring(6, 2);
                                    }
                                    DateTime.TryParse(str, out dtOld);
                                    var dbDay = (DateTime.Now - dtOld).TotalDays;
                                    // The whole folder and its contents go once its age, counting
                                    // fractions of a day, exceeds ParkImgDay.
                                    if (dbDay > ParkConfig.ParkImgDay)
                                    {
                                        RunLog.Save(@"删除图片文件夹 " + item.FullName);
                                        item.Delete(true);
                                    }
                                }
                            }
                        }
                    }
                }
                //删除日志文件夹
                dir = System.Windows.Forms.Application.StartupPath + @"\Logs";
                if (Directory.Exists(dir))
                {
                    DirectoryInfo di = new DirectoryInfo(dir);
                    // Log folders are two levels deep: each subfolder of Logs holds dated folders,
                    // and only those dated folders are aged, against 15 days.
                    foreach (var item in di.GetDirectories())
                    {
                        foreach (var itemSon in item.GetDirectories())
                        {
                            int day = 0;
                            bool hasDate = int.TryParse(itemSon.Name.Replace("-", ""), out day);
                            if (hasDate)
                            {
                                DateTime dtOld;
                                DateTime.TryParse(itemSon.Name, out dtOld);
                                var dbDay = (DateTime.Now - dtOld).TotalDays;
                                if (dbDay > 15)
                                {
                                    RunLog.Save(@"删除日志文件夹 " + itemSon.FullName);
                                    itemSon.Delete(true);
                                }
                            }
                        }
                    }
                }
                //删除录像文件
                dir = ParkConfig.ParkCameraVideoDir;
                // Needs per-plate video on, a positive retention and an existing folder. The hour
                // test limits this to the runs at 0, 5, 10, 15 and 20 o'clock.
                if (ParkConfig.ParkCameraVideoByPlate == 1 && ParkConfig.ParkCameraVideoDay > 0 && Directory.Exists(dir)
                    && DateTime.Now.Hour % 5 == 0)
                {
                    //服务器录像最好删下
                    DirectoryInfo di = new DirectoryInfo(dir);
                    foreach (var JPG in di.GetDirectories())
                    {
                        DateTime dtOld;
                        // Folder names that do not parse as dates are left alone.
                        if (!DateTime.TryParse(JPG.Name, out dtOld))
                        {
                            continue;
                        }
                        var dbDay = (DateTime.Now - dtOld).TotalDays;
                        if (dbDay > ParkConfig.ParkCameraVideoDay)
                        {
                            RunLog.Save(@"删除录像文件夹 " + JPG.FullName);
                            JPG.Delete(true);
                        }
                    }
                }

                // Works on the SQLite file and runs only when SQLType is 2; with the hourly
                // trigger that means the runs at 0, 4, 8, 12, 16 and 20 o'clock.
                if (DBHelper.SQLType == 2 && DateTime.Now.Hour % 4 == 0)
                {
                    #region 删除历史的SQLite数据

                    var dbtime = DateTime.Now;
                    dbtime = dbtime.AddMonths(-1);
                    // The cutoff is formatted as yyyy-MM-dd HH:mm:ss and inlined into the SQL;
                    // rows with a time at or before it are deleted.
                    var dataTime = dbtime.ToString(@"yyyy-MM-dd HH:mm:ss");

                    //删除车辆出入场记录信息1个月前的
                    DBHelper.ExecuteNonQuery(@"DELETE FROM Sys_Park_InOutRecords where passTime<='" + dataTime + @"'");

                    //删除车辆出场记录信息1个月前的
                    DBHelper.ExecuteNonQuery(@"DELETE FROM Sys_Park_OutParkRecords where outParkTime<='" + dataTime + @"'");
                     
                    #endregion

                    #region 备份数据库
                    string dbSqlLitePath = System.Windows.Forms.Application.StartupPath + @"\SQLite_Park_DB.db";
                    string SqlLitePath = @"";
                    // Backups go into one folder per day, and each file name carries the time to
                    // the second, so the six daily runs write separate files.
                    string dirSql = System.Windows.Forms.Application.StartupPath + @"\SQLServer\SQLite\" + DateTime.Now.ToString("yyyyMMdd");
                    //备份路径
                    SqlLitePath = dirSql + @"\SQLite_Park_DB_" + DateTime.Now.ToString(@"yyyyMMddHHmmss") + ".db";
                    try
                    {
                        if (!Directory.Exists(dirSql))
                        {
                            Directory.CreateDirectory(dirSql);
                        }

                        //备份数据库文件
                        File.Copy(dbSqlLitePath, SqlLitePath);
                        RunLog.Save("SQLite数据库备份成功：" + SqlLitePath);
                    }
                    catch (Exception es)
                    {
                        // A failed copy is logged, and the run goes on to remove expired backups.
                        RunLog.Save("SQLite数据库备份失败：" + es.Message);
                    }
                    #endregion

                    //删除SQLite过期备份【3天前的文件删除，空文件夹删除】
                    dir = System.Windows.Forms.Application.StartupPath + @"\SQLServer\SQLite";
                    if (Directory.Exists(dir))
                    {
                        DirectoryInfo di = new DirectoryInfo(dir);
                        foreach (var JPG in di.GetDirectories())
                        {
                            // Removes files in this day folder whose last write is more than 3
                            // whole days ago.
                            this.clearLog(JPG.FullName, 3);
                            try
                            {
                                if (JPG.GetFiles() != null)
                                {
                                    // A day folder with no files left is removed. If today's copy
                                    // failed, today's empty folder is removed here too.
                                    if (JPG.GetFiles().Length == 0)
                                    {
                                        RunLog.Save(@"删除文件夹 " + JPG.FullName);
                                        JPG.Delete(true);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                }

                //访客车辆处理
                if (ParkConfig.Park_Visitor_Open == 1)
                {
                    //清理过期车辆
                    if (ParkConfig.Park_Visitor_TimeCan_InPark == 1)
                    {
                        #region 处理临时访客
                        DataTable table = null;
                        try
                        {
                            // The SQL uses SQL Server's GETDATE. A failing query is swallowed and
                            // leaves table null, so nothing is removed.
                            table = DBHelper.ExecuteDataTable(@"select * from Sys_Park_Visitor where inParkFlag>0 and GETDATE()>end_time");
                        }
                        catch (Exception ex)
                        {
                        }

                        //处理临时车
                        if (table != null && table.Rows.Count > 0)
                        {
                            // Each ended visitor still flagged as in the park is first written to
                            // the visitor log with operation code 6, then deleted by id. Times,
                            // type or id that do not parse fall back to their default values.
                            for (int i = 0; i < table.Rows.Count; i++)
                            {
                                DateTime beginTime;
                                DateTime.TryParse(table.Rows[i]["begin_time"].ToString(), out beginTime);
                                DateTime endTime;
                                DateTime.TryParse(table.Rows[i]["end_time"].ToString(), out endTime);
                                int VisitorType;
                                int.TryParse(table.Rows[i]["visitor_type"].ToString(), out VisitorType);
                                long id;
                                long.TryParse(table.Rows[i]["id"].ToString(), out id);
                                //操作日志数据处理
                                PlateVisitor.SaveVisitorLogs(table.Rows[i]["plateNumber"].ToString(), table.Rows[i]["visitor_id"].ToString(),
                                    beginTime, endTime, table.Rows[i]["mobile"].ToString(), table.Rows[i]["remark"].ToString(),
                                      table.Rows[i]["attributes"].ToString(), table.Rows[i]["channel_id"].ToString(), VisitorType,
                                    table.Rows[i]["visitor_name"].ToString(), 6, @"收费系统");
                                DBHelper.ExecuteNonQuery(@"delete from Sys_Park_Visitor where id=" + id);
                            }
                        }
                        #endregion
                    }


                    //清理年久车辆
                    if (DateTime.Now.Hour % 4 == 0)
                    {
                        #region 处理年久访客
                        // Runs only in hours divisible by 4.
                        DataTable table = null;
                        try
                        {
                            // Picks visitors with no in-park flag whose end time lies more than
                            // two days back; subtracting 2 from GETDATE moves it back two days.
                            table = DBHelper.ExecuteDataTable(@"select * from Sys_Park_Visitor where inParkFlag is null and GETDATE()-2>end_time");
                        }
                        catch (Exception ex)
                        {

                        }

                        //处理年久访客车辆
                        if (table != null && table.Rows.Count > 0)
                        {
                            // Same log-then-delete sequence as above, but with operation code 4.
                            for (int i = 0; i < table.Rows.Count; i++)
                            {
                                DateTime beginTime;
                                DateTime.TryParse(table.Rows[i]["begin_time"].ToString(), out beginTime);
                                DateTime endTime;
                                DateTime.TryParse(table.Rows[i]["end_time"].ToString(), out endTime);
                                int VisitorType;
                                int.TryParse(table.Rows[i]["visitor_type"].ToString(), out VisitorType);
                                long id;
                                long.TryParse(table.Rows[i]["id"].ToString(), out id);
                                //操作日志数据处理
                                PlateVisitor.SaveVisitorLogs(table.Rows[i]["plateNumber"].ToString(), table.Rows[i]["visitor_id"].ToString(),
                                    beginTime, endTime, table.Rows[i]["mobile"].ToString(), table.Rows[i]["remark"].ToString(),
                                      table.Rows[i]["attributes"].ToString(), table.Rows[i]["channel_id"].ToString(), VisitorType,
                                    table.Rows[i]["visitor_name"].ToString(), 4, @"收费系统");
                                DBHelper.ExecuteNonQuery(@"delete from Sys_Park_Visitor where id=" + id);
                            }
                        }
                        #endregion
                    }
                }
            }
            catch (Exception ex)
            {
                // Only failures from the clean-up part reach the log.
                if (cleaning)
                {
                    RunLog.Save(@"SoftDogQuartz执行异常：" + ex.Message);
                }
            }
        }

        public static void Start()
        {
            // Job and trigger share the group groupSoftDog, and Quartz needs these identities to
            // be unique in the scheduler.
            IJobDetail job = JobBuilder.Create<SoftDogQuartz>().WithIdentity("jobSoftDog", "groupSoftDog").Build();
            // The cron fields run second, minute, hour: it fires at second 0, minute 0 of every
            // hour from midnight, so Execute runs 24 times a day.
            ITrigger trigger =
                TriggerBuilder.Create()
                    .WithIdentity("triggerSoftDog", "groupSoftDog")
                    .WithCronSchedule("0 0 0/1 * * ? *")
                    .Build();
            // Until Start is called the job never runs; registration goes through QuartzBase under
            // the SoftDogQuartz enum name.
            QuartzBase.add(job, trigger, Convert.ToString(QuartzBase.IJobDetailName.SoftDogQuartz));
        }


        #region 清理文件夹
        private void clearLog(string strDir, int saveDay)
        {
            try
            {
                // A missing folder is created instead of skipped, so the file loop below finds
                // nothing.
                if (!Directory.Exists(strDir)) //如果不存在文件夹就创建此文件夹
                {
                    Directory.CreateDirectory(strDir); //不存在这个文件夹则创建
                }

                DirectoryInfo dirInfo = new DirectoryInfo(strDir);//此文件夹下面的文件
                var fileList = dirInfo.GetFiles();
                if (fileList.Length > 0)
                {
                    for (var i = 0; i < fileList.Length; i++)
                    {
                        var file = fileList[i];
                        var fileCreateDt = file.LastWriteTime;
                        // Days truncates, so with saveDay 3 a file must be at least four full days
                        // old: 3.9 days gives 3 and the file is kept, 4.0 gives 4 and it is
                        // deleted. Age counts from the last write.
                        if ((DateTime.Now - fileCreateDt).Days > saveDay)//现在的时间超过文件修改日期
                        {
                            RunLog.Save(@"删除文件 " + file.FullName);
                            file.Delete();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so one bad folder does not stop Execute.
                RunLog.Save(@"删除文件异常：" + ex.Message);
            }
        }
        #endregion
    }
}
