// Stand-in for the diagram engine (DevExpress.Diagram.Core and .Native), which no registry serves: what the diagram
// control's designer, page setup, print, property and binding editors (005) call of the engine. Plain, not a rebuild:
// the designer shows its form and applies nothing it cannot copy (no serializer); print pages tile the items'
// extent into pages; paper sizes are the standard ones; the grid helper yields its axis lines.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Media;

namespace DevExpress.Diagram.Core
{
    /// <summary>The page setup dialog's values; each change is reported, the margins' maximums follow the page size.</summary>
    public class PageSetupViewModel : INotifyPropertyChanged
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public event PropertyChangedEventHandler PropertyChanged;

        T Get<T>([CallerMemberName] string name = null)
        {
            object value;
            return values.TryGetValue(name, out value) ? (T)value : default(T);
        }

        void Set<T>(T value, [CallerMemberName] string name = null)
        {
            if (Equals(Get<T>(name), value) && values.ContainsKey(name))
                return;
            values[name] = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        void SetSize<T>(T value, [CallerMemberName] string name = null)
        {
            Set(value, name);
            foreach (string max in new[] { "MaxLeftMargin", "MaxTopMargin", "MaxRightMargin", "MaxBottomMargin" })
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(max));
        }

        public PageSetupTabs DefaultTab { get { return Get<PageSetupTabs>(); } set { Set(value); } }
        public bool HasValidationError { get { return Get<bool>(); } set { Set(value); } }
        public double MinPageWidth { get { return Get<double>(); } set { Set(value); } }
        public double MinPageHeight { get { return Get<double>(); } set { Set(value); } }
        public double PageWidth { get { return Get<double>(); } set { SetSize(value); } }
        public double PageHeight { get { return Get<double>(); } set { SetSize(value); } }
        public double LeftMargin { get { return Get<double>(); } set { SetSize(value); } }
        public double TopMargin { get { return Get<double>(); } set { SetSize(value); } }
        public double RightMargin { get { return Get<double>(); } set { SetSize(value); } }
        public double BottomMargin { get { return Get<double>(); } set { SetSize(value); } }
        public double MaxLeftMargin { get { return Math.Max(0, PageWidth - RightMargin); } }
        public double MaxRightMargin { get { return Math.Max(0, PageWidth - LeftMargin); } }
        public double MaxTopMargin { get { return Math.Max(0, PageHeight - BottomMargin); } }
        public double MaxBottomMargin { get { return Math.Max(0, PageHeight - TopMargin); } }
        public OrientationKind PageOrientation { get { return Get<OrientationKind>(); } set { Set(value); } }
        public bool IsPredefinedSize { get { return Get<bool>(); } set { Set(value); } }
        public PaperKind SelectedPaperKind { get { return Get<PaperKind>(); } set { Set(value); } }
        public LineJumpPlacement LineJumpPlacement { get { return Get<LineJumpPlacement>(); } set { Set(value); } }
        public LineJumpDescription LineJumpStyle { get { return Get<LineJumpDescription>(); } set { Set(value); } }
        public double LineJumpWidth { get { return Get<double>(); } set { Set(value); } }
        public double LineJumpHeight { get { return Get<double>(); } set { Set(value); } }
    }

    /// <summary>A snap line shown while an item is sized to another's size: from one point to another.</summary>
    public class SizeSnapLine
    {
        public SizeSnapLine(Point start, Point end)
        {
            Start = start;
            End = end;
        }

        public Point Start { get; private set; }
        public Point End { get; private set; }
    }

    /// <summary>A named dash pattern of lines (null for solid).</summary>
    public class DashTypeDescription
    {
        public DashTypeDescription(string name, DiagramDoubleCollection dashArray)
        {
            Name = name;
            DashArray = dashArray;
        }

        public string Name { get; private set; }
        public DiagramDoubleCollection DashArray { get; private set; }
        public override string ToString() { return Name; }
    }

    public static class DashTypeDescriptions
    {
        public static readonly DashTypeDescription Solid = new DashTypeDescription("Solid", null);
        public static readonly DashTypeDescription Dash = new DashTypeDescription("Dash", new DiagramDoubleCollection(new double[] { 4, 2 }));
        public static readonly DashTypeDescription Dot = new DashTypeDescription("Dot", new DiagramDoubleCollection(new double[] { 1, 2 }));
        public static readonly DashTypeDescription DashDot = new DashTypeDescription("DashDot", new DiagramDoubleCollection(new double[] { 4, 2, 1, 2 }));
        public static readonly DashTypeDescription[] DashTypes = { Solid, Dash, Dot, DashDot };
    }

    public enum GeometryKind { None, Filled }

    public abstract class ShapeSegment
    {
        protected ShapeSegment(Point point)
        {
            Point = point;
        }

        public Point Point { get; private set; }
    }

    public class LineSegment : ShapeSegment
    {
        public LineSegment(Point point) : base(point) { }
    }

    public class ShapeSegmentCollection : List<ShapeSegment>
    {
        public ShapeSegmentCollection(IEnumerable<ShapeSegment> segments) : base(segments) { }
    }

    /// <summary>A path from a start point along line segments, closed or open, filled or not.</summary>
    public class PathElement
    {
        PathElement() { }

        public Point StartPoint { get; private set; }
        public ShapeSegmentCollection Segments { get; private set; }
        public GeometryKind Kind { get; private set; }
        public bool IsClosed { get; private set; }
        public BrushInfo Fill { get; private set; }
        public BrushInfo Stroke { get; private set; }

        public static PathElement Create(Point startPoint, ShapeSegmentCollection segments, GeometryKind kind, bool isClosed, BrushInfo fill, BrushInfo stroke)
        {
            return new PathElement { StartPoint = startPoint, Segments = segments, Kind = kind, IsClosed = isClosed, Fill = fill, Stroke = stroke };
        }

        internal ShapeFigure ToFigure()
        {
            return new ShapeFigure(new[] { StartPoint }.Concat(Segments.Select(s => s.Point)), IsClosed, Kind == GeometryKind.Filled);
        }
    }

    public class GroupElement
    {
        GroupElement() { }

        public IList<PathElement> Elements { get; private set; }
        public BrushInfo Fill { get; private set; }

        public static GroupElement Create(IEnumerable<PathElement> elements, BrushInfo fill)
        {
            return new GroupElement { Elements = elements.ToList(), Fill = fill };
        }
    }

    public partial class ShapeGeometry
    {
        public ShapeGeometry(GroupElement group) : this(group.Elements.Select(e => e.ToFigure())) { }
    }

    public static class DiagramControlExtensions
    {
        /// <summary>The items of an item: those nested in it.</summary>
        public static IEnumerable<IDiagramItem> GetChildren(this IDiagramItem item) { return item.NestedItems; }
    }
}

