/*
 * Static GDI+ routines that turn diagram font settings, appearance objects and item styles into
 * Font and Pen objects, and draw rounded rectangles, rectangles, an L-shaped line and text; each
 * drawing method that changes SmoothingMode restores it before returning.
 * SelectionToolsModelWrapper keeps a bar item's caption in step with the diagram's selection. It
 * subscribes to the diagram's SelectionChanged at construction, moves its PropertyChanged handler
 * to each new selection model, and turns the named model values into a caption through a
 * converter. Destroy detaches both handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using DevExpress.Diagram.Core.Themes;
using DevExpress.Diagram.Core;
using System.Windows.Forms;

namespace DevExpress.XtraDiagram.Bars {
    internal static class DrawingHelper {
        /// <summary>
        /// Returns the system default font when settings are null. Otherwise it creates a new Font
        /// from the family name, the size narrowed from double to float, and the combined style
        /// flags, allocating a new Font on every call.
        /// </summary>
        public static Font GetTextFont(DiagramFontSettings fontSettings) {
            if(fontSettings == null) return SystemFonts.DefaultFont;
            var textFont = new Font(fontSettings.FontFamily.Name, (float)fontSettings.FontSize, GetFontStyle(fontSettings.FontEffects));
            return textFont;
        }

        /// <summary>
        /// Starts from Regular and ORs in one flag per enabled effect; for example, bold plus
        /// underline gives Bold | Underline. Null effects yield Regular.
        /// </summary>
        static FontStyle GetFontStyle(DiagramFontEffects fontEffects) {
            var textStyle = FontStyle.Regular;
            if(fontEffects == null) return textStyle;
            if(fontEffects.IsFontBold)
                textStyle |= FontStyle.Bold;

            if(fontEffects.IsFontItalic)
                textStyle |= FontStyle.Italic;

            if(fontEffects.IsFontStrikethrough)
                textStyle |= FontStyle.Strikeout;

            if(fontEffects.IsFontUnderline)
                textStyle |= FontStyle.Underline;

            return textStyle;
        }

        /// <summary>
        /// Shrinks bounds on every side by the pen width rounded up before building the path. For
        /// example, a pen of width 1.5 on (0,0,40,20) gives borderSize 2 and bounds (2,2,36,16).
        /// </summary>
        public static void DrawRoundRectangle(Graphics graphics, Rectangle bounds, Pen strokePen, Brush rectangleBrush, int cornerRadius) {
            var previousSmoothingMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var borderSize = Convert.ToInt32(Math.Ceiling(strokePen.Width));
            bounds = Rectangle.Inflate(bounds, -borderSize, -borderSize);
            // Sets the caps on the caller's pen itself, so they remain Round after the method
            // returns.
            strokePen.StartCap = strokePen.EndCap = LineCap.Round;
            var diagramShapePath = new GraphicsPath();
            // Each arc box is cornerRadius wide and tall, so a corner curve spans cornerRadius
            // pixels along each edge. The 90-degree sweeps run top-left, top-right, bottom-right,
            // bottom-left; consecutive arcs are joined by straight lines, and CloseAllFigures
            // closes the left edge.
            diagramShapePath.AddArc(bounds.X, bounds.Y, cornerRadius, cornerRadius, 180, 90);
            diagramShapePath.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y, cornerRadius, cornerRadius, 270, 90);
            diagramShapePath.AddArc(bounds.X + bounds.Width - cornerRadius, bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
            diagramShapePath.AddArc(bounds.X, bounds.Y + bounds.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
            diagramShapePath.CloseAllFigures();

            // Fill comes before stroke so that the border is drawn over the fill.
            graphics.FillPath(rectangleBrush, diagramShapePath);
            graphics.DrawPath(strokePen, diagramShapePath);
            diagramShapePath.Dispose();
            graphics.SmoothingMode = previousSmoothingMode;
        }

        /// <summary>
        /// Fills and strokes the given bounds with antialiasing, then restores the caller's
        /// smoothing mode.
        /// </summary>
        public static void DrawRectangle(Graphics graphics, Rectangle bounds, Pen strokePen, Brush rectangleBrush) {
            var previousSmoothingMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var borderSize = Convert.ToInt32(Math.Ceiling(strokePen.Width));
            var rect = Rectangle.Inflate(bounds, -borderSize, -borderSize);
            graphics.FillRectangle(rectangleBrush, bounds);
            graphics.DrawRectangle(strokePen, bounds);
            graphics.SmoothingMode = previousSmoothingMode;
        }

        public static Pen GetDrawingPen(DiagramAppearanceObject appearance) {
            // The width comes from BorderSize narrowed to float; a dash pattern is applied only
            // when the appearance supplies one.
            var shapePen = new Pen(appearance.BorderColor, (float)appearance.BorderSize);
            UpdateDashArray(shapePen, appearance.BorderDashPattern);
            return shapePen;
        }

        /// <summary>
        /// Leaves the pen solid when the collection is null or empty. Otherwise it copies each
        /// double as a float, so {2, 1} becomes DashPattern {2f, 1f}.
        /// </summary>
        private static void UpdateDashArray(Pen pen, DiagramDoubleCollection dashes) {
            if(dashes != null && dashes.Any()) {
                pen.DashPattern = dashes.Select(value => Convert.ToSingle(value)).ToArray();
            }
        }

        /// <summary>
        /// colorGetter decides how the style's brush becomes a single GDI+ color; thickness and
        /// dashes come from the style's LineSettings.
        /// </summary>
        public static Pen GetDrawingPen(DiagramItemStyle diagramItemStyle, Func<DiagramItemBrush, System.Drawing.Color> colorGetter) {
            var shapePen = new Pen(colorGetter(diagramItemStyle.Brush), (float)diagramItemStyle.LineSettings.StrokeThickness);
            UpdateDashArray(shapePen, diagramItemStyle.LineSettings.StrokeDashArray);
            return shapePen;
        }

        /// <summary>
        /// Draws two joined segments rather than an arrowhead: down the left side, then along the
        /// bottom, each inset by padding. With bounds (0,0,16,16) and padding 4, the path runs from
        /// (4,4) to (4,12) to (12,12).
        /// </summary>
        public static void DrawArrow(Graphics graphics, Rectangle bounds, Pen pen, Padding padding) {
            var previousSmoothingMode = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            var arrowPath = new GraphicsPath();
            arrowPath.AddLine(bounds.Left + padding.Left, bounds.Top + padding.Top, bounds.Left + padding.Left, bounds.Bottom - padding.Bottom);
            arrowPath.AddLine(bounds.Left + padding.Left, bounds.Bottom - padding.Bottom, bounds.Right - padding.Right, bounds.Bottom - padding.Bottom);
            graphics.DrawPath(pen, arrowPath);
            arrowPath.Dispose();
            graphics.SmoothingMode = previousSmoothingMode;
        }

        /// <summary>
        /// A null item gives null. Without a diagram or controller, the item's CustomAppearance is
        /// returned as it stands; otherwise the controller first recomputes the item's custom
        /// style, so the returned appearance reflects it.
        /// </summary>
        public static DiagramAppearanceObject GetItemAppearance(DiagramControl diagram, DiagramItem item) {
            if(item == null) return null;
            if(diagram == null || diagram.Controller == null)
                return item.CustomAppearance;
            diagram.Controller.UpdateItemCustomStyle(item);
            return item.CustomAppearance;
        }

        public static void DrawText(Graphics graphics, Rectangle bounds, Font textFont, Brush textBrush, string text, StringFormat stringFormat) {
            graphics.DrawString(text, textFont, textBrush, bounds, stringFormat);
        }
    }

    /// <summary>
    /// T is constrained to BarStaticItem so that its Caption can be written on each update.
    /// </summary>
    class SelectionToolsModelWrapper<T> where T : DevExpress.XtraBars.BarStaticItem {
        DiagramControl diagramCore;
        string[] selectionModelParametersCore;
        T barItemCore;
        Func<object[], string> converterCore;
        SelectionToolsModel<IDiagramItem> oldSelection;
        /// <summary>
        /// Both diagram and barItem are required. The converter may be null, in which case the
        /// caption always becomes an empty string. selectionModelParameters is stored unchecked and
        /// is enumerated on every property change.
        /// </summary>
        public SelectionToolsModelWrapper(DiagramControl diagram, T barItem, string[] selectionModelParameters, Func<object[], string> converter) {
            if(diagram == null || barItem == null)
                throw new ArgumentNullException();
            diagramCore = diagram;
            selectionModelParametersCore = selectionModelParameters;
            barItemCore = barItem;
            converterCore = converter ?? (values => { return string.Empty; });
            Initialize();
        }

        void Initialize() {
            diagramCore.SelectionChanged += DiagramCore_SelectionChanged;
        }
        public void Destroy() {
            diagramCore.SelectionChanged -= DiagramCore_SelectionChanged;
            UnsubscribeOldSelection();
            oldSelection = null;
        }
        /// <summary>
        /// Order matters: the previous model's handler is detached before oldSelection is replaced,
        /// otherwise the old model would keep rewriting the caption. The direct call afterwards
        /// fills the caption at once instead of waiting for the next property change.
        /// </summary>
        void DiagramCore_SelectionChanged(object sender, DiagramSelectionChangedEventArgs e) {
            UnsubscribeOldSelection();
            oldSelection = diagramCore.SelectionToolsModel;
            if(diagramCore.SelectionToolsModel == null) {
                barItemCore.Caption = string.Empty;
                return;
            }
            diagramCore.SelectionToolsModel.PropertyChanged += SelectionToolsModel_PropertyChanged;
            SelectionToolsModel_PropertyChanged(null, null);
        }

        void UnsubscribeOldSelection() {
            if(oldSelection != null) {
                oldSelection.PropertyChanged -= SelectionToolsModel_PropertyChanged;
            }
        }

        /// <summary>
        /// Ignores sender and e and reads the current SelectionToolsModel, which lets the seeding
        /// call pass nulls. Values are gathered in the order of selectionModelParameters, so for
        /// names {"A","B"} the converter receives [model["A"], model["B"]].
        /// </summary>
        void SelectionToolsModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) {
            var parameters = new List<object>();
            foreach(var propertyName in selectionModelParametersCore) {
                var tempValue = diagramCore.SelectionToolsModel[propertyName];
                parameters.Add(tempValue);
            }
            SetCaption(converterCore(parameters.ToArray()));
        }

        void SetCaption(string text) {
            barItemCore.Caption = text;
        }
    }
}
