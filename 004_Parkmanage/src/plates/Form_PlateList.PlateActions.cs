/*
 * Handles the plate list form's row, toolbar and context-menu events. Single-plate actions check
 * the grid selection, open a modal dialog or call a DAO, and then reload the grid through
 * InitTable. Bulk cancel and delete first save one PlateOperationRecord per affected view row,
 * then make the destructive DAO call. The three background exports share one pipeline. Each fills
 * the form field dataTable_excelOut, takes the path from saveFileDialogExport, sizes progressBar
 * and starts bw, and bw_DoWork and bw_RunWorkerCompleted later read those same fields. Because
 * that state is shared, each of these exports returns early while bw.IsBusy.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using System.Security.Cryptography;
using System.IO;
using DevExpress.Utils;
using Park_common.unit;
using Park_common.unit.excel;
using System.Diagnostics;
using DevExpress.XtraPrinting;
using Park_common.entity;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Park_common.dao;
using Park_manage_dao.plate;
using Park_manage_dao.park;
using Park_common.entity.park;
using Park_common.config;
using Park_common.entity.plate;
using System.Linq;
using Newtonsoft.Json;
using Park_common.entity.unit;
using System.Data.OleDb;

namespace Park_manage.plates
{
    public partial class Form_PlateList : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Makes the clicked row the only selected row, so the selection-based buttons below act on
        /// that row instead of on an earlier multi-selection.
        /// </summary>
        private void gridView1_RowClick(object sender, DevExpress.XtraGrid.Views.Grid.RowClickEventArgs e)
        {
            // The reselection only happens when the focused column has an index of 0 or more.
            if (gridView1.FocusedColumn.AbsoluteIndex > -1)
            {
                gridView1.ClearSelection();
                gridView1.SelectRow(gridView1.FocusedRowHandle);
            }

        }

        //充值续期
        private void btn_topup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Requires exactly one selected row; zero rows or more than one row are rejected with
            // a message before any cell is read.
            int[] rows = gridView1.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！");
                return;
            }
            else if (rows.Length > 1)
            {
                MessageBox.Show("每次只允许操作一条数据！");
                return;
            }
            else
            {
                // A null or empty plateId cell ends the handler silently.
                if (gridView1.GetRowCellValue(rows[0], "plateId") != null && gridView1.GetRowCellValue(rows[0], "plateId").ToString() != "")
                {
                    long plateId;
                    // TryParse leaves 0 when the text is not numeric, and the plateId > 0 and type
                    // > 0 test then skips the dialog without any message.
                    long.TryParse(gridView1.GetRowCellValue(rows[0], "plateId").ToString(), out plateId);
                    long type;
                    long.TryParse(gridView1.GetRowCellValue(rows[0], "authType").ToString(), out type);
                    // A row whose authType parses to 0 or less never opens the top-up dialog, even
                    // with a valid plateId.
                    if (plateId > 0 && type > 0)
                    {
                        Form_PersonTopUp formadd = new Form_PersonTopUp(plateId);
                        formadd.ShowDialog();
                        // The grid reloads after the dialog closes whatever its result, and the
                        // form is disposed only after that reload.
                        InitTable();
                        formadd.Dispose();
                    }

                }
            }
        }

        private void btn_cancelAuth_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Only the empty selection is rejected here; with several rows selected, just rows[0]
            // is processed.
            int[] rows = gridView1.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！");
                return;
            }
            else
            {
                if (MessageBox.Show("确定要消权：" + gridView1.GetRowCellValue(rows[0], "plateNumber").ToString() + " 吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                {
                    long plateId;
                    long.TryParse(gridView1.GetRowCellValue(rows[0], "plateId").ToString(), out plateId);
                    // The view query keeps only rows with authType > 0 and both beginTime and
                    // endTime set, so an empty result leads to the "no need to cancel" warning at
                    // the end.
                    DataTable dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList where  authType>0 and beginTime is not null and endTime is not null and  plateId=" + plateId);
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // One operation record is saved per matching view row before CancelAuth
                        // runs, so the record captures the authorization times, balance and charge
                        // while they still exist; the records stay saved even if CancelAuth then
                        // fails.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            //添加到操作记录
                            PlateOperationRecord record = new PlateOperationRecord();
                            record.personName = dt.Rows[i]["pName"].ToString();//车牌所属人名称
                            // The pPhone and pAddress reads are wrapped so that an exception from
                            // reading them leaves those fields unset instead of aborting the loop;
                            // the other columns have no such guard.
                            try
                            {
                                record.personPhone = dt.Rows[i]["pPhone"].ToString();//车牌所属人电话
                            }
                            catch (Exception)
                            {
                            }
                            try
                            {
                                record.personAddress = dt.Rows[i]["pAddress"].ToString();//车牌所属人地址
                            }
                            catch (Exception)
                            {
                            }
                            record.pSex = dt.Rows[i]["pSex"].ToString();
                            int temp;
                            // A DBNull cell turns into "" through ToString, and TryParse then
                            // gives 0; for example, an empty departId is stored as 0.
                            int.TryParse(dt.Rows[i]["departId"].ToString(), out temp);
                            record.departId = temp;
                            int pParkSpaceCount;
                            int.TryParse(dt.Rows[i]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                            record.pParkSpaceCount = pParkSpaceCount;
                            record.pNumber = dt.Rows[i]["pNumber"].ToString();
                            int plateType;
                            int.TryParse(dt.Rows[i]["plateType"].ToString(), out plateType);
                            record.plateType = plateType;
                            record.plateParkingSpaceName = dt.Rows[i]["plateParkingSpaceName"].ToString();
                            int authType;
                            int pChargeId;
                            int plateStandard;
                            int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                            record.authType = authType;
                            int.TryParse(dt.Rows[i]["pChargeId"].ToString(), out pChargeId);
                            record.pChargeId = pChargeId;
                            int.TryParse(dt.Rows[i]["plateStandard"].ToString(), out plateStandard);
                            record.plateStandard = plateStandard;
                            decimal balance;
                            decimal.TryParse(dt.Rows[i]["balance"].ToString(), out balance);
                            record.balance = balance;
                            record.cNumber = dt.Rows[i]["cNumber"].ToString();
                            record.pRemark = dt.Rows[i]["pRemark"].ToString();
                            record.cardNumber = dt.Rows[i]["cardNumber"].ToString();
                            record.groupName = dt.Rows[i]["groupName"].ToString();
                            record.plateNumber = dt.Rows[i]["plateNumber"].ToString();
                            record.OpName = Form_Main.user.userName;
                            // OpType 8 with this OpContent marks these records apart from the
                            // delete-all records, which use OpType 7.
                            record.OpType = 8;
                            record.OpContent = "车辆登记列表-车牌消权";
                            record.beginTime = dt.Rows[i]["beginTime"].ToString();
                            record.endTime = dt.Rows[i]["endTime"].ToString();
                            PlateOperationRecordDao.Save(record);
                        }


                        // A Code of 1 means success; any other code shows rs.Message and returns
                        // without reloading the grid.
                        ResultVO rs = PlateDao.CancelAuth(plateId);
                        if (rs.Code != 1)
                        {
                            MessageBox.Show("消权失败：" + rs.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                        MessageBox.Show("消权成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        InitTable();
                    }
                    else
                    {
                        MessageBox.Show("此车牌无需消权", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                }
            }
        }

        /// <summary>
        /// Exactly one row must be selected, and the user must confirm, before the plate-number
        /// dialog opens.
        /// </summary>
        private void btn_updatePlate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            int[] rows = gridView1.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (rows.Length > 1)
            {
                MessageBox.Show("一次只能选择一条记录进行修改！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                if (MessageBox.Show("确定要更换此车牌：" + gridView1.GetRowCellValue(rows[0], "plateNumber").ToString() + " 吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                {
                    long plateId;
                    long.TryParse(gridView1.GetRowCellValue(rows[0], "plateId").ToString(), out plateId);
                    // The dialog receives the current plate number and the plate id parsed from
                    // the row; an unparsable id reaches it as 0.
                    string plateNumber = gridView1.GetRowCellValue(rows[0], "plateNumber").ToString();
                    Form_UpdatePlateNumber formadd = new Form_UpdatePlateNumber(plateNumber, plateId);
                    // The grid reloads only when the dialog returns OK.
                    if (formadd.ShowDialog() == DialogResult.OK)
                    {
                        InitTable();
                    }
                    formadd.Dispose();

                }
            }
        }

        /// <summary>
        /// Four separate permission checks can block the delete-all; the first one that matches
        /// returns before the confirmation prompt is shown.
        /// </summary>
        private void btn_delAll_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            // The user-name check only runs when the flag is 1 and the configured name is
            // non-empty.
            if (ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_Open == 1 && !string.IsNullOrEmpty(ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName)
              && ParkConfig.ParkServer_DingZhi_LimitUserAddPlate_UserName.Equals(Form_Main.user.userName))
            {
                MessageBox.Show("此账号无权限清除全部车牌！");
                return;
            }

            // The user is blocked when this flag is 1 and the configured name equals the current
            // user's name.
            if (ParkConfig.Dingzhi03_Open == 1 && ParkConfig.Dingzhi03_userName.Equals(Form_Main.user.userName))
            {
                MessageBox.Show("此账号无权限清除全部车牌！");
                return;
            }

            if (ParkConfig.Dingzhi01_Open == 1 && Form_Main.user != null && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName))
            {
                MessageBox.Show("此账号无权限清除全部车牌！");
                return;
            }

            // Reads a per-user common value keyed by "limitCarCountOpen", 51000 and the user id;
            // only the exact string "1" blocks the user, and any other value, including null, lets
            // them continue.
            string limitCarCountOpen = CommonDao.getCommonValue("limitCarCountOpen", 51000, Form_Main.user.id.ToString());
            if ("1".Equals(limitCarCountOpen))
            {
                MessageBox.Show("此账号无权限清除全部车牌！");
                return;
            }


            DialogResult result = MessageBox.Show("此操作会删除本系统所有人员和车辆，此删除不能恢复,后果本系统提供商不承担！是否删除全部?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result.Equals(DialogResult.Yes))
            {

                // Every row of the view is logged, not only the rows shown on the current grid
                // page, and this happens before PersonDao.DelAll runs.
                DataTable dt = DBHelper.ExecuteDataTable("select * from V_Park_PlateList");
                if (dt != null && dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        //添加到操作记录
                        PlateOperationRecord record = new PlateOperationRecord();
                        record.personName = dt.Rows[i]["pName"].ToString();//车牌所属人名称
                        record.personPhone = dt.Rows[i]["pPhone"].ToString();//车牌所属人电话
                        record.personAddress = dt.Rows[i]["pAddress"].ToString();//车牌所属人地址
                        record.plateNumber = dt.Rows[i]["plateNumber"].ToString();//车牌号码
                        record.beginTime = dt.Rows[i]["beginTime"].ToString();
                        record.endTime = dt.Rows[i]["endTime"].ToString();
                        record.OpName = Form_Main.user.userName;
                        long personId;
                        // Unlike the cancel path, these records also store personId and plateId,
                        // which TryParse sets to 0 when the text is not numeric.
                        long.TryParse(dt.Rows[i]["personId"].ToString(), out personId);
                        record.personId = personId;
                        long plateId;
                        long.TryParse(dt.Rows[i]["plateId"].ToString(), out plateId);
                        record.plateId = plateId;
                        record.pSex = dt.Rows[i]["pSex"].ToString();
                        int departId;
                        int.TryParse(dt.Rows[i]["departId"].ToString(), out departId);
                        record.departId = departId;
                        int pParkSpaceCount;
                        int.TryParse(dt.Rows[i]["pParkSpaceCount"].ToString(), out pParkSpaceCount);
                        record.pParkSpaceCount = pParkSpaceCount;
                        record.pNumber = dt.Rows[i]["pNumber"].ToString();
                        int plateType;
                        int.TryParse(dt.Rows[i]["plateType"].ToString(), out plateType);
                        record.plateType = plateType;
                        record.plateParkingSpaceName = dt.Rows[i]["plateParkingSpaceName"].ToString();
                        int authType;
                        int pChargeId;
                        int plateStandard;
                        int.TryParse(dt.Rows[i]["authType"].ToString(), out authType);
                        record.authType = authType;
                        int.TryParse(dt.Rows[i]["pChargeId"].ToString(), out pChargeId);
                        record.pChargeId = pChargeId;
                        int.TryParse(dt.Rows[i]["plateStandard"].ToString(), out plateStandard);
                        record.plateStandard = plateStandard;
                        decimal balance;
                        decimal.TryParse(dt.Rows[i]["balance"].ToString(), out balance);
                        record.balance = balance;
                        record.cNumber = dt.Rows[i]["cNumber"].ToString();
                        record.pRemark = dt.Rows[i]["pRemark"].ToString();
                        record.cardNumber = dt.Rows[i]["cardNumber"].ToString();
                        record.groupName = dt.Rows[i]["groupName"].ToString();
                        // OpType 7 marks these as delete-all records; they stay saved even when
                        // DelAll reports a failure.
                        record.OpType = 7;
                        record.OpContent = "车辆登记列表-清除全部";
                        PlateOperationRecordDao.Save(record);
                    }
                }
                // Only a Code of 1 counts as success and reloads the grid; otherwise rs.Message is
                // shown and the grid is left as it is.
                ResultVO rs = PersonDao.DelAll();
                if (rs.Code != 1)
                {
                    MessageBox.Show("删除失败：" + rs.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    MessageBox.Show("删除成功", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    InitTable();
                }
            }
        }
        /// <summary>
        /// Context-menu entry that forwards to the edit toolbar handler with the toolbar button as
        /// sender and a null event argument.
        /// </summary>
        private void 修改人车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btn_edit_ItemClick(btn_edit, null);
        }

        /// <summary>
        /// Forwards to the top-up handler, which never reads its event argument, so null is
        /// accepted.
        /// </summary>
        private void 充值续期ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btn_topup_ItemClick(btn_topup, null);
        }

        /// <summary>
        /// Forwards to the plate-change handler, which never reads its event argument.
        /// </summary>
        private void 更换车牌ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btn_updatePlate_ItemClick(btn_updatePlate, null);
        }

        /// <summary>
        /// Forwards to the cancel handler, which never reads its event argument.
        /// </summary>
        private void 消权ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btn_cancelAuth_ItemClick(btn_cancelAuth, null);
        }

        /// <summary>
        /// Context-menu entry that forwards to the delete handler with the toolbar button as
        /// sender.
        /// </summary>
        private void 删除此车ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btn_del_ItemClick(btn_del, null);
        }

        private void btn_inexcel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The grid reloads after the import dialog closes, whatever its result.
            Form_ImportExcel formadd = new Form_ImportExcel();
            formadd.ShowDialog();
            InitTable();
            formadd.Dispose();
        }

        private void btn_excelOut2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Writes the ledger import template synchronously, without bw. The warning tells the
            // user to place photos under ParkImgUrl's 台账照片 folder, and the sample photo paths
            // below are written relative to that folder.
            MessageBox.Show("台账照片请放在：【" + ParkConfig.ParkImgUrl + "\\台账照片】文件夹下面,按模板照片地址存放然后导入！！！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            string[] cname =
            {
                "车牌号码",
                "车牌颜色",
                "运输量(吨)",
                "排放阶段",
                "发动机号",
                "行驶证号",
                "车辆识别代码",
                "注册时间",
                "车队名称",
                "行驶证照片地址",
                "随车清单照片地址",
                "发动机铭牌照片地址",
                "燃油类型",
                "环保编号",
                "使用性质",
                "所有人",
                "住址",
                "品牌型号",
                "发证日期",
                "货物名称"
            };

            //构建DataTable并添加表头
            DataTable table = new DataTable();
            DataColumn colum;
            // Each header becomes a string column with "" as its default value, so the values of a
            // short row would show as blanks.
            for (int i = 0; i < cname.Length; i++)
            {
                colum = new DataColumn();
                colum.DataType = System.Type.GetType("System.String");
                colum.ColumnName = cname[i];
                colum.DefaultValue = "";
                table.Columns.Add(colum);
            }
            // The sample values map to cname by position; both lists have 20 entries, so adding or
            // reordering a header means changing this row in step.
            table.Rows.Add(new object[]
            {
                "粤B12345",
                "蓝色",
                "10",
                "国5",
                "发动机A001",
                "行驶证001",
                "识别代码001",
                "2010-01-01",
                "车队A",
                "\\台账照片\\行驶证照\\a.JPG",
                "\\台账照片\\随车清单\\b.JPG",
                "\\台账照片\\发动机铭牌\\c.JPG",
                "汽油",
                "环保A001",
                "非营运",
                "李四",
                "xxx小区",
                "奔驰",
                "2010-01-01",
                "货物xxx"
            });
            // The template is always written into the application's startup folder, not into a
            // path chosen by the user.
            string filename = System.Windows.Forms.Application.StartupPath + "//台账导入模板.xls";
            ExcelUtil.DataSetToExcel(table, true, filename);
            // The offer to open the file depends only on the file existing after the write.
            if (File.Exists(filename))
            {
                if (MessageBox.Show("导出成功,是否打开文件？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    Process.Start(filename);
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void btn_excelOut_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // TablePage.TotalCount serves both to reject an empty report and as the progress bar's
            // maximum, while the rows actually exported come from GetExcelTable.
            int count = TablePage.TotalCount;
            if (count <= 0)
            {
                MessageBox.Show("检测到此报表无数据,请先添加或查询出数据才能导出!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // A second click during an export returns silently, because dataTable_excelOut and the
            // dialog's FileName are still in use by the running worker.
            if (bw.IsBusy)
            {
                return;
            }
            saveFileDialogExport.FileName = "车牌导入报表模板";
            // FilterIndex 1 preselects the .xls entry of this filter.
            saveFileDialogExport.Filter = "Excel 97-2003工作簿（*.xls）|*.xls|Excel 工作簿（*.xlsx）|*.xlsx";
            saveFileDialogExport.FilterIndex = 1;
            saveFileDialogExport.RestoreDirectory = false;
            if (saveFileDialogExport.ShowDialog() == DialogResult.OK)
            {
                // The table is built on the UI thread, and only after the user has picked a file.
                dataTable_excelOut = GetExcelTable();
                if (dataTable_excelOut != null && dataTable_excelOut.Rows.Count > 0)
                {
                    Point point = new Point(this.Width / 2 - 300, this.Height / 2 - 27);
                    progressBar.PointToScreen(point);
                    progressBar.Visible = true;
                    progressBar.Properties.Minimum = 0;
                    progressBar.Properties.Maximum = count;
                    // With Step 1, each PerformStep call from bw_ProgressChanged moves the bar by
                    // one; the bar only fills when the number of progress reports matches Maximum.
                    progressBar.Properties.Step = 1;
                    progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
                    progressBar.Properties.ShowTitle = true;
                    progressBar.Properties.PercentView = true;
                    //导出
                    if (!bw.IsBusy)
                    {
                        // The argument 1 is never read by bw_DoWork; the worker gets its data from
                        // dataTable_excelOut and saveFileDialogExport.
                        bw.RunWorkerAsync(1);
                    }
                }
                else
                {
                    MessageBox.Show("检测到此报表无数据,请先添加或查询出数据才能导出!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// 一位多车的导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_excelOut3_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Groups view rows by personId and uses stuff(... for xml path('')) to join each
            // person's plate numbers with commas, so a person with plates A and B becomes one row
            // "A,B"; the count is therefore the number of distinct persons, and it also serves as
            // the bar's maximum.
            int count = DBHelper.ExecuteScalar("select count(1) from (select  personId , plateNumber = ( stuff((select ',' + plateNumber from V_Park_PlateList where personId = p.personId for xml path('')), 1, 1, ''))  from V_Park_PlateList as p group by personId) a");
            if (count <= 0)
            {
                MessageBox.Show("检测到此报表无数据,请先添加或查询出数据才能导出!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (bw.IsBusy)
            {
                return;
            }
            saveFileDialogExport.FileName = "一位多车报表";
            saveFileDialogExport.Filter = "Excel 97-2003工作簿（*.xls）|*.xls|Excel 工作簿（*.xlsx）|*.xlsx";
            saveFileDialogExport.FilterIndex = 1;
            saveFileDialogExport.RestoreDirectory = false;
            if (saveFileDialogExport.ShowDialog() == DialogResult.OK)
            {
                // Loads the grouped one-person-many-plates table into the shared field that
                // bw_DoWork exports.
                dataTable_excelOut = GetExcelTableBy1Person();
                if (dataTable_excelOut != null && dataTable_excelOut.Rows.Count > 0)
                {
                    Point point = new Point(this.Width / 2 - 300, this.Height / 2 - 27);
                    progressBar.PointToScreen(point);
                    progressBar.Visible = true;
                    progressBar.Properties.Minimum = 0;
                    progressBar.Properties.Maximum = count;
                    progressBar.Properties.Step = 1;
                    progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
                    progressBar.Properties.ShowTitle = true;
                    progressBar.Properties.PercentView = true;
                    //导出
                    if (!bw.IsBusy)
                    {
                        bw.RunWorkerAsync(1);
                    }
                }
                else
                {
                    MessageBox.Show("检测到此报表无数据,请先添加或查询出数据才能导出!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        private void btn_excelOut4_ItemClick(object sender, ItemClickEventArgs e)
        {
            // This export runs no count query first; an empty result is caught after the query,
            // and the bar's maximum comes from the row count.
            if (bw.IsBusy)
            {
                return;
            }
            saveFileDialogExport.FileName = "车库车位报表";
            saveFileDialogExport.Filter = "Excel 97-2003工作簿（*.xls）|*.xls|Excel 工作簿（*.xlsx）|*.xlsx";
            saveFileDialogExport.FilterIndex = 1;
            saveFileDialogExport.RestoreDirectory = false;
            if (saveFileDialogExport.ShowDialog() == DialogResult.OK)
            {
                // The inner joins drop any area-number row whose person or area is missing, and
                // ordering by personId keeps each person's rows together.
                dataTable_excelOut = DBHelper.ExecuteDataTable(@"" +
            "select p.pName as '人员姓名',a.parkName as '区域名称', pa.spaceName as '车位名称', pa.spaceCount as '车位数量', " +
            " pa.beginTime as '开始时间', pa.endTime as '结束时间',  " +
            " pa.houseName as '车位地址' from Sys_Park_Person_AreaNum pa " +
            " INNER JOIN Sys_Park_Person p on pa.personId = p.id  " +
            " INNER JOIN Sys_Park_Area a on pa.cParkAreaId = a.id ORDER BY pa.personId");
                if (dataTable_excelOut != null && dataTable_excelOut.Rows.Count > 0)
                {
                    Point point = new Point(this.Width / 2 - 300, this.Height / 2 - 27);
                    progressBar.PointToScreen(point);
                    progressBar.Visible = true;
                    progressBar.Properties.Minimum = 0;
                    progressBar.Properties.Maximum = dataTable_excelOut.Rows.Count;
                    progressBar.Properties.Step = 1;
                    progressBar.Properties.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
                    progressBar.Properties.ShowTitle = true;
                    progressBar.Properties.PercentView = true;
                    //导出
                    if (!bw.IsBusy)
                    {
                        bw.RunWorkerAsync(1);
                    }
                }
                else
                {
                    MessageBox.Show("检测到此报表无数据,请先添加或查询出数据才能导出!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Runs on the worker thread and reads the shared table and dialog path set by the button
        /// handler; sender is passed to ExcelUtil so that it can report progress through this
        /// worker.
        /// </summary>
        private void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw1 = sender as BackgroundWorker;
            if (dataTable_excelOut != null && dataTable_excelOut.Rows.Count > 0)
            {
                if (!ExcelUtil.DataSetToExcelProgress(dataTable_excelOut, saveFileDialogExport.FileName, bw1))
                {
                    MessageBox.Show("导出失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // A non-null Result makes bw_RunWorkerCompleted skip its generic failure
                    // message, since this method has already shown one.
                    e.Result = false;
                    return;
                }
            }
            else
            {
                MessageBox.Show("检测到此报表无数据,请先添加或查询出数据才能导出!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                e.Result = false;
                return;
            }
            // Setting Cancel is how this worker reports that it has finished successfully.
            // bw_RunWorkerCompleted takes the Cancelled branch as success and offers to open the
            // file. Without it, a normal finish would fall through to the final "导出失败" message.
            e.Cancel = true;
        }

        /// <summary>
        /// Each progress report advances the bar by exactly one step, whatever percentage it
        /// carries.
        /// </summary>
        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progressBar.PerformStep();
        }

        /// <summary>
        /// Cancelled means DoWork finished the export, Error carries an exception thrown inside DoWork,
        /// and any other outcome is a failure, shown here unless DoWork already reported it. The progress bar is hidden on every path.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // The file opened here is read from saveFileDialogExport again, so the dialog must not
            // be reused while an export is running.
            if (e.Cancelled)
            {
                progressBar.Visible = false;
                if (MessageBox.Show("导出成功,是否打开文件？", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    Process.Start(saveFileDialogExport.FileName);
            }
            else if (e.Error != null)
                MessageBox.Show(e.Error.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (e.Result == null)
                MessageBox.Show("导出失败!", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Hides the bar on the error and failure paths as well.
            progressBar.Visible = false;
        }

        private void barLargeButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the dialog modally and does not reload the grid afterwards.
            Form_Chinese formadd = new Form_Chinese();
            formadd.ShowDialog();
            formadd.Dispose();
        }

        /// <summary>
        /// Uses the same Dingzhi01 and limitCarCountOpen checks as the delete-all handler to block
        /// the user.
        /// </summary>
        private void barLargeButtonItem4_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (ParkConfig.Dingzhi01_Open == 1 && Form_Main.user != null && ParkConfig.Dingzhi01_userName.Equals(Form_Main.user.userName))
            {
                MessageBox.Show("此账号无权限！");
                return;
            }

            string limitCarCountOpen = CommonDao.getCommonValue("limitCarCountOpen", 51000, Form_Main.user.id.ToString());
            if ("1".Equals(limitCarCountOpen))
            {
                MessageBox.Show("此账号无权限！");
                return;
            }

            if (MessageBox.Show("此操作会重新上传所有固定车辆到云平台，是否确认重新上传？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning)
            == DialogResult.OK)
            {
                // Both updates have no WHERE clause, so every plate row and every person row has
                // upload_yun and upload_yun2 set to 0; this method only resets the flags and
                // uploads nothing itself.
                DBHelper.ExecuteNonQuery("update Sys_Park_Plate set upload_yun=0,upload_yun2=0 ");
                DBHelper.ExecuteNonQuery("update Sys_Park_Person set upload_yun=0,upload_yun2=0 ");
            }
        }

        private void checkBox_Person1Cars_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling the checkbox reloads the grid through InitTable.
            InitTable();
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Exports exactly what gridControl1 currently displays, which is why the user is first
            // warned that the file is not an import template.
            MessageBox.Show("此导出文档不是可以导入的模板文件，获取模板文件请点击【导出模板】！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Uses its own local dialog, so saveFileDialogExport and any background export that
            // relies on it are left untouched.
            SaveFileDialog DialogReportNamePath = new SaveFileDialog();
            //设置对话框的标题和筛选条件
            DialogReportNamePath.Title = "请选择文件存放路径";
            DialogReportNamePath.Filter = "Excel文件(*.xls)|*.xls|Excel文件(*.xlsx)|*.xlsx";
            //显示对话框，记录对话框的返回值
            DialogResult result = DialogReportNamePath.ShowDialog(this);
            if (result == DialogResult.OK)    //判断返回值是否为OK  
            {
                string[] arr = DialogReportNamePath.FileName.Split('.');
                // The format is taken from the text after the last dot: "report.xlsx" gives
                // "xlsx", and only the exact text "xls" takes the 97-2003 branch.
                string type = arr[arr.Length - 1];

                if (type.Equals("xls"))
                {
                    //Excel97-2003
                    DevExpress.XtraPrinting.XlsExportOptions options2 = new DevExpress.XtraPrinting.XlsExportOptions();
                    // TextExportMode.Text writes cells as their displayed text rather than as
                    // typed values.
                    options2.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text;
                    options2.ExportMode = DevExpress.XtraPrinting.XlsExportMode.SingleFile;
                    gridControl1.ExportToXls(DialogReportNamePath.FileName, options2);
                }
                else
                {
                    //excel工作表
                    DevExpress.XtraPrinting.XlsxExportOptions option = new DevExpress.XtraPrinting.XlsxExportOptions();
                    option.TextExportMode = DevExpress.XtraPrinting.TextExportMode.Text;
                    option.ExportMode = DevExpress.XtraPrinting.XlsxExportMode.SingleFile;
                    gridControl1.ExportToXlsx(DialogReportNamePath.FileName, option);
                }
                if (MessageBox.Show("保存成功，是否打开文件？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    System.Diagnostics.Process.Start(DialogReportNamePath.FileName);
                }
            }
        }

        private void authGroup_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Unlike the other row actions, this one accepts several selected rows.
            int[] rows = gridView1.GetSelectedRows();
            if (rows.Length == 0)
            {
                MessageBox.Show("请先选择一条数据再进行操作！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else
            {
                if (MessageBox.Show("确定要设置选中的车牌吗?", "温馨提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.Yes))
                {
                    string personIds = "";
                    for (int i = 0; i < rows.Length; i++)
                    {
                        // Builds a comma-separated list of person ids, with a trailing comma; for
                        // example, rows with personId 5 and 9 give "5,9,". Two selected plates of
                        // the same person add that id twice.
                        personIds += gridView1.GetRowCellValue(rows[i], "personId").ToString() + ",";
                    }
                    // The length check requires at least one id plus its comma before the trailing
                    // comma is cut off, so "5," becomes "5".
                    if (!string.IsNullOrEmpty(personIds) && personIds.Length > 1)
                    {
                        personIds = personIds.Substring(0, personIds.Length - 1);
                        Form_AuthGroups formadd = new Form_AuthGroups(personIds);
                        if (formadd.ShowDialog() == DialogResult.OK)
                        {
                            InitTable();
                        }
                        formadd.Dispose();
                    }
                }
            }
        }
    }
}
