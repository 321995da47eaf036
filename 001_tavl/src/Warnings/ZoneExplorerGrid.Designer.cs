using System;
using tavl.DataExplorer;
using System.Windows.Forms;
using System.ComponentModel;

namespace tavl.Warnings
{
    /// <summary>
    /// Zone explorer grid.
    /// </summary>
    public class ZoneExplorerGrid : DataExplorerGridBase
    {
        #region Private Fields
        /// <summary>
        /// Container used to hold components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region  Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ZoneExplorerGrid"/> class.
        /// </summary>
        public ZoneExplorerGrid()
        {
            this.InitializeComponent();

            // subscribe to cell formatting event
            this.CellFormatting += new DataGridViewCellFormattingEventHandler(
                ZoneExplorerGrid_CellFormatting);
        }

        #endregion

        #region  Public Methods

        /// <summary>
        /// Create the DataExplorerGrid's columns. This method is called once at initialization.
        /// </summary>
        public override void CreateColumns()
        {
            base.CreateColumns();

            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = "Name";
            col.HeaderText = Properties.Resources.ZoneExplorerGridColumnName;
            col.MinimumWidth = 90;
            col.Width = 120;
            col.DataPropertyName = "Name";
            this.Columns.Add(col);

            DataGridViewCheckBoxColumn enabledCol = new DataGridViewCheckBoxColumn();
            enabledCol.Name = "Enabled";
            enabledCol.HeaderText = Properties.Resources.ZoneExplorerGridColumnEnabled;
            enabledCol.MinimumWidth = 45;
            enabledCol.Width = 50;
            enabledCol.DataPropertyName = "Enabled";
            enabledCol.ThreeState = false;
            this.Columns.Add(enabledCol);

            col = new DataGridViewTextBoxColumn();
            col.Name = "Type";
            col.HeaderText = Properties.Resources.ZoneExplorerGridColumnType;
            col.MinimumWidth = 45;
            col.Width = 70;
            col.DataPropertyName = "Type";
            this.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "Margin";
            col.HeaderText = Properties.Resources.ZoneExplorerGridColumnMargin;
            col.MinimumWidth = 45;
            col.Width = 60;
            col.DataPropertyName = "Margin";
            this.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "Group";
            col.HeaderText = Properties.Resources.ZoneExplorerGridColumnZoneGroup;
            col.MinimumWidth = 90;
            col.Width = 110;
            col.DataPropertyName = "ZoneGroupId";
            this.Columns.Add(col);

            col = new DataGridViewTextBoxColumn();
            col.Name = "Comment";
            col.HeaderText = Properties.Resources.ZoneExplorerGridColumnComment;
            col.MinimumWidth = 90;
            col.Width = 110;
            col.DataPropertyName = "Comment";
            this.Columns.Add(col);
        }

        #endregion

        #region  Event Handlers

        /// <summary>
        /// Handles the CellFormatting event of the ZoneExplorerGrid control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.DataGridViewCellFormattingEventArgs"/> 
        /// instance containing the event data.</param>
        private void ZoneExplorerGrid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (this.Columns[e.ColumnIndex].Name == "Type" && e.Value != null && e.Value != DBNull.Value)
            {
                e.Value = ((tavl.Warnings.ZoneDataSource)Source).GeofencingZoneTypeDictionary[(Int16)e.Value].Value;
                e.FormattingApplied = true;
            }
            else if (this.Columns[e.ColumnIndex].Name == "Group" && e.Value != null && e.Value != DBNull.Value)
            {
                System.Data.DataRow row = this.Source.SourceDataSet.Tables["ZoneGroup"].Rows.Find(e.Value);
                if (row != null)
                {
                    e.Value = row["Name"].ToString();
                    e.FormattingApplied = true;
                }
            }
        }

        #endregion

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
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // ZoneExplorerGrid
            // 
            this.LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
