/*
 * Recomputes today's entry and exit counts of temporary vehicles (authType 0) from the local
 * in-park and out-park record tables. It stores each count in a DingZhi_JieKou77_Upload counter
 * dictionary and as a row of Sys_Park_Common. dataCheck does the work, and dataCheckByEx runs it
 * on demand. uploadDataByDay runs it at most once per calendar day per process, tracked by the
 * static dayChecked.
 */
using Park_charge.logs;
using Park_charge.otherPay.定制项目._2023.接口77_北京市区级停车资源管理平台;
using Park_common.unit;
using System;
using System.Data.SqlClient;

namespace Park_charge.backup.dev
{
    /// <summary>
    /// 北京市区级停车资源管理平台（接口77）的出入场数校正：当天入场数、出场数按本地库里的临时车记录重新统计，
    /// 写回接口77的计数（Sys_Park_Common 50011 入场、50012 出场）。只统计真实的进出记录，不补造车牌或记录。
    /// </summary>
    class BJUpload
    {
        /// <summary>
        /// Date string of the last run by uploadDataByDay; it is empty until the first run, so the
        /// first call always checks.
        /// </summary>
        private static string dayChecked = "";

        /// <summary>
        /// 校正当天出入场数
        /// </summary>
        public static void dataCheck()
        {
            string day = DateTime.Now.ToString("yyyy-MM-dd");
            SqlParameter begin = new SqlParameter("@begin", day + " 00:00:00");
            // Entries are vehicles that entered since midnight, whether still inside or already
            // gone: 7 still parked plus 5 that left gives 12.
            int inCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords where authType=0 and InParkTime>=@begin", begin)
                + DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords where authType=0 and InParkTime>=@begin", new SqlParameter("@begin", day + " 00:00:00"));
            // Exits are counted by OutParkTime, so a car that entered yesterday and left today
            // counts here but not in inCount.
            int outCount = DBHelper.ExecuteScalar("select count(1) from Sys_Park_OutParkRecords where authType=0 and OutParkTime>=@begin", new SqlParameter("@begin", day + " 00:00:00"));
            Save(DingZhi_JieKou77_Upload.inParkCount, 50011, day, inCount);
            Save(DingZhi_JieKou77_Upload.outParkCount, 50012, day, outCount);
            NetWorkLog.Save("北京市区级停车资源管理平台-->校正当天入场数：" + inCount + "|出场数：" + outCount);
        }

        /// <summary>
        /// 出入场数不一致时校正
        /// </summary>
        public static void dataCheckByEx()
        {
            dataCheck();
        }

        /// <summary>
        /// 自动上传时每天校正一次
        /// </summary>
        public static void uploadDataByDay()
        {
            string day = DateTime.Now.ToString("yyyy-MM-dd");
            if (!day.Equals(dayChecked))
            {
                dayChecked = day;
                dataCheck();
            }
        }

        /// <summary>
        /// A null dictionary is skipped, but the database row is still written. Deleting before
        /// inserting keeps one row per id, with the day in cName and the count as text in cValue.
        /// </summary>
        private static void Save(System.Collections.Generic.Dictionary<string, int> counts, int id, string day, int count)
        {
            if (counts != null)
            {
                counts[day] = count;
            }
            DBHelper.ExecuteNonQuery("delete from Sys_Park_Common where id=@id", new SqlParameter("@id", id));
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Common(id,cType,cName,cValue) values(@id,@id,@day,@count)",
                new SqlParameter("@id", id), new SqlParameter("@day", day), new SqlParameter("@count", count.ToString()));
        }
    }
}
