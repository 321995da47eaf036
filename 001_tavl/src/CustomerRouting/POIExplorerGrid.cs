using System.ComponentModel;
using System.Windows.Forms;
using tavl.DataExplorer;
using tavl.Properties;

namespace tavl.CustomerRouting
{
    /// <summary>
    /// List of customers or points of interest: name first, then the customer's city and comment.
    /// </summary>
    public class POIExplorerGrid : DataExplorerGridBase
    {
        /// <summary>
        /// The fixed key keeps this grid's layout separate from other explorer grids.
        /// </summary>
        private static readonly string SettingsKeyLocal = "POIExplorerGrid";
        private IContainer components;

        public POIExplorerGrid()
            : base(SettingsKeyLocal)
        {
            InitializeComponent();
        }

        public POIExplorerGrid(IContainer container)
            : base(SettingsKeyLocal)
        {
            container.Add(this);
            InitializeComponent();
        }

        /// <summary>
        /// Each column is named after its field, so stored layout entries, matched by Name, apply
        /// to it. The name column comes first: a point-of-interest list keeps only that one.
        /// </summary>
        public override void CreateColumns()
        {
            base.CreateColumns();
            AddColumn("Name", Resources.Name, 150);
            AddColumn("City", Resources.City, 100);
            var comment = AddColumn("Comment", Resources.Comment, 200);
            comment.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private DataGridViewTextBoxColumn AddColumn(string field, string headerText, int width)
        {
            var column = new DataGridViewTextBoxColumn
            {
                DataPropertyName = field,
                HeaderText = headerText,
                Width = width,
                Name = field,
            };
            Columns.Add(column);
            return column;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ((ISupportInitialize)(this)).BeginInit();
            SuspendLayout();
            ((System.Configuration.IPersistComponentSettings)(this)).LoadComponentSettings();
            ((ISupportInitialize)(this)).EndInit();
            ResumeLayout(false);
        }
    }
}
