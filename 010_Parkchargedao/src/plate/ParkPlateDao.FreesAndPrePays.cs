/*
 * Records parking discounts and prepayments as rows in SQL Server tables, writes charged totals
 * back onto an in-park record, logs balance movements, and decides whether a vehicle with
 * underground-lot rights must pay as an overstay. Each save method builds one literal SQL
 * statement from a ParkPlateInfo and caller values and runs it through DBHelper. The ResultVO it
 * returns moves from Code 0 to Code 1 only when that call returns a positive number. The discount
 * savers share ToSqlNumber to turn the caller's value text into a numeric literal, and they stop
 * before touching the database when it does not parse. CheckSmallParkNo reads the shared
 * AuthGroupList cache and the Sys_Park_InParkRecords_small entry and exit rows. It then changes
 * the same plate object it returns, setting its pay state, overtime minutes, summary text and
 * charge standard.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Globalization;
using Park_common.entity.chargeSys;
using Park_common.config;
using Park_common.entity.control;
using Park_common.unit;
using Park_bill.unit;
using Park_common.entity.park;
using Newtonsoft.Json;
using Park_common.logs;
using Park_common.entity.unit;

namespace Park_charge_dao.plate
{
    public partial class ParkPlateDao
    {
        #region 保存减免记录
        /// <summary>
        /// 保存减免记录
        /// </summary>
        /// <param name="plate">车辆对象</param>
        /// <param name="orderNumber">订单编号</param>
        /// <param name="freeValue">金额、时间、折扣</param>
        /// <param name="freeNum">减免券标识</param>
        /// <param name="freeTitle">减免描述</param>
        /// <param name="limitTime">限免时间区间</param>
        /// <param name="freeType">减免类型</param>
        /// <param name="freeRemark">减免备注说明</param>
        /// <param name="userName">操作用户名</param>
        /// <param name="imageUrl">图片地址</param>
        /// <returns></returns>
        public static ResultVO SaveFreeByPlateAndImageUrl(ParkPlateInfo plate, string orderNumber,
            string freeValue, string freeNum, string freeTitle, int limitTime, int freeType, string freeRemark, string userName,string imageUrl)
        {
            // Starts from a failure result, so every early return and every insert that reports no
            // rows yields Code 0 with the failure message.
            ResultVO rv = new ResultVO();
            rv.Code = 0;
            rv.Message = "操作失败";
            StringBuilder sqlsb = new StringBuilder();
            if (string.IsNullOrEmpty(orderNumber))
            {
                // An empty order number becomes plate number, discount type and a 17-digit local
                // timestamp down to milliseconds, e.g. plate ABC123 with type 2 gives "ABC123_2_"
                // plus the timestamp; two calls for the same plate and type within one millisecond
                // would produce the same number.
                orderNumber = plate.plateNumber + "_" + freeType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            }
            // Only an image path containing "TempImage" is relocated: the file is saved under a
            // per-day folder below ParkConfig.ParkImgUrl with a "Discount_" name, and from then on
            // imageUrl holds only the path relative to that root, which is what the row stores.
            if (!string.IsNullOrEmpty(imageUrl) && imageUrl.Contains("TempImage"))
            {
                // The file name carries an 18-digit stamp with four fractional-second digits,
                // while the folder is named by the date alone in yyyyMMdd form, so every image
                // from one day shares a folder.
                string image_name = "Discount_" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff") + ".JPG";
                string image_date = System.DateTime.Now.ToString("yyyyMMdd");
                string image_dir = ParkConfig.ParkImgUrl + @"\" + image_date + @"\";

                // SaveImage runs before the copy so the file already sits at its new location when
                // StartCopy2 receives the full path.
                SaveImage(imageUrl, image_dir, image_name, image_date);

                // The leading backslash lets the stored relative path be appended straight onto
                // ParkConfig.ParkImgUrl, which is how the copy call below rebuilds the full path.
                imageUrl = @"\" + image_date + @"\" + image_name;
                if (!string.IsNullOrEmpty(ParkConfig.ParkImgUrl + imageUrl))
                {
                    Park_charge_dao.other.CopyImgToServer2.StartCopy2(ParkConfig.ParkImgUrl + imageUrl);
                }
            }
            // Each of the three value strings starts as the SQL literal NULL, so a discount type
            // outside 1 to 5 still inserts a row, with no value in any of the three columns.
            string freeAMoney = "NULL";//减免金额
            string freeMoney = "NULL";//减免小时
            string freeTime = "NULL";//减免折扣
            // Types 4 and 5 fill the same variables as types 1 and 2; only the stored freeType
            // value tells them apart in the row.
            switch (freeType)
            {
                case 1: //减金额
                    freeAMoney = ToSqlNumber(freeValue);
                    break;
                case 2://减小时
                    freeMoney = ToSqlNumber(freeValue);
                    break;
                case 3://减折扣
                    freeTime = ToSqlNumber(freeValue);
                    break;
                case 4://员工打折
                    freeAMoney = ToSqlNumber(freeValue);
                    break;
                case 5://员工打折
                    freeMoney = ToSqlNumber(freeValue);
                    break;
            }
            // ToSqlNumber returns null for text that does not parse, so a value such as "abc" or
            // an empty string ends the call here with the failure result and no row is written.
            if (freeAMoney == null || freeMoney == null || freeTime == null)
            {
                return rv;
            }
            // Columns and values line up by position: the literal 0 fills freeAMoney, and the
            // strings freeMoney, freeAMoney and freeTime fill the freeMoney, freeTime and
            // freeDiscount columns in that order; both lists must be changed together when adding
            // a column.
            sqlsb.Append("insert into Sys_Park_OutParkRecords_FreeDetails(plateNumber,InParkTime,freeAMoney,freeType,");
            sqlsb.Append("ChargeTime,ChargeName,orderNumber,InParkID,freeMoney,freeTime,freeDiscount,freeTitle,freeNum,limitTime,freeRemark,imageUrl,orderState");
            // InParkTime is formatted as yyyy-MM-dd HH:mm:ss from the plate, while ChargeTime
            // comes from the server's GetDate(), so the two timestamps come from different clocks.
            sqlsb.Append(") values('" + EscapeSql(plate.plateNumber) + "','" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            // freeType and inParkId are written unquoted as numbers; the text fields pass through
            // EscapeSql before being wrapped in single quotes.
            sqlsb.Append("0," + freeType + ",GetDate(),'" + EscapeSql(userName) + "','" + EscapeSql(orderNumber) + "'," + plate.inParkId + ",");
            // orderState is written as 0 for every row from this method, and a SCOPE_IDENTITY
            // select follows the insert in the same batch.
            sqlsb.Append(freeMoney + "," + freeAMoney + "," + freeTime + ",'" + EscapeSql(freeTitle) + "','" + EscapeSql(freeNum) + "'," + limitTime + ",'" + EscapeSql(freeRemark) + "','" + EscapeSql(imageUrl) + "',0);select SCOPE_IDENTITY()");
            int state = DBHelper.ExecuteNonQuery(sqlsb.ToString());
            if (state > 0)
            {
                // rv.data receives the number DBHelper.ExecuteNonQuery returned for the whole
                // batch.
                rv.data = state;
                rv.Code = 1;
                rv.Message = "成功";
            }
            return rv;
        }
        /// <summary>
        /// Runs the same discount insert as the image variant without any image handling; the
        /// caller's DerateQRCodeID is stored in the column of that name where the other variant
        /// stores imageUrl.
        /// </summary>
        public static ResultVO SaveFreeByPlate(
            ParkPlateInfo plate, string orderNumber, string freeValue, string freeNum, string freeTitle, int limitTime, int freeType, string freeRemark, string userName, string DerateQRCodeID)
        {
            ResultVO rv = new ResultVO();
            rv.Code = 0;
            rv.Message = "操作失败";
            StringBuilder sqlsb = new StringBuilder();
            // Uses the same plate_type_timestamp default order number as the image variant.
            if (string.IsNullOrEmpty(orderNumber))
            {
                orderNumber = plate.plateNumber + "_" + freeType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            }
            // All three start as the SQL literal NULL, so only the column chosen by freeType
            // receives a number and an unknown type inserts a row with none.
            string freeMoney = "NULL";//减免金额
            string freeTime = "NULL";//减免小时
            string freeDiscount = "NULL";//减免折扣
            switch (freeType)
            {
                case 1: //减金额
                    freeMoney = ToSqlNumber(freeValue);
                    break;
                case 2://减小时
                    freeTime = ToSqlNumber(freeValue);
                    break;
                case 3://减折扣
                    freeDiscount = ToSqlNumber(freeValue);
                    break;
                case 4://员工打折
                    freeMoney = ToSqlNumber(freeValue);
                    break;
                case 5://员工打折
                    freeTime = ToSqlNumber(freeValue);
                    break;
            }
            // A freeValue that ToSqlNumber cannot parse returns the failure result before any SQL
            // is built.
            if (freeMoney == null || freeTime == null || freeDiscount == null)
            {
                return rv;
            }
            sqlsb.Append("insert into Sys_Park_OutParkRecords_FreeDetails(plateNumber,InParkTime,freeAMoney,freeType,");
            sqlsb.Append("ChargeTime,ChargeName,orderNumber,InParkID,freeMoney,freeTime,freeDiscount,freeTitle,freeNum,limitTime,freeRemark,DerateQRCodeID,orderState");
            sqlsb.Append(") values('" + EscapeSql(plate.plateNumber) + "','" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            sqlsb.Append("0," + freeType + ",GetDate(),'" + EscapeSql(userName) + "','" + EscapeSql(orderNumber) + "'," + plate.inParkId + ",");
            // The values list appends freeTime, freeMoney and freeDiscount into the freeMoney,
            // freeTime and freeDiscount columns, so type 1 and 4 values are stored in freeTime and
            // type 2 and 5 values in freeMoney, the same placement as the image variant.
            sqlsb.Append(freeTime + "," + freeMoney + "," + freeDiscount + ",'" + EscapeSql(freeTitle) + "','" + EscapeSql(freeNum) + "'," + limitTime + ",'" + EscapeSql(freeRemark) + "','" + EscapeSql(DerateQRCodeID) + "',0);select SCOPE_IDENTITY()");
            int state = DBHelper.ExecuteNonQuery(sqlsb.ToString());
            if (state > 0)
            {
                // As in the image variant, rv.data carries the number returned by ExecuteNonQuery.
                rv.data = state;
                rv.Code = 1;
                rv.Message = "成功";
            }
            return rv;
        }
        #endregion

        #region 保存整合含有时间段的优惠记录
        public static ResultVO SaveFreeByPlate(
            ParkPlateInfo plate, string orderNumber, string freeValue, string freeNum, string freeTitle, int limitTime, int freeType, string freeRemark, string userName, string beginTime, string endTime)
        {
            // Forwards to the overload below with orderState 0, so callers that omit a state
            // create rows in state 0.
            return SaveFreeByPlate(plate, orderNumber, freeValue, freeNum, freeTitle, limitTime, freeType, freeRemark, userName, beginTime, endTime, 0);
        }
        /// <summary>
        /// Saves a discount limited to a time window: beginTime and endTime are stored as given
        /// inside quoted string literals with no parsing here, so their format must be one the
        /// database columns accept.
        /// </summary>
        public static ResultVO SaveFreeByPlate(
            ParkPlateInfo plate, string orderNumber, string freeValue, string freeNum, string freeTitle, int limitTime, int freeType, string freeRemark, string userName, string beginTime, string endTime, int orderState)
        {
            ResultVO rv = new ResultVO();
            rv.Code = 0;
            rv.Message = "操作失败";
            StringBuilder sqlsb = new StringBuilder();
            if (string.IsNullOrEmpty(orderNumber))
            {
                // Default order number follows the same plate_type_timestamp pattern as the other
                // discount savers.
                orderNumber = plate.plateNumber + "_" + freeType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            }
            string freeMoney = "NULL";//减免金额
            string freeTime = "NULL";//减免小时
            string freeDiscount = "NULL";//减免折扣
            // The same type-to-variable choice as the other overloads applies, with types 4 and 5
            // reusing the variables of types 1 and 2.
            switch (freeType)
            {
                case 1: //减金额
                    freeMoney = ToSqlNumber(freeValue);
                    break;
                case 2://减小时
                    freeTime = ToSqlNumber(freeValue);
                    break;
                case 3://减折扣
                    freeDiscount = ToSqlNumber(freeValue);
                    break;
                case 4://员工打折
                    freeMoney = ToSqlNumber(freeValue);
                    break;
                case 5://员工打折
                    freeTime = ToSqlNumber(freeValue);
                    break;
            }
            // Unparseable discount text stops the call here with Code 0.
            if (freeMoney == null || freeTime == null || freeDiscount == null)
            {
                return rv;
            }
            // The column list swaps the image or QR code field for beginTime and endTime and ends
            // with orderState; all other positions match the other two discount savers.
            sqlsb.Append("insert into Sys_Park_OutParkRecords_FreeDetails(plateNumber,InParkTime,freeAMoney,freeType,");
            sqlsb.Append("ChargeTime,ChargeName,orderNumber,InParkID,freeMoney,freeTime,freeDiscount,freeTitle,freeNum,limitTime,freeRemark,beginTime,endTime,orderState");
            sqlsb.Append(") values('" + EscapeSql(plate.plateNumber) + "','" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            sqlsb.Append("0," + freeType + ",GetDate(),'" + EscapeSql(userName) + "','" + EscapeSql(orderNumber) + "'," + plate.inParkId + ",");
            // Unlike the other two discount savers, this one writes the caller's orderState and
            // appends no SCOPE_IDENTITY select.
            sqlsb.Append(freeTime + "," + freeMoney + "," + freeDiscount + ",'" + EscapeSql(freeTitle) + "','" + EscapeSql(freeNum) + "'," + limitTime + ",'" + EscapeSql(freeRemark) + "','" + EscapeSql(beginTime) + "','" + EscapeSql(endTime) + "'," + orderState + ")");
            int state = DBHelper.ExecuteNonQuery(sqlsb.ToString());
            if (state > 0)
            {
                // rv.data is left unset on success, so callers of this overload get only Code and
                // Message.
                rv.Code = 1;
                rv.Message = "成功";
            }
            return rv;
        }
        #endregion

        #region 保存预缴记录
        /// <summary>
        /// 保存预缴记录
        /// </summary>
        /// <param name="plate">车辆对象</param>
        /// <param name="orderNumber">订单编号</param>
        /// <param name="money">预缴金额</param>
        /// <param name="prepayType">预缴类型</param>
        /// <param name="userName">操作用户名</param>
        /// <returns></returns>
        public static ResultVO SavePrePayByPlate(ParkPlateInfo plate, string orderNumber,
            decimal money, int prepayType, string userName)
        {
            // Records a prepayment against the current stay; money is appended in its ToString
            // form without quotes, and prepayType is stored as given.
            ResultVO rv = new ResultVO();
            rv.Code = 0;
            rv.Message = "操作失败";
            StringBuilder sqlsb = new StringBuilder();
            if (string.IsNullOrEmpty(orderNumber))
            {
                // Default order number follows the plate_type_timestamp pattern, with the prepay
                // type in the middle.
                orderNumber = plate.plateNumber + "_" + prepayType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            }
            sqlsb.Append("insert into Sys_Park_OutParkRecords_PayDetails(plateNumber,InParkTime,prePayMoney,prepayType,ChargeTime,ChargeName,orderNumber,InParkID,yunOrderNumber) values(");
            sqlsb.Append("'" + EscapeSql(plate.plateNumber) + "','" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'," + money + "," + prepayType + ",");
            // The local order number is written to yunOrderNumber as well, so rows from this
            // overload carry identical values in both columns.
            sqlsb.Append("GetDate(),'" + EscapeSql(userName) + "','" + EscapeSql(orderNumber) + "'," + plate.inParkId + ",'" + EscapeSql(orderNumber) + "')");
            int state = DBHelper.ExecuteNonQuery(sqlsb.ToString());
            if (state > 0)
            {
                rv.Code = 1;
                rv.Message = "成功";
            }
            return rv;
        }
        /// <summary>
        /// Adds the online payment fields; yunPayTime and yunPayChannel are stored as quoted text
        /// exactly as passed, with no date parsing.
        /// </summary>
        public static ResultVO SavePrePayByPlate(ParkPlateInfo plate, string orderNumber,
            decimal money, int prepayType, string userName, string yunOrderNumber, string yunPayTime, string yunPayChannel)
        {
            ResultVO rv = new ResultVO();
            rv.Code = 0;
            rv.Message = "操作失败";
            StringBuilder sqlsb = new StringBuilder();
            if (string.IsNullOrEmpty(orderNumber))
            {
                orderNumber = plate.plateNumber + "_" + prepayType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            }
            // An empty online order number falls back to the local one, which may itself have been
            // generated just above, so yunOrderNumber is not left empty in the row.
            if (string.IsNullOrEmpty(yunOrderNumber))
            {
                yunOrderNumber = orderNumber;
            }
            sqlsb.Append("insert into Sys_Park_OutParkRecords_PayDetails(plateNumber,InParkTime,prePayMoney,prepayType,ChargeTime,ChargeName,orderNumber,InParkID,yunOrderNumber,yunPayTime,yunPayChannel) values(");
            sqlsb.Append("'" + EscapeSql(plate.plateNumber) + "','" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'," + money + "," + prepayType + ",");
            // ChargeTime again comes from the server's GetDate(), separate from the
            // caller-supplied yunPayTime text.
            sqlsb.Append("GetDate(),'" + EscapeSql(userName) + "','" + EscapeSql(orderNumber) + "'," + plate.inParkId + ",'" + EscapeSql(yunOrderNumber) + "','" + EscapeSql(yunPayTime) + "','" + EscapeSql(yunPayChannel) + "')");
            int state = DBHelper.ExecuteNonQuery(sqlsb.ToString());
            if (state > 0)
            {
                rv.Code = 1;
                rv.Message = "成功";
            }
            return rv;
        }
        /// <summary>
        /// Same as the previous overload plus a status column, written unquoted as an integer.
        /// </summary>
        public static ResultVO SavePrePayByPlate(ParkPlateInfo plate, string orderNumber,
            decimal money, int prepayType, string userName, string yunOrderNumber, string yunPayTime, string yunPayChannel, int status)
        {
            ResultVO rv = new ResultVO();
            rv.Code = 0;
            rv.Message = "操作失败";
            StringBuilder sqlsb = new StringBuilder();
            if (string.IsNullOrEmpty(orderNumber))
            {
                orderNumber = plate.plateNumber + "_" + prepayType + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
            }
            if (string.IsNullOrEmpty(yunOrderNumber))
            {
                // Same fallback as the previous overload: the local order number stands in for a
                // missing online one.
                yunOrderNumber = orderNumber;
            }
            sqlsb.Append("insert into Sys_Park_OutParkRecords_PayDetails(plateNumber,InParkTime,prePayMoney,prepayType,ChargeTime,ChargeName,orderNumber,InParkID,yunOrderNumber,yunPayTime,yunPayChannel,status) values(");
            sqlsb.Append("'" + EscapeSql(plate.plateNumber) + "','" + plate.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "'," + money + "," + prepayType + ",");
            sqlsb.Append("GetDate(),'" + EscapeSql(userName) + "','" + EscapeSql(orderNumber) + "'," + plate.inParkId + ",'" + EscapeSql(yunOrderNumber) + "','" + EscapeSql(yunPayTime) + "','" + EscapeSql(yunPayChannel) + "'," + status + ")");
            int state = DBHelper.ExecuteNonQuery(sqlsb.ToString());
            if (state > 0)
            {
                rv.Code = 1;
                rv.Message = "成功";
            }
            return rv;
        }
        /// <summary>
        /// 收费时，更新实收记录表
        /// </summary>
        /// <param name="plate"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static ResultVO SaveInParkRecordByFreeAndPrePayDetail(ParkPlateInfo plate, int type)
        {
            // Writes the four totals already held on the plate back to its in-park record, matched
            // by id = plate.inParkId; nothing here recalculates them, so they must be final before
            // the call.
            ResultVO rv = new ResultVO();
            rv.Code = 0;
            rv.Message = "操作失败";
            StringBuilder sqlsb = new StringBuilder();
            sqlsb.Append("update Sys_Park_InParkRecords set receiveMoney=" + plate.receiveMoney + ",prePayMoney=" + plate.prePayMoney + ",freeMoney=" + plate.freeMoney + ",nowPayMoney=" + plate.nowPayMoney);
            // Only type 1 also stamps chargeTime with the server time; any other type updates the
            // money columns alone.
            if (type == 1)
            {
                sqlsb.Append(",chargeTime=GetDate() ");
            }
            sqlsb.Append(" where id=" + plate.inParkId);
            int state = DBHelper.ExecuteNonQuery(sqlsb.ToString());
            // Code 1 means at least one row matched inParkId; an id that matches nothing leaves
            // the failure result.
            if (state > 0)
            {
                rv.Code = 1;
                rv.Message = "成功";
            }
            return rv;
        }
        #endregion

        #region 地库 超时检测
        /// <summary>
        /// At exit, decides whether a vehicle whose owner holds underground-lot control rights must
        /// pay as an overstay. When a limit is exceeded, it sets plateState to momentPay and fills
        /// parkHoursOverMinutes, payResume and ChargeStandardId on park. Time1 bounds time spent
        /// away from the underground lot, and Time2 bounds the time from leaving it to leaving the
        /// site.
        /// </summary>
        private static ParkPlateInfo CheckSmallParkNo(ParkPlateInfo park, ControlInfo control)
        {
            // When the exemption switch is 1, any auth type listed in the comma-separated
            // FailStopCids setting returns at once; e.g. "3,5" exempts vehicles whose authType
            // prints as 3 or 5, compared as exact strings, so a space after a comma stops a match.
            if (ParkConfig.ParkFix_SmallPark_FailStopCidNoLitmit == 1)
            {
                if (!string.IsNullOrEmpty(ParkConfig.ParkFix_SmallPark_FailStopCids))
                {
                    string[] aryT = ParkConfig.ParkFix_SmallPark_FailStopCids.Split(',');
                    if (aryT != null && aryT.Length > 0)
                    {
                        for (int i = 0; i < aryT.Length; i++)
                        {
                            if (aryT[i].Equals(park.authType.ToString()))
                            {
                                // Logs the exemption with the auth type's display text before
                                // returning park unchanged.
                                Log.Debug(park.plateNumber + "|某些车辆类型不受地库违停规则限制：" + park.authTypeStr);
                                return park;
                            }
                        }
                    }
                }
            }
            // parkHourLevel ends as the highest parkLevel across the owner's controls and never
            // below 1; isNeedCheckPark becomes true if any control has cParkType 2, and without
            // one none of the overstay checks below run.
            bool isNeedCheckPark = false;
            int parkHourLevel = 1;
            List<AuthGroupControl> myAgcList = null;
            // The group cache is loaded on first use or when empty; an owner with no entry leaves
            // isNeedCheckPark false, so park comes back unchanged apart from possibly its exit
            // control name.
            if (AuthGroupList == null || AuthGroupList.Count == 0)
            {
                InitAuthGroupList();
            }
            if (AuthGroupList != null && AuthGroupList.Count > 0)
            {
                // The lookup is keyed by park.personInfo.id, so personInfo must be set before this
                // method is called.
                if (AuthGroupList.ContainsKey(park.personInfo.id))
                {
                    myAgcList = AuthGroupList[park.personInfo.id];
                    if (myAgcList != null && myAgcList.Count > 0)
                    {
                        for (int j = 0; j < myAgcList.Count; j++)
                        {
                            if (myAgcList[j].parkLevel > parkHourLevel)
                            {
                                parkHourLevel = myAgcList[j].parkLevel;
                            }
                            //是否某些控制点需要判断重复
                            if (myAgcList[j].cParkType == 2)
                            {
                                isNeedCheckPark = true;
                            }
                        }
                    }
                }
            }
            if (string.IsNullOrEmpty(park.OutParkControlName))
            {
                // A missing exit control name is filled with the first active ground exit (cIOType
                // 2, cParkType 1, camera state not 3); the repeated-entry gap checks below require
                // this name to be non-empty.
                park.OutParkControlName = DBHelper.ExecuteValue(@"select TOP 1 cName from V_Park_Control where cIOType=2 and cParkType=1 and cCameraState<>3");
            }
            #region 修正判断 2022-08-10
            // count is the number of underground entry rows (cIOType 1) logged for this stay; more
            // than one means the vehicle went into the underground lot more than once.
            int count = DBHelper.ExecuteScalar("select count(1) from Sys_Park_InParkRecords_small where InParkRecordId=" + park.inParkId + " and cIOType=1");

            if (isNeedCheckPark && myAgcList != null)
            {
                // This branch applies when an underground entry was recorded at or after the
                // ground entry; otherwise the final else-if treats the vehicle as never having
                // gone underground.
                if (!string.IsNullOrEmpty(park.InParkControlName2) && park.InParkTime2 >= park.InParkTime)
                {
                    if (count > 1)
                    {
                        #region 进出多次
                        StringBuilder sbParkTime = new StringBuilder();
                        long parkTime = 0;
                        // Above level 2, the level of the underground control actually entered is
                        // looked up; a level lower than the owner's highest counts as not reaching
                        // the permitted lot, and the whole stay is then measured against Time1.
                        if (parkHourLevel > 2)
                        {
                            int parkLevel2 = 0;
                            parkLevel2 = DBHelper.ExecuteScalar("select parkLevel from V_Park_AuthGroupControls where personId=" + park.personInfo.id + " and cName='" + EscapeSql(park.InParkControlName2) + "'");
                            if (parkLevel2 < parkHourLevel)//未进入此级的地库，进入地下停车场，计算超时
                            {
                                TimeSpan ts = park.OutParkTime - park.InParkTime;
                                // This whole-stay check is strict: with Time1 of 30, a stay of
                                // exactly 30 minutes is not charged, while the gap and delay
                                // checks below do charge at exactly 30.
                                if (ts.TotalMinutes > ParkConfig.ParkFix_SmallPark_FailStop_Time1)
                                {
                                    // Casting TotalMinutes to long truncates, so 45.9 minutes is
                                    // recorded as 45; the summary text truncates to int the same
                                    // way.
                                    park.parkHoursOverMinutes = (long)(ts.TotalMinutes);

                                    park.payResume = "违停车辆收费,有第" + parkHourLevel + "级地库权限,未进入此级别地库,并且超时" + ((int)(ts.TotalMinutes)) + "分钟";
                                    park.plateState = EnumUtil.TPARK_PLATE_STATE.momentPay;
                                    // Charge standard source: 1 takes the exit control's standard,
                                    // 2 the owner's plate standard pChargeId, and any other value
                                    // the fixed ParkFix_SmallPark_FailStop_ChargeId; the same
                                    // switch repeats in every charging branch below.
                                    switch (ParkConfig.ParkFix_SmallPark_FailStop_Charge)
                                    {
                                        case 1:
                                            park.ChargeStandardId = control.ChargeStandardId;
                                            break;
                                        case 2:
                                            park.ChargeStandardId = park.personInfo.plate.pChargeId;
                                            break;
                                        default:
                                            park.ChargeStandardId = ParkConfig.ParkFix_SmallPark_FailStop_ChargeId;
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // The gap sum needs an underground exit after the ground entry and
                                // a known exit control name; without both, this branch makes no
                                // repeated-entry charge.
                                if (park.OutParkTime2 > park.InParkTime && !string.IsNullOrEmpty(park.OutParkControlName))
                                {
                                    sbParkTime.Clear();
                                    // Numbers the underground exits and entries by time and pairs
                                    // the nth exit with the (n+1)th entry, summing the positive
                                    // minute gaps spent above ground between visits; e.g. entries
                                    // at 8:00 and 9:00 with exits at 8:20 and 9:30 give one pair,
                                    // 8:20 to 9:00, so 40 minutes, while the last exit has no
                                    // later entry and drops out as null.
                                    sbParkTime.Append("select sum(diffmin) from (");
                                    sbParkTime.Append("SELECT  datediff(minute,a.InOutTime,b.InOutTime) as 'diffmin'");
                                    sbParkTime.Append(" FROM (select row_number()over(order by InOutTime) as id,InOutTime from Sys_Park_InParkRecords_small where InParkRecordId=" + park.inParkId + " and cIOType=2) as a");
                                    sbParkTime.Append(" LEFT JOIN (select row_number()over(order by InOutTime) as id,InOutTime from Sys_Park_InParkRecords_small where InParkRecordId=" + park.inParkId + " and cIOType=1) as b");
                                    sbParkTime.Append(" ON a.id = b.id - 1 ) c where c.diffmin>0");
                                    parkTime = DBHelper.ExecuteLongValue(sbParkTime.ToString());

                                    // Compared with >=, so a total exactly equal to Time1 is
                                    // charged.
                                    if (parkTime >= ParkConfig.ParkFix_SmallPark_FailStop_Time1)
                                    {
                                        park.parkHoursOverMinutes = parkTime;
                                        park.plateState = EnumUtil.TPARK_PLATE_STATE.momentPay;

                                        // The summary reports the summed gap minutes, not the
                                        // length of the whole stay.
                                        park.payResume = "违停车辆收费,重复进出地库,累计超时" + parkTime + "分钟";
                                        switch (ParkConfig.ParkFix_SmallPark_FailStop_Charge)
                                        {
                                            case 1:
                                                park.ChargeStandardId = control.ChargeStandardId;
                                                break;
                                            case 2:
                                                park.ChargeStandardId = park.personInfo.plate.pChargeId;
                                                break;
                                            default:
                                                park.ChargeStandardId = ParkConfig.ParkFix_SmallPark_FailStop_ChargeId;
                                                break;
                                        }
                                    }
                                }
                            }
                        }
                        else if (park.OutParkTime2 > park.InParkTime && !string.IsNullOrEmpty(park.OutParkControlName))
                        {
                            // Owners at level 2 or below get the same gap sum without any check of
                            // which underground control they entered.
                            sbParkTime.Clear();
                            sbParkTime.Append("select sum(diffmin) from (");
                            sbParkTime.Append("SELECT  datediff(minute,a.InOutTime,b.InOutTime) as 'diffmin'");
                            sbParkTime.Append(" FROM (select row_number()over(order by InOutTime) as id,InOutTime from Sys_Park_InParkRecords_small where InParkRecordId=" + park.inParkId + " and cIOType=2) as a");
                            sbParkTime.Append(" LEFT JOIN (select row_number()over(order by InOutTime) as id,InOutTime from Sys_Park_InParkRecords_small where InParkRecordId=" + park.inParkId + " and cIOType=1) as b");
                            sbParkTime.Append(" ON a.id = b.id - 1 ) c where c.diffmin>0");
                            parkTime = DBHelper.ExecuteLongValue(sbParkTime.ToString());
                            if (parkTime >= ParkConfig.ParkFix_SmallPark_FailStop_Time1)
                            {
                                park.parkHoursOverMinutes = parkTime;
                                park.plateState = EnumUtil.TPARK_PLATE_STATE.momentPay;

                                park.payResume = "违停车辆收费,重复进出地库,累计超时" + parkTime + "分钟";
                                switch (ParkConfig.ParkFix_SmallPark_FailStop_Charge)
                                {
                                    case 1:
                                        park.ChargeStandardId = control.ChargeStandardId;
                                        break;
                                    case 2:
                                        park.ChargeStandardId = park.personInfo.plate.pChargeId;
                                        break;
                                    default:
                                        park.ChargeStandardId = ParkConfig.ParkFix_SmallPark_FailStop_ChargeId;
                                        break;
                                }
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 进出一次
                        // With at most one underground entry, owners above level 2 first go
                        // through the same level check as in the repeated-entry branch.
                        if (parkHourLevel > 2)
                        {
                            int parkLevel2 = 0;
                            parkLevel2 = DBHelper.ExecuteScalar("select parkLevel from V_Park_AuthGroupControls where personId=" + park.personInfo.id + " and cName='" + EscapeSql(park.InParkControlName2) + "'");
                            if (parkLevel2 < parkHourLevel)//未进入此级的地库，进入地下停车场，计算超时
                            {
                                TimeSpan ts = park.OutParkTime - park.InParkTime;
                                if (ts.TotalMinutes > ParkConfig.ParkFix_SmallPark_FailStop_Time1)
                                {
                                    park.parkHoursOverMinutes = (long)(ts.TotalMinutes);

                                    park.payResume = "违停车辆收费,有第" + parkHourLevel + "级地库权限,未进入此级别地库,并且超时" + ((int)(ts.TotalMinutes)) + "分钟";
                                    park.plateState = EnumUtil.TPARK_PLATE_STATE.momentPay;
                                    switch (ParkConfig.ParkFix_SmallPark_FailStop_Charge)
                                    {
                                        case 1:
                                            park.ChargeStandardId = control.ChargeStandardId;
                                            break;
                                        case 2:
                                            park.ChargeStandardId = park.personInfo.plate.pChargeId;
                                            break;
                                        default:
                                            park.ChargeStandardId = ParkConfig.ParkFix_SmallPark_FailStop_ChargeId;
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // The delay from ground entry to first underground entry starts as
                                // InParkTime2 minus InParkTime and is replaced by the earliest
                                // logged entry row when one parses; TryParse leaves tmpT at
                                // DateTime.MinValue on failure or an empty result, which keeps the
                                // fallback.
                                TimeSpan ts = park.InParkTime2 - park.InParkTime;
                                string valT = DBHelper.ExecuteValue("select Top 1 InOutTime from Sys_Park_InParkRecords_small  where InParkRecordId=" + park.inParkId +
                                    " and cIOType=1 order by InOutTime asc ");
                                DateTime tmpT;
                                DateTime.TryParse(valT, out tmpT);
                                if (tmpT > DateTime.MinValue)
                                {
                                    ts = tmpT - park.InParkTime;
                                }
                                if (ts.TotalMinutes >= ParkConfig.ParkFix_SmallPark_FailStop_Time1)//入场后超时才进入地库
                                {
                                    park.parkHoursOverMinutes = (long)(ts.TotalMinutes);
                                    park.plateState = EnumUtil.TPARK_PLATE_STATE.momentPay;

                                    park.payResume = "违停车辆收费,入场后超时才进入地库,时间超时" + ((int)(ts.TotalMinutes)) + "分钟";
                                    switch (ParkConfig.ParkFix_SmallPark_FailStop_Charge)
                                    {
                                        case 1:
                                            park.ChargeStandardId = control.ChargeStandardId;
                                            break;
                                        case 2:
                                            park.ChargeStandardId = park.personInfo.plate.pChargeId;
                                            break;
                                        default:
                                            park.ChargeStandardId = ParkConfig.ParkFix_SmallPark_FailStop_ChargeId;
                                            break;
                                    }
                                }
                                else if (!string.IsNullOrEmpty(park.OutParkControlName2) && park.OutParkTime > park.OutParkTime2)
                                {
                                    // Reached only when the vehicle was not late going down: the
                                    // time from its underground exit to the ground exit is checked
                                    // against Time2, using the latest logged underground exit row
                                    // in place of OutParkTime2 when that row parses.
                                    TimeSpan ts2 = park.OutParkTime - park.OutParkTime2;
                                    string valT2 = DBHelper.ExecuteValue("select Top 1 InOutTime from Sys_Park_InParkRecords_small  where InParkRecordId=" + park.inParkId +
                                        " and cIOType=2 order by InOutTime desc ");
                                    DateTime tmpT2;
                                    DateTime.TryParse(valT2, out tmpT2);
                                    if (tmpT2 > DateTime.MinValue)
                                    {
                                        ts2 = park.OutParkTime - tmpT2;
                                    }
                                    if (ts2.TotalMinutes >= ParkConfig.ParkFix_SmallPark_FailStop_Time2)//地库出口到地面出口停留时间超时
                                    {
                                        park.parkHoursOverMinutes = (long)(ts2.TotalMinutes);
                                        // The minutes recorded here run from the underground exit
                                        // to the ground exit, not across the whole stay.
                                        park.payResume = "违停车辆收费,出地库后停车超时才出场,超时" + ((int)(ts2.TotalMinutes)) + "分钟";

                                        park.plateState = EnumUtil.TPARK_PLATE_STATE.momentPay;
                                        switch (ParkConfig.ParkFix_SmallPark_FailStop_Charge)
                                        {
                                            case 1:
                                                park.ChargeStandardId = control.ChargeStandardId;
                                                break;
                                            case 2:
                                                park.ChargeStandardId = park.personInfo.plate.pChargeId;
                                                break;
                                            default:
                                                park.ChargeStandardId = ParkConfig.ParkFix_SmallPark_FailStop_ChargeId;
                                                break;
                                        }
                                    }
                                }

                            }
                        }
                        else
                        {
                            // Owners at level 2 or below skip the level lookup and go straight to
                            // the entry-delay and exit-delay checks, which match those in the
                            // branch above.
                            TimeSpan ts = park.InParkTime2 - park.InParkTime;
                            string valT = DBHelper.ExecuteValue("select Top 1 InOutTime from Sys_Park_InParkRecords_small  where InParkRecordId=" + park.inParkId +
                                " and cIOType=1 order by InOutTime asc ");
                            DateTime tmpT;
                            DateTime.TryParse(valT, out tmpT);
                            if (tmpT > DateTime.MinValue)
                            {
                                ts = tmpT - park.InParkTime;
                            }
                            if (ts.TotalMinutes >= ParkConfig.ParkFix_SmallPark_FailStop_Time1)//入场后超时才进入地库
                            {
                                park.parkHoursOverMinutes = (long)(ts.TotalMinutes);
                                park.plateState = EnumUtil.TPARK_PLATE_STATE.momentPay;

                                park.payResume = "违停车辆收费,入场后超时才进入地库,时间超时" + ((int)(ts.TotalMinutes)) + "分钟";
                                switch (ParkConfig.ParkFix_SmallPark_FailStop_Charge)
                                {
                                    case 1:
                                        park.ChargeStandardId = control.ChargeStandardId;
                                        break;
                                    case 2:
                                        park.ChargeStandardId = park.personInfo.plate.pChargeId;
                                        break;
                                    default:
                                        park.ChargeStandardId = ParkConfig.ParkFix_SmallPark_FailStop_ChargeId;
                                        break;
                                }
                            }
                            else if (!string.IsNullOrEmpty(park.OutParkControlName2) && park.OutParkTime > park.OutParkTime2)
                            {
                                TimeSpan ts2 = park.OutParkTime - park.OutParkTime2;
                                // The latest underground exit row takes precedence over
                                // OutParkTime2 when it parses, as in the branch above.
                                string valT2 = DBHelper.ExecuteValue("select Top 1 InOutTime from Sys_Park_InParkRecords_small  where InParkRecordId=" + park.inParkId +
                                    " and cIOType=2 order by InOutTime desc ");
                                DateTime tmpT2;
                                DateTime.TryParse(valT2, out tmpT2);
                                if (tmpT2 > DateTime.MinValue)
                                {
                                    ts2 = park.OutParkTime - tmpT2;
                                }
                                if (ts2.TotalMinutes >= ParkConfig.ParkFix_SmallPark_FailStop_Time2)//地库出口到地面出口停留时间超时
                                {
                                    park.parkHoursOverMinutes = (long)(ts2.TotalMinutes);
                                    park.payResume = "违停车辆收费,出地库后出场时间超时" + ((int)(ts2.TotalMinutes)) + "分钟";
                                    park.plateState = EnumUtil.TPARK_PLATE_STATE.momentPay;
                                    switch (ParkConfig.ParkFix_SmallPark_FailStop_Charge)
                                    {
                                        case 1:
                                            park.ChargeStandardId = control.ChargeStandardId;
                                            break;
                                        case 2:
                                            park.ChargeStandardId = park.personInfo.plate.pChargeId;
                                            break;
                                        default:
                                            park.ChargeStandardId = ParkConfig.ParkFix_SmallPark_FailStop_ChargeId;
                                            break;
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
                else if (park.OutParkTime >= park.InParkTime)
                {
                    // No underground entry at or after the ground entry: the whole stay is
                    // measured against Time1 with the same strict comparison, and a stay whose
                    // exit time precedes its entry time skips the check.
                    TimeSpan ts = park.OutParkTime - park.InParkTime;
                    if (ts.TotalMinutes > ParkConfig.ParkFix_SmallPark_FailStop_Time1)
                    {
                        park.parkHoursOverMinutes = (long)(ts.TotalMinutes);
                        park.payResume = "违停车辆收费,有地库权限,未进入地库,并且超时" + ((int)(ts.TotalMinutes)) + "分钟";
                        park.plateState = EnumUtil.TPARK_PLATE_STATE.momentPay;

                        switch (ParkConfig.ParkFix_SmallPark_FailStop_Charge)
                        {
                            case 1:
                                park.ChargeStandardId = control.ChargeStandardId;
                                break;
                            case 2:
                                park.ChargeStandardId = park.personInfo.plate.pChargeId;
                                break;
                            default:
                                park.ChargeStandardId = ParkConfig.ParkFix_SmallPark_FailStop_ChargeId;
                                break;
                        }
                    }
                }
            }
            #endregion
            // park is changed in place and returned; when no rule fires, its state and charge
            // standard stay as they came in.
            return park;
        }
        /// <summary>
        /// 保存地库使用大车场系统计时的记录
        /// </summary>
        /// <param name="park">车辆对象</param>
        /// <param name="control">控制点</param>
        /// <param name="beforeBalance">操作前的时间</param>
        /// <param name="useBalance">操作使用的时间</param>
        /// <param name="afterBalance">操作后的时间</param>
        public static void SaveBalanceRecords(ParkPlateInfo park, ControlInfo control, decimal beforeBalance, decimal useBalance, decimal afterBalance)
        {
            // Logs one balance movement with entry and exit times formatted as yyyy-MM-dd
            // HH:mm:ss, plus the exit control and user names; the DBHelper result is not checked,
            // so the caller is not told whether the row was written.
            StringBuilder sqlsb = new StringBuilder();
            sqlsb.Append("insert into Sys_Park_BalanceRecords(plateNumber,inTime,outTime,beforeBalance,useBalance,afterBalance,");
            sqlsb.Append("outControlName,outControlUser,createTime) values('" + EscapeSql(park.plateNumber) + "','" + park.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + park.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            sqlsb.Append(beforeBalance + "," + useBalance + "," + afterBalance + ",'" + EscapeSql(park.OutParkControlName) + "','" + EscapeSql(park.OutParkUserName) + "',GetDate())");
            DBHelper.ExecuteNonQuery(sqlsb.ToString());
        }
        /// <summary>
        /// Writes the same log to Sys_Park_BalanceRecords2, taking balances as whole-number longs
        /// instead of decimals.
        /// </summary>
        public static void SaveBalanceRecords2(ParkPlateInfo park, ControlInfo control, long beforeBalance, long useBalance, long afterBalance)
        {
            StringBuilder sqlsb = new StringBuilder();
            sqlsb.Append("insert into Sys_Park_BalanceRecords2(plateNumber,inTime,outTime,beforeBalance,useBalance,afterBalance,");
            sqlsb.Append("outControlName,outControlUser,createTime) values('" + EscapeSql(park.plateNumber) + "','" + park.InParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + park.OutParkTime.ToString("yyyy-MM-dd HH:mm:ss") + "',");
            sqlsb.Append(beforeBalance + "," + useBalance + "," + afterBalance + ",'" + EscapeSql(park.OutParkControlName) + "','" + EscapeSql(park.OutParkUserName) + "',GetDate())");
            DBHelper.ExecuteNonQuery(sqlsb.ToString());
        }
        #endregion

        /// <summary>
        /// 数值字符串转为SQL数值文本，非数值返回null
        /// </summary>
        private static string ToSqlNumber(string value)
        {
            // Parses with NumberStyles.Float under the invariant culture, so "12.5", " -3 " and
            // "1e2" are accepted while "1,000" and "12,5" fail. The decimal is printed back in
            // invariant form and keeps its scale, so "2.50" stays "2.50" and "1e2" becomes "100".
            // Null or empty input fails the parse and returns null.
            decimal number;
            if (decimal.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return number.ToString(CultureInfo.InvariantCulture);
            }
            return null;
        }
    }
}
