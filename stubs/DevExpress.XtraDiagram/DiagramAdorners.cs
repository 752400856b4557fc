// Stand-in for the rest of the diagram control's assembly (DevExpress.XtraDiagram: adorners, animations, default
// appearances, the control's painter helpers and view info), which no registry serves. Compiled into 005's assembly,
// since these classes and 005's use each other. Plain, not a rendering engine: adorners sit over an item or the
// rulers and are drawn after the items; animations run their frames at once and finish; the view info places the
// page at the scroll margin, and rulers, snap lines and grips from the page and adorner bounds.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Drawing.Animation;
using DevExpress.XtraDiagram.Adorners;
using DevExpress.XtraDiagram.Base;
using DevExpress.XtraDiagram.Native.Animations;
using DevExpress.XtraDiagram.Paint;
using DevExpress.XtraDiagram.ViewInfo;

namespace DevExpress.XtraDiagram.Adorners
{
    /// <summary>Something drawn over the diagram at bounds given in the document's coordinates.</summary>
    public abstract class DiagramAdornerBase : IAdorner
    {
        System.Windows.Rect bounds;

        protected DiagramAdornerBase(IAdornerController controller)
        {
            Controller = (AdornerController)controller;
        }

        protected AdornerController Controller { get; private set; }

        /// <summary>The bounds in the document's coordinates.</summary>
        public System.Windows.Rect PlatformBounds
        {
            get { return bounds; }
            set
            {
                System.Windows.Rect old = bounds;
                bounds = value;
                OnLogicalBoundsChanged(old);
            }
        }

        /// <summary>The bounds on the control.</summary>
        public RectangleF DisplayBounds { get { return LogicalRectToDiagramAreaRect(new RectangleF((float)bounds.X, (float)bounds.Y, (float)bounds.Width, (float)bounds.Height)); } }

        public abstract void Draw(GraphicsCache cache, DiagramControlViewInfo viewInfo);

        protected RectangleF LogicalRectToDiagramAreaRect(RectangleF rect) { return Controller.ViewInfo.LogicalToDisplay(rect); }
        protected virtual void OnLogicalBoundsChanged(System.Windows.Rect oldBounds) { OnChanged(); }
        protected void OnChanged() { Controller.ViewInfo.OwnerControl.Invalidate(); }
        protected virtual IEnumerable<IInputElement> GetInputElementsCore(PointF rotatedDisplayPoint) { return Enumerable.Empty<IInputElement>(); }
        public IEnumerable<IInputElement> GetInputElements(PointF displayPoint) { return GetInputElementsCore(displayPoint); }

        protected virtual void Destroy() { }

        /// <summary>Takes the adorner off the diagram.</summary>
        public void Remove()
        {
            Controller.Remove(this);
            Destroy();
        }
    }

    /// <summary>An adorner over an item: its bounds are the item's.</summary>
    public abstract class DiagramItemAdornerBase : DiagramAdornerBase
    {
        protected DiagramItemAdornerBase(IDiagramItem item, IAdornerController controller) : base(controller)
        {
            Item = (DiagramItem)item;
            PlatformBounds = item.RotatedDiagramBounds().BoundedRect();
        }

        public DiagramItem Item { get; private set; }
    }

    public abstract class DiagramRulerAdornerBase : DiagramAdornerBase
    {
        protected DiagramRulerAdornerBase(IAdornerController controller) : base(controller) { }
    }

    /// <summary>The selection frame of items: its grips and rotation grip.</summary>
    public class DiagramSelectionAdorner : DiagramAdornerBase
    {
        public DiagramSelectionAdorner(IAdornerController controller) : base(controller) { }

        public IEnumerable<RectangleF> DisplayRects { get { return Enumerable.Empty<RectangleF>(); } }
        public RectangleF RotationGripDisplayBounds { get { return RectangleF.Empty; } }
        public bool CanResize { get; set; }
        public bool CanRotate { get; set; }

        public override void Draw(GraphicsCache cache, DiagramControlViewInfo viewInfo)
        {
            RectangleF bounds = DisplayBounds;
            cache.Graphics.DrawRectangle(cache.GetPen(viewInfo.DefaultAppearances.GetSelectionBorderColor()), bounds.X, bounds.Y, bounds.Width, bounds.Height);
        }
    }

