/*
 * Provides the shared base for diagram status-bar static items whose caption, description, super
 * tip, shortcut and glyphs default to values drawn from the active diagram localizer through a
 * LocalizationHelper built from the name each subclass passes in. The constructor builds that
 * helper first and then runs Initialize, whose resets flow through the Caption and Description
 * setters; those setters rebuild the super tip only when it still matched its default content.
 * Assigning Control swaps the BeforeDispose and UpdateUI subscriptions from the old control to the
 * new one. Each UpdateUI then enables or disables the item depending on whether a control is
 * attached. Caption changes can hide the item by setting Visibility to Never, remembering the
 * earlier visibility so it can be restored later.
 */
using DevExpress.Diagram.Core.Localization;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Localization;
using System.ComponentModel;
using DevExpress.Utils.Commands;
namespace DevExpress.XtraDiagram.Bars {
    public abstract class DiagramBarStaticItem : BarStaticItem, IDiagramCommandBarItem, IControlCommandBarItem<DiagramControl, DiagramCommandId> {
        /// <summary>
        /// Created with an empty first argument and the subclass name; it supplies the caption and
        /// description string ids and post-processes the localized description.
        /// </summary>
        internal LocalizationHelper localizationHelperCore;
        /// <summary>
        /// Holds the caption assigned while IsLoading; UpdateItemCaption compares it to Caption by
        /// reference, so only that exact string instance counts as the loaded default.
        /// </summary>
        string defaultDesignTimeCaptionValue;
        DiagramControl control;
        /// <summary>
        /// Last visibility other than Never, put back by ShowItem after HideItem forced Never.
        /// </summary>
        BarItemVisibility storedVisibility;
        /// <summary>
        /// Both flags start true, so a default or empty caption hides the item until a caller turns
        /// the flag off.
        /// </summary>
        bool hideIsDefaultCaptionCore = true;
        bool hideIsEmptyCaptionCore = true;
        /// <summary>
        /// Shared marker shortcut; while ItemShortcut still equals it, no explicit shortcut has
        /// been chosen and UpdateSuperTipAndShortCut may replace it with default keys.
        /// </summary>
        static internal BarShortcut BarShortcutAuto = new BarShortcut(Keys.KeyCode | Keys.Modifiers);
        /// <summary>
        /// The helper must exist before Initialize, because ResetCaption reads CaptionStringId from
        /// it through GetDefaultCaption.
        /// </summary>
        protected DiagramBarStaticItem(string localizationVariableName) {
            InitializeLocalizationHelper(localizationVariableName);
            Initialize();
        }
        protected virtual XtraLocalizer<DiagramControlStringId> Localizer { get { return DiagramControlLocalizer.Active; } }
        public override string Caption {
            get { return base.Caption; }
            set {
                if(IsLoading) {
                    defaultDesignTimeCaptionValue = value;
                }
                // Checked before base.Caption changes, since the default super tip title is
                // Caption itself; after the assignment the old tip would no longer look default.
                // Example: the tip was built from "Zoom" and the caption becomes "Scale", so the
                // check returns true and the tip is rebuilt with "Scale".
                bool hasDefaultSuperTip = SuperTipHasDefaultContent();
                base.Caption = value;
                // When the caption is empty and HideIsEmptyCaption is false, this assigns the
                // default caption and so re-enters this setter once more.
                UpdateItemCaption();
                if(hasDefaultSuperTip) {
                    UpdateSuperTipAndShortCut();
                }
            }
        }
        public override string Description {
            get { return base.Description; }
            set {
                // Same ordering as in Caption: test for default content first, because the default
                // tip description is Description.
                bool hasDefaultSuperTip = SuperTipHasDefaultContent();
                base.Description = value;
                if(hasDefaultSuperTip) {
                    UpdateSuperTipAndShortCut();
                }
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DiagramControlStringId CaptionStringId { get { return localizationHelperCore.MenuCaptionStringId; } }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public DiagramControlStringId DescriptionStringId { get { return localizationHelperCore.DescriptionStringId; } }
        protected internal virtual bool ShouldAssignItemShortcut { get { return true; } }
        protected virtual string GetDefaultCaption() {
            return Localizer.GetLocalizedString(CaptionStringId);
        }
        protected virtual string GetDefaultDescription() {
            // The localized text is passed through the helper before it becomes the default
            // description.
            return localizationHelperCore.GetDescription(Localizer.GetLocalizedString(DescriptionStringId));
        }
        /// <summary>
        /// ItemShortcut is set to the marker first so the later reset steps, which reach
        /// UpdateSuperTipAndShortCut, swap it for the default keys; glyphs come last and only fill
        /// empty slots.
        /// </summary>
        protected internal virtual void Initialize() {
            ItemShortcut = BarShortcutAuto;
            ResetRibbonStyle();
            ResetPaintStyle();
            ResetCaption();
            ResetDescription();
            ResetSuperTip();
            UpdateItemGlyphs();
        }
        void InitializeLocalizationHelper(string coreString) {
            localizationHelperCore = new LocalizationHelper(string.Empty, coreString);
        }
        protected override void ResetCaption() {
            Caption = GetDefaultCaption();
        }
        protected override void ResetDescription() {
            Description = GetDefaultDescription();
        }
        /// <summary>
        /// Caption is serialized only when it differs from the current localized default, so
        /// untouched items follow the active language.
        /// </summary>
        protected override bool ShouldSerializeCaption() {
            return Caption != GetDefaultCaption();
        }
        protected override bool ShouldSerializeDescription() {
            return Description != GetDefaultDescription();
        }
        public override void ResetSuperTip() {
            UpdateSuperTipAndShortCut();
        }
        protected internal virtual void UpdateSuperTipAndShortCut() {
            // A shortcut assigned by the user is kept; only the marker is replaced, and only when
            // the item is meant to own a shortcut.
            if(ItemShortcut == BarShortcutAuto && ShouldAssignItemShortcut)
                RecreateItemShortcut();
            RecreateItemSuperToolTip();
        }
        protected virtual void RecreateItemShortcut() {
            Keys keys = GetDefaultShortcutKeys();
            // Keys.None maps to BarShortcut.Empty; with the base GetDefaultShortcutKeys returning
            // None, an item ends with an empty shortcut unless a subclass overrides it.
            if((keys != Keys.None))
                ItemShortcut = new BarShortcut(keys);
            else ItemShortcut = BarShortcut.Empty;
        }
        protected virtual Keys GetDefaultShortcutKeys() {
            return Keys.None;
        }
        protected virtual bool SuperTipHasDefaultContent() {
            // Compares the current tip against one described by the default title, description and
            // shortcut.
            return DevExpress.XtraBars.Commands.Internal.SuperToolTipHelper.SuperTipHasDefaultContent(SuperTip, GetDefaultSuperTipTitle(), GetDefaultSuperTipDescription(), SuperTipShortcut);
        }
        protected virtual void RecreateItemSuperToolTip() {
            // Built from the defaults, then UpdateItemSuperTip strips lines with no text.
            SuperTip = DevExpress.XtraBars.Commands.Internal.SuperToolTipHelper.CreateSuperToolTip(GetDefaultSuperTipTitle(), GetDefaultSuperTipDescription(), SuperTipShortcut);
            UpdateItemSuperTip();
        }
        protected virtual string GetDefaultSuperTipTitle() {
            return Caption;
        }
        protected virtual string GetDefaultSuperTipDescription() {
            return Description;
        }
        protected internal virtual BarShortcut SuperTipShortcut {
            get {
                // For items that must not own a shortcut but still carry the marker, the tip shows
                // the default keys without assigning them to ItemShortcut.
                if(!ShouldAssignItemShortcut && BarShortcutAuto == ItemShortcut) {
                    return new BarShortcut(GetDefaultShortcutKeys());
                }
                return ItemShortcut;
            }
        }
        /// <summary>
        /// Only null glyphs are filled, so images set in the designer survive Initialize.
        /// </summary>
        protected internal virtual void UpdateItemGlyphs() {
            if(Glyph == null)
                Glyph = LoadDefaultImage();
            if(LargeGlyph == null)
                LargeGlyph = LoadDefaultLargeImage();
        }
        protected virtual Image LoadDefaultImage() {
            return null;
        }
        protected virtual Image LoadDefaultLargeImage() {
            return null;
        }
        protected virtual bool AddToApplicationMenu { get { return false; } }
        protected virtual bool AddToQuickAccessToolbar { get { return false; } }
        protected virtual bool AddToRibbonPage { get { return true; } }
        bool IDiagramCommandBarItem.AddToApplicationMenu { get { return AddToApplicationMenu; } }
        bool IDiagramCommandBarItem.AddToQuickAccessToolbar { get { return AddToQuickAccessToolbar; } }
        bool IDiagramCommandBarItem.AddToRibbonPage { get { return AddToRibbonPage; } }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DiagramControl Control {
            get { return control; }
            set {
                // An unchanged reference returns early, so the same control is never subscribed
                // twice.
                if(object.ReferenceEquals(control, value))
                    return;
                // The old control is detached before the field changes, since
                // UnsubscribeControlEvents reads Control.
                if(control != null)
                    UnsubscribeControlEvents();
                control = value;
                if(control != null)
                    SubscribeControlEvents();
                OnControlChanged();
                ItemsSetControl();
                GroupsSetControl();
            }
        }
        ICommandAwareControl<DiagramCommandId> CommandAwareControl { get { return Control; } }
        protected internal virtual void ItemsSetControl() {
        }
        protected internal virtual void GroupsSetControl() {            
        }
        protected internal virtual void SubscribeControlEvents() {
            CommandAwareControl.BeforeDispose += OnBeforeDisposeControl;
            CommandAwareControl.UpdateUI += OnControlUpdateUI;
        }
        protected internal virtual void UnsubscribeControlEvents() {
            CommandAwareControl.BeforeDispose -= OnBeforeDisposeControl;
            CommandAwareControl.UpdateUI -= OnControlUpdateUI;
        }
        protected internal virtual void OnBeforeDisposeControl(object sender, System.EventArgs e) {
            // Going through the setter unsubscribes from the dying control and runs the change
            // hooks.
            Control = null;
        }
        protected internal virtual void OnControlUpdateUI(object sender, System.EventArgs e) {
            UpdateItemVisibility();
        }
        protected virtual void OnControlChanged() {            
        }
        protected virtual void UpdateItemVisibility()  {
            // In design mode an item disabled only for lack of a control is enabled again once a
            // control exists; outside design mode this method only ever disables.
            if(DesignMode && !Enabled && !ShouldDisableBarItem())
                Enabled = true;
            if(Enabled && ShouldDisableBarItem())
                Enabled = false;
        }
        private bool ShouldDisableBarItem() {
            return Control == null;
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        protected virtual bool RemoveEmptySuperTipItems { get { return true; } }
        protected virtual void UpdateItemSuperTip() {
            if(SuperTip != null && RemoveEmptySuperTipItems) {
                // Indexes are collected first and removed afterwards, each shifted by the count
                // already removed. Example: empty items at 0 and 2 remove index 0, then index 2 -
                // 1 = 1.
                System.Collections.Generic.List<int> indexes = new System.Collections.Generic.List<int>();
                int i;
                for(i = 0; i < SuperTip.Items.Count; i++) {
                    if(string.IsNullOrEmpty(((ToolTipItem)SuperTip.Items[i]).Text))
                        indexes.Add(i);
                }
                int count = 0;
                foreach(int index in indexes) {
                    SuperTip.Items.RemoveAt(index - count);
                    count++;
                }
            }
        }
        protected override void Dispose(bool disposing) {
            try {
                // Detaches directly rather than through Control, so OnControlChanged and the
                // set-control hooks do not run during disposal.
                if(disposing && control != null) {
                    UnsubscribeControlEvents();
                    control = null;
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HideIsDefaultCaption {
            get { return hideIsDefaultCaptionCore; }
            set {
                // An unchanged value skips the caption re-evaluation.
                if(value == hideIsDefaultCaptionCore)
                    return;
                hideIsDefaultCaptionCore = value;
                UpdateItemCaption();
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool HideIsEmptyCaption {
            get { return hideIsEmptyCaptionCore; }
            set {
                // An unchanged value skips the caption re-evaluation.
                if(value == hideIsEmptyCaptionCore)
                    return;
                hideIsEmptyCaptionCore = value;
                UpdateItemCaption();
            }
        }
        protected internal virtual void UpdateItemCaption() {
            // An empty caption is hidden, or else replaced with the default and shown; a non-empty
            // caption is hidden only when it is the default and HideIsDefaultCaption is set.
            if(string.IsNullOrEmpty(Caption)) {
                if(HideIsEmptyCaption)
                    HideItem();
                else {
                    ShowItem();
                    Caption = GetDefaultCaption();
                }
            } else {
                string currentDefaultCaption = GetDefaultCaption();
                // Reference equality means the caption counts as default only if it is the very
                // instance returned by the localizer or recorded during loading, not merely equal
                // text.
                if(object.ReferenceEquals(defaultDesignTimeCaptionValue, Caption) || object.ReferenceEquals(currentDefaultCaption, Caption)) {
                    if(HideIsDefaultCaption)
                        HideItem();
                    else ShowItem();
                }
                else ShowItem();
            }
        }
        void HideItem() {
            StoreVisibility();
            Visibility = BarItemVisibility.Never;
        }
        void ShowItem() {
            RestoreVisibility();
        }
        void StoreVisibility() {
            // Never is not stored, so hiding twice keeps the visibility from before the first
            // hide.
            if(Visibility != storedVisibility && Visibility != BarItemVisibility.Never)
                storedVisibility = Visibility;
        }
        void RestoreVisibility() {
            if(Visibility != storedVisibility)
                Visibility = storedVisibility;
        }
    }
}
