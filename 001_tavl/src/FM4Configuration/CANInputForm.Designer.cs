using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace tavl.FM4Configuration
{
    partial class CANInputForm
    {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox outDataMask3CheckBox;
        private System.Windows.Forms.CheckBox outDataMask2CheckBox;
        private System.Windows.Forms.CheckBox outDataMask1CheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox idTypeComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lsbLabel;
        private System.Windows.Forms.Label msb1Label;
        private System.Windows.Forms.CheckBox outDataMask8CheckBox;
        private System.Windows.Forms.CheckBox outDataMask7CheckBox;
        private System.Windows.Forms.CheckBox outDataMask5CheckBox;
        private System.Windows.Forms.CheckBox outDataMask4CheckBox;
        private System.Windows.Forms.CheckBox outDataMask6CheckBox;
        private System.Windows.Forms.Label lsb2Label;
        private System.Windows.Forms.Label msb2Label;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox maskID4TextBox;
        private System.Windows.Forms.TextBox maskID3TextBox;
        private System.Windows.Forms.TextBox maskID2TextBox;
        private System.Windows.Forms.TextBox maskID1TextBox;
        private System.Windows.Forms.Label lsb3Label;
        private System.Windows.Forms.Label msb3Label;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox CANID4TextBox;
        private System.Windows.Forms.TextBox CANID3TextBox;
        private System.Windows.Forms.TextBox CANID2TextBox;
        private System.Windows.Forms.TextBox CANID1TextBox;
        private System.Windows.Forms.ToolTip toolTip1;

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
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CANInputForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.maskID4TextBox = new System.Windows.Forms.TextBox();
            this.maskID3TextBox = new System.Windows.Forms.TextBox();
            this.maskID2TextBox = new System.Windows.Forms.TextBox();
            this.maskID1TextBox = new System.Windows.Forms.TextBox();
            this.lsb3Label = new System.Windows.Forms.Label();
            this.msb3Label = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.CANID4TextBox = new System.Windows.Forms.TextBox();
            this.CANID3TextBox = new System.Windows.Forms.TextBox();
            this.CANID2TextBox = new System.Windows.Forms.TextBox();
            this.CANID1TextBox = new System.Windows.Forms.TextBox();
            this.lsb2Label = new System.Windows.Forms.Label();
            this.msb2Label = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lsbLabel = new System.Windows.Forms.Label();
            this.msb1Label = new System.Windows.Forms.Label();
            this.outDataMask8CheckBox = new System.Windows.Forms.CheckBox();
            this.outDataMask7CheckBox = new System.Windows.Forms.CheckBox();
            this.outDataMask6CheckBox = new System.Windows.Forms.CheckBox();
            this.outDataMask5CheckBox = new System.Windows.Forms.CheckBox();
            this.outDataMask4CheckBox = new System.Windows.Forms.CheckBox();
            this.outDataMask3CheckBox = new System.Windows.Forms.CheckBox();
            this.outDataMask2CheckBox = new System.Windows.Forms.CheckBox();
            this.outDataMask1CheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.idTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.toolTip1.SetToolTip(this.okButton, resources.GetString("okButton.ToolTip"));
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.toolTip1.SetToolTip(this.cancelButton, resources.GetString("cancelButton.ToolTip"));
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.maskID4TextBox);
            this.groupBox1.Controls.Add(this.maskID3TextBox);
            this.groupBox1.Controls.Add(this.maskID2TextBox);
            this.groupBox1.Controls.Add(this.maskID1TextBox);
            this.groupBox1.Controls.Add(this.lsb3Label);
            this.groupBox1.Controls.Add(this.msb3Label);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.CANID4TextBox);
            this.groupBox1.Controls.Add(this.CANID3TextBox);
            this.groupBox1.Controls.Add(this.CANID2TextBox);
            this.groupBox1.Controls.Add(this.CANID1TextBox);
            this.groupBox1.Controls.Add(this.lsb2Label);
            this.groupBox1.Controls.Add(this.msb2Label);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lsbLabel);
            this.groupBox1.Controls.Add(this.msb1Label);
            this.groupBox1.Controls.Add(this.outDataMask8CheckBox);
            this.groupBox1.Controls.Add(this.outDataMask7CheckBox);
            this.groupBox1.Controls.Add(this.outDataMask6CheckBox);
            this.groupBox1.Controls.Add(this.outDataMask5CheckBox);
            this.groupBox1.Controls.Add(this.outDataMask4CheckBox);
            this.groupBox1.Controls.Add(this.outDataMask3CheckBox);
            this.groupBox1.Controls.Add(this.outDataMask2CheckBox);
            this.groupBox1.Controls.Add(this.outDataMask1CheckBox);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.idTypeComboBox);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.toolTip1.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            // 
            // maskID4TextBox
            // 
            resources.ApplyResources(this.maskID4TextBox, "maskID4TextBox");
            this.maskID4TextBox.Name = "maskID4TextBox";
            this.toolTip1.SetToolTip(this.maskID4TextBox, resources.GetString("maskID4TextBox.ToolTip"));
            this.maskID4TextBox.KeyDown += new KeyEventHandler(this.HexIdTextBox_KeyDown);
            this.maskID4TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.HexIdTextBox_Validating);
            // 
            // maskID3TextBox
            // 
            resources.ApplyResources(this.maskID3TextBox, "maskID3TextBox");
            this.maskID3TextBox.Name = "maskID3TextBox";
            this.toolTip1.SetToolTip(this.maskID3TextBox, resources.GetString("maskID3TextBox.ToolTip"));
            this.maskID3TextBox.KeyDown += new KeyEventHandler(this.HexIdTextBox_KeyDown);
            this.maskID3TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.HexIdTextBox_Validating);
            // 
            // maskID2TextBox
            // 
            resources.ApplyResources(this.maskID2TextBox, "maskID2TextBox");
            this.maskID2TextBox.Name = "maskID2TextBox";
            this.toolTip1.SetToolTip(this.maskID2TextBox, resources.GetString("maskID2TextBox.ToolTip"));
            this.maskID2TextBox.KeyDown += new KeyEventHandler(this.HexIdTextBox_KeyDown);
            this.maskID2TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.HexIdTextBox_Validating);
            // 
            // maskID1TextBox
            // 
            resources.ApplyResources(this.maskID1TextBox, "maskID1TextBox");
            this.maskID1TextBox.Name = "maskID1TextBox";
            this.toolTip1.SetToolTip(this.maskID1TextBox, resources.GetString("maskID1TextBox.ToolTip"));
            this.maskID1TextBox.KeyDown += new KeyEventHandler(this.HexIdTextBox_KeyDown);
            this.maskID1TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.HexIdTextBox_Validating);
            // 
            // lsb3Label
            // 
            resources.ApplyResources(this.lsb3Label, "lsb3Label");
            this.lsb3Label.Name = "lsb3Label";
            this.toolTip1.SetToolTip(this.lsb3Label, resources.GetString("lsb3Label.ToolTip"));
            // 
            // msb3Label
            // 
            resources.ApplyResources(this.msb3Label, "msb3Label");
            this.msb3Label.Name = "msb3Label";
            this.toolTip1.SetToolTip(this.msb3Label, resources.GetString("msb3Label.ToolTip"));
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.toolTip1.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            // 
            // CANID4TextBox
            // 
            resources.ApplyResources(this.CANID4TextBox, "CANID4TextBox");
            this.CANID4TextBox.Name = "CANID4TextBox";
            this.toolTip1.SetToolTip(this.CANID4TextBox, resources.GetString("CANID4TextBox.ToolTip"));
            this.CANID4TextBox.KeyDown += new KeyEventHandler(this.HexIdTextBox_KeyDown);
            this.CANID4TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.HexIdTextBox_Validating);
            // 
            // CANID3TextBox
            // 
            resources.ApplyResources(this.CANID3TextBox, "CANID3TextBox");
            this.CANID3TextBox.Name = "CANID3TextBox";
            this.toolTip1.SetToolTip(this.CANID3TextBox, resources.GetString("CANID3TextBox.ToolTip"));
            this.CANID3TextBox.KeyDown += new KeyEventHandler(this.HexIdTextBox_KeyDown);
            this.CANID3TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.HexIdTextBox_Validating);
            // 
            // CANID2TextBox
            // 
            resources.ApplyResources(this.CANID2TextBox, "CANID2TextBox");
            this.CANID2TextBox.Name = "CANID2TextBox";
            this.toolTip1.SetToolTip(this.CANID2TextBox, resources.GetString("CANID2TextBox.ToolTip"));
            this.CANID2TextBox.KeyDown += new KeyEventHandler(this.HexIdTextBox_KeyDown);
            this.CANID2TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.HexIdTextBox_Validating);
            // 
            // CANID1TextBox
            // 
            resources.ApplyResources(this.CANID1TextBox, "CANID1TextBox");
            this.CANID1TextBox.Name = "CANID1TextBox";
            this.toolTip1.SetToolTip(this.CANID1TextBox, resources.GetString("CANID1TextBox.ToolTip"));
            this.CANID1TextBox.KeyDown += new KeyEventHandler(this.HexIdTextBox_KeyDown);
            this.CANID1TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.HexIdTextBox_Validating);
            // 
            // lsb2Label
            // 
            resources.ApplyResources(this.lsb2Label, "lsb2Label");
            this.lsb2Label.Name = "lsb2Label";
            this.toolTip1.SetToolTip(this.lsb2Label, resources.GetString("lsb2Label.ToolTip"));
            // 
            // msb2Label
            // 
            resources.ApplyResources(this.msb2Label, "msb2Label");
            this.msb2Label.Name = "msb2Label";
            this.toolTip1.SetToolTip(this.msb2Label, resources.GetString("msb2Label.ToolTip"));
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            this.toolTip1.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            // 
            // lsbLabel
            // 
            resources.ApplyResources(this.lsbLabel, "lsbLabel");
            this.lsbLabel.Name = "lsbLabel";
            this.toolTip1.SetToolTip(this.lsbLabel, resources.GetString("lsbLabel.ToolTip"));
            // 
            // msb1Label
            // 
            resources.ApplyResources(this.msb1Label, "msb1Label");
            this.msb1Label.Name = "msb1Label";
            this.toolTip1.SetToolTip(this.msb1Label, resources.GetString("msb1Label.ToolTip"));
            // 
            // outDataMask8CheckBox
            // 
            resources.ApplyResources(this.outDataMask8CheckBox, "outDataMask8CheckBox");
            this.outDataMask8CheckBox.Name = "outDataMask8CheckBox";
            this.toolTip1.SetToolTip(this.outDataMask8CheckBox, resources.GetString("outDataMask8CheckBox.ToolTip"));
            this.outDataMask8CheckBox.UseVisualStyleBackColor = true;
            // 
            // outDataMask7CheckBox
            // 
            resources.ApplyResources(this.outDataMask7CheckBox, "outDataMask7CheckBox");
            this.outDataMask7CheckBox.Name = "outDataMask7CheckBox";
            this.toolTip1.SetToolTip(this.outDataMask7CheckBox, resources.GetString("outDataMask7CheckBox.ToolTip"));
            this.outDataMask7CheckBox.UseVisualStyleBackColor = true;
            // 
            // outDataMask6CheckBox
            // 
            resources.ApplyResources(this.outDataMask6CheckBox, "outDataMask6CheckBox");
            this.outDataMask6CheckBox.Name = "outDataMask6CheckBox";
            this.toolTip1.SetToolTip(this.outDataMask6CheckBox, resources.GetString("outDataMask6CheckBox.ToolTip"));
            this.outDataMask6CheckBox.UseVisualStyleBackColor = true;
            // 
            // outDataMask5CheckBox
            // 
            resources.ApplyResources(this.outDataMask5CheckBox, "outDataMask5CheckBox");
            this.outDataMask5CheckBox.Name = "outDataMask5CheckBox";
            this.toolTip1.SetToolTip(this.outDataMask5CheckBox, resources.GetString("outDataMask5CheckBox.ToolTip"));
            this.outDataMask5CheckBox.UseVisualStyleBackColor = true;
            // 
            // outDataMask4CheckBox
            // 
            resources.ApplyResources(this.outDataMask4CheckBox, "outDataMask4CheckBox");
            this.outDataMask4CheckBox.Name = "outDataMask4CheckBox";
            this.toolTip1.SetToolTip(this.outDataMask4CheckBox, resources.GetString("outDataMask4CheckBox.ToolTip"));
            this.outDataMask4CheckBox.UseVisualStyleBackColor = true;
            // 
            // outDataMask3CheckBox
            // 
            resources.ApplyResources(this.outDataMask3CheckBox, "outDataMask3CheckBox");
            this.outDataMask3CheckBox.Name = "outDataMask3CheckBox";
            this.toolTip1.SetToolTip(this.outDataMask3CheckBox, resources.GetString("outDataMask3CheckBox.ToolTip"));
            this.outDataMask3CheckBox.UseVisualStyleBackColor = true;
            // 
            // outDataMask2CheckBox
            // 
            resources.ApplyResources(this.outDataMask2CheckBox, "outDataMask2CheckBox");
            this.outDataMask2CheckBox.Name = "outDataMask2CheckBox";
            this.toolTip1.SetToolTip(this.outDataMask2CheckBox, resources.GetString("outDataMask2CheckBox.ToolTip"));
            this.outDataMask2CheckBox.UseVisualStyleBackColor = true;
            // 
            // outDataMask1CheckBox
            // 
            resources.ApplyResources(this.outDataMask1CheckBox, "outDataMask1CheckBox");
            this.outDataMask1CheckBox.Name = "outDataMask1CheckBox";
            this.toolTip1.SetToolTip(this.outDataMask1CheckBox, resources.GetString("outDataMask1CheckBox.ToolTip"));
            this.outDataMask1CheckBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            this.toolTip1.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            // 
            // idTypeComboBox
            // 
            resources.ApplyResources(this.idTypeComboBox, "idTypeComboBox");
            this.idTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.idTypeComboBox.FormattingEnabled = true;
            this.idTypeComboBox.Name = "idTypeComboBox";
            this.toolTip1.SetToolTip(this.idTypeComboBox, resources.GetString("idTypeComboBox.ToolTip"));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.toolTip1.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            // 
            // CANInputForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CANInputForm";
            this.toolTip1.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
