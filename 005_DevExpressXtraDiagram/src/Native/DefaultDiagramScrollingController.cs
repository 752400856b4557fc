/*
 * A scrolling controller that adds nothing to its base class beyond passing the owner control.
 */
namespace DevExpress.XtraDiagram.Native {
	using DevExpress.XtraDiagram;
	using DevExpress.XtraEditors;
	public class DefaultDiagramScrollingController : DiagramScrollingControllerBase {
		public DefaultDiagramScrollingController(BaseControl owner) : base(owner) { }
	}
}