    public class DiagramSelectionPartAdorner : DiagramAdornerBase
    {
        public DiagramSelectionPartAdorner(IAdornerController controller) : base(controller) { }
        public override void Draw(GraphicsCache cache, DiagramControlViewInfo viewInfo) { }
    }

    public class DiagramConnectionPointsAdorner : DiagramAdornerBase
    {
        public DiagramConnectionPointsAdorner(IAdornerController controller) : base(controller) { }
        public ShapedSelection Selection { get { return new ShapedSelection(new RectangleF[0]); } }
        public override void Draw(GraphicsCache cache, DiagramControlViewInfo viewInfo) { }
    }

    public class DiagramGlueToPointAdorner : DiagramAdornerBase
    {
        public DiagramGlueToPointAdorner(IAdornerController controller) : base(controller) { }
        public SizeF PointSize { get { return new SizeF(8, 8); } }
        public override void Draw(GraphicsCache cache, DiagramControlViewInfo viewInfo) { }
    }

    public class DiagramShapeParametersAdorner : DiagramItemAdornerBase
    {
        public DiagramShapeParametersAdorner(IDiagramItem item, IAdornerController controller) : base(item, controller) { }
        public DiagramShape Shape { get { return (DiagramShape)Item; } }
        public SizeF GripSize { get { return new SizeF(8, 8); } }
        public IEnumerable<ConfigurationParameter> ParameterPoints { get { return Enumerable.Empty<ConfigurationParameter>(); } }
        public override void Draw(GraphicsCache cache, DiagramControlViewInfo viewInfo) { }
    }

    public abstract class DiagramSizeSnapLineAdornerBase : DiagramAdornerBase
    {
        protected DiagramSizeSnapLineAdornerBase(SizeSnapLine snapLine, IAdornerController controller) : base(controller)
        {
            SnapLine = snapLine;
        }

        public SizeSnapLine SnapLine { get; private set; }
    }

    /// <summary>The adorners of a diagram: made through Create, drawn after the items.</summary>
    public class AdornerController : IAdornerController
    {
        readonly List<DiagramAdornerBase> adorners = new List<DiagramAdornerBase>();

        public AdornerController(DiagramControlViewInfo viewInfo)
        {
            ViewInfo = viewInfo;
        }

        public DiagramControlViewInfo ViewInfo { get; private set; }
        public IEnumerable<DiagramAdornerBase> Adorners { get { return adorners; } }

        public T Create<T>(Func<IAdornerController, T> create) where T : DiagramAdornerBase
        {
            T adorner = create(this);
            adorners.Add(adorner);
            ViewInfo.OwnerControl.Invalidate();
            return adorner;
        }

        internal void Remove(DiagramAdornerBase adorner)
        {
            adorners.Remove(adorner);
            ViewInfo.OwnerControl.Invalidate();
        }

        public void Draw(GraphicsCache cache)
        {
            foreach (DiagramAdornerBase adorner in adorners.ToList())
                adorner.Draw(cache, ViewInfo);
        }
    }
}

namespace DevExpress.XtraDiagram.Native.Animations
{
    /// <summary>An animation of the control: its frames are computed at once (no timer), then the handler runs.</summary>
    public abstract class DiagramAnimationBase
    {
        readonly Action defaultHandler;

        protected DiagramAnimationBase(DiagramControl diagram, Action defaultHandler)
        {
            Diagram = diagram;
            this.defaultHandler = defaultHandler;
        }

        protected DiagramControl Diagram { get; private set; }
        protected virtual int AnimationLenght { get { return 10; } }
        protected abstract object GetId();
        protected abstract void CalcFrameCore(float value, BaseAnimationInfo obj);

        public virtual void Do()
        {
            BaseAnimationInfo info = new BaseAnimationInfo(GetId(), AnimationLenght);
            for (info.CurrentFrame = 1; info.CurrentFrame <= AnimationLenght; info.CurrentFrame++)
                CalcFrameCore((float)info.CurrentFrame / AnimationLenght, info);
            Finish();
        }

