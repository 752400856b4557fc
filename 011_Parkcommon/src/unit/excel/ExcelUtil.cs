/*
 * Writes a DataTable to a new Excel file with one sheet named Sheet1, optionally with a header row
 * of column names. When a BackgroundWorker is given, each written data row is reported to it. Both
 * public methods delegate to Write, which builds the whole workbook in memory and only then
 * creates the file. Write logs any error and returns false.
 */
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Park_common.logs;
using System;
using System.ComponentModel;
using System.Data;
using System.IO;

namespace Park_common.unit.excel
{
    /// <summary>
    /// DataTable导出为Excel文件（NPOI）：扩展名为.xlsx时写xlsx，其余写xls；第一行为列名
    /// </summary>
    public class ExcelUtil
    {
        /// <summary>
        /// 导出；withHeader为true时第一行写列名
        /// </summary>
        public static bool DataSetToExcel(DataTable dt, bool withHeader, string fileName)
        {
            return Write(dt, withHeader, fileName, null);
        }

        /// <summary>
        /// 导出，每写一行向worker报告一次进度（行号）
        /// </summary>
        public static bool DataSetToExcelProgress(DataTable dt, string fileName, BackgroundWorker worker)
        {
            return Write(dt, true, fileName, worker);
        }

        private static bool Write(DataTable dt, bool withHeader, string fileName, BackgroundWorker worker)
        {
            try
            {
                // Only a name ending in .xlsx, in any letter case, produces an xlsx workbook. .xls
                // or any other extension gets the older xls format, which holds at most 65536
                // rows, so a larger table throws inside the try and returns false.
                IWorkbook workbook = fileName.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) ? new XSSFWorkbook() : new HSSFWorkbook();
                ISheet sheet = workbook.CreateSheet("Sheet1");
                int r = 0;
                if (withHeader)
                {
                    IRow head = sheet.CreateRow(r++);
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        head.CreateCell(c).SetCellValue(dt.Columns[c].ColumnName);
                    }
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    IRow row = sheet.CreateRow(r++);
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        // Every value is written as ToString text, so numbers and dates lose their
                        // cell type; DBNull becomes an empty string.
                        row.CreateCell(c).SetCellValue(dt.Rows[i][c] == DBNull.Value ? "" : dt.Rows[i][c].ToString());
                    }
                    // ReportProgress throws when the worker does not report progress, hence the
                    // check; the value passed is the zero-based row index, not a percentage.
                    if (worker != null && worker.WorkerReportsProgress)
                    {
                        worker.ReportProgress(i);
                    }
                }
                // FileMode.Create overwrites an existing file; because this step comes last, a
                // failure while building the workbook leaves any old file untouched.
                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    workbook.Write(fs);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log.Error("导出Excel异常：" + fileName + " " + ex.Message);
                return false;
            }
        }
    }
}
