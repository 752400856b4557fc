// Stand-in for the rest of the diagram control's assembly (DevExpress.XtraDiagram.Extensions and .Utils: geometry,
// image and ribbon helpers), which no registry serves. Compiled into 005's assembly, since these classes and 005's
// use each other. Plain helpers over System.Drawing, WindowsBase geometry and the ribbon stand-in.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Utils.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands.Design;
using DevExpress.XtraBars.Ribbon;

namespace DevExpress.XtraDiagram.Extensions
{
    public static class SizeExtensions
    {
        /// <summary>A rectangle of the size at a location (its top left corner).</summary>
        public static RectangleF CreateRect(this SizeF size, PointF location = default(PointF)) { return new RectangleF(location, size); }

        /// <summary>A rectangle of the size centred on a point.</summary>
        public static RectangleF CreateRect(this SizeF size, Point center) { return new RectangleF(center.X - size.Width / 2, center.Y - size.Height / 2, size.Width, size.Height); }

        public static System.Windows.Size ScaleSize(this System.Windows.Size size, double factor) { return new System.Windows.Size(size.Width * factor, size.Height * factor); }
        public static Size RoundToSize(this SizeF size) { return Size.Round(size); }
    }

    public static class PointExtensions
    {
        public static PointF OffsetPoint(this PointF point, float dx, float dy) { return new PointF(point.X + dx, point.Y + dy); }
        public static PointF OffsetPoint(this PointF point, PointF offset) { return point.OffsetPoint(offset.X, offset.Y); }
        public static PointF Invert(this PointF point) { return new PointF(-point.X, -point.Y); }
        public static PointF Scale(this PointF point, float factor) { return new PointF(point.X * factor, point.Y * factor); }
        public static PointF GetBottomRightPt(this RectangleF rect) { return new PointF(rect.Right, rect.Bottom); }

        /// <summary>The vector from a point to another, as a point.</summary>
        public static System.Windows.Point GetOffset(this System.Windows.Point from, System.Windows.Point to) { return new System.Windows.Point(to.X - from.X, to.Y - from.Y); }
    }

    public static class ThicknessExtensions
    {
        public static ThicknessInfo Scale(this ThicknessInfo thickness, float factor) { return DevExpress.Diagram.Core.Native.MathHelper.Scale(thickness, factor); }
        public static ThicknessInfo Invert(this ThicknessInfo thickness) { return new ThicknessInfo(-thickness.Left, -thickness.Top, -thickness.Right, -thickness.Bottom); }
        public static System.Windows.Rect InflateRect(this System.Windows.Rect rect, ThicknessInfo thickness) { return DevExpress.Diagram.Core.Native.MathHelper.InflateRect(rect, thickness); }

        public static Rectangle InflateRect(this Rectangle rect, Padding padding)
        {
            return Rectangle.FromLTRB(rect.Left - padding.Left, rect.Top - padding.Top, rect.Right + padding.Right, rect.Bottom + padding.Bottom);
        }
    }

    public static class ImageExtensions
    {
        /// <summary>Draws on an image through a graphics cache.</summary>
        public static void DrawUsingGraphics(this Image image, Action<GraphicsCache> draw)
        {
            using (Graphics graphics = Graphics.FromImage(image))
            using (GraphicsCache cache = new GraphicsCache(graphics))
                draw(cache);
        }

        /// <summary>Draws an image into bounds with an opacity from 0 to 1.</summary>
        public static void DrawImage(this Graphics graphics, Image image, Rectangle bounds, float opacity)
        {
            using (ImageAttributes attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(new ColorMatrix { Matrix33 = opacity });
                graphics.DrawImage(image, bounds, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
            }
        }
    }
}

namespace DevExpress.XtraDiagram.Utils
{
    /// <summary>Finds, hides and moves the groups and items of a ribbon by name.</summary>
    public static class RibbonExtensions
    {
        public static RibbonPageGroup GetGroupByName(this RibbonControl ribbon, string name)
        {
            return ribbon.AllPages.SelectMany(p => p.Groups).FirstOrDefault(g => g.Name == name);
        }

        /// <summary>Hides the pages, groups and items of the given names.</summary>
        public static void Filter(this RibbonControl ribbon, string[] names)
        {
            foreach (RibbonPage page in ribbon.AllPages)
            {
                page.Visible &= !names.Contains(page.Name);
                foreach (RibbonPageGroup group in page.Groups)
                {
                    group.Visible &= !names.Contains(group.Name);
                    foreach (BarItemLink link in group.ItemLinks.Where(l => names.Contains(l.Item.Name)).ToList())
                        group.ItemLinks.Remove(link);
                }
            }
            ribbon.UpdateLayout();
        }

        /// <summary>Moves a group onto the page of another name, at its end or start.</summary>
        public static void MoveGroup(this RibbonControl ribbon, string groupName, string pageName, bool toEnd)
        {
            RibbonPageGroup group = ribbon.GetGroupByName(groupName);
            RibbonPage page = ribbon.AllPages.FirstOrDefault(p => p.Name == pageName);
            if (group == null || page == null)
                return;
            group.Page.Groups.Remove(group);
            page.Groups.Insert(toEnd ? page.Groups.Count : 0, group);
            ribbon.UpdateLayout();
        }

        /// <summary>Adds a link of an item into a group (after its last link), and hands it to linkAdded.</summary>
        public static void AddItemLinkToGroup(this RibbonControl ribbon, string itemName, string groupName, BarInsertMode insertMode, Action<BarItemLink> linkAdded)
        {
            BarItem item = ribbon.Items.FirstOrDefault(i => i.Name == itemName);
            RibbonPageGroup group = ribbon.GetGroupByName(groupName);
            if (item == null || group == null)
                return;
            linkAdded(insertMode == BarInsertMode.Insert ? group.ItemLinks.Insert(0, item) : group.ItemLinks.Add(item));
            ribbon.UpdateLayout();
        }
    }
}
