/*
 * Holds a container's child items. Every constructor chains to the four-float one, which creates
 * the collection once, and NestedItems returns that same collection.
 */
using System.Collections.Generic;
namespace DevExpress.XtraDiagram {
	public abstract class BaseDiagramContainer : DiagramItem {
		public BaseDiagramContainer()
			: this(0, 0, 0, 0) {
		}
		public BaseDiagramContainer(System.Drawing.RectangleF bounds)
			: this(bounds.X, bounds.Y, bounds.Width, bounds.Height) {
		}
		public BaseDiagramContainer(float x, float y, float width, float height)
			: base(x, y, width, height) {
			this.InternalItems = CreateDiagramItemCollection();
		}
		protected DiagramItemCollection InternalItems { get; private set; }
		/// <summary>
		/// Sealed so that derived containers cannot substitute a different list.
		/// </summary>
		protected internal sealed override IList<DiagramItem> NestedItems { get { return InternalItems; } }
	}
}
