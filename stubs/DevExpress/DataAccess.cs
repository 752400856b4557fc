// Stand-in for DevExpress.DataAccess, DevExpress.Xpo.DB and more of DevExpress.Data (not served by any registry): the
// schema, join, connection and parameter types, the query builder's runner and view model, the expression editor's
// documentation model and the localizer that the data access UI (006) uses. Plain: the runner shows its view over
// a view model of the schema's tables and relations; no database is queried and no SQL is built.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Data;
using DevExpress.DataAccess.Sql;
using DevExpress.DataAccess.Wizard.Services;
using DevExpress.Xpo.DB;

namespace DevExpress.Data
{
    /// <summary>A named value of a type that a query or report is run with.</summary>
    public interface IParameter
    {
        string Name { get; set; }
        Type Type { get; set; }
        object Value { get; set; }
    }

    /// <summary>Gives data members the names to show for them.</summary>
    public interface IDisplayNameProvider
    {
        string GetFieldDisplayName(string[] fieldAccessors);
    }
}

namespace DevExpress.Xpo.DB
{
    public enum JoinType { Inner, LeftOuter }

    public class DBColumn
    {
        public DBColumn(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class DBTable
    {
        public DBTable(string name, params DBColumn[] columns)
        {
            Name = name;
            Columns = columns.ToList();
        }

        public string Name { get; private set; }
        public List<DBColumn> Columns { get; private set; }
    }
}

namespace DevExpress.DataAccess.Sql
{
    /// <summary>The tables of a database.</summary>
    public class DBSchema
    {
        public DBSchema(params DBTable[] tables)
        {
            Tables = tables;
        }

        public DBTable[] Tables { get; private set; }
    }

    public class SqlDataConnection
    {
        public SqlDataConnection(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public interface IDBSchemaProviderEx
    {
        DBSchema GetSchema(SqlDataConnection connection);
    }

    /// <summary>A relation of a query: rows of the nested table joined to rows of the parent table.</summary>
    public class Join
    {
        public Join(string parent, string nested, JoinType type)
        {
            Parent = parent;
            Nested = nested;
            Type = type;
        }

        public string Parent { get; private set; }
        public string Nested { get; private set; }
        public JoinType Type { get; set; }
    }

    public class QueryParameter : IParameter
    {
        public string Name { get; set; }
        public Type Type { get; set; } = typeof(string);
        public object Value { get; set; }
    }
}

namespace DevExpress.DataAccess.Wizard.Services
{
    /// <summary>Gives the parameters a query may use.</summary>
    public interface IParameterService
    {
        IEnumerable<IParameter> Parameters { get; }
    }

    public interface ICustomQueryValidator
    {
        bool Validate(string sql, out string message);
    }

    /// <summary>Tells the user of an exception.</summary>
    public interface IExceptionHandler
    {
        void HandleException(Exception exception);
    }
}

namespace DevExpress.DataAccess.Native.Sql.QueryBuilder
{
    /// <summary>What the query builder shows and edits: the schema, the tables taken into the query and their relations.</summary>
    public class QueryBuilderViewModel
    {
        public QueryBuilderViewModel(DBSchema schema)
        {
            Schema = schema;
        }

        public DBSchema Schema { get; private set; }
        public List<string> Tables { get; } = new List<string>();
        public List<Join> Relations { get; } = new List<Join>();
    }

    public interface IQueryBuilderView
    {
        void Start();
    }

    /// <summary>Runs the query builder: its view over a view model of the connection's schema.</summary>
    public abstract class QueryBuilderRunnerBase
    {
        readonly IDBSchemaProviderEx schemaProvider;
        readonly DBSchema dbSchema;
        readonly SqlDataConnection connection;
        protected readonly IParameterService parameterService;
        protected readonly ICustomQueryValidator customQueryValidator;

        protected QueryBuilderRunnerBase(IDBSchemaProviderEx schemaProvider, DBSchema dbSchema, SqlDataConnection connection, IParameterService parameterService, ICustomQueryValidator customQueryValidator)
        {
            this.schemaProvider = schemaProvider;
            this.dbSchema = dbSchema;
            this.connection = connection;
            this.parameterService = parameterService;
            this.customQueryValidator = customQueryValidator;
        }

