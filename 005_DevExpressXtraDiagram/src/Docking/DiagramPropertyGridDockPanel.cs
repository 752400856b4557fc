/*
 * Provides a dock panel that hosts the diagram designer's property grid. The grid fills the panel,
 * and interface members forward to it. The panel registers itself as the diagram's PropertyGrid
 * when attached and clears that reference when detached.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel.Design.Serialization;
using DevExpress.XtraBars.Docking;
using DevExpress.Diagram.Core.Localization;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram.Commands;
using DevExpress.XtraEditors;
using DevExpress.XtraDiagram.Bars;
using DevExpress.Data;
using DevExpress.XtraDiagram.Utils;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraDiagram.Designer;
using DevExpress.XtraDiagram.Docking.Internal;

namespace DevExpress.XtraDiagram.Docking {
	[ToolboxItem(false)]
	public class DiagramPropertyGridDockPanel : DiagramDockPanel, IPropertiesEditor, IPropertyGridSurrogate {
		public DiagramPropertyGridDockPanel() { }
		public DiagramPropertyGridDockPanel(DockingStyle dockStyle, DockManager manager)
			: base(dockStyle, manager) {
		}
		/// <summary>
		/// Called by the base class to create the content control; this panel always gets a fresh
		/// DiagramDesignerPropertyGridControl.
		/// </summary>
		internal override Control GetContentControl() {
			return new DiagramDesignerPropertyGridControl();
		}
		/// <summary>
		/// After the base updates, padding and borders are removed from both the wrapper and its
		/// inner grid, so the grid sits flush with the panel edges.
		/// </summary>
		internal override void UpdateContentControlProperties() {
			base.UpdateContentControlProperties();
			ContentControlInternal.Padding = Padding.Empty;
			ContentControlInternal.BorderStyle = BorderStyle.None;
			ContentControlInternal.PropertyGrid.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			ContentControlInternal.PropertyGrid.Padding = Padding.Empty;
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public PropertyGridControl PropertyGrid {
			get { return ContentControlInternal.PropertyGrid; }
		}
		/// <summary>
		/// Hides the base property with a typed view; the as cast yields null if the base content
		/// is some other control, and every member below would then throw.
		/// </summary>
		internal new DiagramDesignerPropertyGridControl ContentControlInternal {
			get { return base.ContentControlInternal as DiagramDesignerPropertyGridControl; }
		}
		/// <summary>
		/// DockingHelper calls this with isDisposing true while removing default panels, so the
		/// diagram drops its reference before the panel goes away, and with false after adding the
		/// new panel.
		/// </summary>
		internal override void UpdateControlCore(DiagramControl control, bool isDisposing) {
			control.PropertyGrid = isDisposing ? null : this;
		}
		protected internal override DiagramControlStringId TextStringId {
			get { return DiagramControlStringId.TextPropertyGrid; }
		}
		/// <summary>
		/// Explicit interface members all pass straight through to the inner PropertyGridControl.
		/// </summary>
		PropertyGridControl IPropertyGridSurrogate.PropertyGrid { get { return ContentControlInternal.PropertyGrid; } }
		object IPropertiesEditor.SelectedObject { get { return ContentControlInternal.PropertyGrid.SelectedObject; } set { ContentControlInternal.PropertyGrid.SelectedObject = value; } }
		bool IPropertiesEditor.AutoGenerateRows { get { return ContentControlInternal.PropertyGrid.AutoGenerateRows; } set { ContentControlInternal.PropertyGrid.AutoGenerateRows = value; } }
		void IPropertiesEditor.InvalidateData() { ContentControlInternal.PropertyGrid.InvalidateData(); }
		void IPropertiesEditor.InvalidateRows() { ((IPropertiesEditor)ContentControlInternal.PropertyGrid).InvalidateRows(); }
	}
}
