namespace tavl.FM4Configuration.FM12
{
    partial class IoPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IoPanel));
            this.priorityLabel = new System.Windows.Forms.Label();
            this.hLevelLabel = new System.Windows.Forms.Label();
            this.lowLevelLabel = new System.Windows.Forms.Label();
            this.operandLabel = new System.Windows.Forms.Label();
            this.avgLabel = new System.Windows.Forms.Label();
            this.bytesAvailableTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.priorityLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.generateEventLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.highLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.lowLevelSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.averagingConstantSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.propertyInputEnabledLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelControlHighLevel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLowLevel = new DevExpress.XtraEditors.LabelControl();
            this.propertyInputListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bytesAvailableTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.averagingConstantSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputEnabledLookUpEdit.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputListBoxControl)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Controls.Add(this.propertyInputListBoxControl);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // priorityLabel
            // 
            resources.ApplyResources(this.priorityLabel, "priorityLabel");
            this.priorityLabel.Name = "priorityLabel";
            // 
            // hLevelLabel
            // 
            resources.ApplyResources(this.hLevelLabel, "hLevelLabel");
            this.hLevelLabel.Name = "hLevelLabel";
            // 
            // lowLevelLabel
            // 
            resources.ApplyResources(this.lowLevelLabel, "lowLevelLabel");
            this.lowLevelLabel.Name = "lowLevelLabel";
            // 
            // operandLabel
            // 
            resources.ApplyResources(this.operandLabel, "operandLabel");
            this.operandLabel.Name = "operandLabel";
            // 
            // avgLabel
            // 
            resources.ApplyResources(this.avgLabel, "avgLabel");
            this.avgLabel.Name = "avgLabel";
            // 
            // bytesAvailableTextBox
            // 
            resources.ApplyResources(this.bytesAvailableTextBox, "bytesAvailableTextBox");
            this.bytesAvailableTextBox.Name = "bytesAvailableTextBox";
            this.bytesAvailableTextBox.Properties.Appearance.Options.UseTextOptions = true;
            this.bytesAvailableTextBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bytesAvailableTextBox.Properties.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // priorityLookUpEdit
            // 
            resources.ApplyResources(this.priorityLookUpEdit, "priorityLookUpEdit");
            this.priorityLookUpEdit.Name = "priorityLookUpEdit";
            this.priorityLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("priorityLookUpEdit.Properties.Buttons"))))});
            this.priorityLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("priorityLookUpEdit.Properties.Columns"), resources.GetString("priorityLookUpEdit.Properties.Columns1"))});
            // 
            // generateEventLookUpEdit
            // 
            resources.ApplyResources(this.generateEventLookUpEdit, "generateEventLookUpEdit");
            this.generateEventLookUpEdit.Name = "generateEventLookUpEdit";
            this.generateEventLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("generateEventLookUpEdit.Properties.Buttons"))))});
            this.generateEventLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("generateEventLookUpEdit.Properties.Columns"), resources.GetString("generateEventLookUpEdit.Properties.Columns1"))});
            // 
            // highLevelSpinEdit
            // 
            resources.ApplyResources(this.highLevelSpinEdit, "highLevelSpinEdit");
            this.highLevelSpinEdit.Name = "highLevelSpinEdit";
            this.highLevelSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.highLevelSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.highLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.highLevelSpinEdit.Properties.MaxValue = new decimal(new int[] {
            214783647,
            0,
            0,
            0});
            this.highLevelSpinEdit.Properties.MinValue = new decimal(new int[] {
            214783647,
            0,
            0,
            -2147483648});
            // 
            // lowLevelSpinEdit
            // 
            resources.ApplyResources(this.lowLevelSpinEdit, "lowLevelSpinEdit");
            this.lowLevelSpinEdit.Name = "lowLevelSpinEdit";
            this.lowLevelSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.lowLevelSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lowLevelSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.lowLevelSpinEdit.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.lowLevelSpinEdit.Properties.MinValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            -2147483648});
            // 
            // averagingConstantSpinEdit
            // 
            resources.ApplyResources(this.averagingConstantSpinEdit, "averagingConstantSpinEdit");
            this.averagingConstantSpinEdit.Name = "averagingConstantSpinEdit";
            this.averagingConstantSpinEdit.Properties.Appearance.Options.UseTextOptions = true;
            this.averagingConstantSpinEdit.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.averagingConstantSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.averagingConstantSpinEdit.Properties.MaxValue = new decimal(new int[] {
            2592000,
            0,
            0,
            0});
            this.averagingConstantSpinEdit.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // propertyInputEnabledLookUpEdit
            // 
            resources.ApplyResources(this.propertyInputEnabledLookUpEdit, "propertyInputEnabledLookUpEdit");
            this.propertyInputEnabledLookUpEdit.Name = "propertyInputEnabledLookUpEdit";
            this.propertyInputEnabledLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("propertyInputEnabledLookUpEdit.Properties.Buttons"))))});
            this.propertyInputEnabledLookUpEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("propertyInputEnabledLookUpEdit.Properties.Columns"), resources.GetString("propertyInputEnabledLookUpEdit.Properties.Columns1"))});
            this.propertyInputEnabledLookUpEdit.Properties.ShowHeader = false;
            this.propertyInputEnabledLookUpEdit.EditValueChanged += new System.EventHandler(this.propertyInputEnabledLookUpEdit_EditValueChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.bytesAvailableTextBox, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.averagingConstantSpinEdit, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.propertyInputEnabledLookUpEdit, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.generateEventLookUpEdit, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lowLevelSpinEdit, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.highLevelSpinEdit, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.priorityLookUpEdit, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.priorityLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.hLevelLabel, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lowLevelLabel, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.operandLabel, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.avgLabel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.labelControlHighLevel, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelControlLowLevel, 2, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labelControlHighLevel
            // 
            resources.ApplyResources(this.labelControlHighLevel, "labelControlHighLevel");
            this.labelControlHighLevel.Name = "labelControlHighLevel";
            // 
            // labelControlLowLevel
            // 
            resources.ApplyResources(this.labelControlLowLevel, "labelControlLowLevel");
            this.labelControlLowLevel.Name = "labelControlLowLevel";
            // 
            // propertyInputListBoxControl
            // 
            resources.ApplyResources(this.propertyInputListBoxControl, "propertyInputListBoxControl");
            this.propertyInputListBoxControl.Name = "propertyInputListBoxControl";
            this.propertyInputListBoxControl.SelectedIndexChanged += new System.EventHandler(this.propertyInputListBoxControl_SelectedIndexChanged);
            this.propertyInputListBoxControl.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.propertyInputListBoxControl_DrawItem);
            // 
            // IoPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "IoPanel";
            this.VisibleChanged += new System.EventHandler(this.IOPanel_VisibleChanged);
            this.ParentChanged += new System.EventHandler(this.IOPanel_ParentChanged);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bytesAvailableTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.generateEventLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.highLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lowLevelSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.averagingConstantSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputEnabledLookUpEdit.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputListBoxControl)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label hLevelLabel;
        private System.Windows.Forms.Label priorityLabel;
        private System.Windows.Forms.Label lowLevelLabel;
        private System.Windows.Forms.Label avgLabel;
        private System.Windows.Forms.Label operandLabel;
        private DevExpress.XtraEditors.TextEdit bytesAvailableTextBox;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.LookUpEdit priorityLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit generateEventLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit lowLevelSpinEdit;
        private DevExpress.XtraEditors.SpinEdit highLevelSpinEdit;
        private DevExpress.XtraEditors.SpinEdit averagingConstantSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit propertyInputEnabledLookUpEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl labelControlLowLevel;
        private DevExpress.XtraEditors.LabelControl labelControlHighLevel;
        private DevExpress.XtraEditors.ListBoxControl propertyInputListBoxControl;
    }
}
