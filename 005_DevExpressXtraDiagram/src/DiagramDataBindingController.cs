/*
 * Binds a diagram to a source of items plus a separate source of connectors. Setting
 * ConnectorsSource notifies the DataBindingController made in CreateController. Changing the
 * from/to member names or LayoutKind instead calls the base Refresh, which repopulates the whole
 * diagram. Each setter returns early when the value is unchanged, so assigning the same value
 * causes no work. The ShouldSerialize/Reset pairs let the designer skip null member names and a
 * None layout.
 */
using DevExpress.XtraDiagram.Base;
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraDiagram;
using DevExpress.XtraDiagram.Native;
using DevExpress.Diagram.Core.Native;
using DevExpress.Diagram.Core;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.Utils.Design;
using DevExpress.XtraDiagram.ToolboxIcons;
namespace DevExpress.XtraDiagram {
	[Designer("DevExpress.XtraDiagram.Design.DiagramDataBindingControllerDesigner, DevExpress.XtraDiagram.v16.2.Design, Version=16.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	[DiagramDataBindingControllerCustomBindingPropertiesAttribute]
	[ToolboxBitmap(typeof(ToolboxIconsRoot), "DiagramDataBindingController")]
	public class DiagramDataBindingController : DiagramDataBindingControllerBase, IDataBindingBehavior {
		/// <summary>
		/// Casts the base pm field to the concrete type. This holds because pm is filled from
		/// CreateController below, which always returns a DataBindingController.
		/// </summary>
		DataBindingController controller { get { return (DataBindingController)pm; } }
		/// <summary>
		/// A non-null container makes the base constructor add this component to it. The
		/// parameterless constructor passes null and skips that step.
		/// </summary>
		public DiagramDataBindingController(System.ComponentModel.IContainer container) : base(container) { }
		public DiagramDataBindingController()
			: this(null) {
		}
		/// <summary>
		/// Runs from inside the base constructor, before this class's constructor body, so it must
		/// not depend on anything set there.
		/// </summary>
		internal override DataBindingControllerBase CreateController() {
			return new DataBindingController(this);
		}
		/// <summary>
		/// Backing fields for the properties below. Each is written only through its setter, so
		/// every change goes through the refresh or notify path.
		/// </summary>
		string _ConnectorFromMember;
		string _ConnectorToMember;
		IEnumerable _ConnectorsSource;
		DiagramLayoutKind _LayoutKind;
		void OnPropertiesChanged() {
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramDataBindingControllerConnectorFromMember")]
		[DiagramCategoryAttribute(DiagramCategory.Misc)]
		public virtual string ConnectorFromMember {
			get { return _ConnectorFromMember; }
			set {
				if(_ConnectorFromMember == value)
					return;
				_ConnectorFromMember = value;
				// Refresh calls pm.PopulateDiagram, so renaming the member rebuilds the diagram
				// from the current sources.
				Refresh();
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeConnectorFromMember() {
			return ConnectorFromMember != null;
		}
		protected virtual void ResetConnectorFromMember() {
			ConnectorFromMember = null;
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramDataBindingControllerConnectorToMember")]
		[DiagramCategoryAttribute(DiagramCategory.Misc)]
		public virtual string ConnectorToMember {
			get { return _ConnectorToMember; }
			set {
				if(_ConnectorToMember == value)
					return;
				_ConnectorToMember = value;
				Refresh();
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeConnectorToMember() {
			return ConnectorToMember != null;
		}
		protected virtual void ResetConnectorToMember() {
			ConnectorToMember = null;
		}
		[DiagramCategoryAttribute(DiagramCategory.Misc)]
		[DevExpressXtraDiagramLocalizedDescription("DiagramDataBindingControllerConnectorsSource")]
		public virtual IEnumerable ConnectorsSource {
			get { return _ConnectorsSource; }
			set {
				if(_ConnectorsSource == value)
					return;
				this._ConnectorsSource = value;
				// A new connector collection goes to the controller's change handler instead of
				// Refresh. The comparison above is by reference, so refilling the same collection
				// does not reach this line.
				controller.OnConnectorsSourceChanged();
				OnPropertiesChanged();
			}
		}
		[DiagramCategoryAttribute(DiagramCategory.Layout)]
		[DevExpressXtraDiagramLocalizedDescription("DiagramDataBindingControllerLayoutKind")]
		public virtual DiagramLayoutKind LayoutKind {
			get { return _LayoutKind; }
			set {
				if(_LayoutKind == value)
					return;
				_LayoutKind = value;
				Refresh();
				OnPropertiesChanged();
			}
		}
		/// <summary>
		/// Only a non-None layout is written out. ResetLayoutKind sets None through the setter,
		/// which calls Refresh when the value actually changes.
		/// </summary>
		protected virtual bool ShouldSerializeLayoutKind() {
			return LayoutKind != DiagramLayoutKind.None;
		}
		protected virtual void ResetLayoutKind() {
			LayoutKind = DiagramLayoutKind.None;
		}
	}
}
