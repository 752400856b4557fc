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
