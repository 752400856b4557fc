// Stand-in for the CCWin (CSkin) skin controls, which no registry serves. Only what 002, 004 and 013 use:
// the skinned form is a plain Form with the system caption, the skin button a flat Button in its colours,
// the skin picture box a PictureBox.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin
{
    /// <summary>Skinned form: a Form; the caption colours and font only set looks.</summary>
    public class Skin_DevExpress : Form
    {
        public Color CaptionBackColorTop { get; set; }
        public Color CaptionBackColorBottom { get; set; }
        public Color TitleColor { get; set; }
        public Font CaptionFont { get; set; }
        public bool ShowDrawIcon { get; set; }
        public bool CanResize { get; set; }
        public bool TitleCenter { get; set; }
    }
}

namespace CCWin.SkinClass
{
    public enum ControlState
    {
        Normal
    }
}

namespace CCWin.SkinControl
{
    using CCWin.SkinClass;

    /// <summary>Skin button: a flat Button drawn in BaseColor, with the hover and pressed colours.</summary>
    public class SkinButton : Button
    {
        private Color baseColor;

        public Color BaseColor
        {
            get { return baseColor; }
            set { baseColor = value; FlatStyle = FlatStyle.Flat; BackColor = value; }
        }

        public Color BorderColor
        {
            get { return FlatAppearance.BorderColor; }
            set { FlatAppearance.BorderColor = value; }
        }

        public Color MouseBaseColor
        {
            get { return FlatAppearance.MouseOverBackColor; }
            set { FlatAppearance.MouseOverBackColor = value; }
        }

        public Color DownBaseColor
        {
            get { return FlatAppearance.MouseDownBackColor; }
            set { FlatAppearance.MouseDownBackColor = value; }
        }

        public ControlState ControlState { get; set; }
        public bool Create { get; set; }
        public bool IsDrawGlass { get; set; }
        public Image NormlBack { get; set; }
        public Image MouseBack { get; set; }
        public Image DownBack { get; set; }
    }

    public class SkinPictureBox : PictureBox
    {
    }
}
