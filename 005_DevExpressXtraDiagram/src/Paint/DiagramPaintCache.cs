/*
 * Keeps a single bitmap of the skin background so it is not repainted on every pass.
 * GetBackgroundImage rebuilds the bitmap only when there is none or the size differs, and destroys
 * the old one first. Destroy disposes the bitmap and clears the reference.
 */
using System;
using System.Linq;
using DevExpress.Skins;
using DevExpress.XtraDiagram.Extensions;
using System.Drawing;
using DevExpress.Utils.Drawing;
using Platform = System.Drawing;
using DevExpress.Internal;

namespace DevExpress.XtraDiagram.Paint {
    public class DiagramPaintCache {
        System.Drawing.Image backgroundImg;
        public DiagramPaintCache() {
            this.backgroundImg = null;
        }
        public System.Drawing.Image GetBackgroundImage(System.Drawing.Rectangle bounds, SkinElementInfo elementInfo) {
            if(backgroundImg == null || backgroundImg.Size != bounds.Size) {
                // The element is painted in bitmap coordinates, so the origin is reset to zero.
                // The bitmap is at least 8 pixels on each side. The caller's element info has its
                // image index and bounds overwritten.
                bounds.X = bounds.Y = 0;
                DestroyBackgroundImage();
                backgroundImg = new System.Drawing.Bitmap(Math.Max(8, bounds.Width), Math.Max(8, bounds.Height));
                backgroundImg.DrawUsingGraphics(cache =>
                {
                    elementInfo.ImageIndex = 0;
                    elementInfo.Bounds = bounds;
                    DevExpress.Utils.Drawing.ObjectPainter.DrawObject(cache, SkinElementPainter.Default, elementInfo);
                });
            }
            return backgroundImg;
        }
        protected void DestroyBackgroundImage() {
            backgroundImg.Do(image => image.Dispose());
        }
        public virtual void Destroy() {
            DestroyBackgroundImage();
            backgroundImg = null;
        }
    }
}
