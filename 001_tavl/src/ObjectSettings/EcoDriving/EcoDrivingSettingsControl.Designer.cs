using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;

namespace tavl.ObjectSettings.EcoDriving
{
	partial class EcoDrivingSettingsControl
	{
		#region Private Members

		private GridControl mainGridControl;
		private GridView mainGridView;
		private EcoDrivingSettingControl ecoDrivingSetting;
		private SimpleButton simpleButtonNew;
		private GridColumn criterionGridColumn;
		private GridColumn nameGridColumn;
		private GridColumn sensorNameGridColumn;
		private GridColumn validatorNameGridColumn;

		#endregion

		#region Protected Methods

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
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(EcoDrivingSettingsControl));
			this.mainGridControl = new DevExpress.XtraGrid.GridControl();
			this.mainGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.criterionGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.nameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.sensorNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.validatorNameGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.ecoDrivingSetting = new tavl.ObjectSettings.EcoDriving.EcoDrivingSettingControl();
			this.simpleButtonNew = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(this.mainGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mainGridView)).BeginInit();
			this.SuspendLayout();
			resources.ApplyResources(this.mainGridControl, "mainGridControl");
			this.ecoDrivingSetting.SetBoundPropertyName(this.mainGridControl, "");
			this.mainGridControl.LookAndFeel.SkinName = "Blue";
			this.mainGridControl.MainView = this.mainGridView;
			this.mainGridControl.Name = "mainGridControl";
			this.mainGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mainGridView});
			this.mainGridView.Appearance.HeaderPanel.Options.UseTextOptions = true;
			this.mainGridView.Appearance.HeaderPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.mainGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.criterionGridColumn,
            this.nameGridColumn,
            this.sensorNameGridColumn,
            this.validatorNameGridColumn});
			this.mainGridView.GridControl = this.mainGridControl;
			this.mainGridView.Name = "mainGridView";
			this.mainGridView.OptionsBehavior.Editable = false;
			this.mainGridView.OptionsNavigation.AutoFocusNewRow = true;
			this.mainGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.mainGridView.OptionsView.ShowGroupPanel = false;
			resources.ApplyResources(this.criterionGridColumn, "criterionGridColumn");
			this.criterionGridColumn.FieldName = "Criterion";
			this.criterionGridColumn.Name = "criterionGridColumn";
			resources.ApplyResources(this.nameGridColumn, "nameGridColumn");
			this.nameGridColumn.FieldName = "Name";
			this.nameGridColumn.Name = "nameGridColumn";
			resources.ApplyResources(this.sensorNameGridColumn, "sensorNameGridColumn");
			this.sensorNameGridColumn.FieldName = "SensorName";
			this.sensorNameGridColumn.Name = "sensorNameGridColumn";
			resources.ApplyResources(this.validatorNameGridColumn, "validatorNameGridColumn");
			this.validatorNameGridColumn.FieldName = "ValidatorName";
			this.validatorNameGridColumn.Name = "validatorNameGridColumn";
			resources.ApplyResources(this.ecoDrivingSetting, "ecoDrivingSetting");
			this.ecoDrivingSetting.Name = "ecoDrivingSetting";
			this.ecoDrivingSetting.Deleted += new System.EventHandler(this.OnEntryDeleted);
			this.simpleButtonNew.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			resources.ApplyResources(this.simpleButtonNew, "simpleButtonNew");
			this.simpleButtonNew.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonNew.Appearance.BackColor")));
			this.simpleButtonNew.Appearance.BackColor2 = ((System.Drawing.Color)(resources.GetObject("simpleButtonNew.Appearance.BackColor2")));
			this.simpleButtonNew.Appearance.BorderColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonNew.Appearance.BorderColor")));
			this.simpleButtonNew.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("simpleButtonNew.Appearance.ForeColor")));
			this.simpleButtonNew.Appearance.Options.UseBackColor = true;
			this.simpleButtonNew.Appearance.Options.UseBorderColor = true;
			this.simpleButtonNew.Appearance.Options.UseForeColor = true;
			this.ecoDrivingSetting.SetBoundPropertyName(this.simpleButtonNew, "");
			this.simpleButtonNew.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.simpleButtonNew.Cursor = System.Windows.Forms.Cursors.Hand;
			this.simpleButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonNew.Image")));
			this.simpleButtonNew.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
			this.simpleButtonNew.Name = "simpleButtonNew";
			this.simpleButtonNew.Click += new System.EventHandler(this.OnSimpleButtonNewClick);
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ecoDrivingSetting.SetBoundPropertyName(this, "");
			this.Controls.Add(this.simpleButtonNew);
			this.Controls.Add(this.ecoDrivingSetting);
			this.Controls.Add(this.mainGridControl);
			this.MinimumSize = new System.Drawing.Size(670, 546);
			this.Name = "EcoDrivingSettingsControl";
			((System.ComponentModel.ISupportInitialize)(this.mainGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mainGridView)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
