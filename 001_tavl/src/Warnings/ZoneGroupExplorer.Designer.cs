using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.DataExplorer;
using System.Drawing;

namespace tavl.Warnings
{
    /// <summary>
    /// Zone group explorer.
    /// </summary>
    public class ZoneGroupExplorer : GroupedDataExplorerBase
    {
        #region Zone Explorer Designer

        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;

        private System.Windows.Forms.TableLayoutPanel detailsTableLayoutPanel;
        private System.Windows.Forms.GroupBox detailsGroupBox;

        private ZoneGroupExplorerGrid zoneGroupExplorerGrid;

        private System.Windows.Forms.TextBox commentTextBox;
        private tavl.DataExplorer.RequiredFieldValidator nameRequiredFieldValidator;
        private System.Windows.Forms.ComboBox groupComboBox;
        private System.Windows.Forms.Label commentLabel;
        private System.Windows.Forms.Label groupLabel;
        private System.Windows.Forms.TextBox zeroVeloTimeTextBox;
        private System.Windows.Forms.Label zeroVeloTimeLabel;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoneGroupExplorer));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.detailsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.zeroVeloTimeTextBox = new System.Windows.Forms.TextBox();
            this.zeroVeloTimeLabel = new System.Windows.Forms.Label();
            this.groupComboBox = new System.Windows.Forms.ComboBox();
            this.groupLabel = new System.Windows.Forms.Label();
            this.commentLabel = new System.Windows.Forms.Label();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.detailsGroupBox = new System.Windows.Forms.GroupBox();
            this.zoneGroupExplorerGrid = new tavl.Warnings.ZoneGroupExplorerGrid();
            this.nameRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.listTabPage.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            this.detailsTableLayoutPanel.SuspendLayout();
            this.detailsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zoneGroupExplorerGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.MinimumSize = new System.Drawing.Size(509, 218);
            this.tabControl.SelectedTabPage = this.listTabPage;
            resources.ApplyResources(this.tabControl, "tabControl");
            // 
            // listTabPage
            // 
            this.listTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("listTabPage.Appearance.PageClient.BackColor")));
            this.listTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.listTabPage.Controls.Add(this.zoneGroupExplorerGrid);
            resources.ApplyResources(this.listTabPage, "listTabPage");
            // 
            // toolStripContainer
            // 
            this.toolStripContainer.BottomToolStripPanelVisible = true;
            // 
            // toolStripContainer.ContentPanel
            // 
            resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
            this.toolStripContainer.LeftToolStripPanelVisible = true;
            this.toolStripContainer.RightToolStripPanelVisible = true;
            resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
            this.toolStripContainer.TopToolStripPanelVisible = true;
            // 
            // detailsTabPage
            // 
            this.detailsTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("detailsTabPage.Appearance.PageClient.BackColor")));
            this.detailsTabPage.Appearance.PageClient.Options.UseBackColor = true;
            this.detailsTabPage.Controls.Add(this.detailsGroupBox);
            resources.ApplyResources(this.detailsTabPage, "detailsTabPage");
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            // 
            // detailsTableLayoutPanel
            // 
            resources.ApplyResources(this.detailsTableLayoutPanel, "detailsTableLayoutPanel");
            this.detailsTableLayoutPanel.Controls.Add(this.zeroVeloTimeTextBox, 1, 3);
            this.detailsTableLayoutPanel.Controls.Add(this.zeroVeloTimeLabel, 0, 3);
            this.detailsTableLayoutPanel.Controls.Add(this.groupComboBox, 1, 2);
            this.detailsTableLayoutPanel.Controls.Add(this.nameTextBox, 1, 0);
            this.detailsTableLayoutPanel.Controls.Add(this.groupLabel, 0, 2);
            this.detailsTableLayoutPanel.Controls.Add(this.nameLabel, 0, 0);
            this.detailsTableLayoutPanel.Controls.Add(this.commentLabel, 0, 1);
            this.detailsTableLayoutPanel.Controls.Add(this.commentTextBox, 1, 1);
            this.detailsTableLayoutPanel.Name = "detailsTableLayoutPanel";
            // 
            // zeroVeloTimeTextBox
            // 
            resources.ApplyResources(this.zeroVeloTimeTextBox, "zeroVeloTimeTextBox");
            this.zeroVeloTimeTextBox.Name = "zeroVeloTimeTextBox";
            // 
            // zeroVeloTimeLabel
            // 
            resources.ApplyResources(this.zeroVeloTimeLabel, "zeroVeloTimeLabel");
            this.zeroVeloTimeLabel.Name = "zeroVeloTimeLabel";
            // 
            // groupComboBox
            // 
            resources.ApplyResources(this.groupComboBox, "groupComboBox");
            this.groupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.groupComboBox.FormattingEnabled = true;
            this.groupComboBox.Name = "groupComboBox";
            // 
            // groupLabel
            // 
            resources.ApplyResources(this.groupLabel, "groupLabel");
            this.groupLabel.Name = "groupLabel";
            // 
            // commentLabel
            // 
            resources.ApplyResources(this.commentLabel, "commentLabel");
            this.commentLabel.Name = "commentLabel";
            // 
            // commentTextBox
            // 
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.commentTextBox.Name = "commentTextBox";
            // 
            // detailsGroupBox
            // 
            this.detailsGroupBox.Controls.Add(this.detailsTableLayoutPanel);
            resources.ApplyResources(this.detailsGroupBox, "detailsGroupBox");
            this.detailsGroupBox.Name = "detailsGroupBox";
            this.detailsGroupBox.TabStop = false;
            // 
            // zoneGroupExplorerGrid
            // 
            this.zoneGroupExplorerGrid.AllowUserToAddRows = false;
            this.zoneGroupExplorerGrid.AllowUserToEditColumns = false;
            this.zoneGroupExplorerGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.zoneGroupExplorerGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.zoneGroupExplorerGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.zoneGroupExplorerGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.zoneGroupExplorerGrid, "zoneGroupExplorerGrid");
            this.zoneGroupExplorerGrid.MultiSelect = false;
            this.zoneGroupExplorerGrid.Name = "zoneGroupExplorerGrid";
            this.zoneGroupExplorerGrid.ReadOnly = true;
            this.zoneGroupExplorerGrid.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.zoneGroupExplorerGrid.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.zoneGroupExplorerGrid.SaveSettings = true;
            this.zoneGroupExplorerGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.zoneGroupExplorerGrid.SettingsKey = "ZoneGroupExplorerGrid";
            this.zoneGroupExplorerGrid.Source = null;
            // 
            // nameRequiredFieldValidator
            // 
            this.nameRequiredFieldValidator.ControlToValidate = this.nameTextBox;
            resources.ApplyResources(this.nameRequiredFieldValidator, "nameRequiredFieldValidator");
            resources.ApplyResources(this, "$this");
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "ZoneGroupExplorer";
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.listTabPage.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.detailsTabPage.ResumeLayout(false);
            this.detailsTableLayoutPanel.ResumeLayout(false);
            this.detailsTableLayoutPanel.PerformLayout();
            this.detailsGroupBox.ResumeLayout(false);
            this.zoneGroupExplorerGrid.LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.zoneGroupExplorerGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion

        #region  Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ZoneGroupExplorer"/> class.
        /// </summary>
        public ZoneGroupExplorer()
        {
            this.InitializeComponent();

            ListDataGridView = zoneGroupExplorerGrid;
            zeroVeloTimeLabel.Visible = false;
            zeroVeloTimeTextBox.Visible = false;

            if (zoneGroupExplorerGrid.Columns["ZeroSpeedTime"] != null)
            {
                DataGridViewColumn col = zoneGroupExplorerGrid.Columns["ZeroSpeedTime"];
                UserRights uR = UserRights.GetInstance();
                if (uR.CanUseStopDuration())
                {
                    col.Visible = true;
                    col.ReadOnly = true;
                    zeroVeloTimeLabel.Visible = true;
                    zeroVeloTimeTextBox.Visible = true;
                }
                else
                {
                    col.Visible = false;
                }
            }

            if (!UserRights.GetInstance().GroupingEnabled())
            {
                float removedPanelHeight = this.detailsTableLayoutPanel.RowStyles[
                    this.detailsTableLayoutPanel.GetRow(this.groupComboBox)].Height;
                this.detailsTableLayoutPanel.RowStyles[this.detailsTableLayoutPanel.GetRow(this.groupComboBox)].Height = 0;
                this.groupComboBox.Visible = false;
                this.groupLabel.Visible = false;
                this.detailsTableLayoutPanel.Controls.Remove(this.groupLabel);
                this.detailsTableLayoutPanel.Controls.Remove(this.groupComboBox);

                this.detailsTableLayoutPanel.Size = new System.Drawing.Size(
                    this.detailsTableLayoutPanel.Width, this.detailsTableLayoutPanel.Height - (int)removedPanelHeight);
                this.detailsGroupBox.Size = new System.Drawing.Size(
                    this.detailsGroupBox.Width, this.detailsGroupBox.Height - (int)removedPanelHeight);
            }

            if (!UserRights.GetInstance().CanModifyGeofencingZones())
            {
                ReadOnly = true;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ZoneGroupExplorer"/> class.
        /// </summary>
        /// <param name="dataSource">The data source.</param>
        public ZoneGroupExplorer(IDataSource dataSource)
            : this()
        {
            this.DataSource = dataSource;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Adds the data bindings.
        /// </summary>
        protected override void AddDetailsDataBindings()
        {
            base.AddDetailsDataBindings();

            groupComboBox.DisplayMember = "Name";
            groupComboBox.ValueMember = "GroupId";

            GroupBindingSource.DataSourceChanged += new EventHandler(groupBindingSource_DataSourceChanged);
            if (GroupBindingSource.DataSource != null)
            {
                groupComboBox.DataSource = CreateGroupBindingSourceCopy();
            }

            this.nameTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Name");
            this.commentTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Comment");
            this.groupComboBox.DataBindings.Add("SelectedValue", DataSource.BindingSource, "GroupId");
            this.zeroVeloTimeTextBox.DataBindings.Add("Text", DataSource.BindingSource, "ZeroVelocityTime");
        }

        /// <summary>
        /// Validates the controls.
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateControls()
        {
            return this.nameRequiredFieldValidator.IsValid;
        }

        /// <summary>
        /// Called when [exiting edit mode].
        /// </summary>
        /// <param name="e">The <see cref="System.ComponentModel.CancelEventArgs"/> instance containing the event data.</param>
        protected override void OnExitingEditMode(CancelEventArgs e)
        {
            base.OnExitingEditMode(e);
            if (!e.Cancel)
            {
                this.nameRequiredFieldValidator.Clear();
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the DataSourceChanged event of the groupBindingSource control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void groupBindingSource_DataSourceChanged(object sender, EventArgs e)
        {
            groupComboBox.DataSource = CreateGroupBindingSourceCopy();
        }
        #endregion
    }
}
