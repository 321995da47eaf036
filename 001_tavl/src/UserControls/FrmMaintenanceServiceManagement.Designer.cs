namespace tavl.UserControls
{
    partial class FrmMaintenanceServiceManagement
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMaintenanceServiceManagement));
            this.gridControlMaintenanceService = new DevExpress.XtraGrid.GridControl();
            this.gridViewMaintenanceService = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.legendConfirmedLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.legendExpiredLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.legendAlarmLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.legendPendingLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.legendNoneLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMaintenanceService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMaintenanceService)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControlMaintenanceService
            // 
            resources.ApplyResources(this.gridControlMaintenanceService, "gridControlMaintenanceService");
            this.gridControlMaintenanceService.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControlMaintenanceService.EmbeddedNavigator.AccessibleDescription");
            this.gridControlMaintenanceService.EmbeddedNavigator.AccessibleName = resources.GetString("gridControlMaintenanceService.EmbeddedNavigator.AccessibleName");
            this.gridControlMaintenanceService.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControlMaintenanceService.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControlMaintenanceService.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControlMaintenanceService.EmbeddedNavigator.Anchor")));
            this.gridControlMaintenanceService.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControlMaintenanceService.EmbeddedNavigator.BackgroundImage")));
            this.gridControlMaintenanceService.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControlMaintenanceService.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControlMaintenanceService.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControlMaintenanceService.EmbeddedNavigator.ImeMode")));
            this.gridControlMaintenanceService.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControlMaintenanceService.EmbeddedNavigator.MaximumSize")));
            this.gridControlMaintenanceService.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControlMaintenanceService.EmbeddedNavigator.TextLocation")));
            this.gridControlMaintenanceService.EmbeddedNavigator.ToolTip = resources.GetString("gridControlMaintenanceService.EmbeddedNavigator.ToolTip");
            this.gridControlMaintenanceService.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControlMaintenanceService.EmbeddedNavigator.ToolTipIconType")));
            this.gridControlMaintenanceService.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControlMaintenanceService.EmbeddedNavigator.ToolTipTitle");
            this.gridControlMaintenanceService.MainView = this.gridViewMaintenanceService;
            this.gridControlMaintenanceService.Name = "gridControlMaintenanceService";
            this.gridControlMaintenanceService.ToolTipController = this.gridToolTipController;
            this.gridControlMaintenanceService.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewMaintenanceService});
            // 
            // gridViewMaintenanceService
            // 
            this.gridViewMaintenanceService.Appearance.ColumnFilterButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.ColumnFilterButton.BackColor")));
            this.gridViewMaintenanceService.Appearance.ColumnFilterButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.ColumnFilterButton.BackColor2")));
            this.gridViewMaintenanceService.Appearance.ColumnFilterButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.ColumnFilterButton.BorderColor")));
            this.gridViewMaintenanceService.Appearance.ColumnFilterButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.ColumnFilterButton.ForeColor")));
            this.gridViewMaintenanceService.Appearance.ColumnFilterButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.ColumnFilterButton.GradientMode")));
            this.gridViewMaintenanceService.Appearance.ColumnFilterButton.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.ColumnFilterButton.Image")));
            this.gridViewMaintenanceService.Appearance.ColumnFilterButton.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.ColumnFilterButton.Options.UseBorderColor = true;
            this.gridViewMaintenanceService.Appearance.ColumnFilterButton.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.BackColor")));
            this.gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.BackColor2")));
            this.gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.BorderColor")));
            this.gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.ForeColor")));
            this.gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.GradientMode")));
            this.gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.Image")));
            this.gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.Options.UseBorderColor = true;
            this.gridViewMaintenanceService.Appearance.ColumnFilterButtonActive.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.Empty.BackColor")));
            this.gridViewMaintenanceService.Appearance.Empty.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.Empty.GradientMode")));
            this.gridViewMaintenanceService.Appearance.Empty.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.Empty.Image")));
            this.gridViewMaintenanceService.Appearance.Empty.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.EvenRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.EvenRow.BackColor")));
            this.gridViewMaintenanceService.Appearance.EvenRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.EvenRow.ForeColor")));
            this.gridViewMaintenanceService.Appearance.EvenRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.EvenRow.GradientMode")));
            this.gridViewMaintenanceService.Appearance.EvenRow.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.EvenRow.Image")));
            this.gridViewMaintenanceService.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.EvenRow.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.FilterCloseButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FilterCloseButton.BackColor")));
            this.gridViewMaintenanceService.Appearance.FilterCloseButton.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FilterCloseButton.BackColor2")));
            this.gridViewMaintenanceService.Appearance.FilterCloseButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FilterCloseButton.BorderColor")));
            this.gridViewMaintenanceService.Appearance.FilterCloseButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FilterCloseButton.ForeColor")));
            this.gridViewMaintenanceService.Appearance.FilterCloseButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.FilterCloseButton.GradientMode")));
            this.gridViewMaintenanceService.Appearance.FilterCloseButton.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.FilterCloseButton.Image")));
            this.gridViewMaintenanceService.Appearance.FilterCloseButton.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.FilterCloseButton.Options.UseBorderColor = true;
            this.gridViewMaintenanceService.Appearance.FilterCloseButton.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.FilterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FilterPanel.BackColor")));
            this.gridViewMaintenanceService.Appearance.FilterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FilterPanel.ForeColor")));
            this.gridViewMaintenanceService.Appearance.FilterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.FilterPanel.GradientMode")));
            this.gridViewMaintenanceService.Appearance.FilterPanel.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.FilterPanel.Image")));
            this.gridViewMaintenanceService.Appearance.FilterPanel.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.FilterPanel.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.FixedLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FixedLine.BackColor")));
            this.gridViewMaintenanceService.Appearance.FixedLine.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.FixedLine.GradientMode")));
            this.gridViewMaintenanceService.Appearance.FixedLine.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.FixedLine.Image")));
            this.gridViewMaintenanceService.Appearance.FixedLine.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.FocusedCell.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FocusedCell.BackColor")));
            this.gridViewMaintenanceService.Appearance.FocusedCell.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FocusedCell.ForeColor")));
            this.gridViewMaintenanceService.Appearance.FocusedCell.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.FocusedCell.GradientMode")));
            this.gridViewMaintenanceService.Appearance.FocusedCell.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.FocusedCell.Image")));
            this.gridViewMaintenanceService.Appearance.FocusedCell.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FocusedRow.BackColor")));
            this.gridViewMaintenanceService.Appearance.FocusedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FocusedRow.ForeColor")));
            this.gridViewMaintenanceService.Appearance.FocusedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.FocusedRow.GradientMode")));
            this.gridViewMaintenanceService.Appearance.FocusedRow.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.FocusedRow.Image")));
            this.gridViewMaintenanceService.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.FooterPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FooterPanel.BackColor")));
            this.gridViewMaintenanceService.Appearance.FooterPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FooterPanel.BackColor2")));
            this.gridViewMaintenanceService.Appearance.FooterPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FooterPanel.BorderColor")));
            this.gridViewMaintenanceService.Appearance.FooterPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.FooterPanel.ForeColor")));
            this.gridViewMaintenanceService.Appearance.FooterPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.FooterPanel.GradientMode")));
            this.gridViewMaintenanceService.Appearance.FooterPanel.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.FooterPanel.Image")));
            this.gridViewMaintenanceService.Appearance.FooterPanel.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.FooterPanel.Options.UseBorderColor = true;
            this.gridViewMaintenanceService.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.GroupButton.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupButton.BackColor")));
            this.gridViewMaintenanceService.Appearance.GroupButton.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupButton.BorderColor")));
            this.gridViewMaintenanceService.Appearance.GroupButton.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupButton.ForeColor")));
            this.gridViewMaintenanceService.Appearance.GroupButton.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupButton.GradientMode")));
            this.gridViewMaintenanceService.Appearance.GroupButton.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupButton.Image")));
            this.gridViewMaintenanceService.Appearance.GroupButton.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.GroupButton.Options.UseBorderColor = true;
            this.gridViewMaintenanceService.Appearance.GroupButton.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.GroupFooter.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupFooter.BackColor")));
            this.gridViewMaintenanceService.Appearance.GroupFooter.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupFooter.BorderColor")));
            this.gridViewMaintenanceService.Appearance.GroupFooter.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupFooter.ForeColor")));
            this.gridViewMaintenanceService.Appearance.GroupFooter.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupFooter.GradientMode")));
            this.gridViewMaintenanceService.Appearance.GroupFooter.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupFooter.Image")));
            this.gridViewMaintenanceService.Appearance.GroupFooter.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.GroupFooter.Options.UseBorderColor = true;
            this.gridViewMaintenanceService.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.GroupPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupPanel.BackColor")));
            this.gridViewMaintenanceService.Appearance.GroupPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupPanel.ForeColor")));
            this.gridViewMaintenanceService.Appearance.GroupPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupPanel.GradientMode")));
            this.gridViewMaintenanceService.Appearance.GroupPanel.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupPanel.Image")));
            this.gridViewMaintenanceService.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.GroupRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupRow.BackColor")));
            this.gridViewMaintenanceService.Appearance.GroupRow.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupRow.BorderColor")));
            this.gridViewMaintenanceService.Appearance.GroupRow.Font = ((System.Drawing.Font)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupRow.Font")));
            this.gridViewMaintenanceService.Appearance.GroupRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupRow.ForeColor")));
            this.gridViewMaintenanceService.Appearance.GroupRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupRow.GradientMode")));
            this.gridViewMaintenanceService.Appearance.GroupRow.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.GroupRow.Image")));
            this.gridViewMaintenanceService.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.GroupRow.Options.UseBorderColor = true;
            this.gridViewMaintenanceService.Appearance.GroupRow.Options.UseFont = true;
            this.gridViewMaintenanceService.Appearance.GroupRow.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.HeaderPanel.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.HeaderPanel.BackColor")));
            this.gridViewMaintenanceService.Appearance.HeaderPanel.BackColor2 = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.HeaderPanel.BackColor2")));
            this.gridViewMaintenanceService.Appearance.HeaderPanel.BorderColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.HeaderPanel.BorderColor")));
            this.gridViewMaintenanceService.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.HeaderPanel.ForeColor")));
            this.gridViewMaintenanceService.Appearance.HeaderPanel.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.HeaderPanel.GradientMode")));
            this.gridViewMaintenanceService.Appearance.HeaderPanel.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.HeaderPanel.Image")));
            this.gridViewMaintenanceService.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gridViewMaintenanceService.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.HideSelectionRow.BackColor")));
            this.gridViewMaintenanceService.Appearance.HideSelectionRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.HideSelectionRow.ForeColor")));
            this.gridViewMaintenanceService.Appearance.HideSelectionRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.HideSelectionRow.GradientMode")));
            this.gridViewMaintenanceService.Appearance.HideSelectionRow.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.HideSelectionRow.Image")));
            this.gridViewMaintenanceService.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.HorzLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.HorzLine.BackColor")));
            this.gridViewMaintenanceService.Appearance.HorzLine.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.HorzLine.GradientMode")));
            this.gridViewMaintenanceService.Appearance.HorzLine.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.HorzLine.Image")));
            this.gridViewMaintenanceService.Appearance.HorzLine.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.OddRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.OddRow.BackColor")));
            this.gridViewMaintenanceService.Appearance.OddRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.OddRow.ForeColor")));
            this.gridViewMaintenanceService.Appearance.OddRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.OddRow.GradientMode")));
            this.gridViewMaintenanceService.Appearance.OddRow.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.OddRow.Image")));
            this.gridViewMaintenanceService.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.OddRow.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.Preview.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.Preview.BackColor")));
            this.gridViewMaintenanceService.Appearance.Preview.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.Preview.ForeColor")));
            this.gridViewMaintenanceService.Appearance.Preview.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.Preview.GradientMode")));
            this.gridViewMaintenanceService.Appearance.Preview.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.Preview.Image")));
            this.gridViewMaintenanceService.Appearance.Preview.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.Preview.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.Row.BackColor")));
            this.gridViewMaintenanceService.Appearance.Row.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.Row.ForeColor")));
            this.gridViewMaintenanceService.Appearance.Row.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.Row.GradientMode")));
            this.gridViewMaintenanceService.Appearance.Row.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.Row.Image")));
            this.gridViewMaintenanceService.Appearance.Row.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.Row.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.RowSeparator.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.RowSeparator.BackColor")));
            this.gridViewMaintenanceService.Appearance.RowSeparator.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.RowSeparator.GradientMode")));
            this.gridViewMaintenanceService.Appearance.RowSeparator.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.RowSeparator.Image")));
            this.gridViewMaintenanceService.Appearance.RowSeparator.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.SelectedRow.BackColor")));
            this.gridViewMaintenanceService.Appearance.SelectedRow.ForeColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.SelectedRow.ForeColor")));
            this.gridViewMaintenanceService.Appearance.SelectedRow.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.SelectedRow.GradientMode")));
            this.gridViewMaintenanceService.Appearance.SelectedRow.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.SelectedRow.Image")));
            this.gridViewMaintenanceService.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewMaintenanceService.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gridViewMaintenanceService.Appearance.VertLine.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewMaintenanceService.Appearance.VertLine.BackColor")));
            this.gridViewMaintenanceService.Appearance.VertLine.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("gridViewMaintenanceService.Appearance.VertLine.GradientMode")));
            this.gridViewMaintenanceService.Appearance.VertLine.Image = ((System.Drawing.Image)(resources.GetObject("gridViewMaintenanceService.Appearance.VertLine.Image")));
            this.gridViewMaintenanceService.Appearance.VertLine.Options.UseBackColor = true;
            resources.ApplyResources(this.gridViewMaintenanceService, "gridViewMaintenanceService");
            this.gridViewMaintenanceService.GridControl = this.gridControlMaintenanceService;
            this.gridViewMaintenanceService.Name = "gridViewMaintenanceService";
            this.gridViewMaintenanceService.OptionsBehavior.Editable = false;
            this.gridViewMaintenanceService.OptionsBehavior.ReadOnly = true;
            this.gridViewMaintenanceService.OptionsCustomization.AllowColumnMoving = false;
            this.gridViewMaintenanceService.OptionsCustomization.AllowColumnResizing = false;
            this.gridViewMaintenanceService.OptionsCustomization.AllowFilter = false;
            this.gridViewMaintenanceService.OptionsCustomization.AllowGroup = false;
            this.gridViewMaintenanceService.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridViewMaintenanceService.OptionsCustomization.AllowSort = false;
            this.gridViewMaintenanceService.OptionsView.ColumnAutoWidth = false;
            this.gridViewMaintenanceService.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewMaintenanceService.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewMaintenanceService.OptionsView.ShowGroupPanel = false;
            this.gridViewMaintenanceService.OptionsView.ShowIndicator = false;
            this.gridViewMaintenanceService.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gridViewMaintenanceService_RowCellStyle);
            this.gridViewMaintenanceService.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.gridViewMaintenanceService_PopupMenuShowing);
            this.gridViewMaintenanceService.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewMaintenanceService_CustomColumnDisplayText);
            // 
            // gridToolTipController
            // 
            this.gridToolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.gridToolTipController_GetActiveObjectInfo);
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.gridToolTipController.SetAllowHtmlText(this.flowLayoutPanel1, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("flowLayoutPanel1.AllowHtmlText"))));
            this.flowLayoutPanel1.Controls.Add(this.legendConfirmedLabelControl);
            this.flowLayoutPanel1.Controls.Add(this.legendExpiredLabelControl);
            this.flowLayoutPanel1.Controls.Add(this.legendAlarmLabelControl);
            this.flowLayoutPanel1.Controls.Add(this.legendPendingLabelControl);
            this.flowLayoutPanel1.Controls.Add(this.legendNoneLabelControl);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.gridToolTipController.SetTitle(this.flowLayoutPanel1, resources.GetString("flowLayoutPanel1.Title"));
            this.gridToolTipController.SetToolTip(this.flowLayoutPanel1, resources.GetString("flowLayoutPanel1.ToolTip"));
            this.gridToolTipController.SetToolTipIconType(this.flowLayoutPanel1, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("flowLayoutPanel1.ToolTipIconType"))));
            // 
            // legendConfirmedLabelControl
            // 
            resources.ApplyResources(this.legendConfirmedLabelControl, "legendConfirmedLabelControl");
            this.legendConfirmedLabelControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("legendConfirmedLabelControl.Appearance.BackColor")));
            this.legendConfirmedLabelControl.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("legendConfirmedLabelControl.Appearance.DisabledImage")));
            this.legendConfirmedLabelControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("legendConfirmedLabelControl.Appearance.Font")));
            this.legendConfirmedLabelControl.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("legendConfirmedLabelControl.Appearance.ForeColor")));
            this.legendConfirmedLabelControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("legendConfirmedLabelControl.Appearance.GradientMode")));
            this.legendConfirmedLabelControl.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("legendConfirmedLabelControl.Appearance.HoverImage")));
            this.legendConfirmedLabelControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("legendConfirmedLabelControl.Appearance.Image")));
            this.legendConfirmedLabelControl.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("legendConfirmedLabelControl.Appearance.PressedImage")));
            this.legendConfirmedLabelControl.Name = "legendConfirmedLabelControl";
            // 
            // legendExpiredLabelControl
            // 
            resources.ApplyResources(this.legendExpiredLabelControl, "legendExpiredLabelControl");
            this.legendExpiredLabelControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("legendExpiredLabelControl.Appearance.BackColor")));
            this.legendExpiredLabelControl.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("legendExpiredLabelControl.Appearance.DisabledImage")));
            this.legendExpiredLabelControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("legendExpiredLabelControl.Appearance.Font")));
            this.legendExpiredLabelControl.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("legendExpiredLabelControl.Appearance.ForeColor")));
            this.legendExpiredLabelControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("legendExpiredLabelControl.Appearance.GradientMode")));
            this.legendExpiredLabelControl.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("legendExpiredLabelControl.Appearance.HoverImage")));
            this.legendExpiredLabelControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("legendExpiredLabelControl.Appearance.Image")));
            this.legendExpiredLabelControl.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("legendExpiredLabelControl.Appearance.PressedImage")));
            this.legendExpiredLabelControl.Name = "legendExpiredLabelControl";
            // 
            // legendAlarmLabelControl
            // 
            resources.ApplyResources(this.legendAlarmLabelControl, "legendAlarmLabelControl");
            this.legendAlarmLabelControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("legendAlarmLabelControl.Appearance.BackColor")));
            this.legendAlarmLabelControl.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("legendAlarmLabelControl.Appearance.DisabledImage")));
            this.legendAlarmLabelControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("legendAlarmLabelControl.Appearance.Font")));
            this.legendAlarmLabelControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("legendAlarmLabelControl.Appearance.GradientMode")));
            this.legendAlarmLabelControl.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("legendAlarmLabelControl.Appearance.HoverImage")));
            this.legendAlarmLabelControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("legendAlarmLabelControl.Appearance.Image")));
            this.legendAlarmLabelControl.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("legendAlarmLabelControl.Appearance.PressedImage")));
            this.legendAlarmLabelControl.Name = "legendAlarmLabelControl";
            // 
            // legendPendingLabelControl
            // 
            resources.ApplyResources(this.legendPendingLabelControl, "legendPendingLabelControl");
            this.legendPendingLabelControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("legendPendingLabelControl.Appearance.BackColor")));
            this.legendPendingLabelControl.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("legendPendingLabelControl.Appearance.DisabledImage")));
            this.legendPendingLabelControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("legendPendingLabelControl.Appearance.Font")));
            this.legendPendingLabelControl.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("legendPendingLabelControl.Appearance.ForeColor")));
            this.legendPendingLabelControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("legendPendingLabelControl.Appearance.GradientMode")));
            this.legendPendingLabelControl.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("legendPendingLabelControl.Appearance.HoverImage")));
            this.legendPendingLabelControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("legendPendingLabelControl.Appearance.Image")));
            this.legendPendingLabelControl.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("legendPendingLabelControl.Appearance.PressedImage")));
            this.legendPendingLabelControl.Name = "legendPendingLabelControl";
            // 
            // legendNoneLabelControl
            // 
            resources.ApplyResources(this.legendNoneLabelControl, "legendNoneLabelControl");
            this.legendNoneLabelControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("legendNoneLabelControl.Appearance.BackColor")));
            this.legendNoneLabelControl.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("legendNoneLabelControl.Appearance.DisabledImage")));
            this.legendNoneLabelControl.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("legendNoneLabelControl.Appearance.Font")));
            this.legendNoneLabelControl.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("legendNoneLabelControl.Appearance.ForeColor")));
            this.legendNoneLabelControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("legendNoneLabelControl.Appearance.GradientMode")));
            this.legendNoneLabelControl.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("legendNoneLabelControl.Appearance.HoverImage")));
            this.legendNoneLabelControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("legendNoneLabelControl.Appearance.Image")));
            this.legendNoneLabelControl.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("legendNoneLabelControl.Appearance.PressedImage")));
            this.legendNoneLabelControl.Name = "legendNoneLabelControl";
            // 
            // FrmMaintenanceServiceManagement
            // 
            resources.ApplyResources(this, "$this");
            this.gridToolTipController.SetAllowHtmlText(this, ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("$this.AllowHtmlText"))));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControlMaintenanceService);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "FrmMaintenanceServiceManagement";
            this.gridToolTipController.SetTitle(this, resources.GetString("$this.Title"));
            this.gridToolTipController.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.gridToolTipController.SetToolTipIconType(this, ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("$this.ToolTipIconType"))));
            this.Load += new System.EventHandler(this.MaintenanceServiceManagementFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlMaintenanceService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewMaintenanceService)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControlMaintenanceService;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewMaintenanceService;
        private DevExpress.Utils.ToolTipController gridToolTipController;
        private DevExpress.XtraEditors.LabelControl legendExpiredLabelControl;
        private DevExpress.XtraEditors.LabelControl legendAlarmLabelControl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DevExpress.XtraEditors.LabelControl legendConfirmedLabelControl;
        private DevExpress.XtraEditors.LabelControl legendPendingLabelControl;
        private DevExpress.XtraEditors.LabelControl legendNoneLabelControl;
    }
}
