/*
 * A ribbon page group whose only behaviour is a default caption taken from the localizer's
 * appearance group string. It is marked obsolete and hidden from editor browsing.
 */
namespace DevExpress.XtraDiagram.Bars {
	using System;
	using System.ComponentModel;
	using System.Linq;
	using System.Text;
	using DevExpress.Diagram.Core.Localization;
	[EditorBrowsable(EditorBrowsableState.Never)]
	[Obsolete("This page group is to be removed from ribbon in future.")]
	public class DiagramAppearanceRibbonPageGroup : DiagramRibbonPageGroup {
		public DiagramAppearanceRibbonPageGroup() : base() { }
		public override string DefaultText { get { return DiagramControlLocalizer.GetString(DiagramControlStringId.AppearanceGroupCaption); } }
	}
}
