/*
 * Defines stack and list containers that return no view, use an EmptyDecorator, and build their
 * controller through a virtual factory behind a sealed override. Both pin rotation off, reporting
 * CanRotate false and Angle 0 while ignoring writes, and add those names to the hidden properties.
 * The list also carries an Orientation exposed to core code through IDiagramList, converting
 * between the platform and core enums.
 */
using System.ComponentModel;
using System.Linq;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.Paint;
using DevExpress.XtraDiagram.ViewInfo;
using Orientation = System.Windows.Forms.Orientation;

namespace DevExpress.XtraDiagram.Native
{
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DiagramStack : DiagramContainerBase, IDiagramStack {
	   
		#region Abstracts Impementations
		/// <summary>
		/// Sealed so subclasses customize the controller by overriding CreateStackController
		/// instead.
		/// </summary>
		protected sealed override DiagramItemController CreateItemController() {
			return CreateStackController();
		}
		protected virtual DiagramStackController CreateStackController() {
			return new DiagramStackController(this);
		}
		protected override IDiagramItemView CreateView(ViewInfo.DiagramControlViewInfo viewInfo, DiagramAppearanceObject appearance) {
			return null;
		}
		#endregion

		protected override IDiagramItemDecorator CreateDecorator() {
			return new EmptyDecorator();
		}

		#region IDiagramItem, IDiagramStack implemenations
		/// <summary>
		/// The setter discards any value, so CanRotate always reads false.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public override bool? CanRotate { 
			 get { return false; }
			set {}
		}
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
		public override float Angle { 
			 get { return 0; }
			set {}
		}
		#endregion
		/// <summary>
		/// Appends the two pinned properties to the base list of hidden names.
		/// </summary>
		internal override System.Collections.Generic.IEnumerable<string> GetHiddenProperties() {
			return base.GetHiddenProperties().Concat(new string[] { "CanRotate", "Angle" });
		}
	}
	
	[EditorBrowsable(EditorBrowsableState.Never)]
	public class DiagramList : DiagramContainerBase, IDiagramList {
	
	 
		#region Abstracts impementations
		protected sealed override DiagramItemController CreateItemController() {
			return CreateListController();
		}
		protected virtual DiagramListController CreateListController() {
			return new DiagramListController(this);
		}
		/// <summary>
		/// The explicit implementation routes core reads and writes through the public Orientation,
		/// so changes still notify.
		/// </summary>
		OrientationKind IDiagramList.Orientation { 
			get {
				return Orientation.ToCoreOrientation(); 
			}
			set {
				Orientation = value.ToPlatformOrientation();
			}
		}
		protected override IDiagramItemView CreateView(ViewInfo.DiagramControlViewInfo viewInfo, DiagramAppearanceObject appearance) {
			return null;
		}
		protected override IDiagramItemDecorator CreateDecorator() {
			return new EmptyDecorator();
		}
		#endregion implementations

		#region Orientation
		[DiagramCategory(DiagramCategory.Main), DefaultValue(typeof(Orientation), "Vertical")]
		public virtual Orientation Orientation {
			get {
				return _Orientation;
			} set {
				Orientation value2 = value;
				if(_Orientation == value2) return;
				_Orientation = value2;
				OnPropertiesChanged();
			}
		}
		/// <summary>
		/// Vertical matches the DefaultValue attribute, so only Horizontal differs from the
		/// default.
		/// </summary>
		Orientation _Orientation = Orientation.Vertical;
		#endregion

		#region IDiagramItem, IDiagramList implementations
		/// <summary>
		/// The setter discards values; rotation stays off as in DiagramStack.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool? CanRotate { 
			 get { return false; }
			set {}
		}
		/// <summary>
		/// The Angle setter ignores writes and always reads 0.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override float Angle { 
			 get { return 0; }
			set {}
		}
		internal override System.Collections.Generic.IEnumerable<string> GetHiddenProperties() {
			return base.GetHiddenProperties().Concat(new string[] { "CanRotate", "Angle" });
		}
		#endregion IDiagramItem impelementations
	}
}
