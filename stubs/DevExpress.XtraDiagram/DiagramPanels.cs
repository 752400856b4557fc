// Stand-in for the rest of the diagram control's assembly (DevExpress.XtraDiagram: its toolbox and property grid
// panels, toolbox controller, list box, data binding event args and small helpers), which no registry serves.
// Compiled into 005's assembly, since these classes and 005's use each other. Plain: the toolbox panel shows a
// ToolboxControl with a group a checked stencil; the property grid panel a PropertyGrid of the selection.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Localization;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraDiagram.Docking.Internal;
using DevExpress.XtraEditors;
using DevExpress.XtraToolbox;
using DevExpress.XtraVerticalGrid;

namespace DevExpress.XtraDiagram
{
    /// <summary>Marks the assembly's resources (toolbox bitmaps).</summary>
    public class ResFinder
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DiagramDataBindingControllerCustomBindingPropertiesAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class DiagramOrgChartControllerCustomBindingPropertiesAttribute : Attribute
    {
    }

    /// <summary>Scrolls a control's view.</summary>
    public class DiagramScrollingControllerBase
    {
        public DiagramScrollingControllerBase(BaseControl owner)
        {
            Owner = owner;
        }

        public BaseControl Owner { get; private set; }
    }

    /// <summary>The stencils a toolbox offers (the diagram's, else one a selected stencil id), those selected checked.</summary>
    public class ToolboxViewModel
    {
        readonly List<StencilInfo> stencils;

        public ToolboxViewModel(DiagramControl diagram)
        {
            StencilCollection selected = diagram.OptionsBehavior.SelectedStencils;
            stencils = diagram.OptionsBehavior.Stencils != null ? diagram.OptionsBehavior.Stencils.ToList() : selected.Select(id => new StencilInfo(id, id)).ToList();
            foreach (StencilInfo stencil in stencils.Where(s => selected.Contains(s.Id)))
                stencil.IsChecked = true;
        }

        public IEnumerable<StencilInfo> Stencils { get { return stencils; } }
        public IEnumerable<StencilInfo> CheckedStencils { get { return stencils.Where(s => s.IsChecked); } }
    }

    /// <summary>Fills a toolbox with a group a checked stencil of the diagram.</summary>
    public class ToolboxController
    {
        public ToolboxController(DiagramControl diagram, IToolboxControl toolbox)
        {
            Toolbox = toolbox;
            ViewModel = new ToolboxViewModel(diagram);
        }

        public IToolboxControl Toolbox { get; private set; }
        public ToolboxViewModel ViewModel { get; private set; }

        public void FillGroups(ToolboxControl toolbox)
        {
            toolbox.ToolboxGroups.Clear();
            // Each group gets only the stencil's name as its caption and the stencil as its tag,
            // with no shape items in it, unlike the DevExpress diagram toolbox, which lists each
            // checked stencil's shapes in its group.
            toolbox.ToolboxGroups.AddRange(ViewModel.CheckedStencils.Select(s => new ToolboxGroup { Caption = s.Name, Tag = s }));
            toolbox.RefreshItems();
        }
    }

    public class DiagramGenerateItemEventArgs : EventArgs
    {
        public DiagramGenerateItemEventArgs(DiagramItem item, object dataObject, DataBindingControllerBase controller)
        {
            Item = item;
            DataObject = dataObject;
            Controller = controller;
        }

        public DiagramItem Item { get; set; }
        public object DataObject { get; private set; }
        public DataBindingControllerBase Controller { get; private set; }
    }

    public class DiagramUpdateItemEventArgs : EventArgs
    {
        public DiagramUpdateItemEventArgs(DiagramItem item, object dataObject)
        {
            Item = item;
            DataObject = dataObject;
        }

        public DiagramItem Item { get; private set; }
        public object DataObject { get; private set; }
    }

    public class DiagramGenerateConnectorEventArgs : EventArgs
    {
        public DiagramGenerateConnectorEventArgs(DiagramConnector connector, object dataObject, object from, object to, DataBindingControllerBase controller)
        {
            Connector = connector;
            DataObject = dataObject;
            From = from;
            To = to;
            Controller = controller;
        }

        public DiagramConnector Connector { get; set; }
        public object DataObject { get; private set; }
        public object From { get; private set; }
        public object To { get; private set; }
        public DataBindingControllerBase Controller { get; private set; }
    }

    public class DiagramUpdateConnectorEventArgs : EventArgs
    {
        public DiagramUpdateConnectorEventArgs(DiagramConnector connector, object dataObject, object from, object to)
        {
            Connector = connector;
            DataObject = dataObject;
            From = from;
            To = to;
        }

