namespace tavl.FM4Configuration.FM2
{
    partial class IOPanel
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
        private void InitializeComponent ()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (IOPanel));
            this.propertyLabel = new System.Windows.Forms.Label();
            this.propertyInputComboBox = new System.Windows.Forms.ComboBox();
            this.propertyInputEnabledComboBox = new System.Windows.Forms.ComboBox();
            this.priorityLabel = new System.Windows.Forms.Label();
            this.priorityComboBox = new System.Windows.Forms.ComboBox();
            this.hLevelLabel = new System.Windows.Forms.Label();
            this.highLevelNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lowLevelLabel = new System.Windows.Forms.Label();
            this.lowLevelNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.operandLabel = new System.Windows.Forms.Label();
            this.operandComboBox = new System.Windows.Forms.ComboBox();
            this.avgLabel = new System.Windows.Forms.Label();
            this.avgNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.avgNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // topLabel
            // 
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // panel
            // 
            this.panel.Controls.Add(this.avgNumericUpDown);
            this.panel.Controls.Add(this.avgLabel);
            this.panel.Controls.Add(this.operandComboBox);
            this.panel.Controls.Add(this.operandLabel);
            this.panel.Controls.Add(this.lowLevelNumericUpDown);
            this.panel.Controls.Add(this.lowLevelLabel);
            this.panel.Controls.Add(this.highLevelNumericUpDown);
            this.panel.Controls.Add(this.hLevelLabel);
            this.panel.Controls.Add(this.priorityComboBox);
            this.panel.Controls.Add(this.priorityLabel);
            this.panel.Controls.Add(this.propertyInputEnabledComboBox);
            this.panel.Controls.Add(this.propertyInputComboBox);
            this.panel.Controls.Add(this.propertyLabel);
            // 
            // propertyLabel
            // 
            resources.ApplyResources(this.propertyLabel, "propertyLabel");
            this.propertyLabel.Name = "propertyLabel";
            // 
            // propertyInputComboBox
            // 
            this.propertyInputComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.propertyInputComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertyInputComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.propertyInputComboBox, "propertyInputComboBox");
            this.propertyInputComboBox.Name = "propertyInputComboBox";
            this.propertyInputComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.propertyInputComboBox_DrawItem);
            this.propertyInputComboBox.SelectedIndexChanged += new System.EventHandler(this.propertyInputComboBox_SelectedIndexChanged);
            // 
            // propertyInputEnabledComboBox
            // 
            this.propertyInputEnabledComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.propertyInputEnabledComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.propertyInputEnabledComboBox, "propertyInputEnabledComboBox");
            this.propertyInputEnabledComboBox.Name = "propertyInputEnabledComboBox";
            this.propertyInputEnabledComboBox.SelectedIndexChanged += new System.EventHandler(this.propertyInputEnabledComboBox_SelectedIndexChanged);
            // 
            // priorityLabel
            // 
            resources.ApplyResources(this.priorityLabel, "priorityLabel");
            this.priorityLabel.Name = "priorityLabel";
            // 
            // priorityComboBox
            // 
            this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priorityComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.priorityComboBox, "priorityComboBox");
            this.priorityComboBox.Name = "priorityComboBox";
            // 
            // hLevelLabel
            // 
            resources.ApplyResources(this.hLevelLabel, "hLevelLabel");
            this.hLevelLabel.Name = "hLevelLabel";
            // 
            // highLevelNumericUpDown
            // 
            resources.ApplyResources(this.highLevelNumericUpDown, "highLevelNumericUpDown");
            this.highLevelNumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.highLevelNumericUpDown.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.highLevelNumericUpDown.Name = "highLevelNumericUpDown";
            // 
            // lowLevelLabel
            // 
            resources.ApplyResources(this.lowLevelLabel, "lowLevelLabel");
            this.lowLevelLabel.Name = "lowLevelLabel";
            // 
            // lowLevelNumericUpDown
            // 
            resources.ApplyResources(this.lowLevelNumericUpDown, "lowLevelNumericUpDown");
            this.lowLevelNumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.lowLevelNumericUpDown.Minimum = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            this.lowLevelNumericUpDown.Name = "lowLevelNumericUpDown";
            // 
            // operandLabel
            // 
            resources.ApplyResources(this.operandLabel, "operandLabel");
            this.operandLabel.Name = "operandLabel";
            // 
            // operandComboBox
            // 
            this.operandComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.operandComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.operandComboBox, "operandComboBox");
            this.operandComboBox.Name = "operandComboBox";
            // 
            // avgLabel
            // 
            resources.ApplyResources(this.avgLabel, "avgLabel");
            this.avgLabel.Name = "avgLabel";
            // 
            // avgNumericUpDown
            // 
            resources.ApplyResources(this.avgNumericUpDown, "avgNumericUpDown");
            this.avgNumericUpDown.Maximum = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.avgNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.avgNumericUpDown.Name = "avgNumericUpDown";
            this.avgNumericUpDown.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // IOPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "IOPanel";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.avgNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox propertyInputComboBox;
        private System.Windows.Forms.Label propertyLabel;
        private System.Windows.Forms.NumericUpDown highLevelNumericUpDown;
        private System.Windows.Forms.Label hLevelLabel;
        private System.Windows.Forms.ComboBox priorityComboBox;
        private System.Windows.Forms.Label priorityLabel;
        private System.Windows.Forms.ComboBox propertyInputEnabledComboBox;
        private System.Windows.Forms.NumericUpDown lowLevelNumericUpDown;
        private System.Windows.Forms.Label lowLevelLabel;
        private System.Windows.Forms.NumericUpDown avgNumericUpDown;
        private System.Windows.Forms.Label avgLabel;
        private System.Windows.Forms.ComboBox operandComboBox;
        private System.Windows.Forms.Label operandLabel;

        #endregion
    }
}
