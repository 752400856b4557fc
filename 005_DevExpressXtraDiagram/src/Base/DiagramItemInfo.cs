/*
 * Pairs an item's lazily built view with its appearance and disposes both.
 */
using System;
using DevExpress.Internal;
using DevExpress.XtraDiagram.Extensions;
using DevExpress.XtraDiagram.Paint;

namespace DevExpress.XtraDiagram.Base {
	public class DiagramItemInfo : IDisposable {
		readonly Lazy<IDiagramItemView> view;
		public readonly DiagramAppearanceObject Appearance;
		public IDiagramItemView View { get { return view.Value; } }
		internal DiagramItemInfo(Lazy<IDiagramItemView> view, DiagramAppearanceObject appearance) {
			this.view = view;
			Appearance = appearance;
		}
		public void Dispose() {
			// The check on IsValueCreated keeps Dispose from building a view only to throw it
			// away.
			if(view.IsValueCreated && view.Value != null) 
				View.Dispose();
			Appearance.Dispose();
		}
	}
}
