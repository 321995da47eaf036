namespace Telleza.Reporting
{
	partial class ReportParametersGrid
	{
		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraGrid.GridControl parametersGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView parametersGridView;
		private DevExpress.XtraGrid.Columns.GridColumn nameGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn valueGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn typeGridColumn;
		private DevExpress.XtraGrid.Columns.GridColumn descriptionGridColumn;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportParametersGrid));
			this.parametersGridControl = new DevExpress.XtraGrid.GridControl();
			this.parametersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.valueGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.typeGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.descriptionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.parametersGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.parametersGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			resources.ApplyResources(this.cancelButton, "cancelButton");
			// 
			// parametersGridControl
			// 
			resources.ApplyResources(this.parametersGridControl, "parametersGridControl");
			this.parametersGridControl.MainView = this.parametersGridView;
			this.parametersGridControl.Name = "parametersGridControl";
			this.parametersGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.parametersGridView});
			// 
			// parametersGridView
			// 
			this.parametersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.nameGridColumn,
			this.valueGridColumn,
			this.typeGridColumn,
			this.descriptionGridColumn});
			this.parametersGridView.GridControl = this.parametersGridControl;
			this.parametersGridView.Name = "parametersGridView";
			this.parametersGridView.OptionsCustomization.AllowColumnMoving = false;
			this.parametersGridView.OptionsCustomization.AllowFilter = false;
			this.parametersGridView.OptionsCustomization.AllowGroup = false;
			this.parametersGridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.parametersGridView.OptionsMenu.EnableColumnMenu = false;
			this.parametersGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.parametersGridView.OptionsView.ShowGroupPanel = false;
			this.parametersGridView.OptionsView.ShowIndicator = false;
			// 
			// nameGridColumn
			// 
			resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
			this.nameGridColumn.FieldName = "Name";
			this.nameGridColumn.MinWidth = 60;
			this.nameGridColumn.Name = "nameGridColumn";
			this.nameGridColumn.OptionsColumn.AllowEdit = false;
			this.nameGridColumn.OptionsColumn.ReadOnly = true;
			// 
			// valueGridColumn
			// 
			resources.ApplyResources(this.valueGridColumn, "valueGridColumn");
			this.valueGridColumn.FieldName = "ParamValue";
			this.valueGridColumn.MinWidth = 60;
			this.valueGridColumn.Name = "valueGridColumn";
			// 
			// typeGridColumn
			// 
			resources.ApplyResources(this.typeGridColumn, "typeGridColumn");
			this.typeGridColumn.FieldName = "Type";
			this.typeGridColumn.MinWidth = 60;
			this.typeGridColumn.Name = "typeGridColumn";
			this.typeGridColumn.OptionsColumn.AllowEdit = false;
			this.typeGridColumn.OptionsColumn.ReadOnly = true;
			// 
			// descriptionGridColumn
			// 
			resources.ApplyResources(this.descriptionGridColumn, "descriptionGridColumn");
			this.descriptionGridColumn.FieldName = "Comment";
			this.descriptionGridColumn.MinWidth = 60;
			this.descriptionGridColumn.Name = "descriptionGridColumn";
			this.descriptionGridColumn.OptionsColumn.AllowEdit = false;
			this.descriptionGridColumn.OptionsColumn.ReadOnly = true;
			// 
			// ReportParametersGrid
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.parametersGridControl);
			this.Name = "ReportParametersGrid";
			this.ResetButtonVisible = true;
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.resetButton, 0);
			this.Controls.SetChildIndex(this.applyButton, 0);
			this.Controls.SetChildIndex(this.parametersGridControl, 0);
			((System.ComponentModel.ISupportInitialize)(this.parametersGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.parametersGridView)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
