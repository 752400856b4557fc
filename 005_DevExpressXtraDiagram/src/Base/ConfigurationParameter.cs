/*
 * Immutable pairing of a parameter's view info with the display bounds it occupies, both fixed
 * when the value is constructed.
 */
using System.Drawing;
using DevExpress.Diagram.Core;
namespace DevExpress.XtraDiagram.Base {
	public struct ConfigurationParameter {
		public readonly RectangleF DisplayBounds;
		public readonly ParameterViewInfo Parameter;
		public ConfigurationParameter(RectangleF displayBounds, ParameterViewInfo parameter) {
			this.DisplayBounds = displayBounds;
			this.Parameter = parameter;
		}
	}
}
