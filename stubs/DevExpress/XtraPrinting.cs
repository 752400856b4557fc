// Stand-in for DevExpress.XtraPrinting (not served by any registry): the export options that 004 hands to
// GridControl.ExportToXls/ExportToXlsx, which always write the display text of the rows shown in one file.
namespace DevExpress.XtraPrinting
{
    public enum TextExportMode { Text }

    public enum XlsExportMode { SingleFile }

    public enum XlsxExportMode { SingleFile }

    public class XlsExportOptions
    {
        public TextExportMode TextExportMode { get; set; }
        public XlsExportMode ExportMode { get; set; }
    }

    public class XlsxExportOptions
    {
        public TextExportMode TextExportMode { get; set; }
        public XlsxExportMode ExportMode { get; set; }
    }
}

namespace DevExpress.XtraPrinting
{
    /// <summary>Converts lengths between graphics units.</summary>
    public static partial class GraphicsUnitConverter
    {
        static float PerInch(System.Drawing.GraphicsUnit unit)
        {
            switch (unit)
            {
                case System.Drawing.GraphicsUnit.Point: return 72f;
                case System.Drawing.GraphicsUnit.Inch: return 1f;
                case System.Drawing.GraphicsUnit.Document: return 300f;
                case System.Drawing.GraphicsUnit.Millimeter: return 25.4f;
                default: return 96f;
            }
        }

        public static float Convert(float value, System.Drawing.GraphicsUnit fromUnit, System.Drawing.GraphicsUnit toUnit)
        {
            return value * PerInch(toUnit) / PerInch(fromUnit);
        }
    }
}
