/*
 * Defines a diagram item that shows a bitmap. UpdateImage turns the public Image value into a
 * private System.Drawing image (imageCore) that the item owns, either by cloning an Image or by
 * decoding a stream the controller produces, and then recomputes SourceImageSize from it. Property
 * setters pass changes to the item controller and then raise OnPropertiesChanged. CreateView packs
 * imageCore, the controller's image bounds and transform, and the parsed placeholder geometry into
 * a DiagramImageView. ImageDecorator supplies that view's brushes and pen through helpers in
 * DiagramItemDecoratorBase, which also switches on anti-aliasing for each draw.
 */
namespace DevExpress.XtraDiagram {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.IO;
    using System.Linq;
    using DevExpress.Diagram.Core;
    using DevExpress.Diagram.Core.Native;
    using DevExpress.Internal;
    using DevExpress.XtraDiagram.Base;
    using DevExpress.XtraDiagram.Extensions;
    using DevExpress.XtraDiagram.Native;

    [ItemContentProperty("Image")]
    public class DiagramImage : DiagramItem, IDiagramImage {
        static readonly ImageConverter ImageConverter = new ImageConverter();

        /// <summary>
        /// Exposes the 96-DPI size to the core layer, converted to its System.Windows.Size type.
        /// </summary>
        System.Windows.Size IDiagramImage.SourceImageSize { get { return SourceImageSize.ToCoreSize(); } }

        /// <summary>
        /// Decoded copy owned by this item; UpdateImage disposes it and builds a new one, and
        /// Dispose releases it; it is null until UpdateImage has run.
        /// </summary>
        Image imageCore;
        StretchMode _StretchMode = StretchMode.Uniform;
        ImageFlipMode _FlipMode = ImageFlipMode.None;
        object _Image;
        ShapeGeometry _PlaceholderGeometry;
        SizeF _SourceImageSize = Size.Empty;

        /// <summary>
        /// The controller's image rectangle, converted to a System.Drawing rectangle; an empty
        /// controller result becomes RectangleF.Empty.
        /// </summary>
        RectangleF ImageBounds {
            get {
                var bounds = this.Controller().GetImageBounds();
                if(!bounds.IsEmpty)
                    return bounds.ToPlatformRect();
                return RectangleF.Empty;
            }
        }
        public DiagramImage() {
            SourceImageSize = Size.Empty;
        }
        /// <summary>
        /// Sealed so every item gets a DiagramImageController; subclasses supply their own
        /// controller through CreateImageController instead.
        /// </summary>
        protected sealed override DiagramItemController CreateItemController() {
            return CreateImageController();
        }
        protected virtual DiagramImageController CreateImageController() {
            return new DiagramImageController(this);
        }
        void OnFlipModeChanged(ImageFlipMode oldValue) {
            OnPropertiesChanged();
        }
        protected override IDiagramItemDecorator CreateDecorator() {
            return new ImageDecorator();
        }
        void IDiagramImage.InvalidateVisual() {
            OnPropertiesChanged();
        }
        /// <summary>
        /// The previous decoded copy is disposed before it is replaced, so its GDI+ resources are
        /// released on every update.
        /// </summary>
        void IDiagramImage.UpdateImage() {
            if(imageCore != null)
                imageCore.Dispose();
            // When Image already is a System.Drawing.Image it is cloned, so disposing imageCore
            // later never disposes the object assigned to Image.
            imageCore = Image as Image ==null ? default(Image) : (Image) ((Image)Image).Clone();
            // Any other value is passed to the controller, which turns it into a stream that
            // Image.FromStream decodes.
            if(imageCore == null) {
                var stream = this.Controller().GetImageStream(Image);
                imageCore = stream.With(x => System.Drawing.Image.FromStream(x));
            }
            this.SourceImageSize = GetImageSize();
        }
        /// <summary>
        /// Converts pixels to 96-DPI units: a 300×150 image stored at 150 DPI gives 300*96/150 =
        /// 192 by 150*96/150 = 96.
        /// </summary>
        SizeF GetImageSize() {
            if(imageCore == null) return Size.Empty;
            return new SizeF(
                imageCore.Width * 96f / imageCore.HorizontalResolution,
                imageCore.Height * 96f / imageCore.VerticalResolution);
        }
        protected override void Dispose(bool disposing) {
            if(disposing)
                imageCore.Do(x => x.Dispose());
            base.Dispose(disposing);
        }

        /// <summary>
        /// Saves the decoded copy in its original encoding (RawFormat); with nothing decoded it
        /// returns a shared empty array rather than null.
        /// </summary>
        byte[] IDiagramImage.GetImageAsByteArray() {
            if(imageCore == null)
                return EmptyArray<byte>.Instance;
            using(var stream = new MemoryStream()) {
                imageCore.Save(stream, imageCore.RawFormat);
                return stream.ToArray();
            }
        }
        object IDiagramImage.CreateImage(Stream stream) {
            return System.Drawing.Image.FromStream(stream);
        }
        /// <summary>
        /// Each view receives the current imageCore reference plus a snapshot of the bounds, size,
        /// content text and transform taken at this moment.
        /// </summary>
        protected override IDiagramItemView CreateView(XtraDiagram.ViewInfo.DiagramControlViewInfo viewInfo, DiagramAppearanceObject appearance) {
            var placeholder = ShapeParser.Parse(PlaceholderGeometry, appearance);
            return new DiagramImageView(appearance, imageCore, ImageBounds, ActualSize, this.Controller().Content, this.Controller().GetImageTransform().ToWinMatrix(), placeholder);
        }
        ShapeGeometry IDiagramImage.PlaceholderGeometry { get { return PlaceholderGeometry; } set { PlaceholderGeometry = value; } }
        public void FitToImage() {
            ((IDiagramImage)this).FitToImage();
        }

