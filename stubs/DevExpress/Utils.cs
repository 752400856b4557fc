// Stand-in for DevExpress.Utils, DevExpress.Data and DevExpress.LookAndFeel (not served by any registry):
// the appearance, format and option holders that the forms of 002, 004 and 013 set.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum HorzAlignment { Default, Near, Center, Far }

    public enum VertAlignment { Default, Top, Center, Bottom }

    public enum DefaultBoolean { True, False, Default }

    /// <summary>
    /// This stub's EditorShowMode has only Click, while the DevExpress enum also has Default,
    /// MouseDown, MouseUp and MouseDownFocused.
    /// </summary>
    public enum EditorShowMode { Click }

    /// <summary>
    /// This stub's FormatType has only Numeric and Custom, while the DevExpress enum also has None
    /// and DateTime.
    /// </summary>
    public enum FormatType { Numeric, Custom }

    /// <summary>Which of an appearance's settings are in use; each is an option named after it.</summary>
    public class AppearanceOptions : DevExpress.Utils.Controls.BaseOptions
    {
        public const string OptUseFont = "UseFont";
        bool useFont, useBackColor, useForeColor, useTextOptions;

        public virtual bool UseFont { get { return useFont; } set { bool old = useFont; useFont = value; OnChanged(OptUseFont, old, value); } }
        public virtual bool UseBackColor { get { return useBackColor; } set { bool old = useBackColor; useBackColor = value; OnChanged("UseBackColor", old, value); } }
        public virtual bool UseForeColor { get { return useForeColor; } set { bool old = useForeColor; useForeColor = value; OnChanged("UseForeColor", old, value); } }
        public virtual bool UseTextOptions { get { return useTextOptions; } set { bool old = useTextOptions; useTextOptions = value; OnChanged("UseTextOptions", old, value); } }

        protected virtual void ResetOptions()
        {
            useFont = useBackColor = useForeColor = useTextOptions = false;
        }

        public virtual bool IsEqual(AppearanceOptions options)
        {
            return options != null && options.UseFont == UseFont && options.UseBackColor == UseBackColor
                && options.UseForeColor == UseForeColor && options.UseTextOptions == UseTextOptions;
        }

        protected virtual bool GetOptionValue(string name)
        {
            switch (name)
            {
                case OptUseFont: return UseFont;
                case "UseBackColor": return UseBackColor;
                case "UseForeColor": return UseForeColor;
                case "UseTextOptions": return UseTextOptions;
            }
            return false;
        }

        public override void Assign(DevExpress.Utils.Controls.BaseOptions options)
        {
            AppearanceOptions source = options as AppearanceOptions;
            if (source == null)
                return;
            useFont = source.UseFont;
            useBackColor = source.UseBackColor;
            useForeColor = source.UseForeColor;
            useTextOptions = source.UseTextOptions;
        }
    }

    public partial class TextOptions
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
            // In this stub, setting Font, BackColor or ForeColor leaves Options untouched, unlike
            // DevExpress, where setting one of them turns on its matching Use option.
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

        public Brush GetForeBrush(DevExpress.Utils.Drawing.GraphicsCache cache) { return cache.GetSolidBrush(ForeColor.IsEmpty ? Color.Black : ForeColor); }
        public Brush GetBackBrush(DevExpress.Utils.Drawing.GraphicsCache cache) { return cache.GetSolidBrush(BackColor); }
        public virtual void Dispose() { }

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
        /// <summary>
        /// This stub ignores the key, unlike DevExpress, whose KeyShortcut keeps the key it is
        /// given as its Key.
        /// </summary>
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
    public partial class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
    }
}
