// Stand-in for the rest of the diagram control's assembly (DevExpress.XtraDiagram.Commands: the command bases and the
// factory that makes a command for an id), which no registry serves. Compiled into 005's assembly, since these
// classes and 005's use each other. Plain: a command runs its engine command on the control with its parameter;
// the factory knows 005's commands; other ids have no command, so their bar items stay disabled.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Commands;
using DevExpress.Diagram.Core.Localization;
using DevExpress.Utils.Commands;
using DevExpress.XtraDiagram.Bars;

namespace DevExpress.XtraDiagram.Commands
{
    /// <summary>A command of the control: enabled when its engine command can run, running it on a click.</summary>
    public abstract class XtraDiagramCommand : ControlCommand<DiagramControl, DiagramCommandId, DiagramControlStringId>
    {
        readonly DiagramCommand command;
        readonly DiagramCommandId id;

        protected XtraDiagramCommand(DiagramControl control, DiagramCommand command, DiagramCommandId id) : base(control)
        {
            this.command = command;
            this.id = id;
        }

        public DiagramControl Diagram { get { return Control; } }
        public override DiagramCommandId Id { get { return id; } }
        /// <summary>
        /// In this stub both string ids are fixed at None, so unless a subclass overrides them,
        /// MenuCaption falls back to the words of the class name; DevExpress's own diagram commands
        /// give localized string ids for their captions and descriptions.
        /// </summary>
        public override DiagramControlStringId MenuCaptionStringId { get { return DiagramControlStringId.None; } }
        public override DiagramControlStringId DescriptionStringId { get { return DiagramControlStringId.None; } }

        /// <summary>The localized caption; without one, the words of the command's class name ("DiagramCopyCommand" is "Copy").</summary>
        public override string MenuCaption
        {
            get
            {
                if (MenuCaptionStringId != DiagramControlStringId.None)
                    return DiagramControlLocalizer.GetString(MenuCaptionStringId);
                string name = Regex.Replace(GetType().Name, "^Diagram|Command$", string.Empty).Replace('_', ' ');
                return Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " ");
            }
        }

        public override string Description { get { return DiagramControlLocalizer.GetString(DescriptionStringId); } }

        protected virtual object GetParameter() { return null; }

        protected override void UpdateUIStateCore(ICommandUIState state) { UpdateUIStateCoreInternal(state); }

        protected virtual void UpdateUIStateCoreInternal(ICommandUIState state)
        {
            state.Enabled = command.CanExecute(Diagram, GetParameter());
        }

