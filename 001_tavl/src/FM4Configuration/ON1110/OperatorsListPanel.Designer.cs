namespace tavl.FM4Configuration.ON1110
{
    using System.Data;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    partial class OperatorsListPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private SimpleButton roamingOperatorListButton;
        private System.Windows.Forms.Label label2;
        private LookUpEdit homeOperatorComboBox;
        private TableLayoutPanel tableLayoutPanel1;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperatorsListPanel));
            this.label2 = new System.Windows.Forms.Label();
            this.roamingOperatorListButton = new DevExpress.XtraEditors.SimpleButton();
            this.homeOperatorComboBox = new DevExpress.XtraEditors.LookUpEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.homeOperatorComboBox.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // roamingOperatorListButton
            // 
            resources.ApplyResources(this.roamingOperatorListButton, "roamingOperatorListButton");
            this.roamingOperatorListButton.Name = "roamingOperatorListButton";
            this.roamingOperatorListButton.Click += new System.EventHandler(this.button1_Click);
            // 
            // homeOperatorComboBox
            // 
            resources.ApplyResources(this.homeOperatorComboBox, "homeOperatorComboBox");
            this.homeOperatorComboBox.Name = "homeOperatorComboBox";
            this.homeOperatorComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("homeOperatorComboBox.Properties.Buttons"))))});
            this.homeOperatorComboBox.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("homeOperatorComboBox.Properties.Columns"), resources.GetString("homeOperatorComboBox.Properties.Columns1"))});
            this.homeOperatorComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(177, 0);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.roamingOperatorListButton, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.homeOperatorComboBox, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // OperatorsListPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "OperatorsListPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.homeOperatorComboBox.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
