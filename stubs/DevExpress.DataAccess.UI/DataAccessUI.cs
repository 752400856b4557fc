// Stand-in for the rest of the data access UI assembly (DevExpress.DataAccess.UI: its localizer, exception handler,
// parameters form, query builder view and the entity designer's diagram), which no registry serves. Compiled into
// 006's assembly, since these classes and 006's use each other. Plain: the parameters form lists parameters in a
// grid; the query builder view shows the view model's tables as containers of their columns, joined by connectors.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.DataAccess.Native.Sql.QueryBuilder;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.UI.Native.Sql.EntityDesigner;
using DevExpress.DataAccess.UI.Wizard.Services;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Routing;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraDiagram;
using DevExpress.XtraEditors;

namespace DevExpress.DataAccess.UI.Localization
{
    public enum DataAccessUIStringId { MessageBoxWarningTitle }

    public static class DataAccessUILocalizer
    {
        public static string GetString(DataAccessUIStringId id) { return id == DataAccessUIStringId.MessageBoxWarningTitle ? "Warning" : id.ToString(); }
    }
}

namespace DevExpress.DataAccess.UI.Wizard.Services
{
    /// <summary>Gives the editors for parameter values of a type.</summary>
    public interface IRepositoryItemsProvider
    {
        XtraEditors.Repository.RepositoryItem GetRepositoryItem(Type type);
    }

    /// <summary>Shows an exception's message in a message box over the owner.</summary>
    public class LoaderExceptionHandler : IExceptionHandler
    {
        readonly IWin32Window owner;
        readonly UserLookAndFeel lookAndFeel;

        public LoaderExceptionHandler(IWin32Window owner, UserLookAndFeel lookAndFeel)
        {
            this.owner = owner;
            this.lookAndFeel = lookAndFeel;
        }

        public void HandleException(Exception exception)
        {
            XtraMessageBox.Show(lookAndFeel, owner, exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

namespace DevExpress.DataAccess.UI.Native.Sql.QueryBuilder
{
    /// <summary>An item that takes its colours from the skin.</summary>
    public interface ISkinableDiagramItem
    {
        void UpdateSkinColors(ISkinProvider lookAndFeel);
    }

    /// <summary>A grid of query parameters (name, type, value): rows are added and removed by the form's buttons.</summary>
    public class ParametersGrid : DataGridView
    {
        readonly BindingList<QueryParameter> parameters = new BindingList<QueryParameter>();

        public ParametersGrid()
        {
            AutoGenerateColumns = true;
            DataSource = parameters;
        }

        public IEnumerable<IParameter> Parameters { get { return parameters; } }

        public void ClickAdd() { parameters.Add(new QueryParameter { Name = "parameter" + (parameters.Count + 1) }); }

        public void ClickRemove()
        {
            if (CurrentRow != null && CurrentRow.Index < parameters.Count)
                parameters.RemoveAt(CurrentRow.Index);
        }

        /// <summary>Shows the current parameter's value; a value not of its type is an error.</summary>
        public void ShowPreview()
        {
            QueryParameter parameter = CurrentRow != null && CurrentRow.Index < parameters.Count ? parameters[CurrentRow.Index] : null;
            if (parameter == null)
                return;
            object value = parameter.Value == null ? null : Convert.ChangeType(parameter.Value, parameter.Type);
            MessageBox.Show(FindForm(), string.Format("{0} = {1}", parameter.Name, value), "Preview");
        }
    }

    /// <summary>The parameters form: the grid, with Add, Remove and Preview on the left and OK and Cancel on the right.</summary>
    public class ParametersGridFormBase : XtraForm
    {
        protected readonly ParametersGrid parametersGrid = new ParametersGrid { Dock = DockStyle.Fill };
        protected readonly SimpleButton btnAdd = new SimpleButton { Text = "Add" };
        protected readonly SimpleButton btnRemove = new SimpleButton { Text = "Remove" };
        protected readonly SimpleButton btnPreview = new SimpleButton { Text = "Preview" };
        protected readonly SimpleButton btnOk = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK };
        protected readonly SimpleButton btnCancel = new SimpleButton { Text = "Cancel", DialogResult = DialogResult.Cancel };

        public ParametersGridFormBase()
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.AddRange(new Control[] { btnAdd, btnRemove, btnPreview, btnOk, btnCancel });
            Controls.Add(parametersGrid);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            Text = "Query Parameters";
        }
    }

    /// <summary>The query builder's window: the schema's tables in a list; a double click takes one into the query,
    /// shown in a query builder diagram with the relations between the tables taken.</summary>
    public class QueryBuilderView : XtraForm, IQueryBuilderView
    {
        readonly QueryBuilderViewModel viewModel;
        readonly IWin32Window owner;
        readonly Dictionary<string, TableDiagramItem> tableItems = new Dictionary<string, TableDiagramItem>();

        [Obsolete("Use the query builder runner.")]
        public QueryBuilderView(QueryBuilderViewModel viewModel, IWin32Window owner, UserLookAndFeel lookAndFeel, IParameterService parameterService, IServiceProvider propertyGridServices,
            bool noCustomSql, bool light, IDisplayNameProvider displayNameProvider, bool noDiagramControl, bool legacyExpressionEditor, IExceptionHandler loaderExceptionHandler,
            IRepositoryItemsProvider repositoryItemsProvider)
        {
            this.viewModel = viewModel;
            this.owner = owner;
            LookAndFeel.ParentLookAndFeel = lookAndFeel;
            Text = "Query Builder";
            Diagram = new QueryBuilderDiagramControl { Dock = DockStyle.Fill, Visible = !noDiagramControl };
            ListBox tables = new ListBox { Dock = DockStyle.Left, Width = 160 };
            tables.Items.AddRange(viewModel.Schema.Tables.Select(t => t.Name).ToArray());
            tables.DoubleClick += (s, e) => { if (tables.SelectedItem != null) AddTable((string)tables.SelectedItem); };
            Controls.Add(Diagram);
            Controls.Add(tables);
            foreach (string table in viewModel.Tables.ToList())
                AddTable(table);
        }

        public QueryBuilderDiagramControl Diagram { get; private set; }

        /// <summary>Takes a table into the query: a container of its columns, joined by a connector to each table it relates to.</summary>
        public void AddTable(string name)
        {
            Xpo.DB.DBTable table = viewModel.Schema.Tables.FirstOrDefault(t => t.Name == name);
            if (table == null || tableItems.ContainsKey(name))
                return;
            if (!viewModel.Tables.Contains(name))
                viewModel.Tables.Add(name);
            TableDiagramItem item = new TableDiagramItem(table, 20 + tableItems.Count * 220, 20);
            tableItems[name] = item;
            Diagram.Items.Add(item);
            foreach (Join relation in viewModel.Relations.Where(r => (r.Parent == name || r.Nested == name) && tableItems.ContainsKey(r.Parent) && tableItems.ContainsKey(r.Nested)))
                Diagram.Items.Add(new QueryBuilderDiagramConnector(tableItems[relation.Parent], tableItems[relation.Nested], relation));
        }

        public void Start() { ShowDialog(owner); }
    }
}

namespace DevExpress.DataAccess.UI.Native.Sql.EntityDesigner
{
    /// <summary>A diagram of tables: what the entity designer and the query builder show.</summary>
    [ToolboxItem(false)]
    public class EditorDiagramControl : DiagramControl
    {
    }

