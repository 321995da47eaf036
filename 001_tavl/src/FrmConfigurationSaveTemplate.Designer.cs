namespace tavl
{
    partial class FrmConfigurationSaveTemplate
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfigurationSaveTemplate));
            this.label1 = new System.Windows.Forms.Label();
            this.yesButton = new DevExpress.XtraEditors.SimpleButton();
            this.noButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveEventsAndDataCheckBox = new System.Windows.Forms.CheckBox();
            this.sourceConfigurationComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // yesButton
            // 
            resources.ApplyResources(this.yesButton, "yesButton");
            this.yesButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.yesButton.Name = "yesButton";
            // 
            // noButton
            // 
            resources.ApplyResources(this.noButton, "noButton");
            this.noButton.DialogResult = System.Windows.Forms.DialogResult.No;
            this.noButton.Name = "noButton";
            // 
            // saveEventsAndDataCheckBox
            // 
            resources.ApplyResources(this.saveEventsAndDataCheckBox, "saveEventsAndDataCheckBox");
            this.saveEventsAndDataCheckBox.Name = "saveEventsAndDataCheckBox";
            this.saveEventsAndDataCheckBox.UseVisualStyleBackColor = true;
            this.saveEventsAndDataCheckBox.CheckedChanged += new System.EventHandler(this.saveEventsAndDataCheckBox_CheckedChanged);
            // 
            // sourceConfigurationComboBox
            // 
            this.sourceConfigurationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sourceConfigurationComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.sourceConfigurationComboBox, "sourceConfigurationComboBox");
            this.sourceConfigurationComboBox.Name = "sourceConfigurationComboBox";
            // 
            // FrmConfigurationSaveTemplate
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.noButton;
            this.Controls.Add(this.sourceConfigurationComboBox);
            this.Controls.Add(this.saveEventsAndDataCheckBox);
            this.Controls.Add(this.noButton);
            this.Controls.Add(this.yesButton);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmConfigurationSaveTemplate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton yesButton;
        private DevExpress.XtraEditors.SimpleButton noButton;
        private System.Windows.Forms.CheckBox saveEventsAndDataCheckBox;
        private System.Windows.Forms.ComboBox sourceConfigurationComboBox;
    }
}
