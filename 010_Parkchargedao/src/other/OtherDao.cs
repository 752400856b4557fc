/*
 * Records gate operations and in-park record changes in the database. SaveBrakeOpLog turns the
 * gate action name into a code, copies an optional snapshot into the day folder under
 * ParkConfig.ParkImgUrl, and inserts a log row whose new id comes back in ResultVO.data.
 * UpdateBrakeOpLog can later use that id to set the IO state and text. SaveInParkRecordOpLog logs
 * an edit with the old and new plate and charge standard. Text values enter the SQL as quoted
 * literals through EscapeSql.
 */
using Park_common.config;
using Park_common.entity.control;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.IO;

namespace Park_charge_dao.other
{
    public class OtherDao
    {

        /// <summary>
        /// An unrecognised breakTypeStr is stored as breakType 0. Callers that leave out the last
        /// values store 0 and empty text for them.
        /// </summary>
        public static ResultVO SaveBrakeOpLog(ControlInfo control, string breakTypeStr, string remark, string createName, string ImgUrl, int openAuto = 0, int IOstate = 0, string IOStr = "", string plateNumber = "")
        {
            int breakType = 0;
            switch (breakTypeStr)
            {
                case "开闸":
                    breakType = 1;
                    break;
                case "关闸":
                    breakType = 2;
                    break;
                case "常开":
                    breakType = 3;
                    break;
                case "常关":
                    breakType = 4;
                    break;
            }
            // The image is copied only if ImgUrl names an existing file. The stored path is
            // relative to ParkImgUrl, as \yyyyMMdd\ followed by the new file name, and a missing
            // file stores an empty path.
            if (File.Exists(ImgUrl))
            {
                // The timestamp, down to ten-thousandths of a second, makes file names differ
                // between successive manual openings on one control.
                string destfile = "抓拍-" + control.cName + "手动开闸-" + DateTime.Now.ToString("yyyyMMddHHmmssffff") + ".JPG";
                string destdir = DateTime.Now.ToString("yyyyMMdd");
                string fileDir = ParkConfig.ParkImgUrl + "\\" + destdir + "\\";
                SaveImage(ImgUrl, fileDir, destfile, destdir);
                ImgUrl = "\\" + destdir + "\\" + destfile;
            }
            else
            {
                ImgUrl = "";
            }
            ResultVO res = new ResultVO();
            res.Code = 0;
            res.Message = "操作失败";
            // createTime is the local clock formatted as text, whereas SaveInParkRecordOpLog uses
            // the database's GetDate().
            string dateStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string strSql = "Insert Into Sys_Park_BrakeOpLog (controlIOType,controlName,breakType,createTime,createName,remark,imgUrl,openAuto,IOstate,IOStr,plateNumber) Values({0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10});select SCOPE_IDENTITY() ";
            strSql = string.Format(strSql, control.cIOType, "'" + EscapeSql(control.cName) + "'", breakType, "'" + dateStr + "'", "'" + EscapeSql(createName) + "'", "'" + EscapeSql(remark) + "'", "'" + EscapeSql(ImgUrl) + "'", openAuto, IOstate, "'" + EscapeSql(IOStr) + "'", "'" + EscapeSql(plateNumber) + "'");
            int val = DBHelper.ExecuteNonQuery(strSql);
            // The statement ends in SCOPE_IDENTITY, so a positive value is the new row's id and is
            // handed back in data.
            if (val > 0)
            {
                res.data = val;
                res.Code = 1;
                res.Message = "成功";
            }

            return res;
        }
        public static int UpdateBrakeOpLog(long id, int IOstate, string IOStr)
        {
            // Changes only IOstate and IOStr of the row with the given id.
            string strSql = "update Sys_Park_BrakeOpLog set IOstate=" + IOstate + ",IOStr='" + EscapeSql(IOStr) + "' where id=" + id;
            return DBHelper.ExecuteNonQuery(strSql);
        }

        /// <summary>
        /// The folder is created outside the try, so a failure there reaches the caller. A failed
        /// copy is ignored, and the caller still stores the new relative path.
        /// </summary>
        private static void SaveImage(string oldImgUrl, string fileUrl, string fileName, string fileDir)
        {
            if (!Directory.Exists(fileUrl))
            {
                Directory.CreateDirectory(fileUrl);
            }
            try
            {
                if (File.Exists(oldImgUrl))
                {
                    fileUrl = fileUrl + fileName;
                    File.Copy(oldImgUrl, fileUrl, true);
                }
                 
            }
            catch (Exception ex)
            {

            }

        }

        /// <summary>
        /// Code stays 0 unless the insert writes a row; Code and Message both show the outcome.
        /// </summary>
        public static ResultVO SaveInParkRecordOpLog(EnumUtil.TPARK_InRecord_OPTYPE opType, string  opName, string plateNumber, string old_plateNumber, string ChargeStandardStr, string old_ChargeStandardStr, string remark)
        {
            ResultVO res = new ResultVO();
            res.Code = 0;
            res.Message = "操作失败";

        
            string strSql = "Insert Into Sys_Park_InParkRecord_OpLog (opType,opTime,opName,opComputer,plateNumber,old_plateNumber,ChargeStandardStr,old_ChargeStandardStr,remark) Values({0},{1},{2},{3},{4},{5},{6},{7},{8}) ";
            // opType is stored as its integer value, and opComputer as the name of the machine
            // running this code.
            strSql = string.Format(strSql, (int)opType, "GetDate()", "'" + EscapeSql(opName) + "'", "'" + EscapeSql(Environment.MachineName) + "'", "'" + EscapeSql(plateNumber) + "'", "'" + EscapeSql(old_plateNumber) + "'", "'" + EscapeSql(ChargeStandardStr) + "'", "'" + EscapeSql(old_ChargeStandardStr) + "'", "'" + EscapeSql(remark) + "'");
            int val = DBHelper.ExecuteNonQuery(strSql);
            if (val > 0)
            {
                res.Code = 1;
                res.Message = "成功";
            }

            return res;
        }

        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
