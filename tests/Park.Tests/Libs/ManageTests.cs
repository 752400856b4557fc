/*
 * Checks two back-office data operations on the database set up before each test. selectTree reads
 * Sys_Park_Depart either whole or narrowed to one named department. ControlDao.Edit applies one
 * charge standard to a comma-separated list of lane ids.
 */
using System;
using System.Data;
using Park.Tests.Database;
using Park_common.entity.control;
using Park_common.unit;
using Park_manage_dao;
using Park_manage_dao.control;
using Xunit;

namespace Park.Tests.Libs
{
    /// <summary>
    /// The department tree of 004's plate list and 004's batch edit of lanes.
    /// </summary>
    public class ManageTests
    {
        public ManageTests()
        {
            SchemaDatabase.Create();
        }

        [Fact]
        public void TheDepartmentTreeOfOneDepartmentHoldsItAsTopAndItsSubDepartments()
        {
            int a = DBHelper.ExecuteNonQuery("insert into Sys_Park_Depart(dName,dOrder,dParentId) values('一栋',2,1);select SCOPE_IDENTITY()");
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Depart(dName,dOrder,dParentId) values('一单元',3," + a + ")");
            DBHelper.ExecuteNonQuery("insert into Sys_Park_Depart(dName,dOrder,dParentId) values('二栋',4,1)");

            // The three inserted departments plus one the schema already holds make four rows in
            // the full tree.
            Assert.Equal(4, DepartmentDao.selectTree().Rows.Count);
            DataTable dt = DepartmentDao.selectTree("一栋");
            // Narrowed to 一栋, the tree holds that department and 一单元 beneath it.
            Assert.Equal(2, dt.Rows.Count);
            // Only the named department comes back without a parent, which makes it the top of the
            // returned tree.
            Assert.Equal(1, new DataView(dt, "dParentId is null", "", DataViewRowState.CurrentRows).Count);
        }

        [Fact]
        public void ABatchEditChangesEveryLaneListed()
        {
            for (int i = 1; i <= 3; i++)
            {
                DBHelper.ExecuteNonQuery("insert into Sys_Park_Control(cName,cNumber,cIOType,computerName) values('通道" + i + "'," + i + ",1,'" + Environment.MachineName + "')");
            }
            ControlInfo info = new ControlInfo();
            // ids names the lanes to change, here the first and third lanes inserted.
            info.ids = "1,3";
            info.ChargeStandardId = 7;
            info.computerName = Environment.MachineName;
            Assert.Equal(1, ControlDao.Edit(info).Code);
            // Lanes 1 and 3 take standard 7 while lane 2 keeps 0; the expected string assumes
            // QueryAll lists the lanes in the order 1, 2, 3.
            Assert.Equal("7,0,7", string.Join(",", Array.ConvertAll(new[] { 0, 1, 2 }, i => ControlDao.QueryAll()[i].ChargeStandardId)));
        }
    }
}
