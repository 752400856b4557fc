/*
 * Builds and runs one insert into Sys_Park_InParkRecords when a vehicle enters. Plate, auth, time
 * and remark fields come from the vehicle record, and the device name, number and area come from
 * the control record. Every text value goes through Escape before it is put between quotes, and a
 * SCOPE_IDENTITY select is appended to the same batch.
 */
using Park_common.entity.chargeSys;
using Park_common.entity.control;
using Park_common.unit;
using System;
using System.Linq;
using System.Text;

namespace Park_charge_dao.plate.data
{
    /// <summary>
    /// 进场相关
    /// </summary>
    public class InParkRecordDao
    {
        /// <summary>
        /// 保存进场记录
        /// </summary>
        /// <param name="park">车辆信息</param>
        /// <param name="control">设备信息</param>
        /// <param name="userName">哨兵用户名</param>
        /// <returns></returns>
        public static int save(ParkPlateInfo park, ControlInfo control, string userName)
        {
            StringBuilder sql = new StringBuilder();
            sql.Append("insert into Sys_Park_InParkRecords(inWay,plateNumber,authType,plateType,plateColor,InParkTime,InParkControlName,InParkControlImageName,InParkControlNumber,InParkUserName,");
            // plateType is written as the constant 1 whatever the vehicle record holds, and
            // personName, further on, is always the empty literal ''.
            sql.Append("ChargeStandardId,personName,InParkRemark,parkInOutOrder,areaId) values(" + park.inWay + ",'" + Escape(park.plateNumber) + "'," + park.authType + "," + 1 + ",'" + Escape(park.plateColor) + "',");
            // The entry time is formatted to whole seconds, so any fractional part is dropped in
            // the stored value.
            sql.Append("'" + park.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + Escape(control.cName) + "','" + Escape(park.InParkControlImageName) + "'," + control.cNumber + ",'" + Escape(userName) + "'," + park.ChargeStandardId + ",'','" + Escape(park.InParkRemark) + "'");
            sql.Append(",'" + Escape(park.parkInOutOrder) + "'," + control.cParkAreaId + ");select SCOPE_IDENTITY()");
            // The statement ends in SCOPE_IDENTITY, so ExecuteNonQuery returns the new id.
            return DBHelper.ExecuteNonQuery(sql.ToString());
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string Escape(object value)
        {
            // A null field becomes an empty string, so it is stored as '' and never as SQL NULL.
            if (value == null)
            {
                return string.Empty;
            }
            // Doubling each quote keeps the value inside its literal; for example, a'b becomes
            // a''b.
            return value.ToString().Replace("'", "''");
        }
    }
}
