/*
 * A modal WinForms dialog for editing query parameters in a grid, serving as the view half of a
 * presenter pair. The add, remove and preview buttons act directly on the grid. OK and Cancel only
 * raise the Ok and Cancel events, which subscribers handle. Start shows the dialog modally over
 * the owner window, Stop closes it, and GetResult reads the edited parameters back from the grid.
 * Closing the form by any route raises Cancel, so a Cancel can follow an Ok when the dialog is
 * closed through Stop.
 */
namespace DevExpress.DataAccess.UI.Native.Sql.QueryBuilder {
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using DevExpress.Data;
    using DevExpress.DataAccess.Native.Sql.QueryBuilder;
    using DevExpress.DataAccess.Wizard.Services;
    using DevExpress.DataAccess.UI.Localization;
    using DevExpress.XtraEditors;
    using System.ComponentModel;
    using DevExpress.DataAccess.UI.Wizard.Services;

    public class ParametersView : ParametersGridFormBase, IParametersView {
        readonly IWin32Window owner;
        readonly IServiceProvider propertyGridServices;
        readonly IParameterService parameterService;
        readonly IRepositoryItemsProvider repositoryItemsProvider;
        readonly IExceptionHandler loaderExceptionHandler;
        readonly bool legacyExpressionEditor;
        IParametersPresenter presenter;
        IContainer components;

        public ParametersView(IWin32Window owner, DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel, IServiceProvider propertyGridServices, IExceptionHandler loaderExceptionHandler, IParameterService parameterService, IRepositoryItemsProvider repositoryItemsProvider, bool legacyExpressionEditor) {
            this.owner = owner;
            this.propertyGridServices = propertyGridServices;
            this.parameterService = parameterService;
            this.repositoryItemsProvider = repositoryItemsProvider;
            this.legacyExpressionEditor = legacyExpressionEditor;
            // When the caller supplies no handler, a LoaderExceptionHandler built from the same
            // owner and look-and-feel is used, so preview errors are still shown to the user.
            this.loaderExceptionHandler = loaderExceptionHandler ?? new LoaderExceptionHandler(owner, lookAndFeel);
            // Creates the components container that Dispose later releases.
            InitializeComponent();
            LookAndFeel.ParentLookAndFeel = lookAndFeel;
            btnOk.Click += (sender, args) => RaiseOk();
            btnCancel.Click += (sender, args) => RaiseCancel();
            btnAdd.Click += (sender, args) => parametersGrid.ClickAdd();
            btnRemove.Click += (sender, args) => parametersGrid.ClickRemove();
            // Exceptions thrown while building the preview are caught and passed to the handler
            // rather than escaping the click event, so a failing preview leaves the dialog open.
            btnPreview.Click += (sender, args) => {
                Exception caught = null;
                try {
                    parametersGrid.ShowPreview();
                }
                catch(Exception e) {
                    caught = e;
                }
                if(caught != null && this.loaderExceptionHandler != null)
                    this.loaderExceptionHandler.HandleException(caught);
            };
            // This fires on every close, including Stop and the window's close box, so Cancel
            // subscribers must tolerate being called after Ok.
            FormClosed += (sender, args) => RaiseCancel();
        }

        public event EventHandler Ok;
        public event EventHandler Cancel;

        /// <summary>
        /// Must be paired with EndUpdate, which resumes layout and performs any layout that was
        /// deferred.
        /// </summary>
        public void BeginUpdate() {
            SuspendLayout();
        }

        public void EndUpdate() {
            ResumeLayout(true);
        }

        public void RegisterPresenter(IParametersPresenter presenter) {
            this.presenter = presenter;
        }

        /// <summary>
        /// Blocks until the form closes.
        /// </summary>
        public void Start() {
            ShowDialog(owner);
        }

        public void Stop() {
            Close();
        }

        public void Warning(string message) {
            DevExpress.XtraEditors.XtraMessageBox.Show(LookAndFeel, this, message, DataAccessUILocalizer.GetString(DataAccessUIStringId.MessageBoxWarningTitle), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Returns the grid's own Parameters sequence.
        /// </summary>
        public IEnumerable<IParameter> GetResult() {
            return parametersGrid.Parameters;
        }

        protected virtual void RaiseOk() {
            if(Ok != null)
                Ok(this, EventArgs.Empty);
        }

        protected virtual void RaiseCancel() {
            if(Cancel != null)
                Cancel(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
