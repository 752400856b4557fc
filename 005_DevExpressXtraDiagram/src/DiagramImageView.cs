/*
 * Renders one image item from values captured at construction: a background rectangle and border,
 * then, clipped to the item bounds, the placeholder geometry, the image and the text. For each
 * draw, the item's image transform is combined with the current Graphics transform. The view
 * disposes the paths and the matrix it holds. Hit testing uses the same untransformed bounds.
 */
namespace DevExpress.XtraDiagram {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using DevExpress.Diagram.Core;
    using DevExpress.Internal;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraDiagram.Base;
    using DevExpress.XtraDiagram.Extensions;

    public class DiagramImageView : IDiagramItemView {
        /// <summary>
        /// Half a unit added on each side of the bounds, used for both the background fill and the
        /// border path.
        /// </summary>
        const float RenderOffset = 0.5f;

        public DiagramImageView(DiagramAppearanceObject appearance, Image image, RectangleF imageBounds, SizeF size, string content,
            Matrix imageTransform, IEnumerable<DiagramGraphicsPath> placeholder) {
            this.image = image;
            // The bounds start at the origin, so drawing and hit testing both work in item-local
            // coordinates.
            this.bounds = new RectangleF(PointF.Empty, size);
            this.imageBounds = imageBounds;
            this.imageTransform = imageTransform;
            this.textPath = appearance.CreateTextPath(content, bounds.Location, bounds.Size);
            this.borderPath = new GraphicsPath().Do(x => x.AddRectangle(bounds.InflateRect(RenderOffset)));
            this.placeholder = placeholder;
        }

        readonly Image image;
        readonly GraphicsPath borderPath;
        readonly GraphicsPath textPath;
        readonly RectangleF imageBounds;
        readonly RectangleF bounds;
        readonly Matrix imageTransform;
        readonly IEnumerable<DiagramGraphicsPath> placeholder;

        void IDiagramItemView.Draw(GraphicsCache cache, DiagramItemDrawArgs args) {
            using(var drawingMatrix = imageTransform.Clone()) {
                // With Append, points are mapped by the image transform first and by the current
                // Graphics transform second.
                drawingMatrix.Multiply(cache.Graphics.Transform, MatrixOrder.Append);
                if(args.DrawBackground) {
                    cache.FillRectangle(args.InteriorBrush, bounds.InflateRect(RenderOffset));
                    cache.Graphics.DrawPath(args.BorderPen, borderPath);
                }
                // Without content, only the background and border are drawn.
                if(!args.DrawContent)
                    return;
                // The clip is the existing Graphics clip narrowed to the item bounds; it is
                // disposed after drawing.
                using(var clip = GetImageClip(cache, bounds))
                    cache.DrawClippedContent(clip, () => {
                        DrawPlaceholder(cache, args, drawingMatrix);
                        DrawImage(cache, args, drawingMatrix);
                        cache.DrawTextPath(textPath, args);
                    });
            }
        }
        Region GetImageClip(GraphicsCache cache, RectangleF clipRect) {
            return cache.Graphics.Clip.Do(x => x.Intersect(clipRect));
        }
        void DrawImage(GraphicsCache cache, DiagramItemDrawArgs args, Matrix imageTransform) {
            if(image == null) return;
            // The parameter imageTransform (the combined matrix) shadows the field; this culling
            // test uses the field, this.imageTransform, and draws nothing if the transformed image
            // box misses the clip bounds.
            RectangleF transformedImageBounds;
            using(var imagePath = new GraphicsPath()) {
                imagePath.AddRectangle(imageBounds);
                transformedImageBounds = imagePath.GetBounds(this.imageTransform);
            }
            if(!cache.Graphics.ClipBounds.IntersectsWith(transformedImageBounds)) return;
            cache.DrawTransformedContent(imageTransform, () => {
                var oldInterpolationModel = cache.Graphics.InterpolationMode;
                try {
                    // High-quality interpolation is set only around this one draw and then
                    // restored.
                    cache.Graphics.InterpolationMode = InterpolationMode.High;
                    cache.Graphics.DrawImage(image, imageBounds);
                } finally {
                    cache.Graphics.InterpolationMode = oldInterpolationModel;
                }
            });            
        }

        void DrawPlaceholder(GraphicsCache cache, DiagramItemDrawArgs args, Matrix drawingMatrix) {
            cache.DrawTransformedContent(drawingMatrix, () => {
                placeholder.ForEach(x => x.Draw(cache, args));
            });
        }
 
        /// <summary>
        /// Disposes the paths and the matrix held by this view; the image is not disposed here,
        /// because DiagramImage disposes imageCore itself.
        /// </summary>
        void IDisposable.Dispose() {
            borderPath.Do(x => x.Dispose());
            textPath.Do(x => x.Dispose());
            placeholder.Do(x => x.ForEach(path => path.Dispose()));
            imageTransform.Dispose();
        }
        bool IDiagramItemView.HitTest(PointF pt) {
            return bounds.Contains(pt);
        }
    }
}
