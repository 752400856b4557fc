/*
 * Handles the plate list form's toolbar and menu actions on rows selected in gridView1, exports
 * whitelist CSV files, and formats two grid columns for display. Most batch actions join the
 * selected plateId values into a comma-separated string and pass it to a modal dialog form, then
 * call InitTable to reload the grid when that dialog returns OK; the others write through DBHelper
 * directly. The four export handlers choose the SQL syntax from DBHelper.SQLType, load a
 * DataTable, and write it with datatableToCSV into a folder for the current day under the startup
 * path. Handlers share gridView1's selection, DeptKey, textBox_deptId and the table field, and set
 * these before calling InitTable.
 */
using System;
using System.Windows.Forms;
using Park_common.unit;
using DevExpress.XtraGrid.Views.Base;
using Park_common.config;
using System.Text;
using DevExpress.XtraBars;
using System.Data;

namespace Park_manage.plates
{
    public partial class Form_PlateList : DevExpress.XtraEditors.XtraForm
    {
        #region 批量设置上限
        /// <summary>
        /// Opens Form_plateStandard for every selected plate after a confirmation, and reloads the
        /// grid only if that dialog returns OK.
        /// </summary>
        private void plateStandard_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // GetSelectedRows returns row handles, and each handle is then used to read cells; an
            // empty array means nothing is selected, so the handler stops with a warning.
            int[] selectedRows = gridView1.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定要批量设置选中的车牌吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                string ids = "";
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    // Each plateId is appended with a trailing comma, so plates 12 and 15 give
                    // "12,15," here.
                    ids += gridView1.GetRowCellValue(selectedRows[i], "plateId") + ",";
                }
                // Any selection leaves at least one comma in ids; a single row whose plateId is
                // null gives just ",", which has length 1 and is skipped.
                if (!string.IsNullOrEmpty(ids) && ids.Length > 1)
                {
                    // Drops the final comma, so "12,15," becomes "12,15", the form the dialog
                    // constructor receives.
                    ids = ids.Substring(0, ids.Length - 1);
                    Form_plateStandard pla = new Form_plateStandard(ids);
                    if (pla.ShowDialog() == DialogResult.OK) { InitTable(); }
                    // A form shown with ShowDialog is not disposed when it closes, so it is
                    // disposed here after its result has been read.
                    pla.Dispose();
                }
            }
        }
        #endregion

        #region 批量充值
        /// <summary>
        /// Follows the same collect-ids-then-dialog flow as the upper-limit action, but hands the
        /// ids to Form_Balance.
        /// </summary>
        private void balance_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] selectedRows = gridView1.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定要批量充值选中的车牌吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                string ids = "";
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    ids += gridView1.GetRowCellValue(selectedRows[i], "plateId") + ",";
                }
                if (!string.IsNullOrEmpty(ids) && ids.Length > 1)
                {
                    ids = ids.Substring(0, ids.Length - 1);
                    Form_Balance bal = new Form_Balance(ids);
                    if (bal.ShowDialog() == DialogResult.OK) { InitTable(); }
                    bal.Dispose();
                }
            }
        }
        #endregion

        #region 批量延期
        /// <summary>
        /// Follows the same collect-ids-then-dialog flow, with Form_ValidTime receiving the
        /// comma-separated plate ids.
        /// </summary>
        private void validTime_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] selectedRows = gridView1.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定要批量延期选中的车牌吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                string ids = "";
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    ids += gridView1.GetRowCellValue(selectedRows[i], "plateId") + ",";
                }
                if (!string.IsNullOrEmpty(ids) && ids.Length > 1)
                {
                    ids = ids.Substring(0, ids.Length - 1);
                    Form_ValidTime add = new Form_ValidTime(ids);
                    if (add.ShowDialog() == DialogResult.OK) { InitTable(); }
                    add.Dispose();
                }
            }
        }
        #endregion

        #region 批量设置可用车位
        /// <summary>
        /// Recomputes each selected row's person-level space count from the per-area rows and
        /// writes it back, one person at a time, with no dialog.
        /// </summary>
        private void spaceSum_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] selectedRows = gridView1.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定要设置选中的车牌吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    // TryParse leaves personId at 0 when the cell is null or not numeric, so such
                    // rows fail the check below and are skipped.
                    long.TryParse(gridView1.GetRowCellValue(selectedRows[i], "personId") + "", out var personId);
                    if (personId > 0)
                    {
                        // Adds up spaceCount over all area rows of this person; for example, areas
                        // holding 2 and 3 spaces give 5.
                        int spaceSum = DBHelper.ExecuteScalar("select sum(spaceCount) from Sys_Park_Person_AreaNum where personId=" + personId);
                        // Any sum that is not above zero becomes 1, so the stored pParkSpaceCount
                        // is at least 1 even for a person with no area rows.
                        if (!(spaceSum > 0)) spaceSum = 1;
                        // Selecting several rows for the same person repeats this update with the
                        // same value, so duplicates do no harm.
                        DBHelper.ExecuteNonQuery("update Sys_Park_Person set pParkSpaceCount=" + spaceSum + " where id=" + personId);
                    }
                }
                // Shown once after the loop, whatever the number of rows updated; this handler
                // does not call InitTable, so the grid keeps its old values until the next reload.
                MessageBox.Show("操作成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region 批量设置免费时长
        /// <summary>
        /// Only selected rows whose authTypeCode is "5" reach Form_FreeTime; rows of any other type
        /// are left out of ids without notice.
        /// </summary>
        private void freeTime_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] selectedRows = gridView1.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定要设置选中的车牌吗(储时车才能设置免费时长)?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                string ids = "";
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    // Appending "" turns the cell into a string, so a null code becomes "" and is
                    // excluded, and a numeric 5 also matches.
                    if ("5".Equals(gridView1.GetRowCellValue(selectedRows[i], "authTypeCode") + ""))
                    {
                        ids += gridView1.GetRowCellValue(selectedRows[i], "plateId") + ",";
                    }
                }
                // ids stays empty when no selected row qualifies, which leads to the warning in
                // the else branch rather than an empty dialog.
                if (!string.IsNullOrEmpty(ids) && ids.Length > 1)
                {
                    ids = ids.Substring(0, ids.Length - 1);
                    Form_FreeTime fr = new Form_FreeTime(ids);
                    if (fr.ShowDialog() == DialogResult.OK) { InitTable(); }
                    fr.Dispose();
                }
                else
                {
                    MessageBox.Show("请选择储时车才能设置免费时长！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        #endregion

        #region 批量设置停车时长
        /// <summary>
        /// Uses the same collect-ids-then-dialog flow, sending every selected plateId to
        /// Form_parkHourMinutes.
        /// </summary>
        private void parkHourMinutes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] selectedRows = gridView1.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定要设置选中的车牌吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                string ids = "";
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    ids += gridView1.GetRowCellValue(selectedRows[i], "plateId") + ",";
                }
                if (!string.IsNullOrEmpty(ids) && ids.Length > 1)
                {
                    ids = ids.Substring(0, ids.Length - 1);
                    Form_parkHourMinutes fr = new Form_parkHourMinutes(ids);
                    if (fr.ShowDialog() == DialogResult.OK) { InitTable(); }
                    fr.Dispose();
                }
            }
        }
        #endregion

        #region 导出车牌白名单
        /// <summary>
        /// Exports distinct plate numbers with their begin and end times to lpr_qy_import.csv, with
        /// each time written as the date digits, an underscore, then the clock time.
        /// </summary>
        private void ItemClickA(object sender, ItemClickEventArgs e)
        {
            DataTable dTable = null;
            try
            {
                StringBuilder strSql = new StringBuilder();
                // The branch for SQLType 1 uses T-SQL CONVERT style codes, and the other branch
                // uses SQLite strftime and time, so both return the same column shape.
                if (DBHelper.SQLType == 1)
                {
                    // CONVERT style 112 gives yyyymmdd and style 8 gives hh:mi:ss, so each time
                    // cell reads yyyymmdd_hh:mi:ss.
                    strSql.Append("select DISTINCT plateNumber as '车牌号',(CONVERT(NVARCHAR, beginTime, 112)+'_'+CONVERT(NVARCHAR, beginTime, 8)) as '开始时间',(CONVERT(NVARCHAR, endTime, 112)+'_'+CONVERT(NVARCHAR, endTime, 8)) as '结束时间' from V_Park_PlateList pl");
                    // The inner join keeps only plates whose personId appears in
                    // V_Park_AuthGroupControls; DISTINCT removes the duplicates that appear when a
                    // person matches several control rows.
                    strSql.Append(" INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    strSql.Append(" WHERE 1=1 ");
                    dTable = DBHelper.ExecuteDataTable(strSql.ToString());
                }
                else
                {
                    // strftime('%Y%m%d') plus time() produce the same yyyymmdd_hh:mm:ss text as
                    // the CONVERT branch.
                    strSql.Append("select DISTINCT plateNumber as '车牌号',(strftime('%Y%m%d', beginTime)||'_'||time(beginTime)) as '开始时间',(strftime('%Y%m%d', endTime)||'_'||time(endTime)) as '结束时间' from V_Park_PlateList pl");
                    strSql.Append(" INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                    strSql.Append(" WHERE 1=1 ");
                    dTable = DBHelper.ExecuteDataTable(strSql.ToString());
                }
            }
            catch (Exception ex)
            {
                // A query failure shows the exception text and ends the export before any folder
                // or file is created.
                MessageBox.Show("导出失败：" + ex.Message);
                return;
            }
            if (dTable != null && dTable.Rows.Count > 0)
            {
                // One folder per day; since the file name below is fixed, a second export on the
                // same day overwrites the first file.
                string wPath = Application.StartupPath + "\\U盘白名单\\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!System.IO.Directory.Exists(wPath))
                {
                    System.IO.Directory.CreateDirectory(wPath);
                }
                wPath = wPath + "\\lpr_qy_import.csv";
                // StreamWriter with Encoding.UTF8 writes a byte-order mark before the header line.
                if (datatableToCSV(dTable, wPath, System.Text.Encoding.UTF8))
                {
                    // Success is reported only if the file exists after writing; on Yes, the path
                    // is handed to Process.Start.
                    if (System.IO.File.Exists(wPath)) { if (MessageBox.Show("导出成功,是否打开文件？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes) System.Diagnostics.Process.Start(wPath); }
                    else
                        MessageBox.Show("导出失败，请重试");
                }
                else
                {
                    MessageBox.Show("导出失败");
                }
            }
            else
            {
                // Reached when the query returns no rows, for example when no plate's person is in
                // V_Park_AuthGroupControls.
                MessageBox.Show("无月卡数据不能导出,请先添加一个月卡");
            }
        }
        #endregion

        #region 导出白名单格式(固定列)
        /// <summary>
        /// Exports distinct plates with separate date and time columns plus two constant columns,
        /// 'W' and '+', to whitelist_ex.csv.
        /// </summary>
        private void ItemClickB(object sender, ItemClickEventArgs e)
        {
            DataTable dTable = null;
            try
            {
                StringBuilder strSql = new StringBuilder();
                if (DBHelper.SQLType == 1)
                {
                    // CONVERT style 23 gives yyyy-mm-dd for the date columns, and style 8 gives
                    // hh:mi:ss for the time columns.
                    strSql.Append("select DISTINCT plateNumber as '车牌号码',CONVERT(varchar(100),beginTime, 23) as '开始日期',CONVERT(varchar(100),endTime, 23) as '结束日期',");
                    strSql.Append("CONVERT(varchar(100), beginTime, 8) as '开始时间', CONVERT(varchar(100), endTime, 8) as '结束时间', 'W' as '类型', '+' as '车牌备注' from V_Park_PlateList pl");
                    strSql.Append(" INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");

                }
                else
                {
                    // SQLite date() and time() give the same yyyy-mm-dd and hh:mm:ss text as the
                    // CONVERT branch.
                    strSql.Append("select DISTINCT plateNumber as '车牌号码',date(beginTime) as '开始日期',date(endTime) as '结束日期',");
                    strSql.Append("time(beginTime) as '开始时间', time(endTime) as '结束时间', 'W' as '类型', '+' as '车牌备注' ");
                    strSql.Append("from V_Park_PlateList pl  INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId " );
                }
                dTable = DBHelper.ExecuteDataTable(strSql.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出失败：" + ex.Message);
                return;
            }
            if (dTable != null && dTable.Rows.Count > 0)
            {
                string wPath = Application.StartupPath + "\\U盘白名单\\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!System.IO.Directory.Exists(wPath)) { System.IO.Directory.CreateDirectory(wPath); }
                // The file name is fixed, so exports on the same day replace this file.
                wPath = wPath + "\\whitelist_ex.csv";
                if (datatableToCSV(dTable, wPath, System.Text.Encoding.UTF8))
                {
                    if (System.IO.File.Exists(wPath)) { if (MessageBox.Show("导出成功,是否打开文件？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes) System.Diagnostics.Process.Start(wPath); }
                    else
                        MessageBox.Show("导出失败，请重试");
                }
                else
                {
                    MessageBox.Show("导出失败");
                }
            }
            else
            {
                MessageBox.Show("无月卡数据不能导出,请先添加一个月卡");
            }
        }
        #endregion

        #region 导出白名单格式(固定列显示权限)
        /// <summary>
        /// Exports distinct plates in a fixed column layout to whitelist_import.csv: plateId as the
        /// unique id, plateNumber repeated as the customer code, and constant text for the enable,
        /// time-slot and alarm columns.
        /// </summary>
        private void ItemClickC(object sender, ItemClickEventArgs e)
        {
            DataTable dTable = null;
            try
            {
                StringBuilder strSql = new StringBuilder();
                if (DBHelper.SQLType == 1)
                {
                    strSql.Append("SELECT DISTINCT plateId AS '唯一ID',plateNumber AS '车牌号码','是' AS '是否启用',");
                    // CONVERT style 120 gives yyyy-mm-dd hh:mi:ss for the created and expiry
                    // columns.
                    strSql.Append(" CONVERT(VARCHAR(100), beginTime, 120) AS '建档时间', CONVERT(VARCHAR(100), endTime, 120) AS '过期时间',");
                    strSql.Append(" '否' AS '启用时间段', '' AS '时间段', '否' AS '报警', plateNumber AS '唯一客户代码', '' AS '客户编码' FROM V_Park_PlateList pl INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                }
                else
                {
                    strSql.Append("SELECT DISTINCT plateId AS '唯一ID',plateNumber AS '车牌号码','是' AS '是否启用',");
                    // SQLite datetime() yields the same yyyy-mm-dd hh:mm:ss text as style 120.
                    strSql.Append("  datetime(beginTime) AS '建档时间', datetime(endTime) AS '过期时间',");
                    strSql.Append(" '否' AS '启用时间段', '' AS '时间段', '否' AS '报警', plateNumber AS '唯一客户代码', '' AS '客户编码' FROM V_Park_PlateList pl INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId ");
                }
                dTable = DBHelper.ExecuteDataTable(strSql.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show("导出失败：" + ex.Message);
                return;
            }
            if (dTable != null && dTable.Rows.Count > 0)
            {
                string wPath = Application.StartupPath + "\\U盘白名单\\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!System.IO.Directory.Exists(wPath)) { System.IO.Directory.CreateDirectory(wPath); }
                wPath = wPath + "\\whitelist_import.csv";

                if (datatableToCSV(dTable, wPath, System.Text.Encoding.UTF8))
                {
                    if (System.IO.File.Exists(wPath)) { if (MessageBox.Show("导出成功,是否打开文件？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes) System.Diagnostics.Process.Start(wPath); }
                    else
                        MessageBox.Show("导出失败，请重试");
                }
                else
                {
                    MessageBox.Show("导出失败");
                }
            }
            else
            {
                MessageBox.Show("无月卡数据不能导出,请先添加一个月卡");
            }
        }
        #endregion

        #region 导出权限组
        /// <summary>
        /// Exports one row per distinct plate, with a constant permission label, its begin and end
        /// times, and plateNumber written as both owner name and plate number.
        /// </summary>
        private void ItemClickD(object sender, ItemClickEventArgs e)
        {
            DataTable dTable = null;
            try
            {
                StringBuilder strSql = new StringBuilder();
                if (DBHelper.SQLType == 1)
                {
                    // CONVERT style 120 gives yyyy-mm-dd hh:mi:ss, and datetime() in the other
                    // branch gives the same shape.
                    strSql.Append("SELECT DISTINCT '开闸权限' AS '权限',CONVERT(VARCHAR(100), beginTime, 120) AS '开始时间', CONVERT(VARCHAR(100), endTime, 120) AS '撤销时间',");
                    strSql.Append(" plateNumber AS '车主姓名',plateNumber AS '车牌号' FROM V_Park_PlateList pl ");
                    strSql.Append( "  INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId " );
                }
                else
                {
                    strSql.Append("SELECT DISTINCT '开闸权限' AS '权限',datetime(beginTime) AS '开始时间', datetime(endTime) AS '撤销时间',");
                    strSql.Append(" plateNumber AS '车主姓名',plateNumber AS '车牌号' FROM V_Park_PlateList pl ");
                    strSql.Append( "  INNER JOIN V_Park_AuthGroupControls c on c.personId = pl.personId " );
                }
                dTable = DBHelper.ExecuteDataTable(strSql.ToString());
            }
            catch (Exception ex)
            {

            }
            if (dTable != null && dTable.Rows.Count > 0)
            {
                string wPath = Application.StartupPath + "\\U盘白名单\\" + DateTime.Now.ToString("yyyy-MM-dd");
                if (!System.IO.Directory.Exists(wPath))
                {
                    System.IO.Directory.CreateDirectory(wPath);
                }
                // The timestamp goes down to milliseconds, so each export writes a new file
                // instead of overwriting the earlier one.
                wPath = wPath + "\\list" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".csv";
                // This export alone writes GB2312 text through Encoding.GetEncoding; the other
                // three exports use UTF-8.
                if (datatableToCSV(dTable, wPath, System.Text.Encoding.GetEncoding("GB2312")))
                {
                    if (System.IO.File.Exists(wPath)){ if (MessageBox.Show("导出成功,是否打开文件？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes) System.Diagnostics.Process.Start(wPath); }
                    else
                        MessageBox.Show("导出失败，请重试");
                }
                else
                {
                    MessageBox.Show("导出失败");
                }
            }
            else
            {
                MessageBox.Show("无月卡数据不能导出,请先添加一个月卡");
            }
        }
        #endregion

        #region datatableToCSV
        /// <summary>
        /// datatable数据转为CSV
        /// </summary>
        /// <param name="dt"></param>数据
        /// <param name="pathFile"></param>导出路劲
        /// <param name="encoding"></param>指定编码
        /// <returns></returns>
        public static bool datatableToCSV(DataTable dt, string pathFile,System.Text.Encoding encoding)
        {
            // Writes a header line of unquoted column names joined by commas, then one line per
            // row in which every cell is trimmed and wrapped in double quotes; it returns true
            // after closing the writer and false on any exception.
            string data = "";
            try
            {
                // The second argument, false, makes the writer truncate an existing file rather
                // than append to it.
                System.IO.StreamWriter sw = new System.IO.StreamWriter(pathFile, false, encoding);
                int i = 0;
                int j = 0;
                int count = 0;
                // A comma goes before every column name except the first, so columns A, B and C
                // give the header A,B,C.
                for (i = 0; i < dt.Columns.Count; i++)
                {
                    if (i > 0)
                        data += ",";
                    data += dt.Columns[i].ColumnName;
                }
                data.Remove(data.Length - 1);
                sw.WriteLine(data);
                data = "";
                // Each row gets a fresh line, built cell by cell with a comma before every cell
                // but the first.
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    data = "";
                    count = dt.Columns.Count;
                    for (j = 0; j < count; j++)
                    {
                        if (j > 0 && j < count)
                            data += ",";
                        if (dt.Rows[i][j] == null)
                            data = (data ?? "").ToString();
                        else
                        {
                            // Database nulls come in as DBNull, whose ToString is empty, so they
                            // are written as a pair of quotes with nothing between them.
                            string str = dt.Rows[i][j].ToString().Trim();
                            // Quotes inside a value are doubled before the value is wrapped, so
                            // ab"c is written as "ab""c".
                            str = str.Replace("\"", "\"\"");
                            str = "\"" + str + "\"";
                            data += str;
                        }
                    }
                    sw.WriteLine(data);
                }
                // Closing the writer flushes the buffered lines to disk; until then the file may
                // be incomplete.
                sw.Close();
                string message = "数据被成功导出到：" + pathFile;
                Console.WriteLine(message);
                return true;
            }
            catch (Exception)
            {
                string message = "导出错误：" + pathFile;
                Console.WriteLine(message);
                return false;
            }
        }
        #endregion

        #region 禁止续费
        /// <summary>
        /// Sets noNetPay to 1 for every selected plate in one UPDATE ... IN statement, after a
        /// confirmation.
        /// </summary>
        private void barLargeButtonItem9_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] selectedRows = gridView1.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！");
                return;
            }
            // The prompt names only the first selected plate, although the update below covers the
            // whole selection.
            if (MessageBox.Show("是否禁止网络续费：" + gridView1.GetRowCellValue(selectedRows[0], "plateNumber").ToString() + " 吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {                
                string ids = "";
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    ids += gridView1.GetRowCellValue(selectedRows[i], "plateId") + ",";
                }
                if (!string.IsNullOrEmpty(ids))
                {
                    ids = ids.Substring(0, ids.Length - 1);
                    // ret is the number of rows the UPDATE affected; any value above 0 counts as
                    // success and reloads the grid.
                    int ret = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set noNetPay=1  where id in (" + ids + ")");
                    if (ret > 0)
                    {
                        MessageBox.Show("操作成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        InitTable();
                    }
                    else
                    {
                        MessageBox.Show("操作失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

        }
        #endregion

        #region 网络续费及车牌状态显示
        /// <summary>
        /// 网络续费及车牌状态显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView1_CustomColumnDisplayText(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs e)
        {
            // Changes only the text shown in the cell, not the underlying value: for noNetPay, "1"
            // shows as 禁止 and any other non-null value shows as 允许.
            if (e.Column.FieldName == "noNetPay")
            {
                if (e.Value != null)
                {
                    string query = "未知";
                    switch (e.Value.ToString())
                    {
                        case "1": query = "禁止"; break;
                        default: query = "允许"; break;
                    }
                    e.DisplayText = query;
                }
            }
            else if (e.Column.FieldName == "plateState")
            {
                // For plateState, "1" shows as 停用 and any other value shows as 正常; a null value
                // keeps the grid's default text.
                if (e.Value != null)
                {
                    string query = "正常";
                    switch (e.Value.ToString())
                    {
                        case "1": query = "停用"; break;
                        default: query = "正常"; break;
                    }
                    e.DisplayText = query;
                }
            }
        }
        #endregion

        #region 允许续费
        /// <summary>
        /// Works like the forbid-renewal handler, but sets noNetPay to 0 for the selected plates.
        /// </summary>
        private void barLargeButtonItem10_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] selectedRows = gridView1.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！");
                return;
            }
            if (MessageBox.Show("是否允许网络续费：" + gridView1.GetRowCellValue(selectedRows[0], "plateNumber").ToString() + " 吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {                
                string ids = "";
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    ids += gridView1.GetRowCellValue(selectedRows[i], "plateId") + ",";
                }
                if (!string.IsNullOrEmpty(ids))
                {
                    ids = ids.Substring(0, ids.Length - 1);
                    int ret = DBHelper.ExecuteNonQuery("update Sys_Park_Plate set noNetPay=0  where id in (" + ids + ")");
                    if (ret > 0)
                    {
                        MessageBox.Show("操作成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        InitTable();
                    }
                    else
                    {
                        MessageBox.Show("操作失败", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }

        }
        #endregion

        #region 清除车牌字符串中可能存在的换行符、回车符、空格
        private void barLargeButtonItem11_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Removes carriage returns (CHAR 13), line feeds (10), tabs (9) and spaces from the
            // plateNumber of every row in sys_park_plate, not just the selected rows; the grid is
            // not reloaded afterwards.
            int ret = DBHelper.ExecuteNonQuery("update sys_park_plate set plateNumber=REPLACE ( REPLACE ( REPLACE ( REPLACE(plateNumber,CHAR(13),''),CHAR(10),''),CHAR(9),''),' ','')");
            // ret is the count of rows the UPDATE touched, as reported by ExecuteNonQuery.
            MessageBox.Show("操作成功! 影响行数：" + ret, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region 车牌启停
        private void 车牌启停ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes null for both arguments; the handler reads neither of them, so the
            // context-menu entry behaves just like the toolbar button.
            btn_stopPlate_ItemClick(null,null);
        }

        /// <summary>
        /// Works on exactly one selected plate, passing its number and id to Form_StopPlate, and
        /// reloads the grid when that dialog returns OK.
        /// </summary>
        private void btn_stopPlate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] selectedRows = gridView1.GetSelectedRows();
            if (selectedRows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (selectedRows.Length > 1)
            {
                MessageBox.Show("一次只能选择一条记录进行修改！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (MessageBox.Show("确定要启停此车牌：" + gridView1.GetRowCellValue(selectedRows[0], "plateNumber").ToString() + " 吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
            {
                // A missing or non-numeric plateId leaves id at 0, and that 0 is what the dialog
                // receives.
                long.TryParse(gridView1.GetRowCellValue(selectedRows[0], "plateId") + "", out long id);
                string plateNumber = gridView1.GetRowCellValue(selectedRows[0], "plateNumber") + "";
                Form_StopPlate pla = new Form_StopPlate(plateNumber, id);
                if (pla.ShowDialog() == DialogResult.OK) { InitTable(); }
                pla.Dispose();
            }
        }
        #endregion

        #region 部门选择
        private void textBox_deptId_Click(object sender, EventArgs e)
        {
            // When Dingzhi01_Open is 1 and the logged-in user's name equals Dingzhi01_userName,
            // clicking does nothing and the department filter stays as it is.
            if (ParkConfig.Dingzhi01_Open == 1 && Form_Main.user != null && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName))
            {
                return;
            }
            // The tree dialog starts with parentId and id set to 0, and after it closes its
            // parentId and parentName hold the choice.
            Park_manage.setting.department.Form_DepartTree fadd = new setting.department.Form_DepartTree();
            fadd.parentId = 0;
            fadd.id = 0;
            if (fadd.ShowDialog() == DialogResult.OK)
            {
                // Only a parentId above 1 is kept as the filter, with its name shown and its id
                // stored in Tag; 0 or 1 clears the filter just as Cancel does.
                if (fadd.parentId > 1)
                {
                    // DeptKey is cleared in every branch, so the department chosen through
                    // textBox_deptId replaces it.
                    DeptKey = "";
                    textBox_deptId.Text = fadd.parentName;
                    textBox_deptId.Tag = fadd.parentId;
                }
                else
                {
                    DeptKey = "";
                    textBox_deptId.Text = "";
                    textBox_deptId.Tag = "";
                }
            }
            else
            {
                DeptKey = "";
                textBox_deptId.Text = "";
                textBox_deptId.Tag = "";
            }
            fadd.Dispose();
            // The grid reloads even when the dialog is cancelled, so clearing the filter takes
            // effect right away.
            InitTable();
        }
        #endregion

        #region 权限组信息禁止/允许
        /// <summary>
        /// Toggles the table field between the full V_Park_PlateList view and
        /// V_Park_PlateList_Query, then reloads; both strings keep the alias q, and a null table
        /// does nothing.
        /// </summary>
        private void barLargeButtonItem12_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (table != null)
            {
                // Contains matches only the _Query name, so this branch means the lighter view is
                // active and asks to switch to the full one.
                if (table.Contains("V_Park_PlateList_Query"))
                {
                    if (MessageBox.Show("是否确定要显示权限组?  查询速度会变慢！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                    {
                        table = "V_Park_PlateList q";
                        InitTable();
                    }
                }
                else
                {
                    if (MessageBox.Show("是否确定要隐藏权限组?  查询速度会加快！", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                    {
                        table = "V_Park_PlateList_Query q";
                        InitTable();
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer's components container when disposing is true, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
