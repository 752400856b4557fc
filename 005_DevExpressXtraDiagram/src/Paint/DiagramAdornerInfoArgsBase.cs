/*
 * Holds the drawing arguments for diagram adorners. The base class keeps the adorner given to
 * Initialize and a cache that is assigned separately and starts as null. Graphics and
 * DisplayBounds read through the cache and the adorner, so Initialize must run and Cache must be
 * set before either is read. The selection subclass captures, at Initialize, the selection
 * adorner's grip rectangles and capabilities, the selection colors, the current animations and the
 * rotation image.
 */
using System.Drawing;
using System.Linq;
using DevExpress.Diagram.Core;
using DevExpress.Utils.Drawing;
using DevExpress.XtraDiagram.Adorners;
using DevExpress.XtraDiagram.Native.Animations;
using DevExpress.XtraDiagram.ViewInfo;

namespace DevExpress.XtraDiagram.Paint {
	public abstract class DiagramAdornerObjectInfoArgsBase {
		DiagramAdornerBase adorner;
		public DiagramAdornerObjectInfoArgsBase() {
			Cache = null;
		}
		public virtual void Initialize(DiagramControlViewInfo viewInfo, DiagramDefaultAppearances appearances, DiagramAdornerBase adorner) {
			this.adorner = adorner;
		}
		public GraphicsCache Cache { get; set; }
		public Graphics Graphics { get { return Cache.Graphics; } }
		public RectangleF DisplayBounds { get { return adorner.DisplayBounds; } }
	}
	public class DiagramSelectionAdornerObjectInfoArgs : DiagramAdornerObjectInfoArgsBase {
		public override void Initialize(DiagramControlViewInfo viewInfo, DiagramDefaultAppearances appearances, DiagramAdornerBase adorner) {
			// The cast runs before base initialization, so an adorner that is not a selection
			// adorner throws before anything is stored.
			DiagramSelectionAdorner selectionAdorner = (DiagramSelectionAdorner)adorner;
			base.Initialize(viewInfo, appearances, adorner);
			// ToArray copies the rectangles into a new array, so the args keep the grip positions
			// as they were at Initialize.
			ResizeGripRects = selectionAdorner.DisplayRects.ToArray();
			RotationGripDisplayBounds = selectionAdorner.RotationGripDisplayBounds;
			DrawSizeGrips = selectionAdorner.CanResize;
			DrawRotationGlyph = selectionAdorner.CanRotate;
			BorderColor = appearances.GetSelectionBorderColor();
			SizeGripColor = appearances.GetSelectionSizeGripColor();
			SizeGripCornerColor = appearances.GetSelectionSizeGripCornerColor();
			// The animation controller's current animations are captured here; a null value means
			// none is running, and Initialize must run again to see a later state.
			FadeOutAnimation = viewInfo.AnimationController.ItemFadeOutAnimation;
			BoundsAnimation = viewInfo.AnimationController.ItemSelectionBoundsAnimation;
			RotateImage = viewInfo.RotationImage;
		}
		public bool DrawSizeGrips { get; private set; }
		public bool DrawRotationGlyph { get; private set; }
		public Color BorderColor { get; private set; }
		public Color SizeGripColor { get; private set; }
		public Color SizeGripCornerColor { get; private set; }
		public RectangleF[] ResizeGripRects { get; private set; }
		public Image RotateImage { get; private set; }
		/// <summary>
		/// These flags only test whether the captured animations are non-null.
		/// </summary>
		public bool InFadeOutAnimation { get { return FadeOutAnimation != null; } }
		public bool InBoundsAnimation { get { return BoundsAnimation != null; } }
		public DiagramItemFadeOutAnimation FadeOutAnimation { get; private set; }
		public DiagramItemSelectionBoundsAnimation BoundsAnimation { get; private set; }
		public RectangleF RotationGripDisplayBounds { get; private set; }
	}
}