        protected void Finish()
        {
            Diagram.Invalidate();
            if (defaultHandler != null)
                defaultHandler();
        }
    }

    /// <summary>Moves bounds from a start to an end.</summary>
    public abstract class DiagramBoundsAnimationBase : DiagramAnimationBase
    {
        readonly RectangleF startBounds, endBounds;

        protected DiagramBoundsAnimationBase(DiagramControl diagram, Action defaultHandler, RectangleF startBounds, RectangleF endBounds, SizeF gripSize) : base(diagram, defaultHandler)
        {
            this.startBounds = startBounds;
            this.endBounds = endBounds;
            GripSize = gripSize;
            Bounds = startBounds;
        }

        public RectangleF Bounds { get; private set; }
        public SizeF GripSize { get; private set; }

        protected override void CalcFrameCore(float value, BaseAnimationInfo obj)
        {
            Bounds = RectangleF.FromLTRB(startBounds.Left + (endBounds.Left - startBounds.Left) * value, startBounds.Top + (endBounds.Top - startBounds.Top) * value,
                startBounds.Right + (endBounds.Right - startBounds.Right) * value, startBounds.Bottom + (endBounds.Bottom - startBounds.Bottom) * value);
        }
    }

    /// <summary>Fades a size snap line while its length changes from the start length to the end length.</summary>
    public abstract class DiagramSizeSnapLineAnimationBase : DiagramOpacityAnimationBase
    {
        readonly int lenght;

        protected DiagramSizeSnapLineAnimationBase(DiagramControl diagram, Action defaultHandler, int lenght) : base(diagram, defaultHandler)
        {
            this.lenght = lenght;
        }

        protected virtual double LenghtFactor { get { return 1 - OpacityFactor; } }
        public int StartLenght { get { return GetStartLenght(lenght, LenghtFactor); } }
        public int EndLenght { get { return GetEndLenght(lenght, LenghtFactor); } }
        protected abstract int GetStartLenght(int lenght, double lenghtFactor);
        protected abstract int GetEndLenght(int lenght, double lenghtFactor);
    }

    /// <summary>The animations running on a control; none is left running, as each runs at once.</summary>
    public class DiagramAnimationController
    {
        public DiagramItemFadeOutAnimation ItemFadeOutAnimation { get { return null; } }
        public DiagramItemSelectionBoundsAnimation ItemSelectionBoundsAnimation { get { return null; } }
        public DiagramSelectionPreviewFadeOutAnimation SelectionPreviewFadeOutAnimation { get { return null; } }
        public DiagramSizeSnapLineAnimationBase GetVSizeSnapLineAnimation() { return null; }
        public DiagramSizeSnapLineAnimationBase GetHSizeSnapLineAnimation() { return null; }
    }
}

namespace DevExpress.XtraDiagram.Paint
{
    /// <summary>The colours of the control's adorners and page parts.</summary>
    public class DiagramDefaultAppearances
    {
        public Color GetItemDragPreviewBorderColor() { return Color.DimGray; }
        public Color GetSelectionBorderColor() { return Color.FromArgb(33, 115, 70); }
        public Color GetSelectionSizeGripColor() { return Color.White; }
        public Color GetSelectionSizeGripCornerColor() { return Color.FromArgb(33, 115, 70); }
        public Color GetSnapLineColor() { return Color.FromArgb(255, 128, 0); }
        public Color GetConnectionPointColor() { return Color.FromArgb(0, 120, 215); }
        public Color GetItemGlueBorderColor() { return Color.FromArgb(0, 180, 0); }
        public Color GetPointGlueBorderColor() { return Color.FromArgb(0, 180, 0); }
        public Color GetInplaceEditSurfaceBorderColor() { return Color.Gray; }
        public Color GetInplaceEditSurfaceBackColor() { return Color.White; }
        public Color GetInplaceEditSurfaceAlternativeBorderColor() { return Color.LightGray; }
        public Color GetPageMarginColor() { return Color.LightGray; }
        public Color GetRulerShadowColor() { return Color.Gray; }
        public Color GetSelectionPreviewBorderColor() { return Color.FromArgb(0, 120, 215); }
        public Color GetSelectionPreviewBackColor() { return Color.FromArgb(40, 0, 120, 215); }
        public Color GetSelectionPartBackColor() { return Color.FromArgb(60, 0, 120, 215); }
        public Color GetShapeParameterBorderColor() { return Color.DimGray; }
        public Color GetShapeParameterBackColor() { return Color.Gold; }
    }

