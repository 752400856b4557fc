/*
 * Draws a see-through preview of a diagram item while it is being dragged, with a dashed border
 * around it. Draw turns the display bounds into a whole-pixel rectangle. It renders the item into
 * an off-screen bitmap through DiagramControlPainter.DrawDetachedItem, using a matrix that maps
 * the item's own coordinates into that bitmap. It then paints the bitmap onto the control and
 * draws the border last, so the border sits on top. itemInfoCache carries per-item drawing info
 * from one Draw to the next. It is disposed and emptied when the item's size changes and when the
 * adorner is destroyed.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.Extensions;
using DevExpress.XtraDiagram.Paint;
using DevExpress.XtraDiagram.Utils;
using DevExpress.XtraDiagram.ViewInfo;

namespace DevExpress.XtraDiagram.Adorners {
    public class DiagramItemDragPreviewAdorner : DiagramItemAdornerBase {
        /// <summary>
        /// Passed to DrawDetachedItem on every draw so item info can be reused between frames; only
        /// a size change or Destroy empties it.
        /// </summary>
        Dictionary<DiagramItem, DiagramItemInfo> itemInfoCache = new Dictionary<DiagramItem, DiagramItemInfo>();
        public DiagramItemDragPreviewAdorner(IDiagramItem item, IAdornerController controller) : base(item, controller) { }
        public override void Draw(GraphicsCache cache, DiagramControlViewInfo viewInfo) {
            RectangleF displayBounds = DisplayBounds;
            // A Bitmap cannot have zero width or height, so either one ends drawing before any
            // bitmap is built.
            Rectangle imageBounds = displayBounds.EnlargeToRectangle();
            if (imageBounds.Width <= 0 || imageBounds.Height <= 0)
                return;
            DrawShapePreview(cache, viewInfo, imageBounds);
            // The border is built from the unrounded display bounds, so it is centred on the exact
            // bounds rather than on the enlarged image rectangle.
            RectangleF borderBounds = GetBorderBounds(displayBounds);
            DrawDragBorder(cache.Graphics, viewInfo, borderBounds);
        }
        /// <summary>
        /// Takes the bounding box of the item's rotated diagram bounds and converts it to
        /// diagram-area coordinates. It keeps only that size and centres it on imageBounds.
        /// Example: imageBounds (0,0,100,50) has centre (50,25); a bounding size of 80x60 gives the
        /// rectangle (10,-5,80,60).
        /// </summary>
        RectangleF GetBorderBounds(RectangleF imageBounds) {
            return LogicalRectToDiagramAreaRect(((IDiagramItem)Item).RotatedDiagramBounds().BoundedRect().ToPlatformRect()).Size.CreateRect(imageBounds.GetCenter());
        }
        void DrawDragBorder(Graphics graphics, DiagramControlViewInfo viewInfo, RectangleF displayBounds) {
            using (Pen pen = GetBorderPen(viewInfo)) {
                graphics.DrawRectangle(pen, displayBounds.X, displayBounds.Y, displayBounds.Width, displayBounds.Height);
            }
        }
        /// <summary>
        /// Returns a new Pen that the caller must dispose, as DrawDragBorder does. The 3,3 pattern
        /// draws dashes and gaps three pen widths long.
        /// </summary>
        static Pen GetBorderPen(DiagramControlViewInfo viewInfo) {
            return new Pen(viewInfo.DefaultAppearances.GetItemDragPreviewBorderColor()) { DashPattern = new float[] { 3, 3 } };
        }
        void DrawShapePreview(GraphicsCache cache, DiagramControlViewInfo viewInfo, Rectangle displayBounds) {
            // The matrix and the bitmap are both disposed when this method ends. Any exception
            // thrown while building or painting the bitmap is caught here, so Draw still goes on
            // to draw the border.
            using (Matrix itemsMatrix = GetDragPreviewTransform(viewInfo.ZoomFactor, displayBounds.Size)) {
                try {
                    using (Bitmap itemsImage = new Bitmap(displayBounds.Size.Width, displayBounds.Size.Height)) {
                        itemsImage.DrawUsingGraphics(graphicsCache =>
                        DiagramControlPainter.DrawDetachedItem(graphicsCache, Item, itemsMatrix, viewInfo, x => x.CreateDragPreviewDecorator(), itemInfoCache, DiagramDrawingContext.DragPreview));
                        // The third argument, 0.5f, is passed along with the bitmap and the
                        // integer bounds it was sized to.
                        cache.Graphics.DrawImage(itemsImage, displayBounds, 0.5f);
                    }
                } catch { } 
            }
        }
        protected override void OnLogicalBoundsChanged(Rect oldBounds) {
            base.OnLogicalBoundsChanged(oldBounds);
            // Only a size change drops the cached item info; a move that keeps the same size
            // reuses it.
            if(oldBounds.Size != PlatformBounds.Size) {
                DisposeItemInfoCache();
            }
        }
        /// <summary>
        /// First scales the item's ActualSize to displaySize around the centre, applying
        /// zoomFactor. Translate then prepends a shift by minus the rotated-bounds origin, so
        /// points are shifted before they are scaled. Example: with the rotated rectangle at X=40,
        /// Y=30, the item point (40,30) becomes (0,0) before scaling.
        /// </summary>
        Matrix GetDragPreviewTransform(float zoomFactor, SizeF displaySize) {
            Matrix scaleTransform = MathUtils.CreateScaleAtCenterTransform(Item.ActualSize, displaySize, zoomFactor);
            Rect_Angle rotatedBounds = ((IDiagramItem)Item).RotatedBounds();
            scaleTransform.Translate(-(float)rotatedBounds.Rect.X, -(float)rotatedBounds.Rect.Y);
            return scaleTransform;
        }
        /// <summary>
        /// Releases the cached item infos before the base class tears the adorner down.
        /// </summary>
        protected override void Destroy() {
            if(itemInfoCache != null) {
                DisposeItemInfoCache();
            }
            base.Destroy();
        }
        /// <summary>
        /// Clearing after disposal keeps the next Draw from getting disposed entries back out of
        /// the dictionary.
        /// </summary>
        void DisposeItemInfoCache() {
            DiagramControlPainter.DisposeItemInfoCache(itemInfoCache);
            itemInfoCache.Clear();
        }
    }
}
