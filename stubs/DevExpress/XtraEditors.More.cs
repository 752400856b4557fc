// Stand-in for more of DevExpress.XtraEditors and DevExpress.Utils (not served by any registry): the editors that the
// diagram control's dialogs and docking (005) and the data access forms (006) use. Each editor is the WinForms
// control beneath it: a spin edit is a NumericUpDown, a check edit a CheckBox, a look-up and a combo box edit a
// ComboBox, a list box control a ListBox, a memo edit a multi-line text box, a stack panel a FlowLayoutPanel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    /// <summary>An image named by a resource path ("resource://Images/X.png") in the assembly of ResourceType.</summary>
    public class DxImageUri
    {
        public DxImageUri() { }

        public DxImageUri(string uri)
        {
            Uri = uri;
        }

        public string Uri { get; set; }
        public Type ResourceType { get; set; }

        /// <summary>The image, or null when the assembly holds no such resource or it is no bitmap.</summary>
        public Image GetImage()
        {
            if (string.IsNullOrEmpty(Uri) || ResourceType == null)
                return null;
            string name = Uri.Replace("resource://", string.Empty).Replace('/', '.');
            string resource = ResourceType.Assembly.GetManifestResourceNames().FirstOrDefault(r => r.EndsWith(name, StringComparison.OrdinalIgnoreCase));
            if (resource == null)
                return null;
            try
            {
                using (Stream stream = ResourceType.Assembly.GetManifestResourceStream(resource))
                    return new Bitmap(stream);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; private set; }
        public string Text { get; private set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Shows a tooltip over a control for whatever its GetActiveObjectInfo handlers name under the mouse.</summary>
    public class ToolTipController : Component
    {
        readonly ToolTip toolTip = new ToolTip();

        public int ReshowDelay { get { return toolTip.ReshowDelay; } set { toolTip.ReshowDelay = value; } }
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>Follows the mouse over control, showing the text the handlers give for each point.</summary>
        public void Attach(Control control)
        {
            control.MouseMove += (s, e) =>
            {
                ToolTipControllerGetActiveObjectInfoEventArgs args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, e.Location);
                GetActiveObjectInfo?.Invoke(this, args);
                string text = args.Info != null ? args.Info.Text : null;
                if (toolTip.GetToolTip(control) != (text ?? string.Empty))
                    toolTip.SetToolTip(control, text);
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                toolTip.Dispose();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelLineOrientation { Default, Horizontal, Vertical }

    public enum LineLocation { Default, Top, Center, Bottom }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>A control with a border style and a look and feel.</summary>
    public class BaseControl : Control
    {
        public BorderStyles BorderStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The look and feel argument is dropped and a plain WinForms message box is shown,
            // unlike DevExpress, which paints the box in that skin.
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    public partial class SimpleButton
    {
        public BorderStyles ButtonStyle { get { return FlatStyle == FlatStyle.Flat ? BorderStyles.NoBorder : BorderStyles.Default; } set { FlatStyle = value == BorderStyles.NoBorder ? FlatStyle.Flat : FlatStyle.Standard; } }
        public ImageLocation ImageLocation { get; set; }
        /// <summary>
        /// ShowFocusRectangle and ToolTip are only stored in this stub; DevExpress uses them to
        /// draw the focus frame and to show the hint over the button.
        /// </summary>
        public DefaultBoolean ShowFocusRectangle { get; set; }
        public string ToolTip { get; set; }
        /// <summary>The image named by a resource path, shown when the button has no image of its own.</summary>
        public DxImageUri ImageUri { get; } = new DxImageUri();

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Image == null)
                Image = ImageUri.GetImage();
        }
    }

    public partial class LabelControl
    {
        /// <summary>
        /// These are only stored here: HTML tags in the text are shown as typed and no line is
        /// drawn, unlike DevExpress, which formats the tags and draws the line when it is visible.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public bool LineVisible { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }
        public LineLocation LineLocation { get; set; }
        public LabelAutoSizeMode AutoSizeMode { get { return AutoSize ? LabelAutoSizeMode.Default : LabelAutoSizeMode.None; } set { AutoSize = value != LabelAutoSizeMode.None; } }
    }

    public partial class TextEdit
    {
        /// <summary>
        /// The value is stored as the text, so reading it back gives a string and not the object
        /// assigned, unlike DevExpress, which keeps the assigned value.
        /// </summary>
        public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }
    }

    public partial class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit())
        {
            Multiline = true;
            ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    /// <summary>A NumericUpDown whose range and step are its properties; no limits while both are zero.</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Properties = new RepositoryItemSpinEdit(this);
            ValueChanged += (s, e) => EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public RepositoryItemSpinEdit Properties { get; private set; }

        public object EditValue
        {
            get { return Value; }
            set
            {
                decimal newValue = Math.Max(Minimum, Math.Min(Maximum, Convert.ToDecimal(value)));
                ChangingEventArgs e = new ChangingEventArgs(Value, newValue);
                EditValueChanging?.Invoke(this, e);
                if (!e.Cancel)
                    Value = newValue;
            }
        }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        /// <summary>
        /// ParseEditValue and CustomDisplayText are never raised in this stub, whereas DevExpress
        /// raises them to parse typed text and to format the shown text.
        /// </summary>
        public event ConvertEditValueEventHandler ParseEditValue;
        public event CustomDisplayTextEventHandler CustomDisplayText;
    }

    /// <summary>A check box; with a radio group index, checking it unchecks the others of its group.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
            CheckedChanged += (s, e) =>
            {
                if (Checked && Properties.RadioGroupIndex >= 0 && Parent != null)
                    foreach (CheckEdit other in Parent.Controls.OfType<CheckEdit>().Where(c => c != this && c.Properties.RadioGroupIndex == Properties.RadioGroupIndex))
                        other.Checked = false;
            };
        }

        public RepositoryItemCheckEdit Properties { get; private set; }
        public object EditValue { get { return Checked; } set { Checked = Convert.ToBoolean(value); } }
    }

    /// <summary>A drop-down list of its data source's items; its value is the chosen item.</summary>
    public class LookUpEdit : ComboBox
    {
        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit(this);
            SelectedIndexChanged += (s, e) => EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public RepositoryItemLookUpEdit Properties { get; private set; }
        public object EditValue { get { return SelectedItem; } set { SelectedItem = value; } }
        public event EventHandler EditValueChanged;
    }

    /// <summary>A combo box whose properties are made by the repository item registered under its editor type name.</summary>
    public class ComboBoxEdit : ComboBox
    {
        RepositoryItemComboBox properties;

        public virtual string EditorTypeName { get { return "ComboBoxEdit"; } }

        public RepositoryItemComboBox Properties
        {
            get { return properties ?? (properties = EditorRegistrationInfo.Default.CreateRepositoryItem(EditorTypeName) as RepositoryItemComboBox ?? new RepositoryItemComboBox()); }
        }

        public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }
    }

    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(GraphicsCache cache, AppearanceObject appearance, Rectangle bounds, object item, int index)
        {
            Cache = cache;
            Appearance = appearance;
            Bounds = bounds;
            Item = item;
            Index = index;
        }

        public GraphicsCache Cache { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public Rectangle Bounds { get; private set; }
        public object Item { get; private set; }
        public int Index { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void ListBoxDrawItemEventHandler(object sender, ListBoxDrawItemEventArgs e);

    /// <summary>A ListBox; DrawItem handlers paint items themselves, Loaded is raised once it is shown.</summary>
    public partial class ListBoxControl : ListBox
    {
        ListBoxDrawItemEventHandler drawItem;
        ToolTipController toolTipController;

        public event EventHandler Loaded;

        public new event ListBoxDrawItemEventHandler DrawItem
        {
            add { drawItem += value; DrawMode = DrawMode.OwnerDrawFixed; }
            remove { drawItem -= value; }
        }

        public ToolTipController ToolTipController
        {
            get { return toolTipController; }
            set { toolTipController = value; if (value != null) value.Attach(this); }
        }

        public string GetItemText(int index) { return GetItemText(Items[index]); }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Loaded?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (drawItem != null && e.Index >= 0)
            {
                AppearanceObject appearance = new AppearanceObject { BackColor = e.BackColor, ForeColor = e.ForeColor };
                using (GraphicsCache cache = new GraphicsCache(e.Graphics))
                {
                    ListBoxDrawItemEventArgs args = new ListBoxDrawItemEventArgs(cache, appearance, e.Bounds, Items[e.Index], e.Index);
                    drawItem(this, args);
                    if (args.Handled)
                        return;
                }
            }
            base.OnDrawItem(e);
        }
    }

    public static class ListBoxItemsExtensions
    {
        /// <summary>Adds each value of an enumeration.</summary>
        public static void AddEnum(this ListBox.ObjectCollection items, Type enumType)
        {
            foreach (object value in Enum.GetValues(enumType))
                items.Add(value);
        }
    }

    public class HScrollBar : System.Windows.Forms.HScrollBar
    {
    }

    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public enum ScrollBarVisibility { Auto, Never, Always }
}

