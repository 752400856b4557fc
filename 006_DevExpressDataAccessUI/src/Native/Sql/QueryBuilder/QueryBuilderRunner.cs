/*
 * Creates the WinForms query builder view on top of a runner base that holds the schema provider,
 * schema, connection, parameter service and custom-query validator. This class keeps only UI
 * settings: the owner window, look-and-feel, feature switches and helper services. It hands them
 * unchanged to QueryBuilderView when the base calls CreateView with a view model. The two shorter
 * constructors chain to the full one and pass null for the services they omit. Obsolete-member
 * warnings 612 and 618 are suppressed across the whole file.
 */
#pragma warning disable 612,618
namespace DevExpress.DataAccess.UI.Native.Sql.QueryBuilder {
    using System;
    using System.Windows.Forms;
    using DevExpress.Data;
    using DevExpress.DataAccess.Native.Sql.QueryBuilder;
    using DevExpress.DataAccess.Sql;
    using DevExpress.DataAccess.UI.Wizard.Services;
    using DevExpress.DataAccess.Wizard.Services;
    using DevExpress.LookAndFeel;

    public class QueryBuilderRunner : QueryBuilderRunnerBase {
        readonly IWin32Window owner;
        readonly UserLookAndFeel lookAndFeel;
        /// <summary>
        /// These three switches and legacyExpressionEditor are not interpreted here; they are only
        /// forwarded to the view.
        /// </summary>
        readonly bool noCustomSql;
        readonly bool light;
        readonly bool noDiagramControl;
        readonly bool legacyExpressionEditor;
        readonly IDisplayNameProvider displayNameProvider;
        readonly IServiceProvider propertyGridServices;
        readonly IExceptionHandler loaderExceptionHandler;
        readonly IRepositoryItemsProvider repositoryItemsProvider;

        /// <summary>
        /// Both the loader exception handler and the repository items provider are passed as null.
        /// </summary>
        public QueryBuilderRunner(IDBSchemaProviderEx schemaProvider, DBSchema dbSchema, SqlDataConnection connection, IWin32Window owner, UserLookAndFeel lookAndFeel, bool noCustomSql, bool light, bool noDiagramControl, bool legacyExpressionEditor, IDisplayNameProvider displayNameProvider, IParameterService parameterService, IServiceProvider propertyGridServices, ICustomQueryValidator customQueryValidator)
                : this(schemaProvider, dbSchema, connection, owner, lookAndFeel, noCustomSql, light, noDiagramControl, legacyExpressionEditor, displayNameProvider, parameterService, propertyGridServices, customQueryValidator, null, null) {
            
        }
        
        /// <summary>
        /// Only the repository items provider is passed as null.
        /// </summary>
        public QueryBuilderRunner(IDBSchemaProviderEx schemaProvider, DBSchema dbSchema, SqlDataConnection connection, IWin32Window owner, UserLookAndFeel lookAndFeel, bool noCustomSql, bool light, bool noDiagramControl, bool legacyExpressionEditor, IDisplayNameProvider displayNameProvider, IParameterService parameterService, IServiceProvider propertyGridServices, ICustomQueryValidator customQueryValidator, IExceptionHandler loaderExceptionHandler)
                : this(schemaProvider, dbSchema, connection, owner, lookAndFeel, noCustomSql, light, noDiagramControl, legacyExpressionEditor, displayNameProvider, parameterService, propertyGridServices, customQueryValidator, loaderExceptionHandler, null) {

        }

        /// <summary>
        /// The data-access arguments go to the base, and the UI arguments are stored below for
        /// CreateView.
        /// </summary>
        public QueryBuilderRunner(IDBSchemaProviderEx schemaProvider, DBSchema dbSchema, SqlDataConnection connection, IWin32Window owner, UserLookAndFeel lookAndFeel, bool noCustomSql, bool light, bool noDiagramControl, bool legacyExpressionEditor, IDisplayNameProvider displayNameProvider, IParameterService parameterService, IServiceProvider propertyGridServices, ICustomQueryValidator customQueryValidator, IExceptionHandler loaderExceptionHandler, IRepositoryItemsProvider repositoryItemsProvider) : base(schemaProvider, dbSchema, connection, parameterService, customQueryValidator) {
            this.owner = owner;
            this.lookAndFeel = lookAndFeel;
            this.noCustomSql = noCustomSql;
            this.light = light;
            this.noDiagramControl = noDiagramControl;
            this.legacyExpressionEditor = legacyExpressionEditor;
            this.displayNameProvider = displayNameProvider;
            this.propertyGridServices = propertyGridServices;
            // This handler may be null when one of the shorter constructors was used.
            this.loaderExceptionHandler = loaderExceptionHandler;
            this.repositoryItemsProvider = repositoryItemsProvider;
        }

        /// <summary>
        /// Called by the base with the view model it prepared, and each call builds a new view from
        /// the stored settings.
        /// </summary>
        protected override IQueryBuilderView CreateView(QueryBuilderViewModel vm) {
#pragma warning disable 612
            // The parameter service comes from the base rather than a field of this class. The
            // argument order differs from the constructor's: displayNameProvider comes after
            // light, and noDiagramControl after it, so any edit here must keep the positions
            // aligned.
            return new QueryBuilderView(vm, owner, lookAndFeel, this.parameterService, this.propertyGridServices, noCustomSql, light, displayNameProvider, noDiagramControl, legacyExpressionEditor, loaderExceptionHandler, repositoryItemsProvider);
#pragma warning restore 612
        }
    }
}
#pragma warning restore 612,618
