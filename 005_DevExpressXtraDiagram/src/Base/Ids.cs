/*
 * Returns increasing ids from a counter kept per thread, starting at 1.
 */
using System;

namespace DevExpress.XtraDiagram.Base {
	public class Ids {
		[ThreadStatic]
		static int id = 0;
		public static readonly int InvalidId = -1;
		public static int GetId() {
			return ++ id;
		}
	}
}
