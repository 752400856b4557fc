/*
 * Writes parking entry and exit records into Sys_Park_InParkRecords and Sys_Park_OutParkRecords,
 * and deletes entry records by id. Save and SaveOutParkInfo follow the same path. They look up the
 * plate's authorization, plate type, lane number and charge standard with separate scalar queries.
 * They copy any snapshot images into a per-day folder through SaveImage. Then they build one
 * insert statement as text, with SafeSql doubling quotes in text values. Each returns a ResultVO
 * with Code 1 on success and 0 otherwise, and on success hands back the caller's InParkImport with
 * its image fields rewritten to paths relative to ParkConfig.ParkImgUrl.
 */
using Park_common.config;
using Park_common.entity.inpark;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Park_manage_dao.inpark
{
    /// <summary>
    ///出入场记录
    /// </summary>
    public class InParkDao
    {
        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public static ResultVO Save(InParkImport plate)
        {
            // The result starts as a failure with Code 0 and is switched to success only once the
            // insert returns a positive count.
            ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "操作失败";
            // A null import returns at once with the empty-parameter message, before any lookup or
            // image copy.
            if (plate == null)
            {
                result.Message = "参数为空";
                return result;
            }
            //1.获取车辆类型
            int inWay = 4;
            // Any inWay of zero or less from the caller falls back to 4.
            if (plate.inWay > 0)
            {
                inWay = plate.inWay;
            }

            //2.判断车辆是否是授权车辆
            string personName = "";
            // Only a row whose beginTime to endTime window contains the database's current time
            // can supply authType. Any result of 0 or less is stored as 0.
            int authType = DBHelper.ExecuteScalar("select authType from V_Park_PlateList where plateNumber='" + SafeSql(plate.plateNumber) + "' and GetDate() between beginTime and endTime");
            // The person-name lookup has no date filter. It runs only when the dated query above
            // gave a positive authType.
            if (authType > 0)
            {
                //授权车辆
                personName = DBHelper.ExecuteValue("select pName from V_Park_PlateList where plateNumber='" + SafeSql(plate.plateNumber) + "'");
            }
            else
            {
                authType = 0;
            }
            //3.判断是否是月车
            int plateType = DBHelper.ExecuteScalar("select plateType from V_Park_PlateList where plateNumber='" + SafeSql(plate.plateNumber) + "'");
            // plateType is read without any validity-date filter, and any value of 0 or less
            // becomes 1.
            if (plateType <= 0)
            {
                //普通车辆类型
                plateType = 1;
            }

            //车道信息
            int InParkControlNumber = DBHelper.ExecuteScalar("select cNumber from Sys_Park_Control where cName='"+ SafeSql(plate.InParkControlName)+"'");

            //计费标准
            int ChargeStandardId = plate.ChargeStandardID;
            // A positive ChargeStandardID from the caller wins. Otherwise the id is looked up by
            // the charge standard's name in ChargeStandardStr.
            if (plate.ChargeStandardID <= 0)
            {
                ChargeStandardId = DBHelper.ExecuteScalar("select id from Sys_Park_ChargeStandard where cName='" + SafeSql(plate.ChargeStandardStr) + "'");

            }

            //图片处理
            if (!string.IsNullOrEmpty(plate.InParkImage))
            {
                // If InParkTime does not parse, TryParse leaves mim at DateTime.MinValue, and the
                // image name and day folder are built from that value.
                DateTime.TryParse(plate.InParkTime, out DateTime mim);
                // Overwrites InParkImage on the caller's object with the relative path, so both
                // the inserted row and result.data carry it. Type 1 selects the In suffix.
                plate.InParkImage = SaveImage(mim, plate.plateNumber, plate.InParkImage, 1);
            }

            // A fresh GUID in N format (32 hex digits, no hyphens) tags this entry. Only the entry
            // table gets such a number.
            string parkInOutOrder = Guid.NewGuid().ToString("N");//出入场编号唯一标识
            string plateColor = "蓝色";
            StringBuilder strSql = new StringBuilder();
            // The fourteen columns here and the values appended below are matched by position.
            // Numbers go in unquoted, text goes in quoted after SafeSql, and InParkRemark is
            // always an empty string.
            strSql.Append("insert into Sys_Park_InParkRecords(inWay,parkInOutOrder,plateNumber,authType,plateType,plateColor,InParkTime,InParkControlName,InParkControlImageName,InParkControlNumber,InParkUserName,");
            strSql.Append("ChargeStandardId,personName,InParkRemark) values(" + inWay + ",'" + parkInOutOrder + "','" + SafeSql(plate.plateNumber) + "'," + authType + "," +plateType+ ",'"+plateColor+"',");
            // InParkTime is written as the caller's text, not as the value parsed above for the
            // image name.
            strSql.Append("'" + SafeSql(plate.InParkTime) + "','" + SafeSql(plate.InParkControlName) + "','" + SafeSql(plate.InParkImage) + "'," + InParkControlNumber + ",'" + SafeSql(plate.InParkUserName) + "',"+ ChargeStandardId 
                +",'"+ SafeSql(personName) + "','')");
            int code = DBHelper.ExecuteNonQuery(strSql.ToString());
            if (code > 0)
            {
                result.Code = 1;
                result.data = plate;
                result.Message = "数据库操作成功";
            }
            else
            {
                result.Code = 0;
                result.Message = "数据库操作失败";
            }
            return result;
        }
        /// <summary>
        /// 保存出场记录
        /// </summary>
        /// <param name="plate"></param>
        /// <returns></returns>
        public static ResultVO SaveOutParkInfo(InParkImport plate)
        {
            ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "操作失败";
            if (plate == null)
            {
                result.Message = "参数为空";
                return result;
            }
            //1.获取车辆类型
            int inWay = 6;
            // Defaults to 6 here, not Save's 4, when the caller gives no positive inWay.
            if (plate.inWay > 0)
            {
                inWay = plate.inWay;
            }

            //2.判断车辆是否是授权车辆
            string personName = "";
            // Authorization, plate type and charge standard are resolved exactly as in Save, so a
            // change to these lookups in one method needs the same change in the other.
            int authType = DBHelper.ExecuteScalar("select authType from V_Park_PlateList where plateNumber='" + SafeSql(plate.plateNumber) + "' and GetDate() between beginTime and endTime");
            if (authType > 0)
            {
                //授权车辆
                personName = DBHelper.ExecuteValue("select pName from V_Park_PlateList where plateNumber='" + SafeSql(plate.plateNumber) + "'");
            }
            else
            {
                authType = 0;
            }
            //3.判断是否是月车
            int plateType = DBHelper.ExecuteScalar("select plateType from V_Park_PlateList where plateNumber='" + SafeSql(plate.plateNumber) + "'");
            if (plateType <= 0)
            {
                //普通车辆类型
                plateType = 1;
            }

            //车道信息
            int InParkControlNumber = DBHelper.ExecuteScalar("select cNumber from Sys_Park_Control where cName='" + SafeSql(plate.InParkControlName) + "'");
            // The entry and exit lane numbers are each looked up by their own lane name.
            int OutParkControlNumber = DBHelper.ExecuteScalar("select cNumber from Sys_Park_Control where cName='" + SafeSql(plate.OutParkControlName) + "'");

            //计费标准
            int ChargeStandardId = plate.ChargeStandardID;
            if (plate.ChargeStandardID <= 0)
            {
                ChargeStandardId = DBHelper.ExecuteScalar("select id from Sys_Park_ChargeStandard where cName='" + SafeSql(plate.ChargeStandardStr) + "'");

            }

            //图片处理
            if (!string.IsNullOrEmpty(plate.InParkImage))
            {
                DateTime.TryParse(plate.InParkTime, out DateTime mim);
                // The entry image uses the entry time and the In suffix. The exit image below uses
                // outParkTime and type 2 for the Out suffix. Each lands in its own day's folder,
                // so an overnight stay splits them across two folders.
                plate.InParkImage = SaveImage(mim, plate.plateNumber, plate.InParkImage, 1);
            }

            if (!string.IsNullOrEmpty(plate.OutParkImage))
            {
                DateTime.TryParse(plate.outParkTime, out DateTime mim);
                plate.OutParkImage = SaveImage(mim, plate.plateNumber, plate.OutParkImage, 2);
            }



            string plateColor = "蓝色";
            StringBuilder strSql = new StringBuilder();
            // Strips the 元 currency suffix before parsing, e.g. "12.50元" becomes "12.50".
            plate.money = plate.money.Replace("元", "");
            decimal money;
            // NumberStyles.Number with the invariant culture accepts a dot decimal point and comma
            // group separators, so "1,200.5" parses to 1200.5. Any other text ends the call with a
            // failure result, after the images above have already been copied.
            if (!decimal.TryParse(plate.money, NumberStyles.Number, CultureInfo.InvariantCulture, out money))
            {
                result.Code = 0;
                result.Message = "数据库操作失败";
                return result;
            }
            // Formats the amount back with the invariant culture so the SQL always gets a dot
            // decimal separator. The same text fills both receiveMoney and nowPayMoney.
            string moneyStr = money.ToString(CultureInfo.InvariantCulture);
            strSql.Append("insert into Sys_Park_OutParkRecords(inWay,plateNumber,authType,plateType,plateColor,InParkTime,InParkControlName,InParkControlImageName,InParkControlNumber,InParkUserName,");
            // Twenty-one columns are matched by position with the values. chargeType is always 1,
            // and no parkInOutOrder is written to the exit row.
            strSql.Append("ChargeStandardId,personName,OutParkTime,OutParkControlName,OutParkControlImageName,OutParkControlNumber,OutParkUserName,receiveMoney,nowPayMoney,chargeTime,chargeType) values(" + inWay + ",'" + SafeSql(plate.plateNumber) + "'," + authType + "," + plateType + ",'" + plateColor + "',");
            strSql.Append("'" + SafeSql(plate.InParkTime) + "','" + SafeSql(plate.InParkControlName) + "','" + SafeSql(plate.InParkImage) + "'," + InParkControlNumber + ",'" + SafeSql(plate.InParkUserName) + "'," + ChargeStandardId
                + ",'" + SafeSql(personName) + "'," 
                + "'" + SafeSql(plate.outParkTime) + "','" + SafeSql(plate.OutParkControlName) + "','" + SafeSql(plate.OutParkImage) + "'," + OutParkControlNumber + ",'" + SafeSql(plate.OutParkUserName) + "',"+ moneyStr+","+moneyStr+",'"+SafeSql(plate.chargeTime)+"',1)");
            int code = DBHelper.ExecuteNonQuery(strSql.ToString());
            if (code > 0)
            {
                result.Code = 1;
                result.data = plate;
                result.Message = "数据库操作成功";
            }
            else
            {
                result.Code = 0;
                result.Message = "数据库操作失败";
            }
            return result;
        }

        /// <summary>
        /// 删除接口
        /// </summary>
        /// <param name="Id">要删除的记录编号</param>
        /// <returns></returns>
        public static ResultVO Delete(string Id)
        {
            ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "操作失败";
            // A null or empty Id stops here, before the format check.
            if (string.IsNullOrEmpty(Id))
            {
                result.Message = "参数为空";
                return result;
            }
            // Every comma-separated part must parse as a long before Id is spliced into the IN
            // list. "3, 17" passes because long.TryParse allows surrounding spaces, while "3,,17"
            // or "3," fail on the empty part.
            foreach (string item in Id.Split(','))
            {
                long itemId;
                if (!long.TryParse(item, out itemId))
                {
                    result.Message = "参数错误";
                    return result;
                }
            }
            //首先删除记录
            StringBuilder strSql = new StringBuilder();
            // Id goes into the IN list unchanged, spaces included, since the loop above only
            // checks it.
            strSql.Append("delete from  Sys_Park_InParkRecords  where id in (" + Id + ")");
            int code = DBHelper.ExecuteNonQuery(strSql.ToString());
            if (code > 0)
            {
                result.Code = 1;
                result.Message = "数据库操作成功";
            }
            else
            {
                result.Code = 0;
                result.Message = "数据库操作失败";
            }
            return result;
        }

        /// <summary>
        /// 保存使用
        /// </summary>
        /// <param name="date"></param>
        /// <param name="plateNumber"></param>
        /// <param name="oldImgUrl"></param>
        /// <param name="cIOType"></param>
        /// <returns></returns>
        public static string SaveImage(DateTime date, string plateNumber,string oldImgUrl, int cIOType)
        {       
            // The name is Plate-, the yyyyMMddHHmmss time, a dash, the plate number, In for type 1
            // or Out for any other type, then .JPG. Two captures of the same plate in the same
            // second and direction get the same name, and the later copy overwrites the earlier.
            string imgName = "Plate-" + date.ToString("yyyyMMddHHmmss") + "-" + plateNumber + (cIOType == 1 ? "In" : "Out") + ".JPG";
            // The folder is the yyyyMMdd date part alone, so all images of one day share a
            // directory under ParkConfig.ParkImgUrl.
            string mouthNumer = date.ToString("yyyyMMdd");
            string filePath = ParkConfig.ParkImgUrl +"\\"+ mouthNumer + "\\";
            SaveImage(oldImgUrl,filePath, imgName, mouthNumer);
            // Returns the path relative to ParkConfig.ParkImgUrl, starting with a backslash. It is
            // returned even when the source file was missing or the copy failed.
            return "\\" + mouthNumer + "\\" + imgName;
        }

        /// <summary>
        /// 保存图片副本
        /// </summary>
        /// <param name="date"></param>
        /// <param name="plateNumber"></param>
        /// <param name="oldImgUrl"></param>
        /// <param name="cIOType"></param>
        /// <returns></returns>
        public static string SaveImageCopy(DateTime date, string plateNumber, string oldImgUrl, int cIOType)
        {
            // Same layout as SaveImage but with the PlateCopy- prefix, so a copy never takes the
            // name of the main image for the same capture.
            string imgName = "PlateCopy-" + date.ToString("yyyyMMddHHmmss") + "-" +plateNumber+ (cIOType==1?"In":"Out") + ".JPG";
            string mouthNumer = date.ToString("yyyyMMdd");
            string filePath = ParkConfig.ParkImgUrl + "\\" + mouthNumer + "\\";
            SaveImage(oldImgUrl, filePath, imgName, mouthNumer);
            return "\\" + mouthNumer + "\\" + imgName;
        }

        /// <summary>
        /// 拷贝图片
        /// </summary>
        /// <param name="oldImgUrl"></param>
        /// <param name="fileUrl"></param>
        /// <param name="fileName"></param>
        /// <param name="fileDir"></param>
        private static void SaveImage(string oldImgUrl, string fileUrl, string fileName, string fileDir)
        {
            // Directory creation sits outside the try, so an error here reaches the caller instead
            // of the log.
            if (!System.IO.Directory.Exists(fileUrl))
            {
                System.IO.Directory.CreateDirectory(fileUrl);
            }
            try
            {
                // A missing source file is skipped with nothing copied and nothing logged.
                if (System.IO.File.Exists(oldImgUrl))
                {
                    // fileUrl is reassigned to the full target path, so a failure logged below
                    // shows the file rather than just the folder.
                    fileUrl = fileUrl + fileName;
                    // The third argument lets Copy overwrite an existing file of the same name.
                    System.IO.File.Copy(oldImgUrl, fileUrl, true);

                }
            }catch(Exception ex)
            {
                Park_common.logs.Log.Error("保存图片异常: " + ex.Message +"|fileUrl=" + fileUrl);
            }

        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SafeSql(string value)
        {
            // Doubles each single quote, so it's becomes it''s. Null stays null, and the
            // concatenation around each call then writes it as an empty quoted string ''.
            return value == null ? null : value.Replace("'", "''");
        }


    }
}
