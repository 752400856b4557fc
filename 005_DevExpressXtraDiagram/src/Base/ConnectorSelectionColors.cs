/*
 * Immutable value types that group the colors used to draw the parts of a connector's selection:
 * the outline and its size grips, free begin and end points, connected points, intermediate points
 * and protection markers. Each struct takes all its colors in its constructor and exposes them
 * only through get-only properties over readonly fields, so an instance cannot change once built.
 * Because these are structs, a default instance holds default(Color) in every slot.
 */
using DevExpress.Diagram.Core.Native;
using System.Drawing;

namespace DevExpress.XtraDiagram.Base {
    /// <summary>
    /// Three colors, used together: the outline, the size grips and the grip corners.
    /// </summary>
    public struct ConnectorSelectionColors {
        private readonly Color border;
        private readonly Color sizeGrip;
        private readonly Color gripCorner;

        public ConnectorSelectionColors(Color border, Color sizeGrip, Color gripCorner) {
            this.border = border;
            this.sizeGrip = sizeGrip;
            this.gripCorner = gripCorner;
        }

        public Color Border { get { return this.border; } }
        public Color SizeGrip { get { return this.sizeGrip; } }
        public Color GripCorner { get { return this.gripCorner; } }
    }
    /// <summary>
    /// Unlike the end-point variant, this one carries no background color, only border and corner.
    /// </summary>
    public struct ConnectorSelectionFreeBeginPointColors {
        private readonly Color border;
        private readonly Color corner;

        public ConnectorSelectionFreeBeginPointColors(Color border, Color corner) {
            this.border = border;
            this.corner = corner;
        }

        public Color Border { get { return this.border; } }
        public Color Corner { get { return this.corner; } }
    }

    public struct ConnectorSelectionConnectedPointColors {
        private readonly Color back;
        private readonly Color border;

        public ConnectorSelectionConnectedPointColors(Color back, Color border) {
            this.back = back;
            this.border = border;
        }

        public Color Back { get { return this.back; } }
        public Color Border { get { return this.border; } }
    }
    /// <summary>
    /// Same border and corner pair as the begin-point struct, plus a background color.
    /// </summary>
    public struct ConnectorSelectionFreeEndPointColors {
        private readonly Color border;
        private readonly Color back;
        private readonly Color corner;

        public ConnectorSelectionFreeEndPointColors(Color border, Color back, Color corner) {
            this.border = border;
            this.back = back;
            this.corner = corner;
        }

        public Color Border { get { return this.border; } }
        public Color Back { get { return this.back; } }
        public Color Corner { get { return this.corner; } }
    }
    /// <summary>
    /// Single-color struct: only a background is supplied.
    /// </summary>
    public struct ConnectorSelectionIntermediatePointColors {
        private readonly Color back;

        public ConnectorSelectionIntermediatePointColors(Color back) {
            this.back = back;
        }

        public Color Back { get { return this.back; } }
    }
    public struct ConnectorProtectionMarkerColors {
        private readonly Color back;
        private readonly Color border;

        public ConnectorProtectionMarkerColors(Color back, Color border) {
            this.back = back;
            this.border = border;
        }

        public Color Back { get { return this.back; } }
        public Color Border { get { return this.border; } }
    }
}
