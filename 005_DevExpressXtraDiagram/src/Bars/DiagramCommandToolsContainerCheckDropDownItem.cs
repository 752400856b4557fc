/*
 * Drop-down check button for the ToolsContainer diagram command, shown small with text in both
 * ribbon and menu, whose list holds four shape tool check items: rectangle, ellipse, right
 * triangle and hexagon.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands;
namespace DevExpress.XtraDiagram.Bars {
    public class DiagramCommandToolsContainerCheckDropDownItem : DiagramCommandCheckDropDownButtonItem {
        protected override DiagramCommandId CommandId { get { return DiagramCommandId.ToolsContainer; } }

		private bool allowInit = true;
        public DiagramCommandToolsContainerCheckDropDownItem() {
            if (allowInit) {
                RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText;
                MenuDrawMode = DevExpress.XtraBars.MenuDrawMode.SmallImagesText;
            }
        }
        /// <summary>
        /// Each call builds new item instances, named bRectangle through bHexagon, in this fixed
        /// order.
        /// </summary>
        protected override BarItem[] GetBarItems() {
            return new BarItem[] {
			new DiagramCommandSelectRectangleToolBarCheckItem() {
				Name = "bRectangle"
			},
			new DiagramCommandSelectEllipseToolBarCheckItem() {
				Name = "bEllipse"
			},
			new DiagramCommandSelectRightTriangleToolBarCheckItem() {
				Name = "bRightTriangle"
			},
			new DiagramCommandSelectHexagonToolBarCheckItem() {
				Name = "bHexagon"
			}

            };
        }
    }
}
