namespace tavl.FM4Configuration.FM33
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using global::tavl.Properties;

    partial class AutoGeofencingPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AutoGeofencingPanel));
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            ibuttonsButton = new DevExpress.XtraEditors.SimpleButton();
            label6 = new System.Windows.Forms.Label();
            label7 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            radiusSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            activationTimeoutSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            generateEventLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            priorityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            autoGeofencingActivationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            deactyvateByLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            label1 = new System.Windows.Forms.Label();
            groupControl1 = new DevExpress.XtraEditors.GroupControl();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(radiusSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(activationTimeoutSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(generateEventLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(priorityLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(autoGeofencingActivationLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(deactyvateByLookUpEdit.Properties)).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).BeginInit();
            groupControl1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // panel
            // 
            panel.Controls.Add(tableLayoutPanel2);
            resources.ApplyResources(panel, "panel");
            // 
            // topLabel
            // 
            topLabel.Appearance.Font = (System.Drawing.Font)resources.GetObject("topLabel.Appearance.Font");
            resources.ApplyResources(topLabel, "topLabel");
            // 
            // label2
            // 
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(label5, "label5");
            label5.Name = "label5";
            // 
            // ibuttonsButton
            // 
            resources.ApplyResources(ibuttonsButton, "ibuttonsButton");
            ibuttonsButton.Name = "ibuttonsButton";
            ibuttonsButton.Click += new System.EventHandler(this.ibuttonsButton_Click);
            // 
            // label6
            // 
            resources.ApplyResources(label6, "label6");
            label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(label7, "label7");
            label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(label8, "label8");
            label8.Name = "label8";
            // 
            // radiusSpinEdit
            // 
            resources.ApplyResources(radiusSpinEdit, "radiusSpinEdit");
            radiusSpinEdit.Name = "radiusSpinEdit";
            this.radiusSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.radiusSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.radiusSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.radiusSpinEdit.Properties.IsFloatValue = false;
            this.radiusSpinEdit.Properties.Mask.EditMask = ((string)(resources.GetObject("radiusSpinEdit.Properties.Mask.EditMask")));
            this.radiusSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("radiusSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.radiusSpinEdit.Properties.MaxValue = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            // 
            // activationTimeoutSpinEdit
            // 
            resources.ApplyResources(activationTimeoutSpinEdit, "activationTimeoutSpinEdit");
            activationTimeoutSpinEdit.Name = "activationTimeoutSpinEdit";
            this.activationTimeoutSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.activationTimeoutSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.activationTimeoutSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.activationTimeoutSpinEdit.Properties.IsFloatValue = false;
            this.activationTimeoutSpinEdit.Properties.Mask.EditMask = ((string)(resources.GetObject("activationTimeoutSpinEdit.Properties.Mask.EditMask")));
            this.activationTimeoutSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("activationTimeoutSpinEdit.Properties.Mask.UseMaskAsDisplayFormat")));
            this.activationTimeoutSpinEdit.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            // 
            // generateEventLookUpEdit
            // 
            resources.ApplyResources(generateEventLookUpEdit, "generateEventLookUpEdit");
            generateEventLookUpEdit.Name = "generateEventLookUpEdit";
            this.generateEventLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.generateEventLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.generateEventLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("generateEventLookUpEdit.Properties.Buttons"))))});
            this.generateEventLookUpEdit.Properties.ShowHeader = false;
            // 
            // priorityLookUpEdit
            // 
            resources.ApplyResources(priorityLookUpEdit, "priorityLookUpEdit");
            priorityLookUpEdit.Name = "priorityLookUpEdit";
            this.priorityLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.priorityLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.priorityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("priorityLookUpEdit.Properties.Buttons"))))});
            this.priorityLookUpEdit.Properties.ShowHeader = false;
            // 
            // autoGeofencingActivationLookUpEdit
            // 
            resources.ApplyResources(autoGeofencingActivationLookUpEdit, "autoGeofencingActivationLookUpEdit");
            autoGeofencingActivationLookUpEdit.Name = "autoGeofencingActivationLookUpEdit";
            this.autoGeofencingActivationLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.autoGeofencingActivationLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.autoGeofencingActivationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("autoGeofencingActivationLookUpEdit.Properties.Buttons"))))});
            this.autoGeofencingActivationLookUpEdit.Properties.ShowHeader = false;
            this.autoGeofencingActivationLookUpEdit.EditValueChanged += new System.EventHandler(this.enableComboBox_SelectedIndexChanged);
            // 
            // deactyvateByLookUpEdit
            // 
            resources.ApplyResources(deactyvateByLookUpEdit, "deactyvateByLookUpEdit");
            deactyvateByLookUpEdit.Name = "deactyvateByLookUpEdit";
            this.deactyvateByLookUpEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.deactyvateByLookUpEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.deactyvateByLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("deactyvateByLookUpEdit.Properties.Buttons"))))});
            this.deactyvateByLookUpEdit.Properties.ShowHeader = false;
            this.deactyvateByLookUpEdit.EditValueChanged += new System.EventHandler(this.deactyvateByLookUpEdit_EditValueChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(tableLayoutPanel1, "tableLayoutPanel1");
            tableLayoutPanel1.Controls.Add(activationTimeoutSpinEdit, 1, 1);
            tableLayoutPanel1.Controls.Add(autoGeofencingActivationLookUpEdit, 1, 0);
            tableLayoutPanel1.Controls.Add(generateEventLookUpEdit, 1, 5);
            tableLayoutPanel1.Controls.Add(radiusSpinEdit, 1, 6);
            tableLayoutPanel1.Controls.Add(label8, 0, 6);
            tableLayoutPanel1.Controls.Add(priorityLookUpEdit, 1, 4);
            tableLayoutPanel1.Controls.Add(deactyvateByLookUpEdit, 1, 2);
            tableLayoutPanel1.Controls.Add(label2, 0, 0);
            tableLayoutPanel1.Controls.Add(label7, 0, 5);
            tableLayoutPanel1.Controls.Add(label3, 0, 1);
            tableLayoutPanel1.Controls.Add(label6, 0, 4);
            tableLayoutPanel1.Controls.Add(label5, 0, 2);
            tableLayoutPanel1.Controls.Add(ibuttonsButton, 1, 3);
            tableLayoutPanel1.Controls.Add(label1, 0, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";
            // 
            // groupControl1
            // 
            groupControl1.Controls.Add(tableLayoutPanel1);
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Name = "groupControl1";
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(tableLayoutPanel2, "tableLayoutPanel2");
            tableLayoutPanel2.Controls.Add(groupControl1, 0, 0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // AutoGeofencingPanel
            // 
            resources.ApplyResources(this, "$this");
            Name = "AutoGeofencingPanel";
            panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(radiusSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(activationTimeoutSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(generateEventLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(priorityLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(autoGeofencingActivationLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(deactyvateByLookUpEdit.Properties)).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(groupControl1)).EndInit();
            groupControl1.ResumeLayout(false);
            tableLayoutPanel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private SimpleButton ibuttonsButton;
        private Label label5;
        private Label label3;
        private Label label2;

        private Label label8;
        private Label label7;
        private Label label6;
        private SpinEdit radiusSpinEdit;
        private SpinEdit activationTimeoutSpinEdit;
        private LookUpEdit generateEventLookUpEdit;
        private LookUpEdit priorityLookUpEdit;
        private LookUpEdit autoGeofencingActivationLookUpEdit;
        private LookUpEdit deactyvateByLookUpEdit;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupControl groupControl1;
        private Label label1;
    }
}
