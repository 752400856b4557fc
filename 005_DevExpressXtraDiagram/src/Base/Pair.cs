/*
 * Immutable holder for two values of possibly different types, both fixed at construction.
 */
namespace DevExpress.XtraDiagram.Base {
	public class Pair<TFirst, TSecond> {
		readonly TFirst first;
		readonly TSecond second;
		public Pair(TFirst first, TSecond second) {
			this.first = first;
			this.second = second;
		}
		public TFirst First { get { return first; } }
		public TSecond Second { get { return second; } }
	}
}