namespace DevExpress.XtraEditors.Internal
{
    /// <summary>Lays its controls out in a row, at the far side when aligned so, ItemIndent apart.</summary>
    public class StackPanelControl : FlowLayoutPanel, ISupportInitialize
    {
        int itemIndent;

        public HorzAlignment ContentAlignment
        {
            get { return FlowDirection == FlowDirection.RightToLeft ? HorzAlignment.Far : HorzAlignment.Near; }
            set { FlowDirection = value == HorzAlignment.Far ? FlowDirection.RightToLeft : FlowDirection.LeftToRight; }
        }

        public int ItemIndent
        {
            get { return itemIndent; }
            set
            {
                itemIndent = value;
                foreach (Control control in Controls)
                    control.Margin = new Padding(value / 2, 0, value - value / 2, 0);
            }
        }

        public void BeginInit() { }
        public void EndInit() { ItemIndent = itemIndent; }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>An ErrorProvider that tells whether any control has an error.</summary>
    public class DXErrorProvider : ErrorProvider
    {
        readonly HashSet<Control> controlsWithErrors = new HashSet<Control>();

        public DXErrorProvider(ContainerControl container) : base(container) { }
        public DXErrorProvider(IContainer container) : base(container) { }

        public bool HasErrors { get { return controlsWithErrors.Count > 0; } }

