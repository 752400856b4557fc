/*
 * Saves people and their plates through PersonDao and PlateDao, then reads them back through the
 * same paged query that the plate list runs. Register is shared with GateTests: it stores the
 * person first, uses the id from that save as the plate's owner, and returns the saved plate. The
 * tests then update, cancel and delete through PlateDao and check either the list query or the
 * tables directly.
 */
using System;
using System.Data;
using Park.Tests.Database;
using Park_common.entity.plate;
using Park_common.unit;
using Park_manage_dao.plate;
using Xunit;

namespace Park.Tests.Libs
{
    /// <summary>
    /// A person with a plate saved as 004's Form_PersonAddOrEdit saves them (PersonDao, PlateDao) and
    /// read back by the query of 004's plate list (Form_PlateList.InitTable).
    /// </summary>
    public class PlateListTests
    {
        public PlateListTests()
        {
            SchemaDatabase.Create();
        }

        /// <summary>
        /// The plate is saved as a monthly one (authType 1) with plateType 1. Begin and end are
        /// stored as yyyy-MM-dd HH:mm:ss text, the same form in which the list later returns
        /// endTime.
        /// </summary>
        internal static Plate Register(string name, string plateNumber, int chargeId, DateTime begin, DateTime end)
        {
            Person person = new Person();
            person.pName = name;
            person.pPhone = "13800000000";
            person.departId = 1;
            // PersonDao.Save hands back the stored Person in data, and its id becomes the plate's
            // owner; the person is placed in department 1.
            long personId = ((Person)PersonDao.Save(person).data).id;
            Plate plate = new Plate();
            plate.personId = personId;
            plate.plateNumber = plateNumber;
            plate.plateType = 1;
            plate.authType = 1;
            plate.pChargeId = chargeId;
            plate.beginTime = begin.ToString("yyyy-MM-dd HH:mm:ss");
            plate.endTime = end.ToString("yyyy-MM-dd HH:mm:ss");
            plate.createName = "admin";
            // The tests expect the saved plate's id to be set on this same object after the save.
            PlateDao.Save(plate);
            return plate;
        }

        private static DataTable PlateList(string plateNumber)
        {
            // Returns page 1 (rows 1 to 20), newest plateId first. It matches plate numbers that
            // contain the given text anywhere, so "B888" finds 粤B88888.
            return DBHelper.ExecuteDataTable("select * from(select *,row_number() OVER(order by plateId desc) as rn from V_Park_PlateList_Query q  where 1=1  and plateNumber like '%"
                + plateNumber + "%' ) a where 1=1  and rn between 1  and 20  order by plateId desc");
        }

        [Fact]
        public void ASavedPersonAndPlateShowInThePlateList()
        {
            Plate plate = Register("张三", "粤B88888", 0, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31, 23, 59, 59));
            Assert.True(plate.id > 0);

            DataTable dt = PlateList("B888");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("张三", dt.Rows[0]["pName"].ToString());
            Assert.Equal("13800000000", dt.Rows[0]["pPhone"].ToString());
            Assert.Equal(plate.personId.ToString(), dt.Rows[0]["personId"].ToString());
            Assert.Equal(plate.id.ToString(), dt.Rows[0]["plateId"].ToString());
            // authType 1 appears in the list as 月租车.
            Assert.Equal("月租车", dt.Rows[0]["authTypeStr"].ToString());
            Assert.Equal("2025-12-31 23:59:59", dt.Rows[0]["endTime"].ToString());
        }

        [Fact]
        public void AnUpdatedPlateKeepsItsOwnerAndTakesTheNewValidity()
        {
            Plate plate = Register("张三", "粤B88888", 0, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31));
            plate.endTime = "2026-06-30 00:00:00";
            // Update reports Code 1; the list then shows the new end time while the owner's name
            // stays unchanged.
            Assert.Equal(1, PlateDao.Update(plate).Code);
            DataTable dt = PlateList("B888");
            Assert.Equal("2026-06-30 00:00:00", dt.Rows[0]["endTime"].ToString());
            Assert.Equal("张三", dt.Rows[0]["pName"].ToString());
        }

        [Fact]
        public void CancellingTheAuthorisationKeepsThePlateAsATemporaryOne()
        {
            Plate plate = Register("张三", "粤B88888", 0, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31));
            Assert.Equal(1, PlateDao.CancelAuth(plate.id).Code);
            DataTable dt = PlateList("B888");
            // Cancelling sets authType to 0 and empties endTime, but the plate row stays in the
            // list.
            Assert.Equal("0", dt.Rows[0]["authType"].ToString());
            Assert.Equal("", dt.Rows[0]["endTime"].ToString());
        }

        [Fact]
        public void DeletingPlatesLeavesTheOwnerAndDeletingPersonsTakesTheirPlates()
        {
            Plate first = Register("张三", "粤B88881", 0, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31));
            Plate second = Register("李四", "粤B88882", 0, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31));

            // Mode 1 takes plate ids: the plate row is removed and its owner is kept.
            Assert.Equal(1, PlateDao.DeletePlateOrPerson(first.id.ToString(), 1).Code);
            Assert.Equal(1, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Person where id=" + first.personId));
            Assert.Equal(0, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate where id=" + first.id));

            // Mode 2 takes person ids and removes those people together with their plates, leaving
            // both tables empty.
            Assert.Equal(1, PlateDao.DeletePlateOrPerson(first.personId + "," + second.personId, 2).Code);
            Assert.Equal(0, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Person"));
            Assert.Equal(0, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate"));
            // A list holding only a comma names no id, and the call reports Code 0.
            Assert.Equal(0, PlateDao.DeletePlateOrPerson(",", 2).Code);
        }
    }
}
