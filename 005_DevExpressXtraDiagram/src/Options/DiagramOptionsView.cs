#pragma warning disable 1591

namespace DevExpress.XtraDiagram.Options {
    using DevExpress.Diagram.Core;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Internal;
    using DevExpress.Utils;
    using DevExpress.Utils.Controls;
    using DevExpress.XtraDiagram.Options;

    public class DiagramOptionsView : DiagramOptionsBase {
        #region PageSize
        /// <summary>
        /// Stored as width then height. The DefaultValue attribute below must spell the same pair
        /// as this initializer, because designers compare against it to decide whether to write the
        /// property out and what Reset restores.
        /// </summary>
        System.Drawing.SizeF _PageSize = new System.Drawing.SizeF(1056, 816);
        [DiagramCategory(DiagramCategory.Default)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewPageSize")]
        [DefaultValue(typeof(SizeF), "1056,816")]
        public virtual System.Drawing.SizeF PageSize {
            get { return _PageSize; }
            set {
                // SizeF equality compares both dimensions. Assigning the current size therefore
                // raises no notification and skips the controller hook, and only a change to the
                // width or the height gets past this check.
                if(_PageSize == value)
                    return;
                // The changing notification carries the incoming value while the getter still
                // returns the old one, so a handler that reads PageSize at this point sees the
                // size about to be replaced.
                OnPageSizeChangingCore(value);
                SizeF oldPageSize = _PageSize;
                _PageSize = value;
                // The old size is captured before the store because the changed notification needs
                // both values, and after the store the field holds only the new one.
                OnPageSizeChangedCore(oldPageSize, _PageSize);
                // The controller hook runs after the changed notification and before
                // OnPropertiesChanged, so event handlers have already seen the new size by the
                // time the controller is told.
                Controller.OnPageSizeChanged();
                OnPropertiesChanged();
            }
        }
        void OnPageSizeChangingCore(System.Drawing.SizeF value) { OnChanging("PageSize", value); }
        void OnPageSizeChangedCore(System.Drawing.SizeF prevValue, System.Drawing.SizeF newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("PageSize", prevValue, newValue)); }
        #endregion
        #region Landscape
        /// <summary>
        /// Defaults to true, matching the DefaultValue attribute. The setter follows the PageSize
        /// sequence and ends with Controller.OnLandscapeChanged.
        /// </summary>
        bool _Landscape = true;
        [DiagramCategory(DiagramCategory.Default)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewLandscape")]
        [DefaultValue(true)]
        public virtual bool Landscape {
            get { return _Landscape; }
            set {
                if(_Landscape == value)
                    return;
                OnLandscapeChangingCore(value);
                bool oldLandscape = _Landscape;
                _Landscape = value;
                OnLandscapeChangedCore(oldLandscape, _Landscape);
                Controller.OnLandscapeChanged();
                OnPropertiesChanged();
            }
        }
        void OnLandscapeChangingCore(bool value) { OnChanging("Landscape", value); }
        void OnLandscapeChangedCore(bool prevValue, bool newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("Landscape", prevValue, newValue)); }
        #endregion
        #region PaperKind
        /// <summary>
        /// Has neither an initializer nor a DefaultValue attribute, so it starts at the enum's zero
        /// value, PaperKind.Custom.
        /// </summary>
        private System.Drawing.Printing.PaperKind _PaperKind;
        [DiagramCategory(DiagramCategory.Default)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewPaperKind")]
        public virtual System.Drawing.Printing.PaperKind PaperKind {
            get { return _PaperKind; }
            set {
                if(_PaperKind == value)
                    return;
                OnPaperKindChangingCore(value);
                System.Drawing.Printing.PaperKind oldPaperKind = _PaperKind;
                _PaperKind = value;
                OnPaperKindChangedCore(oldPaperKind, _PaperKind);
                Controller.OnPaperKindChanged();
                OnPropertiesChanged();
            }
        }
        void OnPaperKindChangingCore(System.Drawing.Printing.PaperKind value) { OnChanging("PaperKind", value); }
        void OnPaperKindChangedCore(System.Drawing.Printing.PaperKind prevValue, System.Drawing.Printing.PaperKind newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("PaperKind", prevValue, newValue)); }
        #endregion
        #region PageMargin
        /// <summary>
        /// Padding lists left, top, right and bottom. Padding equality compares all four sides, so
        /// changing any single side counts as a change and runs the whole sequence.
        /// </summary>
        Padding _PageMargin = new Padding(24, 24, 24, 24);
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewPageMargin")]
        [DefaultValue(typeof(Padding), "24,24,24,24")]
        public virtual Padding PageMargin {
            get { return _PageMargin; }
            set {
                if(_PageMargin == value)
                    return;
                OnPageMarginChangingCore(value);
                Padding oldPageMargin = _PageMargin;
                _PageMargin = value;
                OnPageMarginChangedCore(oldPageMargin, _PageMargin);
                Controller.OnPageMarginChanged();
                OnPropertiesChanged();
            }
        }
        void OnPageMarginChangingCore(Padding value) { OnChanging("PageMargin", value); }
        void OnPageMarginChangedCore(Padding prevValue, Padding newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("PageMargin", prevValue, newValue)); }
        #endregion
        #region ScrollMargin
        /// <summary>
        /// Defaults to 20 on every side. The setter follows the PageMargin sequence with its own
        /// controller hook.
        /// </summary>
        Padding _ScrollMargin = new Padding(20, 20, 20, 20);
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewScrollMargin")]
        [DefaultValue(typeof(Padding), "20,20,20,20")]
        public virtual Padding ScrollMargin {
            get { return _ScrollMargin; }
            set {
                if(_ScrollMargin == value)
                    return;
                OnScrollMarginChangingCore(value);
                Padding oldScrollMargin = _ScrollMargin;
                _ScrollMargin = value;
                OnScrollMarginChangedCore(oldScrollMargin, _ScrollMargin);
                Controller.OnScrollMarginChanged();
                OnPropertiesChanged();
            }
        }
        void OnScrollMarginChangingCore(Padding value) { OnChanging("ScrollMargin", value); }
        void OnScrollMarginChangedCore(Padding prevValue, Padding newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("ScrollMargin", prevValue, newValue)); }
        #endregion
        #region FitToDrawingMargin
        /// <summary>
        /// Defaults to 24 on every side, like PageMargin. It has its own controller hook.
        /// </summary>
        Padding _FitToDrawingMargin = new Padding(24, 24, 24, 24);
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewFitToDrawingMargin")]
        [DefaultValue(typeof(Padding), "24,24,24,24")]
        public virtual Padding FitToDrawingMargin {
            get { return _FitToDrawingMargin; }
            set {
                if(_FitToDrawingMargin == value)
                    return;
                OnFitToDrawingMarginChangingCore(value);
                Padding oldFitToDrawingMargin = _FitToDrawingMargin;
                _FitToDrawingMargin = value;
                OnFitToDrawingMarginChangedCore(oldFitToDrawingMargin, _FitToDrawingMargin);
                Controller.OnFitToDrawingMarginChanged();
                OnPropertiesChanged();
            }
        }
        void OnFitToDrawingMarginChangingCore(Padding value) { OnChanging("FitToDrawingMargin", value); }
        void OnFitToDrawingMarginChangedCore(Padding prevValue, Padding newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("FitToDrawingMargin", prevValue, newValue)); }
        #endregion
        #region BringIntoViewMargin
        /// <summary>
        /// Unlike the page and margin properties, this setter has no controller hook, so a change
        /// reaches only the two notifications and OnPropertiesChanged.
        /// </summary>
        float _BringIntoViewMargin = 10;
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewBringIntoViewMargin")]
        [DefaultValue(typeof(float), "10")]
        public virtual float BringIntoViewMargin {
            get { return _BringIntoViewMargin; }
            set {
                // Exact float comparison: 10 and 10.0001f differ, so even a tiny adjustment raises
                // both notifications.
                if(_BringIntoViewMargin == value)
                    return;
                OnBringIntoViewMarginChangingCore(value);
                float oldBringIntoViewMargin = _BringIntoViewMargin;
                _BringIntoViewMargin = value;
                OnBringIntoViewMarginChangedCore(oldBringIntoViewMargin, _BringIntoViewMargin);
                OnPropertiesChanged();
            }
        }
        void OnBringIntoViewMarginChangingCore(float value) { OnChanging("BringIntoViewMargin", value); }
        void OnBringIntoViewMarginChangedCore(float prevValue, float newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("BringIntoViewMargin", prevValue, newValue)); }
        #endregion
        #region ZoomFactor
        /// <summary>
        /// Hidden from designer serialization and from the property grid, so the zoom is neither
        /// written into designer code nor edited at design time. It starts at 1.
        /// </summary>
        float _ZoomFactor = 1.0f;
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewZoomFactor")]
        [DefaultValue(typeof(float), "1")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual float ZoomFactor {
            get { return _ZoomFactor; }
            set {
                // The input is coerced before the equality check. Two requests that coerce to the
                // same stored value therefore raise nothing, and the changing notification, the
                // field and both event values all receive the coerced number rather than the raw
                // one.
                float value2 = CoerceZoom(value);
                if(_ZoomFactor == value2)
                    return;
                OnZoomFactorChangingCore(value2);
                float oldZoomFactor = _ZoomFactor;
                _ZoomFactor = value2;
                OnZoomFactorChangedCore(oldZoomFactor, _ZoomFactor);
                Controller.OnZoomFactorChanged();
                OnPropertiesChanged();
            }
        }
        /// <summary>
        /// Delegates to Diagram.Controller.CoerceZoom and casts the result to float. ZoomFactor is
        /// the only setter in this class that alters its input before storing it.
        /// </summary>
        float CoerceZoom(float zoomFactor) { return (float)Diagram.Controller.CoerceZoom(zoomFactor); }
        void OnZoomFactorChangingCore(float value) { OnChanging("ZoomFactor", value); }
        void OnZoomFactorChangedCore(float prevValue, float newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("ZoomFactor", prevValue, newValue)); }
        #endregion
        #region GridSize
        /// <summary>
        /// Null means no explicit grid size has been set. The DefaultValue of null keeps an unset
        /// grid out of designer-generated code.
        /// </summary>
        SizeF? _GridSize = null;
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewGridSize")]
        [DefaultValue((string)null)]
        public virtual SizeF? GridSize {
            get { return _GridSize; }
            set {
                // Lifted nullable equality applies here: null to null is no change, null to any
                // size or any size to null is a change, and two sizes compare by width and height.
                if(_GridSize == value)
                    return;
                OnGridSizeChangingCore(value);
                SizeF? oldGridSize = _GridSize;
                _GridSize = value;
                OnGridSizeChangedCore(oldGridSize, _GridSize);
                OnGridSizeChanged();
                OnPropertiesChanged();
            }
        }
        void OnGridSizeChangingCore(SizeF? value) { OnChanging("GridSize", value); }
        void OnGridSizeChangedCore(SizeF? prevValue, SizeF? newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("GridSize", prevValue, newValue)); }
        #endregion
        #region MeasureUnit
        /// <summary>
        /// Starts as the pixel unit. Like BringIntoViewMargin, ShowGrid and ShowPageBreaks, its
        /// setter calls no controller or diagram hook after the changed notification.
        /// </summary>
        MeasureUnit _MeasureUnit = MeasureUnits.Pixels;
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewMeasureUnit")]
        [DefaultValue(typeof(MeasureUnit), "Pixels")]
        public virtual MeasureUnit MeasureUnit {
            get { return _MeasureUnit; }
            set {
                if(_MeasureUnit == value)
                    return;
                OnMeasureUnitChangingCore(value);
                MeasureUnit oldMeasureUnit = _MeasureUnit;
                _MeasureUnit = value;
                OnMeasureUnitChangedCore(oldMeasureUnit, _MeasureUnit);
                OnPropertiesChanged();
            }
        }
        void OnMeasureUnitChangingCore(MeasureUnit value) { OnChanging("MeasureUnit", value); }
        void OnMeasureUnitChangedCore(MeasureUnit prevValue, MeasureUnit newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("MeasureUnit", prevValue, newValue)); }
        #endregion
        #region Theme
        /// <summary>
        /// Defaults to the Office theme, and the DefaultValue attribute names the same theme. The
        /// setter hands the follow-up work to OnThemeChanged.
        /// </summary>
        DiagramTheme _Theme = DiagramThemes.Office;
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewTheme")]
        [DefaultValue(typeof(DiagramTheme), "Office")]
        [DiagramCategory(DiagramCategory.Appearance)]
        public virtual DiagramTheme Theme {
            get { return _Theme; }
            set {
                if(_Theme == value)
                    return;
                OnThemeChangingCore(value);
                DiagramTheme oldTheme = _Theme;
                _Theme = value;
                OnThemeChangedCore(oldTheme, _Theme);
                OnThemeChanged();
                OnPropertiesChanged();
            }
        }
        void OnThemeChangingCore(DiagramTheme value) { OnChanging("Theme", value); }
        void OnThemeChangedCore(DiagramTheme prevValue, DiagramTheme newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("Theme", prevValue, newValue)); }
        #endregion
        #region CanvasSizeMode
        /// <summary>
        /// Starts in AutoSize mode. After the changed notification the setter calls
        /// Controller.OnCanvasSizeModeChanged.
        /// </summary>
        CanvasSizeMode _CanvasSizeMode = CanvasSizeMode.AutoSize;
        [DefaultValue(typeof(CanvasSizeMode), "AutoSize")]
        [DiagramCategory(DiagramCategory.Layout)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewCanvasSizeMode")]
        public virtual CanvasSizeMode CanvasSizeMode {
            get { return _CanvasSizeMode; }
            set {
                if(_CanvasSizeMode == value)
                    return;
                OnCanvasSizeModeChangingCore(value);
                CanvasSizeMode oldCanvasSizeMode = _CanvasSizeMode;
                _CanvasSizeMode = value;
                OnCanvasSizeModeChangedCore(oldCanvasSizeMode, _CanvasSizeMode);
                Controller.OnCanvasSizeModeChanged();
                OnPropertiesChanged();
            }
        }
        void OnCanvasSizeModeChangingCore(CanvasSizeMode value) { OnChanging("CanvasSizeMode", value); }
        void OnCanvasSizeModeChangedCore(CanvasSizeMode prevValue, CanvasSizeMode newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("CanvasSizeMode", prevValue, newValue)); }
        #endregion
        #region PropertiesPanelVisibility
        /// <summary>
        /// Starts Collapsed. After the changed notification the setter asks the diagram to refresh
        /// its property grid state through PropertiesPanelVisibilityInternal.
        /// </summary>
        PropertiesPanelVisibility _PropertiesPanelVisibility = PropertiesPanelVisibility.Collapsed;
        [DefaultValue(typeof(PropertiesPanelVisibility), "Collapsed")]
        public virtual PropertiesPanelVisibility PropertiesPanelVisibility {
            get { return _PropertiesPanelVisibility; }
            set {
                if(_PropertiesPanelVisibility == value)
                    return;
                OnPropertiesPanelVisibilityChangingCore(value);
                PropertiesPanelVisibility oldPropertiesPanelVisibility = _PropertiesPanelVisibility;
                _PropertiesPanelVisibility = value;
                OnPropertiesPanelVisibilityChangedCore(oldPropertiesPanelVisibility, _PropertiesPanelVisibility);
                PropertiesPanelVisibilityInternal();
                OnPropertiesChanged();
            }
        }
        /// <summary>
        /// Called only from the PropertiesPanelVisibility setter, after its changed notification
        /// and before OnPropertiesChanged.
        /// </summary>
        void PropertiesPanelVisibilityInternal() {
            Diagram.UpdatePropertyGridState();
        }
        void OnPropertiesPanelVisibilityChangingCore(PropertiesPanelVisibility value) { OnChanging("PropertiesPanelVisibility", value); }
        void OnPropertiesPanelVisibilityChangedCore(PropertiesPanelVisibility prevValue, PropertiesPanelVisibility newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("PropertiesPanelVisibility", prevValue, newValue)); }
        #endregion
        #region ToolboxVisibility
        /// <summary>
        /// Has no initializer, so the field starts at the enum's zero value, while the DefaultValue
        /// attribute names Full as the designer default.
        /// </summary>
        ToolboxVisibility _ToolboxVisibility;
        [DefaultValue(typeof(ToolboxVisibility), "Full")]
        public virtual ToolboxVisibility ToolboxVisibility {
            get { return _ToolboxVisibility; }
            set {
                if(_ToolboxVisibility == value)
                    return;
                OnToolboxVisibilityChangingCore(value);
                ToolboxVisibility oldToolboxVisibility = _ToolboxVisibility;
                _ToolboxVisibility = value;
                OnToolboxVisibilityChangedCore(oldToolboxVisibility, _ToolboxVisibility);
                ToolboxVisibilityChangedInternal();
                OnPropertiesChanged();
            }
        }
        /// <summary>
        /// Called only from the ToolboxVisibility setter, after its changed notification and before
        /// OnPropertiesChanged.
        /// </summary>
        void ToolboxVisibilityChangedInternal() {
            Diagram.UpdateToolboxState();
        }
        void OnToolboxVisibilityChangingCore(ToolboxVisibility value) { OnChanging("ToolboxVisibility", value); }
        void OnToolboxVisibilityChangedCore(ToolboxVisibility prevValue, ToolboxVisibility newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("ToolboxVisibility", prevValue, newValue)); }
        #endregion
        #region ShowGrid
        /// <summary>
        /// Defaults to true. A change reaches only the two notifications and OnPropertiesChanged.
        /// </summary>
        bool _ShowGrid = true;
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewShowGrid")]
        [DefaultValue(true)]
        [DiagramCategory(DiagramCategory.Layout)]
        public virtual bool ShowGrid {
            get { return _ShowGrid; }
            set {
                if(_ShowGrid == value)
                    return;
                OnShowGridChangingCore(value);
                bool oldShowGrid = _ShowGrid;
                _ShowGrid = value;
                OnShowGridChangedCore(oldShowGrid, _ShowGrid);
                OnPropertiesChanged();
            }
        }
        void OnShowGridChangingCore(bool value) { OnChanging("ShowGrid", value); }
        void OnShowGridChangedCore(bool prevValue, bool newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("ShowGrid", prevValue, newValue)); }
        #endregion
        #region ShowRulers
        bool _ShowRulers = true;
        [DefaultValue(true)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewShowRulers")]
        [DiagramCategory(DiagramCategory.Layout)]
        public virtual bool ShowRulers {
            get { return _ShowRulers; }
            set {
                if(_ShowRulers == value)
                    return;
                OnShowRulersChangingCore(value);
                bool oldShowRulers = _ShowRulers;
                _ShowRulers = value;
                OnShowRulersChangedCore(oldShowRulers, _ShowRulers);
                // Between the changed notification and OnPropertiesChanged, OnShowRulersChanged
                // makes the diagram update its viewport.
                OnShowRulersChanged();
                OnPropertiesChanged();
            }
        }
        void OnShowRulersChangingCore(bool value) { OnChanging("ShowRulers", value); }
        void OnShowRulersChangedCore(bool prevValue, bool newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("ShowRulers", prevValue, newValue)); }
        /// <summary>
        /// Three-state setting: Default and True both allow a transparent ruler background, and
        /// only False forbids it.
        /// </summary>
        DevExpress.Utils.DefaultBoolean transparentRulerBackground = DefaultBoolean.Default;
        [DefaultValue(DefaultBoolean.Default)]
        public DevExpress.Utils.DefaultBoolean TransparentRulerBackground {
            get { return transparentRulerBackground; }
            set {
                // This setter raises only the changing and changed notifications. Unlike
                // ShowRulers, it has no hook and does not call OnPropertiesChanged.
                if(TransparentRulerBackground == value) return;
                DevExpress.Utils.DefaultBoolean oldValue = TransparentRulerBackground;
                OnChanging("TransparentRulerBackground", TransparentRulerBackground);
                transparentRulerBackground = value;
                OnChanged(new DiagramViewOptionChangedEventArgs("TransparentRulerBackground", oldValue, TransparentRulerBackground));
            }
        }
        /// <summary>
        /// Maps the three states to a yes or no: Default gives true, True gives true and False
        /// gives false, so an unset option behaves as allowed.
        /// </summary>
        internal bool AllowTransparentRulerBackground() {
            return TransparentRulerBackground != DefaultBoolean.False;
        }
        /// <summary>
        /// Wraps the name and value in DiagramViewOptionChangingEventArgs. Every call in this class
        /// passes two arguments, so zoomFactorChanging stays false here. Being protected, it also
        /// lets subclasses raise the same view-specific changing event.
        /// </summary>
        protected void OnChanging(string name, object value, bool zoomFactorChanging = false) {
            OnChanging(new DiagramViewOptionChangingEventArgs(name, value, zoomFactorChanging));
        }
        #endregion
        #region ShowPageBreaks
        /// <summary>
        /// Defaults to true. A change reaches only the two notifications and OnPropertiesChanged.
        /// </summary>
        bool _ShowPageBreaks = true;
        [DevExpressXtraDiagramLocalizedDescription("DiagramOptionsViewShowPageBreaks")]
        [DefaultValue(true)]
        [DiagramCategory(DiagramCategory.Layout)]
        public virtual bool ShowPageBreaks {
            get { return _ShowPageBreaks; }
            set {
                if(_ShowPageBreaks == value)
                    return;
                OnShowPageBreaksChangingCore(value);
                bool oldShowPageBreaks = _ShowPageBreaks;
                _ShowPageBreaks = value;
                OnShowPageBreaksChangedCore(oldShowPageBreaks, _ShowPageBreaks);
                OnPropertiesChanged();
            }
        }
        void OnShowPageBreaksChangingCore(bool value) { OnChanging("ShowPageBreaks", value); }
        void OnShowPageBreaksChangedCore(bool prevValue, bool newValue) { OnChanged(new DiagramViewOptionChangedEventArgs("ShowPageBreaks", prevValue, newValue)); }
        #endregion
        /// <summary>
        /// Has no initializer, so shadows start off, matching DefaultValue(false). As with
        /// TransparentRulerBackground, the setter raises only the two notifications.
        /// </summary>
        bool allowShapeShadows;
        [DefaultValue(false)]
        public bool AllowShapeShadows {
            get { return allowShapeShadows; }
            set {
                if(AllowShapeShadows == value) return;
                bool oldValue = AllowShapeShadows;
                OnChanging("AllowShapeShadows", AllowShapeShadows);
                allowShapeShadows = value;
                OnChanged(new DiagramViewOptionChangedEventArgs("AllowShapeShadows", oldValue, AllowShapeShadows));
            }
        }
        /// <summary>
        /// Passes the owning diagram to the base constructor. Every initial value comes from the
        /// field initializers above.
        /// </summary>
        public DiagramOptionsView(DiagramControl diagram) : base(diagram) {
        }
        /// <summary>
        /// Copies the state of another view options object onto this one. The diagram and
        /// controller that belong to this instance are not touched by the copy itself.
        /// </summary>
        public override void Assign(BaseOptions other) {
            // Direct cast: an argument of another options type throws InvalidCastException here,
            // before BeginUpdate, so no update is left open.
            DiagramOptionsView source = (DiagramOptionsView)other;
            // The try/finally pairs BeginUpdate with EndUpdate even when base.Assign or a read
            // from the source throws. A null argument passes the cast and fails no later than the
            // first read of source, inside the try.
            BeginUpdate();
            try {
                base.Assign(other);
                // Fields are written directly rather than through the setters. As a result, none
                // of the per-property changing or changed notifications, controller or diagram
                // hooks, or OnPropertiesChanged calls run for these values.
                _ShowGrid = source.ShowGrid;
                _ShowRulers = source.ShowRulers;
                _GridSize = source.GridSize;
                _PageSize = source.PageSize;
                _ScrollMargin = source.ScrollMargin;
                // Copied without CoerceZoom, so the source's stored zoom is taken as it is rather
                // than coerced again for this diagram.
                _ZoomFactor = source.ZoomFactor;
                _Theme = source.Theme;
                _MeasureUnit = source.MeasureUnit;
                transparentRulerBackground = source.TransparentRulerBackground;
                _BringIntoViewMargin = source.BringIntoViewMargin;
                _Landscape = source.Landscape;
                _PaperKind = source.PaperKind;
                _PageMargin = source.PageMargin;
                _FitToDrawingMargin = source.FitToDrawingMargin;
                _CanvasSizeMode = source.CanvasSizeMode;
                _PropertiesPanelVisibility = source.PropertiesPanelVisibility;
                _ToolboxVisibility = source.ToolboxVisibility;
                allowShapeShadows = source.AllowShapeShadows;
                _ShowPageBreaks = source.ShowPageBreaks;
            } finally {
                EndUpdate();
            }
        }
        #region SpecialMethods
        void OnGridSizeChanged() {
        }
        /// <summary>
        /// Called from the ShowRulers setter after its changed notification.
        /// </summary>
        void OnShowRulersChanged() {
            Diagram.UpdateViewPort();
        }
        /// <summary>
        /// Called from the Theme setter after its changed notification. The controller hook runs
        /// first, then the toolbox is refreshed through Do, and last the diagram's commands are
        /// invalidated, so the controller and toolbox have both seen the new theme by then.
        /// </summary>
        void OnThemeChanged() {
            Controller.OnThemeChanged();
            Diagram.Toolbox.Do(x => {
                x.Refresh();
            });
            Diagram.Commands.InvalidateCommands();
        }
        #endregion
    }
}