    public class DiagramGridObjectInfoArgs : ObjectInfoArgs
    {
        public MeasureUnit MeasureUnit { get; set; }
        public SizeF? GridSize { get; set; }
        public RectangleF GridDrawArea { get; set; }
        public float ZoomFactor { get; set; }
        public PointF GridContentLocation { get; set; }
        public Color MajorAxisLineColor { get; set; }
        public Color MinorAxisLineColor { get; set; }
    }

    public class DiagramBackgroundObjectInfoArgs : ObjectInfoArgs
    {
        public DiagramPaintCache PaintCache { get; set; }
        public UserLookAndFeel LookAndFeel { get; set; }
        public Color ControlBackColor { get; set; }
        public Rectangle CornerBounds { get; set; }
    }

    /// <summary>Draws items under a transform, each at its position.</summary>
    public static class DiagramControlPainter
    {
        public static void DrawItems(IEnumerable<DiagramItem> items, GraphicsCache cache, Action<DiagramItem> draw, Matrix transform)
        {
            GraphicsState state = cache.Graphics.Save();
            cache.Graphics.MultiplyTransform(transform);
            foreach (DiagramItem item in items)
            {
                GraphicsState itemState = cache.Graphics.Save();
                if (!(item is DiagramConnector))
                    cache.Graphics.TranslateTransform(item.Position.X, item.Position.Y);
                draw(item);
                cache.Graphics.Restore(itemState);
            }
            cache.Graphics.Restore(state);
        }

        /// <summary>Draws one item apart from the diagram (as a drag preview), its view kept in the info cache.</summary>
        public static void DrawDetachedItem(GraphicsCache cache, DiagramItem item, Matrix transform, DiagramControlViewInfo viewInfo,
            Func<DiagramItem, IDiagramItemDecorator> createDecorator, Dictionary<DiagramItem, DiagramItemInfo> infoCache, DiagramDrawingContext context)
        {
            DiagramItemInfo info;
            if (!infoCache.TryGetValue(item, out info))
            {
                DiagramAppearanceObject appearance = item.GetActualAppearance();
                infoCache[item] = info = new DiagramItemInfo(new Lazy<IDiagramItemView>(() => item.CreateItemView(viewInfo, appearance)), appearance);
            }
            if (info.View == null)
                return;
            GraphicsState state = cache.Graphics.Save();
            cache.Graphics.MultiplyTransform(transform);
            createDecorator(item).Draw(cache, info.Appearance, c => c, info.View, item.ActualSize, viewInfo.ZoomFactor, CustomDrawItemMode.All);
            cache.Graphics.Restore(state);
        }

        public static void DisposeItemInfoCache(Dictionary<DiagramItem, DiagramItemInfo> infoCache)
        {
            foreach (DiagramItemInfo info in infoCache.Values)
                info.Dispose();
        }
    }
}

namespace DevExpress.XtraDiagram.ViewInfo
{
    public partial class DiagramControlViewInfo
    {
        const int RulerSize = 20;
        AdornerController adornerController;

        public DiagramDefaultAppearances DefaultAppearances { get; } = new DiagramDefaultAppearances();
        public DiagramAnimationController AnimationController { get; } = new DiagramAnimationController();
        public AdornerController AdornerController { get { return adornerController ?? (adornerController = new AdornerController(this)); } }
        public UserLookAndFeel LookAndFeel { get { return OwnerControl.LookAndFeel; } }
        public Image RotationImage { get { return null; } }
        public bool AllowTransparentRulerBackground { get { return false; } }
        public Padding PageMargin { get { return OwnerControl.OptionsView.PageMargin; } }

        /// <summary>The page's content (inside its margins) in the document's coordinates.</summary>
        public RectangleF PageContentRect
        {
            get
            {
                SizeF size = OwnerControl.OptionsView.PageSize;
                return new RectangleF(PageMargin.Left, PageMargin.Top, size.Width - PageMargin.Horizontal, size.Height - PageMargin.Vertical);
            }
        }

