/*
 * A gallery item that carries a typed value, with implicit conversions both to and from that
 * value.
 */
namespace DevExpress.XtraDiagram.Bars {
	using DevExpress.XtraBars.Ribbon;
	public class DiagramGalleryItem<TValue> : GalleryItem {
		public DiagramGalleryItem(TValue value) {
			Value = value;
			ItemValue = value;
		}
		public TValue ItemValue { get; set; }
		/// <summary>
		/// Clones are built from ItemValue, so copies keep the typed value.
		/// </summary>
		protected override GalleryItem CreateItem() {
			return new DiagramGalleryItem<TValue>(ItemValue);
		}
		public static implicit operator DiagramGalleryItem<TValue>(TValue value) {
			return new DiagramGalleryItem<TValue>(value);
		}
		public static implicit operator TValue(DiagramGalleryItem<TValue> galleryItem) {
			return galleryItem.ItemValue;
		}
	}
}
