/*
 * Runs one person through the plate screens on a fresh database as the signed-in admin.
 * Form_PersonAddOrEdit saves a monthly vehicle, and the rows it wrote are read back from the plate
 * list view, the charge table and the operation records. Form_PlateList then finds the plate by a
 * fragment and deletes it through its confirmation dialog. The inserts at the start supply the
 * authorisation group and the standards that the form's lists draw on.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Park.Tests.Database;
using Park_common.unit;
using Park_manage.plates;
using Xunit;

namespace Park.Tests.ManagePlates
{
    /// <summary>
    /// A person with a plate and an authorisation group added by Form_PersonAddOrEdit's save, found in
    /// Form_PlateList's paged query and deleted from there.
    /// </summary>
    public class PlateListTests
    {
        [Fact]
        public void APersonAddedWithAPlateIsFoundInThePlateListAndDeleted()
        {
            SchemaDatabase.Create();
            Forms.SignIn();
            // This is the group the view later reports for the plate.
            DBHelper.ExecuteNonQuery("insert into Sys_Park_AuthGroup(aName,aOrder,isDel) values('全部权限组',1,0)");
            DBHelper.ExecuteNonQuery("update Sys_Park_PlateStandard set pName='月卡',pMoney=300,unit='季' where id=1");// the shipped standard of monthly vehicles
            DBHelper.ExecuteNonQuery("insert into Sys_Park_ChargeStandard(cName,chargeType,plateType,isDel) values('临时车',1,1,0)");

            using (Form_PersonAddOrEdit add = new Form_PersonAddOrEdit(0, 0))
            {
                add.Show();
                Forms.Get<TextBox>(add, "textBox_pName").Text = "李四";
                // The plate is typed in lower case and without a province, yet the queries below
                // find it as 京B12345, the form the save stores it in.
                Forms.Get<TextBox>(add, "textBox_plateNumber").Text = "b12345";
                Forms.Get<ComboBox>(add, "comboBox_authType").SelectedValue = 1;
                Forms.Get<DateTimePicker>(add, "dtp_BeginDateYMD").Text = "2025-01-01";
                Forms.Get<DateTimePicker>(add, "dtp_EndDateYMD").Text = "2025-04-01";
                Forms.Get<NumericUpDown>(add, "numeric_FactMoney").Value = 300;
                // The period runs from the start of its first day to 23:59:59 of its last, and the
                // 300 paid is recorded as the amount received.
                Forms.Click(add, "btn_save");
            }
            Assert.Equal("新增成功", Forms.Messages[Forms.Messages.Count - 1]);
            DataTable saved = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where plateNumber='京B12345'");
            Assert.Equal(new object[] { "李四", "月租车", "全部权限组", "2025-01-01 00:00:00", "2025-04-01 23:59:59" },
                new[] { saved.Rows[0]["pName"], saved.Rows[0]["authTypeStr"], saved.Rows[0]["groupName"], saved.Rows[0]["beginTime"], saved.Rows[0]["endTime"] });
            Assert.Equal(300m, Convert.ToDecimal(DBHelper.ExecuteValue("select receiveMoney from Sys_Park_PlateCharge where plateNumber='京B12345'")));
            // OpType 1 marks the add; the delete below adds an OpType 3 record for the same plate.
            Assert.Equal(1, DBHelper.ExecuteScalar("select count(1) from Sys_Park_PlateOperationRecords where OpType=1 and plateNumber='京B12345'"));

            using (Form_PlateList list = new Form_PlateList())
            {
                list.Show();
                // A fragment of the plate is enough for the paged query to return the single row.
                Forms.Get<TextBox>(list, "textBox_plateNumber").Text = "B123";
                Forms.Invoke(list, "btn_seach_ItemClick");
                DataTable page = (DataTable)Forms.Get<GridControl>(list, "gridControl1").DataSource;
                Assert.Equal(1, page.Rows.Count);
                Assert.Equal("京B12345", page.Rows[0]["plateNumber"]);

                Forms.Get<GridView>(list, "gridView1").SelectRow(0);
                // The handler takes only Form_DeletePlateOrPerson and confirms it through its own
                // save. It returns true so that no later modal window is handed to it.
                Forms.Invoke(list, "btn_del_ItemClick", dialog =>
                {
                    if (!(dialog is Form_DeletePlateOrPerson)) return false;
                    Forms.Click(dialog, "btn_save");
                    return true;
                });
                Assert.Equal("删除成功", Forms.Messages[Forms.Messages.Count - 1]);
                Assert.Equal(0, ((DataTable)Forms.Get<GridControl>(list, "gridControl1").DataSource).Rows.Count);
            }
            // Deleting from the plate list removes the person as well.
            Assert.Equal(0, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Person where pName='李四'"));
            Assert.Equal(1, DBHelper.ExecuteScalar("select count(1) from Sys_Park_PlateOperationRecords where OpType=3 and plateNumber='京B12345'"));
        }
    }
}
