namespace Telleza.Reporting.Reports
{
    partial class QueryPanelWithTime
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.DateTimePicker dateFrom;
        protected System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox timeFromComboBox;
        private System.Windows.Forms.ComboBox timeToComboBox;
        protected System.Windows.Forms.DateTimePicker dateTo;
        private System.Windows.Forms.ComboBox dateTimeTemplateComboBox;
        private System.Windows.Forms.CheckBox includeDailyCheckBox;
        protected DevExpress.XtraEditors.CheckedComboBoxEdit driversComboBoxEdit;
        private DevExpress.XtraEditors.CheckEdit driversCheckEdit;
        private DevExpress.XtraEditors.CheckEdit objectsCheckEdit;
        private Jalterex.DevExpressExtensions.Controls.GroupedUnitTree groupedUnitTree;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelWithTime));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.driversComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.driversCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.includeDailyCheckBox = new System.Windows.Forms.CheckBox();
            this.timeToComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.timeFromComboBox = new System.Windows.Forms.ComboBox();
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.dateTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimeTemplateComboBox = new System.Windows.Forms.ComboBox();
            this.objectsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.groupedUnitTree = new Jalterex.DevExpressExtensions.Controls.GroupedUnitTree();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.driversComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.driversComboBoxEdit, 10, 0);
            this.tableLayoutPanel1.Controls.Add(this.driversCheckEdit, 9, 0);
            this.tableLayoutPanel1.Controls.Add(this.includeDailyCheckBox, 11, 0);
            this.tableLayoutPanel1.Controls.Add(this.timeToComboBox, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.timeFromComboBox, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateFrom, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTo, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.dateTimeTemplateComboBox, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.objectsCheckEdit, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupedUnitTree, 8, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // driversComboBoxEdit
            // 
            resources.ApplyResources(this.driversComboBoxEdit, "driversComboBoxEdit");
            this.driversComboBoxEdit.Name = "driversComboBoxEdit";
            this.driversComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("driversComboBoxEdit.Properties.Buttons"))))});
            // 
            // driversCheckEdit
            // 
            resources.ApplyResources(this.driversCheckEdit, "driversCheckEdit");
            this.driversCheckEdit.Name = "driversCheckEdit";
            this.driversCheckEdit.Properties.AutoWidth = true;
            this.driversCheckEdit.Properties.Caption = resources.GetString("driversCheckEdit.Properties.Caption");
            this.driversCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.driversCheckEdit.Properties.RadioGroupIndex = 0;
            this.driversCheckEdit.TabStop = false;
            // 
            // includeDailyCheckBox
            // 
            resources.ApplyResources(this.includeDailyCheckBox, "includeDailyCheckBox");
            this.includeDailyCheckBox.Name = "includeDailyCheckBox";
            this.includeDailyCheckBox.UseVisualStyleBackColor = true;
            // 
            // timeToComboBox
            // 
            resources.ApplyResources(this.timeToComboBox, "timeToComboBox");
            this.timeToComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeToComboBox.FormattingEnabled = true;
            this.timeToComboBox.Name = "timeToComboBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // timeFromComboBox
            // 
            resources.ApplyResources(this.timeFromComboBox, "timeFromComboBox");
            this.timeFromComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.timeFromComboBox.FormattingEnabled = true;
            this.timeFromComboBox.Name = "timeFromComboBox";
            // 
            // dateFrom
            // 
            resources.ApplyResources(this.dateFrom, "dateFrom");
            this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.ValueChanged += new System.EventHandler(this.date_ValueChanged);
            // 
            // dateTo
            // 
            resources.ApplyResources(this.dateTo, "dateTo");
            this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTo.Name = "dateTo";
            this.dateTo.ValueChanged += new System.EventHandler(this.date_ValueChanged);
            // 
            // dateTimeTemplateComboBox
            // 
            resources.ApplyResources(this.dateTimeTemplateComboBox, "dateTimeTemplateComboBox");
            this.dateTimeTemplateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dateTimeTemplateComboBox.FormattingEnabled = true;
            this.dateTimeTemplateComboBox.Name = "dateTimeTemplateComboBox";
            this.dateTimeTemplateComboBox.SelectedIndexChanged += new System.EventHandler(this.dateTimeTemplateComboBox_SelectedIndexChanged);
            // 
            // objectsCheckEdit
            // 
            this.objectsCheckEdit.AutoSizeInLayoutControl = true;
            resources.ApplyResources(this.objectsCheckEdit, "objectsCheckEdit");
            this.objectsCheckEdit.Name = "objectsCheckEdit";
            this.objectsCheckEdit.Properties.AutoWidth = true;
            this.objectsCheckEdit.Properties.Caption = resources.GetString("objectsCheckEdit.Properties.Caption");
            this.objectsCheckEdit.Properties.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-1));
            this.objectsCheckEdit.Properties.RadioGroupIndex = 0;
            // 
            // groupedUnitTree
            // 
            resources.ApplyResources(this.groupedUnitTree, "groupedUnitTree");
            this.groupedUnitTree.Name = "groupedUnitTree";
            // 
            // QueryPanelWithTime
            // 
            resources.ApplyResources(this, "$this");
            this.MinimumSize = new System.Drawing.Size(660, 50);
            this.Name = "QueryPanelWithTime";
            this.Load += new System.EventHandler(this.QueryPanelWithTime_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.driversComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
