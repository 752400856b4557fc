/*
 * Carries the item, point, bounds and angle for a custom hit test. Result starts as null, and a
 * handler may set it to true or false.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraDiagram {
	public class CustomHitTestEventArgs : EventArgs{
		public DiagramItem Item { get; private set; }
		public PointF Point { get; private set; }
		public RectangleF Bounds { get; private set; }
		public float Angle { get; private set; }
		public bool? Result { get; set; }
		public CustomHitTestEventArgs(DiagramItem item, PointF point, RectangleF bounds, float angle) {
			Item = item;
			Point = point;
			Bounds = bounds;
			Angle = angle;
			Result = null;
		}
	}
}
