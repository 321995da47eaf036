// Stand-in for the export options of the Crystal Reports engine (CrystalDecisions.Shared): the
// engine is a renderer that is not available here. These classes only carry what the caller asks
// for; ReportDocument.Export reads them.
namespace CrystalDecisions.Shared
{
    public enum ExportDestinationType { NoDestination, DiskFile }

    public enum ExportFormatType { NoFormat, CrystalReport, RichText, Excel, ExcelRecord, PortableDocFormat, CharacterSeparatedValues }

    public enum CsvExportMode { Standard, Legacy }

    public enum CsvExportSectionsOption { Export, ExportIsolated, DoNotExport }

    public enum AreaSectionKind { ReportHeader, PageHeader, GroupHeader, Detail, GroupFooter, PageFooter, ReportFooter }

    public class ExportOptions
    {
        private object _formatOptions;

        public ExportDestinationType ExportDestinationType { get; set; }

        public ExportFormatType ExportFormatType { get; set; }

        public object DestinationOptions { get; set; }

        // Both names are used by the callers for one and the same setting.
        public object FormatOptions
        {
            get { return _formatOptions; }
            set { _formatOptions = value; }
        }

        public object ExportFormatOptions
        {
            get { return _formatOptions; }
            set { _formatOptions = value; }
        }
    }

    public class DiskFileDestinationOptions
    {
        public string DiskFileName { get; set; }
    }

    public class ExcelFormatOptions
    {
        public bool ExcelUseConstantColumnWidth { get; set; }

        public bool ShowGridLines { get; set; }
    }

    public class ExcelDataOnlyFormatOptions
    {
        public bool ExcelUseConstantColumnWidth { get; set; }

        public int ExcelConstantColumnWidth { get; set; }

        public bool ExportObjectFormatting { get; set; }

        public bool ExportPageHeaderAndPageFooter { get; set; }

        public AreaSectionKind ExcelAreaType { get; set; }
    }

    public class CharacterSeparatedValuesFormatOptions
    {
        public CharacterSeparatedValuesFormatOptions()
        {
            SeparatorText = ",";
        }

        public CsvExportMode ExportMode { get; set; }

        public string SeparatorText { get; set; }

        public CsvExportSectionsOption ReportSectionsOption { get; set; }

        public CsvExportSectionsOption GroupSectionsOption { get; set; }
    }

    public class PdfFormatOptions
    {
    }

    /// <summary>The request a cached report is made for.</summary>
    public class RequestContext
    {
    }
}