namespace DevExpress.Diagram.Core.Native
{
    /// <summary>A value to give one property of the items an edit applies to.</summary>
    public class DiagramItemEditUnit
    {
        DiagramItemEditUnit(PropertyDescriptor property, object value)
        {
            Property = property;
            Value = value;
        }

        public PropertyDescriptor Property { get; private set; }
        public object Value { get; private set; }

        public static DiagramItemEditUnit CreateEditUnit(PropertyDescriptor property, object value) { return new DiagramItemEditUnit(property, value); }

        public void Apply(IDiagramItem item) { Property.SetValue(item, Value); }
    }

    /// <summary>An item style given by what it does to an item, and how that is undone.</summary>
    public class DiagramCallBackItemStyle : IDiagramItemStyle
    {
        readonly Action<IDiagramItem> apply, revert;

        public DiagramCallBackItemStyle(Action<IDiagramItem> apply, Action<IDiagramItem> revert)
        {
            this.apply = apply;
            this.revert = revert;
        }

        public void Apply(IDiagramItem item) { apply(item); }
        public void Revert(IDiagramItem item) { revert(item); }

        /// <summary>A style that stands for a platform style object, changing nothing of the items itself.</summary>
        public static IDiagramItemStyle CreateCustomStyle(object style) { return new DiagramCallBackItemStyle(item => { }, item => { }) { Style = style }; }

        public object Style { get; private set; }
    }

    public class RibbonGroupInfo
    {
        public string ContainerName { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
    }

