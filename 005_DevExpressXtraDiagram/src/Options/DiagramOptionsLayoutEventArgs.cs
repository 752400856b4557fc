/*
 * Event arguments that carry an option's name and the value it is changing to; both are fixed in
 * the constructor. The view-option subclass adds a flag that marks the change as a zoom-factor
 * change.
 */
using System;

namespace DevExpress.XtraDiagram.Options {
	public class DiagramOptionsChangingEventArgs : EventArgs {
		private readonly string name;
		private readonly object value;
		public DiagramOptionsChangingEventArgs(string name, object value) {
			this.name = name;
			this.value = value;
		}
		public string Name { get { return name; } }
		public object Value { get { return value; } }
	}
	public class DiagramViewOptionChangingEventArgs : DiagramOptionsChangingEventArgs {
		private readonly bool zoomFactorChanging = false;
		/// <summary>
		/// The flag is false unless the caller passes true, so existing two-argument callers report
		/// a change that is not a zoom-factor change.
		/// </summary>
		public DiagramViewOptionChangingEventArgs(string name, object value, bool zoomFactorChanging = false) : base(name, value) {
			this.zoomFactorChanging = zoomFactorChanging;
		}
		public bool IsZoomFactorChanging { get { return zoomFactorChanging; } }
	}
}
