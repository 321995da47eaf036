namespace tavl.FM4Configuration.FM34
{
    partial class SmsEventUserControl 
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmsEventUserControl));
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
            resources.ApplyResources(this.panel, "panel");
            this.panel.Controls.Add(this.smsEventGridControl);
            this.panel.Controls.Add(this.tableLayoutPanel1);
            // 
            // topLabel
            // 
            resources.ApplyResources(this.topLabel, "topLabel");
            this.topLabel.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("topLabel.Appearance.DisabledImage")));
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            this.topLabel.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("topLabel.Appearance.GradientMode")));
            this.topLabel.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("topLabel.Appearance.HoverImage")));
            this.topLabel.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("topLabel.Appearance.Image")));
            this.topLabel.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("topLabel.Appearance.PressedImage")));
            // 
            // enableCheckBox
            // 
            resources.ApplyResources(this.enableCheckBox, "enableCheckBox");
            this.enableCheckBox.Checked = true;
            this.enableCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableCheckBox.Name = "enableCheckBox";
            this.enableCheckBox.UseVisualStyleBackColor = true;
            // 
            // smsNumberComboBox
            // 
            resources.ApplyResources(this.smsNumberComboBox, "smsNumberComboBox");
            this.smsNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.smsNumberComboBox.FormattingEnabled = true;
            this.smsNumberComboBox.Name = "smsNumberComboBox";
            // 
            // smsTextTextBox
            // 
            resources.ApplyResources(this.smsTextTextBox, "smsTextTextBox");
            this.smsTextTextBox.Name = "smsTextTextBox";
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
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // enabledCheckBox
            // 
            resources.ApplyResources(this.enabledCheckBox, "enabledCheckBox");
            this.enabledCheckBox.Name = "enabledCheckBox";
            this.enabledCheckBox.Properties.AccessibleDescription = resources.GetString("enabledCheckBox.Properties.AccessibleDescription");
            this.enabledCheckBox.Properties.AccessibleName = resources.GetString("enabledCheckBox.Properties.AccessibleName");
            this.enabledCheckBox.Properties.AutoHeight = ((bool)(resources.GetObject("enabledCheckBox.Properties.AutoHeight")));
            this.enabledCheckBox.Properties.Caption = resources.GetString("enabledCheckBox.Properties.Caption");
            this.enabledCheckBox.Properties.DisplayValueChecked = resources.GetString("enabledCheckBox.Properties.DisplayValueChecked");
            this.enabledCheckBox.Properties.DisplayValueGrayed = resources.GetString("enabledCheckBox.Properties.DisplayValueGrayed");
            this.enabledCheckBox.Properties.DisplayValueUnchecked = resources.GetString("enabledCheckBox.Properties.DisplayValueUnchecked");
            this.enabledCheckBox.CheckedChanged += new System.EventHandler(this.enabledCheckBox_CheckedChanged);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // numberComboBox
            // 
            resources.ApplyResources(this.numberComboBox, "numberComboBox");
            this.numberComboBox.Name = "numberComboBox";
            this.numberComboBox.Properties.AccessibleDescription = resources.GetString("numberComboBox.Properties.AccessibleDescription");
            this.numberComboBox.Properties.AccessibleName = resources.GetString("numberComboBox.Properties.AccessibleName");
            this.numberComboBox.Properties.AutoHeight = ((bool)(resources.GetObject("numberComboBox.Properties.AutoHeight")));
            this.numberComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("numberComboBox.Properties.Buttons"))))});
            this.numberComboBox.Properties.NullValuePrompt = resources.GetString("numberComboBox.Properties.NullValuePrompt");
            this.numberComboBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("numberComboBox.Properties.NullValuePromptShowForEmptyValue")));
            this.numberComboBox.Properties.PopupFormMinSize = new System.Drawing.Size(127, 0);
            // 
            // smsEventGridControl
            // 
            resources.ApplyResources(this.smsEventGridControl, "smsEventGridControl");
            // 
            // 
            // 
            this.smsEventGridControl.EmbeddedNavigator.AccessibleDescription = resources.GetString("smsEventGridControl.EmbeddedNavigator.AccessibleDescription");
            this.smsEventGridControl.EmbeddedNavigator.AccessibleName = resources.GetString("smsEventGridControl.EmbeddedNavigator.AccessibleName");
            this.smsEventGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("smsEventGridControl.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.smsEventGridControl.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("smsEventGridControl.EmbeddedNavigator.Anchor")));
            this.smsEventGridControl.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("smsEventGridControl.EmbeddedNavigator.BackgroundImage")));
            this.smsEventGridControl.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("smsEventGridControl.EmbeddedNavigator.BackgroundImageLayout")));
            this.smsEventGridControl.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("smsEventGridControl.EmbeddedNavigator.ImeMode")));
            this.smsEventGridControl.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("smsEventGridControl.EmbeddedNavigator.TextLocation")));
            this.smsEventGridControl.EmbeddedNavigator.ToolTip = resources.GetString("smsEventGridControl.EmbeddedNavigator.ToolTip");
            this.smsEventGridControl.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("smsEventGridControl.EmbeddedNavigator.ToolTipIconType")));
            this.smsEventGridControl.EmbeddedNavigator.ToolTipTitle = resources.GetString("smsEventGridControl.EmbeddedNavigator.ToolTipTitle");
            this.smsEventGridControl.MainView = this.smsEventGridView;
            this.smsEventGridControl.Name = "smsEventGridControl";
            this.smsEventGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.smsEventGridView});
            // 
            // smsEventGridView
            // 
            this.smsEventGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.NameColumn});
            this.smsEventGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.smsEventGridView.GridControl = this.smsEventGridControl;
            resources.ApplyResources(this.smsEventGridView, "smsEventGridView");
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
            resources.ApplyResources(this.NameColumn, "NameColumn");
            this.NameColumn.FieldName = "Name";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.OptionsColumn.AllowEdit = false;
            this.NameColumn.OptionsColumn.ReadOnly = true;
            // 
            // textMemoEdit
            // 
            resources.ApplyResources(this.textMemoEdit, "textMemoEdit");
            this.textMemoEdit.Name = "textMemoEdit";
            this.textMemoEdit.Properties.AccessibleDescription = resources.GetString("textMemoEdit.Properties.AccessibleDescription");
            this.textMemoEdit.Properties.AccessibleName = resources.GetString("textMemoEdit.Properties.AccessibleName");
            this.textMemoEdit.Properties.NullValuePrompt = resources.GetString("textMemoEdit.Properties.NullValuePrompt");
            this.textMemoEdit.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textMemoEdit.Properties.NullValuePromptShowForEmptyValue")));
            this.textMemoEdit.UseOptimizedRendering = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.enabledCheckBox, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textMemoEdit, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.numberComboBox, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // SmsEventUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SmsEventUserControl";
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

        #endregion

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
