namespace tavl
{
    partial class SmsTemplateExplorer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsTemplateExplorer));
            this.smsTemplateExplorerGrid1 = new tavl.SmsTemplateExplorerGrid();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.clientComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.txtRequired = new tavl.DataExplorer.RequiredFieldValidator(this.components);
            this.clientRequired = new tavl.DataExplorer.RequiredFieldValidator(this.components);
            this.descRequired = new tavl.DataExplorer.RequiredFieldValidator(this.components);
            this.tabControl.SuspendLayout();
            this.listTabPage.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.smsTemplateExplorerGrid1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            // 
            // listTabPage
            // 
            this.listTabPage.Controls.Add(this.smsTemplateExplorerGrid1);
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
            this.detailsTabPage.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.detailsTabPage, "detailsTabPage");
            // 
            // smsTemplateExplorerGrid1
            // 
            this.smsTemplateExplorerGrid1.AllowUserToAddRows = false;
            this.smsTemplateExplorerGrid1.AllowUserToEditColumns = false;
            this.smsTemplateExplorerGrid1.AllowUserToResizeRows = false;
            this.smsTemplateExplorerGrid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.smsTemplateExplorerGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            resources.ApplyResources(this.smsTemplateExplorerGrid1, "smsTemplateExplorerGrid1");
            this.smsTemplateExplorerGrid1.Name = "smsTemplateExplorerGrid1";
            this.smsTemplateExplorerGrid1.ReadOnly = true;
            this.smsTemplateExplorerGrid1.RowHeadersVisible = false;
            this.smsTemplateExplorerGrid1.SaveSettings = true;
            this.smsTemplateExplorerGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.smsTemplateExplorerGrid1.SettingsKey = "SmsTemplateExplorerGrid";
            this.smsTemplateExplorerGrid1.Source = null;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.clientComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.descriptionTextBox, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // clientComboBox
            // 
            resources.ApplyResources(this.clientComboBox, "clientComboBox");
            this.clientComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clientComboBox.FormattingEnabled = true;
            this.clientComboBox.Name = "clientComboBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // txtTextBox
            // 
            resources.ApplyResources(this.txtTextBox, "txtTextBox");
            this.txtTextBox.Name = "txtTextBox";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // descriptionTextBox
            // 
            resources.ApplyResources(this.descriptionTextBox, "descriptionTextBox");
            this.descriptionTextBox.Name = "descriptionTextBox";
            // 
            // txtRequired
            // 
            this.txtRequired.ControlToValidate = this.txtTextBox;
            resources.ApplyResources(this.txtRequired, "txtRequired");
            // 
            // clientRequired
            // 
            this.clientRequired.ControlToValidate = this.clientComboBox;
            resources.ApplyResources(this.clientRequired, "clientRequired");
            // 
            // descRequired
            // 
            this.descRequired.ControlToValidate = this.descriptionTextBox;
            resources.ApplyResources(this.descRequired, "descRequired");
            // 
            // SmsTemplateExplorer
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "SmsTemplateExplorer";
            this.tabControl.ResumeLayout(false);
            this.listTabPage.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.detailsTabPage.ResumeLayout(false);
            ((System.Configuration.IPersistComponentSettings)(this.smsTemplateExplorerGrid1)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.smsTemplateExplorerGrid1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private SmsTemplateExplorerGrid smsTemplateExplorerGrid1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox clientComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox descriptionTextBox;
        private DataExplorer.RequiredFieldValidator txtRequired;
        private DataExplorer.RequiredFieldValidator clientRequired;
        private DataExplorer.RequiredFieldValidator descRequired;
    }
}
