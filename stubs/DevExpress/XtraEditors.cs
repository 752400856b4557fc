// Stand-in for DevExpress.XtraEditors (not served by any registry): each editor is the WinForms control
// beneath it (a form, button, label, text box, group box, panel, progress bar), and the checked combo box
// is a read-only text box that drops down a CheckedListBox of its items.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { MiddleCenter, TopCenter }

    public enum ImageAlignToText { RightCenter }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public partial class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        private ImageAlignToText imageToTextAlignment;

        /// <summary>RightCenter puts the image right of the text.</summary>
        public ImageAlignToText ImageToTextAlignment
        {
            get { return imageToTextAlignment; }
            set { imageToTextAlignment = value; TextImageRelation = TextImageRelation.TextBeforeImage; }
        }
    }

    public partial class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// This appearance is never bound to the box, so caption settings change nothing in this
        /// stub; DevExpress draws the group caption with them.
        /// </summary>
        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance.Bind(this);
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;

        public TextEdit() : this(new RepositoryItemTextEdit())
        {
        }

        internal TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            properties.Appearance.Bind(this);
        }

        public RepositoryItemTextEdit Properties
        {
            get { return properties; }
        }
    }

    /// <summary>A read-only text box showing the checked items; a click drops down the items with check boxes.</summary>
    public class CheckedComboBoxEdit : TextEdit
    {
        public CheckedComboBoxEdit() : base(new RepositoryItemCheckedComboBoxEdit())
        {
            ReadOnly = true;
            BackColor = SystemColors.Window;
            Properties.Items.Changed += (s, e) => Text = string.Join(", ", Checked().Select(i => i.Description));
        }

        public new RepositoryItemCheckedComboBoxEdit Properties
        {
            get { return (RepositoryItemCheckedComboBoxEdit)base.Properties; }
        }

        /// <summary>The values of the checked items, separated by ", ".</summary>
        public object EditValue
        {
            get { return string.Join(", ", Checked().Select(i => Convert.ToString(i.Value))); }
        }

        private CheckedListBoxItem[] Checked()
        {
            return Properties.Items.Where(i => i.CheckState == CheckState.Checked).ToArray();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            CheckedListBox list = new CheckedListBox { CheckOnClick = true, Font = Font, Width = Width, IntegralHeight = false };
            foreach (CheckedListBoxItem item in Properties.Items)
                list.Items.Add(item.Description, item.CheckState);
            list.Height = Math.Min(300, list.ItemHeight * (list.Items.Count + 1) + 4);
            list.ItemCheck += (s, ev) => Properties.Items[ev.Index].CheckState = ev.NewValue;
            ToolStripDropDown drop = new ToolStripDropDown { Padding = Padding.Empty };
            drop.Items.Add(new ToolStripControlHost(list) { Margin = Padding.Empty, Padding = Padding.Empty });
            drop.Closed += (s, ev) => drop.Dispose();
            drop.Show(this, 0, Height);
        }
    }

    /// <summary>A ProgressBar; Position is its value, Properties hold its range and step.</summary>
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar(this);
        }

        public RepositoryItemProgressBar Properties { get; }

        public int Position
        {
            get { return Value; }
            set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Simple, Flat, NoBorder, Default }

    public enum ButtonPredefines { Glyph, Combo, DropDown }

    public enum TextEditStyles { DisableTextEditor, HideTextEditor }

    public enum ProgressViewStyle { Broken }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
        }

        /// <summary>
        /// Only the caption is kept; the kind and every other argument are dropped in this stub,
        /// whereas DevExpress's EditorButton keeps them as properties such as Kind, Width and
        /// Visible.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, string shortcutText, KeyShortcut shortcut,
            SerializableAppearanceObject appearance, SerializableAppearanceObject appearanceHovered,
            SerializableAppearanceObject appearancePressed, SerializableAppearanceObject appearanceDisabled,
            string toolTip, object tag, object superTip, bool enableImageTransparency)
        {
            Caption = caption;
        }

        public string Caption { get; }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }

    public class CheckedListBoxItem
    {
        private CheckState checkState;

        public CheckedListBoxItem(object value, string description)
        {
            Value = value;
            Description = description;
        }

        internal event EventHandler Changed;

        public object Value { get; }
        public string Description { get; }

        public CheckState CheckState
        {
            get { return checkState; }
            set { checkState = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
    }

    /// <summary>Items of a checked combo box; tells its owner when an item is added, removed or checked.</summary>
    public class CheckedListBoxItemCollection : Collection<CheckedListBoxItem>
    {
        internal event EventHandler Changed;

        public void AddRange(CheckedListBoxItem[] items)
        {
            foreach (CheckedListBoxItem item in items) Add(item);
        }

        private void OnChanged(object sender, EventArgs e)
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        protected override void InsertItem(int index, CheckedListBoxItem item)
        {
            base.InsertItem(index, item);
            item.Changed += OnChanged;
            OnChanged(this, EventArgs.Empty);
        }

        protected override void ClearItems()
        {
            foreach (CheckedListBoxItem item in this) item.Changed -= OnChanged;
            base.ClearItems();
            OnChanged(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using System.Collections.Generic;

    public class RepositoryItem : Component, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Name { get; set; }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class RepositoryItemTextEdit : RepositoryItem
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceFocused { get; } = new AppearanceObject();
        public AppearanceObject AppearanceReadOnly { get; } = new AppearanceObject();
        public bool AutoHeight { get; set; }
        public BorderStyles ButtonsStyle { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public TextEditStyles TextEditStyle { get; set; }
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemButtonEdit
    {
        public CheckedListBoxItemCollection Items { get; } = new CheckedListBoxItemCollection();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// Only stored in this stub: the drop-down built in CheckedComboBoxEdit.OnClick has no
        /// select-all entry, whereas DevExpress shows one under this caption.
        /// </summary>
        public string SelectAllItemCaption { get; set; }
        public bool ShowButtons { get; set; }
        public bool ShowPopupCloseButton { get; set; }
    }

    /// <summary>Range and step of a ProgressBarControl, kept on the ProgressBar itself.</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        private readonly ProgressBar bar;

        internal RepositoryItemProgressBar(ProgressBar bar)
        {
            this.bar = bar;
        }

        public int Maximum
        {
            get { return bar.Maximum; }
            set { bar.Maximum = value; }
        }

        public int Minimum
        {
            get { return bar.Minimum; }
            set { bar.Minimum = value; }
        }

        public int Step
        {
            get { return bar.Step; }
            set { bar.Step = value; }
        }

        /// <summary>
        /// Both are only stored in this stub and no text is drawn on the bar; DevExpress shows the
        /// position as a title, as a percentage when PercentView is set.
        /// </summary>
        public bool PercentView { get; set; }
        public bool ShowTitle { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }
}
