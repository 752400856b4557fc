/*
 * Serves as a base for dock panels that host one content control filling the panel. Both
 * constructors run Initialize, which creates the control container if needed and asks the subclass
 * for the content control through GetContentControl. It then docks that control to fill, strips
 * its border, adds it to the container and sets Text to a localized caption. The
 * ContentControlInternal setter pairs the virtual subscribe and unsubscribe hooks, and Dispose
 * calls the unsubscribe hook again. The options class turns off tabbed-document, top, bottom and
 * fill docking.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Docking;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.Diagram.Core.Localization;
using DevExpress.Utils.Localization;

namespace DevExpress.XtraDiagram.Docking.Internal {
	public abstract class DiagramDockPanel : DockPanel {
		/// <summary>
		/// Backing field, changed only through ContentControlInternal so that event subscriptions
		/// stay paired with the control.
		/// </summary>
		Control contentControlCore;
		public DiagramDockPanel() {
			Initialize();
		}
		public DiagramDockPanel(DockingStyle dockStyle, DockManager manager)
			: base(true, dockStyle, manager) {
			Initialize();
		}
		internal virtual void Initialize() {
			// The container must exist first, because InitializeContentControl adds the content
			// control to ControlContainer.
			InitializeControlContainer();
			InitializeContentControl();
			ResetText();
		}
		void InitializeControlContainer() {
			if(ControlContainer == null)
				CreateControlContainer();
		}
		void InitializeContentControl() {
			ContentControlInternal = GetContentControl();
			// A null content control stops initialization with an exception, before any of its
			// properties are touched.
			if(ContentControlInternal == null)
				throw new ArgumentNullException("ContentControl is null!");
			UpdateContentControlProperties();
			ControlContainer.Controls.Add(ContentControlInternal);
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal Control ContentControlInternal {
			get { return contentControlCore; }
			private set {
				// Assigning the same instance again returns early, so handlers are not attached
				// twice.
				if(ReferenceEquals(contentControlCore, value))
					return;
				if(contentControlCore != null) {
					// Handlers come off the old control before the field changes, while the hooks
					// can still reach that control.
					UnsubscribeControlEvents();
				}
				contentControlCore = value;
				if(contentControlCore != null) {
					SubscribeControlEvents();
				}
			}
		}
		internal abstract Control GetContentControl();
		internal virtual void UpdateContentControlProperties() {
			// Fill docking makes the content control take the whole client area of the control
			// container.
			ContentControlInternal.Dock = DockStyle.Fill;
			var baseControl = ContentControlInternal as BaseControl;
			if(baseControl != null)
				baseControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		}
		internal virtual void SubscribeControlEvents() {
		}
		internal virtual void UnsubscribeControlEvents() {
		}
		protected override void Dispose(bool disposing) {
			if(ContentControlInternal != null) {
				UnsubscribeControlEvents();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// The subclass update always runs; Control.Update, which processes pending paints, is
		/// called only on the disposing path.
		/// </summary>
		internal void UpdateControl(DiagramControl control, bool isDisposing) {
			UpdateControlCore(control, isDisposing);
			if (isDisposing)
				Update();
		}
		internal abstract void UpdateControlCore(DiagramControl control, bool isDisposing);
		public override string Text {
			get { return base.Text; }
			set { base.Text = value; }
		}
		/// <summary>
		/// Text is serialized only when it differs from the current localized default for
		/// TextStringId, which is also the value ResetText restores.
		/// </summary>
		protected internal virtual bool ShouldSerializeText() {
			return Text != Localizer.GetLocalizedString(TextStringId);
		}
		public override void ResetText() {
			Text = Localizer.GetLocalizedString(TextStringId);
		}
		protected internal abstract DiagramControlStringId TextStringId { get; }
		/// <summary>
		/// Read from DiagramControlLocalizer.Active on every access, so a change of active
		/// localizer shows up in the next lookup.
		/// </summary>
		internal XtraLocalizer<DiagramControlStringId> Localizer { get { return DiagramControlLocalizer.Active; } }
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public new ControlContainer ControlContainer {
			get { return base.ControlContainer; }
		}
		protected override DockPanelOptions CreateOptions() {
			return new DiagramDockPanelOptions(this);
		}
		/// <summary>
		/// Each DefaultValue(false) attribute matches the value set in the constructor, so the
		/// designer treats false as unchanged and does not serialize it.
		/// </summary>
		protected class DiagramDockPanelOptions : DockPanelOptions {
			public DiagramDockPanelOptions(DockPanel panel) : base(panel) {
				AllowDockAsTabbedDocument = false;
				AllowDockBottom = false;
				AllowDockTop = false;
				AllowDockFill = false;
			}
			[DefaultValue(false)]
			public override bool AllowDockAsTabbedDocument {
				get { return base.AllowDockAsTabbedDocument; }
				set { base.AllowDockAsTabbedDocument = value; }
			}
			[DefaultValue(false)]
			public override bool AllowDockBottom {
				get { return base.AllowDockBottom; }
				set { base.AllowDockBottom = value; }
			}
			[DefaultValue(false)]
			public override bool AllowDockTop {
				get { return base.AllowDockTop; }
				set { base.AllowDockTop = value; }
			}
			[DefaultValue(false)]
			public override bool AllowDockFill {
				get { return base.AllowDockFill; }
				set { base.AllowDockFill = value; }
			}
		}
	}
}
