/*
 * Page-parameters command that carries PageSetupTabs.LayoutAndRouting as its parameter, under its
 * own command id and localized caption and tooltip strings; the rest of its behavior comes from
 * DiagramSetPageParametersBaseCommand.
 */
using DevExpress.Diagram.Core.Localization;
using DevExpress.Diagram.Core;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraDiagram.Utils;
using DevExpress.XtraDiagram.Bars;

namespace DevExpress.XtraDiagram.Commands {
    public class DiagramSetPageParametersViaGroupCaption_LayoutAndRoutingCommand : DiagramSetPageParametersBaseCommand {
        public DiagramSetPageParametersViaGroupCaption_LayoutAndRoutingCommand(DiagramControl control)
            : base(control, DiagramCommandId.SetPageParametersViaGroupCaption_LayoutAndRouting) {
        }

        /// <summary>
        /// This value is the only behavioral difference from the page-size command, which returns
        /// PageSetupTabs.PageSize.
        /// </summary>
        override protected PageSetupTabs GetCommandParameter() {
            return PageSetupTabs.LayoutAndRouting;
        }

        override public DiagramControlStringId MenuCaptionStringId {
            get { return DiagramControlStringId.DiagramPageParametersSubmenuCaption_LayoutAndRoutingCommand; }
        }

        override public DiagramControlStringId DescriptionStringId {
            get { return DiagramControlStringId.DiagramPageParametersSubmenuTooltip_LayoutAndRoutingCommand; }
        }
    }
}
