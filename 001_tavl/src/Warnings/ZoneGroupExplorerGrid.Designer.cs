using System.Windows.Forms;
using tavl.DataExplorer;
using System.ComponentModel;

namespace tavl.Warnings
{
    /// <summary>
    /// Zone group explorer grid.
    /// </summary>
    public class ZoneGroupExplorerGrid : DataExplorerGridBase
    {
        #region Private Field

        /// <summary>
        /// Name of zone grid column.
        /// </summary>
        private DataGridViewTextBoxColumn _nameColumn;

        /// <summary>
        /// ZeroTime of zone grid column.
        /// </summary>
        private DataGridViewTextBoxColumn _zeroTimeColumn;

        /// <summary>
        /// Comment of zone grid column.
        /// </summary>
        private DataGridViewTextBoxColumn _commentColumn;
        #endregion

        #region Visual Designer

        /// <summary>
        /// Container used to hold components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Explorer Grid designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this._nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ZoneGroupExplorerGrid
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        #endregion
        #endregion

        #region  Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ZoneGroupExplorerGrid"/> class.
        /// </summary>
        public ZoneGroupExplorerGrid()
        {
            this.InitializeComponent();
        }
        #endregion

        #region  Public Methods

        /// <summary>
        /// Create the DataExplorerGrid's columns. This method is called once at initialization.
        /// </summary>
        public override void CreateColumns()
        {
            base.CreateColumns();

            _nameColumn = new DataGridViewTextBoxColumn {DataPropertyName = "Name", HeaderText = Properties.Resources.ZoneGroupExplorerGridNameColumnHeaderText, Width = 150, Name = "Name"};
            this.Columns.Add(_nameColumn);

            _zeroTimeColumn = new DataGridViewTextBoxColumn { DataPropertyName = "ZeroVelocityTime", HeaderText = Properties.Resources.ZoneGroupExplorerGridZeroVelocityTimeHeaderText, Width = 75, Visible = true, Name = "ZeroSpeedTime" };
            this.Columns.Add(_zeroTimeColumn);
            
            _commentColumn = new DataGridViewTextBoxColumn { AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, DataPropertyName = "Comment", HeaderText = Properties.Resources.ZoneGroupExplorerGridCommentColumnHeaderText, MinimumWidth = 150, Name = "Comment"};
            this.Columns.Add(_commentColumn);
        }

        #endregion
    }
}
