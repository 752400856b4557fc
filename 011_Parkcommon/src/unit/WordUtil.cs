/*
 * Loads one named worksheet of an .xls or .xlsx file into a DataTable using NPOI. The first row on
 * the sheet supplies the column names, and each later row that is not empty becomes a DataRow.
 * Numeric cells with a date format are stored as DateTime, and all other cells as the text Excel
 * would display. A missing sheet, an empty first row or any exception gives a null result;
 * exceptions are also logged.
 */
using NPOI.SS.UserModel;
using Park_common.logs;
using System;
using System.Data;
using System.IO;

namespace Park_common.unit
{
    /// <summary>
    /// Excel读取（xls、xlsx），由NPOI读文件
    /// </summary>
    public class WordUtil
    {
        /// <summary>
        /// 读取Excel中名为sheetName的表：第一行为列名，其余每行一条数据（日期单元格为DateTime，其余为显示的文本）；
        /// 文件或表不存在、读取失败时返回null
        /// </summary>
        public static DataTable GetExcelTableByOleDB(string strExcelPath, string sheetName)
        {
            try
            {
                IWorkbook workbook;
                // FileShare.ReadWrite lets the file be read while another program still has it
                // open for writing; the workbook is fully loaded before the stream closes.
                using (FileStream fs = new FileStream(strExcelPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    workbook = WorkbookFactory.Create(fs);
                }
                ISheet sheet = workbook.GetSheet(sheetName);
                IRow head = sheet == null ? null : sheet.GetRow(sheet.FirstRowNum);
                if (head == null)
                {
                    return null;
                }
                DataTable dt = new DataTable(sheetName);
                DataFormatter formatter = new DataFormatter();
                IFormulaEvaluator evaluator = workbook.GetCreationHelper().CreateFormulaEvaluator();
                for (int c = 0; c < head.LastCellNum; c++)
                {
                    ICell cell = head.GetCell(c);
                    string name = cell == null ? "" : formatter.FormatCellValue(cell).Trim();
                    // Blank or repeated header names get a name from their position: headers
                    // "Name", "Name", "" become Name, F2, F3.
                    dt.Columns.Add(name == "" || dt.Columns.Contains(name) ? "F" + (c + 1) : name, typeof(object));
                }
                for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
                {
                    IRow row = sheet.GetRow(r);
                    if (row == null)
                    {
                        continue;
                    }
                    DataRow dr = dt.NewRow();
                    bool empty = true;
                    // Only as many cells as there are header columns are read; cells to the right
                    // of the header are ignored.
                    for (int c = 0; c < dt.Columns.Count; c++)
                    {
                        ICell cell = row.GetCell(c);
                        if (cell == null || cell.CellType == CellType.Blank)
                        {
                            continue;
                        }
                        if (cell.CellType == CellType.Numeric && NPOI.SS.UserModel.DateUtil.IsCellDateFormatted(cell))
                        {
                            dr[c] = cell.DateCellValue;
                        }
                        else
                        {
                            // The evaluator makes formula cells show their calculated value
                            // instead of the formula text.
                            dr[c] = formatter.FormatCellValue(cell, evaluator);
                        }
                        empty = false;
                    }
                    // A row whose cells are all absent or blank is dropped, so no row of DBNull
                    // values is added.
                    if (!empty)
                    {
                        dt.Rows.Add(dr);
                    }
                }
                return dt;
            }
            catch (Exception ex)
            {
                Log.Error("读取Excel异常：" + strExcelPath + " " + ex.Message);
                return null;
            }
        }
    }
}