    public class RibbonItemInfo
    {
        public string ContainerName { get; set; }
        public string Name { get; set; }
        public string Caption { get; set; }
        public string ToolTipCaption { get; set; }
        public string ToolTipDescription { get; set; }
        public string GlyphPath { get; set; }
        public string RibbonItemStyle { get; set; }
        public Action Command { get; set; }
    }

    /// <summary>The groups and items a designer adds to its ribbon.</summary>
    public class CustomRibbonItemsInfo
    {
        public List<RibbonGroupInfo> GroupInfo { get; } = new List<RibbonGroupInfo>();
        public List<RibbonItemInfo> ItemInfo { get; } = new List<RibbonItemInfo>();
    }

    /// <summary>How the engine handles a platform's forms: closing, showing, binding the title.</summary>
    public class FormTraits<TControl, TForm, TFormClosingHandler>
    {
        public FormTraits(Func<Func<bool>, TFormClosingHandler> createClosingHandler, Action<TForm, TFormClosingHandler> subscribeClosing,
            Action<TForm, TFormClosingHandler> unsubscribeClosing, Action<TForm, Action> onShown, Action<TForm> close, Action<TForm, IntPtr> showDialog,
            Func<TControl, TForm> findForm, Action<TForm, TControl, string, string> bind, Action<TForm, string> unbind, Func<TForm, string> textPropertyName)
        {
            CreateClosingHandler = createClosingHandler;
            SubscribeClosing = subscribeClosing;
            UnsubscribeClosing = unsubscribeClosing;
            OnShown = onShown;
            Close = close;
            ShowDialog = showDialog;
            FindForm = findForm;
            Bind = bind;
            Unbind = unbind;
            TextPropertyName = textPropertyName;
        }

        public Func<Func<bool>, TFormClosingHandler> CreateClosingHandler { get; private set; }
        public Action<TForm, TFormClosingHandler> SubscribeClosing { get; private set; }
        public Action<TForm, TFormClosingHandler> UnsubscribeClosing { get; private set; }
        public Action<TForm, Action> OnShown { get; private set; }
        public Action<TForm> Close { get; private set; }
        public Action<TForm, IntPtr> ShowDialog { get; private set; }
        public Func<TControl, TForm> FindForm { get; private set; }
        public Action<TForm, TControl, string, string> Bind { get; private set; }
        public Action<TForm, string> Unbind { get; private set; }
        public Func<TForm, string> TextPropertyName { get; private set; }
    }

    /// <summary>Runs the diagram designer: shows the designer diagram's form, then applies its changes.</summary>
    public static class DiagramDesigner
    {
        public static readonly string[] HiddenRibbonItems = new string[0];

        public static void InitializeDesignerDiagram(IDiagramControl diagram) { }

        /// <summary>Shows the designer's form as a dialog; with no serializer, applying copies nothing.</summary>
        public static void RunDesignerCore<TDiagram, TControl, TForm, TFormClosingHandler>(TDiagram originalDiagram, TDiagram designerDiagram, IntPtr ownerHandle,
            Action<Action<Serialization.RootDeserializationContext>> executeApplyChanges, FormTraits<TControl, TForm, TFormClosingHandler> traits,
            Action<CustomRibbonItemsInfo> updateAppearance) where TDiagram : TControl where TForm : class
        {
            updateAppearance(new CustomRibbonItemsInfo());
            TForm form = traits.FindForm(designerDiagram);
            if (form == null)
                return;
            traits.ShowDialog(form, ownerHandle);
            executeApplyChanges(context => { });
        }
    }

    /// <summary>A binding of an item's property to an expression over its data.</summary>
    public class DiagramBinding
    {
        public DiagramBinding(string propertyName, string expression, bool twoWay)
        {
            PropertyName = propertyName;
            Expression = expression;
            TwoWay = twoWay;
        }

        public string PropertyName { get; private set; }
        public string Expression { get; private set; }
        public bool TwoWay { get; private set; }
    }

    /// <summary>The binding editor's values; a two-way binding is possible only for a plain member path.</summary>
    public class BindingEditorViewModel : INotifyPropertyChanged
    {
        string bindingExpression;
        bool enableTwoWayBinding;

