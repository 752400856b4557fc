/*
 * Binds the core hit-test result to this control's item, shape and connector types. It is filled
 * by the visitor callback.
 */
using System;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;

namespace DevExpress.XtraDiagram {
	public sealed class DiagramHitInfo : DiagramHitInfoCore<DiagramItem, DiagramShape, DiagramConnector> {
		internal DiagramHitInfo(Action<HitInfoCallbacks> visitor)
			: base(visitor) {
		}
	}
}
