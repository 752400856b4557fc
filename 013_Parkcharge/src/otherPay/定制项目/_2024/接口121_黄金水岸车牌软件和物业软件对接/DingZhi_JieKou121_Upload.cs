/*
 * Pulls the property system's month-pass cars and mirrors them into the local plate tables.
 * GetMonthCar posts the configured operator id and walks the returned data array, first updating
 * an existing Sys_Park_Plate row for each plate. Only when no row changes does AddMonthCar create
 * a person, a plate owned by that person, and the person's membership in the configured auth
 * group.
 */
using Newtonsoft.Json.Linq;
using Park_charge.logs;
using Park_common.config;
using Park_common.entity.plate;
using Park_common.unit;
using Park_manage_dao.plate;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Park_charge.otherPay.定制项目._2024.接口121_黄金水岸车牌软件和物业软件对接
{
    /// <summary>
    /// 黄金水岸物业软件：定时取物业登记的月租车；已有的车辆更新有效期，新车辆登记为月租车（操作员operatorId1），并加入权限组authGroupName1
    /// </summary>
    class DingZhi_JieKou121_Upload
    {
        public static void GetMonthCar()
        {
            JObject jo = DingZhiUtil.PostJson(" [取月租车] ", ParkConfig.ParkServer_DingZhi_JieKou121_httpUrl, new Dictionary<string, object> { { "operatorId", ParkConfig.ParkServer_DingZhi_JieKou121_operatorId1 } });
            // A missing reply, or a data field that is not an array, ends the run with nothing
            // changed.
            JArray cars = jo == null ? null : jo["data"] as JArray;
            if (cars == null)
            {
                return;
            }
            foreach (JObject car in cars)
            {
                // Plates are trimmed and upper-cased before matching, so " abc12 " is looked up as
                // "ABC12"; cars with no plate are skipped.
                string plateNumber = (car.Value<string>("plateNumber") ?? "").Trim().ToUpper();
                string beginTime = car.Value<string>("beginTime") ?? "";
                string endTime = car.Value<string>("endTime") ?? "";
                if (plateNumber == "")
                {
                    continue;
                }
                // Updates every row with this plate: new dates, authType 1, and upload_yun reset
                // to 0. Dates are stored as given, empty strings included.
                int updated = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set beginTime=@beginTime,endTime=@endTime,authType=1,upload_yun=0 where plateNumber=@plateNumber",
                    new SqlParameter("@beginTime", beginTime), new SqlParameter("@endTime", endTime), new SqlParameter("@plateNumber", plateNumber));
                if (updated <= 0)
                {
                    // An owner without a name is registered under the plate number, and a missing
                    // phone becomes an empty string.
                    AddMonthCar(plateNumber, car.Value<string>("ownerName") ?? plateNumber, car.Value<string>("phone") ?? "", beginTime, endTime);
                }
            }
        }

        private static void AddMonthCar(string plateNumber, string ownerName, string phone, string beginTime, string endTime)
        {
            // Both statements run in one batch; SCOPE_IDENTITY returns the id of the person row
            // just inserted, with departId 0 and one space.
            DataTable dt = DBHelper.ExecuteDataTable(CommandType.Text, "insert into Sys_Park_Person(pName,pPhone,departId,pParkSpaceCount) values(@pName,@pPhone,0,1);select SCOPE_IDENTITY() as id",
                new SqlParameter("@pName", ownerName), new SqlParameter("@pPhone", phone));
            long personId = 0;
            // If no id can be read, the plate is not saved and the loop moves on to the next car.
            if (dt == null || dt.Rows.Count == 0 || !long.TryParse(dt.Rows[0][0].ToString(), out personId))
            {
                NetWorkLog.Save("物业月租车登记失败：" + plateNumber);
                return;
            }
            Plate plate = new Plate { personId = personId, plateNumber = plateNumber, beginTime = beginTime, endTime = endTime, authType = 1,
                createName = ParkConfig.ParkServer_DingZhi_JieKou121_operatorId1, pRemark = "物业软件同步" };
            PlateDao.Save(plate);
            // Inserts one membership row per auth group whose aName matches; if no group has that
            // name, none is added.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_PersonAndAuthGroup(personId,authGroupId) select @personId,id from Sys_Park_AuthGroup where aName=@aName",
                new SqlParameter("@personId", personId), new SqlParameter("@aName", ParkConfig.ParkServer_DingZhi_JieKou121_authGroupName1));
            NetWorkLog.Save("物业月租车已登记：" + plateNumber + "|" + beginTime + "至" + endTime);
        }
    }
}
