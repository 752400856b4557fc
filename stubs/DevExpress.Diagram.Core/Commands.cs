// Stand-in for the diagram engine (DevExpress.Diagram.Core.Commands and .Localization), which no registry serves:
// the engine's commands that the diagram control's commands (005) run, the localizer of its strings, and the
// tools model over the selected items. Plain: select-tool sets the active tool; cut, copy and paste move the
// selected items through an in-memory clipboard (no serialization, so a copy pastes back only items taken out);
// strings are the words of their ids.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using DevExpress.Utils.Localization;

namespace DevExpress.Diagram.Core.Commands
{
    /// <summary>A command of the engine, run on a diagram with a parameter.</summary>
    public class DiagramCommand
    {
        readonly Func<IDiagramControl, object, bool> canExecute;
        readonly Action<IDiagramControl, object> execute;

        public DiagramCommand(string name, Func<IDiagramControl, object, bool> canExecute, Action<IDiagramControl, object> execute)
        {
            Name = name;
            this.canExecute = canExecute;
            this.execute = execute;
        }

        public string Name { get; private set; }
        public bool CanExecute(IDiagramControl diagram, object parameter) { return diagram != null && canExecute(diagram, parameter); }

        public void Execute(IDiagramControl diagram, object parameter)
        {
            if (CanExecute(diagram, parameter))
                execute(diagram, parameter);
        }

        public override string ToString() { return Name; }
    }
}

namespace DevExpress.Diagram.Core.Localization
{
    public enum DiagramControlStringId
    {
        None, AppearanceGroupCaption, DocumentGroupCaption, CustomSize, PredefinedSize, Px, MenuMoreItems,
        DiagramContextTab_ContainerTools_ContainerSize, DiagramContextTab_Format_ContainerStyles, DiagramContextTab_ImageTools_Arrange, DiagramContextTab_ImageTools_Picture,
        DiagramPageParametersSubmenuCaption_LayoutAndRoutingCommand, DiagramPageParametersSubmenuCaption_PageSizeCommand,
        DiagramPageParametersSubmenuTooltip_LayoutAndRoutingCommand, DiagramPageParametersSubmenuTooltip_PageSizeCommand,
        DiagramRibbonPageGroup_Options, DiagramRibbonPageGroup_Show, DiagramRibbonPageGroup_Zoom, DiagramRibbonPageGroup_Layout,
        LineJumpPlacement, LineJumpSizeHeight, LineJumpSizeWidth, LineJumpStyle, LineJump_None, LineJump_HorizontalLines, LineJump_VerticalLines, LineJump_LastLine,
        NumberValidityErrorMessage, RangeValidityErrorMessage, PageHeight, PageWidth, PageMargin, PageMargin_Bottom, PageMargin_Left, PageMargin_Right, PageMargin_Top,
        PageSetupPageSize, PageSetup_WindowCaption, RotationType_Landscape, RotationType_Portrait, ShapeLinkControl_PagePropertiesOrientation,
        TabCaption_LayoutAndRouting, TextPropertyGrid, TextToolbox
    }

    /// <summary>The diagram's strings: each is the words of its id ("PageMargin_Left" is "Page Margin Left").</summary>
    public class DiagramControlLocalizer : XtraLocalizer<DiagramControlStringId>
    {
        public static XtraLocalizer<DiagramControlStringId> Active { get; set; } = new DiagramControlLocalizer();

        public static string GetString(DiagramControlStringId id) { return Active.GetLocalizedString(id); }

        /// <summary>
        /// Every id except None becomes its own name, with underscores turned into spaces and a
        /// space added wherever a lowercase letter meets a capital. So DiagramRibbonPageGroup_Zoom
        /// gives "Diagram Ribbon Page Group Zoom", and Px stays "Px". The library's localizer
        /// returns its own prepared English text for each id instead.
        /// </summary>
        public override string GetLocalizedString(DiagramControlStringId id)
        {
            if (id == DiagramControlStringId.None)
                return string.Empty;
            return Regex.Replace(id.ToString().Replace('_', ' '), "(?<=[a-z])(?=[A-Z])", " ");
        }
    }
}

namespace DevExpress.Diagram.Core
{
    using DevExpress.Diagram.Core.Commands;

    public static class DiagramCommandsBase
    {
        /// <summary>
        /// This one static list serves every diagram in the process and holds the item objects
        /// themselves, not copies, so an item cut from one diagram can be pasted into another. The
        /// library's paste adds new copies each time instead.
        /// </summary>
        static readonly List<IDiagramItem> clipboard = new List<IDiagramItem>();

        public static readonly DiagramCommand EmptyCommand = new DiagramCommand("Empty", (d, p) => true, (d, p) => { });
        public static readonly DiagramCommand SelectToolCommand = new DiagramCommand("SelectTool", (d, p) => p is DiagramTool, (d, p) => d.ActiveTool = (DiagramTool)p);
        public static readonly DiagramCommand CopyCommand = new DiagramCommand("Copy", (d, p) => d.SelectedItems.Count > 0, (d, p) => Keep(d.SelectedItems));
        public static readonly DiagramCommand CutCommand = new DiagramCommand("Cut", (d, p) => d.SelectedItems.Count > 0, (d, p) =>
        {
            Keep(d.SelectedItems);
            foreach (IDiagramItem item in clipboard)
                d.Items.Remove(item);
        });
        public static readonly DiagramCommand PasteCommand = new DiagramCommand("Paste", (d, p) => clipboard.Any(i => !d.Items.Contains(i)), (d, p) =>
        {
            foreach (IDiagramItem item in clipboard.Where(i => !d.Items.Contains(i)).ToList())
                d.Items.Add(item);
        });

        static void Keep(IEnumerable<IDiagramItem> items)
        {
            List<IDiagramItem> kept = items.ToList();
            clipboard.Clear();
            clipboard.AddRange(kept);
        }
    }

    /// <summary>The properties of a set of items as one: a value is the first item's, setting it sets every item's.</summary>
    public class SelectionToolsModel<T> : INotifyPropertyChanged where T : class
    {
        readonly Func<IEnumerable<T>> getItems;

        public SelectionToolsModel(Func<IEnumerable<T>> getItems)
        {
            this.getItems = getItems;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public object this[string propertyName]
        {
            get
            {
                T item = getItems().FirstOrDefault();
                PropertyDescriptor property = item != null ? TypeDescriptor.GetProperties(item)[propertyName] : null;
                return property != null ? property.GetValue(item) : null;
            }
            set
            {
                foreach (T item in getItems().ToList())
                {
                    PropertyDescriptor property = TypeDescriptor.GetProperties(item)[propertyName];
                    if (property != null && !property.IsReadOnly)
                        property.SetValue(item, Convert.ChangeType(value, property.PropertyType));
                }
                RaisePropertyChanged(propertyName);
            }
        }

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
