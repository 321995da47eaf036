/*
 * Fills a read-only grid once in the constructor, with one row per result: an icon, then the
 * target and the message.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace tavl
{
    /// <summary>
    /// Lists a <see cref="ResultsDataSet"/>: an icon for each result code, the target and the
    /// message. Derived forms choose the icons and column captions.
    /// </summary>
    public class ResultsForm : Form
    {
        protected DataGridView dataGridView;
        private Button closeButton;

        public ResultsForm(ResultsDataSet resultsDS)
        {
            InitializeComponent();
            foreach (ResultsDataSet.ResultRow row in resultsDS.Result.Rows)
            {
                // ResultCode2Image is virtual and called from the constructor, so an override runs
                // before the derived constructor's body.
                dataGridView.Rows.Add(ResultCode2Image(row.ResultCode), row.Target, row.Message);
            }
        }

        /// <summary>
        /// The icon shown for a result code; none by default.
        /// </summary>
        protected virtual Image ResultCode2Image(int resultCode)
        {
            return null;
        }

        private void InitializeComponent()
        {
            dataGridView = new DataGridView
            {
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            dataGridView.Columns.Add(new DataGridViewImageColumn { HeaderText = string.Empty, Width = 24, AutoSizeMode = DataGridViewAutoSizeColumnMode.None, DefaultCellStyle = { NullValue = null } });
            dataGridView.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Target", FillWeight = 40 });
            dataGridView.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Message", FillWeight = 60 });

            closeButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };

            SuspendLayout();
            Controls.Add(dataGridView);
            Controls.Add(closeButton);
            AcceptButton = closeButton;
            CancelButton = closeButton;
            ClientSize = new Size(480, 300);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ResumeLayout(false);
        }
    }
}
