// Stand-in for DevExpress.XtraGrid (not served by any registry): a GridControl is a DataGridView that shows
// its DataSource through the visible GridColumns of its main GridView (FieldName, Caption, Width, order);
// a row handle is the index of a row as shown. The Excel export writes the rows shown with NPOI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraPrinting;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace DevExpress.XtraGrid
{
    public class EmbeddedNavigator
    {
        public BorderStyles ButtonStyle { get; set; }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        private object dataSource;
        private BaseView mainView;

        public GridControl()
        {
            Grid.Dock = DockStyle.Fill;
            Grid.AutoGenerateColumns = false;
            Grid.AllowUserToAddRows = false;
            Grid.AllowUserToDeleteRows = false;
            Grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            Grid.BackgroundColor = SystemColors.Window;
            Footer.Dock = DockStyle.Bottom;
            Footer.AutoSize = true;
            Footer.Visible = false;
            Controls.Add(Grid);
            Controls.Add(Footer);
        }

        internal DataGridView Grid { get; } = new DataGridView();
        internal Label Footer { get; } = new Label();
        internal bool Initializing { get; private set; }

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; (mainView as ColumnView)?.Sync(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set { mainView = value; value.GridControl = this; }
        }

        public EmbeddedNavigator EmbeddedNavigator { get; } = new EmbeddedNavigator();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            Grid.ContextMenuStrip = ContextMenuStrip;
        }

        public void BeginInit()
        {
            Initializing = true;
        }

        public void EndInit()
        {
            Initializing = false;
            (mainView as ColumnView)?.Sync();
        }

        /// <summary>
        /// The export options are ignored in this stub and each cell is written as its display
        /// text; DevExpress applies the options it is given.
        /// </summary>
        public void ExportToXls(string filePath, XlsExportOptions options)
        {
            Export(new HSSFWorkbook(), filePath);
        }

        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            Export(new XSSFWorkbook(), filePath);
        }

        /// <summary>Writes the rows shown, as their display text, under the captions of the visible columns.</summary>
        private void Export(IWorkbook book, string filePath)
        {
            ColumnView view = (ColumnView)mainView;
            GridColumn[] columns = view.Shown.ToArray();
            ISheet sheet = book.CreateSheet("Sheet1");
            IRow header = sheet.CreateRow(0);
            for (int c = 0; c < columns.Length; c++)
                header.CreateCell(c).SetCellValue(columns[c].Caption);
            for (int r = 0; r < Grid.Rows.Count; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < columns.Length; c++)
                    row.CreateCell(c).SetCellValue(view.GetRowCellDisplayText(r, columns[c]));
            }
            using (FileStream file = File.Create(filePath))
                book.Write(file);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public enum FixedStyle { Left = 1 }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    public class GridColumnSummaryItem
    {
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
    }

    public class GridColumnSummaryItemCollection : List<GridColumnSummaryItem>
    {
        public GridColumnSummaryItem Add(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            GridColumnSummaryItem item = new GridColumnSummaryItem(summaryType, fieldName, displayFormat);
            Add(item);
            return item;
        }
    }

    public class GridColumn
    {
        private string caption;
        private string fieldName;
        private int width = 75;
        private int minWidth = 20;
        private int visibleIndex = -1;
        private FixedStyle fixedStyle;

        internal ColumnView View { get; set; }

        public string Name { get; set; }

        public string Caption
        {
            get { return caption; }
            set { caption = value; View?.Sync(); }
        }

        public string FieldName
        {
            get { return fieldName; }
            set { fieldName = value; View?.Sync(); }
        }

        public int Width
        {
            get { return width; }
            set { width = value; View?.Sync(); }
        }

        public int MinWidth
        {
            get { return minWidth; }
            set { minWidth = value; View?.Sync(); }
        }

        public FixedStyle Fixed
        {
            get { return fixedStyle; }
            set { fixedStyle = value; View?.Sync(); }
        }

        /// <summary>Place among the visible columns, -1 when hidden; setting it moves the column there.</summary>
        public int VisibleIndex
        {
            get { return View == null ? visibleIndex : View.Shown.IndexOf(this); }
            set
            {
                visibleIndex = value;
                if (View != null) View.Show(this, value);
            }
        }

        public bool Visible
        {
            get { return VisibleIndex >= 0; }
            set
            {
                if (value != Visible) VisibleIndex = value ? int.MaxValue : -1;
            }
        }

        public int AbsoluteIndex
        {
            get { return View == null ? -1 : View.Columns.IndexOf(this); }
        }

        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();

        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                if (Summary.Count == 0) Summary.Add(0, FieldName, null);
                return Summary[0];
            }
        }

        /// <summary>Widens the column to its contents and keeps that width.</summary>
        public void BestFit()
        {
            DataGridViewColumn column = View?.GridColumnOf(this);
            if (column == null) return;
            column.DataGridView.AutoResizeColumn(column.Index, DataGridViewAutoSizeColumnMode.AllCells);
            width = column.Width;
        }
    }

    public class GridColumnCollection : CollectionBase
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view)
        {
            this.view = view;
        }

        public GridColumn this[int index]
        {
            get { return (GridColumn)List[index]; }
        }

        /// <summary>The column showing the given field, or null.</summary>
        public GridColumn this[string fieldName]
        {
            get { return InnerList.Cast<GridColumn>().FirstOrDefault(c => c.FieldName == fieldName); }
        }

        public void Add(GridColumn column)
        {
            List.Add(column);
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns) List.Add(column);
        }

        public int IndexOf(GridColumn column)
        {
            return List.IndexOf(column);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            GridColumn column = (GridColumn)value;
            int shownAt = column.VisibleIndex;
            column.View = view;
            if (shownAt >= 0) view.Show(column, shownAt);
            else view.Sync();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        internal CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public EditorShowMode EditorShowMode { get; set; }
    }

    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        internal bool Initializing { get; private set; }

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                Attach(value.Grid);
            }
        }

        public event EventHandler DoubleClick;

        internal virtual void Attach(DataGridView grid)
        {
            grid.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
        }

        public void BeginInit()
        {
            Initializing = true;
        }

        public void EndInit()
        {
            Initializing = false;
            (this as ColumnView)?.Sync();
        }
    }

    /// <summary>The rows and columns of a grid: what the DataGridView beneath shows and which rows are selected.</summary>
    public class ColumnView : BaseView
    {
        /// <summary>Row handle of no row.</summary>
        private const int InvalidRowHandle = int.MinValue;
        private int focusedRow = InvalidRowHandle;

        public ColumnView()
        {
            Columns = new GridColumnCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();

        /// <summary>The visible columns in their order.</summary>
        internal List<GridColumn> Shown { get; } = new List<GridColumn>();

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        protected DataGridView Grid
        {
            get { return GridControl?.Grid; }
        }

        public int FocusedRowHandle
        {
            get { return Grid?.CurrentCell == null ? InvalidRowHandle : Grid.CurrentCell.RowIndex; }
        }

        public GridColumn FocusedColumn
        {
            get { return Grid?.CurrentCell?.OwningColumn.Tag as GridColumn; }
        }

        internal DataGridViewColumn GridColumnOf(GridColumn column)
        {
            return Grid?.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == column);
        }

        internal void Show(GridColumn column, int index)
        {
            Shown.Remove(column);
            if (index >= 0) Shown.Insert(Math.Min(index, Shown.Count), column);
            Sync();
        }

        /// <summary>Lays the visible columns onto the DataGridView and binds the grid's DataSource.</summary>
        internal virtual void Sync()
        {
            DataGridView grid = Grid;
            if (grid == null || Initializing || GridControl.Initializing) return;
            grid.ReadOnly = !OptionsBehavior.Editable;
            grid.Columns.Clear();
            foreach (GridColumn c in Shown)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn
                {
                    Name = c.Name ?? c.FieldName ?? "",
                    DataPropertyName = c.FieldName,
                    HeaderText = c.Caption ?? c.FieldName,
                    MinimumWidth = Math.Max(2, c.MinWidth),
                    ReadOnly = !c.OptionsColumn.AllowEdit,
                    Tag = c
                };
                column.Width = Math.Max(column.MinimumWidth, c.Width);
                if (c.Fixed == FixedStyle.Left)
                {
                    column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    column.Frozen = true;
                }
                grid.Columns.Add(column);
            }
            if (grid.DataSource != GridControl.DataSource) grid.DataSource = GridControl.DataSource;
        }

        private object Item(int rowHandle)
        {
            DataGridView grid = Grid;
            if (grid == null || rowHandle < 0 || rowHandle >= grid.Rows.Count) return null;
            return grid.Rows[rowHandle].DataBoundItem;
        }

        public DataRow GetDataRow(int rowHandle)
        {
            return (Item(rowHandle) as DataRowView)?.Row;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            object item = Item(rowHandle);
            DataRowView row = item as DataRowView;
            if (row != null) return row.Row.Table.Columns.Contains(fieldName) ? row[fieldName] : null;
            return item == null ? null : TypeDescriptor.GetProperties(item)[fieldName]?.GetValue(item);
        }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return GetRowCellValue(rowHandle, column.FieldName);
        }

        /// <summary>The cell's value in the column's display format, as CustomColumnDisplayText leaves it.</summary>
        public string GetRowCellDisplayText(int rowHandle, string fieldName)
        {
            GridColumn column = Columns[fieldName];
            object value = GetRowCellValue(rowHandle, fieldName);
            return column == null ? Convert.ToString(value) : DisplayText(column, value);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            return DisplayText(column, GetRowCellValue(rowHandle, column.FieldName));
        }

        internal string DisplayText(GridColumn column, object value)
        {
            CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(column, value, column.DisplayFormat.Format(value));
            CustomColumnDisplayText?.Invoke(this, e);
            return e.DisplayText;
        }

        public void SelectRow(int rowHandle)
        {
            if (Item(rowHandle) != null) Grid.Rows[rowHandle].Selected = true;
        }

        public void ClearSelection()
        {
            Grid?.ClearSelection();
        }

        /// <summary>Handles of the selected rows, in the order shown.</summary>
        public int[] GetSelectedRows()
        {
            if (Grid == null) return new int[0];
            return Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        internal override void Attach(DataGridView grid)
        {
            base.Attach(grid);
            grid.CellFormatting += (s, e) =>
            {
                GridColumn column = grid.Columns[e.ColumnIndex].Tag as GridColumn;
                if (column == null || e.RowIndex < 0) return;
                e.Value = DisplayText(column, e.Value);
                e.FormattingApplied = true;
            };
            grid.CurrentCellChanged += (s, e) =>
            {
                int now = FocusedRowHandle;
                if (now == focusedRow) return;
                int before = focusedRow;
                focusedRow = now;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(before, now));
            };
            Sync();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Columns;

    public enum GridMultiSelectMode { CheckBoxRowSelect }

    public enum DrawFocusRectStyle { RowFocus, CellFocus }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    /// <summary>What a row indicator cell shows.</summary>
    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; set; }
        public string DisplayText { get; set; }
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(int rowHandle, IndicatorObjectInfoArgs info)
        {
            RowHandle = rowHandle;
            Info = info;
        }

        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        public bool ColumnAutoWidth { get; set; } = true;
        /// <summary>
        /// Defaults to false and draws nothing in this stub; in DevExpress it defaults to true and
        /// shows the group panel above the column headers.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool ShowFooter { get; set; }
        public DefaultBoolean ShowPreviewRowLines { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public GridMultiSelectMode MultiSelectMode { get; set; }
        /// <summary>
        /// Defaults to false and is not read in this stub; DevExpress defaults it to true and
        /// highlights the focused cell.
        /// </summary>
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// Both default to false and no menu is ever shown in this stub; in DevExpress both default
        /// to true and open the column and footer menus.
        /// </summary>
        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// Defaults to false and no filtering exists in this stub; DevExpress defaults it to true
        /// and lets users filter from the column headers.
        /// </summary>
        public bool AllowFilter { get; set; }
    }

    /// <summary>The grid view: row clicks, row numbers in the indicator, the footer with the column summaries.</summary>
    public class GridView : ColumnView
    {
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public int IndicatorWidth { get; set; } = -1;
        /// <summary>
        /// The default here is RowFocus and the value is never read; DevExpress defaults to
        /// CellFocus and draws the focus rectangle by it.
        /// </summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public event RowClickEventHandler RowClick;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;

        public void BestFitColumns()
        {
            Shown.ForEach(c => c.BestFit());
        }

        internal override void Attach(DataGridView grid)
        {
            base.Attach(grid);
            // Mono's DataGridView drops the selection on a Ctrl+click: keep it and toggle the clicked row.
            int[] kept = null;
            grid.MouseDown += (s, e) => kept = Control.ModifierKeys == Keys.Control && grid.MultiSelect ? GetSelectedRows() : null;
            grid.CellMouseClick += (s, e) =>
            {
                if (kept != null && e.RowIndex >= 0)
                {
                    foreach (int row in kept) grid.Rows[row].Selected = true;
                    grid.Rows[e.RowIndex].Selected = !kept.Contains(e.RowIndex);
                }
                if (e.RowIndex >= 0) RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex));
            };
            grid.RowPostPaint += (s, e) =>
            {
                RowIndicatorCustomDrawEventArgs args = new RowIndicatorCustomDrawEventArgs(e.RowIndex, new IndicatorObjectInfoArgs { IsRowIndicator = true });
                CustomDrawRowIndicator?.Invoke(this, args);
                if (string.IsNullOrEmpty(args.Info.DisplayText)) return;
                Rectangle cell = new Rectangle(e.RowBounds.X, e.RowBounds.Y, grid.RowHeadersWidth, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, grid.RowHeadersDefaultCellStyle.Font ?? grid.Font, cell, grid.RowHeadersDefaultCellStyle.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            };
        }

        internal override void Sync()
        {
            DataGridView grid = Grid;
            if (grid == null || Initializing || GridControl.Initializing) return;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (IndicatorWidth > 0) grid.RowHeadersWidth = IndicatorWidth;
            // Rows and headers as high as their font asks: Mono draws no line that does not fit whole.
            Font row = Appearance.Row.Font, header = Appearance.HeaderPanel.Font;
            if (row != null)
            {
                grid.DefaultCellStyle.Font = row;
                grid.RowTemplate.Height = row.Height * 3 / 2;
            }
            if (header != null)
            {
                grid.ColumnHeadersDefaultCellStyle.Font = header;
                grid.ColumnHeadersHeight = header.Height * 3 / 2;
            }
            if (OptionsView.EnableAppearanceEvenRow) grid.RowsDefaultCellStyle.BackColor = Appearance.EvenRow.BackColor;
            if (OptionsView.EnableAppearanceOddRow) grid.AlternatingRowsDefaultCellStyle.BackColor = Appearance.OddRow.BackColor;
            if (!Appearance.FocusedRow.BackColor.IsEmpty) grid.DefaultCellStyle.SelectionBackColor = Appearance.FocusedRow.BackColor;
            base.Sync();
            Label footer = GridControl.Footer;
            footer.Font = Appearance.FooterPanel.Font ?? grid.Font;
            footer.Text = string.Join("    ", Shown.SelectMany(c => c.Summary).Where(s => s.SummaryType != 0).Select(Summary));
            footer.Visible = OptionsView.ShowFooter && footer.Text.Length > 0;
        }

        /// <summary>The count or the sum of a field over the rows shown, in the summary's format.</summary>
        private string Summary(GridColumnSummaryItem item)
        {
            object value = Grid.Rows.Count;
            // Only Sum is computed; any other summary type except none yields the row count in
            // this stub, whereas DevExpress computes Min, Max and Average as named.
            if (item.SummaryType == SummaryItemType.Sum)
            {
                decimal sum = 0;
                for (int r = 0; r < Grid.Rows.Count; r++)
                {
                    decimal cell;
                    if (decimal.TryParse(Convert.ToString(GetRowCellValue(r, item.FieldName)), out cell)) sum += cell;
                }
                value = sum;
            }
            return string.Format(string.IsNullOrEmpty(item.DisplayFormat) ? "{0}" : item.DisplayFormat, value);
        }
    }
}
