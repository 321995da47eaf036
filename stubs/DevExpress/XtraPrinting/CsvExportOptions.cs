// Stands in for DevExpress.XtraPrinting of the DevExpress WinForms suite: the options of a CSV export.
using System.Text;

namespace DevExpress.XtraPrinting
{
    public enum TextExportMode
    {
        Value,
        Text
    }

    public class CsvExportOptions
    {
        public CsvExportOptions(string separator, Encoding encoding, TextExportMode textExportMode)
        {
            Separator = separator;
            Encoding = encoding;
            TextExportMode = textExportMode;
        }

        public string Separator { get; set; }

        public Encoding Encoding { get; set; }

        public TextExportMode TextExportMode { get; set; }
    }
}
