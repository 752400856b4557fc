/*
 * Immutable grip size and vertical offset for a rotation grip; Empty supplies a zero size and a
 * zero offset.
 */
using System.Drawing;
namespace DevExpress.XtraDiagram.Base {
	public struct RotationGripViewInfo {
		public readonly SizeF GripSize;
		public readonly float VertOffset;
		public RotationGripViewInfo(SizeF gripSize, float vertOffset) {
			this.GripSize = gripSize;
			this.VertOffset = vertOffset;
		}
		public static readonly RotationGripViewInfo Empty = new RotationGripViewInfo(SizeF.Empty, 0f);
	}
}
