/*
 * Draws the shadow that ShadowRect casts on a diagram ruler as three dashed lines in ShadowColor:
 * one at the near edge, one at the far edge and one at the centre, measured along the ruler's
 * orientation. Each Draw builds a fresh info args object and fills it from the view info and its
 * default appearances. One pen draws all three lines and is disposed afterwards.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.Extensions;
using DevExpress.XtraDiagram.Paint;
using DevExpress.XtraDiagram.ViewInfo;

namespace DevExpress.XtraDiagram.Adorners {
    public class DiagramRulerShadowAdorner : DiagramRulerAdornerBase {
        /// <summary>
        /// Sets which axis GetLine measures along; Rotate gives the cross axis that each line
        /// spans.
        /// </summary>
        protected readonly Orientation orientation;
        public DiagramRulerShadowAdorner(Orientation orientation, IAdornerController controller) : base(controller) {
            this.orientation = orientation;
        }
        public override void Draw(GraphicsCache cache, DiagramControlViewInfo ViewInfo) {
            var e = new DiagramRulerShadowAdornerObjectInfoArgs(orientation);
            e.Cache = cache;
            e.Initialize(ViewInfo, ViewInfo.DefaultAppearances, this);
            using (var shadowPen = GetShadowPen(e)) {
                DrawLineCore(shadowPen, e, GetLine(orientation, e.ShadowRect, Alignment.Near));
                DrawLineCore(shadowPen, e, GetLine(orientation, e.ShadowRect, Alignment.Far));
                DrawLineCore(shadowPen, e, GetLine(orientation, e.ShadowRect, Alignment.Center));
            }
        }
        /// <summary>
        /// side is the rectangle's coordinate along the orientation at the given alignment. The
        /// rotated orientation supplies the near and far sides across it, so each line crosses the
        /// whole rectangle. Example: side 50 with cross sides 0 and 20 gives a line from
        /// MakePoint(50,0) to MakePoint(50,20).
        /// </summary>
        static PointFPair GetLine(Orientation orientation, RectangleF rect, Alignment alignment) {
            float side = orientation.GetSide(rect, alignment);
            return new PointFPair(orientation.MakePoint(side, orientation.Rotate().GetSide(rect, Alignment.Near)), 
                orientation.MakePoint(side, orientation.Rotate().GetSide(rect, Alignment.Far)));
        }
        static void DrawLineCore(Pen shadowPen, DiagramRulerShadowAdornerObjectInfoArgs e, PointFPair line) {
            e.Graphics.DrawLine(shadowPen, line.Start, line.End);
        }
        /// <summary>
        /// Returns a new Pen that the caller disposes; the 2,2 pattern gives short dashes.
        /// </summary>
        static Pen GetShadowPen(DiagramRulerShadowAdornerObjectInfoArgs e) {
            return new Pen(e.ShadowColor) { DashPattern = new float[] { 2, 2 } };
        }
    }
}
