/*
 * Public base for diagram containers. It exposes the inherited item collection as Items and adds
 * two layout settings that raise OnPropertiesChanged only when their value actually changes. It
 * also disables rotation: CanRotate and Angle are pinned to false and zero, and both names are
 * added to the hidden property list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using DevExpress.Utils;
using System.ComponentModel;
using DevExpress.Diagram.Core;
namespace DevExpress.XtraDiagram {
	public abstract class DiagramContainerBase : BaseDiagramContainer {
		bool _IsSnapScope;
		/// <summary>
		/// Containers start with AutoAdjust, which matches the DefaultValue attribute on the
		/// property.
		/// </summary>
		AdjustBoundaryBehavior _AdjustBoundsBehavior = AdjustBoundaryBehavior.AutoAdjust;
		public DiagramContainerBase()
			: this(0, 0, 0, 0) {
		}
		public DiagramContainerBase(System.Drawing.RectangleF bounds)
			: this(bounds.X, bounds.Y, bounds.Width, bounds.Height) {
		}
		public DiagramContainerBase(float x, float y, float width, float height)
			: base(x, y, width, height) {
		}
		public DiagramItemCollection Items { get { return InternalItems; } }
		[DevExpress.Diagram.Core.DiagramCategory(DevExpress.Diagram.Core.DiagramCategory.Layout)]
		[DefaultValue(typeof(bool), "False")]
		public virtual bool IsSnapScope {
			get { return _IsSnapScope; }
			set {
				if(_IsSnapScope == value) return;
				_IsSnapScope = value;
				OnPropertiesChanged();
			}
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramContainerBaseAdjustBoundsBehavior"), DevExpress.Diagram.Core.DiagramCategory(DevExpress.Diagram.Core.DiagramCategory.Layout)]
		[DefaultValue(typeof(AdjustBoundaryBehavior), "AutoAdjust")]
		public virtual AdjustBoundaryBehavior AdjustBoundsBehavior {
			get { return _AdjustBoundsBehavior; }
			set {
				if(_AdjustBoundsBehavior == value) return;
				_AdjustBoundsBehavior = value;
				OnPropertiesChanged();
			}
		}
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override bool? CanRotate { get { return false; } set { } }
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never)]
		public override float Angle { get { return 0f; } set { } }
		/// <summary>
		/// Appends both names to the base list, so they are reported as hidden alongside whatever
		/// the base already hides.
		/// </summary>
		internal override IEnumerable<string> GetHiddenProperties() {
			return base.GetHiddenProperties()
				.Concat(new[] { "CanRotate", "Angle" });
		}
	}
}
