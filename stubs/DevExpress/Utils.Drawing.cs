// Stand-in for DevExpress.Utils.Drawing (not served by any registry): the graphics cache that hands out brushes
// and pens and saves clips, and the painter/info-args pair the diagram piece's painters (005) derive from.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils.Drawing
{
    /// <summary>Saves and restores the clip of a Graphics.</summary>
    public class GraphicsClip
    {
        readonly Graphics graphics;

        public GraphicsClip(Graphics graphics)
        {
            this.graphics = graphics;
        }

        public Region SaveClip() { return graphics.Clip; }
        public void SetClip(Rectangle clipRect) { graphics.SetClip(clipRect, CombineMode.Intersect); }
        public void SetClip(Region region) { graphics.SetClip(region, CombineMode.Intersect); }

        public void RestoreClipRelease(Region saved)
        {
            graphics.Clip = saved;
            saved.Dispose();
        }
    }

    /// <summary>A Graphics with cached solid brushes and pens, disposed with the cache.</summary>
    public class GraphicsCache : IDisposable
    {
        readonly Dictionary<Color, SolidBrush> brushes = new Dictionary<Color, SolidBrush>();
        readonly Dictionary<KeyValuePair<Color, int>, Pen> pens = new Dictionary<KeyValuePair<Color, int>, Pen>();

        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
            ClipInfo = new GraphicsClip(graphics);
        }

        public Graphics Graphics { get; private set; }
        public GraphicsClip ClipInfo { get; private set; }

        public Brush GetSolidBrush(Color color)
        {
            SolidBrush brush;
            if (!brushes.TryGetValue(color, out brush))
                brushes[color] = brush = new SolidBrush(color);
            return brush;
        }

        public Pen GetPen(Color color) { return GetPen(color, 1); }

        public Pen GetPen(Color color, int width)
        {
            Pen pen;
            KeyValuePair<Color, int> key = new KeyValuePair<Color, int>(color, width);
            if (!pens.TryGetValue(key, out pen))
                pens[key] = pen = new Pen(color, width);
            return pen;
        }

        public void FillRectangle(Brush brush, Rectangle rect) { Graphics.FillRectangle(brush, rect); }
        public void FillRectangle(Brush brush, RectangleF rect) { Graphics.FillRectangle(brush, rect); }
        public void FillRectangle(Color color, Rectangle rect) { Graphics.FillRectangle(GetSolidBrush(color), rect); }
        public void FillRectangle(Color color, RectangleF rect) { Graphics.FillRectangle(GetSolidBrush(color), rect); }
        public void DrawRectangle(Pen pen, Rectangle rect) { Graphics.DrawRectangle(pen, rect); }

        public void Dispose()
        {
            foreach (SolidBrush brush in brushes.Values) brush.Dispose();
            foreach (Pen pen in pens.Values) pen.Dispose();
            brushes.Clear();
            pens.Clear();
        }
    }

    /// <summary>What a painter draws: bounds on a graphics cache.</summary>
    public partial class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }

        public ObjectInfoArgs(GraphicsCache cache, Rectangle bounds)
        {
            Cache = cache;
            Bounds = bounds;
        }

        public GraphicsCache Cache { get; set; }
        public Graphics Graphics { get { return Cache != null ? Cache.Graphics : null; } }
        public Rectangle Bounds { get; set; }
    }

    public class ObjectPainter
    {
        public virtual void DrawObject(ObjectInfoArgs e) { }

        /// <summary>Draws info with painter on cache, handing the cache to the info for the call.</summary>
        public static void DrawObject(GraphicsCache cache, ObjectPainter painter, ObjectInfoArgs info)
        {
            GraphicsCache saved = info.Cache;
            info.Cache = cache;
            try { painter.DrawObject(info); }
            finally { info.Cache = saved; }
        }
    }
}