        public BindingEditorViewModel(string contentPropertyName, DiagramBinding binding)
        {
            ContentPropertyName = contentPropertyName;
            if (binding != null)
            {
                bindingExpression = binding.Expression;
                enableTwoWayBinding = binding.TwoWay;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string ContentPropertyName { get; private set; }
        public bool CanEnableTwoWayBinding { get { return bindingExpression != null && Regex.IsMatch(bindingExpression, @"^\w+(\.\w+)*$"); } }
        /// <summary>
        /// This stub never reports an error, so any expression text passes to GetBinding; the
        /// library's binding editor flags an expression it cannot parse.
        /// </summary>
        public bool HasValidationError { get { return false; } }
        public string ValidationErrorMessage { get { return string.Empty; } }

        public string BindingExpression
        {
            get { return bindingExpression; }
            set
            {
                bindingExpression = value;
                Changed("BindingExpression");
                Changed("CanEnableTwoWayBinding");
            }
        }

        public bool EnableTwoWayBinding
        {
            get { return enableTwoWayBinding; }
            set { enableTwoWayBinding = value; Changed("EnableTwoWayBinding"); }
        }

        void Changed(string name) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name)); }

        /// <summary>No help is installed here.</summary>
        public void Help() { }

        public void ClearBinding() { BindingExpression = null; }

        public DiagramBinding GetBinding()
        {
            return string.IsNullOrEmpty(bindingExpression) ? null : new DiagramBinding(ContentPropertyName, bindingExpression, enableTwoWayBinding && CanEnableTwoWayBinding);
        }
    }

    /// <summary>Edits the content bindings of a template diagram's items.</summary>
    public static class TemplateDiagramDesigner
    {
        static readonly ConditionalWeakTable<IDiagramItem, DiagramBinding> contentBindings = new ConditionalWeakTable<IDiagramItem, DiagramBinding>();

        public static readonly string[] HiddenRibbonItems = new string[0];
        public static readonly string[] HiddenRibbonGroups = new string[0];
        public static readonly string[] HiddenRibbonPages = new string[0];
        public static readonly Dictionary<string, string> MovingRibbonGroupMap = new Dictionary<string, string>();
        public static readonly Dictionary<string, string> MovingRibbonItemMap = new Dictionary<string, string>();
        public static readonly Dictionary<string, Tuple<string, string>[]> UpdateRibbonItemMap = new Dictionary<string, Tuple<string, string>[]>();

        public static void SetDefaultSerializableDiagramProperties(IDiagramControl diagram) { }

        /// <summary>Gives each item of the diagram its binding indicator.</summary>
        public static void InitializeTemplateDesignerDiagram(IDiagramControl diagram, Func<IDiagramItem, IAdorner> createBindingIndicator, Func<IDiagramItem, DiagramBinding> editExpression)
        {
            // The adorner each call returns is dropped and editExpression is never used, so items
            // get no visible indicator from this stub, while the library attaches the indicators
            // to the items.
            foreach (IDiagramItem item in diagram.Items)
                createBindingIndicator(item);
        }

        public static string WindowTitleConverter(string title) { return string.IsNullOrEmpty(title) ? "Template Designer" : title + " - Template Designer"; }

        public static DiagramBinding GetContentBinding(IDiagramItem item)
        {
            DiagramBinding binding;
            return contentBindings.TryGetValue(item, out binding) ? binding : null;
        }

        public static void SetContentBinding(IDiagramItem item, DiagramBinding binding)
        {
            contentBindings.Remove(item);
            if (binding != null)
                contentBindings.Add(item, binding);
        }

        public static BindingEditorViewModel InitBindingEditorViewModel(IDiagramItem item) { return new BindingEditorViewModel("Content", GetContentBinding(item)); }

        public static IInputElement CreateEditBindingInputElement(IDiagramItem item, Func<IDiagramItem, DiagramBinding> editExpression)
        {
            return new EditBindingInputElement(item, editExpression);
        }

        /// <summary>A click on it edits the item's content binding.</summary>
        public class EditBindingInputElement : IInputElement
        {
            readonly IDiagramItem item;
            readonly Func<IDiagramItem, DiagramBinding> editExpression;

            public EditBindingInputElement(IDiagramItem item, Func<IDiagramItem, DiagramBinding> editExpression)
            {
                this.item = item;
                this.editExpression = editExpression;
            }

            public void Click() { SetContentBinding(item, editExpression(item)); }
        }
    }

