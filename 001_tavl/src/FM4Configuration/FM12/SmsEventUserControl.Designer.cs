namespace tavl.FM4Configuration.FM12
{
    partial class SmsEventUserControl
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

        private void InitializeComponent()
        {
            this.enableCheckBox = new System.Windows.Forms.CheckBox();
            this.smsNumberComboBox = new System.Windows.Forms.ComboBox();
            this.smsTextTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.enabledCheckBox = new DevExpress.XtraEditors.CheckEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.numberComboBox = new DevExpress.XtraEditors.LookUpEdit();
            this.smsEventGridControl = new DevExpress.XtraGrid.GridControl();
            this.smsEventGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.NameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMemoEdit.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.smsEventGridControl);
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Size = new System.Drawing.Size(424, 263);
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.topLabel.Size = new System.Drawing.Size(65, 13);
            this.topLabel.Text = "SMS Events";
            // 
            // enableCheckBox
            // 
            this.enableCheckBox.AutoSize = true;
            this.enableCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.enableCheckBox.Checked = true;
            this.enableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableCheckBox.Location = new System.Drawing.Point(6, 24);
            this.enableCheckBox.Name = "enableCheckBox";
            this.enableCheckBox.Size = new System.Drawing.Size(59, 17);
            this.enableCheckBox.TabIndex = 1;
            this.enableCheckBox.Text = "Enable";
            this.enableCheckBox.UseVisualStyleBackColor = true;
            // 
            // smsNumberComboBox
            // 
            this.smsNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.smsNumberComboBox.FormattingEnabled = true;
            this.smsNumberComboBox.Location = new System.Drawing.Point(162, 20);
            this.smsNumberComboBox.Name = "smsNumberComboBox";
            this.smsNumberComboBox.Size = new System.Drawing.Size(127, 21);
            this.smsNumberComboBox.TabIndex = 2;
            // 
            // smsTextTextBox
            // 
            this.smsTextTextBox.Location = new System.Drawing.Point(6, 69);
            this.smsTextTextBox.MaxLength = 90;
            this.smsTextTextBox.Multiline = true;
            this.smsTextTextBox.Name = "smsTextTextBox";
            this.smsTextTextBox.Size = new System.Drawing.Size(425, 46);
            this.smsTextTextBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 53);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "SMS Text";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(86, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "SMS Number";
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(67, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "SMS Number";
            // 
            // enabledCheckBox
            // 
            this.enabledCheckBox.EditValue = true;
            this.enabledCheckBox.Location = new System.Drawing.Point(3, 3);
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Properties.Caption = "Enable";
            this.enabledCheckBox.Size = new System.Drawing.Size(59, 19);
            this.enabledCheckBox.TabIndex = 6;
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.enabledCheckBox_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(52, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "SMS Text";
            // 
            // numberComboBox
            // 
            this.numberComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numberComboBox.Location = new System.Drawing.Point(3, 41);
            this.numberComboBox.Name = "numberComboBox";
            this.numberComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.numberComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(127, 0);
            this.numberComboBox.Size = new System.Drawing.Size(127, 20);
            this.numberComboBox.TabIndex = 3;
            // 
            // smsEventGridControl
            // 
            this.smsEventGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smsEventGridControl.Location = new System.Drawing.Point(0, 0);
            this.smsEventGridControl.MainView = this.smsEventGridView;
            this.smsEventGridControl.Name = "smsEventGridControl";
            this.smsEventGridControl.Size = new System.Drawing.Size(215, 263);
            this.smsEventGridControl.TabIndex = 11;
            this.smsEventGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.smsEventGridView});
            // 
            // smsEventGridView
            // 
            this.smsEventGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NameColumn});
            this.smsEventGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.smsEventGridView.GridControl = this.smsEventGridControl;
            this.smsEventGridView.Name = "smsEventGridView";
            this.smsEventGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.smsEventGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.smsEventGridView.OptionsCustomization.AllowColumnMoving = false;
            this.smsEventGridView.OptionsCustomization.AllowFilter = false;
            this.smsEventGridView.OptionsCustomization.AllowGroup = false;
            this.smsEventGridView.OptionsMenu.EnableColumnMenu = false;
            this.smsEventGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.smsEventGridView.OptionsView.ShowGroupPanel = false;
            this.smsEventGridView.OptionsView.ShowIndicator = false;
            this.smsEventGridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.smsEventGridView_FocusedRowChanged);
            // 
            // NameColumn
            // 
            this.NameColumn.Caption = "Name";
            this.NameColumn.FieldName = "Name";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.OptionsColumn.AllowEdit = false;
            this.NameColumn.OptionsColumn.ReadOnly = true;
            this.NameColumn.Visible = true;
            this.NameColumn.VisibleIndex = 0;
            // 
            // textMemoEdit
            // 
            this.textMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textMemoEdit.Location = new System.Drawing.Point(3, 80);
            this.textMemoEdit.Name = "textMemoEdit";
            this.textMemoEdit.Size = new System.Drawing.Size(202, 163);
            this.textMemoEdit.TabIndex = 12;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.enabledCheckBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textMemoEdit, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numberComboBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(215, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(209, 263);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // SmsEventUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SmsEventUserControl";
            this.Size = new System.Drawing.Size(428, 286);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.enabledCheckBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numberComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsEventGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMemoEdit.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.CheckBox enableCheckBox;
        private System.Windows.Forms.ComboBox smsNumberComboBox;
        private System.Windows.Forms.TextBox smsTextTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.CheckEdit enabledCheckBox;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.LookUpEdit numberComboBox;
        private DevExpress.XtraGrid.GridControl smsEventGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView smsEventGridView;
        private DevExpress.XtraGrid.Columns.GridColumn NameColumn;
        private DevExpress.XtraEditors.MemoEdit textMemoEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
