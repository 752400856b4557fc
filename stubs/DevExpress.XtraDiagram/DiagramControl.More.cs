// Stand-in for the rest of the diagram control's assembly (DevExpress.XtraDiagram.DiagramControl: its commands,
// selection, ribbon, docking and page setup), which no registry serves. Compiled into 005's assembly, since these
// classes and 005's use each other. Plain: the control makes commands through the factory and tells its bar items
// to update on UpdateUI; it builds its ribbon from 005's bar creators and its docking through 005's docking helper.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars.Commands.Internal;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram.Bars;
using DevExpress.XtraDiagram.Commands;
using DevExpress.XtraDiagram.Docking;
using DevExpress.XtraDiagram.EnvironmentControls;
using DevExpress.XtraDiagram.Native;

namespace DevExpress.XtraDiagram
{
    public partial class DiagramControl : ICommandAwareControl<DiagramCommandId>, ISupportInitialize
    {
        public static readonly ItemTypeRegistrator ItemTypeRegistrator = new ItemTypeRegistrator();
        readonly ToolboxStateController toolboxStateController;
        readonly PropertyGridStateController propertyGridStateController;
        readonly List<DiagramDataBindingControllerBase> dataBindingControllers = new List<DiagramDataBindingControllerBase>();
        Control toolbox, propertyGrid;
        DiagramRoot page;
        string title;

        static DiagramControl()
        {
            XtraDiagramRegistrator.RegisterDefaults();
        }

        public event EventHandler BeforeDispose;
        public event EventHandler UpdateUI;
        public event EventHandler<DiagramSelectionChangedEventArgs> SelectionChanged;
        public event EventHandler<DiagramShowingOpenImageDialogEventArgs> ShowingOpenImageDialog;
        public event EventHandler TitleChanged;

        public Command CreateCommand(DiagramCommandId id) { return DiagramCommandFactory.Create(this, id); }
        protected virtual DiagramController CreateController() { return new DiagramController(this); }

        /// <summary>The document's title (its file name once saved).</summary>
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                TitleChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [Browsable(false)]
        public bool IsDesignMode { get { return DesignMode; } }

        /// <summary>The root item of the diagram: its nested items are the diagram's items.</summary>
        [Browsable(false)]
        public DiagramRoot Page { get { return page ?? (page = new DiagramRoot(this)); } }

        [Browsable(false)]
        public IEnumerable<DiagramItem> SelectedItems { get { return Selection.Items; } }
        [Browsable(false)]
        public DiagramItem PrimarySelection { get { return Selection.Items.FirstOrDefault(); } }
        [Browsable(false)]
        public SelectionToolsModel<IDiagramItem> SelectionToolsModel { get; private set; }
        [Browsable(false)]
        public SelectionToolsModel<IDiagramItem> RootToolsModel { get; private set; }
        internal bool IsImageToolsVisible { get { return Selection.Items.Any(i => i is DiagramImage); } }
        internal bool IsContainerToolsVisible { get { return Selection.Items.Any(i => i is DiagramContainer); } }
        internal DiagramDockingController DockingController { get; private set; }

        public bool ContainsSelection() { return Selection.Items.Count > 0; }

        /// <summary>Selects the items (those of this diagram) and tells SelectionChanged.</summary>
        public void SelectItems(params DiagramItem[] items)
        {
            Selection.Select(items);
            OnSelectionChanged();
        }

        internal void OnSelectionChanged()
        {
            SelectionToolsModel = ContainsSelection() ? new SelectionToolsModel<IDiagramItem>(() => Selection.Items) : null;
            RootToolsModel = new SelectionToolsModel<IDiagramItem>(() => new IDiagramItem[] { Page });
            SelectionChanged?.Invoke(this, new DiagramSelectionChangedEventArgs());
            Commands.InvalidateCommands();
        }

        /// <summary>The control that hosts the diagram: its nearest container control (its form or user control).</summary>
        public ContainerControl GetContainerControl()
        {
            Control parent = Parent;
            while (parent != null && !(parent is ContainerControl))
                parent = parent.Parent;
            return (ContainerControl)parent;
        }

        internal void DataBindingControllerAttached(DiagramDataBindingControllerBase controller) { dataBindingControllers.Add(controller); }
        internal void DataBindingControllerDetached(DiagramDataBindingControllerBase controller) { dataBindingControllers.Remove(controller); }

