/*
 * Point pair with absolute horizontal and vertical extents, plus helpers that resize one extent
 * symmetrically around its centre.
 */
using System;
using System.Drawing;
namespace DevExpress.XtraDiagram.Base {
	public class PointFPair : Pair<PointF, PointF> {
		public PointFPair(PointF first, PointF second) : base(first, second) { }
		public float Horizontal { get { return Math.Abs(End.X - Start.X); } }
		public float Vertical { get { return Math.Abs(End.Y - Start.Y); } }
		public PointF Start { get { return First; } }
		public PointF End { get { return Second; } }
		/// <summary>
		/// Both ends move by half the difference, so X values 0 and 10 with a length of 6 become 2
		/// and 8; this assumes Start.X ≤ End.X.
		/// </summary>
		public PointFPair SetHorz(float lenghtValue) {
			float deltaX = Horizontal - lenghtValue;
			return new PointFPair(new PointF(Start.X + deltaX / 2f, Start.Y), new PointF(End.X - deltaX / 2, End.Y));
		}
		public PointFPair SetVert(float lenghtValue) {
			float deltaY = Vertical - lenghtValue;
			return new PointFPair(new PointF(Start.X, Start.Y + deltaY / 2f), new PointF(End.X, End.Y - deltaY / 2));
		}
	}
}
