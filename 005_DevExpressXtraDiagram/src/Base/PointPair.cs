/*
 * Gives the two integer points of a pair the names Start and End.
 */
using System.Drawing;
namespace DevExpress.XtraDiagram.Base {
	public class PointPair : Pair<Point, Point> {
		public PointPair(Point first, Point second) : base(first, second) { }
		public Point Start { get { return First; } }
		public Point End { get { return Second; } }
	}
}