        /// <summary>Puts the diagram's ribbon on its form: the form's own ribbon, or a new one on top of the form.</summary>
        public RibbonControl CreateRibbon()
        {
            RibbonControl ribbon = DiagramUtils.FindRibbon(this);
            if (ribbon == null)
            {
                ribbon = new RibbonControl();
                Form form = FindForm();
                if (form != null)
                    form.Controls.Add(ribbon);
            }
            DiagramBarController controller = new DiagramBarController { Control = this };
            DiagramBarsHelper.AddDefaultBars(new RunTimeBarsGenerator<DiagramControl, DiagramCommandId>(ribbon, controller));
            return ribbon;
        }

        /// <summary>Docks the toolbox, the diagram and the property grid as panels of the diagram's container.</summary>
        public void CreateDocking()
        {
            DockingController = new DiagramDockingController(this);
            DockingHelper.SetupDocking(DockingController.DockManager, this);
        }

        /// <summary>Shows the page setup dialog at a tab; on OK the view options take its values.</summary>
        internal void ShowPageSetupForm(PageSetupTabs tab)
        {
            PageSetupViewModel model = new PageSetupViewModel
            {
                DefaultTab = tab, MinPageWidth = 10, MinPageHeight = 10,
                PageWidth = OptionsView.PageSize.Width, PageHeight = OptionsView.PageSize.Height,
                LeftMargin = OptionsView.PageMargin.Left, TopMargin = OptionsView.PageMargin.Top,
                RightMargin = OptionsView.PageMargin.Right, BottomMargin = OptionsView.PageMargin.Bottom,
                PageOrientation = OptionsView.Landscape ? OrientationKind.Landscape : OrientationKind.Portrait,
                SelectedPaperKind = OptionsView.PaperKind, IsPredefinedSize = OptionsView.PaperKind != System.Drawing.Printing.PaperKind.Custom,
                LineJumpPlacement = OptionsConnector.LineJumpPlacement, LineJumpStyle = OptionsConnector.LineJumpStyle,
                LineJumpWidth = OptionsConnector.LineJumpSize.Width, LineJumpHeight = OptionsConnector.LineJumpSize.Height,
            };
            using (PageSetupForm form = new PageSetupForm { ViewModel = model })
            {
                if (form.ShowDialog(FindForm()) != DialogResult.OK)
                    return;
            }
            OptionsView.PageSize = new SizeF((float)model.PageWidth, (float)model.PageHeight);
            OptionsView.PageMargin = new Padding((int)model.LeftMargin, (int)model.TopMargin, (int)model.RightMargin, (int)model.BottomMargin);
            OptionsView.Landscape = model.PageOrientation == OrientationKind.Landscape;
            OptionsConnector.LineJumpPlacement = model.LineJumpPlacement;
            OptionsConnector.LineJumpStyle = model.LineJumpStyle;
            OptionsConnector.LineJumpSize = new SizeF((float)model.LineJumpWidth, (float)model.LineJumpHeight);
        }

        public void BeginInit() { }
        public void EndInit() { Invalidate(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                BeforeDispose?.Invoke(this, EventArgs.Empty);
            base.Dispose(disposing);
        }

        IDiagramItem IDiagramControl.Root { get { return Page; } }

        IList<IDiagramItem> IDiagramControl.SelectedItems
        {
            get { return new DevExpress.Utils.SimpleBridgeList<IDiagramItem, DiagramItem>(Selection.Items, x => x, x => (DiagramItem)x); }
        }
    }

    /// <summary>The root item of a diagram: its nested items are the diagram's items.</summary>
    public class DiagramRoot : DiagramItem
    {
        readonly DiagramControl diagram;

        public DiagramRoot(DiagramControl diagram)
        {
            this.diagram = diagram;
        }

        protected internal override IList<DiagramItem> NestedItems { get { return diagram.Items; } }
    }

    public static class DiagramUtils
    {
        /// <summary>The ribbon of the diagram's form: the RibbonForm's ribbon, else a ribbon among the form's controls.</summary>
        public static RibbonControl FindRibbon(DiagramControl diagram)
        {
            Form form = diagram.FindForm();
            if (form == null)
                return null;
            RibbonForm ribbonForm = form as RibbonForm;
            return ribbonForm != null && ribbonForm.Ribbon != null ? ribbonForm.Ribbon : form.Controls.OfType<RibbonControl>().FirstOrDefault();
        }
    }
}
