/*
 * Evaluates and stores visitor reservation records for vehicle plates, building SQL text and
 * running it through DBHelper. GetVisitorByPlate reads the newest Sys_Park_Visitor row for a
 * plate, copies its fields onto the ParkPlateInfo it is given, and returns a ChargeStatus code, or
 * 0 when no row is read. The checks run in a fixed order: pass count, then the park-wide daily
 * window, then the reservation's own window. GetFreeHotelByPlate reads the newest free-detail row
 * and returns when its free period ends. The SaveVisitor, UpdateVisitor, DelVisitor and
 * SaveVisitorLogs overloads write rows, passing every string value through EscapeSql and storing
 * an empty channel id as "0".
 */
using Park_common.entity.chargeSys;
using Park_common.logs;
using Park_common.unit;
using System;
using System.Data;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Park_common.entity;
using Park_common.config;
using Park_common.enums;

namespace Park_charge_dao.plate.visitor
{
   /// <summary>
   /// Has only static members and no fields, so no state is shared between calls.
   /// </summary>
   public class PlateVisitor
    {

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal in the SQL text;
        /// for example O'Neil becomes O''Neil. A null value stays null, and the string
        /// concatenation at each call site turns it into an empty literal ''.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        //stakeholder缴费免费时长
       public static string GetFreeHotelByPlate(ParkPlateInfo park)
        {
            // dt stays null if the query throws. The exception is only logged, so a database
            // failure ends the same way as finding no row: the method returns "".
            DataTable dt = null;
            // Filters on freeType=4 and keeps only the latest row by ChargeTime, so older
            // free-detail rows for the plate are never considered.
            try
            {
                //根据车牌和缴费来源查询
                dt = DBHelper.ExecuteDataTable("select Top 1 * from Sys_Park_OutParkRecords_FreeDetails " +
                                                    " where freeType=4 and plateNumber='"
                                                    + EscapeSql(park.plateNumber) + "' order by ChargeTime desc ");
            }
            catch (Exception e)
            {
                Log.Debug("查询免费时长失败--车牌号码：" + park.plateNumber + "|" + e.ToString());
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                DateTime ChargeTime;
                // If ChargeTime cannot be parsed, TryParse leaves DateTime.MinValue. The computed
                // end time then lies far in the past, and the method returns "".
                DateTime.TryParse(dt.Rows[0]["ChargeTime"].ToString(), out ChargeTime);//缴费时间

                long limitTime;//优惠时长min分钟
                // limitTime is in minutes. A null or unparsable value gives 0, and the whole
                // expiry check below is then skipped.
                long.TryParse(dt.Rows[0]["limitTime"].ToString(), out limitTime);//优惠有效期内免费时长



                if (limitTime > 0)
                {
                    // The comparison is inclusive. Example: ChargeTime 10:00 and limitTime 30 give
                    // a free period ending at 10:30. A call at 10:20 returns that day's date with
                    // 10:30:00, while a call at 10:31 falls through and returns "".
                    if (DateTime.Now <= ChargeTime.AddMinutes(limitTime))
                    {
                        DateTime priceTime = ChargeTime.AddMinutes(limitTime);
                        return priceTime.ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
            }

            // An empty string means no free period applies: no row, a failed query, a zero limit
            // or an expired period.
            return "";
        }

        /// <summary>
        /// Returns 0 when no row is read, including after a failed query; otherwise it returns a
        /// ChargeStatus value. Charge type and begin and end times are written to park before any
        /// check. Id, type and order are written only after the pass-count check succeeds, so an
        /// early return leaves park partly filled.
        /// </summary>
        public  static int GetVisitorByPlate(ParkPlateInfo park)
        {
            DataTable dt = null;
            // Only the newest row by createTime is examined. An older but still valid reservation
            // for the same plate is ignored.
            try
            {
                dt = DBHelper.ExecuteDataTable("select Top 1 * from Sys_Park_Visitor where plateNumber='"
                                                    + EscapeSql(park.plateNumber) + "' order by createTime desc ");
            }
            catch (Exception e)
            {
                Log.Debug("查询预约车失败--车牌号码：" + park.plateNumber + "|" + e.ToString());
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                DateTime begin_time;
                // Unparsable or null begin and end values become DateTime.MinValue. Every later
                // time comparison then runs against that value.
                DateTime.TryParse(dt.Rows[0]["begin_time"].ToString(), out begin_time);
                DateTime end_time;
                DateTime.TryParse(dt.Rows[0]["end_time"].ToString(), out end_time);

                long id;
                long.TryParse(dt.Rows[0]["id"].ToString(), out id);
                int visitor_type;
                int.TryParse(dt.Rows[0]["visitor_type"].ToString(), out visitor_type);
                long channel_id;

                // channel_id is parsed as a number so it can be compared with controlInfo.cNumber
                // below. A stored "0" or a non-numeric value gives 0.
                long.TryParse(dt.Rows[0]["channel_id"].ToString(), out channel_id);
                int chargeType;

                int.TryParse(dt.Rows[0]["chargeType"].ToString(), out chargeType);
                int passCount;
                int.TryParse(dt.Rows[0]["passCount"].ToString(), out passCount);

                //当前车辆可进入的次数
                int currPassCount;

                // currPassCount is the number of passes already made, and it is compared with the
                // passCount limit below.
                int.TryParse(dt.Rows[0]["currPassCount"].ToString(), out currPassCount);


                // These are assigned before any check, so even a rejected reservation leaves its
                // times on park.
                park.visitorChargeType = chargeType;
                park.visitorBeginTime = begin_time;
                park.visitorEndTime = end_time;

                //兼容预约数据，用开始日期和结束日期+每日开始时间和结束时间计算开始时间和结束时间
                if (ParkConfig.ParkServer_DingZhi_JieKou21_Open == 1)
                {
                    //预约开始时间
                    DateTime yy_Begin_time;
                    // When this option is 1, the window is widened to whole days. Example: a begin
                    // of 09:00 on day D and an end of 18:00 on day E become 00:00 on D and 00:00
                    // on E+1.
                    DateTime.TryParse(begin_time.ToString("yyyy-MM-dd") + " 00:00:00",out yy_Begin_time);

                    //预约结束时间,要按天计算
                    DateTime yy_End_time;
                    DateTime.TryParse(end_time.AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00", out yy_End_time);

                    park.visitorBeginTime = yy_Begin_time;
                    park.visitorEndTime = yy_End_time;

                    // The locals are overwritten as well as the park fields. The temp branch and
                    // the range check further down therefore use the widened window, and the daily
                    // times taken from it become 00:00:00.
                    begin_time = yy_Begin_time;
                    end_time = yy_End_time;


                }

                //pass_count大于0时校验进出次数
                if (passCount > 0)
                {
                    //进出次数达到最大值时返回无效预约车
                    if (currPassCount >= passCount)
                    {
                        // A passCount of 0 means no limit. Example: with passCount 3, a
                        // currPassCount of 3 or more returns invalid before any time check runs.
                        Log.Debug("无效预约车--车牌号码：" + park.plateNumber + "|进出次数达到最大值：" + currPassCount);

                        return (int)ChargeStatus.charging_invalidvisitor;//无效预约车：2
                    }

                }

                // The identity fields are copied only when the pass limit has not been reached.
                park.visitorId = id; //当前记录的id
                park.visitorType = visitor_type;
                // Read as text, so a database null becomes "".
                park.visitorOrder = dt.Rows[0]["visitor_id"].ToString();

                //系统预约时间判断，本地时间要在规定时间段之内
                if (!DateUtil.CheckTimeDiff(DateTime.Now, ParkConfig.Park_Visitor_BeginTime,ParkConfig.Park_Visitor_EndTime))
                {
                

                    // The park-wide daily window from ParkConfig is checked before the
                    // reservation's own times. Failing it returns charging_time_outtrange for
                    // every visitor type, which overrides every result below.
                    Log.Debug("无效预约车--车牌号码：" + park.plateNumber + "|开始时间：" + ParkConfig.Park_Visitor_BeginTime +
                          "|结束时间：" + ParkConfig.Park_Visitor_EndTime + "| 当前时间不在本地限制的预约时段内");

                    return (int)ChargeStatus.charging_time_outtrange;//非有效时间：4 ； //必须放行
                }



                //当前车牌是预约临时车  临时车：2
                if (park.visitorType == (int)VisitorOrderType.temp)
                {

                    //按天计算
                    DateTime yy_begin_time;
                    // Temp reservations are checked in two layers: first a whole-day date range,
                    // then a time-of-day window. Example: a begin of 08:00 on D and an end of
                    // 20:00 on D+2 give valid dates from 00:00 on D to 00:00 on D+3. On D+1 at
                    // 12:00, CheckTimeDiff is then asked whether now lies between 08:00:00 and
                    // 20:00:00.
                    DateTime yy_end_time;

                    
                    DateTime.TryParse(begin_time.ToString("yyyy-MM-dd") + " 00:00:00", out yy_begin_time);

                    DateTime.TryParse(end_time.AddDays(1).ToString("yyyy-MM-dd") + " 00:00:00", out yy_end_time);
                    // The lower bound is inclusive and the upper bound exclusive, so midnight
                    // after the last day is already outside the range.
                    if (DateTime.Now >= yy_begin_time && DateTime.Now < yy_end_time)//日期在设置范围内
                    {



                        // Only the time-of-day parts are kept, so the same daily window applies on
                        // every day in the range.
                        string StringBeginTime = begin_time.ToString("HH:mm:ss");
                        //结束时间
                        string StringEndTime = end_time.ToString("HH:mm:ss");

                        //是否在预约时间范围内
                        if ( DateUtil.CheckTimeDiff(DateTime.Now,StringBeginTime,StringEndTime))
                        {
                            Log.Debug("有效预约车--车牌号码：" + park.plateNumber + "|开始日期：" + begin_time.ToString("yyyy-MM-dd")
                                + "|结束日期：" + end_time.ToString("yyyy-MM-dd") + "|每日开始时间：" + StringBeginTime + "|每日结束时间：" + StringEndTime + "| 有效预约车");

                            return (int)ChargeStatus.charging_visitorpass;//有效预约车：1
                        }
                        else
                        {
                            Log.Debug("无效预约车--车牌号码：" + park.plateNumber + "|开始日期：" + begin_time.ToString("yyyy-MM-dd")
                               + "|结束日期：" + end_time.ToString("yyyy-MM-dd") + "|每日开始时间：" + StringBeginTime + "|每日结束时间：" + StringEndTime + "| 非有效时间");

                            return (int)ChargeStatus.charging_invalidvisitor;//无效预约车：2
                        }


                    }
                    else
                    {
                        // When the date check fails, the result is charging_invalidvisitor even
                        // after the end date. This differs from the non-temp path, which reports
                        // an expired reservation as charging_Outtrange_Visitor.
                        Log.Debug("无效预约车--车牌号码：" + park.plateNumber + "|开始日期：" + begin_time.ToString("yyyy-MM-dd")
                               + "|结束日期：" + end_time.ToString("yyyy-MM-dd") + "|每日开始时间：" + begin_time.ToString("HH:mm:ss") + "|每日结束时间：" + end_time.ToString("HH:mm:ss") + "| 非有效时间");
                        return (int)ChargeStatus.charging_invalidvisitor;//无效预约车：2
                    }

                }

                // For non-temp types both ends are inclusive, and full date-times are compared
                // rather than daily times.
                if (DateTime.Now >= begin_time && DateTime.Now <= end_time)
                {//预约车预约时间在设置的预约时间范围内
                    // An invite reservation is valid only at the channel stored with it. Every
                    // other non-temp type passes on time alone.
                    if (visitor_type == (int)VisitorOrderType.invite)//访客
                    {
                        //访客必须本地和当前通道和设置的通道一致才行
                        if (channel_id == park.controlInfo.cNumber)
                        {
                            Log.Debug("有效预约车--车牌号码：" + park.plateNumber + "|开始时间：" + dt.Rows[0]["begin_time"].ToString()
                               + "|结束时间：" + dt.Rows[0]["end_time"].ToString()+ "| 有效预约车");

                            return (int)ChargeStatus.charging_visitorpass;//有效预约车：1
                        }
                        else
                        {
                            Log.Debug("无效预约车--车牌号码：" + park.plateNumber + "|开始时间：" + dt.Rows[0]["begin_time"].ToString()
                              + "|结束时间：" + dt.Rows[0]["end_time"].ToString() + "| 无此通道权限的预约车");

                            // The time window was met but the channel does not match, so this is
                            // reported separately from a time failure.
                            return (int)ChargeStatus.charging_noAuth_InCNumber;//无此通道权限的预约车：5
                        }
                    }
                    else
                    {

                        Log.Debug("有效预约车--车牌号码：" + park.plateNumber + "|开始时间：" + dt.Rows[0]["begin_time"].ToString()
                             + "|结束时间：" + dt.Rows[0]["end_time"].ToString() + "| 有效预约车");

                        return (int)ChargeStatus.charging_visitorpass;//有效预约车：1
                    }
                }
                else
                {

                    // Before the window the result is invalid (not yet started); after the window
                    // it is expired.
                    if (DateTime.Now < begin_time)//未开始有效预约车
                    {
                        Log.Debug("无效预约车--车牌号码：" + park.plateNumber + "|开始时间：" + dt.Rows[0]["begin_time"].ToString()
                            + "|结束时间：" + dt.Rows[0]["end_time"].ToString() + "| 非有效时间");

                        return (int)ChargeStatus.charging_invalidvisitor;//无效预约车：2
                    }
                    else if (DateTime.Now > end_time)//已经过有效预约车
                    {
                        Log.Debug("无效预约车--车牌号码：" + park.plateNumber + "|开始时间：" + dt.Rows[0]["begin_time"].ToString()
                             + "|结束时间：" + dt.Rows[0]["end_time"].ToString() + "| 已过有效期");

                        return (int)ChargeStatus.charging_Outtrange_Visitor;//已过有效期：3
                    }
                    else
                    {
                        return (int)ChargeStatus.charging_Outtrange_Visitor;//已过有效期：3
                    }


                }
               
            }
            // This is reached only when no row was read.
            return 0;
        }
      
        #region 预约访客


        /// <summary>
        /// 保存预约记录
        /// </summary>
        /// <param name="plateNumber"></param>
        /// <param name="visitor_id"></param>
        /// <param name="begin_time"></param>
        /// <param name="end_time"></param>
        /// <param name="mobile"></param>
        /// <param name="remark"></param>

        /// <param name="attributes"></param>
        /// <param name="channel_id"></param>
        /// <param name="visitor_type"></param>
        /// <param name="visitor_name"></param>

        /// <param name="createTime"></param>
        /// <returns></returns>
        public static int SaveVisitor(string plateNumber, string visitor_id, DateTime begin_time, DateTime end_time, string mobile, string remark
           , string attributes, string channel_id, int visitor_type, string visitor_name, string createTime)
        {
            // A null or empty channel id is stored as "0", which GetVisitorByPlate later parses to
            // channel 0.
            if (string.IsNullOrEmpty(channel_id))
            {
                channel_id = "0";
            }
            int result = 0;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into Sys_Park_Visitor(plateNumber,visitor_id,begin_time,end_time,mobile,");
            strSql.Append("remark,attributes,channel_id,visitor_type,visitor_name,createTime) values(");
            // Both times are written as yyyy-MM-dd HH:mm:ss text. createTime is inserted as the
            // string given, only escaped, and GetVisitorByPlate orders rows by this column.
            strSql.Append("'" + EscapeSql(plateNumber) + "','" + EscapeSql(visitor_id) + "','" + begin_time.ToString("yyyy-MM-dd HH:mm:ss") + "','" + end_time.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            strSql.Append("'" + EscapeSql(mobile) + "','" + EscapeSql(remark) + "','" + EscapeSql(attributes) + "','" + EscapeSql(channel_id) + "'," + visitor_type + ",'" + EscapeSql(visitor_name) + "','" + EscapeSql(createTime) + "')");

            // The method returns whatever DBHelper.ExecuteNonQuery reports for the insert.
            result = DBHelper.ExecuteNonQuery(strSql.ToString());

            return result;

        }
        /// <summary>
        /// This overload also stores chargeType and passCount. A passCount above 0 turns on the
        /// entry limit that GetVisitorByPlate checks against currPassCount.
        /// </summary>
        public static int SaveVisitor(string plateNumber, string visitor_id, DateTime begin_time, DateTime end_time, string mobile, string remark
         , string attributes, string channel_id, int visitor_type, string visitor_name, string createTime, int chargeType, int passCount)
        {
            if (string.IsNullOrEmpty(channel_id))
            {
                channel_id = "0";
            }
            int result = 0;

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into Sys_Park_Visitor(plateNumber,visitor_id,begin_time,end_time,mobile,");
            strSql.Append("remark,attributes,channel_id,visitor_type,visitor_name,createTime,chargeType,passCount) values(");
            strSql.Append("'" + EscapeSql(plateNumber) + "','" + EscapeSql(visitor_id) + "','" + begin_time.ToString("yyyy-MM-dd HH:mm:ss") + "','" + end_time.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            strSql.Append("'" + EscapeSql(mobile) + "','" + EscapeSql(remark) + "','" + EscapeSql(attributes) + "','" + EscapeSql(channel_id) + "'," + visitor_type + ",'" + EscapeSql(visitor_name) + "','" + EscapeSql(createTime) + "'," + chargeType + "," + passCount + ")");

            result = DBHelper.ExecuteNonQuery(strSql.ToString());

            return result;

        }

        public static int SaveVisitor(string plateNumber, string visitor_id, DateTime begin_time, DateTime end_time, string mobile, string remark
  , string attributes, string channel_id, int visitor_type, string visitor_name, string createTime, int chargeType)
        {
            if (string.IsNullOrEmpty(channel_id))
            {
                channel_id = "0";
            }
            int result = 0;
            // passCount is written as 0, which GetVisitorByPlate treats as no entry limit.
            int passCount = 0;

            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into Sys_Park_Visitor(plateNumber,visitor_id,begin_time,end_time,mobile,");
            strSql.Append("remark,attributes,channel_id,visitor_type,visitor_name,createTime,chargeType,passCount) values(");
            strSql.Append("'" + EscapeSql(plateNumber) + "','" + EscapeSql(visitor_id) + "','" + begin_time.ToString("yyyy-MM-dd HH:mm:ss") + "','" + end_time.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            strSql.Append("'" + EscapeSql(mobile) + "','" + EscapeSql(remark) + "','" + EscapeSql(attributes) + "','" + EscapeSql(channel_id) + "'," + visitor_type + ",'" + EscapeSql(visitor_name) + "','" + EscapeSql(createTime) + "'," + chargeType + "," + passCount + ")");

            result = DBHelper.ExecuteNonQuery(strSql.ToString());

            return result;

        }

        /// <summary>
        /// 保存预约记录
        /// </summary>
        /// <param name="plateNumber"></param>
        /// <param name="visitor_id"></param>
        /// <param name="begin_time"></param>
        /// <param name="end_time"></param>
        /// <param name="mobile"></param>
        /// <param name="remark"></param>

        /// <param name="attributes"></param>
        /// <param name="channel_id"></param>
        /// <param name="visitor_type"></param>
        /// <param name="visitor_name"></param>

        /// <param name="createTime"></param>
        /// <returns></returns>
        public static int UpdateVisitor(string plateNumber, string visitor_id, DateTime begin_time, DateTime end_time, string mobile, string remark
           , string attributes, string channel_id, int visitor_type, string visitor_name, string createTime)
        {
            // Rows are matched by visitor_id, not by plate, so every row with that id is
            // rewritten, plate included.
            if (string.IsNullOrEmpty(channel_id))
            {
                channel_id = "0";
            }
            int result = 0;
            // passCount is reset to 0, which removes any entry limit, while chargeType keeps its
            // stored value. currPassCount is not changed by any update overload.
            int passCount = 0;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("update Sys_Park_Visitor set plateNumber='" + EscapeSql(plateNumber) + "',begin_time='" + begin_time.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            strSql.Append("end_time='" + end_time.ToString("yyyy-MM-dd HH:mm:ss") + "',mobile='" + EscapeSql(mobile) + "',remark='" + EscapeSql(remark) + "',attributes='" + EscapeSql(attributes) + "',channel_id= '" + EscapeSql(channel_id) + "',");
            strSql.Append("visitor_type=" + visitor_type + ",visitor_name='" + EscapeSql(visitor_name) + "',createTime='" + EscapeSql(createTime) + "',passCount=" + passCount + "  where visitor_id='" + EscapeSql(visitor_id) + "'");

            result = DBHelper.ExecuteNonQuery(strSql.ToString());

            return result;

        }
        /// <summary>
        /// Writes the supplied chargeType and passCount, so this is the only update overload that
        /// can set or keep an entry limit.
        /// </summary>
        public static int UpdateVisitor(string plateNumber, string visitor_id, DateTime begin_time, DateTime end_time, string mobile, string remark
          , string attributes, string channel_id, int visitor_type, string visitor_name, string createTime, int chargeType, int passCount)
        {
            if (string.IsNullOrEmpty(channel_id))
            {
                channel_id = "0";
            }
            int result = 0;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("update Sys_Park_Visitor set plateNumber='" + EscapeSql(plateNumber) + "',begin_time='" + begin_time.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            strSql.Append("end_time='" + end_time.ToString("yyyy-MM-dd HH:mm:ss") + "',mobile='" + EscapeSql(mobile) + "',remark='" + EscapeSql(remark) + "',attributes='" + EscapeSql(attributes) + "',channel_id= '" + EscapeSql(channel_id) + "',");
            strSql.Append("visitor_type=" + visitor_type + ",visitor_name='" + EscapeSql(visitor_name) + "',createTime='" + EscapeSql(createTime) + "',chargeType=" + chargeType + ",passCount=" + passCount + "  where visitor_id='" + EscapeSql(visitor_id) + "'");

            result = DBHelper.ExecuteNonQuery(strSql.ToString());

            return result;

        }

        public static int UpdateVisitor(string plateNumber, string visitor_id, DateTime begin_time, DateTime end_time, string mobile, string remark
         , string attributes, string channel_id, int visitor_type, string visitor_name, string createTime, int chargeType)
        {
            if (string.IsNullOrEmpty(channel_id))
            {
                channel_id = "0";
            }
            int result = 0;
            // chargeType is written from the argument, while passCount is forced to 0, which
            // clears any entry limit.
            int passCount = 0;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("update Sys_Park_Visitor set plateNumber='" + EscapeSql(plateNumber) + "',begin_time='" + begin_time.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            strSql.Append("end_time='" + end_time.ToString("yyyy-MM-dd HH:mm:ss") + "',mobile='" + EscapeSql(mobile) + "',remark='" + EscapeSql(remark) + "',attributes='" + EscapeSql(attributes) + "',channel_id= '" + EscapeSql(channel_id) + "',");
            strSql.Append("visitor_type=" + visitor_type + ",visitor_name='" + EscapeSql(visitor_name) + "',createTime='" + EscapeSql(createTime) + "',chargeType=" + chargeType + ",passCount=" + passCount + "  where visitor_id='" + EscapeSql(visitor_id) + "'");

            result = DBHelper.ExecuteNonQuery(strSql.ToString());

            return result;

        }



        /// <summary>
        /// Deletes every Sys_Park_Visitor row with this visitor_id. Rows in Sys_Park_Visitor_Log
        /// are left as they are.
        /// </summary>
        public static int DelVisitor(string visitor_id)
        {
            return DBHelper.ExecuteNonQuery("delete from Sys_Park_Visitor where visitor_id='" + EscapeSql(visitor_id) + "'");
        }

        #region 保存预约访客日志

        /// <summary>
        /// 保存预约记录
        /// </summary>
        /// <param name="plateNumber"></param>
        /// <param name="visitor_id"></param>
        /// <param name="begin_time"></param>
        /// <param name="end_time"></param>
        /// <param name="mobile"></param>
        /// <param name="remark"></param>

        /// <param name="attributes"></param>
        /// <param name="channel_id"></param>
        /// <param name="visitor_type"></param>
        /// <param name="visitor_name"></param>

        /// <param name="opType"></param>
        /// <param name="opName"></param>
        /// <returns></returns>
        public static int SaveVisitorLogs(string plateNumber, string visitor_id, DateTime begin_time, DateTime end_time, string mobile, string remark
            , string attributes, string channel_id, int visitor_type, string visitor_name, int opType, string opName)
        {

            // Writes to the separate log table. An empty channel id is again stored as "0",
            // matching the main table.
            if (string.IsNullOrEmpty(channel_id))
            {
                channel_id = "0";
            }
            int result = 0;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into Sys_Park_Visitor_Log(plateNumber,visitor_id,begin_time,end_time,mobile,");
            strSql.Append("remark,attributes,channel_id,visitor_type,visitor_name,opTime,opName,opType) values(");
            strSql.Append("'" + EscapeSql(plateNumber) + "','" + EscapeSql(visitor_id) + "','" + begin_time.ToString("yyyy-MM-dd HH:mm:ss") + "','" + end_time.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            strSql.Append("'" + EscapeSql(mobile) + "','" + EscapeSql(remark) + "','" + EscapeSql(attributes) + "','" + EscapeSql(channel_id) + "'," + visitor_type + ",'" + EscapeSql(visitor_name) + "',");
            // opTime comes from the database's GetDate() at insert time, not from the application
            // clock.
            strSql.Append("GetDate(),'" + EscapeSql(opName) + "'," + opType + ")");

            result = DBHelper.ExecuteNonQuery(strSql.ToString());

            return result;

        }

        /// <summary>
        /// Same as the overload above, but it also records chargeType in the log row.
        /// </summary>
        public static int SaveVisitorLogs(string plateNumber, string visitor_id, DateTime begin_time, DateTime end_time, string mobile, string remark
            , string attributes, string channel_id, int visitor_type, string visitor_name, int opType, string opName, int chargeType)
        {

            if (string.IsNullOrEmpty(channel_id))
            {
                channel_id = "0";
            }
            int result = 0;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("insert into Sys_Park_Visitor_Log(plateNumber,visitor_id,begin_time,end_time,mobile,");
            strSql.Append("remark,attributes,channel_id,visitor_type,visitor_name,opTime,opName,opType,chargeType) values(");
            strSql.Append("'" + EscapeSql(plateNumber) + "','" + EscapeSql(visitor_id) + "','" + begin_time.ToString("yyyy-MM-dd HH:mm:ss") + "','" + end_time.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            strSql.Append("'" + EscapeSql(mobile) + "','" + EscapeSql(remark) + "','" + EscapeSql(attributes) + "','" + EscapeSql(channel_id) + "'," + visitor_type + ",'" + EscapeSql(visitor_name) + "',");
            strSql.Append("GetDate(),'" + EscapeSql(opName) + "'," + opType + "," + chargeType + ")");

            result = DBHelper.ExecuteNonQuery(strSql.ToString());

            return result;

        }
        #endregion




        #endregion

    }
}