        public RectangleF PageContentDisplayRect { get { return LogicalToDisplay(PageContentRect); } }

        /// <summary>A rectangle of the document on the control: at the page's place, scaled by the zoom.</summary>
        public RectangleF LogicalToDisplay(RectangleF rect)
        {
            RectangleF page = OwnerControl.PageBounds;
            return new RectangleF(page.X + rect.X * ZoomFactor, page.Y + rect.Y * ZoomFactor, rect.Width * ZoomFactor, rect.Height * ZoomFactor);
        }

        /// <summary>The ruler along the top (horizontal) or the left (vertical) of the control.</summary>
        public Rectangle CalcRulerBounds(Orientation orientation)
        {
            Rectangle client = OwnerControl.ClientRectangle;
            return orientation == Orientation.Horizontal ? new Rectangle(client.X + RulerSize, client.Y, client.Width - RulerSize, RulerSize)
                : new Rectangle(client.X, client.Y + RulerSize, RulerSize, client.Height - RulerSize);
        }

        /// <summary>The part of a ruler that bounds span.</summary>
        public RectangleF CalcRulerShadowRect(RectangleF displayBounds, Orientation orientation)
        {
            Rectangle ruler = CalcRulerBounds(orientation);
            return orientation == Orientation.Horizontal ? new RectangleF(displayBounds.X, ruler.Y, displayBounds.Width, ruler.Height)
                : new RectangleF(ruler.X, displayBounds.Y, ruler.Width, displayBounds.Height);
        }

        public PointF CalcVBoundsSnapLineStartPos(RectangleF bounds) { return new PointF(bounds.X, 0); }
        public PointF CalcVBoundsSnapLineEndPos(RectangleF bounds) { return new PointF(bounds.X, OwnerControl.ClientSize.Height); }
        public PointF CalcHBoundsSnapLineStartPos(RectangleF bounds) { return new PointF(0, bounds.Y); }
        public PointF CalcHBoundsSnapLineEndPos(RectangleF bounds) { return new PointF(OwnerControl.ClientSize.Width, bounds.Y); }
        public PointF CalcVSizeSnapLineStartPos(DiagramAdornerBase adorner) { return new PointF(adorner.DisplayBounds.Left, adorner.DisplayBounds.Top); }
        public PointF CalcVSizeSnapLineEndPos(DiagramAdornerBase adorner) { return new PointF(adorner.DisplayBounds.Left, adorner.DisplayBounds.Bottom); }
        public PointF CalcHSizeSnapLineStartPos(DiagramAdornerBase adorner) { return new PointF(adorner.DisplayBounds.Left, adorner.DisplayBounds.Top); }
        public PointF CalcHSizeSnapLineEndPos(DiagramAdornerBase adorner) { return new PointF(adorner.DisplayBounds.Right, adorner.DisplayBounds.Top); }

        /// <summary>The short marks across both ends of a vertical size snap line.</summary>
        public PointFPair[] CalcVSizeSnapLineDelimiters(PointFPair snapLine, DiagramAdornerBase adorner)
        {
            return new[] { new PointFPair(new PointF(snapLine.Start.X - 3, snapLine.Start.Y), new PointF(snapLine.Start.X + 3, snapLine.Start.Y)),
                new PointFPair(new PointF(snapLine.End.X - 3, snapLine.End.Y), new PointF(snapLine.End.X + 3, snapLine.End.Y)) };
        }

        /// <summary>The short marks across both ends of a horizontal size snap line.</summary>
        public PointFPair[] CalcHSizeSnapLineDelimiters(PointFPair snapLine, DiagramAdornerBase adorner)
        {
            return new[] { new PointFPair(new PointF(snapLine.Start.X, snapLine.Start.Y - 3), new PointF(snapLine.Start.X, snapLine.Start.Y + 3)),
                new PointFPair(new PointF(snapLine.End.X, snapLine.End.Y - 3), new PointF(snapLine.End.X, snapLine.End.Y + 3)) };
        }
    }
}
