/*
 * Shows routes in a read-only, single-selection explorer grid whose column layout is saved under
 * its own settings key. The base constructor runs first and applies that key, which reloads the
 * stored layout. CreateColumns then adds bound Name and Comment columns with localized headers.
 */
using System.ComponentModel;
using System.Windows.Forms;
using tavl.DataExplorer;
namespace tavl.CustomerRouting
{
    public class RoutesExplorerGrid : DataExplorerGridBase
    {
        /// <summary>
        /// Passed to the base constructor. Because it differs from the initial key, the SettingsKey
        /// setter reloads the configuration and reapplies the layout.
        /// </summary>
        private static readonly string SettingsKeyLocal = "RoutesExplorerGrid";
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn commentColumn;
        private IContainer components;
        public RoutesExplorerGrid()
            : base(SettingsKeyLocal)
        {
            InitializeComponent();
        }
        public RoutesExplorerGrid(IContainer container)
            : base(SettingsKeyLocal)
        {
            // Registering with the container means the container's disposal also disposes this
            // grid.
            container.Add(this);
            InitializeComponent();
        }
        /// <summary>
        /// The base turns off AutoGenerateColumns, so only columns added here are shown. Each
        /// column's Name must match the name stored in the saved layout.
        /// </summary>
        public override void CreateColumns()
        {
            base.CreateColumns();
            var resources = new ComponentResourceManager(typeof (RoutesExplorerGrid));
            this.nameColumn = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Name",
                HeaderText = resources.GetString("HeaderText_Name"),
                Width = 150,
                Name = "Name",
            };
            this.Columns.Add(this.nameColumn);

            // Fill makes Comment take the leftover width, but never less than 300 pixels.
            this.commentColumn = new DataGridViewTextBoxColumn
            {
                DataPropertyName = "Comment",
                HeaderText = resources.GetString("HeaderText_Comment"),
                MinimumWidth = 300,
                Name = "Comment",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
            };
            this.Columns.Add(this.commentColumn);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Saved entries for columns not yet created are skipped here.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            ((System.Configuration.IPersistComponentSettings) (this)).LoadComponentSettings();
            // 
            // RoutesExplorerGrid
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
