/*
 * Provides a bar header item for the diagram whose caption, description, super tooltip, shortcut
 * and glyphs come from localized defaults unless set explicitly, and which follows a
 * DiagramControl. The constructor creates the localization helper, then runs Initialize, which
 * marks the shortcut as automatic and resets each default in turn. The defaultSuperTip flag links
 * the pieces: while it is set, changes to Caption or Description rebuild the generated tooltip,
 * and assigning SuperTip directly clears it. Assigning Control moves the BeforeDispose and
 * UpdateUI subscriptions to the new control, and each UpdateUI re-evaluates whether the item stays
 * enabled.
 */
using DevExpress.Diagram.Core.Localization;
using DevExpress.Utils;
using DevExpress.Utils.Commands;
using DevExpress.Utils.Localization;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraDiagram.Utils;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Internal;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Bars {
    public abstract class DiagramBarHeaderItem : BarHeaderItem, IDiagramCommandBarItem, IControlCommandBarItem<DiagramControl, DiagramCommandId> {
        internal LocalizationHelper localizationHelperCore;
        /// <summary>
        /// True only while SuperTip holds the tooltip built by RecreateItemSuperToolTip; the
        /// Caption and Description setters rebuild the tip only in that state, so a tooltip
        /// assigned from outside is left alone.
        /// </summary>
        bool defaultSuperTip;
        DiagramControl control;
        protected DiagramBarHeaderItem(string localizationVariableName) {
            // The helper must exist first, because Initialize resets caption and description
            // through CaptionStringId and DescriptionStringId. Initialize is virtual and runs from
            // this base constructor, so overrides it reaches run after derived field initializers
            // but before a derived constructor body.
            InitializeLocalizationHelper(localizationVariableName);
            Initialize();
        }
        #region Localization
        protected virtual XtraLocalizer<DiagramControlStringId> Localizer {
            get { return DiagramControlLocalizer.Active; }
        }
        #region Caption
        public override string Caption {
            get { return base.Caption; }
            set {
                base.Caption = value;
                // SuperTipHasDefaultContent compares the current tip with a title taken from the
                // caption just assigned, so a changed caption triggers a rebuild. During
                // Initialize the flag is still false, so ResetCaption builds no tip yet.
                if(this.defaultSuperTip && !SuperTipHasDefaultContent())
                    UpdateSuperTipAndShortCut();
            }
        }
        #endregion
        #region Description
        public override string Description {
            get { return base.Description; }
            set {
                base.Description = value;
                if(this.defaultSuperTip && !SuperTipHasDefaultContent())
                    UpdateSuperTipAndShortCut();
            }
        }
        #endregion
        #region ShortCaption
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DiagramControlStringId CaptionStringId { get { return localizationHelperCore.MenuCaptionStringId; } }
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DiagramControlStringId DescriptionStringId { get { return localizationHelperCore.DescriptionStringId; } }
        #endregion
        #endregion
        #region ToolTips
        public override DevExpress.Utils.SuperToolTip SuperTip {
            get { return base.SuperTip; }
            set {
                base.SuperTip = value;
                // Any assignment, including the one inside RecreateItemSuperToolTip, marks the tip
                // as no longer generated; RecreateItemSuperToolTip sets the flag back afterwards.
                this.defaultSuperTip = false;
            }
        }
        protected internal virtual bool ShouldAssignItemShortcut { get { return true; } }
        /// <summary>
        /// Shared marker value: Initialize assigns it, and UpdateSuperTipAndShortCut and
        /// SuperTipShortcut compare ItemShortcut with it to tell whether the shortcut still waits
        /// for its default keys.
        /// </summary>
        internal static BarShortcut BarShortcutAuto = new BarShortcut(Keys.KeyCode | Keys.Modifiers);
        #endregion
        #region Initialize
        protected virtual string GetDefaultCaption() {
            return Localizer.GetLocalizedString(CaptionStringId);
        }
        protected virtual string GetDefaultDescription() {
            return localizationHelperCore.GetDescription(Localizer.GetLocalizedString(DescriptionStringId));
        }
        protected internal virtual void Initialize() {
            // The marker goes in before ResetSuperTip checks it, and caption and description are
            // reset first so the tooltip is built from them.
            this.ItemShortcut = BarShortcutAuto;
            this.ResetRibbonStyle();
            this.ResetPaintStyle();
            ResetCaption();
            ResetDescription();
            ResetSuperTip();
            UpdateItemGlyphs();
        }
        public override void ResetSuperTip() {
            UpdateSuperTipAndShortCut();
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
        protected override bool ShouldSerializeCaption() {
            return Caption != GetDefaultCaption();
        }
        protected override bool ShouldSerializeDescription() {
            return Description != GetDefaultDescription();
        }
        protected internal virtual void UpdateSuperTipAndShortCut() {
            // Only the automatic marker is replaced, so a shortcut set explicitly survives; the
            // tooltip is rebuilt afterwards so it shows the shortcut just chosen.
            if(ItemShortcut == BarShortcutAuto && ShouldAssignItemShortcut)
                RecreateItemShortcut();
            RecreateItemSuperToolTip();
        }
        protected virtual void RecreateItemShortcut() {
            Keys keys = GetDefaultShortcutKeys();
            // With the base GetDefaultShortcutKeys returning Keys.None, the item ends up with
            // BarShortcut.Empty instead of the marker.
            if(keys != Keys.None)
                this.ItemShortcut = new BarShortcut(keys);
            else
                this.ItemShortcut = BarShortcut.Empty;
        }
        protected virtual Keys GetDefaultShortcutKeys() {
            return Keys.None;
        }
        protected virtual bool SuperTipHasDefaultContent() {
            return SuperToolTipHelper.SuperTipHasDefaultContent(this.SuperTip, GetDefaultSuperTipTitle(), GetDefaultSuperTipDescription(), this.SuperTipShortcut);
        }
        protected virtual void RecreateItemSuperToolTip() {
            this.SuperTip = SuperToolTipHelper.CreateSuperToolTip(GetDefaultSuperTipTitle(), GetDefaultSuperTipDescription(), this.SuperTipShortcut);
            // Set after the assignment above, whose setter clears the flag; in the reverse order
            // the tip would count as externally assigned.
            this.defaultSuperTip = true;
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
                // An item that must not receive a shortcut but still carries the marker still
                // shows its default keys: with ShouldAssignItemShortcut false and default keys
                // Ctrl+L, ItemShortcut stays BarShortcutAuto while the tip lists Ctrl+L.
                if(!ShouldAssignItemShortcut && BarShortcutAuto == ItemShortcut)
                    return new BarShortcut(GetDefaultShortcutKeys());
                return ItemShortcut;
            }
        }
        #endregion Initialize
        #region ItemGlyphs
        protected internal virtual void UpdateItemGlyphs() {
            // Fills only empty slots, so images already assigned to Glyph or LargeGlyph are kept.
            if(this.Glyph == null)
                this.Glyph = LoadDefaultImage();
            if(this.LargeGlyph == null)
                this.LargeGlyph = LoadDefaultLargeImage();
        }
        protected virtual Image LoadDefaultImage() { return null; }
        protected virtual Image LoadDefaultLargeImage() { return null; }
        #endregion ItemGlyphs
        #region Menu Visibility
        protected virtual bool AddToApplicationMenu { get { return false; } }
        protected virtual bool AddToQuickAccessToolbar { get { return false; } }
        protected virtual bool AddToRibbonPage { get { return true; } }
        bool IDiagramCommandBarItem.AddToApplicationMenu { get { return AddToApplicationMenu; } }
        bool IDiagramCommandBarItem.AddToQuickAccessToolbar { get { return AddToQuickAccessToolbar; } }
        bool IDiagramCommandBarItem.AddToRibbonPage { get { return AddToRibbonPage; } }
        #endregion Menu Visibility
        #region ControlCommandAssignment
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public DiagramControl Control {
            get { return control; }
            set {
                // Assigning the same control again returns early, so events are never subscribed
                // twice to one control.
                if(object.ReferenceEquals(control, value))
                    return;
                // Must run before the field changes, because UnsubscribeControlEvents reaches the
                // control through CommandAwareControl, which reads Control.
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
        protected internal virtual void OnBeforeDisposeControl(object sender, EventArgs e) {
            // Going through the setter drops the subscriptions and runs the change hooks, so the
            // item releases a control that is being disposed.
            Control = null;
        }
        protected internal virtual void OnControlUpdateUI(object sender, EventArgs e) {
            UpdateItemVisibility();
        }
        protected virtual void OnControlChanged() {
        }
        protected virtual void UpdateItemVisibility() {
            // Without a control the item is disabled; only in design mode is a disabled item that
            // has a control enabled again. Example: Control null and Enabled true gives Enabled
            // false.
            if(DesignMode && !Enabled && !ShouldDisableBarItem())
                Enabled = true;
            if(Enabled && ShouldDisableBarItem())
                Enabled = false;
        }
        bool ShouldDisableBarItem() {
            return Control == null;
        }
        #endregion ControlCommandAssignment
        protected internal virtual void UpdateItemSuperTip() {
            // A missing tip is built first; that path calls back into this method once the tip
            // exists.
            if(SuperTip == null)
                UpdateSuperTipAndShortCut();
            if(SuperTip != null && RemoveEmptySuperTipItems) {
                List<int> emptyItems = new List<int>();
                // Indexes are collected in ascending order, then removed; each removal shifts
                // later items left, hence the subtraction. Example: empty items at 0 and 2 of four
                // are removed at index 0, then at 2 - 1 = 1.
                for(int i = 0; i < SuperTip.Items.Count; i++) {
                    if(string.IsNullOrEmpty(SuperTip.Items[i].Text))
                        emptyItems.Add(i);
                }
                int removedCount = 0;
                foreach(int index in emptyItems) {
                    SuperTip.Items.RemoveAt(index - removedCount);
                    removedCount++;
                }
            }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        protected virtual bool RemoveEmptySuperTipItems { get { return true; } }
        protected override void Dispose(bool disposing) {
            try {
                // The field is cleared directly rather than through Control, so OnControlChanged
                // and the set-control hooks do not run during disposal; the finally block runs
                // base disposal even if unsubscribing throws.
                if(disposing && control != null) {
                    UnsubscribeControlEvents();
                    control = null;
                }
            } finally {
                base.Dispose(disposing);
            }
        }
    }
}