        protected abstract IQueryBuilderView CreateView(QueryBuilderViewModel viewModel);

        /// <summary>Shows the view over the schema (the given one, else the provider's for the connection); returns what was built.</summary>
        public QueryBuilderViewModel Run()
        {
            DBSchema schema = dbSchema ?? (schemaProvider != null ? schemaProvider.GetSchema(connection) : new DBSchema());
            QueryBuilderViewModel viewModel = new QueryBuilderViewModel(schema);
            CreateView(viewModel).Start();
            return viewModel;
        }
    }

    public interface IParametersPresenter
    {
    }

    public interface IParametersView
    {
        event EventHandler Ok;
        event EventHandler Cancel;
        void BeginUpdate();
        void EndUpdate();
        void RegisterPresenter(IParametersPresenter presenter);
        void Start();
        void Stop();
        void Warning(string message);
        IEnumerable<IParameter> GetResult();
    }
}

namespace DevExpress.DataAccess.Native.ExpressionEditor
{
    public enum DocumentationCategory { Fields, Constants, Functions, Operators, Parameters }

    /// <summary>An element the expression editor documents: its name, the text it inserts and its description.</summary>
    public class BaseIntelliInfo
    {
        public BaseIntelliInfo(string name, string display, string description, DocumentationCategory category)
        {
            Name = name;
            Display = display;
            Description = description;
            Category = category;
        }

        public string Name { get; private set; }
        public string Display { get; private set; }
        public string Description { get; private set; }
        public object Category { get; private set; }
        public override string ToString() { return Name; }
    }

    public class FunctionIntelliInfo : BaseIntelliInfo
    {
        public FunctionIntelliInfo(string name, string display, string description, string functionCategory)
            : base(name, display, description, DocumentationCategory.Functions)
        {
            FunctionCategory = functionCategory;
        }

        public string FunctionCategory { get; private set; }
    }

    /// <summary>A category of the documentation tree: a documentation category, or a function category under Functions.</summary>
    public class CategoryNode
    {
        public int ID { get; set; }
        public int ParentID { get; set; }
        [Browsable(false)]
        public object Category { get; set; }
        public string DisplayName { get; set; }
    }

    public class IntelliElementSelectedEventArgs : EventArgs
    {
        public IntelliElementSelectedEventArgs(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

    /// <summary>The colours the expression editor paints its parts with: the system's.</summary>
    public class IntelliColorsProvider
    {
        public Color GetColorForElement(string colorName)
        {
            return colorName == DevExpress.Skins.CommonColors.Window ? SystemColors.Window : SystemColors.WindowText;
        }
    }

    public interface IExpressionDocumentationControl
    {
        event EventHandler<IntelliElementSelectedEventArgs> ElementSelected;
        void Initialize(ILookup<string, FunctionIntelliInfo> functions, ILookup<DocumentationCategory, BaseIntelliInfo> items);
        void SetSelectedItem(BaseIntelliInfo item);
    }
}

namespace DevExpress.DataAccess.Localization
{
    public enum DataAccessStringId
    {
        ExpressionEditorFunctionCategoryDateTime, ExpressionEditorFunctionCategoryLogical, ExpressionEditorFunctionCategoryString,
        ExpressionEditorFunctionCategoryMath, ExpressionEditorFunctionCategoryAggregate, ExpressionEditorCategoryFields,
        ExpressionEditorCategoryConstants, ExpressionEditorCategoryFunctions, ExpressionEditorCategoryOperators, ExpressionEditorCategoryParameters
    }

    /// <summary>The data access strings: each is the last word of its id ("...CategoryDateTime" is "Date Time").</summary>
    public static class DataAccessLocalizer
    {
        public static string GetString(DataAccessStringId id)
        {
            string name = Regex.Replace(id.ToString(), "^ExpressionEditor(Function)?Category", string.Empty);
            return Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
        }
    }
}
