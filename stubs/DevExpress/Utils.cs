// Stand-in for DevExpress.Utils, DevExpress.Data and DevExpress.LookAndFeel (not served by any registry):
// the appearance, format and option holders that the forms of 002, 004 and 013 set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Center }

    public enum VertAlignment { Center }

    public enum DefaultBoolean { True }

    public enum EditorShowMode { Click }

    public enum FormatType { Numeric, Custom }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
    }

    /// <summary>Font and colours of a part; a control that owns one takes them over when they are set.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color backColor;
        private Color foreColor;

        internal event EventHandler Changed;

        public Font Font
        {
            get { return font; }
            set { font = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Color BackColor
        {
            get { return backColor; }
            set { backColor = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>Makes the control follow this appearance from now on.</summary>
        internal void Bind(Control control)
        {
            Changed += (s, e) => ApplyTo(control);
        }

        internal void ApplyTo(Control control)
        {
            if (font != null) control.Font = font;
            if (backColor.A == 255) control.BackColor = backColor;
            if (foreColor.A == 255) control.ForeColor = foreColor;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key)
        {
        }
    }

    /// <summary>Display format of a column: a .NET format string applied to the cell value.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }

        internal string Format(object value)
        {
            IFormattable f = value as IFormattable;
            if (f != null && !string.IsNullOrEmpty(FormatString)) return f.ToString(FormatString, null);
            return Convert.ToString(value);
        }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Count = 1, Sum = 2 }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}
