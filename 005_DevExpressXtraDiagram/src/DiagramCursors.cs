/*
 * Maps each core DiagramCursor value to a WinForms Cursor. The custom cursors are loaded once into
 * static fields from embedded .cur resources when the class is first used. A resource that fails
 * to load throws ArgumentException, and because this happens during static initialization it
 * surfaces as a TypeInitializationException. Several values share one cursor, two cases return
 * stock cursors, and any value not listed throws. Each call returns the same shared instance, so
 * disposing a returned cursor would affect every later caller.
 */
using System;
using System.Windows.Forms;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.XtraDiagram.Native;
using DiagramCursor = DevExpress.Diagram.Core.Native.DiagramCursor;

namespace DevExpress.XtraDiagram {
	public static class DiagramCursors {
		static readonly Cursor DefaultCursor = Cursors.Default;
		static readonly Cursor ArrowCursor = GetCursor("Arrow.cur");
		static readonly Cursor CrossCursor = GetCursor("Cross.cur");
		static readonly Cursor HoverRotationCursor = GetCursor("HoverRotation.cur");
		static readonly Cursor MoveCursor = GetCursor("Move.cur");
		static readonly Cursor SizeNESWCursor = GetCursor("SizeNESW.cur");
		static readonly Cursor SizeNSCursor = GetCursor("SizeNS.cur");
		static readonly Cursor SizeNWSECursor = GetCursor("SizeNWSE.cur");
		static readonly Cursor RotationCursor = GetCursor("Rotation.cur");
		static readonly Cursor SizeWECursor = GetCursor("SizeWE.cur");
		static readonly Cursor DrawFreeConnectorCursor = GetCursor("DrawFreeConnector.cur");
		static readonly Cursor NoCursor = GetCursor("No.cur");
		static readonly Cursor SizeAllCursor = GetCursor("SizeAll.cur");
		static readonly Cursor DrawConnectedConnectorCursor = GetCursor("DrawConnectedConnector.cur");
		static readonly Cursor HandPreviewCursor = GetCursor("HandPreview.cur");
		static readonly Cursor HandDragPreviewCursor = GetCursor("HandDragPreview.cur");
		static readonly Cursor DragRemoveCursor = GetCursor("DragRemove.cur");
		static readonly Cursor CopyCursor = GetCursor("Copy.cur");

		/// <summary>
		/// Reads the named resource stream through GetCursorStream and creates a native cursor from
		/// it. A zero handle means creation failed.
		/// </summary>
		static Cursor GetCursor(string name) {
			var ptr = Win32.CreateCursor(name.GetCursorStream());
			if(ptr == IntPtr.Zero) throw new ArgumentException("name");
			return new Cursor(ptr);
		}

		/// <summary>
		/// Extension method, called as value.ToCursor().
		/// </summary>
		public static Cursor ToCursor(this DiagramCursor cursor) {
			switch(cursor) {
				case Diagram.Core.Native.DiagramCursor.Default: return DefaultCursor;
				case Diagram.Core.Native.DiagramCursor.No: return NoCursor;
				case Diagram.Core.Native.DiagramCursor.ShapeCopy:
				case Diagram.Core.Native.DiagramCursor.ShapeCopyNoDrop: return CopyCursor;
				case Diagram.Core.Native.DiagramCursor.ShapeMove: return MoveCursor;
				case Diagram.Core.Native.DiagramCursor.DrawText:
				// DrawText and DrawShape share the cross cursor, as do DrawConnection and
				// DrawConnectorByEndPoint further down.
				case Diagram.Core.Native.DiagramCursor.DrawShape: return CrossCursor;
				case Diagram.Core.Native.DiagramCursor.SizeHorizontalToLeft:
				// AdjustmentControl uses the same horizontal resize cursor as
				// SizeHorizontalToLeft.
				case Diagram.Core.Native.DiagramCursor.AdjustmentControl: return SizeWECursor;
				case Diagram.Core.Native.DiagramCursor.SizeVertical:
				case Diagram.Core.Native.DiagramCursor.Connection: return SizeNSCursor;
				case Diagram.Core.Native.DiagramCursor.SizeDiagonalFromTopRightToBottomLeft:
				case Diagram.Core.Native.DiagramCursor.Connector: return SizeNESWCursor;
				case Diagram.Core.Native.DiagramCursor.SizeDiagonalFromBottomRightToTopLeft:
				case Diagram.Core.Native.DiagramCursor.Corner: return SizeNWSECursor;
				case Diagram.Core.Native.DiagramCursor.ScrollAll: return SizeAllCursor;
				case Diagram.Core.Native.DiagramCursor.DrawConnection: return CrossCursor;
				case Diagram.Core.Native.DiagramCursor.RotationRelease: return HoverRotationCursor;
				case Diagram.Core.Native.DiagramCursor.RotationDrag: return RotationCursor;
				// ScrollAllClose gives the same size-all cursor as ScrollAll.
				case DiagramCursor.ScrollAllClose: return SizeAllCursor;
				case Diagram.Core.Native.DiagramCursor.DrawConnectorByEndPoint: return CrossCursor;
				case Diagram.Core.Native.DiagramCursor.DrawFreeConnector: return DrawFreeConnectorCursor;
				case Diagram.Core.Native.DiagramCursor.DrawConnectedConnector: return DrawConnectedConnectorCursor;
				// Uses the stock Hand cursor rather than an embedded resource.
				case Diagram.Core.Native.DiagramCursor.ScrollMode: return Cursors.Hand;
				case Diagram.Core.Native.DiagramCursor.HandPreview: return HandPreviewCursor;
				case Diagram.Core.Native.DiagramCursor.HandDragPreview: return HandDragPreviewCursor;
				case Diagram.Core.Native.DiagramCursor.DragRemove: return DragRemoveCursor;
				// Any enum value missing from this switch throws, so new DiagramCursor members
				// must be added here.
				default: throw new InvalidOperationException();
			}
		}
	}
}
