// Stand-in for DevExpress.XtraLayout, DevExpress.XtraTreeList and the search control of DevExpress.XtraEditors (not
// served by any registry), which the expression documentation control (006) is laid out with. Plain WinForms
// underneath: the layout control is a Panel whose controls keep the places the designer gives them (a dragged-in
// item goes below its target); the tree list is a TreeView of its data source's records linked by ID and ParentID;
// the search control is a text box that filters its client list as the text changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraEditors
{
    /// <summary>What gives editors a common style (a layout control does).</summary>
    public interface IStyleController
    {
    }

    /// <summary>A list a search control filters.</summary>
    public interface ISearchControlClient
    {
        void ApplyFindFilter(string text);
    }

    /// <summary>A text box whose text filters its client (after FindDelay milliseconds of no typing).</summary>
    public class SearchControl : TextEdit
    {
        readonly Timer findTimer = new Timer();

        public SearchControl() : base(new RepositoryItemSearchControl())
        {
            findTimer.Tick += (s, e) =>
            {
                findTimer.Stop();
                SetFilter(Text);
            };
            TextChanged += (s, e) =>
            {
                findTimer.Stop();
                findTimer.Interval = Math.Max(1, Properties.FindDelay);
                findTimer.Start();
            };
        }

        public new RepositoryItemSearchControl Properties { get { return (RepositoryItemSearchControl)base.Properties; } }
        public ISearchControlClient Client { get { return Properties.Client; } set { Properties.Client = value; } }

        public void SetFilter(string text)
        {
            if (Client != null)
                Client.ApplyFindFilter(text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                findTimer.Dispose();
            base.Dispose(disposing);
        }
    }

    public partial class TextEdit
    {
        /// <summary>
        /// Only stored in this stub; in DevExpress an editor takes its appearance from the style
        /// controller set here.
        /// </summary>
        public IStyleController StyleController { get; set; }
    }

    public partial class MemoEdit
    {
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Properties.ReadOnly and Properties.ScrollBars are copied once, when the control is
            // created, so later changes to them have no effect here, unlike DevExpress, where a
            // change to an editor's properties shows at once.
            ReadOnly = Properties.ReadOnly;
            ScrollBars = Properties.ScrollBars;
        }
    }

    public partial class ListBoxControl : ISearchControlClient, ISupportInitialize
    {
        IList allItems;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>
        /// Only stored in this stub; in DevExpress the list box takes its appearance from the style
        /// controller set here.
        /// </summary>
        public IStyleController StyleController { get; set; }

        /// <summary>The selected item's value member; without a value member, the item itself.</summary>
        public new object SelectedValue
        {
            get { return string.IsNullOrEmpty(ValueMember) ? SelectedItem : base.SelectedValue; }
            set
            {
                if (string.IsNullOrEmpty(ValueMember))
                    SelectedItem = value;
                else
                    base.SelectedValue = value;
            }
        }

        /// <summary>The items to list: any sequence, listed in its order.</summary>
        public new object DataSource
        {
            get { return allItems; }
            set
            {
                allItems = value == null ? null : value as IList ?? ((IEnumerable)value).Cast<object>().ToList();
                base.DataSource = allItems;
            }
        }

        /// <summary>Lists only the items whose text holds the filter text (all for an empty one).</summary>
        public void ApplyFindFilter(string text)
        {
            if (allItems == null)
                return;
            base.DataSource = string.IsNullOrEmpty(text) ? allItems
                : allItems.Cast<object>().Where(i => GetItemText(i).IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0).ToList();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class ClearButton : EditorButton
    {
        public ClearButton() : base(ButtonPredefines.Glyph) { }
    }

    public class SearchButton : EditorButton
    {
        public SearchButton() : base(ButtonPredefines.Glyph) { }
    }

    public class RepositoryItemSearchControl : RepositoryItemButtonEdit
    {
        public int FindDelay { get; set; } = 1000;
        public ISearchControlClient Client { get; set; }
    }

    public partial class RepositoryItemMemoEdit
    {
        public bool ReadOnly { get; set; }
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
    }
}

namespace DevExpress.XtraLayout.Utils
{
    public enum MoveType { Inside, Outside }

    public enum InsertLocation { After, Before }

    public enum LayoutType { Horizontal, Vertical }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    /// <summary>An item of a layout: where it stands.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size MinSize { get; set; }
        public LayoutControlGroup Parent { get; internal set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A place of a layout holding one control.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        public Control Control { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup()
        {
            Items = new XtraBars.Ribbon.OwnedCollection<BaseLayoutItem>(i => i.Parent = this, i => i.Parent = null);
        }

        public XtraBars.Ribbon.OwnedCollection<BaseLayoutItem> Items { get; private set; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public LayoutControl LayoutControl { get; internal set; }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>A Panel of controls at the places the designer gives them.</summary>
    public class LayoutControl : Panel, ISupportInitialize, DevExpress.XtraEditors.IStyleController
    {
        LayoutControlGroup root;

        public bool AllowCustomization { get; set; }
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public LayoutControlGroup Root
        {
            get { return root; }
            set
            {
                root = value;
                if (value != null)
                    value.LayoutControl = this;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraLayout.Customization
{
    /// <summary>Moves an item next to a target item of a layout.</summary>
    public class LayoutItemDragController
    {
        readonly LayoutControlItem item;
        readonly BaseLayoutItem target;
        readonly InsertLocation location;
        readonly LayoutType layoutType;

        public LayoutItemDragController(LayoutControlItem item, BaseLayoutItem target, MoveType moveType, InsertLocation location, LayoutType layoutType)
        {
            this.item = item;
            this.target = target;
            this.location = location;
            this.layoutType = layoutType;
        }

        /// <summary>Puts the item into the target's group, its control beside (or below, for a vertical layout) the target's control.</summary>
        public void DragWildItem()
        {
            LayoutControlGroup group = target.Parent;
            if (group == null)
                return;
            group.Items.Insert(group.Items.IndexOf(target) + (location == InsertLocation.After ? 1 : 0), item);
            Control targetControl = (target as LayoutControlItem)?.Control;
            if (item.Control == null || targetControl == null || group.LayoutControl == null)
                return;
            // DevExpress rearranges the layout to make room for a dragged-in item; here only the
            // item's control gets bounds beside the target's, and controls already in that place
            // are not moved, so they can overlap it.
            Rectangle bounds = targetControl.Bounds;
            item.Control.Bounds = layoutType == LayoutType.Vertical
                ? new Rectangle(bounds.Left, location == InsertLocation.After ? bounds.Bottom : bounds.Top - item.Control.Height, bounds.Width, item.Control.Height)
                : new Rectangle(location == InsertLocation.After ? bounds.Right : bounds.Left - item.Control.Width, bounds.Top, item.Control.Width, bounds.Height);
            group.LayoutControl.Controls.Add(item.Control);
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum LineStyle { None, Percent50, Solid }

    /// <summary>
    /// Ignored by this stub; in DevExpress it decides whether cells can be edited in place.
    /// </summary>
    public class TreeListOptionsBehavior { public bool Editable { get; set; } = true; }
    public class TreeListOptionsSelection { public bool InvertSelection { get; set; } }

    /// <summary>
    /// These options change nothing in this TreeView; in DevExpress they show or hide the column
    /// headers, the grid lines and the row indicator.
    /// </summary>
    public class TreeListOptionsView
    {
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node)
        {
            OldNode = oldNode;
            Node = node;
        }

        public TreeListNode OldNode { get; private set; }
        public TreeListNode Node { get; private set; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>A TreeView of its data source's records: a record is the child of the one whose KeyFieldName value is its
    /// ParentFieldName value; a node shows the values of the record's other browsable properties.</summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        object dataSource;
        TreeListNode focusedNode;

        public TreeList()
        {
            HideSelection = false;
        }

        public string KeyFieldName { get; set; } = "ID";
        public string ParentFieldName { get; set; } = "ParentID";
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public LineStyle TreeLineStyle { get { return ShowLines ? LineStyle.Solid : LineStyle.None; } set { ShowLines = value != LineStyle.None; } }
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                LoadNodes();
            }
        }

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set
            {
                SelectedNode = value;
                SetFocusedNode(value);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        public object GetDataRecordByNode(TreeListNode node) { return node != null ? node.Record : null; }

        public TreeListNode FindNodeByFieldValue(string fieldName, object value)
        {
            return AllNodes(Nodes).FirstOrDefault(n => Equals(GetValue(n.Record, fieldName), value));
        }

        static IEnumerable<TreeListNode> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeListNode node in nodes.OfType<TreeListNode>())
            {
                yield return node;
                foreach (TreeListNode child in AllNodes(node.Nodes))
                    yield return child;
            }
        }

        static object GetValue(object record, string fieldName)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(record)[fieldName];
            return property != null ? property.GetValue(record) : null;
        }

        /// <summary>Makes a node a record, under the node of its parent record (a root when there is none), and focuses the first.</summary>
        void LoadNodes()
        {
            Nodes.Clear();
            List<object> records = dataSource == null ? new List<object>() : ((IEnumerable)dataSource).Cast<object>().ToList();
            Dictionary<object, TreeListNode> nodes = new Dictionary<object, TreeListNode>();
            foreach (object record in records)
                nodes[GetValue(record, KeyFieldName) ?? record] = new TreeListNode(record, NodeText(record));
            foreach (object record in records)
            {
                TreeListNode node = nodes[GetValue(record, KeyFieldName) ?? record];
                object parentKey = GetValue(record, ParentFieldName);
                TreeListNode parent;
                if (parentKey != null && nodes.TryGetValue(parentKey, out parent) && parent != node)
                    parent.Nodes.Add(node);
                else
                    Nodes.Add(node);
            }
            FocusedNode = Nodes.OfType<TreeListNode>().FirstOrDefault();
        }

        string NodeText(object record)
        {
            return string.Join(" ", TypeDescriptor.GetProperties(record).Cast<PropertyDescriptor>()
                .Where(p => p.IsBrowsable && p.Name != KeyFieldName && p.Name != ParentFieldName).Select(p => Convert.ToString(p.GetValue(record))));
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            SetFocusedNode((TreeListNode)e.Node);
        }

        void SetFocusedNode(TreeListNode node)
        {
            if (node == focusedNode)
                return;
            TreeListNode old = focusedNode;
            focusedNode = node;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list: a record of its data source.</summary>
    public class TreeListNode : TreeNode
    {
        public TreeListNode(object record, string text) : base(text)
        {
            Record = record;
        }

        public object Record { get; private set; }
        public TreeListNode ParentNode { get { return Parent as TreeListNode; } }
    }
}
