/*
 * Sizes and places a diagram item's in-place text editor, scaling measurements by the root
 * DiagramControl's zoom factor. Match chooses a per-kind delegate for shapes, connectors or
 * containers, falling back to a default. Padding and available size feed
 * CalcDiagramEditorTextRect, which aligns a text box vertically, while CalcActualDisplayBounds
 * adjusts the final bounds per kind against a zoomed minimum height.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Adorners;
using DevExpress.XtraDiagram.Extensions;
using DevExpress.XtraDiagram.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraDiagram.Adorners {
	static class DiagramInplaceEditorHelper {
		/// <summary>
		/// Only containers have padding; other kinds get the default Padding.
		/// </summary>
		internal static Padding GetPadding(DiagramItem item) {
			float zoom = ((DiagramControl)item.GetRootDiagram()).OptionsView.ZoomFactor;
			return Match<Padding>(item,
					container: container => container.HeaderPadding.Scale(zoom));
		}
		/// <summary>
		/// Containers keep a zoomed width but InfinitySize's height; connectors take InfinitySize;
		/// unmatched items get an empty Size.
		/// </summary>
		internal static Size GetAvailableSize(DiagramItem item) {
			float zoom = ((DiagramControl)item.GetRootDiagram()).OptionsView.ZoomFactor;
			Func<DiagramShape, Size> shapeProvider = shape => 
				shape.Controller.InactiveEditorBounds.Size.ScaleSize(zoom).ToPlatformSize().RoundToSize();
			Func<DiagramContainer, Size> containerProvider = container => {
				int w = (int)Math.Round(container.Controller.InactiveEditorBounds.Width * zoom);
				var size = new Size(w, DiagramTextUtils.InfinitySize.Height);
				return size;
			};
			return Match<Size>(item,
					shape: shapeProvider,
					connector: connector => DiagramTextUtils.InfinitySize,
					container: containerProvider);
		}
		internal static RectangleF CalcActualDisplayBounds(DiagramItem item, RectangleF displayBounds, Size bestSize) {
			Func<RectangleF, Size, float, RectangleF> defaultMethod = (bounds, _bestSize, _minHeight) => bounds;
			Func<RectangleF, Size, float, RectangleF> method = Match<Func<RectangleF, Size, float, RectangleF>>(item,
					shape: _shape => defaultMethod,
					connector: _connector => CalcConnectorActualDisplayBounds,
					container: _container => CalcContainerActualDisplayBounds,
					defaultValue: defaultMethod);
			// The controller's minimum height is zoomed, e.g. 10 at zoom 1.5 gives 15.
			var minHeight = (float)item.Controller.GetInplaceEditAdornerMinHeight();
			var zoom = ((DiagramControl)item.GetRootDiagram()).OptionsView.ZoomFactor;
			minHeight *= zoom;
			return method(displayBounds, bestSize, minHeight);
		}
		/// <summary>
		/// A matching kind with a null delegate falls through to the later tests, then to
		/// defaultValue.
		/// </summary>
		static T Match<T>(DiagramItem item, Func<DiagramShape, T> shape = null, Func<DiagramConnector, T> connector = null, Func<DiagramContainer, T> container = null, T defaultValue = default(T)) {
			if(item is DiagramShape)
				if(shape != null)
					return shape((DiagramShape)item);
			if(item is DiagramConnector)
				if(connector != null)
					return connector((DiagramConnector)item);
			if(item is DiagramContainer)
				if(container != null)
					return container((DiagramContainer)item);
			return defaultValue;
		}
		static RectangleF CalcContainerActualDisplayBounds(RectangleF displayBounds, Size bestSize, float minHeight) {
			var result = new RectangleF(
				displayBounds.Location,
				new SizeF(displayBounds.Width, Math.Max(bestSize.Height, minHeight))
			);
			// Adds 2 above and below: Y moves up 2 and height gains 4, e.g. max(12, 15) = 15
			// becomes 19.
			result.Inflate(0f,2);
			return result;
		}
		/// <summary>
		/// Ignores the size of displayBounds: the best text size at its location, at least
		/// minHeight tall, then grown by 1 on every side.
		/// </summary>
		static RectangleF CalcConnectorActualDisplayBounds(RectangleF displayBounds, Size bestTextSize, float minHeight) {
			var result = DevExpress.XtraDiagram.Extensions.SizeExtensions.CreateRect((SizeF)bestTextSize, displayBounds.Location);
			result.Height = Math.Max(minHeight, result.Height);
			return System.Drawing.RectangleF.Inflate(result, 1f, 1f).EnlargeToRectangle();
		}
		/// <summary>
		/// Works in local coordinates from the origin and returns Empty when the padding leaves no
		/// positive width or height.
		/// </summary>
		internal static Rectangle CalcDiagramEditorTextRect(Size availableSize, Padding padding, VertAlignment vertAlignment, int textBoxBestHeight) {
			var availableRect = new Rectangle(new Point(), availableSize);
			availableRect = availableRect.InflateRect(padding.Invert());
			if(availableRect.Width <= 0 || availableRect.Height <= 0)
				return Rectangle.Empty;
			availableRect = CalcDiagramEditorTextRect(availableRect, textBoxBestHeight, vertAlignment);
			return availableRect;
		}
		/// <summary>
		/// A text box taller than the room gets the whole room.
		/// </summary>
		static Rectangle CalcDiagramEditorTextRect(Rectangle textRect, int textBoxBestHeight, VertAlignment vertAlignment) {
			if(textRect.IsEmpty)
				return Rectangle.Empty;
			if(textBoxBestHeight > textRect.Height)
				return textRect;
			int yPosition = textRect.Y;
			// Integer halves: height 101 and best height 31 give Y + 35; Bottom gives Y + 70;
			// other alignments keep Y.
			if(vertAlignment == VertAlignment.Default || vertAlignment == VertAlignment.Center)
				yPosition += textRect.Height / 2 - textBoxBestHeight / 2;
			else if(vertAlignment == VertAlignment.Bottom)
				yPosition += textRect.Height - textBoxBestHeight;
			return new Rectangle(textRect.X, yPosition, textRect.Width, textBoxBestHeight);
		}
	}
}
