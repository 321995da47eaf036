/*
 * Hosts a Crystal Reports viewer inside a DevExpress form, binds a Report's document to it, and
 * exports that document to disk through a save dialog. The parameterless constructor builds the
 * designer controls, applies an icon from an optional Brand.dll beside the executable, and hides
 * viewer buttons. The report constructors chain to it, then refresh the document and bind it to
 * the viewer. Export writes its settings into the document's own ExportOptions object, so each
 * export starts from whatever an earlier one left there. Brand loading is lazy and is retried on
 * later calls until an assembly actually loads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using CrystalDecisions.Shared;
using DevExpress.XtraEditors;

namespace Telleza.Reporting
{
    /// <summary>
    /// Temporary windows form to show report.
    /// </summary>
    public sealed partial class BasicReportForm : XtraForm
    {
        /// <summary>
        /// Null when the form was built with the parameterless constructor, in which case the
        /// export handler returns without doing anything.
        /// </summary>
        private readonly Report _report;
        /// <summary>
        /// Set only after Assembly.LoadFile succeeds, so a missing file or a failed load lets
        /// LoadBrand try again on the next call.
        /// </summary>
        private bool _brandLoaded;
        private ResourceManager _brandResourceManager;

        public BasicReportForm()
        {
            InitializeComponent();
            // FormIcon is null when no brand assembly loaded or it holds no Icon resource, and
            // then the designer's icon is kept.
            var icon = FormIcon;
            if (icon != null)
                Icon = icon;
            SetControls();
        }

        public BasicReportForm(Report report)
            : this()
        {
            Text = report.ReportDescription.Name;
            // The document is refreshed before it is bound, and the viewer is refreshed after
            // binding.
            report.ReportDocument.Refresh();
            _report = report;
            crystalReportViewer.ReportSource = report.ReportDocument; //Bind the report to report viewer
            crystalReportViewer.Refresh();
        }

        public BasicReportForm(Report report, string clientName)
            : this(report)
        {
            ClientName = clientName;            
            crystalReportViewer.ShowLogo = false;

            crystalReportViewer.EnableDrillDown = false;
        }

        public string ClientName { get; set; }

        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_report == null)
                return;

            // FilterIndex is 1-based and follows the filter order: 1 xls, 2 csv, 3 pdf, and only
            // with the advanced menu 4 rpt and 5 rtf.
            var dlg = new SaveFileDialog
            {
                Filter = ReportManager.Instance.AdvancedExportMenu
                    ? "Microsoft Excel (97-2003)|*.xls|Character Seperated Values (CSV)|*.csv|Portable Document Format (PDF)|*.pdf|Crystal Reports|*.rpt|Rich Text Format (RTF)|*.rtf"
                    : "Microsoft Excel (97-2003)|*.xls|Character Seperated Values (CSV)|*.csv|Portable Document Format (PDF)|*.pdf",
                Title = "Export report to file",
                FileName = "Driver`s Logbook"
            };

            DialogResult result = dlg.ShowDialog(this);

            if (result.Equals(DialogResult.OK))
            {
                var destinationInfo = new DiskFileDestinationOptions();

                // This is the document's own options object, so the changes below are applied in
                // place and stay on the document after the export.
                ExportOptions exportOptions = _report.ReportDocument.ExportOptions;
                exportOptions.ExportDestinationType = ExportDestinationType.DiskFile;
                switch (dlg.FilterIndex)
                {
                    case 1:
                        // The extension check ignores case: "Log.XLS" is kept as is, "Log" becomes
                        // "Log.xls", and "Log.csv" chosen under the Excel filter becomes
                        // "Log.csv.xls".
                        if (dlg.FileName.ToLower().EndsWith(".xls"))
                            destinationInfo.DiskFileName = dlg.FileName;
                        else
                            destinationInfo.DiskFileName = dlg.FileName + ".xls";

                        exportOptions.DestinationOptions = destinationInfo;
                        var excel = new ExcelFormatOptions
                        {
                            ExcelUseConstantColumnWidth = true,
                            ShowGridLines = true
                        };
                        // This overrides the initializer's true value, so the export ends up with
                        // constant column width turned off.
                        excel.ExcelUseConstantColumnWidth = false;
                        exportOptions.ExportFormatType = ExportFormatType.Excel;
                        exportOptions.ExportFormatOptions = excel;
                        break;
                    case 2:
                        if (dlg.FileName.ToLower().EndsWith(".csv"))
                            destinationInfo.DiskFileName = dlg.FileName;
                        else
                            destinationInfo.DiskFileName = dlg.FileName + ".csv";

                        exportOptions.DestinationOptions = destinationInfo;
                        exportOptions.ExportFormatType = ExportFormatType.CharacterSeparatedValues;
                        // Fields are separated by semicolons, and report and group sections are
                        // each exported as isolated sections.
                        var csv = new CharacterSeparatedValuesFormatOptions
                                      {
                                          ExportMode = CsvExportMode.Standard,
                                          SeparatorText = ";",
                                          ReportSectionsOption = CsvExportSectionsOption.ExportIsolated,
                                          GroupSectionsOption = CsvExportSectionsOption.ExportIsolated
                                                      ,
                                      };
                        exportOptions.ExportFormatOptions = csv;
                        break;
                    case 3:

                        if (dlg.FileName.ToLower().EndsWith(".pdf"))
                            destinationInfo.DiskFileName = dlg.FileName;
                        else
                            destinationInfo.DiskFileName = dlg.FileName + ".pdf";

                        exportOptions.DestinationOptions = destinationInfo;
                        var pdf = new PdfFormatOptions { };
                        exportOptions.ExportFormatType = ExportFormatType.PortableDocFormat;
                        exportOptions.FormatOptions = pdf;
                        break;
                    case 4:

                        if (dlg.FileName.ToLower().EndsWith(".rpt"))
                            destinationInfo.DiskFileName = dlg.FileName;
                        else
                            destinationInfo.DiskFileName = dlg.FileName + ".rpt";

                        exportOptions.DestinationOptions = destinationInfo;
                        // The rpt and rtf cases set no format options, so ExportFormatOptions
                        // keeps whatever value the shared object already holds.
                        exportOptions.ExportFormatType = ExportFormatType.CrystalReport;
                        break;
                    case 5:
                        if (dlg.FileName.ToLower().EndsWith(".rtf"))
                            destinationInfo.DiskFileName = dlg.FileName;
                        else
                            destinationInfo.DiskFileName = dlg.FileName + ".rtf";

                        exportOptions.DestinationOptions = destinationInfo;
                        exportOptions.ExportFormatType = ExportFormatType.RichText;
                        break;

                }
                // Runs only when the dialog returned OK, using the destination and format that
                // were just written into ExportOptions.
                _report.ReportDocument.Export();
            }
        }

        /// <summary>
        /// Looks for Brand.dll in the application base directory and loads it by file path. Any
        /// load exception is swallowed, which leaves _brandResourceManager null and _brandLoaded
        /// false.
        /// </summary>
        void LoadBrand()
        {
            if (_brandLoaded) return;

            var brandDLLPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Brand.dll");
            if (!File.Exists(brandDLLPath))
                return;

            Assembly brand = null;
            try
            {
                //load the assemly from the file rather than referencing it.
                //so if missing don't throw exception
                brand = Assembly.LoadFile(brandDLLPath);
                _brandLoaded = true;
            }
            catch (Exception)
            {
            }

            // The resource manager reads the "Brand" resources from the loaded assembly.
            if (brand != null)
                _brandResourceManager = new ResourceManager("Brand", brand);
        }

        /// <summary>
        /// Looks up the "Icon" resource using the project's resource culture. The "as" cast yields
        /// null when the resource is missing or is not an Icon, so callers must check for null.
        /// </summary>
        Icon FormIcon
        {
            get
            {
                // Triggers the lazy load on first use and again after each failed attempt.
                if (!_brandLoaded)
                    LoadBrand();
                // if brand couldn't be loaded prevent a null reference exception by returning null
                return (_brandResourceManager == null ? null : _brandResourceManager.GetObject("Icon", Properties.Resources.Culture)) as Icon;
            }
        }

        #region Private Methods

        /// <summary>
        /// Called from the parameterless constructor, which every other constructor chains to, so
        /// each form hides the logo, drill-down, refresh, group tree and parameter panel controls.
        /// </summary>
        void SetControls()
        {            
            crystalReportViewer.ShowLogo = false;
            crystalReportViewer.EnableDrillDown = false;
            crystalReportViewer.ShowRefreshButton = false;
            crystalReportViewer.ShowGroupTreeButton = false;
            crystalReportViewer.ShowParameterPanelButton = false;
        }
        #endregion
    }
}
