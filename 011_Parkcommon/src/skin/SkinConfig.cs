/*
 * Static color palette for the UI. Init(skinType) fills eight shared Color fields, and drawing
 * code reads them afterwards, so Init must run before use. Until then each field holds
 * default(Color), which is Color.Empty. Type 1 is the blue theme. Type 2 swaps only the title and
 * form backgrounds for HTML hex grays and keeps the blue buttons and tree. Any other value gets
 * exactly the colors of type 1.
 */
using System.Drawing;

namespace Park_common.skin
{
    public class SkinConfig
    {
        //1默认蓝色主题-签到模块均采用这个颜色
        //2灰色主题-公共模块采用这个颜色
        public static Color titleFontColor;
        public static Color titleBgColor;
        public static Color formBgColor;
        public static Color btnColor;
        public static Color btnColor2;
        public static Color btnFontColor;
        public static Color treeFontColor;
        public static Color treeBgColor;
        /// <summary>
        /// Every branch assigns all eight fields, so a second call replaces the whole palette and
        /// leaves nothing from the previous theme in these fields.
        /// </summary>
        public static void Init(int skinType)
        {
            switch (skinType)
            {
                case 1:
                    titleFontColor = System.Drawing.Color.White;
                    titleBgColor = System.Drawing.Color.FromArgb(69, 142, 226);
                    formBgColor = System.Drawing.Color.FromArgb(87, 177, 237);
                    btnColor = System.Drawing.Color.FromArgb(69, 142, 226);
                    btnColor2 = System.Drawing.Color.FromArgb(87, 177, 237);
                    btnFontColor = System.Drawing.Color.White;
                    treeFontColor = System.Drawing.Color.White;
                    treeBgColor = System.Drawing.Color.FromArgb(87, 177, 237);
                    break;
                case 2:
                    titleFontColor = System.Drawing.Color.White;
                    // ColorTranslator.FromHtml parses an HTML hex color string.
                    titleBgColor = System.Drawing.ColorTranslator.FromHtml("#404040");
                    formBgColor = System.Drawing.ColorTranslator.FromHtml("#4D4D4D");
                    btnColor = System.Drawing.Color.FromArgb(69, 142, 226);
                    btnColor2 = System.Drawing.Color.FromArgb(87, 177, 237);
                    btnFontColor = System.Drawing.Color.White;
                    treeFontColor = System.Drawing.Color.White;
                    treeBgColor = System.Drawing.Color.FromArgb(87, 177, 237);
                    break;
                // Unknown values, 0 included, fall back to type 1's colors, so an unexpected
                // setting still yields a complete palette.
                default:
                    titleFontColor = System.Drawing.Color.White;
                    titleBgColor = System.Drawing.Color.FromArgb(69, 142, 226);
                    formBgColor = System.Drawing.Color.FromArgb(87, 177, 237);
                    btnColor = System.Drawing.Color.FromArgb(69, 142, 226);
                    btnColor2 = System.Drawing.Color.FromArgb(87, 177, 237);
                    btnFontColor = System.Drawing.Color.White;
                    treeFontColor = System.Drawing.Color.White;
                    treeBgColor = System.Drawing.Color.FromArgb(87, 177, 237);
                    break;
            }
        }
    }
}
