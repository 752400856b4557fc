/*
 * Hosts a DiagramControl in a user control and in a ribbon form that wraps that control. The two
 * flags given at construction decide, when Initialize runs, whether the diagram builds its ribbon
 * and its docking panels. The toolbox and property grid panels are then looked up among the dock
 * manager's panels. Until Initialize has run, or when docking is off, Toolbox and PropertyGrid
 * return null.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Diagram.Core;
using DevExpress.Internal;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraDiagram.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraToolbox;
using DevExpress.XtraVerticalGrid;

namespace DevExpress.XtraDiagram.Designer {
	[ToolboxItem(false), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
	public partial class DiagramDesignerControl : XtraUserControl {
		readonly bool createRibbon;
		readonly bool createDocking;
		DiagramToolboxDockPanel toolboxPanel;
		DiagramPropertyGridDockPanel propertyGridPanel;
		public DiagramDesignerControl() : this(true, true) {
		}
		internal DiagramDesignerControl(bool createRibbon, bool createDocking){
			InitializeComponent();
			this.createRibbon = createRibbon;
			this.createDocking = createDocking;
		}
		/// <summary>
		/// The constructor only stores the flags; nothing is built until this is called. The
		/// property grid hook runs after docking so that overrides can use propertyGridPanel.
		/// </summary>
		public virtual void Initialize() {
			if(createRibbon)
				InitializeRibbon();
			if(createDocking) {
				InitializeDocking();
				InitializePropertyGrid();
			}
		}
		void InitializeDocking() {
			Diagram.CreateDocking();
			// FirstOrDefault leaves a field null when no panel of that type exists, and the
			// PropertyGrid and Toolbox getters check for that.
			toolboxPanel = Diagram.DockingController.DockManager.Panels.OfType<DiagramToolboxDockPanel>().FirstOrDefault();
			propertyGridPanel = Diagram.DockingController.DockManager.Panels.OfType<DiagramPropertyGridDockPanel>().FirstOrDefault();
		}
		protected virtual void InitializeRibbon() {
			Diagram.CreateRibbon();
		}
		protected virtual void InitializePropertyGrid() {
		}
		public PropertyGridControl PropertyGrid {
			get { return propertyGridPanel != null ? propertyGridPanel.PropertyGrid : null; }
		}
		public ToolboxControl Toolbox {
			get { return toolboxPanel != null ? toolboxPanel.Toolbox : null; }
		}
		public DiagramControl Diagram { get { return diagramControl; } }
		/// <summary>
		/// Returns null when the diagram has no docking controller.
		/// </summary>
		internal DockManager DockManager {
			get {
				return Diagram.DockingController != null ? Diagram.DockingController.DockManager : null;
			}
		}
	}
	public partial class DiagramDesignerForm : RibbonForm {
		readonly DiagramDesignerControl designerControl;
		readonly bool createRibbon;
		readonly bool createDocking;
		public DiagramDesignerForm() : this(true, true) { }
		internal DiagramDesignerForm(bool createRibbon, bool createDocking) {
			this.createRibbon = createRibbon;
			this.createDocking = createDocking;
			// The designer control is built and added before InitializeComponent, because the data
			// binding below needs Diagram to exist. The flags are assigned first because
			// CreateDesignerControlInstance reads them.
			this.designerControl = CreateDesignerControl();
			InitializeComponent();
			// Binds the form's Text to the diagram's Title. Both property names come from lambda
			// expressions, so renaming either property is checked by the compiler.
			this.DataBindings.Add(ExpressionHelper.GetPropertyName<Form, String>(x => x.Text),
				DesignerControl.Diagram, ExpressionHelper.GetPropertyName<DiagramControl, String>(x => x.Title));
			this.Icon = LoadDefaultIcon(); 
			// Runs last, after InitializeComponent has set up the form's own ribbon control.
			DesignerControl.Initialize();
		}
		protected virtual System.Drawing.Icon LoadDefaultIcon() {
			return ResourceImageHelper.CreateIconFromResources("DevExpress.XtraDiagram.Images.DiagramDesignerForm.ico", typeof(DiagramControl).Assembly);
		}
		/// <summary>
		/// Called from the constructor, so overrides of the two virtual hooks run before any
		/// derived constructor body does.
		/// </summary>
		protected DiagramDesignerControl CreateDesignerControl() {
			DiagramDesignerControl result = CreateDesignerControlInstance();
			InitializeDesignerControl(result);
			Controls.Add(result);
			return result;
		}
		protected virtual void InitializeDesignerControl(DiagramDesignerControl designerControl) {
			designerControl.Dock = DockStyle.Fill;
		}
		protected virtual DiagramDesignerControl CreateDesignerControlInstance() {
			return new DiagramDesignerControl(createRibbon, createDocking);
		}
		[EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
		public DiagramDesignerControl DesignerControl { get { return designerControl; } }
		public DiagramControl Diagram { get { return DesignerControl.Diagram; } }
		public DockManager DockManager { get { return DesignerControl.DockManager; } }
		public ToolboxControl Toolbox { get { return DesignerControl.Toolbox; } }
		public PropertyGridControl PropertyGrid { get { return DesignerControl.PropertyGrid; } }
	}
}