        public override void ForceExecute(ICommandUIState state)
        {
            command.Execute(Diagram, GetParameter());
            Diagram.Commands.InvalidateCommands();
        }
    }

    public abstract class XtraDiagramCommand<TParameter> : XtraDiagramCommand
    {
        protected XtraDiagramCommand(DiagramControl control, DiagramCommand command, DiagramCommandId id) : base(control, command, id) { }

        protected abstract TParameter GetCommandParameter();
        protected override object GetParameter() { return GetCommandParameter(); }
    }

    public class SimpleXtraDiagramCommand : XtraDiagramCommand
    {
        public SimpleXtraDiagramCommand(DiagramControl control, DiagramCommand command, DiagramCommandId id) : base(control, command, id) { }
    }

    /// <summary>Sets the header padding of the selected containers; checked while the first one has it.</summary>
    public abstract class DiagramContainerHeaderPaddingBaseCommand : XtraDiagramCommand<ContainerPaddings>
    {
        static readonly DiagramCommand SetHeaderPaddingCommand = new DiagramCommand("ContainerHeaderPadding",
            (d, p) => d.SelectedItems.OfType<IDiagramContainer>().Any(),
            (d, p) =>
            {
                foreach (IDiagramContainer container in d.SelectedItems.OfType<IDiagramContainer>())
                    container.HeaderPadding = ToThickness((ContainerPaddings)p);
            });

        protected DiagramContainerHeaderPaddingBaseCommand(DiagramControl control, DiagramCommandId id) : base(control, SetHeaderPaddingCommand, id) { }

        /// <summary>The padding a value stands for: its number (P12 is 12) on each side.</summary>
        static ThicknessInfo ToThickness(ContainerPaddings padding)
        {
            double size = double.Parse(padding.ToString().Substring(1));
            return new ThicknessInfo(size, size, size, size);
        }

        protected override void UpdateUIStateCoreInternal(ICommandUIState state)
        {
            base.UpdateUIStateCoreInternal(state);
            IDiagramContainer container = ((IDiagramControl)Diagram).SelectedItems.OfType<IDiagramContainer>().FirstOrDefault();
            state.Checked = container != null && container.HeaderPadding.Equals(ToThickness(GetCommandParameter()));
        }
    }

    /// <summary>Shows the page setup dialog at a tab; the diagram takes its values on OK.</summary>
    public abstract class DiagramSetPageParametersBaseCommand : XtraDiagramCommand<PageSetupTabs>
    {
        static readonly DiagramCommand ShowPageSetupCommand = new DiagramCommand("SetPageParameters", (d, p) => true, (d, p) => ((DiagramControl)d).ShowPageSetupForm((PageSetupTabs)p));

        protected DiagramSetPageParametersBaseCommand(DiagramControl control, DiagramCommandId id) : base(control, ShowPageSetupCommand, id) { }
    }

    /// <summary>Makes the control's command for an id.</summary>
    static class DiagramCommandFactory
    {
        static readonly Dictionary<DiagramCommandId, Func<DiagramControl, XtraDiagramCommand>> commands = new Dictionary<DiagramCommandId, Func<DiagramControl, XtraDiagramCommand>>
        {
            { DiagramCommandId.Copy, c => new DiagramCopyCommand(c) },
            { DiagramCommandId.Cut, c => new DiagramCutCommand(c) },
            { DiagramCommandId.Paste, c => new DiagramPasteCommand(c) },
            { DiagramCommandId.SelectPointerTool, c => new DiagramSelectTool_PointerToolCommand(c) },
            { DiagramCommandId.SelectTool_PointerTool, c => new DiagramSelectTool_PointerToolCommand(c) },
            { DiagramCommandId.SelectConnectorTool, c => new DiagramSelectTool_ConnectorToolCommand(c) },
            { DiagramCommandId.SelectTool_ConnectorTool, c => new DiagramSelectTool_ConnectorToolCommand(c) },
            { DiagramCommandId.SelectRectangleTool, c => new DiagramSelectTool_RectangleToolCommand(c) },
            { DiagramCommandId.SelectTool_RectangleTool, c => new DiagramSelectTool_RectangleToolCommand(c) },
            { DiagramCommandId.SelectEllipseTool, c => new DiagramSelectTool_EllipseToolCommand(c) },
            { DiagramCommandId.SelectTool_EllipseTool, c => new DiagramSelectTool_EllipseToolCommand(c) },
            { DiagramCommandId.SelectRightTriangleTool, c => new DiagramSelectTool_RightTriangleToolCommand(c) },
            { DiagramCommandId.SelectTool_RightTriangleTool, c => new DiagramSelectTool_RightTriangleToolCommand(c) },
            { DiagramCommandId.SelectHexagonTool, c => new DiagramSelectTool_HexagonToolCommand(c) },
            { DiagramCommandId.SelectTool_HexagonTool, c => new DiagramSelectTool_HexagonToolCommand(c) },
            { DiagramCommandId.ContainerHeaderPadding_P32, c => new DiagramContainerHeaderPadding_P32Command(c) },
            { DiagramCommandId.ImageToolsPageCategory, c => new DiagramImageToolsPageCategoryCommand(c) },
            { DiagramCommandId.ContainerToolsPageCategory, c => new DiagramContainerToolsPageCategoryCommand(c) },
            { DiagramCommandId.SkinGallery, c => new DiagramSkinGalleryCommand(c) },
            { DiagramCommandId.SetPageParametersViaGroupCaption_PageSize, c => new DiagramSetPageParametersViaGroupCaption_PageSizeCommand(c) },
            { DiagramCommandId.SetPageParametersViaGroupCaption_LayoutAndRouting, c => new DiagramSetPageParametersViaGroupCaption_LayoutAndRoutingCommand(c) },
        };

        public static XtraDiagramCommand Create(DiagramControl control, DiagramCommandId id)
        {
            Func<DiagramControl, XtraDiagramCommand> create;
            return commands.TryGetValue(id, out create) ? create(control) : null;
        }
    }
}
