// Stand-in for DevExpress.XtraBars.Docking and Docking2010 (not served by any registry): the dock manager, dock
// panels and document manager that the diagram control's docking (005) sets up. Plain WinForms underneath: a dock
// panel is a Panel docked to a side of the manager's form, its content in a control container; the document
// manager keeps its documents, with no tabbed MDI of its own.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class VisibilityChangedEventArgs : EventArgs
    {
        public VisibilityChangedEventArgs(DockVisibility visibility)
        {
            Visibility = visibility;
        }

        public DockVisibility Visibility { get; private set; }
    }

    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    /// <summary>Holds the content of a dock panel.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer()
        {
            Dock = DockStyle.Fill;
        }
    }

    /// <summary>Where a dock panel may go.</summary>
    public class DockPanelOptions
    {
        public DockPanelOptions(DockPanel panel)
        {
            Panel = panel;
        }

        protected DockPanel Panel { get; private set; }
        public bool AllowFloating { get; set; } = true;
        public virtual bool AllowDockAsTabbedDocument { get; set; } = true;
        public virtual bool AllowDockBottom { get; set; } = true;
        public virtual bool AllowDockTop { get; set; } = true;
        public virtual bool AllowDockFill { get; set; } = true;
    }

    /// <summary>A panel docked to a side of its manager's form; hidden, it is taken off the form.</summary>
    public class DockPanel : ContainerControl
    {
        DockingStyle dock;
        DockVisibility visibility = DockVisibility.Visible;
        DockPanelOptions options;

        public DockPanel() { }

        public DockPanel(bool createControlContainer, DockingStyle dock, DockManager dockManager)
        {
            DockManager = dockManager;
            Dock = dock;
            if (createControlContainer)
                CreateControlContainer();
        }

        public DockManager DockManager { get; internal set; }
        public ControlContainer ControlContainer { get; private set; }
        bool dockedAsTabbedDocument;

        /// <summary>Docked as a tabbed document, the panel fills the rest of the form.</summary>
        public bool DockedAsTabbedDocument
        {
            get { return dockedAsTabbedDocument; }
            set
            {
                dockedAsTabbedDocument = value;
                Dock = dock;
                if (value)
                    BringToFront();
            }
        }
        public DockPanelOptions Options { get { return options ?? (options = CreateOptions()); } }

        public new DockingStyle Dock
        {
            get { return dock; }
            set
            {
                dock = value;
                // Float maps to DockStyle.None, so a floating panel stays on the form where it was
                // placed; in DevExpress a floating panel is shown in a window of its own.
                base.Dock = dockedAsTabbedDocument ? DockStyle.Fill : value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom
                    : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right
                    : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value)
                    return;
                visibility = value;
                // AutoHide leaves the panel shown in full here; in DevExpress it collapses the
                // panel to a tab at the edge of the form.
                Visible = value != DockVisibility.Hidden;
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(value));
            }
        }

        public event VisibilityChangedEventHandler VisibilityChanged;

        protected virtual DockPanelOptions CreateOptions() { return new DockPanelOptions(this); }

        public void CreateControlContainer()
        {
            if (ControlContainer != null)
                return;
            ControlContainer = new ControlContainer();
            Controls.Add(ControlContainer);
        }

        public virtual void Close() { Visibility = DockVisibility.Hidden; }
    }

    /// <summary>Docks panels to the sides of its form.</summary>
    public class DockManager : Component
    {
        public DockManager() { }

        public DockManager(IContainer container)
        {
            container.Add(this);
        }

        public ContainerControl Form { get; set; }
        public List<DockPanel> RootPanels { get; } = new List<DockPanel>();
        public List<DockPanel> Panels { get; } = new List<DockPanel>();
        public Docking2010.DocumentManager DocumentManager { get; set; }

        /// <summary>
        /// Does nothing in this stub; in DevExpress it makes the manager finish its initialization
        /// before its panels are used.
        /// </summary>
        public void ForceInitialize() { }

        /// <summary>Docks a panel to a side of the form.</summary>
        public DockPanel AddPanel(DockingStyle dock, DockPanel panel)
        {
            panel.DockManager = this;
            panel.Dock = dock;
            if (!Panels.Contains(panel))
                Panels.Add(panel);
            if (Form != null && panel.Parent != Form)
            {
                Form.Controls.Add(panel);
                if (dock != DockingStyle.Fill)
                    panel.SendToBack();
            }
            return panel;
        }

        public void RemovePanel(DockPanel panel)
        {
            Panels.Remove(panel);
            RootPanels.Remove(panel);
            if (panel.Parent != null)
                panel.Parent.Controls.Remove(panel);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    using DevExpress.XtraBars.Docking2010.Views;

    /// <summary>Keeps the documents of a container control in a view.</summary>
    public class DocumentManager : Component
    {
        public DocumentManager() { }

        public DocumentManager(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// Both are only held here: no documents are made for the container's child forms and no
        /// tabs are drawn, as a DevExpress document manager does once it has a view.
        /// </summary>
        public ContainerControl ContainerControl { get; set; }
        public BaseView View { get; set; }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public class DocumentProperties
    {
        public DefaultBoolean AllowClose { get; set; }
    }

    public class BaseDocument
    {
        public Control Control { get; set; }
        public DocumentProperties Properties { get; } = new DocumentProperties();
    }

    public class BaseView : Component
    {
        public List<BaseDocument> Documents { get; } = new List<BaseDocument>();
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    using DevExpress.XtraBars.Docking2010.Views;

    public class DocumentGroupProperties
    {
        public bool ShowTabHeader { get; set; } = true;
    }

    public class DocumentGroup
    {
    }

    public class TabbedView : BaseView
    {
        public List<DocumentGroup> DocumentGroups { get; } = new List<DocumentGroup>();
        public DocumentGroupProperties DocumentGroupProperties { get; } = new DocumentGroupProperties();
    }
}
