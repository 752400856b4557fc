// Stand-in for DevExpress.XtraTab, DevExpress.XtraVerticalGrid and DevExpress.XtraToolbox (not served by any
// registry): the tab control, property grid and toolbox that the diagram control's page setup and panels (005)
// show. Plain WinForms underneath: a tab control is a TabControl, the property grid a PropertyGrid, the toolbox a
// ListView whose groups are the toolbox groups.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.Data
{
    /// <summary>What shows and edits an object's properties.</summary>
    public interface IPropertiesEditor
    {
        object SelectedObject { get; set; }
        bool AutoGenerateRows { get; set; }
        void InvalidateData();
        void InvalidateRows();
    }
}

namespace DevExpress.XtraTab
{
    public class XtraTabPage : TabPage
    {
    }

    public class XtraTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public new DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();
        public XtraTabPage SelectedTabPage { get { return SelectedTab as XtraTabPage; } set { SelectedTab = value; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>A PropertyGrid of the selected object.</summary>
    public class PropertyGridControl : PropertyGrid, DevExpress.Data.IPropertiesEditor
    {
        public BorderStyles BorderStyle { get; set; }
        public bool AutoGenerateRows { get; set; } = true;
        public int RecordWidth { get; set; }

        public void InvalidateData() { Refresh(); }
        void DevExpress.Data.IPropertiesEditor.InvalidateRows() { Refresh(); }
    }
}

namespace DevExpress.XtraToolbox
{
    public enum ToolboxState { Normal, Minimized, Animated, Closed }

    public class ToolboxStateChangedEventArgs : EventArgs
    {
        public ToolboxStateChangedEventArgs(ToolboxState state)
        {
            State = state;
        }

        public ToolboxState State { get; private set; }
    }

    public delegate void ToolboxStateChangedEventHandler(object sender, ToolboxStateChangedEventArgs e);

    public interface IToolboxItem
    {
        string Caption { get; }
        object Tag { get; }
    }

    public interface IToolboxGroup
    {
        string Caption { get; }
        object Tag { get; }
    }

    public interface IToolboxControl
    {
        ToolboxState State { get; set; }
        IEnumerable<IToolboxGroup> Groups { get; }
        IToolboxGroup SelectedGroup { get; set; }
        Point GetMenuLocation();
        event ToolboxStateChangedEventHandler StateChanged;
    }

    public class ToolboxItem : IToolboxItem
    {
        public string Caption { get; set; }
        public object Tag { get; set; }
    }

    public class ToolboxGroup : IToolboxGroup
    {
        public string Caption { get; set; }
        public object Tag { get; set; }
        public List<ToolboxItem> Items { get; } = new List<ToolboxItem>();
    }

    /// <summary>A ListView of the selected group's items (all groups when none is selected).</summary>
    public class ToolboxControl : ListView, IToolboxControl
    {
        ToolboxState state;
        IToolboxGroup selectedGroup;

        public ToolboxControl()
        {
            View = System.Windows.Forms.View.List;
        }

        public List<ToolboxGroup> ToolboxGroups { get; } = new List<ToolboxGroup>();
        IEnumerable<IToolboxGroup> IToolboxControl.Groups { get { return ToolboxGroups; } }

        public ToolboxState State
        {
            get { return state; }
            set
            {
                if (state == value)
                    return;
                state = value;
                StateChanged?.Invoke(this, new ToolboxStateChangedEventArgs(value));
            }
        }

        public IToolboxGroup SelectedGroup
        {
            get { return selectedGroup; }
            set { selectedGroup = value; RefreshItems(); }
        }

        public event ToolboxStateChangedEventHandler StateChanged;

        public Point GetMenuLocation() { return PointToScreen(Point.Empty); }

        /// <summary>Shows the items of the selected group, or of every group.</summary>
        public void RefreshItems()
        {
            Items.Clear();
            foreach (ToolboxGroup group in ToolboxGroups.Where(g => selectedGroup == null || g == selectedGroup))
                foreach (ToolboxItem item in group.Items)
                    Items.Add(new ListViewItem(item.Caption) { Tag = item });
        }
    }
}