        [DevExpressXtraDiagramLocalizedDescription("DiagramImageFlipMode")]
        [DefaultValue(typeof(ImageFlipMode), "None")]
        [DiagramCategory(DiagramCategory.AdditionalProperties)]
        public virtual ImageFlipMode FlipMode {
            get { return _FlipMode; }
            set {
                if(_FlipMode == value) return;
                var oldValue = _FlipMode;
                _FlipMode = value;
                OnFlipModeChanged(oldValue);
                OnPropertiesChanged();
            }
        }
        [DiagramCategory(DiagramCategory.AppearanceProperties)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramImageImage")]
        [Editor("DevExpress.Utils.Design.DXImageEditor, DevExpress.Design.v16.2", typeof(UITypeEditor))]
        public virtual object Image {
            get { return _Image; }
            set {
                // Comparison is by reference, so assigning the same object again raises no
                // notification, and changes made inside that object are not detected here.
                if(_Image == value) return;
                var oldValue = _Image;
                _Image = value;
                // The controller is told first, with the old value, before the general
                // properties-changed notification.
                this.Controller().OnImageChanged(oldValue);
                OnPropertiesChanged();
            }
        }
        /// <summary>
        /// Designer serialization writes Image only when one is set.
        /// </summary>
        protected virtual bool ShouldSerializeImage() {
            return Image != null;
        }
        protected virtual void ResetImage() {
            Image = null;
        }
        [DiagramCategory(DiagramCategory.AdditionalProperties)]
        [DevExpressXtraDiagramLocalizedDescription("DiagramImageStretchMode")]
        [DefaultValue(typeof(StretchMode), "Uniform")]
        public virtual StretchMode StretchMode {
            get { return _StretchMode; }
            set {
                if(_StretchMode == value) return;
                var oldValue = _StretchMode;
                _StretchMode = value;
                this.Controller().OnStretchChanged(oldValue);
                OnPropertiesChanged();
            }
        }
        [Browsable(false)]
        public ShapeGeometry PlaceholderGeometry {
            get { return _PlaceholderGeometry; }
            // Writable from outside only through IDiagramImage.PlaceholderGeometry; a change
            // raises no notification of its own.
            private set {
                if(_PlaceholderGeometry == value) return;
                _PlaceholderGeometry = value;
            }
        }
        [DevExpressXtraDiagramLocalizedDescription("DiagramImageSourceImageSize")]
        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public SizeF SourceImageSize {
            get { return _SourceImageSize; }
            // Set only by UpdateImage and ResetSourceImageSize, and hidden from designer
            // serialization.
            private set {
                if(_SourceImageSize == value) return;
                _SourceImageSize = value;
            }
        }
        protected bool ShouldSerializeSourceImageSize() {
            return SourceImageSize != Size.Empty;
        }
        protected void ResetSourceImageSize() {
            SourceImageSize = Size.Empty;
        }

        /// <summary>
        /// The getter always returns false and assignments are ignored; GetHiddenProperties also
        /// adds CanEdit to the hidden property names.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override bool? CanEdit { get { return false; } set { } }
        internal override System.Collections.Generic.IEnumerable<string> GetHiddenProperties() {
            return base.GetHiddenProperties().Concat(new[] { "CanEdit" });
        }
    }
}

namespace DevExpress.XtraDiagram.Base {
    using System;
    using System.Drawing;
    using DevExpress.Utils.Drawing;

    /// <summary>
    /// Draw wraps the subclass's DrawImpl, and the virtual helpers derive pen weight and colors
    /// from the appearance, passing back, border and shadow colors through the fade-out function.
    /// </summary>
    public abstract class DiagramItemDecoratorBase : IDiagramItemDecorator {

        public void Draw(GraphicsCache cache, DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation, IDiagramItemView itemView, SizeF size,
            float zoomFactor, CustomDrawItemMode drawMode) {
            // The old smoothing mode is restored in finally, so the shared Graphics gets its state
            // back even if DrawImpl throws.
            var oldSmoothingMode = cache.Graphics.SmoothingMode;
            cache.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            try {
                DrawImpl(cache, appearance, fadeOutAnimation, itemView, size, zoomFactor, drawMode);

            } finally {
                cache.Graphics.SmoothingMode = oldSmoothingMode;
            }
        }

        protected abstract void DrawImpl(GraphicsCache cache, DiagramAppearanceObject appearance,
            Func<Color, Color> fadeOutAnimation, IDiagramItemView itemView, SizeF size, float zoomFactor, CustomDrawItemMode drawMode);

        protected virtual int GetPenWeight(SizeF size, DiagramAppearanceObject appearance) {
            return appearance.BorderSize;
        }
        protected virtual Color GetBackColor(DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation) {
            return fadeOutAnimation(appearance.BackColor);
        }
        protected virtual Color GetBorderColor(DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation) {
            return fadeOutAnimation(appearance.BorderColor);
        }
        /// <summary>
        /// The shadow color is taken from the back color, not from a separate appearance value.
        /// </summary>
        protected virtual Color GetShadowColor(DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation) {
            return fadeOutAnimation(appearance.BackColor);

        }
        /// <summary>
        /// A border size of zero or less gives a transparent pen color, so the border draws
        /// invisibly while the pen weight stays as given.
        /// </summary>
        protected virtual Color GetPenColor(SizeF size, DiagramAppearanceObject appearance, Func<Color, Color> fadeOutAnimation) {
            var penWeight = GetPenWeight(size, appearance);
            if(penWeight <= 0) return Color.Transparent;
            return GetBorderColor(appearance, fadeOutAnimation);
        }
    }
}
