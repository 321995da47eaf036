// Stand-in for the Crystal Reports viewer control (CrystalDecisions.Windows.Forms): the report
// engine is a renderer that is not available here. This control shows the tables of its report
// document's DataSet, one tab and grid each, under a tool strip with export, print and refresh
// buttons; printing prints the rows of its tables as lines of text.
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.Windows.Forms
{
    public enum ToolPanelViewType { None, GroupTree, ParameterPanel }

    public class ViewerEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public class ExceptionEventArgs : EventArgs
    {
        public ExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }

        public bool Handled { get; set; }
    }

    public delegate void RefreshEventHandler(object source, ViewerEventArgs e);

    public delegate void ExceptionEventHandler(object source, ExceptionEventArgs e);

    public class CrystalReportViewer : UserControl
    {
        private const int ExportImageIndex = 8;
        private const int PrintImageIndex = 9;
        private const int RefreshImageIndex = 12;

        private readonly ToolStrip _toolStrip = new ToolStrip();
        private readonly ToolStripButton _exportButton;
        private readonly ToolStripButton _printButton;
        private readonly ToolStripButton _refreshButton;
        private readonly TabControl _tables = new TabControl();
        private object _reportSource;

        public event RefreshEventHandler ReportRefresh;

        public event ExceptionEventHandler Error;

        public CrystalReportViewer()
        {
            _toolStrip.ImageList = new ImageList();
            // The image list holds only blank bitmaps and the buttons show text, unlike the icons
            // on the Crystal Reports viewer's own toolbar.
            for (int i = 0; i < 13; i++)
            {
                _toolStrip.ImageList.Images.Add(new Bitmap(16, 16));
            }

            _exportButton = new ToolStripButton("Export") { ImageIndex = ExportImageIndex, DisplayStyle = ToolStripItemDisplayStyle.Text };
            _exportButton.Click += (sender, e) => ExportReport();
            _printButton = new ToolStripButton("Print") { ImageIndex = PrintImageIndex, DisplayStyle = ToolStripItemDisplayStyle.Text };
            _printButton.Click += (sender, e) => PrintReport();
            _refreshButton = new ToolStripButton("Refresh") { ImageIndex = RefreshImageIndex, DisplayStyle = ToolStripItemDisplayStyle.Text };
            _refreshButton.Click += (sender, e) => RefreshReport();
            _toolStrip.Items.Add(_exportButton);
            _toolStrip.Items.Add(_printButton);
            _toolStrip.Items.Add(_refreshButton);

            _tables.Dock = DockStyle.Fill;
            Controls.Add(_tables);
            Controls.Add(_toolStrip);
        }

        /// <summary>
        /// ActiveViewIndex, ShowLogo, EnableDrillDown, ShowGroupTreeButton,
        /// ShowParameterPanelButton and ToolPanelView are only stored, and nothing in this control
        /// reads them. The Crystal Reports viewer changes its display according to them.
        /// </summary>
        public int ActiveViewIndex { get; set; }

        public bool ShowLogo { get; set; }

        public bool EnableDrillDown { get; set; }

        public bool ShowGroupTreeButton { get; set; }

        public bool ShowParameterPanelButton { get; set; }

        public ToolPanelViewType ToolPanelView { get; set; }

        public bool ShowRefreshButton
        {
            get { return _refreshButton.Visible; }
            set { _refreshButton.Visible = value; }
        }

        public bool ShowExportButton
        {
            get { return _exportButton.Visible; }
            set { _exportButton.Visible = value; }
        }

        /// <summary>The report document shown; setting it shows its tables at once.</summary>
        public object ReportSource
        {
            get { return _reportSource; }
            set
            {
                _reportSource = value;
                ShowTables();
            }
        }

        public override void Refresh()
        {
            ShowTables();
            base.Refresh();
        }

        /// <summary>Asks the owner to refresh the report; unless handled, the document refreshes itself.</summary>
        public void RefreshReport()
        {
            var args = new ViewerEventArgs();
            RefreshEventHandler handler = ReportRefresh;
            if (handler != null)
            {
                handler(this, args);
            }

            var document = _reportSource as ReportDocument;
            if (!args.Handled && document != null)
            {
                document.Refresh();
                ShowTables();
            }
        }

        /// <summary>Exports the report shown to a file and format the user picks.</summary>
        public void ExportReport()
        {
            var document = _reportSource as ReportDocument;
            if (document == null)
            {
                return;
            }

            // The user chooses from these five formats in a plain save dialog, where the Crystal
            // Reports viewer opens its own export dialog with more formats.
            using (var dialog = new SaveFileDialog { Filter = "Microsoft Excel|*.xls|CSV|*.csv|PDF|*.pdf|Rich Text Format|*.rtf|Crystal Reports|*.rpt" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                var formats = new[] { ExportFormatType.Excel, ExportFormatType.CharacterSeparatedValues, ExportFormatType.PortableDocFormat, ExportFormatType.RichText, ExportFormatType.CrystalReport };
                try
                {
                    document.ExportToDisk(formats[dialog.FilterIndex - 1], dialog.FileName);
                }
                catch (Exception exception)
                {
                    OnError(exception);
                }
            }
        }

        /// <summary>Prints the report shown on the printer the user picks.</summary>
        public void PrintReport()
        {
            var document = _reportSource as ReportDocument;
            if (document == null)
            {
                return;
            }

            using (var printDocument = new PrintDocument { DocumentName = document.FileName ?? "Report" })
            using (var dialog = new PrintDialog { Document = printDocument, AllowPrintToFile = true, UseEXDialog = true })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }

                var lines = TableExport.Lines(document.DataSource ?? new DataSet());
                int next = 0;
                printDocument.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top, height = Font.GetHeight(e.Graphics);
                    for (; next < lines.Count && y + height <= e.MarginBounds.Bottom; next++, y += height)
                    {
                        e.Graphics.DrawString(lines[next], Font, Brushes.Black, e.MarginBounds.Left, y);
                    }

                    e.HasMorePages = next < lines.Count;
                };
                try
                {
                    printDocument.Print();
                }
                catch (Exception exception)
                {
                    OnError(exception);
                }
            }
        }

        private void OnError(Exception exception)
        {
            ExceptionEventHandler handler = Error;
            if (handler == null)
            {
                throw exception;
            }

            handler(this, new ExceptionEventArgs(exception));
        }

        private void ShowTables()
        {
            _tables.TabPages.Clear();
            var document = _reportSource as ReportDocument;
            DataSet data = document != null ? document.DataSource : null;
            if (data == null)
            {
                return;
            }

            foreach (DataTable table in data.Tables)
            {
                var grid = new DataGridView
                {
                    Dock = DockStyle.Fill,
                    ReadOnly = true,
                    AllowUserToAddRows = false,
                    AllowUserToDeleteRows = false,
                    DataSource = table
                };
                var page = new TabPage(table.TableName);
                page.Controls.Add(grid);
                _tables.TabPages.Add(page);
            }
        }
    }
}