        public DiagramConnector Connector { get; private set; }
        public object DataObject { get; private set; }
        public object From { get; private set; }
        public object To { get; private set; }
    }

    public class DiagramCustomLayoutItemsEventArgs : EventArgs
    {
        public DiagramCustomLayoutItemsEventArgs(ReadOnlyCollection<DiagramItem> items, IEnumerable<IDiagramConnector> connectors, Action defaultLayout)
        {
            Items = items;
            Connectors = connectors;
            DefaultLayout = defaultLayout;
        }

        public ReadOnlyCollection<DiagramItem> Items { get; private set; }
        public IEnumerable<IDiagramConnector> Connectors { get; private set; }
        public Action DefaultLayout { get; private set; }
        public bool Handled { get; set; }
    }

    public class DiagramItemsGeneratedEventArgs : EventArgs
    {
        public DiagramItemsGeneratedEventArgs(ReadOnlyCollection<DiagramItem> items, IEnumerable<IDiagramConnector> connectors)
        {
            Items = items;
            Connectors = connectors;
        }

        public ReadOnlyCollection<DiagramItem> Items { get; private set; }
        public IEnumerable<IDiagramConnector> Connectors { get; private set; }
    }
}

namespace DevExpress.XtraDiagram.Utils
{
    /// <summary>A control that holds a property grid.</summary>
    public interface IPropertyGridSurrogate
    {
        PropertyGridControl PropertyGrid { get; }
    }

    public static class DiagramTextUtils
    {
        /// <summary>The size of a text box without limits.</summary>
        public static readonly Size InfinitySize = new Size(int.MaxValue / 2, int.MaxValue / 2);
    }

    public static class BarUtils
    {
        public static SuperToolTip CreateTooltip(string caption, string description)
        {
            SuperToolTip tip = new SuperToolTip();
            tip.Items.Add(new ToolTipTitleItem { Text = caption });
            tip.Items.Add(new ToolTipItem { Text = description });
            return tip;
        }
    }
}

namespace DevExpress.XtraDiagram.Designer
{
    /// <summary>The designer's property grid.</summary>
    [ToolboxItem(false)]
    public class DiagramDesignerPropertyGridControl : UserControl
    {
        public DiagramDesignerPropertyGridControl()
        {
            PropertyGrid = new PropertyGridControl { Dock = DockStyle.Fill };
            Controls.Add(PropertyGrid);
        }

        public PropertyGridControl PropertyGrid { get; private set; }
    }
}

namespace DevExpress.XtraDiagram.Native
{
    public class DiagramListBoxControl : ListBoxControl
    {
    }
}

namespace DevExpress.XtraDiagram.Docking
{
    /// <summary>A dock panel with the diagram's toolbox; its groups are the diagram's checked stencils.</summary>
    [ToolboxItem(false)]
    public class DiagramToolboxDockPanel : DiagramDockPanel, IToolboxControl
    {
        public DiagramToolboxDockPanel() { }
        public DiagramToolboxDockPanel(DockingStyle dockStyle, DockManager manager) : base(dockStyle, manager) { }

        public ToolboxControl Toolbox { get { return (ToolboxControl)ContentControlInternal; } }

        internal override Control GetContentControl() { return new ToolboxControl(); }

        internal override void UpdateControlCore(DiagramControl control, bool isDisposing)
        {
            if (!isDisposing)
                new ToolboxController(control, this).FillGroups(Toolbox);
            control.Toolbox = isDisposing ? null : this;
        }

        protected internal override DiagramControlStringId TextStringId { get { return DiagramControlStringId.TextToolbox; } }

        ToolboxState IToolboxControl.State { get { return Toolbox.State; } set { Toolbox.State = value; } }
        IEnumerable<IToolboxGroup> IToolboxControl.Groups { get { return ((IToolboxControl)Toolbox).Groups; } }
        IToolboxGroup IToolboxControl.SelectedGroup { get { return Toolbox.SelectedGroup; } set { Toolbox.SelectedGroup = value; } }
        Point IToolboxControl.GetMenuLocation() { return Toolbox.GetMenuLocation(); }
        event ToolboxStateChangedEventHandler IToolboxControl.StateChanged { add { Toolbox.StateChanged += value; } remove { Toolbox.StateChanged -= value; } }
    }
}

namespace DevExpress.XtraDiagram.Native
{
    using DevExpress.XtraBars;

    internal partial class PopupMenuCreator
    {
        protected virtual T InitializeItem<T>(T item, StencilInfo stencil) where T : BarItem
        {
            item.Caption = stencil.Name;
            item.Tag = stencil;
            return item;
        }
    }
}
