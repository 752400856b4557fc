/*
 * Holds what a handler needs to custom-draw one diagram item: the graphics surface, the item, its
 * size, the drawing context, and a callback that draws the item the default way. Appearance is a
 * lazily made clone, so a handler can change it without touching the object the caller passed in.
 */
using System;
using System.Drawing;

namespace DevExpress.XtraDiagram {
	public class CustomDrawItemEventArgs : EventArgs {
		Action<DiagramAppearanceObject,CustomDrawItemMode> defaultDraw;
		readonly Lazy<DiagramAppearanceObject> appearance;
		public DiagramItem Item { get; private set; }
		public DiagramDrawingContext Context { get; private set; }
		public DiagramAppearanceObject Appearance { get { return appearance.Value; } }
		public bool Handled { get; set; }
		public SizeF Size { get; private set; }
		public Graphics Graphics { get; private set; }
		public CustomDrawItemEventArgs(Graphics graphics, DiagramItem item, Action<DiagramAppearanceObject,CustomDrawItemMode> defaultDraw,
			DiagramAppearanceObject appearance, SizeF size, DiagramDrawingContext context) {
			Graphics = graphics;
			Item = item;
			this.defaultDraw = defaultDraw;
			// The clone is made once, on the first read of Appearance or the first DefaultDraw
			// call, and is never made if neither happens.
			this.appearance = new Lazy<DiagramAppearanceObject>(() => (DiagramAppearanceObject)appearance.Clone());
			Size = size;
			Context = context;
		}
		/// <summary>
		/// Passes the same cloned appearance, so edits a handler made to Appearance beforehand
		/// reach the default drawing.
		/// </summary>
		public void DefaultDraw(CustomDrawItemMode drawMode = CustomDrawItemMode.All) {
			defaultDraw(Appearance, drawMode);
		}
	}
}
