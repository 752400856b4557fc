/*
 * Page-parameters command that carries PageSetupTabs.PageSize as its parameter, under its own
 * command id and localized caption and tooltip strings; the rest comes from
 * DiagramSetPageParametersBaseCommand.
 */
using DevExpress.Diagram.Core.Localization;
using DevExpress.Diagram.Core;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraDiagram.Utils;
using DevExpress.XtraDiagram.Bars;

namespace DevExpress.XtraDiagram.Commands {
    public class DiagramSetPageParametersViaGroupCaption_PageSizeCommand : DiagramSetPageParametersBaseCommand {
        public DiagramSetPageParametersViaGroupCaption_PageSizeCommand(DiagramControl control)
            : base(control, DiagramCommandId.SetPageParametersViaGroupCaption_PageSize) {
        }

        /// <summary>
        /// When changing this value, change the caption and tooltip string ids below with it, so
        /// the menu text matches the parameter.
        /// </summary>
        override protected PageSetupTabs GetCommandParameter() {
            return PageSetupTabs.PageSize;
        }

        override public DiagramControlStringId MenuCaptionStringId {
            get { return DiagramControlStringId.DiagramPageParametersSubmenuCaption_PageSizeCommand; }
        }

        override public DiagramControlStringId DescriptionStringId {
            get { return DiagramControlStringId.DiagramPageParametersSubmenuTooltip_PageSizeCommand; }
        }
    }
}
