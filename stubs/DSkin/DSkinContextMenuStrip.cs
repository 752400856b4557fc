// Stand-in for the DSkin skinned context menu, which no registry serves: a ContextMenuStrip whose
// skin colours and radii, the members 004 and 013 set, only set looks.
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.Common
{
    public enum RoundStyle
    {
        All
    }
}

namespace DSkin.Controls
{
    using DSkin.Common;

    /// <summary>
    /// No property here changes the drawing, which stays the plain ContextMenuStrip look, while the
    /// DSkin control paints itself with its skin colours and radii.
    /// </summary>
    public class DSkinContextMenuStrip : ContextMenuStrip
    {
        public Color Arrow { get; set; }
        public Color Back { get; set; }
        public int BackRadius { get; set; }
        public Color Base { get; set; }
        public Image CheckedImage { get; set; }
        public Color DropDownImageSeparator { get; set; }
        public Color Fore { get; set; }
        public Color HoverFore { get; set; }
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; }
        public bool ItemBorderShow { get; set; }
        public Color ItemHover { get; set; }
        public Color ItemPressed { get; set; }
        public int ItemRadius { get; set; }
        public RoundStyle ItemRadiusStyle { get; set; }
        public Color ItemSplitter { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public bool SkinAllColor { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }
    }
}