    public static class StatusBarHelper
    {
        /// <summary>The status bar's text for a size and an angle: "Width: w  Height: h  Angle: a°".</summary>
        public static string GetItemStatusBarString<TSize, TAngle>(object[] values)
        {
            if (values.Length < 3 || values.Any(v => v == null))
                return string.Empty;
            return string.Format("Width: {0:0.##}  Height: {1:0.##}  Angle: {2:0.##}°", (TSize)values[0], (TSize)values[1], (TAngle)values[2]);
        }
    }

    /// <summary>Shows a visibility as a boolean: hidden is its default value; visible gives back the last visible value.</summary>
    public class VisibilityToBooleanConverter<T> where T : struct
    {
        readonly T hidden;
        T visible;

        public VisibilityToBooleanConverter(T hidden)
        {
            this.hidden = hidden;
            visible = ((T[])Enum.GetValues(typeof(T))).First(v => !v.Equals(hidden));
        }

        public bool Convert(T value)
        {
            if (value.Equals(hidden))
                return false;
            visible = value;
            return true;
        }

        public T ConvertBack(bool value) { return value ? visible : hidden; }
    }

    /// <summary>Offers the members of a data binding controller's data as text.</summary>
    public class OrgChartBehaviorDataMemberConverter : StringConverter
    {
    }

    public class PaperSizeInfo
    {
        public PaperSizeInfo(Size size)
        {
            Size = size;
        }

        /// <summary>Width and height in pixels at 96 dpi.</summary>
        public Size Size { get; private set; }
    }

    public static class PaperSizeCalculator
    {
        const double Inch = 96, Millimeter = 96 / 25.4;

        public static readonly Dictionary<PaperKind, PaperSizeInfo> RotateExcludedPaperSizeTable = new Dictionary<PaperKind, PaperSizeInfo>
        {
            { PaperKind.Letter, new PaperSizeInfo(new Size(8.5 * Inch, 11 * Inch)) },
            { PaperKind.Tabloid, new PaperSizeInfo(new Size(11 * Inch, 17 * Inch)) },
            { PaperKind.Legal, new PaperSizeInfo(new Size(8.5 * Inch, 14 * Inch)) },
            { PaperKind.Statement, new PaperSizeInfo(new Size(5.5 * Inch, 8.5 * Inch)) },
            { PaperKind.Executive, new PaperSizeInfo(new Size(7.25 * Inch, 10.5 * Inch)) },
            { PaperKind.A3, new PaperSizeInfo(new Size(297 * Millimeter, 420 * Millimeter)) },
            { PaperKind.A4, new PaperSizeInfo(new Size(210 * Millimeter, 297 * Millimeter)) },
            { PaperKind.A5, new PaperSizeInfo(new Size(148 * Millimeter, 210 * Millimeter)) },
            { PaperKind.B4, new PaperSizeInfo(new Size(257 * Millimeter, 364 * Millimeter)) },
            { PaperKind.B5, new PaperSizeInfo(new Size(182 * Millimeter, 257 * Millimeter)) },
        };

        /// <summary>The paper whose size is within tolerance of the size (in pixels), if any.</summary>
        public static PaperKind? CalculatePaperKind(Size size, IDictionary<PaperKind, PaperSizeInfo> table, double tolerance)
        {
            foreach (KeyValuePair<PaperKind, PaperSizeInfo> paper in table ?? RotateExcludedPaperSizeTable)
                if (Math.Abs(paper.Value.Size.Width - size.Width) <= tolerance && Math.Abs(paper.Value.Size.Height - size.Height) <= tolerance)
                    return paper.Key;
            return null;
        }
    }

    public static class PaperKindHelper
    {
        public static string CreateLocalizedString(PaperKind kind)
        {
            PaperSizeInfo info;
            if (!PaperSizeCalculator.RotateExcludedPaperSizeTable.TryGetValue(kind, out info))
                return kind.ToString();
            // This stub gives the enum name followed by the table size in pixels, or the bare enum
            // name for a paper not in the table, rather than the library's localized paper name.
            return string.Format("{0} ({1:0} x {2:0} px)", kind, info.Size.Width, info.Size.Height);
        }
    }

