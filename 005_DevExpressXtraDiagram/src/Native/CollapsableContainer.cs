/*
 * A container item with a header band that can hide its nested items. A top padding of 20 reserves
 * the band, and CreateView draws Content in a rectangle spanning the band. While IsCollapsed is
 * true, VisibleItems yields nothing instead of NestedItems. Rotation is turned off by fixed
 * overrides, and both rotation properties are hidden from designers and serialization.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram.Base;
using System.ComponentModel;
using DevExpress.XtraDiagram.ViewInfo;
namespace DevExpress.XtraDiagram.Native {
	public class CollapsableContainer : DiagramDecoratorBase, ICollapsableContainer {
		#region Properties
		/// <summary>
		/// Only the top edge is padded. Its 20 units become the header height in CreateView.
		/// </summary>
		static readonly System.Windows.Forms.Padding DefaultPadding = new System.Windows.Forms.Padding(0, 20, 0, 0);
		bool _IsCollapsed;
		string _Content;
		#endregion
		public CollapsableContainer() {
			Appearance.BackColor = Color.Gray;
			Appearance.ForeColor = Color.White;
			Padding = DefaultPadding;
		}
		/// <summary>
		/// Sealed, so subclasses customize the controller through
		/// CreateCollapsableContainerController, which always yields a
		/// CollapsableContainerController.
		/// </summary>
		protected sealed override DiagramItemController CreateItemController() {
			return CreateCollapsableContainerController();
		}
		protected virtual CollapsableContainerController CreateCollapsableContainerController() {
			return new CollapsableContainerController(this);
		}
		internal override IEnumerable<DiagramItem> VisibleItems {
			get {
				return IsCollapsed ? Enumerable.Empty<DiagramItem>() : NestedItems;
			}
		}
		protected override Base.IDiagramItemView CreateView(DiagramControlViewInfo viewInfo, DiagramAppearanceObject appearance) {
			// The header starts at Padding.Left and is as tall as Padding.Top. For example, a
			// width of 200 with the default padding gives (0, 0, 200, 20), and a padding of (10,
			// 20, 5, 0) gives (10, 0, 185, 20).
			return new CollapsableContainerView(appearance, Content, new RectangleF(Padding.Left, 0, Size.Width - Padding.Left - Padding.Right, Padding.Top));
		}
		protected override Base.IDiagramItemDecorator CreateDecorator() {
			return new CollapsableContainerDecorator();
		}
		protected override bool ShouldSerializePadding() {
			// Padding is compared by value, so any padding other than (0, 20, 0, 0) is written
			// out.
			return Padding != DefaultPadding;
		}
		protected override void ResetPadding() {
			Padding = DefaultPadding;
		}
		[DiagramCategoryAttribute(DiagramCategory.Layout)]
		[DefaultValue(false)]
		public virtual bool IsCollapsed {
			get { return _IsCollapsed; }
			set {
				if(_IsCollapsed == value)
					return;
				_IsCollapsed = value;
				OnPropertiesChanged();
			}
		}
		[DiagramCategoryAttribute(DiagramCategory.Content)]
		[DefaultValue(null)]
		public virtual string Content {
			get { return _Content; }
			set {
				if(_Content == value)
					return;
				_Content = value;
				OnPropertiesChanged();
			}
		}
		#region Rotation
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override bool? CanRotate {
			get { return false; }
			set { }
		}
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override float Angle {
			// The angle is fixed at 0, and assigned values are ignored.
			get { return 0; }
			set { }
		}
		#endregion Rotation
		/// <summary>
		/// Appends the two rotation names to the base list, so they are hidden along with whatever
		/// the base already hides.
		/// </summary>
		internal override IEnumerable<string> GetHiddenProperties() {
			return base.GetHiddenProperties().Concat(new[] { "CanRotate", "Angle" });
		}
	}
}
