using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tavl
{
    public partial class FrmObjectInfo
    {
        private DataSet objectDataSet;
        private BindingSource objectBindingSource;
        private BindingSource simCardBindingSource;
        private BindingSource simCard2BindingSource;
        private BindingSource moduleBindingSource;
        private BindingSource moduleTypeBindingSource;
        
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private SimpleButton closeButton;
        private Label label3;
        private Label label4;
        private TextEdit gsmNumberTextBox;
        private TextEdit ipAddressTextBox;
        private TableLayoutPanel tableLayoutPanel2;
        private Label label7;
        private Label label8;
        private TextEdit imletVersionTextBox;
        private TextEdit serialNumberTextBox;
        private Label label9;
        private Label label10;
        private TableLayoutPanel tableLayoutPanel3;
        private Label label11;
        private Label label12;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label15;
        private Label label16;
        private TextEdit objectCommentTextBox;
        private TextEdit objectNumberTextBox;
        private SimpleButton nextButton;
        private SimpleButton previousButton;
        private Label label17;
        private TextEdit imeiTextBox;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private GroupControl objectGroupControl;
        private GroupControl simCardGroupControl;
        private GroupControl moduleGroupControl;
        private Label moduleTypeLabel;
        private TextEdit moduleTypeTextEdit;
        private TextEdit hardwareVersionTextEdit;
        private Label hardwareVersionLabel;
        private TableLayoutPanel mainTableLayoutPanel;
        private GroupControl simCard2GroupControl;
        private TableLayoutPanel tableLayoutPanel6;
        private Label gsmNumber2Label;
        private Label ipAddress2Label;
        private TextEdit ipAddress2TextEdit;
        private TextEdit gsmNumber2TextEdit;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmObjectInfo));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ipAddressTextBox = new DevExpress.XtraEditors.TextEdit();
            this.gsmNumberTextBox = new DevExpress.XtraEditors.TextEdit();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.hardwareVersionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.hardwareVersionLabel = new System.Windows.Forms.Label();
            this.moduleTypeLabel = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.imletVersionTextBox = new DevExpress.XtraEditors.TextEdit();
            this.serialNumberTextBox = new DevExpress.XtraEditors.TextEdit();
            this.imeiTextBox = new DevExpress.XtraEditors.TextEdit();
            this.moduleTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.objectCommentTextBox = new DevExpress.XtraEditors.TextEdit();
            this.objectNumberTextBox = new DevExpress.XtraEditors.TextEdit();
            this.nextButton = new DevExpress.XtraEditors.SimpleButton();
            this.previousButton = new DevExpress.XtraEditors.SimpleButton();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.objectGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.simCardGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.moduleGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.mainTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.simCard2GroupControl = new DevExpress.XtraEditors.GroupControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.gsmNumber2Label = new System.Windows.Forms.Label();
            this.ipAddress2Label = new System.Windows.Forms.Label();
            this.ipAddress2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.gsmNumber2TextEdit = new DevExpress.XtraEditors.TextEdit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddressTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gsmNumberTextBox.Properties)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hardwareVersionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imletVersionTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serialNumberTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imeiTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTypeTextEdit.Properties)).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectCommentTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectNumberTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectGroupControl)).BeginInit();
            this.objectGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.simCardGroupControl)).BeginInit();
            this.simCardGroupControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moduleGroupControl)).BeginInit();
            this.moduleGroupControl.SuspendLayout();
            this.mainTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.simCard2GroupControl)).BeginInit();
            this.simCard2GroupControl.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddress2TextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gsmNumber2TextEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.ipAddressTextBox, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.gsmNumberTextBox, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // ipAddressTextBox
            // 
            resources.ApplyResources(this.ipAddressTextBox, "ipAddressTextBox");
            this.ipAddressTextBox.Name = "ipAddressTextBox";
            this.ipAddressTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ipAddressTextBox.Properties.ReadOnly = true;
            // 
            // gsmNumberTextBox
            // 
            resources.ApplyResources(this.gsmNumberTextBox, "gsmNumberTextBox");
            this.gsmNumberTextBox.Name = "gsmNumberTextBox";
            this.gsmNumberTextBox.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("gsmNumberTextBox.Properties.Appearance.BackColor")));
            this.gsmNumberTextBox.Properties.Appearance.Options.UseBackColor = true;
            this.gsmNumberTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gsmNumberTextBox.Properties.ReadOnly = true;
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Name = "closeButton";
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.hardwareVersionTextEdit, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.hardwareVersionLabel, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.moduleTypeLabel, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.label17, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.imletVersionTextBox, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.serialNumberTextBox, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.imeiTextBox, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.moduleTypeTextEdit, 1, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // hardwareVersionTextEdit
            // 
            resources.ApplyResources(this.hardwareVersionTextEdit, "hardwareVersionTextEdit");
            this.hardwareVersionTextEdit.Name = "hardwareVersionTextEdit";
            this.hardwareVersionTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hardwareVersionTextEdit.Properties.ReadOnly = true;
            // 
            // hardwareVersionLabel
            // 
            resources.ApplyResources(this.hardwareVersionLabel, "hardwareVersionLabel");
            this.hardwareVersionLabel.Name = "hardwareVersionLabel";
            // 
            // moduleTypeLabel
            // 
            resources.ApplyResources(this.moduleTypeLabel, "moduleTypeLabel");
            this.moduleTypeLabel.Name = "moduleTypeLabel";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // imletVersionTextBox
            // 
            resources.ApplyResources(this.imletVersionTextBox, "imletVersionTextBox");
            this.imletVersionTextBox.Name = "imletVersionTextBox";
            this.imletVersionTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imletVersionTextBox.Properties.ReadOnly = true;
            // 
            // serialNumberTextBox
            // 
            resources.ApplyResources(this.serialNumberTextBox, "serialNumberTextBox");
            this.serialNumberTextBox.Name = "serialNumberTextBox";
            this.serialNumberTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.serialNumberTextBox.Properties.ReadOnly = true;
            // 
            // imeiTextBox
            // 
            resources.ApplyResources(this.imeiTextBox, "imeiTextBox");
            this.imeiTextBox.Name = "imeiTextBox";
            this.imeiTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imeiTextBox.Properties.ReadOnly = true;
            // 
            // moduleTypeTextEdit
            // 
            resources.ApplyResources(this.moduleTypeTextEdit, "moduleTypeTextEdit");
            this.moduleTypeTextEdit.Name = "moduleTypeTextEdit";
            this.moduleTypeTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.moduleTypeTextEdit.Properties.ReadOnly = true;
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label11, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label15, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label16, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.objectCommentTextBox, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.objectNumberTextBox, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // objectCommentTextBox
            // 
            resources.ApplyResources(this.objectCommentTextBox, "objectCommentTextBox");
            this.objectCommentTextBox.Name = "objectCommentTextBox";
            this.objectCommentTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.objectCommentTextBox.Properties.ReadOnly = true;
            // 
            // objectNumberTextBox
            // 
            resources.ApplyResources(this.objectNumberTextBox, "objectNumberTextBox");
            this.objectNumberTextBox.Name = "objectNumberTextBox";
            this.objectNumberTextBox.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("objectNumberTextBox.Properties.Appearance.BackColor")));
            this.objectNumberTextBox.Properties.Appearance.Options.UseBackColor = true;
            this.objectNumberTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.objectNumberTextBox.Properties.ReadOnly = true;
            // 
            // nextButton
            // 
            resources.ApplyResources(this.nextButton, "nextButton");
            this.nextButton.Name = "nextButton";
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // previousButton
            // 
            resources.ApplyResources(this.previousButton, "previousButton");
            this.previousButton.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("previousButton.Appearance.Font")));
            this.previousButton.Appearance.Options.UseFont = true;
            this.previousButton.Name = "previousButton";
            this.previousButton.Click += new System.EventHandler(this.previousButton_Click);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
            // 
            // objectGroupControl
            // 
            this.mainTableLayoutPanel.SetColumnSpan(this.objectGroupControl, 4);
            this.objectGroupControl.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.objectGroupControl, "objectGroupControl");
            this.objectGroupControl.Name = "objectGroupControl";
            // 
            // simCardGroupControl
            // 
            this.mainTableLayoutPanel.SetColumnSpan(this.simCardGroupControl, 4);
            this.simCardGroupControl.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.simCardGroupControl, "simCardGroupControl");
            this.simCardGroupControl.Name = "simCardGroupControl";
            // 
            // moduleGroupControl
            // 
            this.mainTableLayoutPanel.SetColumnSpan(this.moduleGroupControl, 4);
            this.moduleGroupControl.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.moduleGroupControl, "moduleGroupControl");
            this.moduleGroupControl.Name = "moduleGroupControl";
            // 
            // mainTableLayoutPanel
            // 
            resources.ApplyResources(this.mainTableLayoutPanel, "mainTableLayoutPanel");
            this.mainTableLayoutPanel.Controls.Add(this.simCard2GroupControl, 0, 2);
            this.mainTableLayoutPanel.Controls.Add(this.previousButton, 1, 4);
            this.mainTableLayoutPanel.Controls.Add(this.moduleGroupControl, 0, 3);
            this.mainTableLayoutPanel.Controls.Add(this.nextButton, 2, 4);
            this.mainTableLayoutPanel.Controls.Add(this.objectGroupControl, 0, 0);
            this.mainTableLayoutPanel.Controls.Add(this.closeButton, 3, 4);
            this.mainTableLayoutPanel.Controls.Add(this.simCardGroupControl, 0, 1);
            this.mainTableLayoutPanel.Name = "mainTableLayoutPanel";
            // 
            // simCard2GroupControl
            // 
            this.mainTableLayoutPanel.SetColumnSpan(this.simCard2GroupControl, 4);
            this.simCard2GroupControl.Controls.Add(this.tableLayoutPanel6);
            resources.ApplyResources(this.simCard2GroupControl, "simCard2GroupControl");
            this.simCard2GroupControl.Name = "simCard2GroupControl";
            // 
            // tableLayoutPanel6
            // 
            resources.ApplyResources(this.tableLayoutPanel6, "tableLayoutPanel6");
            this.tableLayoutPanel6.Controls.Add(this.gsmNumber2Label, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.ipAddress2Label, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.ipAddress2TextEdit, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.gsmNumber2TextEdit, 1, 0);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            // 
            // gsmNumber2Label
            // 
            resources.ApplyResources(this.gsmNumber2Label, "gsmNumber2Label");
            this.gsmNumber2Label.Name = "gsmNumber2Label";
            // 
            // ipAddress2Label
            // 
            resources.ApplyResources(this.ipAddress2Label, "ipAddress2Label");
            this.ipAddress2Label.Name = "ipAddress2Label";
            // 
            // ipAddress2TextEdit
            // 
            resources.ApplyResources(this.ipAddress2TextEdit, "ipAddress2TextEdit");
            this.ipAddress2TextEdit.Name = "ipAddress2TextEdit";
            this.ipAddress2TextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ipAddress2TextEdit.Properties.ReadOnly = true;
            // 
            // gsmNumber2TextEdit
            // 
            resources.ApplyResources(this.gsmNumber2TextEdit, "gsmNumber2TextEdit");
            this.gsmNumber2TextEdit.Name = "gsmNumber2TextEdit";
            this.gsmNumber2TextEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("gsmNumber2TextEdit.Properties.Appearance.BackColor")));
            this.gsmNumber2TextEdit.Properties.Appearance.Options.UseBackColor = true;
            this.gsmNumber2TextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gsmNumber2TextEdit.Properties.ReadOnly = true;
            // 
            // FrmObjectInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainTableLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmObjectInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmObjectInfo_FormClosed);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddressTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gsmNumberTextBox.Properties)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hardwareVersionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imletVersionTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serialNumberTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imeiTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleTypeTextEdit.Properties)).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.objectCommentTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectNumberTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectGroupControl)).EndInit();
            this.objectGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.simCardGroupControl)).EndInit();
            this.simCardGroupControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.moduleGroupControl)).EndInit();
            this.moduleGroupControl.ResumeLayout(false);
            this.mainTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.simCard2GroupControl)).EndInit();
            this.simCard2GroupControl.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddress2TextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gsmNumber2TextEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
