/*
 * Manages Sys_Park_ArrearsList rows through DBHelper. checkPlate reads a plate's newest open
 * record into an ArrearsInfo. Save replaces an open record of the same stay and type with a new
 * one. UpdateOrderState marks a record paid, and DelByParkInOutOrder drops a stay's open pending
 * or escape records. The two refresh methods promote stale pending records, void old ones and
 * blacklist repeat plates. All parameters go through P.
 */
using Park_common.config;
using Park_common.entity.chargeSys;
using Park_common.unit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Park_charge_dao.other
{
    /// <summary>
    /// 欠费订单 Sys_Park_ArrearsList。arrearsType：0正在出场待支付，1跟车逃费，2出口倒车，3入场时未出场，4出场时没有入场记录，10平台下发，99已作废；orderState：0未追缴，1已追缴
    /// </summary>
    public class ArrearsDao
    {
        /// <summary>
        /// 此车牌最近一笔未追缴的欠费订单，where是附加条件（如 " and arrearsType in (1,10)"），没有时为null
        /// </summary>
        public static ArrearsInfo checkPlate(string plateNumber, string where)
        {
            // where is pasted into the SQL text unchanged, so it must begin with a space and a
            // joining keyword; null adds nothing. Sorting by id desc puts the newest record first.
            DataTable dt = DBHelper.ExecuteDataTable(CommandType.Text, "select * from Sys_Park_ArrearsList where plateNumber=@plateNumber and orderState=0 " + where + " order by id desc", P("@plateNumber", plateNumber));
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = dt.Rows[0];
            ArrearsInfo info = new ArrearsInfo();
            // out works here because ArrearsInfo members are fields. A NULL column reads as "",
            // and a failed parse leaves 0.
            long.TryParse(row["id"].ToString(), out info.id);
            info.plateNumber = row["plateNumber"].ToString();
            long.TryParse(row["outParkControlNumber"].ToString(), out info.outParkControlNumber);
            info.outParkControlName = row["outParkControlName"].ToString();
            long.TryParse(row["inParkControlNumber"].ToString(), out info.inParkControlNumber);
            info.inParkControlName = row["inParkControlName"].ToString();
            info.parkHourStr = row["parkHourStr"].ToString();
            long.TryParse(row["parkHourMinutes"].ToString(), out info.parkHourMinutes);
            int.TryParse(row["arrearsType"].ToString(), out info.arrearsType);
            info.orderNumber = row["orderNumber"].ToString();
            info.parkInOutOrder = row["parkInOutOrder"].ToString();
            int.TryParse(row["orderState"].ToString(), out info.orderState);
            int.TryParse(row["authType"].ToString(), out info.authType);
            int.TryParse(row["chargeStandardId"].ToString(), out info.chargeStandardId);
            info.createTime = row["createTime"].ToString();
            info.inTime = row["inTime"].ToString();
            info.outTime = row["outTime"].ToString();
            decimal.TryParse(row["arrearMoney"].ToString(), out info.arrearMoney);
            info.remark = row["payRemark"].ToString();
            return info;
        }

        /// <summary>
        /// 生成欠费订单，金额为本次应付（nowPayMoney）；同一停车订单同一类型未追缴的旧订单被替换
        /// </summary>
        public static int Save(ParkPlateInfo plate, int arrearsType, int orderState, string remark)
        {
            // Open records with the same parkInOutOrder and type are deleted first, so repeated
            // saves leave only the newest; paid records stay.
            DBHelper.ExecuteNonQuery("delete from Sys_Park_ArrearsList where parkInOutOrder=@parkInOutOrder and arrearsType=@arrearsType and orderState=0",
                P("@parkInOutOrder", plate.parkInOutOrder), P("@arrearsType", arrearsType));
            // orderNumber is a millisecond timestamp, an underscore and the plate; both times are
            // stored as yyyy-MM-dd HH:mm:ss text.
            List<SqlParameter> ps = new List<SqlParameter> { P("@plateNumber", plate.plateNumber), P("@outParkControlNumber", plate.OutParkControlNumber),
                P("@outParkControlName", plate.OutParkControlName), P("@inParkControlNumber", plate.InParkControlNumber), P("@inParkControlName", plate.InParkControlName),
                P("@parkHourStr", plate.parkHourStr), P("@parkHourMinutes", plate.parkHourMinutes), P("@arrearMoney", plate.nowPayMoney), P("@arrearsType", arrearsType),
                P("@orderNumber", DateTime.Now.ToString("yyyyMMddHHmmssfff") + "_" + plate.plateNumber), P("@parkInOutOrder", plate.parkInOutOrder), P("@orderState", orderState),
                P("@payRemark", remark), P("@inParkControlImageName", plate.InParkControlImageName), P("@outParkControlImageName", plate.OutParkControlImageName),
                P("@inWay", plate.inWay), P("@authType", plate.authType), P("@plateColor", plate.plateColor), P("@chargeStandardId", plate.ChargeStandardId),
                P("@personName", plate.personName), P("@inTime", plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss")), P("@outTime", plate.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss")) };
            // Column names come from the parameter names without the @, so each name must match a
            // column: @plateNumber fills plateNumber. createTime is added separately with
            // GetDate().
            List<string> names = ps.ConvertAll(p => p.ParameterName);
            string sql = "insert into Sys_Park_ArrearsList(" + string.Join(",", names).Replace("@", "") + ",createTime) values(" + string.Join(",", names) + ",GetDate())";
            // Returns the number of rows inserted; the delete count is not included.
            return DBHelper.ExecuteNonQuery(sql, ps.ToArray());
        }

        /// <summary>
        /// 欠费随本次出场一起缴纳后，订单改为已追缴
        /// </summary>
        public static int UpdateOrderState(ArrearsInfo info, string parkInOutOrder)
        {
            // The existing remark is kept and the exit order is appended after a |. An unknown id
            // changes nothing and returns 0.
            return DBHelper.ExecuteNonQuery("update Sys_Park_ArrearsList set orderState=1,payTime=GetDate(),payRemark=@payRemark where id=@id",
                P("@payRemark", info.remark + "|出场订单:" + parkInOutOrder), P("@id", info.id));
        }

        /// <summary>
        /// 出场完成：此停车订单待支付/跟车逃费的订单不再追缴
        /// </summary>
        public static int DelByParkInOutOrder(string parkInOutOrder, string plateNumber)
        {
            // Only open records of types 0 and 1 for this stay and plate are deleted; other types
            // and paid records remain.
            return DBHelper.ExecuteNonQuery("delete from Sys_Park_ArrearsList where parkInOutOrder=@parkInOutOrder and plateNumber=@plateNumber and orderState=0 and arrearsType in (0,1)",
                P("@parkInOutOrder", parkInOutOrder), P("@plateNumber", plateNumber));
        }

        /// <summary>
        /// 跟车逃费：出场待支付的订单 park_arrearsType1ByTime 分钟后仍未缴费的，记为跟车逃费
        /// </summary>
        public static int refreshArrearsTypeBy1()
        {
            // E.g. with park_arrearsType1ByTime set to 10 at 12:00, open pending records created
            // at or before 11:50 become type 1.
            return DBHelper.ExecuteNonQuery("update Sys_Park_ArrearsList set arrearsType=1 where arrearsType=0 and orderState=0 and createTime<=@time",
                P("@time", DateTime.Now.AddMinutes(-ParkConfig.park_arrearsType1ByTime).ToString("yyyy-MM-dd HH:mm:ss")));
        }

        /// <summary>
        /// 仅追缴 park_arrearsValidDay 天内创建的订单，之前的作废(99)；累计跟车逃费达到 park_arrearsType1ToBlackMinCount 次的车牌加入黑名单
        /// </summary>
        public static int refreshArrearsTypeBy99()
        {
            int count = 0;
            // Voiding runs only when the switch is 1 and the day count is positive.
            if (ParkConfig.park_arrearsValidOpen == 1 && ParkConfig.park_arrearsValidDay > 0)
            {
                // Rows already voided are skipped; count starts with the number of rows voided
                // here.
                count = DBHelper.ExecuteNonQuery("update Sys_Park_ArrearsList set arrearsType=99 where arrearsType<>99 and orderState=0 and createTime<@time",
                    P("@time", DateTime.Now.AddDays(-ParkConfig.park_arrearsValidDay).ToString("yyyy-MM-dd HH:mm:ss")));
            }
            if (ParkConfig.park_arrearsType1ToBlack == 1 && ParkConfig.park_arrearsType1ToBlackMinCount > 0)
            {
                // Counts only open type 1 records and needs strictly more than the setting, so
                // with 3 a plate must have 4. Plates with a live blacklist entry (isDel null or 0)
                // are left out, so reruns never insert the same plate twice.
                DataTable dt = DBHelper.ExecuteDataTable(CommandType.Text, "select plateNumber from Sys_Park_ArrearsList where arrearsType=1 and orderState=0 and plateNumber not in "
                    + "(select plateNumber from Sys_Park_BlackPlate where isDel is null or isDel=0) group by plateNumber having count(1)>@count", P("@count", ParkConfig.park_arrearsType1ToBlackMinCount));
                for (int i = 0; dt != null && i < dt.Rows.Count; i++)
                {
                    count += DBHelper.ExecuteNonQuery("insert into Sys_Park_BlackPlate(plateNumber,remark,createName,createTime) values(@plateNumber,@remark,'系统自动',GetDate())",
                        P("@plateNumber", dt.Rows[i]["plateNumber"].ToString()), P("@remark", "累计跟车逃费超过" + ParkConfig.park_arrearsType1ToBlackMinCount + "次"));
                }
            }
            // The result adds voided rows to blacklist inserts, so it is not a row count for a
            // single table.
            return count;
        }

        private static SqlParameter P(string name, object value)
        {
            // A SqlParameter whose Value is null counts as not supplied, so null is sent as
            // DBNull.Value to become SQL NULL.
            return new SqlParameter(name, value ?? DBNull.Value);
        }
    }
}
