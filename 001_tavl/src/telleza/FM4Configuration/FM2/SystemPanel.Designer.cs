using tavl;

namespace telleza.FM4Configuration.FM2
{
    partial class SystemPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.CheckBox powerModeCheckBox;
        private System.Windows.Forms.ComboBox recordSearchComboBox;
        private System.Windows.Forms.Label label2;
        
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemPanel));
            this.powerModeCheckBox = new System.Windows.Forms.CheckBox();
            this.recordSearchComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topLabel
            // 
            this.topLabel.AccessibleDescription = null;
            this.topLabel.AccessibleName = null;
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // panel
            // 
            this.panel.AccessibleDescription = null;
            this.panel.AccessibleName = null;
            resources.ApplyResources(this.panel, "panel");
            this.panel.BackgroundImage = null;
            this.panel.Controls.Add(this.recordSearchComboBox);
            this.panel.Controls.Add(this.label2);
            this.panel.Controls.Add(this.powerModeCheckBox);
            this.panel.Font = null;
            // 
            // powerModeCheckBox
            // 
            this.powerModeCheckBox.AccessibleDescription = null;
            this.powerModeCheckBox.AccessibleName = null;
            resources.ApplyResources(this.powerModeCheckBox, "powerModeCheckBox");
            this.powerModeCheckBox.BackgroundImage = null;
            this.powerModeCheckBox.Font = null;
            this.powerModeCheckBox.Name = "powerModeCheckBox";
            this.powerModeCheckBox.UseVisualStyleBackColor = true;
            // 
            // recordSearchComboBox
            // 
            this.recordSearchComboBox.AccessibleDescription = null;
            this.recordSearchComboBox.AccessibleName = null;
            resources.ApplyResources(this.recordSearchComboBox, "recordSearchComboBox");
            this.recordSearchComboBox.BackgroundImage = null;
            this.recordSearchComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.recordSearchComboBox.Font = null;
            this.recordSearchComboBox.FormattingEnabled = true;
            this.recordSearchComboBox.Items.AddRange(new object[] {
            resources.GetString("recordSearchComboBox.Items"),
            resources.GetString("recordSearchComboBox.Items1")});
            this.recordSearchComboBox.Name = "recordSearchComboBox";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // $this
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Font = null;
            this.Name = "SystemPanel";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
