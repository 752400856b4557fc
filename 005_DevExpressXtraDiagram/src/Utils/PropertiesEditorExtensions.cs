/*
 * Gets the property grid behind a properties editor.
 */
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.XtraDiagram.Extensions;
using DevExpress.XtraDiagram.ViewInfo;

namespace DevExpress.XtraDiagram.Utils {
	static class PropertiesEditorExtensions {
		#region IPropertiesEditor
		/// <summary>
		/// A surrogate yields its wrapped grid. Otherwise the editor itself is returned if it is a
		/// grid, and null if it is not.
		/// </summary>
		public static DevExpress.XtraVerticalGrid.PropertyGridControl PropertyGrid(this DevExpress.Data.IPropertiesEditor propertiesEditor) {
			var propertyGridSurrogate = propertiesEditor as IPropertyGridSurrogate;
			if (propertyGridSurrogate != null)
				return propertyGridSurrogate.PropertyGrid;
			return propertiesEditor as DevExpress.XtraVerticalGrid.PropertyGridControl;
		}
		#endregion IPropertiesEditor
	}
}