        public new void SetError(Control control, string value)
        {
            base.SetError(control, value);
            if (string.IsNullOrEmpty(value))
                controlsWithErrors.Remove(control);
            else
                controlsWithErrors.Add(control);
        }
    }
}

namespace DevExpress.XtraEditors.Registrator
{
    /// <summary>An editor type name with the repository item type that holds its properties.</summary>
    public class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type repositoryType)
        {
            Name = name;
            EditorType = editorType;
            RepositoryType = repositoryType;
        }

        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type RepositoryType { get; private set; }
    }

    /// <summary>The editors registered by type name.</summary>
    public class EditorRegistrationInfo
    {
        public static readonly EditorRegistrationInfo Default = new EditorRegistrationInfo();

        public List<EditorClassInfo> Editors { get; } = new List<EditorClassInfo>();

        public RepositoryItem CreateRepositoryItem(string editorTypeName)
        {
            EditorClassInfo info = Editors.FirstOrDefault(e => e.Name == editorTypeName);
            return info != null ? (RepositoryItem)Activator.CreateInstance(info.RepositoryType) : null;
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum CheckStyles { Standard, Radio }

    public enum BestFitMode { None, BestFit, BestFitResizePopup }

    public enum EditValueChangedFiringMode { Default, Buffered }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public string FieldName { get; private set; }
        public string Caption { get; private set; }
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value)
        {
            Value = value;
        }

        public object Value { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public enum SmallChangeUseMode { ArrowKeys, ArrowKeysAndMouse }

    /// <summary>An edit mask, kept as set.</summary>
    public class MaskProperties
    {
        /// <summary>
        /// The mask is only kept; input is not checked or shaped by it as DevExpress does.
        /// </summary>
        public string EditMask { get; set; }
    }

    public partial class RepositoryItemTextEdit
    {
        /// <summary>
        /// The null text is only kept and never shown in an empty editor, unlike DevExpress.
        /// </summary>
        public string NullText { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }
    }

    public partial class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        /// <summary>
        /// This list is not linked to the ComboBox, so items added here never appear in the
        /// drop-down, unlike DevExpress, where these are the items it lists.
        /// </summary>
        public List<object> Items { get; } = new List<object>();
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        public int Maximum { get; set; } = 10;
        public int Minimum { get; set; }
        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
        public SmallChangeUseMode SmallChangeUseMode { get; set; }
    }

    /// <summary>Range and step of a spin edit, kept on the NumericUpDown; no limits while both bounds are zero.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        readonly NumericUpDown spin;
        decimal minValue, maxValue;

        internal RepositoryItemSpinEdit(NumericUpDown spin)
        {
            this.spin = spin;
            UpdateRange();
        }

        public bool IsFloatValue { get { return spin.DecimalPlaces > 0; } set { spin.DecimalPlaces = value ? 2 : 0; } }
        public decimal Increment { get { return spin.Increment; } set { spin.Increment = value; } }
        public decimal MinValue { get { return minValue; } set { minValue = value; UpdateRange(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; UpdateRange(); } }

        void UpdateRange()
        {
            bool unbounded = minValue == 0 && maxValue == 0;
            // Without bounds this stub still stops the value at plus or minus 1,000,000,000,
            // whereas DevExpress sets no limit.
            spin.Minimum = unbounded ? -1000000000m : minValue;
            spin.Maximum = unbounded ? 1000000000m : Math.Max(minValue, maxValue);
        }
    }

    /// <summary>Caption and radio grouping of a check edit, kept on the CheckBox.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        readonly CheckBox check;

        internal RepositoryItemCheckEdit(CheckBox check)
        {
            this.check = check;
        }

        public string Caption { get { return check.Text; } set { check.Text = value; } }
        public CheckStyles CheckStyle { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
    }

    /// <summary>The data source and shown member of a look-up edit, kept on the ComboBox.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        readonly ComboBox combo;

        internal RepositoryItemLookUpEdit(ComboBox combo)
        {
            this.combo = combo;
        }

        public object DataSource { get { return combo.DataSource; } set { combo.DataSource = value is IList || value is IListSource ? value : value == null ? null : ((IEnumerable)value).Cast<object>().ToList(); } }
        public string DisplayMember { get { return combo.DisplayMember; } set { combo.DisplayMember = value; } }
        /// <summary>
        /// These column and layout settings are only stored; the list shows each item by
        /// DisplayMember in a single column, whereas DevExpress builds its popup grid from the
        /// columns.
        /// </summary>
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowLines { get; set; }
        public BestFitMode BestFitMode { get; set; }
    }
}
