using System;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace tavl.FM4Configuration.ON1110
{
    partial class GprsPanel
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GprsPanel));
            this.apnLabel = new System.Windows.Forms.Label();
            this.apnTextBox = new DevExpress.XtraEditors.TextEdit();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.userNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordTextBox = new DevExpress.XtraEditors.TextEdit();
            this.ipLabel = new System.Windows.Forms.Label();
            this.ipAddressControl = new DevExpress.XtraEditors.TextEdit();
            this.portLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.gprsContextActivationComboBox = new DevExpress.XtraEditors.LookUpEdit();
            this.protocolComboBox = new DevExpress.XtraEditors.LookUpEdit();
            this.portNumericUpDown = new DevExpress.XtraEditors.SpinEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.apnTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddressControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gprsContextActivationComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.protocolComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown.Properties)).BeginInit();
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
            // apnLabel
            // 
            resources.ApplyResources(this.apnLabel, "apnLabel");
            this.apnLabel.Name = "apnLabel";
            // 
            // apnTextBox
            // 
            resources.ApplyResources(this.apnTextBox, "apnTextBox");
            this.apnTextBox.Name = "apnTextBox";
            // 
            // userNameLabel
            // 
            resources.ApplyResources(this.userNameLabel, "userNameLabel");
            this.userNameLabel.Name = "userNameLabel";
            // 
            // userNameTextBox
            // 
            resources.ApplyResources(this.userNameTextBox, "userNameTextBox");
            this.userNameTextBox.Name = "userNameTextBox";
            // 
            // passwordLabel
            // 
            resources.ApplyResources(this.passwordLabel, "passwordLabel");
            this.passwordLabel.Name = "passwordLabel";
            // 
            // passwordTextBox
            // 
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Name = "passwordTextBox";
            // 
            // ipLabel
            // 
            resources.ApplyResources(this.ipLabel, "ipLabel");
            this.ipLabel.Name = "ipLabel";
            // 
            // ipAddressControl
            // 
            resources.ApplyResources(this.ipAddressControl, "ipAddressControl");
            this.ipAddressControl.MinimumSize = new System.Drawing.Size(136, 20);
            this.ipAddressControl.Name = "ipAddressControl";
            // 
            // portLabel
            // 
            resources.ApplyResources(this.portLabel, "portLabel");
            this.portLabel.Name = "portLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // gprsContextActivationComboBox
            // 
            resources.ApplyResources(this.gprsContextActivationComboBox, "gprsContextActivationComboBox");
            this.gprsContextActivationComboBox.Name = "gprsContextActivationComboBox";
            this.gprsContextActivationComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("gprsContextActivationComboBox.Properties.Buttons"))))});
            this.gprsContextActivationComboBox.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("gprsContextActivationComboBox.Properties.Columns"), resources.GetString("gprsContextActivationComboBox.Properties.Columns1"))});
            this.gprsContextActivationComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(136, 0);
            this.gprsContextActivationComboBox.EditValueChanged += new System.EventHandler(this.gprsContextActivationComboBox_EditValueChanged);
            // 
            // protocolComboBox
            // 
            resources.ApplyResources(this.protocolComboBox, "protocolComboBox");
            this.protocolComboBox.Name = "protocolComboBox";
            this.protocolComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("protocolComboBox.Properties.Buttons"))))});
            this.protocolComboBox.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("protocolComboBox.Properties.Columns"), resources.GetString("protocolComboBox.Properties.Columns1"))});
            this.protocolComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(136, 0);
            // 
            // portNumericUpDown
            // 
            resources.ApplyResources(this.portNumericUpDown, "portNumericUpDown");
            this.portNumericUpDown.Name = "portNumericUpDown";
            this.portNumericUpDown.Properties.Appearance.Options.UseTextOptions = true;
            this.portNumericUpDown.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.portNumericUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new EditorButton()});
            this.portNumericUpDown.Properties.IsFloatValue = false;
            this.portNumericUpDown.Properties.Mask.EditMask = resources.GetString("portNumericUpDown.Properties.Mask.EditMask");
            this.portNumericUpDown.Properties.MaxValue = 65535;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.gprsContextActivationComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.portLabel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.portNumericUpDown, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.ipLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.ipAddressControl, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.protocolComboBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.apnTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.passwordLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.passwordTextBox, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.apnLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.userNameTextBox, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.userNameLabel, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // GprsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GprsPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.apnTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.userNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.passwordTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddressControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gprsContextActivationComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.protocolComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
