/*
 * Draws a small binding indicator icon at the bottom-right of a diagram item and turns clicks on
 * it into an edit-binding input element. Its state is set from outside through
 * IBindingIndicatorAdorner.Update, which calls OnChanged only when the state really changes. Draw
 * and GetInputElementsCore both use AdornerBounds, so the drawn icon and the clickable area match.
 */
namespace DevExpress.XtraDiagram.Native {
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraDiagram.Adorners;
    using DevExpress.XtraDiagram.Extensions;
    using DevExpress.XtraDiagram.ViewInfo;

    class DiagramBindingIndicatorAdorner : DiagramItemAdornerBase, IAdorner<IBindingIndicatorAdorner>, IBindingIndicatorAdorner {
        static readonly DxImageUri activeIndicatorUri = new DxImageUri("resource://Images/Svg/BindingIndicatorActive.svg") { ResourceType = typeof(IDiagramControl) };
        static readonly DxImageUri inactiveIndicatorUri = new DxImageUri("resource://Images/Svg/BindingIndicatorInactive.svg") { ResourceType = typeof(IDiagramControl) };

        BindingIndicatorState state;

        SizeF ImageSize { get { return new SizeF(20, 20); } }
        /// <summary>
        /// Example: DisplayBounds (0, 0, 100, 50) gives bottom-right (100, 50), minus the 20×20
        /// size (80, 30), raised by 2 to (80, 28), so the icon occupies (80, 28, 20, 20).
        /// </summary>
        RectangleF AdornerBounds {
            get {
                var imageSize = ImageSize;
                var itemBounds = DisplayBounds;
                var adornerBounds = itemBounds.GetBottomRightPt().OffsetPoint(imageSize.ToPointF().Invert());
                var indent = adornerBounds.OffsetPoint(0, -2f);
                return new RectangleF(indent, imageSize);
            }
        }

        public DiagramBindingIndicatorAdorner(IDiagramItem item, IAdornerController controller) : base(item, controller) { }

        public override void Draw(GraphicsCache cache, DiagramControlViewInfo ViewInfo) {
            // With state None, only a transparent fill is issued, so nothing shows.
            if(state == BindingIndicatorState.None) {
                cache.FillRectangle(cache.GetSolidBrush(System.Drawing.Color.Transparent), AdornerBounds);
                return;
            }
            // Every state other than Active, including Mouse, uses the inactive icon; Mouse also
            // draws it at half opacity.
            var image = state == BindingIndicatorState.Active ? activeIndicatorUri.GetImage() : inactiveIndicatorUri.GetImage();
            var opacity = state == BindingIndicatorState.Mouse ? 0.5f : 1.0f;
            cache.Graphics.DrawImage(image, AdornerBounds.RoundToRectangle(), opacity);
        }
        protected override IEnumerable<IInputElement> GetInputElementsCore(PointF rotatedDisplayPoint) {
            // The icon area is clickable only while a state other than None is shown; the element
            // it yields calls TemplateDesigner.EditExpression.
            if(AdornerBounds.Contains(rotatedDisplayPoint) && state != BindingIndicatorState.None)
                yield return TemplateDiagramDesigner.CreateEditBindingInputElement(Item, TemplateDesigner.EditExpression);
        }

        IBindingIndicatorAdorner IAdorner<IBindingIndicatorAdorner>.Model { get { return this; } }
        bool IBindingIndicatorAdorner.IsMouseOver { get; set; }
        void IBindingIndicatorAdorner.Update(BindingIndicatorState state) {
            if(this.state == state) return;
            this.state = state;
            OnChanged();
        }
    }    
}
