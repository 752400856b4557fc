/*
 * Caches Font objects by family and size so that equal requests share one instance. Destroy
 * disposes every cached font and drops the cache.
 */
namespace DevExpress.XtraDiagram.Native {
	using System.Collections.Generic;
	using System.Drawing;
	using DevExpress.Internal;
	public class DiagramThemeFonts {
		Dictionary<DiagramThemeFontKey, Font> fonts;
		public DiagramThemeFonts() {
			fonts = new Dictionary<DiagramThemeFontKey, Font>();
		}
		public Font GetFont(string family, float size) {
			DiagramThemeFontKey key = new DiagramThemeFontKey(family, size);
			// The factory runs only for a key not yet cached. Later calls with the same family and
			// size return the same Font.
			return fonts.GetOrAdd(key, () => CreateFont(family, size));
		}
		protected Font CreateFont(string family, float size) {
			return new Font(family, size);
		}
		public virtual void Destroy() {
			if (fonts != null) {
				// Callers that still hold these fonts get disposed objects after this call.
				fonts.Values.ForEach((font) => { 
					font.Dispose(); 
				});
				fonts.Clear();
			}
			fonts = null;
		}
	}
	/// <summary>
	/// A dictionary key comparing the family string and the float size exactly, so sizes 10 and
	/// 10.0001 are separate entries.
	/// </summary>
	public struct DiagramThemeFontKey {
		readonly string family;
		readonly float size;
		public DiagramThemeFontKey(string family, float size) {
			this.family = family;
			this.size = size;
		}
		public float Size { get { return size; } }
		public string Family { get { return family; } }
		public override bool Equals(object obj) {
			DiagramThemeFontKey other = (DiagramThemeFontKey)obj;
			return Size == other.Size && Family == other.Family;
		}
		public override int GetHashCode() {
			return Size.GetHashCode() ^ Family.GetHashCode();
		}
		public override string ToString() {
			return string.Format("{0}: {1}", Family, Size.ToString());
		}
	}
}
