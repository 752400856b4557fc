/*
 * Wraps a DiagramControl's container form in a new DockManager and DocumentManager, and takes them
 * down again. The constructor fetches the diagram's container and rejects it when it is missing,
 * is not a ContainerControl, or is a DockPanel. It then creates both managers, remembers the
 * diagram's current parent and binds both managers to one form through the ContainerControl
 * setter. Destroy puts the diagram back into that parent before it disposes the managers.
 */
using DevExpress.XtraBars.Docking;
using System;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010;
using System.ComponentModel;

namespace DevExpress.XtraDiagram.Docking {
	class DiagramDockingController {
		public DiagramDockingController(DiagramControl diagram) {
			Diagram = diagram;
			Initialize();
		}
		public DiagramControl Diagram { get; private set; }
		void Initialize() {
			ContainerControl container = Diagram.GetContainerControl() as ContainerControl;
			CheckContainerControl(container);
			DockPanel containerAsDockPanel = container as DockPanel;
			if(containerAsDockPanel != null)
				throw new InvalidOperationException("DiagramControl already resides in a Docking container. Use the InitializeDocking method to generate panels for an existing DockManager.");
			DockManager = new DevExpress.XtraBars.Docking.DockManager();
			DocumentManager = new DocumentManager();
			// Captured before anything can move the diagram, so that RestoreDiagramInParent can
			// re-add it here later.
			Parent = Diagram.Parent;
			// Must run after both managers exist, because the setter skips any manager that is
			// still null.
			ContainerControl = container;
		}
		internal static void CheckContainerControl(ContainerControl containerControl) {
			if(containerControl == null)
				throw new InvalidOperationException("The Diagram should be placed inside a container.");
		}
		public Control Parent { get; private set; }
		public DockManager DockManager { get; private set; }
		public DocumentManager DocumentManager { get; private set; }
		/// <summary>
		/// The getter reads DockManager.Form, not a stored field, so the value passed to the setter
		/// is lost if the dock manager already had a form.
		/// </summary>
		public ContainerControl ContainerControl {
			get { return DockManager.Form; }
			private set {
				if(DockManager != null) {
					// The ?? keeps a form that is already assigned and only fills in an empty one.
					DockManager.Form = DockManager.Form ?? value;
				}
				if(DocumentManager != null) {
					// Uses DockManager.Form rather than value, so both managers end up on the same
					// form.
					DocumentManager.ContainerControl = DockManager.Form;
				}
			}
		}
		internal void Destroy() {
			// The diagram is re-parented first, while the managers and their panels still exist.
			RestoreDiagramInParent();
			DestroyDockManager();
			DestroyDocumentManager();
		}
		void RestoreDiagramInParent() {
			// Skipped when the parent is gone or already disposed, so the diagram is then left
			// wherever it currently is.
			if(Parent != null && !Parent.IsDisposed) {
				Parent.Controls.Add(Diagram);
			}
		}
		void DestroyDockManager() {
			if (DockManager != null) {
				DockManager.RootPanels.Clear();
				DockManager.Dispose();
			}
		}
		void DestroyDocumentManager() {
			if(DocumentManager != null) {
				if(DocumentManager.View != null) {
					if(DocumentManager.View.Documents != null) {
						DocumentManager.View.Documents.Clear();
					}
					DocumentManager.View.Dispose();
				}
				DocumentManager.Dispose();
			}
		}
	}
	class DiagramDocumentManager : DocumentManager {
		public DiagramDocumentManager() : base() { }
		public DiagramDocumentManager(IContainer container) : base(container) { }
	}
}