    /// <summary>A row of a table item.</summary>
    public class TableColumnBaseDiagramItem : DiagramShape
    {
        public const float RowHeight = 24;

        public TableColumnBaseDiagramItem(string content, float y, float width) : base(BasicShapes.Rectangle, 0, y, width, RowHeight, content) { }
    }

    public class TableColumnDiagramItem : TableColumnBaseDiagramItem
    {
        public TableColumnDiagramItem(Xpo.DB.DBColumn column, float y, float width) : base(column.Name, y, width)
        {
            Column = column;
        }

        public Xpo.DB.DBColumn Column { get; private set; }
    }

    /// <summary>A table: a container headed by its name, a row a column.</summary>
    public class TableDiagramItem : DiagramContainer
    {
        const float Width = 160;

        public TableDiagramItem(Xpo.DB.DBTable table, float x, float y) : base(x, y, Width, TableColumnBaseDiagramItem.RowHeight * (table.Columns.Count + 1))
        {
            Table = table;
            Header = table.Name;
            float top = TableColumnBaseDiagramItem.RowHeight;
            foreach (Xpo.DB.DBColumn column in table.Columns)
            {
                Items.Add(new TableColumnDiagramItem(column, top, Width));
                top += TableColumnBaseDiagramItem.RowHeight;
            }
        }

        public Xpo.DB.DBTable Table { get; private set; }
    }

    /// <summary>Routes a connector in right angles: across at the middle height, then down to the end.</summary>
    public class EditorDiagramRoutingStrategy : IRoutingStrategy
    {
        public static readonly EditorDiagramRoutingStrategy Instance = new EditorDiagramRoutingStrategy();

        public IEnumerable<System.Windows.Point> RoutePoints(System.Windows.Point start, System.Windows.Point end)
        {
            double middle = (start.X + end.X) / 2;
            return new[] { start, new System.Windows.Point(middle, start.Y), new System.Windows.Point(middle, end.Y), end };
        }
    }

    /// <summary>Routes a connector as a curve through its middle point.</summary>
    public class EditorCurvedRoutingStrategy : IRoutingStrategy
    {
        public static readonly EditorCurvedRoutingStrategy Instance = new EditorCurvedRoutingStrategy();

        public IEnumerable<System.Windows.Point> RoutePoints(System.Windows.Point start, System.Windows.Point end)
        {
            return new[] { start, new System.Windows.Point((start.X + end.X) / 2, (start.Y + end.Y) / 2), end };
        }
    }

    /// <summary>Mouse args that never ask for a copy: a drop moves.</summary>
    public class NoCopyMouseArgs : IMouseArgs
    {
        readonly IMouseArgs mouse;

        public NoCopyMouseArgs(IMouseArgs mouse)
        {
            this.mouse = mouse;
        }

        public System.Windows.Point Position { get { return mouse.Position; } }
    }
}
