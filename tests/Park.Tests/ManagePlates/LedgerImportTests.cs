/*
 * Builds an .xls sheet with NPOI, a header row and then one row per vehicle, and runs
 * Form_ImportExcel_taizhang's import on it. While the form's BackgroundWorker is busy, the message
 * loop keeps turning. The text the import writes to txt_remark is returned as its log. One test
 * saves two good rows. Two others spoil one cell of the second row, then check that nothing at all
 * is saved and that the last message box reports the failed check.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Park.Tests.Database;
using Park_common.unit;
using Park_manage;
using Xunit;

namespace Park.Tests.ManagePlates
{
    /// <summary>
    /// Form_ImportExcel_taizhang's worker on a sheet of vehicle ledgers (the import of road vehicles, type 0):
    /// the rows are checked first and saved only when every row passes.
    /// </summary>
    public class LedgerImportTests
    {
        /// <summary>
        /// Twenty-one column titles in the order Row fills them: index 2 is the tonnage, 7 the
        /// registration time and 15 the owner.
        /// </summary>
        private static readonly string[] Head = { "车牌号码", "车牌颜色", "运输量(吨)", "排放阶段", "发动机号", "行驶证号", "车辆识别代码", "注册时间", "车队名称", "行驶证照片地址",
            "随车清单照片地址", "车辆照片地址", "燃油类型", "环保编号", "使用性质", "所有人", "住址", "品牌型号", "发证日期", "货物名称", "车辆类型" };

        private static string[] Row(string plate, string owner, string registered)
        {
            return new[] { plate, "黄色", "30", "国6", "E001", "D001", "VIN001", registered, "车队A", "", "", "", "柴油", "G001", "货运", owner, "城区", "解放", "2020-01-01", "煤", "H01" };
        }

        private static string Import(params string[][] rows)
        {
            string file = Path.Combine(Path.GetTempPath(), "taizhang_" + Path.GetRandomFileName() + ".xls");
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("Sheet1");
            // The header takes sheet row 0, so the data rows start at 1, which is how the log
            // numbers them.
            string[][] all = new string[rows.Length + 1][];
            all[0] = Head;
            rows.CopyTo(all, 1);
            for (int r = 0; r < all.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < all[r].Length; c++) row.CreateCell(c).SetCellValue(all[r][c]);
            }
            using (FileStream fs = File.Create(file)) book.Write(fs);

            using (Form_ImportExcel_taizhang form = new Form_ImportExcel_taizhang(0))
            {
                form.Show();
                Forms.Get<DevExpress.XtraEditors.TextEdit>(form, "txt_fileName2").Text = file;
                Forms.Click(form, "btn_import", null, () => Forms.Get<BackgroundWorker>(form, "bw").IsBusy);
                // One more pass of the loop after the worker stops handles what it posted on
                // finishing, so txt_remark holds the final summary.
                Application.DoEvents();
                return Forms.Get<TextBox>(form, "txt_remark").Text;
            }
        }

        [Fact]
        public void TwoVehiclesOfASheetAreSavedAsLedgers()
        {
            SchemaDatabase.Create();
            Forms.SignIn();
            string log = Import(Row("冀A11111", "张三", "2019-05-01"), Row("冀A22222", "李四", "2018-03-02"));
            Assert.Contains("添加完成，总共添加成功：2条,失败：0条", log);
            Assert.Equal("张三", DBHelper.ExecuteValue("select ownerName from Sys_Park_Plate_Parameter where plateNumber='冀A11111'"));
            Assert.Equal("2018-03-02", DBHelper.ExecuteValue("select registeredTime from Sys_Park_Plate_Parameter where plateNumber='冀A22222'"));
            // Both rows are road vehicles, dataType 0, and carry the tonnage of 30 from the sheet.
            Assert.Equal(2, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate_Parameter where dataType=0 and yunShuLiang=30"));
        }

        [Fact]
        public void ARowWithABadDateStopsTheWholeSheet()
        {
            SchemaDatabase.Create();
            Forms.SignIn();
            string log = Import(Row("冀A11111", "张三", "2019-05-01"), Row("冀A22222", "李四", "2018-13-45"));
            Assert.Contains("第1行|经检测数据合格！", log);
            Assert.Contains("第2行|列：注册时间|数据异常：注册时间:2018-13-45|时间格式不合格", log);
            Assert.Equal("表格数据检测不合格！请参考检测结果改进表格", Forms.Messages[Forms.Messages.Count - 1]);
            // The first row passed its check on its own, yet the table stays empty because saving
            // waits for every row.
            Assert.Equal(0, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate_Parameter"));
        }

        [Fact]
        public void ARowWithATonnageInWordsStopsTheWholeSheet()
        {
            SchemaDatabase.Create();
            Forms.SignIn();
            string[] row = Row("冀A22222", "李四", "2018-03-02");
            // A tonnage written in words instead of a number fails the check just as the bad date
            // does.
            row[2] = "三十";
            Import(Row("冀A11111", "张三", "2019-05-01"), row);
            Assert.Equal("表格数据检测不合格！请参考检测结果改进表格", Forms.Messages[Forms.Messages.Count - 1]);
            Assert.Equal(0, DBHelper.ExecuteScalar("select count(1) from Sys_Park_Plate_Parameter"));
        }
    }
}
