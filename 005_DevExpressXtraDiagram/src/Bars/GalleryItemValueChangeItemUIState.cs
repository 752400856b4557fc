/*
 * The UI state for a diagram gallery bar item. It exposes the item's current gallery entry,
 * returning null for reads and ignoring writes when no bar item is held.
 */
namespace DevExpress.XtraDiagram.Bars {
	using DevExpress.Utils.Commands;
	using DevExpress.XtraBars;
	using DevExpress.XtraBars.Commands.Internal;
	using DevExpress.XtraBars.Ribbon;
	public class GalleryItemValueChangeItemUIState<TValue> : BarButtonItemUIState {
		readonly DiagramCommandGalleryBarItem<TValue> barItemCore;
		public GalleryItemValueChangeItemUIState(DiagramCommandGalleryBarItem<TValue> barItem) : base(barItem) {
			this.barItemCore = barItem;
		}
		public DiagramCommandGalleryBarItem<TValue> BarItem { get { return barItemCore; } }
		public DiagramGalleryItem<TValue> CurrentItem {
			get {
				if(barItemCore == null)
					return null;
				return barItemCore.CurrentItem;
			}
			set {
				if(barItemCore != null)
					barItemCore.CurrentItem = value;
			}
		}
	}
}
