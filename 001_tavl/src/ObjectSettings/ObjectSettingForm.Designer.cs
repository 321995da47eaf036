namespace tavl.ObjectSettings
{
    partial class ObjectSettingForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObjectSettingForm));
            this.panelObjectSetting = new System.Windows.Forms.Panel();
            this.gridControlSettingList = new DevExpress.XtraGrid.GridControl();
            this.gridViewSettingList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumnValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumnKey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.cancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.okSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.navigationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.contentLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.okButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cancelButtonLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSettingList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSettingList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // panelObjectSetting
            // 
            resources.ApplyResources(this.panelObjectSetting, "panelObjectSetting");
            this.panelObjectSetting.Name = "panelObjectSetting";
            // 
            // gridControlSettingList
            // 
            resources.ApplyResources(this.gridControlSettingList, "gridControlSettingList");
            this.gridControlSettingList.MainView = this.gridViewSettingList;
            this.gridControlSettingList.Name = "gridControlSettingList";
            this.gridControlSettingList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSettingList});
            // 
            // gridViewSettingList
            // 
            this.gridViewSettingList.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("gridViewSettingList.Appearance.SelectedRow.BackColor")));
            this.gridViewSettingList.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gridViewSettingList.Appearance.SelectedRow.Options.UseBorderColor = true;
            this.gridViewSettingList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumnValue,
            this.gridColumnKey});
            this.gridViewSettingList.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewSettingList.GridControl = this.gridControlSettingList;
            this.gridViewSettingList.Name = "gridViewSettingList";
            this.gridViewSettingList.OptionsBehavior.Editable = false;
            this.gridViewSettingList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewSettingList.OptionsView.ShowColumnHeaders = false;
            this.gridViewSettingList.OptionsView.ShowGroupPanel = false;
            this.gridViewSettingList.RowHeight = 35;
            this.gridViewSettingList.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.OnGridViewSettingListFocusedRowChanged);
            // 
            // gridColumnValue
            // 
            resources.ApplyResources(this.gridColumnValue, "gridColumnValue");
            this.gridColumnValue.FieldName = "Value";
            this.gridColumnValue.Name = "gridColumnValue";
            // 
            // gridColumnKey
            // 
            resources.ApplyResources(this.gridColumnKey, "gridColumnKey");
            this.gridColumnKey.FieldName = "Key";
            this.gridColumnKey.Name = "gridColumnKey";
            this.gridColumnKey.OptionsColumn.ReadOnly = true;
            this.gridColumnKey.OptionsColumn.ShowCaption = false;
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.Controls.Add(this.cancelSimpleButton);
            this.mainLayoutControl.Controls.Add(this.okSimpleButton);
            this.mainLayoutControl.Controls.Add(this.gridControlSettingList);
            this.mainLayoutControl.Controls.Add(this.panelObjectSetting);
            resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-756, 253, 250, 350);
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            // 
            // cancelSimpleButton
            // 
            this.cancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.cancelSimpleButton, "cancelSimpleButton");
            this.cancelSimpleButton.Name = "cancelSimpleButton";
            this.cancelSimpleButton.StyleController = this.mainLayoutControl;
            this.cancelSimpleButton.Click += new System.EventHandler(this.OnCancelSimpleButtonClick);
            // 
            // okSimpleButton
            // 
            this.okSimpleButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.okSimpleButton, "okSimpleButton");
            this.okSimpleButton.Name = "okSimpleButton";
            this.okSimpleButton.StyleController = this.mainLayoutControl;
            this.okSimpleButton.Click += new System.EventHandler(this.OnOkSimpleButtonClick);
            // 
            // mainLayoutControlGroup
            // 
            resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.navigationLayoutControlItem,
            this.contentLayoutControlItem,
            this.emptySpaceItem1,
            this.okButtonLayoutControlItem,
            this.cancelButtonLayoutControlItem});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "Root";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(1011, 664);
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // navigationLayoutControlItem
            // 
            this.navigationLayoutControlItem.Control = this.gridControlSettingList;
            resources.ApplyResources(this.navigationLayoutControlItem, "navigationLayoutControlItem");
            this.navigationLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.navigationLayoutControlItem.MaxSize = new System.Drawing.Size(185, 0);
            this.navigationLayoutControlItem.MinSize = new System.Drawing.Size(185, 24);
            this.navigationLayoutControlItem.Name = "navigationLayoutControlItem";
            this.navigationLayoutControlItem.Size = new System.Drawing.Size(185, 618);
            this.navigationLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.navigationLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.navigationLayoutControlItem.TextToControlDistance = 0;
            this.navigationLayoutControlItem.TextVisible = false;
            // 
            // contentLayoutControlItem
            // 
            this.contentLayoutControlItem.Control = this.panelObjectSetting;
            resources.ApplyResources(this.contentLayoutControlItem, "contentLayoutControlItem");
            this.contentLayoutControlItem.Location = new System.Drawing.Point(185, 0);
            this.contentLayoutControlItem.Name = "contentLayoutControlItem";
            this.contentLayoutControlItem.Size = new System.Drawing.Size(806, 618);
            this.contentLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.contentLayoutControlItem.TextToControlDistance = 0;
            this.contentLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 618);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(790, 26);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // okButtonLayoutControlItem
            // 
            this.okButtonLayoutControlItem.Control = this.okSimpleButton;
            resources.ApplyResources(this.okButtonLayoutControlItem, "okButtonLayoutControlItem");
            this.okButtonLayoutControlItem.Location = new System.Drawing.Point(790, 618);
            this.okButtonLayoutControlItem.MinSize = new System.Drawing.Size(36, 26);
            this.okButtonLayoutControlItem.Name = "okButtonLayoutControlItem";
            this.okButtonLayoutControlItem.Size = new System.Drawing.Size(100, 26);
            this.okButtonLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.okButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.okButtonLayoutControlItem.TextToControlDistance = 0;
            this.okButtonLayoutControlItem.TextVisible = false;
            // 
            // cancelButtonLayoutControlItem
            // 
            this.cancelButtonLayoutControlItem.Control = this.cancelSimpleButton;
            resources.ApplyResources(this.cancelButtonLayoutControlItem, "cancelButtonLayoutControlItem");
            this.cancelButtonLayoutControlItem.Location = new System.Drawing.Point(890, 618);
            this.cancelButtonLayoutControlItem.MinSize = new System.Drawing.Size(54, 26);
            this.cancelButtonLayoutControlItem.Name = "cancelButtonLayoutControlItem";
            this.cancelButtonLayoutControlItem.Size = new System.Drawing.Size(101, 26);
            this.cancelButtonLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.cancelButtonLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.cancelButtonLayoutControlItem.TextToControlDistance = 0;
            this.cancelButtonLayoutControlItem.TextVisible = false;
            // 
            // ObjectSettingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutControl);
            this.LookAndFeel.SkinName = "Blue";
            this.Name = "ObjectSettingForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ObjectSettingForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSettingList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSettingList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.navigationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.okButtonLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cancelButtonLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelObjectSetting;
        private DevExpress.XtraGrid.GridControl gridControlSettingList;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSettingList;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnKey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumnValue;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraEditors.SimpleButton cancelSimpleButton;
        private DevExpress.XtraEditors.SimpleButton okSimpleButton;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem navigationLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem contentLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem okButtonLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem cancelButtonLayoutControlItem;
    }
}
