/*
 * Reads and writes people in Sys_Park_Person, together with the plate each is linked to and their
 * authorization groups. GetPersonByPlateId takes the person from the person table joined to its
 * department and the plate from V_Park_PlateList. GetPersonByPlateId2 takes both from a single
 * V_Park_PlateList row. Save and three update variants differ in which columns they write and
 * whether they reset upload_yun. SaveAuthGroup replaces a person's group links, and DelAll empties
 * the person table.
 */
using Park_common.entity.plate;
using Park_common.entity.unit;
using Park_common.unit;
using System;
using System.Data;
using System.Linq;
using System.Text;

namespace Park_manage_dao.plate
{
    /// <summary>
    /// 人员信息
    /// </summary>
    public class PersonDao
    {
        /// <summary>
        /// 获取人员信息 
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Person GetPersonByPlateId(long id,long personId)
        {
            Person model = null;
            DataTable dt = null;
            // Query failures are logged and then return null, the same as "not found", which the
            // callers handle.
            try
            {
                // The INNER JOIN means a person whose departId has no row in Sys_Park_Depart is
                // not found. departName comes from the department's dName.
                dt = DBHelper.ExecuteDataTable("select p.*,d.dName as 'departName'  from Sys_Park_Person p  INNER JOIN Sys_Park_Depart d on p.departId=d.id where p.id=" + personId);
            }
            catch (Exception ex)
            {
                Park_common.logs.Log.Error("查询人员信息异常：" + ex.Message);
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                
                model = new Person();
                long personId2 = 0;
                // Numeric columns use TryParse and fall back to 0, so DBNull or bad text does not
                // throw. String columns use ToString, which turns DBNull into an empty string.
                long.TryParse(dt.Rows[0]["id"].ToString(), out personId2);
                model.id = personId2;
                model.pName = dt.Rows[0]["pName"].ToString();
                model.IDCardNumber = dt.Rows[0]["IDCardNumber"].ToString();
                model.pSex = dt.Rows[0]["pSex"].ToString();
                int departId = 0;
                int.TryParse(dt.Rows[0]["departId"].ToString(), out departId);
                model.departId = departId;
                model.departName = dt.Rows[0]["departName"].ToString();
                model.pAddress = dt.Rows[0]["pAddress"].ToString();
                model.address1 = dt.Rows[0]["address1"].ToString();
                model.address2= dt.Rows[0]["address2"].ToString();
                model.address3 = dt.Rows[0]["address3"].ToString();
                model.pPhone = dt.Rows[0]["pPhone"].ToString();
                int pParkSpaceCount = 0;
                int.TryParse(dt.Rows[0]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                model.pParkSpaceCount = pParkSpaceCount;
                model.pNumber = dt.Rows[0]["pNumber"].ToString();

                // The Plate is created first and attached even if the plate query below fails or
                // finds nothing, so callers get a Plate with default fields rather than null.
                Plate plate = new Plate();
                // Clearing dt stops a failed plate query from leaving the person table in dt,
                // where the plate columns read below do not exist.
                dt = null;
                try
                {
                    // The plate is found by the first argument, the plate id. personId only
                    // selected the person above.
                    dt = DBHelper.ExecuteDataTable("select * from  V_Park_PlateList where plateId="+id);
                }
                catch (Exception ex)
                {
                    Park_common.logs.Log.Error("查询人员信息异常：" + ex.Message);
                }
                if (dt != null && dt.Rows.Count > 0)
                {
                    long plateId = 0;
                    long.TryParse(dt.Rows[0]["plateId"].ToString(), out plateId);
                    plate.id = plateId;
                    // personId is copied from the person row already read, not from the view.
                    plate.personId = model.id;
                    plate.plateNumber = dt.Rows[0]["plateNumber"].ToString();
                    int plateType = 0;
                    int.TryParse(dt.Rows[0]["plateType"].ToString(), out plateType);
                    plate.plateType = plateType;
                    plate.plateParkingSpaceName = dt.Rows[0]["plateParkingSpaceName"].ToString();
                    plate.beginTime = dt.Rows[0]["beginTime"].ToString();
                    plate.endTime = dt.Rows[0]["endTime"].ToString();
                    plate.cNumber = dt.Rows[0]["cNumber"].ToString();
                    int authType = 0;
                    int.TryParse(dt.Rows[0]["authType"].ToString(), out authType);
                    plate.authType = authType;
                    int authTypeCode = 0;
                    int.TryParse(dt.Rows[0]["authTypeCode"].ToString(), out authTypeCode);
                    plate.authTypeCode = authTypeCode;
                    int plateStandard = 0;
                    int.TryParse(dt.Rows[0]["plateStandard"].ToString(), out plateStandard);
                    plate.plateStandard = plateStandard;
                    int pChargeId = 0;
                    int.TryParse(dt.Rows[0]["pChargeId"].ToString(), out pChargeId);
                    plate.pChargeId = pChargeId;
                    decimal balance = 0;
                    decimal.TryParse(dt.Rows[0]["balance"].ToString(), out balance);
                    plate.balance = balance;
                    plate.pRemark = dt.Rows[0]["pRemark"].ToString();
                    plate.cardNumber = dt.Rows[0]["cardNumber"].ToString();
                    long freeTime = 0;
                    long.TryParse(dt.Rows[0]["freeTime"].ToString(), out freeTime);
                    plate.freeTime = freeTime;
                    long parkHourMinutes = 0;
                    long.TryParse(dt.Rows[0]["parkHourMinutes"].ToString(), out parkHourMinutes);
                    // parkHourMinutes is filled here but not by GetPersonByPlateId2.
                    plate.parkHourMinutes = parkHourMinutes;
                }
                model.plate = plate;
            }
            return model;
        }
        /// <summary>
        /// 获取人员信息
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public static Person GetPersonByPlateId2(long id)
        {
            // Plate ids of zero or less return null without a query.
            if(id<=0) return null;
            Person model = null;
            DataTable dt = null;
            try
            {
                // Everything comes from the first V_Park_PlateList row for this plate id, and any
                // further matching rows are ignored.
                dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateId=" + id);
            }
            catch (Exception ex)
            {
                Park_common.logs.Log.Error("查询人员信息异常：" + ex.Message);
            }
            if (dt != null && dt.Rows.Count > 0)
            {
                // Compared with GetPersonByPlateId, this fills groupName, plateTypeStr and
                // authTypeStr, but not IDCardNumber, address1 to address3 or parkHourMinutes.
                model = new Person();
                long personId = 0;
                // The person id comes from the view's personId column.
                long.TryParse(dt.Rows[0]["personId"].ToString(), out personId);
                model.id = personId;
                model.pName = dt.Rows[0]["pName"].ToString();
                model.pSex = dt.Rows[0]["pSex"].ToString();
                int departId = 0;
                int.TryParse(dt.Rows[0]["departId"].ToString(), out departId);
                model.departId = departId;
                model.departName = dt.Rows[0]["departName"].ToString();
                model.groupName = dt.Rows[0]["groupName"].ToString();
                model.pAddress = dt.Rows[0]["pAddress"].ToString();
                model.pPhone = dt.Rows[0]["pPhone"].ToString();
                int pParkSpaceCount = 0;
                int.TryParse(dt.Rows[0]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                model.pParkSpaceCount = pParkSpaceCount;
                model.pNumber = dt.Rows[0]["pNumber"].ToString();

                Plate plate = new Plate();
                long plateId = 0;
                long.TryParse(dt.Rows[0]["plateId"].ToString(), out plateId);
                plate.id = plateId;
                plate.personId = model.id;
                plate.plateNumber = dt.Rows[0]["plateNumber"].ToString();
                plate.cardNumber = dt.Rows[0]["cardNumber"].ToString();
                int plateType = 0;
                int.TryParse(dt.Rows[0]["plateType"].ToString(), out plateType);
                plate.plateType = plateType;
                plate.plateTypeStr = dt.Rows[0]["plateTypeStr"].ToString();
                plate.plateParkingSpaceName = dt.Rows[0]["plateParkingSpaceName"].ToString();
                plate.beginTime = dt.Rows[0]["beginTime"].ToString();
                plate.endTime = dt.Rows[0]["endTime"].ToString();
                plate.cNumber = dt.Rows[0]["cNumber"].ToString();
                int authType = 0;
                int.TryParse(dt.Rows[0]["authType"].ToString(), out authType);
                plate.authType = authType;
                int plateStandard = 0;
                int.TryParse(dt.Rows[0]["plateStandard"].ToString(), out plateStandard);
                plate.plateStandard = plateStandard;
                plate.authTypeStr = dt.Rows[0]["authTypeStr"].ToString();
                int authTypeCode = 0;
                int.TryParse(dt.Rows[0]["authTypeCode"].ToString(), out authTypeCode);
                plate.authTypeCode = authTypeCode;
                int pChargeId = 0;
                int.TryParse(dt.Rows[0]["pChargeId"].ToString(), out pChargeId);
                plate.pChargeId = pChargeId;
                plate.pRemark = dt.Rows[0]["pRemark"].ToString();
                decimal balance = 0;
                decimal.TryParse(dt.Rows[0]["balance"].ToString(), out balance);
                plate.balance = balance;
                long freeTime = 0;
                long.TryParse(dt.Rows[0]["freeTime"].ToString(), out freeTime);
                plate.freeTime = freeTime;
                model.plate = plate;
            }
            return model;
        }

        /// <summary>
        /// 保存数据
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        public static ResultVO Save(Person person)
        {
           ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "操作失败";
            if (person == null)
            {
                result.Message = "参数为空";
                return result;
            }
            StringBuilder strSql = new StringBuilder();
            // Twelve columns are matched by position with the values below. departId and
            // pParkSpaceCount are written as bare numbers, and the rest are quoted.
            strSql.Append("insert into Sys_Park_Person(pName,pSex,departId,pAddress,address1,address2,address3,pPhone,IDCardNumber,pParkSpaceCount,pNumber,personIdStr) values(");
            strSql.Append("'" + SafeSql(person.pName) + "','" + SafeSql(person.pSex) + "'," + person.departId + ",'" + SafeSql(person.pAddress) + "','" + SafeSql(person.address1) + "','" + SafeSql(person.address2) + "','" + SafeSql(person.address3)
                + "','" + SafeSql(person.pPhone) + "','" + SafeSql(person.IDCardNumber) + "'," + person.pParkSpaceCount + ",'" + SafeSql(person.pNumber)+"',"+ "'"+SafeSql(person.personIdStr)+"');select SCOPE_IDENTITY()");
            int id = DBHelper.ExecuteNonQuery(strSql.ToString());
            if (id > 0)
            {
                person.id = id;
                result.Code = 1;
                result.data = person;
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
        /// 更新数据
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        public static ResultVO Update(Person person)
        {
            ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "操作失败";
            // An id of zero or less counts as missing, because the update is keyed on it.
            if (person == null || person.id<=0)
            {
                result.Message = "参数为空";
                return result;
            }
            StringBuilder strSql = new StringBuilder();
            // Resets upload_yun only, leaving upload_yun2 as stored. pNumber is written by Save
            // alone, and none of the update methods change it.
            strSql.Append("update Sys_Park_Person set upload_yun=0,pName='" + SafeSql(person.pName) + "',pSex='" + SafeSql(person.pSex) + "',departId=" + person.departId);
            strSql.Append(",pAddress='" + SafeSql(person.pAddress) + "',address1='" + SafeSql(person.address1) + "',address2='" + SafeSql(person.address2) + "',address3='" + SafeSql(person.address3)
                + "',pPhone='" + SafeSql(person.pPhone) + "',IDCardNumber='" + SafeSql(person.IDCardNumber) + "',pParkSpaceCount=" + person.pParkSpaceCount+",personIdStr='"+SafeSql(person.personIdStr)+"'  where id=" + person.id);
            int code = DBHelper.ExecuteNonQuery(strSql.ToString());
            if (code > 0)
            {
                result.Code = 1;
                result.data = person;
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
        /// 更新数据(不更新云端上传状态)
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        public static ResultVO UpdateSimple(Person person)
        {
            ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "操作失败";
            if (person == null || person.id <= 0)
            {
                result.Message = "参数为空";
                return result;
            }
            StringBuilder strSql = new StringBuilder();
            // Changes only pName, pSex, departId and pAddress. Phone, ID card, address1 to
            // address3, space count and personIdStr keep their stored values.
            strSql.Append("update Sys_Park_Person set pName='" + SafeSql(person.pName) + "',pSex='" + SafeSql(person.pSex) + "',departId=" + person.departId);
            strSql.Append(",pAddress='" + SafeSql(person.pAddress)+ "'  where id=" + person.id);
            int code = DBHelper.ExecuteNonQuery(strSql.ToString());
            if (code > 0)
            {
                result.Code = 1;
                result.data = person;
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
        /// 更新数据(不更新部门)
        /// </summary>
        /// <param name="person"></param>
        /// <returns></returns>
        public static ResultVO UpdateByJaldeVia(Person person)
        {
            ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "操作失败";
            if (person == null || person.id <= 0)
            {
                result.Message = "参数为空";
                return result;
            }
            StringBuilder strSql = new StringBuilder();
            // Same columns as Update except departId, which keeps its stored value. upload_yun is
            // still reset to 0.
            strSql.Append("update Sys_Park_Person set upload_yun=0,pName='" + SafeSql(person.pName) + "',pSex='" + SafeSql(person.pSex) + "'");
            strSql.Append(",pAddress='" + SafeSql(person.pAddress) + "',address1='" + SafeSql(person.address1) + "',address2='" + SafeSql(person.address2) + "',address3='" + SafeSql(person.address3)
                + "',pPhone='" + SafeSql(person.pPhone) + "',IDCardNumber='" + SafeSql(person.IDCardNumber) + "',pParkSpaceCount=" + person.pParkSpaceCount + ",personIdStr='" + SafeSql(person.personIdStr) + "'  where id=" + person.id);
            int code = DBHelper.ExecuteNonQuery(strSql.ToString());
            if (code > 0)
            {
                result.Code = 1;
                result.data = person;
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
        /// 清空整个表
        /// </summary>
        /// <returns></returns>
        public static ResultVO DelAll()
        {
            ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "操作失败";
           
            StringBuilder strSql = new StringBuilder();
            // No where clause, so every person row is deleted. Links in
            // Sys_Park_PersonAndAuthGroup are not touched here.
            strSql.Append("delete from Sys_Park_Person ");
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
        /// 保存人员授权分组
        /// </summary>
        /// <param name="personId"></param>
        /// <param name="authGroups"></param>
        /// <returns></returns>
        public static ResultVO SaveAuthGroup(long personId, string authGroups)
        {
            ResultVO result = new ResultVO();
            result.Code = 0;
            result.Message = "操作失败";
            // Rejects a missing person id or an empty group list before anything is deleted.
            if (personId <= 0 || string.IsNullOrEmpty(authGroups))
            {
                result.Message = "参数为空";
                return result;
            }
            StringBuilder strSql = new StringBuilder();
            string[] strGroups;
            // Both branches give one entry per comma-separated part: "3,5" gives two entries and
            // "3" gives one.
            if (authGroups.Contains(","))
            {
                strGroups = authGroups.Split(',');
            }
            else
            {
                strGroups = new string[] { authGroups };
            }
            int id = 0;
            // strGroups always holds at least one element, so this branch always runs and the
            // existing links are always deleted first.
            if (strGroups != null && strGroups.Length > 0)
            {//先删除之前的然后在保存现在的
                // The delete runs before any part is parsed. A list with no valid number, such as
                // "abc", removes the person's groups, adds none, and reports failure.
                DBHelper.ExecuteNonQuery("delete from Sys_Park_PersonAndAuthGroup where personId="+personId);
                for (int k = 0; k < strGroups.Length; k++)
                {
                    long groupId;
                    // Parts that are not whole numbers are skipped. Surrounding spaces are
                    // accepted by long.TryParse, and duplicates such as "3,3" are inserted twice.
                    if (!long.TryParse(strGroups[k], out groupId)) continue;
                    strSql.Clear();
                    strSql.Append("insert into Sys_Park_PersonAndAuthGroup(personId,authGroupId) values("+personId+","+groupId+")");
                    // id adds up what each insert returns. For example, "3,abc,5" runs two
                    // inserts, and any positive total counts as success.
                    id += DBHelper.ExecuteNonQuery(strSql.ToString());
                }
            }
           
            if (id > 0)
            {
                result.Code = 1;
                result.Message = "数据库操作成功";
            }
            else
            {
                result.Code = 0;
                // The failure message includes the raw group list as passed in.
                result.Message = "数据库操作失败 authGroups=" + authGroups;
            }
            return result;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string SafeSql(string value)
        {
            // Doubles single quotes (it's becomes it''s) and passes null through, which the
            // surrounding concatenation writes as ''.
            return value == null ? null : value.Replace("'", "''");
        }

    }
}
