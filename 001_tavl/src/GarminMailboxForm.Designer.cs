using DevExpress.LookAndFeel;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace tavl
{
    partial class GarminMailboxForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GarminMailboxForm));
            this.btClose = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.fromDateDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toDateDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.btnFilter = new DevExpress.XtraEditors.SimpleButton();
            this.btSend = new DevExpress.XtraEditors.SimpleButton();
            this.btReply = new DevExpress.XtraEditors.SimpleButton();
            this.btCheckNew = new DevExpress.XtraEditors.SimpleButton();
            this.ckAttack = new System.Windows.Forms.CheckBox();
            this.timerAttack = new System.Windows.Forms.Timer(this.components);
            this.fromTimeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.toTimeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.allClientsCheckBox = new System.Windows.Forms.CheckBox();
            this.mailboxGridControl = new DevExpress.XtraGrid.GridControl();
            this.mailboxGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.textMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mailboxGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailboxGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMemoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btClose
            // 
            resources.ApplyResources(this.btClose, "btClose");
            this.btClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btClose.Name = "btClose";
            this.btClose.Click += new System.EventHandler(this.btClose_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // fromDateDateTimePicker
            // 
            this.fromDateDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.fromDateDateTimePicker, "fromDateDateTimePicker");
            this.fromDateDateTimePicker.MinDate = new System.DateTime(2005, 2, 1, 0, 0, 0, 0);
            this.fromDateDateTimePicker.Name = "fromDateDateTimePicker";
            // 
            // toDateDateTimePicker
            // 
            this.toDateDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.toDateDateTimePicker, "toDateDateTimePicker");
            this.toDateDateTimePicker.MinDate = new System.DateTime(2005, 2, 1, 0, 0, 0, 0);
            this.toDateDateTimePicker.Name = "toDateDateTimePicker";
            // 
            // btnFilter
            // 
            resources.ApplyResources(this.btnFilter, "btnFilter");
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.Click += new System.EventHandler(this.btnFilter_Click);
            // 
            // btSend
            // 
            resources.ApplyResources(this.btSend, "btSend");
            this.btSend.Name = "btSend";
            this.btSend.Click += new System.EventHandler(this.btSend_Click);
            // 
            // btReply
            // 
            resources.ApplyResources(this.btReply, "btReply");
            this.btReply.Name = "btReply";
            this.btReply.Click += new System.EventHandler(this.btReply_Click);
            // 
            // btCheckNew
            // 
            resources.ApplyResources(this.btCheckNew, "btCheckNew");
            this.btCheckNew.Name = "btCheckNew";
            this.btCheckNew.Click += new System.EventHandler(this.btCheckNew_Click);
            // 
            // ckAttack
            // 
            resources.ApplyResources(this.ckAttack, "ckAttack");
            this.ckAttack.Name = "ckAttack";
            this.ckAttack.CheckedChanged += new System.EventHandler(this.ckAttack_CheckedChanged);
            // 
            // timerAttack
            // 
            this.timerAttack.Interval = 10000;
            this.timerAttack.Tick += new System.EventHandler(this.timerAttack_Tick);
            // 
            // fromTimeDateTimePicker
            // 
            this.fromTimeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.fromTimeDateTimePicker, "fromTimeDateTimePicker");
            this.fromTimeDateTimePicker.Name = "fromTimeDateTimePicker";
            this.fromTimeDateTimePicker.ShowUpDown = true;
            // 
            // toTimeDateTimePicker
            // 
            this.toTimeDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            resources.ApplyResources(this.toTimeDateTimePicker, "toTimeDateTimePicker");
            this.toTimeDateTimePicker.Name = "toTimeDateTimePicker";
            this.toTimeDateTimePicker.ShowUpDown = true;
            // 
            // allClientsCheckBox
            // 
            resources.ApplyResources(this.allClientsCheckBox, "allClientsCheckBox");
            this.allClientsCheckBox.Name = "allClientsCheckBox";
            this.allClientsCheckBox.UseVisualStyleBackColor = true;
            // 
            // mailboxGridControl
            // 
            resources.ApplyResources(this.mailboxGridControl, "mailboxGridControl");
            this.mailboxGridControl.MainView = this.mailboxGridView;
            this.mailboxGridControl.Name = "mailboxGridControl";
            this.mailboxGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mailboxGridView});
            // 
            // mailboxGridView
            // 
            this.mailboxGridView.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.ColumnFilterButton.BackColor")));
            this.mailboxGridView.Appearance.ColumnFilterButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.ColumnFilterButton.BackColor2")));
            this.mailboxGridView.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.ColumnFilterButton.BorderColor")));
            this.mailboxGridView.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.ColumnFilterButton.ForeColor")));
            this.mailboxGridView.Appearance.ColumnFilterButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mailboxGridView.Appearance.ColumnFilterButton.GradientMode")));
            this.mailboxGridView.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.mailboxGridView.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.ColumnFilterButtonActive.BackColor")));
            this.mailboxGridView.Appearance.ColumnFilterButtonActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.ColumnFilterButtonActive.BackColor2")));
            this.mailboxGridView.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.ColumnFilterButtonActive.BorderColor")));
            this.mailboxGridView.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.ColumnFilterButtonActive.ForeColor")));
            this.mailboxGridView.Appearance.ColumnFilterButtonActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mailboxGridView.Appearance.ColumnFilterButtonActive.GradientMode")));
            this.mailboxGridView.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.mailboxGridView.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.Empty.BackColor")));
            this.mailboxGridView.Appearance.Empty.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.EvenRow.BackColor")));
            this.mailboxGridView.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.EvenRow.ForeColor")));
            this.mailboxGridView.Appearance.EvenRow.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.EvenRow.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FilterCloseButton.BackColor")));
            this.mailboxGridView.Appearance.FilterCloseButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FilterCloseButton.BackColor2")));
            this.mailboxGridView.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FilterCloseButton.BorderColor")));
            this.mailboxGridView.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FilterCloseButton.ForeColor")));
            this.mailboxGridView.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mailboxGridView.Appearance.FilterCloseButton.GradientMode")));
            this.mailboxGridView.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.mailboxGridView.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FilterPanel.BackColor")));
            this.mailboxGridView.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FilterPanel.ForeColor")));
            this.mailboxGridView.Appearance.FilterPanel.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.FilterPanel.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FixedLine.BackColor")));
            this.mailboxGridView.Appearance.FixedLine.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FocusedCell.BackColor")));
            this.mailboxGridView.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FocusedCell.ForeColor")));
            this.mailboxGridView.Appearance.FocusedCell.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.FocusedCell.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FocusedRow.BackColor")));
            this.mailboxGridView.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FocusedRow.ForeColor")));
            this.mailboxGridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FooterPanel.BackColor")));
            this.mailboxGridView.Appearance.FooterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FooterPanel.BackColor2")));
            this.mailboxGridView.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FooterPanel.BorderColor")));
            this.mailboxGridView.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.FooterPanel.ForeColor")));
            this.mailboxGridView.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mailboxGridView.Appearance.FooterPanel.GradientMode")));
            this.mailboxGridView.Appearance.FooterPanel.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.mailboxGridView.Appearance.FooterPanel.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.GroupButton.BackColor")));
            this.mailboxGridView.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.GroupButton.BorderColor")));
            this.mailboxGridView.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.GroupButton.ForeColor")));
            this.mailboxGridView.Appearance.GroupButton.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.GroupButton.Options.UseBorderColor = true;
            this.mailboxGridView.Appearance.GroupButton.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.GroupFooter.BackColor")));
            this.mailboxGridView.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.GroupFooter.BorderColor")));
            this.mailboxGridView.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.GroupFooter.ForeColor")));
            this.mailboxGridView.Appearance.GroupFooter.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.mailboxGridView.Appearance.GroupFooter.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.GroupPanel.BackColor")));
            this.mailboxGridView.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.GroupPanel.ForeColor")));
            this.mailboxGridView.Appearance.GroupPanel.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.GroupPanel.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.GroupRow.BackColor")));
            this.mailboxGridView.Appearance.GroupRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.GroupRow.BorderColor")));
            this.mailboxGridView.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("mailboxGridView.Appearance.GroupRow.Font")));
            this.mailboxGridView.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.GroupRow.ForeColor")));
            this.mailboxGridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.GroupRow.Options.UseBorderColor = true;
            this.mailboxGridView.Appearance.GroupRow.Options.UseFont = true;
            this.mailboxGridView.Appearance.GroupRow.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.HeaderPanel.BackColor")));
            this.mailboxGridView.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.HeaderPanel.BackColor2")));
            this.mailboxGridView.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.HeaderPanel.BorderColor")));
            this.mailboxGridView.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.HeaderPanel.ForeColor")));
            this.mailboxGridView.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("mailboxGridView.Appearance.HeaderPanel.GradientMode")));
            this.mailboxGridView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.mailboxGridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.HideSelectionRow.BackColor")));
            this.mailboxGridView.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.HideSelectionRow.ForeColor")));
            this.mailboxGridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.HorzLine.BackColor")));
            this.mailboxGridView.Appearance.HorzLine.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.OddRow.BackColor")));
            this.mailboxGridView.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.OddRow.ForeColor")));
            this.mailboxGridView.Appearance.OddRow.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.OddRow.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.Preview.BackColor")));
            this.mailboxGridView.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.Preview.ForeColor")));
            this.mailboxGridView.Appearance.Preview.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.Preview.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.Row.BackColor")));
            this.mailboxGridView.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.Row.ForeColor")));
            this.mailboxGridView.Appearance.Row.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.Row.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.RowSeparator.BackColor")));
            this.mailboxGridView.Appearance.RowSeparator.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.SelectedRow.BackColor")));
            this.mailboxGridView.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.SelectedRow.ForeColor")));
            this.mailboxGridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this.mailboxGridView.Appearance.SelectedRow.Options.UseForeColor = true;
            this.mailboxGridView.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("mailboxGridView.Appearance.VertLine.BackColor")));
            this.mailboxGridView.Appearance.VertLine.Options.UseBackColor = true;
            this.mailboxGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.mailboxGridView.GridControl = this.mailboxGridControl;
            this.mailboxGridView.Name = "mailboxGridView";
            this.mailboxGridView.OptionsBehavior.Editable = false;
            this.mailboxGridView.OptionsCustomization.AllowFilter = false;
            this.mailboxGridView.OptionsCustomization.AllowGroup = false;
            this.mailboxGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.mailboxGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.mailboxGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.mailboxGridView.OptionsView.EnableAppearanceEvenRow = true;
            this.mailboxGridView.OptionsView.EnableAppearanceOddRow = true;
            this.mailboxGridView.OptionsView.ShowGroupPanel = false;
            this.mailboxGridView.OptionsView.ShowIndicator = false;
            this.mailboxGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mailboxGridView_SortAndFit_PopupMenuShowing);
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Blue";
            // 
            // textMemoEdit
            // 
            resources.ApplyResources(this.textMemoEdit, "textMemoEdit");
            this.textMemoEdit.Name = "textMemoEdit";
            this.textMemoEdit.Properties.ReadOnly = true;
            this.textMemoEdit.UseOptimizedRendering = true;
            // 
            // GarminMailboxForm
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.textMemoEdit);
            this.Controls.Add(this.mailboxGridControl);
            this.Controls.Add(this.allClientsCheckBox);
            this.Controls.Add(this.toTimeDateTimePicker);
            this.Controls.Add(this.fromTimeDateTimePicker);
            this.Controls.Add(this.ckAttack);
            this.Controls.Add(this.btCheckNew);
            this.Controls.Add(this.btReply);
            this.Controls.Add(this.btSend);
            this.Controls.Add(this.btnFilter);
            this.Controls.Add(this.toDateDateTimePicker);
            this.Controls.Add(this.fromDateDateTimePicker);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = false;
            this.Name = "GarminMailboxForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GarminMailbox_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GarminMailboxForm_FormClosed);
            this.Load += new System.EventHandler(this.GarminMailbox_Load);
            this.VisibleChanged += new System.EventHandler(this.GarminMailbox_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.mailboxGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailboxGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMemoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker fromDateDateTimePicker;
        private System.Windows.Forms.DateTimePicker toDateDateTimePicker;
        private DevExpress.XtraEditors.SimpleButton btnFilter;
        private DevExpress.XtraEditors.SimpleButton btSend;
        private DevExpress.XtraEditors.SimpleButton btReply;
        private DevExpress.XtraEditors.SimpleButton btCheckNew;
        private System.Windows.Forms.CheckBox ckAttack;
        private System.Windows.Forms.Timer timerAttack;
        private System.Windows.Forms.DateTimePicker fromTimeDateTimePicker;
        private System.Windows.Forms.DateTimePicker toTimeDateTimePicker;
        private System.Windows.Forms.CheckBox allClientsCheckBox;
        private DevExpress.XtraGrid.GridControl mailboxGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView mailboxGridView;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.MemoEdit textMemoEdit;
    }
}
