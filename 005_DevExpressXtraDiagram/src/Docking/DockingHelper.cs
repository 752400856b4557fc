/*
 * Rebuilds a DockManager's layout around a diagram control. It detaches the diagram from any old
 * hosting panel and removes the old default panels. It then adds new toolbox, property grid and
 * diagram panels, and makes the diagram panel a tabbed document. The steps run in a fixed order
 * inside SetupDocking, because later steps read panels and the document manager set by earlier
 * ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Docking.Internal;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Views.Tabbed;

namespace DevExpress.XtraDiagram.Docking {
	static class DockingHelper {
		/// <summary>
		/// The order matters: the diagram must leave its old panel before that panel is removed,
		/// and the document manager must exist before the diagram panel docks as a tabbed document
		/// and the view is configured.
		/// </summary>
		public static void SetupDocking(DockManager dockManager, DiagramControl diagram) {
			DiagramDockingController.CheckContainerControl(diagram.GetContainerControl() as ContainerControl);
			if(dockManager.Form == null)
				throw new ArgumentNullException("Property DockManager.Form is null!");
			// Forces the manager's panel collections to load so RootPanels and Panels reflect the
			// current layout.
			dockManager.ForceInitialize();
			MoveDiagramControlFromDockPanel(dockManager, diagram);
			RemoveDefaultPanels(dockManager, diagram);
			CreateDocumentManagerIfNeed(dockManager);
			AddDefaultContentControlPanels(dockManager, diagram);
			InitializeDocumentManager(dockManager.DocumentManager, diagram);
		}
		static void CreateDocumentManagerIfNeed(DockManager dockManager) {
			// A previous DiagramDocumentManager is disposed so a fresh one can take its place; the
			// null check then creates it if the property is now empty. Any other document manager
			// type is kept.
			if(dockManager.DocumentManager is DiagramDocumentManager)
				dockManager.DocumentManager.Dispose();
			if(dockManager.DocumentManager == null)
				TryCreateDocumentManager(dockManager);
		}
		static void TryCreateDocumentManager(DockManager dockManager) {
			// Without a component container nothing is created, and InitializeDocumentManager then
			// returns early on a null manager.
			if(dockManager.Container != null) {
				DiagramDocumentManager manager = new DiagramDocumentManager();
				dockManager.Container.Add(manager);
				manager.ContainerControl = dockManager.Form;
			}
		}
		static void InitializeDocumentManager(DocumentManager documentManager, DiagramControl diagram) {
			if(documentManager == null || documentManager.View == null) return;
			TabbedView view = documentManager.View as TabbedView;
			DockPanel diagramParentPanel = FindParentDockPanel(diagram);
			if(view == null || view.Documents == null || view.DocumentGroups == null || diagramParentPanel == null)
				return;
			// The diagram's document is found by matching its control against the nearest
			// DockPanel ancestor of the diagram.
			BaseDocument diagramDocument = view.Documents.FirstOrDefault(document => document.Control == diagramParentPanel);
			if(diagramDocument == null)
				return;
			// The diagram document cannot be closed, and tab headers are hidden because it is the
			// only document.
			diagramDocument.Properties.AllowClose = DevExpress.Utils.DefaultBoolean.False;
			view.DocumentGroupProperties.ShowTabHeader = false;
		}
		/// <summary>
		/// Walks up the Parent chain recursively and returns the first DockPanel ancestor, or null
		/// at the top.
		/// </summary>
		static DockPanel FindParentDockPanel(Control c) {
			if(c == null) return null;
			DockPanel dockPanel = c.Parent as DockPanel;
			if(dockPanel != null)
				return dockPanel;
			return FindParentDockPanel(c.Parent);
		}
		static void MoveDiagramControlFromDockPanel(DockManager dockManager, DiagramControl diagram) {
			// Only a root panel whose exact type is DiagramControlDockPanel qualifies; the diagram
			// is removed from its control container so it can later be added to the new panel.
			DockPanel panel = dockManager.RootPanels.FirstOrDefault(
				(DockPanel p) => IsDefaultDockPanel(p) && p.GetType() == typeof(DiagramControlDockPanel)
			);
			if(panel == null || panel.ControlContainer == null || !panel.ControlContainer.Controls.Contains(diagram))
				return;
			panel.ControlContainer.Controls.Remove(diagram);
		}
		static bool IsDefaultDockPanel(DockPanel panel) {
			// Compares exact runtime types, so subclasses of these panels are not treated as
			// defaults.
			return DefaultPanelTypes.Any(panelType => panelType == panel.GetType());
		}
		/// <summary>
		/// Returns a new array on each access.
		/// </summary>
		public static Type[] DefaultPanelTypes {
			get {
				return new Type[] { 
					typeof(DiagramToolboxDockPanel),
					typeof(DiagramPropertyGridDockPanel),
					typeof(DiagramControlDockPanel)
				};
			}
		}
		static void RemoveDefaultPanels(DockManager dockManager, DiagramControl diagram) {
			// ToArray takes a snapshot because RemovePanel changes Panels during the loop.
			DockPanel[] defaultPanels = dockManager.Panels.Where(panel => IsDefaultDockPanel(panel)).ToArray();
			foreach(var defaultPanel in defaultPanels) {
				defaultPanel.DockedAsTabbedDocument = false;
				defaultPanel.Dock = DockingStyle.Left;
				DiagramDockPanel detachingPanel = defaultPanel as DiagramDockPanel;
				if(detachingPanel != null)
					detachingPanel.UpdateControl(diagram, true);
				dockManager.RemovePanel(defaultPanel);
				RemoveFromContainer(dockManager, defaultPanel);
			}
		}
		static void AddDefaultContentControlPanels(DockManager dockManager, DiagramControl diagram) {
			// A null result from GetDefaultPanelsInfos is treated as an empty list.
			var infos = GetDefaultPanelsInfos(dockManager) ?? Enumerable.Empty<DockPanelCreatingInfo>();
			foreach(var info in infos) {
				dockManager.RootPanels.AddRange(new DockPanel[] { info.Panel });
				dockManager.AddPanel(info.Panel.Dock, info.Panel);
				// Every default panel starts 300 pixels wide.
				info.Panel.Width = 300;
				DiagramDockPanel diagramDockPanel = info.Panel as DiagramDockPanel;
				if(diagramDockPanel != null)
					diagramDockPanel.UpdateControl(diagram, false);
				// Runs the per-panel action after the panel is in the manager; for the diagram
				// panel this is where the diagram is placed and docked as a tabbed document.
				info.UpdateDockPanel(diagram);
				AddInHostContainer(dockManager, info.Panel, info.AddControlContainerInHost);
			}
		}
		/// <summary>
		/// Pairs a new panel with whether its ControlContainer also goes into the component
		/// container and an optional action to run after docking.
		/// </summary>
		public class DockPanelCreatingInfo {
			Action<DockPanel, DiagramControl> internalAction;
			public DockPanelCreatingInfo(DockPanel panel, bool addControlContainerInHost = false, Action<DockPanel, DiagramControl> afterAddingInDockManagerAction = null) {
				Panel = panel;
				AddControlContainerInHost = addControlContainerInHost;
				internalAction = afterAddingInDockManagerAction;
			}
			public DockPanel Panel { get; private set; }
			public bool AddControlContainerInHost { get; private set; }
			public void UpdateDockPanel(DiagramControl diagram) {
				if(internalAction == null) return;
				internalAction(Panel, diagram);
			}
		}
		public static IEnumerable<DockPanelCreatingInfo> GetDefaultPanelsInfos(DockManager manager) {
			// Yields three panels in this order: toolbox on the left, property grid on the right,
			// and the diagram panel on the left. None of them may float.
			return new DockPanelCreatingInfo[] {
				new DockPanelCreatingInfo(GetToolboxDockPanel(manager), afterAddingInDockManagerAction: (panel, diagram) => { panel.Options.AllowFloating = false; } ),
				new DockPanelCreatingInfo(GetPropertyGridDockPanel(manager), afterAddingInDockManagerAction: (panel, diagram) => { panel.Options.AllowFloating = false; } ),
				new DockPanelCreatingInfo(GetDiagramControlDockPanel(manager), addControlContainerInHost: true, afterAddingInDockManagerAction: (panel, diagram) => {
						// Adds the diagram to the new panel, fills it without a border, then turns
						// the panel into a tabbed document.
						panel.ControlContainer.Controls.Add(diagram);
						diagram.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
						diagram.Dock = DockStyle.Fill;
						panel.DockedAsTabbedDocument = true;
						panel.Options.AllowFloating = false;
				})
			};
		}
		static DockPanel GetToolboxDockPanel(DockManager manager) {
			return new DiagramToolboxDockPanel(DockingStyle.Left, manager);
		}
		static DockPanel GetPropertyGridDockPanel(DockManager manager) {
			return new DiagramPropertyGridDockPanel(DockingStyle.Right, manager);
		}
		static DockPanel GetDiagramControlDockPanel(DockManager manager) {
			return new DiagramControlDockPanel(DockingStyle.Left, manager);
		}
		static void RemoveFromContainer(DockManager dockManager, DockPanel dockPanel) {
			if(dockManager.Container != null)
				dockManager.Container.Remove(dockPanel);
		}
		/// <summary>
		/// Registers the panel, and optionally its control container, in the component container;
		/// nothing happens without one.
		/// </summary>
		static void AddInHostContainer(DockManager dockManager, DockPanel dockPanel, bool addControlContainer) {
			if(dockManager.Container != null) {
				dockManager.Container.Add(dockPanel);
				if(addControlContainer && dockPanel.ControlContainer != null)
					dockManager.Container.Add(dockPanel.ControlContainer);
			}
		}
	}
}
