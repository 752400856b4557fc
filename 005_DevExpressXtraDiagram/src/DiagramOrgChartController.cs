/*
 * Defines a generic endpoint pair and the org-chart data-binding component. The component
 * describes relationships through ChildrenPath, ChildrenSelector or ParentMember. Changing any of
 * these, or LayoutKind, calls the base Refresh, which repopulates through the OrgChartController
 * made in CreateController. When the core asks for a connector's data context, it receives a
 * Connection built for the runtime types of the two data items. LayoutKind starts at Tree, so
 * serialization and reset treat Tree as the default.
 */
using System.Linq;
using DevExpress.Diagram.Core;
using DevExpress.Diagram.Core.Native;
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.Utils.Design;
using DevExpress.XtraDiagram.Native;
using DevExpress.XtraDiagram.ToolboxIcons;
namespace DevExpress.XtraDiagram {
	/// <summary>
	/// An immutable pair of endpoints. CreateConnectorDataContext builds it through reflection, so
	/// its constructor must accept (from, to) in that order.
	/// </summary>
	public class Connection<TFrom, TTo> {
		public Connection(TFrom from, TTo to) {
			From = from;
			To = to;
		}
		public TFrom From { get; private set; }
		public TTo To { get; private set; }
	}
	[Designer("DevExpress.XtraDiagram.Design.DiagramOrgChartControllerDesigner, DevExpress.XtraDiagram.v16.2.Design, Version=16.2.5.0, Culture=neutral, PublicKeyToken=b88d1754d700e49a")]
	[DiagramOrgChartControllerCustomBindingPropertiesAttribute]
	[ToolboxBitmap(typeof(ToolboxIconsRoot), "DiagramOrgChartController")]
	public class DiagramOrgChartController : DiagramDataBindingControllerBase, IOrgChartBehavior {
		string _ChildrenPath;
		IChildrenSelector _ChildrenSelector;
		string _ParentMember;
		/// <summary>
		/// Tree is the initial value, which ShouldSerializeLayoutKind and ResetLayoutKind below
		/// both use as their baseline.
		/// </summary>
		DiagramLayoutKind _LayoutKind = DiagramLayoutKind.Tree;
		/// <summary>
		/// Valid because CreateController always returns an OrgChartController and the base class
		/// stores it in pm.
		/// </summary>
		OrgChartController controller { get { return (OrgChartController)pm; } }
		public DiagramOrgChartController(System.ComponentModel.IContainer container) : base(container) { }
		public DiagramOrgChartController()
			: this(null) {
		}
		internal override DataBindingControllerBase CreateController() {
			return new OrgChartController(this);
		}
		#region IOrgChartBehavior implementation
		object IOrgChartBehavior.CreateConnectorDataContext(object from, object to) {
			// For example, from "A" and to 5 produce Connection<String, Int32>, constructed with
			// ("A", 5). Both arguments must be non-null, because GetType is called on each.
			var connectorType = typeof(Connection<,>).MakeGenericType(from.GetType(), to.GetType());
			return Activator.CreateInstance(connectorType, from, to);
		}
		#endregion
		void OnPropertiesChanged() {
		}
		[DiagramCategoryAttribute(DiagramCategory.Misc)]
		public virtual string ChildrenPath {
			get { return _ChildrenPath; }
			set {
				if(_ChildrenPath == value)
					return;
				_ChildrenPath = value;
				Refresh();
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeChildrenPath() {
			return ChildrenPath != null;
		}
		protected virtual void ResetChildrenPath() {
			ChildrenPath = null;
		}
		/// <summary>
		/// Hidden from the property grid. Like the string members, it is serialized whenever it is
		/// non-null, and changing it repopulates through Refresh.
		/// </summary>
		[Browsable(false)]
		public virtual IChildrenSelector ChildrenSelector {
			get { return _ChildrenSelector; }
			set {
				if(_ChildrenSelector == value)
					return;
				_ChildrenSelector = value;
				Refresh();
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeChildrenSelector() {
			return ChildrenSelector != null;
		}
		protected virtual void ResetChildrenSelector() {
			ChildrenSelector = null;
		}
		[DiagramCategoryAttribute(DiagramCategory.Misc)]
		[TypeConverterAttribute(typeof(DevExpress.Diagram.Core.Native.OrgChartBehaviorDataMemberConverter))]
		[DevExpressXtraDiagramLocalizedDescription("DiagramOrgChartControllerParentMember")]
		public virtual string ParentMember {
			get { return _ParentMember; }
			set {
				if(_ParentMember == value)
					return;
				_ParentMember = value;
				// Like ChildrenPath and ChildrenSelector, changing the parent member rebuilds the
				// whole chart.
				Refresh();
				OnPropertiesChanged();
			}
		}
		protected virtual bool ShouldSerializeParentMember() {
			return ParentMember != null;
		}
		protected virtual void ResetParentMember() {
			ParentMember = null;
		}
		[DevExpressXtraDiagramLocalizedDescription("DiagramOrgChartControllerLayoutKind")]
		[DiagramCategoryAttribute(DiagramCategory.Layout)]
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
		protected virtual bool ShouldSerializeLayoutKind() {
			return LayoutKind != DiagramLayoutKind.Tree;
		}
		protected virtual void ResetLayoutKind() {
			LayoutKind = DiagramLayoutKind.Tree;
		}
	}
}
