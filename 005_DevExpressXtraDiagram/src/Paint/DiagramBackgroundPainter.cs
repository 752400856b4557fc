/*
 * Paints the diagram background: the base painter runs first, then the bounds are filled with the
 * printing skin's background-preview element, then the corner rectangle is filled. When the skin
 * element has an image, the shared paint cache renders it once into a bitmap and reuses that
 * bitmap while the bounds size stays the same.
 */
using DevExpress.Skins;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Extensions;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraDiagram.Paint {
    public class DiagramBackgroundPainter : ObjectPainter {
        public override void DrawObject(ObjectInfoArgs e) {
            var args = (DiagramBackgroundObjectInfoArgs)e;
            base.DrawObject(e);
            DrawBackground(args);
        }
        protected virtual void DrawBackground(DiagramBackgroundObjectInfoArgs args) {
            DrawBackgroundCore(args);
            DrawCorner(args);
        }
        internal virtual void DrawBackgroundCore(DiagramBackgroundObjectInfoArgs args) {
            var elementInfo = GetBackgroundElementInfo(args);
            // An image-based element is copied from the cached bitmap at the bounds' location
            // without scaling. Otherwise the skin element is painted directly into the bounds.
            if(elementInfo.Element.Image != null) {
                args.Graphics.DrawImageUnscaled(args.PaintCache.GetBackgroundImage(args.Bounds, elementInfo), args.Bounds.Location);
            } else
                DrawObject(args.Cache, SkinElementPainter.Default, GetBackgroundElementInfo(args));
        }
        void DrawCorner(DiagramBackgroundObjectInfoArgs args) {
            if(args.CornerBounds != System.Drawing.Rectangle.Empty) {
                args.Cache.FillRectangle(LookAndFeelHelper.GetSystemColor(args.LookAndFeel, args.ControlBackColor), args.CornerBounds);
            }
        }
        protected virtual SkinElementInfo GetBackgroundElementInfo(DiagramBackgroundObjectInfoArgs args) {
            SkinElement element = PrintingSkins.GetSkin(args.LookAndFeel)[PrintingSkins.SkinBackgroundPreview];
            return new SkinElementInfo(element, args.Bounds);
        }
    }
}