    public static class RulerRenderHelper
    {
        /// <summary>Yields the grid's lines over area: a line each step (a unit for major lines, a quarter for minor),
        /// counted from contentLocation, at the zoom.</summary>
        public static void DrawGrid(MeasureUnit unit, Size? gridSize, Rect area, double zoom, bool major, Point contentLocation, Action<AxisLine> draw)
        {
            Size step = gridSize ?? new Size(unit.PixelsPerUnit, unit.PixelsPerUnit);
            double stepX = step.Width * zoom * (major ? 1 : 0.25), stepY = step.Height * zoom * (major ? 1 : 0.25);
            if (stepX < 2 || stepY < 2)
                return;
            for (double x = area.Left + Modulo(-contentLocation.X * zoom, stepX); x <= area.Right; x += stepX)
                draw(new AxisLine(new Point(x, area.Top), new Point(x, area.Bottom), major));
            for (double y = area.Top + Modulo(-contentLocation.Y * zoom, stepY); y <= area.Bottom; y += stepY)
                draw(new AxisLine(new Point(area.Left, y), new Point(area.Right, y), major));
        }

        static double Modulo(double value, double step) { return ((value % step) + step) % step; }
    }

    /// <summary>The diagram's items tiled into pages: pages of the page size less margins cover the items' extent,
    /// row by row, each printed through a transform that puts its part at the margins.</summary>
    public class DiagramPrintPages
    {
        readonly List<IDiagramItem> items;
        readonly Size pageContent;
        readonly ThicknessInfo margin;
        readonly double scale;
        readonly int columns;
        int current, last;

        public DiagramPrintPages(IDiagramControl diagram, Size pageSize, ThicknessInfo margin, double scale)
        {
            items = diagram.Items.ToList();
            this.margin = margin;
            this.scale = scale;
            pageContent = new Size(Math.Max(1, pageSize.Width / scale - margin.Left - margin.Right), Math.Max(1, pageSize.Height / scale - margin.Top - margin.Bottom));
            Rect extent = items.Select(i => i.RotatedDiagramBounds().BoundedRect()).Aggregate(new Rect(0, 0, 1, 1), Rect.Union);
            columns = (int)Math.Ceiling(extent.Right / pageContent.Width);
            int rows = (int)Math.Ceiling(extent.Bottom / pageContent.Height);
            last = columns * rows - 1;
        }

        public bool HasMorePages { get { return current <= last; } }

        /// <summary>Prints only the pages from..to (counted from 1).</summary>
        public void SetPrintRange(int from, int to)
        {
            current = Math.Max(0, from - 1);
            last = Math.Min(last, to - 1);
        }

        public void PrintPage(Action<IEnumerable<IDiagramItem>, Matrix> print)
        {
            Rect page = new Rect(current % columns * pageContent.Width, current / columns * pageContent.Height, pageContent.Width, pageContent.Height);
            Matrix transform = Matrix.Identity;
            transform.Translate(margin.Left - page.X, margin.Top - page.Y);
            transform.Scale(scale, scale);
            print(items.Where(i => i.RotatedDiagramBounds().BoundedRect().IntersectsWith(page)).ToList(), transform);
            current++;
        }
    }

    public static class SidesExtensions
    {
        public static IEnumerable<Side> Enumerate(this Sides sides)
        {
            return ((Side[])Enum.GetValues(typeof(Side))).Where(side => (sides & (Sides)(1 << (int)side)) != 0);
        }

        public static Sides GetSides(this IEnumerable<Side> sides)
        {
            return sides.Aggregate(Sides.None, (result, side) => result | (Sides)(1 << (int)side));
        }
    }
}

namespace DevExpress.Diagram.Core.Native.Serialization
{
    /// <summary>What a diagram is read back into; nothing is serialized here.</summary>
    public class RootDeserializationContext
    {
        public static readonly RootDeserializationContext Default = new RootDeserializationContext();
    }
}

namespace DevExpress.Diagram.Core.Native
{
    /// <summary>The item types a diagram knows (for reading documents back).</summary>
    public class ItemTypeRegistrator
    {
        readonly List<Type> types = new List<Type>();

        public IEnumerable<Type> Types { get { return types; } }

        public void Register(params Type[] itemTypes)
        {
            types.AddRange(itemTypes.Except(types));
        }
    }
}
