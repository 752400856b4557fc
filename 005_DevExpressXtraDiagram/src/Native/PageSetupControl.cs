/*
 * Hosts a two-tab editor for a diagram's page settings, with page size, orientation and margins on
 * one tab and line-jump placement, style and size on the other, kept in step with a
 * PageSetupViewModel. Assigning ViewModel fills the lookup lists, pushes every view-model value
 * into the editors and then listens to PropertyChanged, so later view-model changes reach the form
 * through BindingService keys named after properties. Edits flow the other way through the same
 * BindingService, keyed by the control that raised them. Each spin edit checks its proposed value
 * against a per-control predicate, and the control writes the combined error state back into the
 * view model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Diagram.Core;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Diagram.Core.Native;
using DevExpress.Diagram.Core.Localization;
using System.Drawing.Printing;
using DevExpress.Internal;
using System.Collections;

namespace DevExpress.XtraDiagram.Native {
    [ToolboxItem(false)]
    class PageSetupControl : XtraUserControl {
        /// <summary>
        /// Pairs a value with its localized caption; the lookup edits show DisplayString and hand
        /// back the whole wrapper as EditValue, so callers read Data from it.
        /// </summary>
        private class DataWrapper<T>{
            public DataWrapper(T data, string displayString) {
                Data = data;
                DisplayString = displayString;
            }
            public T Data { get; private set; }
            public string DisplayString { get; private set; }
        }
        ValidationService<decimal> validationService;
        BindingService<PageSetupViewModel> bindingService;
        /// <summary>
        /// Controls must exist before Initialize runs, because localization, validation and binding
        /// registration all store references to them.
        /// </summary>
        public PageSetupControl() {
            InitializeComponent();
            Initialize();
        }
        /// <summary>
        /// Only registers texts, predicates and update actions; no view-model value is read here,
        /// so it runs safely while ViewModel is still null.
        /// </summary>
        protected virtual void Initialize() {
            InitializeLocalization();
            InitializeValidationService();
            InitializeBindingService();
        }
        protected virtual void InitializeLocalization() {
            LocalizePageSizeTabPage();
            LocalizeLayoutAndRoutingTabPage();
        }
        void LocalizePageSizeTabPage() {
            pageSizeXtraTabPage.Text = DiagramControlLocalizer.GetString(DiagramControlStringId.PageSetupPageSize);
            predefinedSizeRadioEdit.Text = GetLocalizedStringWithDelimiters(DiagramControlStringId.PredefinedSize);
            customSizeRadioEdit.Text = GetLocalizedStringWithDelimiters(DiagramControlStringId.CustomSize);
            
            pageWidthLabel.Text = GetLocalizedStringWithDelimiters(DiagramControlStringId.PageWidth);
            pageHeightLabel.Text = GetLocalizedStringWithDelimiters(DiagramControlStringId.PageHeight);
            pageOrientationLabel.Text = DiagramControlLocalizer.GetString(DiagramControlStringId.ShapeLinkControl_PagePropertiesOrientation);
            portraitRadioButton.Text = DiagramControlLocalizer.GetString(DiagramControlStringId.RotationType_Portrait);
            landscapeRadioButton.Text = DiagramControlLocalizer.GetString(DiagramControlStringId.RotationType_Landscape);
            pageMarginLabel.Text = DiagramControlLocalizer.GetString(DiagramControlStringId.PageMargin);
            pageMarginLeftLabel.Text = GetLocalizedStringWithDelimiters(DiagramControlStringId.PageMargin_Left);
            pageMarginRightLabel.Text = GetLocalizedStringWithDelimiters(DiagramControlStringId.PageMargin_Right);
            pageMarginTopLabel.Text = GetLocalizedStringWithDelimiters(DiagramControlStringId.PageMargin_Top);
            pageMarginBottomLabel.Text = GetLocalizedStringWithDelimiters(DiagramControlStringId.PageMargin_Bottom);
        }
        void LocalizeLayoutAndRoutingTabPage() {
            layoutXtraTabPage.Text = DiagramControlLocalizer.GetString(DiagramControlStringId.TabCaption_LayoutAndRouting);

            linePlacementLabel.Text = GetLocalizedStringWithDelimiters(DiagramControlStringId.LineJumpPlacement);
            lineJumpStyleLabel.Text = GetLocalizedStringWithDelimiters(DiagramControlStringId.LineJumpStyle);
            lineJumpHeightLabel.Text = GetLocalizedStringWithDelimiters(DiagramControlStringId.LineJumpSizeHeight);
            lineJumpWidthLabel.Text = GetLocalizedStringWithDelimiters(DiagramControlStringId.LineJumpSizeWidth);
        }

       
        /// <summary>
        /// Appends the delimiter to the localized text, so with the default delimiter a caption
        /// gains a trailing colon.
        /// </summary>
        string GetLocalizedStringWithDelimiters(DiagramControlStringId stringId, string delimiters = ":") {
            return DiagramControlLocalizer.GetString(stringId) + delimiters;
                
        }
        /// <summary>
        /// The predicates read ViewModel each time they run rather than capturing bounds now, so
        /// they follow the current view model's limits; for example, with MaxLeftMargin at 120 a
        /// left margin of 130 fails and 120 passes. Line-jump sizes are checked against the spin
        /// edit's own MinValue, which the layout sets to 1.
        /// </summary>
        void InitializeValidationService() {
            validationService = new ValidationService<decimal>();

            validationService.AddValidatingObject(pageWidthSpinEdit, value => value >= Convert.ToDecimal(ViewModel.MinPageWidth));
            validationService.AddValidatingObject(pageHeightSpinEdit, value => value >= Convert.ToDecimal(ViewModel.MinPageHeight));
            validationService.AddValidatingObject(leftPageMarginSpinEdit, value => value >= 0 && value <= Convert.ToDecimal(ViewModel.MaxLeftMargin));
            validationService.AddValidatingObject(topPageMarginSpinEdit, value => value >= 0 && value <= Convert.ToDecimal(ViewModel.MaxTopMargin));
            validationService.AddValidatingObject(rightPageMarginSpinEdit, value => value >= 0 && value <= Convert.ToDecimal(ViewModel.MaxRightMargin));
            validationService.AddValidatingObject(bottomPageMarginSpinEdit, value => value >= 0 && value <= Convert.ToDecimal(ViewModel.MaxBottomMargin));
            validationService.AddValidatingObject(lineJumpHeightSpinEdit, value => value >= lineJumpHeightSpinEdit.Properties.MinValue);
            validationService.AddValidatingObject(lineJumpWidthSpinEdit, value => value >= lineJumpWidthSpinEdit.Properties.MinValue);
        }

        /// <summary>
        /// Both directions share one store: view-to-form actions are keyed by property-name
        /// strings, form-to-view actions by the control object, so one Update call routes by the
        /// type of key it gets.
        /// </summary>
        void InitializeBindingService() {
            bindingService = new BindingService<PageSetupViewModel>(() => ViewModel);

            InitializeBindingFromFormToViewModel();
            InitializeBindingFromViewModelToForm();
        }
        void InitializeBindingFromViewModelToForm() {
            // Marking these as FromView lets UpdateAll(ToForm) replay exactly this set when a view
            // model is first attached.
            bool onlyFromView = true;

            bindingService.AddUpdateAction("LeftMargin", viewModel => leftPageMarginSpinEdit.EditValue = ConvertToFormValue(viewModel.LeftMargin), onlyFromView);
            // Limit properties update the spin edit's MinValue or MaxValue, not its value, so the
            // control's own range follows the view model alongside the validation predicates.
            bindingService.AddUpdateAction("MaxLeftMargin", viewModel => leftPageMarginSpinEdit.Properties.MaxValue = ConvertToFormValue(ViewModel.MaxLeftMargin), onlyFromView);
            bindingService.AddUpdateAction("TopMargin", viewModel => topPageMarginSpinEdit.EditValue = ConvertToFormValue(viewModel.TopMargin), onlyFromView);
            bindingService.AddUpdateAction("MaxTopMargin", viewModel => topPageMarginSpinEdit.Properties.MaxValue = ConvertToFormValue(ViewModel.MaxTopMargin), onlyFromView);
            bindingService.AddUpdateAction("RightMargin", viewModel => rightPageMarginSpinEdit.EditValue = ConvertToFormValue(viewModel.RightMargin), onlyFromView);
            bindingService.AddUpdateAction("MaxRightMargin", viewModel => rightPageMarginSpinEdit.Properties.MaxValue = ConvertToFormValue(viewModel.MaxRightMargin), onlyFromView);
            bindingService.AddUpdateAction("BottomMargin", viewModel => bottomPageMarginSpinEdit.EditValue = ConvertToFormValue(viewModel.BottomMargin), onlyFromView);
            bindingService.AddUpdateAction("MaxBottomMargin", viewModel => bottomPageMarginSpinEdit.Properties.MaxValue = ConvertToFormValue(viewModel.MaxBottomMargin), onlyFromView);
            bindingService.AddUpdateAction("PageOrientation", viewModel => { portraitRadioButton.Checked = viewModel.PageOrientation == OrientationKind.Portrait; landscapeRadioButton.Checked = viewModel.PageOrientation == OrientationKind.Landscape; }, onlyFromView);
            bindingService.AddUpdateAction("PageWidth", viewModel => pageWidthSpinEdit.EditValue = ConvertToFormValue(viewModel.PageWidth), onlyFromView);
            bindingService.AddUpdateAction("MinPageWidth", viewModel => pageWidthSpinEdit.Properties.MinValue = ConvertToFormValue(viewModel.MinPageWidth), onlyFromView);
            bindingService.AddUpdateAction("PageHeight", viewModel => pageHeightSpinEdit.EditValue = ConvertToFormValue(viewModel.PageHeight), onlyFromView);
            bindingService.AddUpdateAction("MinPageHeight", viewModel => pageHeightSpinEdit.Properties.MinValue = ConvertToFormValue(viewModel.MinPageHeight), onlyFromView);
            bindingService.AddUpdateAction("IsPredefinedSize", viewModel => { pageWidthSpinEdit.Enabled = pageHeightSpinEdit.Enabled = !viewModel.IsPredefinedSize; predefinedPageSizeLookUpEdit.Enabled = viewModel.IsPredefinedSize; predefinedSizeRadioEdit.Checked = viewModel.IsPredefinedSize; customSizeRadioEdit.Checked = !viewModel.IsPredefinedSize; }, onlyFromView);
            // Finds the wrapper whose Data equals the selected paper kind; when no entry matches,
            // FirstOrDefault yields null and the lookup is cleared. This needs paperKinds to be
            // filled first.
            bindingService.AddUpdateAction("SelectedPaperKind", viewModel => {predefinedPageSizeLookUpEdit.EditValue = paperKinds.FirstOrDefault(dataWrapper => dataWrapper.Data == viewModel.SelectedPaperKind); }, onlyFromView);
            // Placement None disables the style, width and height editors, since they have no
            // effect without jumps.
            bindingService.AddUpdateAction("LineJumpPlacement", viewModel => { lineJumpHeightSpinEdit.Enabled = lineJumpWidthSpinEdit.Enabled = lineJumpStyleLookupEdit.Enabled = viewModel.LineJumpPlacement != LineJumpPlacement.None; linePlacementLookupEdit.EditValue = lineJumpPlacements.FirstOrDefault(dataWrapper => dataWrapper.Data == viewModel.LineJumpPlacement); }, onlyFromView);
            bindingService.AddUpdateAction("LineJumpStyle", viewModel => lineJumpStyleLookupEdit.EditValue = viewModel.LineJumpStyle, onlyFromView);
            bindingService.AddUpdateAction("LineJumpWidth", viewModel => lineJumpWidthSpinEdit.EditValue = viewModel.LineJumpWidth, onlyFromView);
            bindingService.AddUpdateAction("LineJumpHeight", viewModel => lineJumpHeightSpinEdit.EditValue = viewModel.LineJumpHeight, onlyFromView);

            // Registered as not FromView, so the initial ToForm replay does not raise the event;
            // it fires only when Update receives this property name.
            bindingService.AddUpdateAction("HasValidationError", viewModel => MayBe.Do(HasValidationError, x => x(this, EventArgs.Empty)), false);
        }
        /// <summary>
        /// Raised whenever the view model reports a change of HasValidationError.
        /// </summary>
        internal event EventHandler HasValidationError;
        /// <summary>
        /// Each action copies one editor's value into the view model and runs when the control's
        /// change handler calls Update with the control as key.
        /// </summary>
        void InitializeBindingFromFormToViewModel() {
            bindingService.AddUpdateAction(leftPageMarginSpinEdit, viewModel => viewModel.LeftMargin = ConvertToViewModelValue(leftPageMarginSpinEdit.EditValue), false);
            bindingService.AddUpdateAction(topPageMarginSpinEdit, viewModel => viewModel.TopMargin = ConvertToViewModelValue(topPageMarginSpinEdit.EditValue), false);
            bindingService.AddUpdateAction(rightPageMarginSpinEdit, viewModel => viewModel.RightMargin = ConvertToViewModelValue(rightPageMarginSpinEdit.EditValue), false);
            bindingService.AddUpdateAction(bottomPageMarginSpinEdit, viewModel => viewModel.BottomMargin = ConvertToViewModelValue(bottomPageMarginSpinEdit.EditValue), false);
            // Only portrait is wired: portrait and landscape share a radio group, so any switch
            // changes portrait's Checked state and this single action covers both.
            bindingService.AddUpdateAction(portraitRadioButton, viewModel => viewModel.PageOrientation = portraitRadioButton.Checked ? OrientationKind.Portrait : OrientationKind.Landscape, false);
            bindingService.AddUpdateAction(pageWidthSpinEdit, viewModel => viewModel.PageWidth = ConvertToViewModelValue(pageWidthSpinEdit.EditValue), false);
            bindingService.AddUpdateAction(pageHeightSpinEdit, viewModel => viewModel.PageHeight = ConvertToViewModelValue(pageHeightSpinEdit.EditValue), false);
            // Same single-control approach as orientation: the predefined and custom size options
            // share radio group 0.
            bindingService.AddUpdateAction(predefinedSizeRadioEdit, viewModel => viewModel.IsPredefinedSize = predefinedSizeRadioEdit.Checked, false);
            bindingService.AddUpdateAction(predefinedPageSizeLookUpEdit, viewModel => viewModel.SelectedPaperKind = (predefinedPageSizeLookUpEdit.EditValue as DataWrapper<System.Drawing.Printing.PaperKind>).Data, false);
            bindingService.AddUpdateAction(linePlacementLookupEdit, viewModel => viewModel.LineJumpPlacement = (linePlacementLookupEdit.EditValue as DataWrapper<DevExpress.Diagram.Core.LineJumpPlacement>).Data, false);
            bindingService.AddUpdateAction(lineJumpStyleLookupEdit, viewModel => viewModel.LineJumpStyle = (LineJumpDescription)lineJumpStyleLookupEdit.EditValue, false);
            bindingService.AddUpdateAction(lineJumpWidthSpinEdit, viewModel => viewModel.LineJumpWidth = ConvertToViewModelValue(lineJumpWidthSpinEdit.EditValue), false);
            bindingService.AddUpdateAction(lineJumpHeightSpinEdit, viewModel => viewModel.LineJumpHeight = ConvertToViewModelValue(lineJumpHeightSpinEdit.EditValue), false);
        }
        double ConvertToViewModelValue(object value) {
            return Convert.ToDouble(value);
        }
        /// <summary>
        /// Convert.ToDecimal throws OverflowException for NaN, infinity or values beyond decimal
        /// range; 96.0 becomes 96m.
        /// </summary>
        decimal ConvertToFormValue(double newValue) {
            return Convert.ToDecimal(newValue);
        }
        /// <summary>
        /// Both lists stay null until the first view model is attached, and the view-to-form
        /// actions that search them depend on them being filled.
        /// </summary>
        IList<DataWrapper<LineJumpPlacement>> lineJumpPlacements;
        IList<DataWrapper<PaperKind>> paperKinds;

        /// <summary>
        /// The order matters: the tab is chosen, then the lookup data sources are filled, then
        /// subscribing pushes all values, whose actions search paperKinds and lineJumpPlacements.
        /// Subscribing before filling would run FirstOrDefault over a null list.
        /// </summary>
        void UpdateContent() {
            if(ViewModel == null) return;

            SetDefaultSelectedTabPage();
            SetTabPagesContent();
            SubscribeViewModelEvents();
        }
        /// <summary>
        /// The flag keeps one handler attached even if UpdateContent runs again. Values are pushed
        /// once in full before listening starts, so the form begins consistent with the view model.
        /// </summary>
        private void SubscribeViewModelEvents() {
            INotifyPropertyChanged viewModel = ViewModel as INotifyPropertyChanged;
            if(isViewModelEventsSubscribe || viewModel == null)
                return;
            UpdateAllBindableValues();
            isViewModelEventsSubscribe = true;
            viewModel.PropertyChanged += _viewModel_PropertyChanged;
        }
        /// <summary>
        /// The property name becomes the binding key; a name with no registered action makes Update
        /// fall back to a full refresh in both directions.
        /// </summary>
        void _viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) {
            UpdateBindableValue(e.PropertyName);
        }
        /// <summary>
        /// Reads ViewModel, so the setter must call this while the old instance is still stored.
        /// </summary>
        private void UnSubscribeViewModelEvents() {
            INotifyPropertyChanged viewModel = ViewModel as INotifyPropertyChanged;
            if(!isViewModelEventsSubscribe || viewModel == null) return;
            isViewModelEventsSubscribe = false;
            viewModel.PropertyChanged -= _viewModel_PropertyChanged;

        }

        void UpdateAllBindableValues() {
            bindingService.UpdateAll(UpdateMode.ToForm);
        }
        void UpdateBindableValue(object property) {
            bindingService.Update(property);
        }
        /// <summary>
        /// Formats spin edit values as whole numbers with group separators followed by the
        /// localized Px text and a period; for example 1234 shows as 1,234 plus that text under an
        /// en-US culture.
        /// </summary>
        void Properties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e) {
            e.DisplayText = String.Format("{0:N0} {1}.", e.Value, DiagramControlLocalizer.GetString(DiagramControlStringId.Px));
        }
        /// <summary>
        /// True while _viewModel_PropertyChanged is attached to the current view model.
        /// </summary>
        bool isViewModelEventsSubscribe;

        void SetTabPagesContent() {
            SetPageSizeTabPageContent();
            SetLayoutAndRoutingTabPageContent();
        }
        
        /// <summary>
        /// The caption key is built from the enum member name, so placement None looks up
        /// LineJump_None; Enum.Parse throws ArgumentException if a placement has no matching
        /// DiagramControlStringId member.
        /// </summary>
        void SetLayoutAndRoutingTabPageContent() {
            Func<LineJumpPlacement, string> lineJumpPlacementToStringConverter = placement => DiagramControlLocalizer.GetString((DiagramControlStringId)Enum.Parse(typeof(DiagramControlStringId), String.Format("LineJump_{0}", placement)));
            
            lineJumpPlacements = Enum.GetValues(ViewModel.LineJumpPlacement.GetType()).Cast<LineJumpPlacement>().Select(placement => new DataWrapper<LineJumpPlacement>(placement, lineJumpPlacementToStringConverter(placement))).ToList();
            linePlacementLookupEdit.Properties.DataSource = lineJumpPlacements;
            lineJumpStyleLookupEdit.Properties.DataSource = LineJumpDescriptions.LineJumps;
        }
        
        /// <summary>
        /// Lists every paper kind in RotateExcludedPaperSizeTable, in table order, captioned by
        /// PaperKindHelper; the size info in each pair is not used for the caption.
        /// </summary>
        void SetPageSizeTabPageContent() {
            Func<KeyValuePair<System.Drawing.Printing.PaperKind, PaperSizeInfo>, string> paperInfoToStringConverter = pair => PaperKindHelper.CreateLocalizedString(pair.Key);

            paperKinds = PaperSizeCalculator.RotateExcludedPaperSizeTable.Select(pair => new DataWrapper<System.Drawing.Printing.PaperKind>(pair.Key, paperInfoToStringConverter(pair))).ToList();
            predefinedPageSizeLookUpEdit.Properties.DataSource = paperKinds;
        }
        void SetDefaultSelectedTabPage() {
            contentXtraTabControl.SelectedTabPage = GetSelectedTabPage();
        }
        /// <summary>
        /// A DefaultTab value outside the two handled cases leaves the current selection unchanged.
        /// </summary>
        DevExpress.XtraTab.XtraTabPage GetSelectedTabPage() {
            switch(ViewModel.DefaultTab) {
                case PageSetupTabs.PageSize : return pageSizeXtraTabPage;
                case PageSetupTabs.LayoutAndRouting : return layoutXtraTabPage;
            }
            return contentXtraTabControl.SelectedTabPage;
        }
        PageSetupViewModel viewModelCore;
        /// <summary>
        /// Unsubscribing happens before the new value is stored so the handler is removed from the
        /// old instance. Assigning null detaches and then stops, because UpdateContent returns
        /// early; assigning the same instance does nothing.
        /// </summary>
        public PageSetupViewModel ViewModel {
            get {
                return viewModelCore;
            }
            set {
                if(!Object.ReferenceEquals(viewModelCore, value))
                    UnSubscribeViewModelEvents();
                SetProperty(ref viewModelCore, value, UpdateContent);
            }
        }
        /// <summary>
        /// Uses reference equality, so re-assigning the same instance does not re-run the callback.
        /// </summary>
        void SetProperty<T>(ref T coreValue, T newValue, Action propertyChanged = null) {
            if(Object.ReferenceEquals(coreValue, newValue))
                return;
            coreValue = newValue;
            if(propertyChanged == null) return;
            propertyChanged();
        }
        /// <summary>
        /// Checks the proposed value before the editor accepts it; the change itself is not
        /// cancelled here, only flagged. A null proposed value converts to 0.
        /// </summary>
        void SpinEdit_EditValueChanging(object sender, ChangingEventArgs e) {
            SpinEdit control = sender as SpinEdit;
            if(control == null) return;
            ValidateControlValue(control, Convert.ToDecimal(e.NewValue));
        }
        /// <summary>
        /// Relies on the result cached by the preceding EditValueChanging check for this control.
        /// </summary>
        void SpinEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e) {
            if(!validationService.LastValidationState(sender)) {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Cancelling Validating keeps focus in the editor while its last checked value was out of
        /// range.
        /// </summary>
        void SpinEdit_Validating(object sender, CancelEventArgs e) {
            if(!validationService.LastValidationState(sender)) {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Holds one predicate per control, keyed by control reference. Adding the same control
        /// twice throws, and querying an unregistered control throws KeyNotFoundException.
        /// </summary>
        class ValidationService<T> {
            readonly Dictionary<object, Validation<T>> validationCache;
            public ValidationService() {
                validationCache = new Dictionary<object, Validation<T>>();
            }
            public bool IsValid(object c, T value) {
                return validationCache[c].IsValid(value);
            }
            public void AddValidatingObject(object c, Func<T, bool> validationPredicate) {
                validationCache.Add(c, new Validation<T>(validationPredicate));
            }
            /// <summary>
            /// Returns the result of the most recent IsValid call for that control; it is false
            /// until one has run.
            /// </summary>
            public bool LastValidationState(object c) {
                return validationCache[c].LastValidationState;
            }
        }
        /// <summary>
        /// Sets or clears this control's error and then writes the provider's overall HasErrors
        /// into the view model, so one bad field keeps HasValidationError true even after another
        /// field becomes valid.
        /// </summary>
        bool ValidateControlValue(System.Windows.Forms.Control control, decimal value) {
            if(control == null) return false;
            bool isValid = validationService.IsValid(control, value);
            if(!isValid) {
                dxErrorProvider1.SetError(control, "Value is out of range");
            } else {
                dxErrorProvider1.SetError(control, string.Empty);
            }
            ViewModel.HasValidationError = dxErrorProvider1.HasErrors;
            return isValid;
        }
        /// <summary>
        /// Checking either size option changes predefinedSizeRadioEdit, so Update with that control
        /// as key refreshes IsPredefinedSize.
        /// </summary>
        void PredefinedSizeRadioEdit_CheckedChanged(object sender, EventArgs e) {
            bindingService.Update(sender);
        }
        /// <summary>
        /// Shared change handler; the sender is the binding key, so a control with no registered
        /// action triggers a full refresh.
        /// </summary>
        void UpdateViewModel(object sender, EventArgs e) {
            bindingService.Update(sender);
        }
        /// <summary>
        /// Stores the outcome of the last check so later events for the same control can read it
        /// without the value.
        /// </summary>
        class Validation<T> {
            public Validation(Func<T, bool> predicate) {
                ValidationPredicate = predicate;
            }
            protected Func<T, bool> ValidationPredicate { get; private set; }
            public bool IsValid(T value) {
                LastValidationState = ValidationPredicate(value);
                return LastValidationState;
            }
            public bool LastValidationState { get; private set; }
        }
        /// <summary>
        /// Maps each key to a list of actions; the constraint to reference types lets Update
        /// compare the fetched view model with null.
        /// </summary>
        class BindingService<T> where T : class {
            readonly Func<T> viewModelGetterCore;
            readonly Dictionary<object, List<BindingCell<T>>> store;
            public BindingService(Func<T> viewModelGetter) {
                viewModelGetterCore = viewModelGetter;
                store = new Dictionary<object, List<BindingCell<T>>>();
            }
            /// <summary>
            /// Reads the current view model from the getter on each access, so a different
            /// instance assigned to the control later is seen here.
            /// </summary>
            T viewModelCore;
            T ViewModel {
                get {
                    viewModelCore = viewModelGetterCore != null ? viewModelGetterCore() : default(T);
                    return viewModelCore;
                }
            }
            /// <summary>
            /// Runs every action for the key whatever its direction, passing the instance fetched
            /// by the null check. An unknown key falls back to UpdateAll(All), which runs both
            /// directions.
            /// </summary>
            public void Update(object key) {
                if(ViewModel == null) return;

                List<BindingCell<T>> updateActions;                
                if(store.TryGetValue(key, out updateActions)) {
                    foreach(BindingCell<T> action in updateActions) {
                        action.Update(viewModelCore);
                    }
                } else {
                    UpdateAll(UpdateMode.All);
                }

            }
            /// <summary>
            /// Several actions may share a key; they run in the order they were added.
            /// </summary>
            public void AddUpdateAction(object key, Action<T> updateAction, bool fromViewToForm = false) {
                List<BindingCell<T>> updateActions;
                if(!store.TryGetValue(key, out updateActions)) {
                    updateActions = new List<BindingCell<T>>();
                    store.Add(key, updateActions);
                }
                BindingCell<T> cell = new BindingCell<T>(updateAction, fromViewToForm);
                updateActions.Add(cell);
            }
            /// <summary>
            /// Aggregate is called without a seed, so the store must hold at least one key, or an
            /// InvalidOperationException is thrown. ToForm runs only the FromView cells, ToView
            /// only the others, and any other mode runs them all.
            /// </summary>
            public void UpdateAll(UpdateMode mode) {
                switch(mode) {
                    case UpdateMode.ToForm:
                        store.Values
                            .Select(actions => actions.Where(a => a.FromView))
                            .Aggregate((c1, c2) => c1.Concat(c2))
                            .ForEach(action => action.Update(ViewModel));
                        break;
                    case UpdateMode.ToView:
                        store.Values
                            .Select(actions => actions.Where(a => !a.FromView))
                            .Aggregate((c1, c2) => c1.Concat(c2))
                            .ForEach(action => action.Update(ViewModel));
                        break;
                    default:
                        store.Values
                            .Select(actions => actions.Where(a => true))
                            .Aggregate((c1, c2) => c1.Concat(c2))
                            .ForEach(action => action.Update(ViewModel));
                        break;
                }
            }
        }
        /// <summary>
        /// One registered action plus its direction; FromView true means it copies view-model data
        /// into the form.
        /// </summary>
        class BindingCell<T> {
            public bool FromView { get; private set; }
            readonly Action<T> updateActionCore;
            public BindingCell(Action<T> updateAction, bool fromView) {
                updateActionCore = updateAction;
                FromView = fromView;
            }
            internal void Update(T viewModel) {
                // A null action is skipped instead of throwing.
                if(updateActionCore == null) return;
                updateActionCore(viewModel);
            }
        }
        /// <summary>
        /// Chooses which binding cells UpdateAll runs.
        /// </summary>
        enum UpdateMode { All, ToForm, ToView }

        /// <summary>
        /// Detaching from the view model first stops it from keeping a reference to, and calling
        /// into, a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing) {

            UnSubscribeViewModelEvents();
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        System.ComponentModel.IContainer components;
        DevExpress.XtraTab.XtraTabPage pageSizeXtraTabPage;
        DevExpress.XtraTab.XtraTabPage layoutXtraTabPage;
        DevExpress.XtraTab.XtraTabControl contentXtraTabControl;
        DevExpress.XtraEditors.CheckEdit predefinedSizeRadioEdit;
        DevExpress.XtraEditors.CheckEdit customSizeRadioEdit;
        DevExpress.XtraEditors.LookUpEdit predefinedPageSizeLookUpEdit;
        DevExpress.XtraEditors.SpinEdit pageHeightSpinEdit;
        DevExpress.XtraEditors.SpinEdit pageWidthSpinEdit;
        DevExpress.XtraEditors.LabelControl pageOrientationLabel;
        DevExpress.XtraEditors.CheckEdit portraitRadioButton;
        DevExpress.XtraEditors.CheckEdit landscapeRadioButton;
        DevExpress.XtraEditors.SpinEdit topPageMarginSpinEdit;
        DevExpress.XtraEditors.SpinEdit leftPageMarginSpinEdit;
        DevExpress.XtraEditors.LabelControl pageMarginTopLabel;
        DevExpress.XtraEditors.SpinEdit bottomPageMarginSpinEdit;
        DevExpress.XtraEditors.SpinEdit rightPageMarginSpinEdit;
        DevExpress.XtraEditors.LabelControl pageMarginRightLabel;
        DevExpress.XtraEditors.LabelControl pageMarginBottomLabel;
        DevExpress.XtraEditors.LabelControl pageMarginLeftLabel;
        DevExpress.XtraEditors.LabelControl pageMarginLabel;
        DevExpress.XtraEditors.LabelControl pageWidthLabel;
        DevExpress.XtraEditors.LabelControl pageHeightLabel;
        DevExpress.XtraEditors.LabelControl linePlacementLabel;
        DevExpress.XtraEditors.LabelControl lineJumpStyleLabel;
        DevExpress.XtraEditors.LabelControl lineJumpHeightLabel;
        DevExpress.XtraEditors.LabelControl lineJumpWidthLabel;
        DevExpress.XtraEditors.LookUpEdit linePlacementLookupEdit;
        DevExpress.XtraEditors.LookUpEdit lineJumpStyleLookupEdit;
        DevExpress.XtraEditors.SpinEdit lineJumpHeightSpinEdit;
        DevExpress.XtraEditors.SpinEdit lineJumpWidthSpinEdit;
        DevExpress.XtraEditors.LabelControl separatorControl2;
        DevExpress.XtraEditors.LabelControl separatorControl1;
        /// <summary>
        /// Its HasErrors value, built up from per-control errors, feeds the view model's
        /// HasValidationError.
        /// </summary>
        DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1;

        /// <summary>
        /// Builds and places the editors and wires them to this class: each spin edit sends
        /// EditValueChanging to validation, ParseEditValue and Validating to the cached result,
        /// CustomDisplayText to the pixel formatter and EditValueChanged to UpdateViewModel. The
        /// lookups and the portrait option forward changes to UpdateViewModel, and the
        /// predefined-size option forwards them to its own handler; the page-size lookup uses
        /// buffered change firing.
        /// </summary>
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pageSizeXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.separatorControl2 = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pageMarginTopLabel = new DevExpress.XtraEditors.LabelControl();
            this.pageMarginLabel = new DevExpress.XtraEditors.LabelControl();
            this.bottomPageMarginSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.pageMarginLeftLabel = new DevExpress.XtraEditors.LabelControl();
            this.pageMarginBottomLabel = new DevExpress.XtraEditors.LabelControl();
            this.topPageMarginSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.rightPageMarginSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.pageMarginRightLabel = new DevExpress.XtraEditors.LabelControl();
            this.pageHeightLabel = new DevExpress.XtraEditors.LabelControl();
            this.pageOrientationLabel = new DevExpress.XtraEditors.LabelControl();
            this.predefinedSizeRadioEdit = new DevExpress.XtraEditors.CheckEdit();
            this.leftPageMarginSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.pageWidthLabel = new DevExpress.XtraEditors.LabelControl();
            this.predefinedPageSizeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.customSizeRadioEdit = new DevExpress.XtraEditors.CheckEdit();
            this.pageWidthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.landscapeRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.portraitRadioButton = new DevExpress.XtraEditors.CheckEdit();
            this.pageHeightSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.layoutXtraTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.lineJumpWidthSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.lineJumpStyleLabel = new DevExpress.XtraEditors.LabelControl();
            this.lineJumpHeightSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.lineJumpHeightLabel = new DevExpress.XtraEditors.LabelControl();
            this.lineJumpStyleLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.lineJumpWidthLabel = new DevExpress.XtraEditors.LabelControl();
            this.linePlacementLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.linePlacementLabel = new DevExpress.XtraEditors.LabelControl();
            this.contentXtraTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.dxErrorProvider1 = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
            this.pageSizeXtraTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPageMarginSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.topPageMarginSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPageMarginSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.predefinedSizeRadioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftPageMarginSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.predefinedPageSizeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customSizeRadioEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageWidthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.landscapeRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portraitRadioButton.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageHeightSpinEdit.Properties)).BeginInit();
            this.layoutXtraTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineJumpWidthSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineJumpHeightSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineJumpStyleLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linePlacementLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentXtraTabControl)).BeginInit();
            this.contentXtraTabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pageSizeXtraTabPage
            // 
            this.pageSizeXtraTabPage.Controls.Add(this.separatorControl2);
            this.pageSizeXtraTabPage.Controls.Add(this.separatorControl1);
            this.pageSizeXtraTabPage.Controls.Add(this.pageMarginTopLabel);
            this.pageSizeXtraTabPage.Controls.Add(this.pageMarginLabel);
            this.pageSizeXtraTabPage.Controls.Add(this.bottomPageMarginSpinEdit);
            this.pageSizeXtraTabPage.Controls.Add(this.pageMarginLeftLabel);
            this.pageSizeXtraTabPage.Controls.Add(this.pageMarginBottomLabel);
            this.pageSizeXtraTabPage.Controls.Add(this.topPageMarginSpinEdit);
            this.pageSizeXtraTabPage.Controls.Add(this.rightPageMarginSpinEdit);
            this.pageSizeXtraTabPage.Controls.Add(this.pageMarginRightLabel);
            this.pageSizeXtraTabPage.Controls.Add(this.pageHeightLabel);
            this.pageSizeXtraTabPage.Controls.Add(this.pageOrientationLabel);
            this.pageSizeXtraTabPage.Controls.Add(this.predefinedSizeRadioEdit);
            this.pageSizeXtraTabPage.Controls.Add(this.leftPageMarginSpinEdit);
            this.pageSizeXtraTabPage.Controls.Add(this.pageWidthLabel);
            this.pageSizeXtraTabPage.Controls.Add(this.predefinedPageSizeLookUpEdit);
            this.pageSizeXtraTabPage.Controls.Add(this.customSizeRadioEdit);
            this.pageSizeXtraTabPage.Controls.Add(this.pageWidthSpinEdit);
            this.pageSizeXtraTabPage.Controls.Add(this.landscapeRadioButton);
            this.pageSizeXtraTabPage.Controls.Add(this.portraitRadioButton);
            this.pageSizeXtraTabPage.Controls.Add(this.pageHeightSpinEdit);
            this.pageSizeXtraTabPage.Name = "pageSizeXtraTabPage";
            this.pageSizeXtraTabPage.Size = new System.Drawing.Size(357, 369);
            this.pageSizeXtraTabPage.Text = "PageSize";
            // 
            // separatorControl2
            // 
            this.separatorControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.separatorControl2.LineLocation = DevExpress.XtraEditors.LineLocation.Center;
            this.separatorControl2.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.separatorControl2.LineVisible = true;
            this.separatorControl2.Location = new System.Drawing.Point(20, 231);
            this.separatorControl2.Name = "separatorControl2";
            this.separatorControl2.Size = new System.Drawing.Size(317, 15);
            this.separatorControl2.TabIndex = 0;
            // 
            // separatorControl1
            // 
            this.separatorControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.separatorControl1.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.separatorControl1.LineVisible = true;
            this.separatorControl1.Location = new System.Drawing.Point(20, 140);
            this.separatorControl1.Name = "separatorControl1";
            this.separatorControl1.Size = new System.Drawing.Size(317, 20);
            this.separatorControl1.TabIndex = 1;
            // 
            // pageMarginTopLabel
            // 
            this.pageMarginTopLabel.Location = new System.Drawing.Point(81, 302);
            this.pageMarginTopLabel.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.pageMarginTopLabel.Name = "pageMarginTopLabel";
            this.pageMarginTopLabel.Size = new System.Drawing.Size(18, 13);
            this.pageMarginTopLabel.TabIndex = 18;
            this.pageMarginTopLabel.Text = "Top";
            // 
            // pageMarginLabel
            // 
            this.pageMarginLabel.Location = new System.Drawing.Point(31, 252);
            this.pageMarginLabel.Margin = new System.Windows.Forms.Padding(20, 3, 0, 5);
            this.pageMarginLabel.Name = "pageMarginLabel";
            this.pageMarginLabel.Size = new System.Drawing.Size(56, 13);
            this.pageMarginLabel.TabIndex = 13;
            this.pageMarginLabel.Text = "PageMargin";
            // 
            // bottomPageMarginSpinEdit
            // 
            this.bottomPageMarginSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.bottomPageMarginSpinEdit.Location = new System.Drawing.Point(265, 299);
            this.bottomPageMarginSpinEdit.Name = "bottomPageMarginSpinEdit";
            this.bottomPageMarginSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.bottomPageMarginSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.bottomPageMarginSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.bottomPageMarginSpinEdit.Properties.IsFloatValue = false;
            this.bottomPageMarginSpinEdit.Properties.Mask.EditMask = "N00";
            this.bottomPageMarginSpinEdit.Size = new System.Drawing.Size(72, 20);
            this.bottomPageMarginSpinEdit.TabIndex = 21;
            this.bottomPageMarginSpinEdit.EditValueChanged += new System.EventHandler(this.UpdateViewModel);
            this.bottomPageMarginSpinEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit_EditValueChanging);
            this.bottomPageMarginSpinEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.SpinEdit_ParseEditValue);
            this.bottomPageMarginSpinEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.Properties_CustomDisplayText);
            this.bottomPageMarginSpinEdit.Validating += new System.ComponentModel.CancelEventHandler(this.SpinEdit_Validating);
            // 
            // pageMarginLeftLabel
            // 
            this.pageMarginLeftLabel.Location = new System.Drawing.Point(81, 276);
            this.pageMarginLeftLabel.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.pageMarginLeftLabel.Name = "pageMarginLeftLabel";
            this.pageMarginLeftLabel.Size = new System.Drawing.Size(19, 13);
            this.pageMarginLeftLabel.TabIndex = 14;
            this.pageMarginLeftLabel.Text = "Left";
            // 
            // pageMarginBottomLabel
            // 
            this.pageMarginBottomLabel.Location = new System.Drawing.Point(218, 302);
            this.pageMarginBottomLabel.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.pageMarginBottomLabel.Name = "pageMarginBottomLabel";
            this.pageMarginBottomLabel.Size = new System.Drawing.Size(34, 13);
            this.pageMarginBottomLabel.TabIndex = 20;
            this.pageMarginBottomLabel.Text = "Bottom";
            // 
            // topPageMarginSpinEdit
            // 
            this.topPageMarginSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.topPageMarginSpinEdit.Location = new System.Drawing.Point(113, 299);
            this.topPageMarginSpinEdit.Name = "topPageMarginSpinEdit";
            this.topPageMarginSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.topPageMarginSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.topPageMarginSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.topPageMarginSpinEdit.Properties.IsFloatValue = false;
            this.topPageMarginSpinEdit.Properties.Mask.EditMask = "N00";
            this.topPageMarginSpinEdit.Size = new System.Drawing.Size(72, 20);
            this.topPageMarginSpinEdit.TabIndex = 19;
            this.topPageMarginSpinEdit.EditValueChanged += new System.EventHandler(this.UpdateViewModel);
            this.topPageMarginSpinEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit_EditValueChanging);
            this.topPageMarginSpinEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.SpinEdit_ParseEditValue);
            this.topPageMarginSpinEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.Properties_CustomDisplayText);
            this.topPageMarginSpinEdit.Validating += new System.ComponentModel.CancelEventHandler(this.SpinEdit_Validating);
            // 
            // rightPageMarginSpinEdit
            // 
            this.rightPageMarginSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.rightPageMarginSpinEdit.Location = new System.Drawing.Point(265, 273);
            this.rightPageMarginSpinEdit.Name = "rightPageMarginSpinEdit";
            this.rightPageMarginSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rightPageMarginSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.rightPageMarginSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.rightPageMarginSpinEdit.Properties.IsFloatValue = false;
            this.rightPageMarginSpinEdit.Properties.Mask.EditMask = "N00";
            this.rightPageMarginSpinEdit.Size = new System.Drawing.Size(72, 20);
            this.rightPageMarginSpinEdit.TabIndex = 17;
            this.rightPageMarginSpinEdit.EditValueChanged += new System.EventHandler(this.UpdateViewModel);
            this.rightPageMarginSpinEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit_EditValueChanging);
            this.rightPageMarginSpinEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.SpinEdit_ParseEditValue);
            this.rightPageMarginSpinEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.Properties_CustomDisplayText);
            this.rightPageMarginSpinEdit.Validating += new System.ComponentModel.CancelEventHandler(this.SpinEdit_Validating);
            // 
            // pageMarginRightLabel
            // 
            this.pageMarginRightLabel.Location = new System.Drawing.Point(218, 276);
            this.pageMarginRightLabel.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.pageMarginRightLabel.Name = "pageMarginRightLabel";
            this.pageMarginRightLabel.Size = new System.Drawing.Size(25, 13);
            this.pageMarginRightLabel.TabIndex = 16;
            this.pageMarginRightLabel.Text = "Right";
            // 
            // pageHeightLabel
            // 
            this.pageHeightLabel.Location = new System.Drawing.Point(83, 117);
            this.pageHeightLabel.Name = "pageHeightLabel";
            this.pageHeightLabel.Size = new System.Drawing.Size(56, 13);
            this.pageHeightLabel.TabIndex = 8;
            this.pageHeightLabel.Text = "HeightLabel";
            // 
            // pageOrientationLabel
            // 
            this.pageOrientationLabel.Location = new System.Drawing.Point(31, 163);
            this.pageOrientationLabel.Margin = new System.Windows.Forms.Padding(20, 0, 0, 5);
            this.pageOrientationLabel.Name = "pageOrientationLabel";
            this.pageOrientationLabel.Size = new System.Drawing.Size(78, 13);
            this.pageOrientationLabel.TabIndex = 10;
            this.pageOrientationLabel.Text = "PageOrientation";
            // 
            // predefinedSizeRadioEdit
            // 
            this.predefinedSizeRadioEdit.EditValue = true;
            this.predefinedSizeRadioEdit.Location = new System.Drawing.Point(20, 13);
            this.predefinedSizeRadioEdit.Margin = new System.Windows.Forms.Padding(20, 5, 0, 2);
            this.predefinedSizeRadioEdit.Name = "predefinedSizeRadioEdit";
            this.predefinedSizeRadioEdit.Properties.Caption = "PredefinedSize";
            this.predefinedSizeRadioEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.predefinedSizeRadioEdit.Properties.RadioGroupIndex = 0;
            this.predefinedSizeRadioEdit.Size = new System.Drawing.Size(183, 19);
            this.predefinedSizeRadioEdit.TabIndex = 3;
            this.predefinedSizeRadioEdit.CheckedChanged += new System.EventHandler(this.PredefinedSizeRadioEdit_CheckedChanged);
            // 
            // leftPageMarginSpinEdit
            // 
            this.leftPageMarginSpinEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.leftPageMarginSpinEdit.Location = new System.Drawing.Point(113, 273);
            this.leftPageMarginSpinEdit.Name = "leftPageMarginSpinEdit";
            this.leftPageMarginSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leftPageMarginSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.leftPageMarginSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.leftPageMarginSpinEdit.Properties.IsFloatValue = false;
            this.leftPageMarginSpinEdit.Properties.Mask.EditMask = "N00";
            this.leftPageMarginSpinEdit.Size = new System.Drawing.Size(72, 20);
            this.leftPageMarginSpinEdit.TabIndex = 15;
            this.leftPageMarginSpinEdit.EditValueChanged += new System.EventHandler(this.UpdateViewModel);
            this.leftPageMarginSpinEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit_EditValueChanging);
            this.leftPageMarginSpinEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.SpinEdit_ParseEditValue);
            this.leftPageMarginSpinEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.Properties_CustomDisplayText);
            this.leftPageMarginSpinEdit.Validating += new System.ComponentModel.CancelEventHandler(this.SpinEdit_Validating);
            // 
            // pageWidthLabel
            // 
            this.pageWidthLabel.Location = new System.Drawing.Point(83, 91);
            this.pageWidthLabel.Name = "pageWidthLabel";
            this.pageWidthLabel.Size = new System.Drawing.Size(53, 13);
            this.pageWidthLabel.TabIndex = 6;
            this.pageWidthLabel.Text = "WidthLabel";
            // 
            // predefinedPageSizeLookUpEdit
            // 
            this.predefinedPageSizeLookUpEdit.Location = new System.Drawing.Point(89, 34);
            this.predefinedPageSizeLookUpEdit.Margin = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.predefinedPageSizeLookUpEdit.Name = "predefinedPageSizeLookUpEdit";
            this.predefinedPageSizeLookUpEdit.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.predefinedPageSizeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.predefinedPageSizeLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayString", "DisplayString")});
            this.predefinedPageSizeLookUpEdit.Properties.DisplayMember = "DisplayString";
            this.predefinedPageSizeLookUpEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
            this.predefinedPageSizeLookUpEdit.Properties.ShowFooter = false;
            this.predefinedPageSizeLookUpEdit.Properties.ShowHeader = false;
            this.predefinedPageSizeLookUpEdit.Size = new System.Drawing.Size(248, 20);
            this.predefinedPageSizeLookUpEdit.TabIndex = 4;
            this.predefinedPageSizeLookUpEdit.EditValueChanged += new System.EventHandler(this.UpdateViewModel);
            // 
            // customSizeRadioEdit
            // 
            this.customSizeRadioEdit.Location = new System.Drawing.Point(20, 64);
            this.customSizeRadioEdit.Margin = new System.Windows.Forms.Padding(20, 10, 0, 2);
            this.customSizeRadioEdit.Name = "customSizeRadioEdit";
            this.customSizeRadioEdit.Properties.Caption = "CustomSize";
            this.customSizeRadioEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.customSizeRadioEdit.Properties.RadioGroupIndex = 0;
            this.customSizeRadioEdit.Size = new System.Drawing.Size(165, 19);
            this.customSizeRadioEdit.TabIndex = 5;
            this.customSizeRadioEdit.TabStop = false;
            // 
            // pageWidthSpinEdit
            // 
            this.pageWidthSpinEdit.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.pageWidthSpinEdit.Location = new System.Drawing.Point(145, 88);
            this.pageWidthSpinEdit.Name = "pageWidthSpinEdit";
            this.pageWidthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pageWidthSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pageWidthSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.pageWidthSpinEdit.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.pageWidthSpinEdit.Properties.IsFloatValue = false;
            this.pageWidthSpinEdit.Properties.Mask.EditMask = "N00";
            this.pageWidthSpinEdit.Properties.MaxValue = new decimal(new int[] {
            800000,
            0,
            0,
            0});
            this.pageWidthSpinEdit.Size = new System.Drawing.Size(192, 20);
            this.pageWidthSpinEdit.TabIndex = 7;
            this.pageWidthSpinEdit.EditValueChanged += new System.EventHandler(this.UpdateViewModel);
            this.pageWidthSpinEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit_EditValueChanging);
            this.pageWidthSpinEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.SpinEdit_ParseEditValue);
            this.pageWidthSpinEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.Properties_CustomDisplayText);
            this.pageWidthSpinEdit.Validating += new System.ComponentModel.CancelEventHandler(this.SpinEdit_Validating);
            // 
            // landscapeRadioButton
            // 
            this.landscapeRadioButton.Location = new System.Drawing.Point(71, 206);
            this.landscapeRadioButton.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.landscapeRadioButton.Name = "landscapeRadioButton";
            this.landscapeRadioButton.Properties.Caption = "LandscapeRadioButton";
            this.landscapeRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.landscapeRadioButton.Properties.RadioGroupIndex = 1;
            this.landscapeRadioButton.Size = new System.Drawing.Size(196, 19);
            this.landscapeRadioButton.TabIndex = 12;
            this.landscapeRadioButton.TabStop = false;
            // 
            // portraitRadioButton
            // 
            this.portraitRadioButton.EditValue = true;
            this.portraitRadioButton.Location = new System.Drawing.Point(71, 184);
            this.portraitRadioButton.Name = "portraitRadioButton";
            this.portraitRadioButton.Properties.Caption = "PortraitRadioButton";
            this.portraitRadioButton.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.portraitRadioButton.Properties.RadioGroupIndex = 1;
            this.portraitRadioButton.Size = new System.Drawing.Size(185, 19);
            this.portraitRadioButton.TabIndex = 11;
            this.portraitRadioButton.CheckedChanged += new System.EventHandler(this.UpdateViewModel);
            // 
            // pageHeightSpinEdit
            // 
            this.pageHeightSpinEdit.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.pageHeightSpinEdit.Location = new System.Drawing.Point(145, 114);
            this.pageHeightSpinEdit.Name = "pageHeightSpinEdit";
            this.pageHeightSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.pageHeightSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.pageHeightSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.pageHeightSpinEdit.Properties.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.pageHeightSpinEdit.Properties.IsFloatValue = false;
            this.pageHeightSpinEdit.Properties.Mask.EditMask = "N00";
            this.pageHeightSpinEdit.Properties.MaxValue = new decimal(new int[] {
            800000,
            0,
            0,
            0});
            this.pageHeightSpinEdit.Size = new System.Drawing.Size(192, 20);
            this.pageHeightSpinEdit.TabIndex = 9;
            this.pageHeightSpinEdit.EditValueChanged += new System.EventHandler(this.UpdateViewModel);
            this.pageHeightSpinEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit_EditValueChanging);
            this.pageHeightSpinEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.SpinEdit_ParseEditValue);
            this.pageHeightSpinEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.Properties_CustomDisplayText);
            this.pageHeightSpinEdit.Validating += new System.ComponentModel.CancelEventHandler(this.SpinEdit_Validating);
            // 
            // layoutXtraTabPage
            // 
            this.layoutXtraTabPage.Controls.Add(this.lineJumpWidthSpinEdit);
            this.layoutXtraTabPage.Controls.Add(this.lineJumpStyleLabel);
            this.layoutXtraTabPage.Controls.Add(this.lineJumpHeightSpinEdit);
            this.layoutXtraTabPage.Controls.Add(this.lineJumpHeightLabel);
            this.layoutXtraTabPage.Controls.Add(this.lineJumpStyleLookupEdit);
            this.layoutXtraTabPage.Controls.Add(this.lineJumpWidthLabel);
            this.layoutXtraTabPage.Controls.Add(this.linePlacementLookupEdit);
            this.layoutXtraTabPage.Controls.Add(this.linePlacementLabel);
            this.layoutXtraTabPage.Name = "layoutXtraTabPage";
            this.layoutXtraTabPage.Padding = new System.Windows.Forms.Padding(20);
            this.layoutXtraTabPage.Size = new System.Drawing.Size(357, 369);
            this.layoutXtraTabPage.Text = "LayoutAndRouting";
            // 
            // lineJumpWidthSpinEdit
            // 
            this.lineJumpWidthSpinEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lineJumpWidthSpinEdit.Location = new System.Drawing.Point(182, 75);
            this.lineJumpWidthSpinEdit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.lineJumpWidthSpinEdit.Name = "lineJumpWidthSpinEdit";
            this.lineJumpWidthSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lineJumpWidthSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lineJumpWidthSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lineJumpWidthSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.lineJumpWidthSpinEdit.Properties.IsFloatValue = false;
            this.lineJumpWidthSpinEdit.Properties.Mask.EditMask = "N00";
            this.lineJumpWidthSpinEdit.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.lineJumpWidthSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lineJumpWidthSpinEdit.Size = new System.Drawing.Size(152, 20);
            this.lineJumpWidthSpinEdit.TabIndex = 27;
            this.lineJumpWidthSpinEdit.EditValueChanged += new System.EventHandler(this.UpdateViewModel);
            this.lineJumpWidthSpinEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit_EditValueChanging);
            this.lineJumpWidthSpinEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.SpinEdit_ParseEditValue);
            this.lineJumpWidthSpinEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.Properties_CustomDisplayText);
            this.lineJumpWidthSpinEdit.Validating += new System.ComponentModel.CancelEventHandler(this.SpinEdit_Validating);
            // 
            // lineJumpStyleLabel
            // 
            this.lineJumpStyleLabel.Location = new System.Drawing.Point(40, 54);
            this.lineJumpStyleLabel.Name = "lineJumpStyleLabel";
            this.lineJumpStyleLabel.Size = new System.Drawing.Size(90, 13);
            this.lineJumpStyleLabel.TabIndex = 24;
            this.lineJumpStyleLabel.Text = "lineJumpStyleLabel";
            // 
            // lineJumpHeightSpinEdit
            // 
            this.lineJumpHeightSpinEdit.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lineJumpHeightSpinEdit.Location = new System.Drawing.Point(182, 99);
            this.lineJumpHeightSpinEdit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.lineJumpHeightSpinEdit.Name = "lineJumpHeightSpinEdit";
            this.lineJumpHeightSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lineJumpHeightSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lineJumpHeightSpinEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.lineJumpHeightSpinEdit.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this.lineJumpHeightSpinEdit.Properties.IsFloatValue = false;
            this.lineJumpHeightSpinEdit.Properties.Mask.EditMask = "N00";
            this.lineJumpHeightSpinEdit.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.lineJumpHeightSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.lineJumpHeightSpinEdit.Size = new System.Drawing.Size(152, 20);
            this.lineJumpHeightSpinEdit.TabIndex = 29;
            this.lineJumpHeightSpinEdit.EditValueChanged += new System.EventHandler(this.UpdateViewModel);
            this.lineJumpHeightSpinEdit.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.SpinEdit_EditValueChanging);
            this.lineJumpHeightSpinEdit.ParseEditValue += new DevExpress.XtraEditors.Controls.ConvertEditValueEventHandler(this.SpinEdit_ParseEditValue);
            this.lineJumpHeightSpinEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.Properties_CustomDisplayText);
            this.lineJumpHeightSpinEdit.Validating += new System.ComponentModel.CancelEventHandler(this.SpinEdit_Validating);
            // 
            // lineJumpHeightLabel
            // 
            this.lineJumpHeightLabel.Location = new System.Drawing.Point(40, 102);
            this.lineJumpHeightLabel.Name = "lineJumpHeightLabel";
            this.lineJumpHeightLabel.Size = new System.Drawing.Size(55, 13);
            this.lineJumpHeightLabel.TabIndex = 28;
            this.lineJumpHeightLabel.Text = "heightLabel";
            // 
            // lineJumpStyleLookupEdit
            // 
            this.lineJumpStyleLookupEdit.Location = new System.Drawing.Point(182, 51);
            this.lineJumpStyleLookupEdit.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.lineJumpStyleLookupEdit.Name = "lineJumpStyleLookupEdit";
            this.lineJumpStyleLookupEdit.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.lineJumpStyleLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lineJumpStyleLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.lineJumpStyleLookupEdit.Properties.DisplayMember = "Name";
            this.lineJumpStyleLookupEdit.Properties.ShowFooter = false;
            this.lineJumpStyleLookupEdit.Properties.ShowHeader = false;
            this.lineJumpStyleLookupEdit.Properties.ShowLines = false;
            this.lineJumpStyleLookupEdit.Size = new System.Drawing.Size(152, 20);
            this.lineJumpStyleLookupEdit.TabIndex = 25;
            this.lineJumpStyleLookupEdit.EditValueChanged += new System.EventHandler(this.UpdateViewModel);
            // 
            // lineJumpWidthLabel
            // 
            this.lineJumpWidthLabel.Location = new System.Drawing.Point(40, 78);
            this.lineJumpWidthLabel.Name = "lineJumpWidthLabel";
            this.lineJumpWidthLabel.Size = new System.Drawing.Size(51, 13);
            this.lineJumpWidthLabel.TabIndex = 26;
            this.lineJumpWidthLabel.Text = "widthLabel";
            // 
            // linePlacementLookupEdit
            // 
            this.linePlacementLookupEdit.Location = new System.Drawing.Point(182, 26);
            this.linePlacementLookupEdit.Margin = new System.Windows.Forms.Padding(20, 6, 21, 4);
            this.linePlacementLookupEdit.Name = "linePlacementLookupEdit";
            this.linePlacementLookupEdit.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.linePlacementLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.linePlacementLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("DisplayString", "DisplayString")});
            this.linePlacementLookupEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.linePlacementLookupEdit.Properties.DisplayMember = "DisplayString";
            this.linePlacementLookupEdit.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.linePlacementLookupEdit.Properties.ShowFooter = false;
            this.linePlacementLookupEdit.Properties.ShowHeader = false;
            this.linePlacementLookupEdit.Properties.ShowLines = false;
            this.linePlacementLookupEdit.Size = new System.Drawing.Size(152, 20);
            this.linePlacementLookupEdit.TabIndex = 23;
            this.linePlacementLookupEdit.EditValueChanged += new System.EventHandler(this.UpdateViewModel);
            // 
            // linePlacementLabel
            // 
            this.linePlacementLabel.Location = new System.Drawing.Point(40, 29);
            this.linePlacementLabel.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.linePlacementLabel.Name = "linePlacementLabel";
            this.linePlacementLabel.Size = new System.Drawing.Size(90, 13);
            this.linePlacementLabel.TabIndex = 22;
            this.linePlacementLabel.Text = "linePlacementLabel";
            // 
            // contentXtraTabControl
            // 
            this.contentXtraTabControl.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this.contentXtraTabControl.Appearance.Options.UseBackColor = true;
            this.contentXtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentXtraTabControl.Location = new System.Drawing.Point(0, 0);
            this.contentXtraTabControl.Margin = new System.Windows.Forms.Padding(6, 6, 6, 0);
            this.contentXtraTabControl.Name = "contentXtraTabControl";
            this.contentXtraTabControl.SelectedTabPage = this.pageSizeXtraTabPage;
            this.contentXtraTabControl.Size = new System.Drawing.Size(363, 397);
            this.contentXtraTabControl.TabIndex = 2;
            this.contentXtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.pageSizeXtraTabPage,
            this.layoutXtraTabPage});
            // 
            // dxErrorProvider1
            // 
            this.dxErrorProvider1.ContainerControl = this;
            // 
            // PageSetupControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.contentXtraTabControl);
            this.Name = "PageSetupControl";
            this.Size = new System.Drawing.Size(363, 397);
            this.pageSizeXtraTabPage.ResumeLayout(false);
            this.pageSizeXtraTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bottomPageMarginSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.topPageMarginSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rightPageMarginSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.predefinedSizeRadioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftPageMarginSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.predefinedPageSizeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customSizeRadioEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageWidthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.landscapeRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portraitRadioButton.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pageHeightSpinEdit.Properties)).EndInit();
            this.layoutXtraTabPage.ResumeLayout(false);
            this.layoutXtraTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lineJumpWidthSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineJumpHeightSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lineJumpStyleLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linePlacementLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentXtraTabControl)).EndInit();
            this.contentXtraTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dxErrorProvider1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
