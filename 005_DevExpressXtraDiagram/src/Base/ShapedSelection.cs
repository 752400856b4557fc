/*
 * Keeps the array of display rectangles it is given and, through ForEachPoint, runs a callback on
 * each one in array order.
 */
using System;
using System.Drawing;
namespace DevExpress.XtraDiagram.Base {
	public class ShapedSelection {
		readonly RectangleF[] displayRects;
		public ShapedSelection(RectangleF[] displayRects) {
			this.displayRects = displayRects;
		}
		public void ForEachPoint(Action<RectangleF> displayRectAction) {
			foreach (RectangleF rect in displayRects)
				displayRectAction(rect);
		}
	}
}
