namespace tavl.FM4Configuration.FM53
{
    partial class GeoFenceForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeoFenceForm));
            this.configurationStatusComboBox = new System.Windows.Forms.ComboBox();
            this.geoFenceComboBox = new System.Windows.Forms.ComboBox();
            this.polygonGridControl = new DevExpress.XtraGrid.GridControl();
            this.polygonGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.yGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xGridColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.showOnMapButton = new DevExpress.XtraEditors.SimpleButton();
            this.mainLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.labelControlPolygonCoordInfo = new DevExpress.XtraEditors.LabelControl();
            this.loadFromTemplateSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.saveAsTemplateSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.overspeedingDelaySpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.overspeedingSpeedSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.overspeedingEnableLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.saveButton = new DevExpress.XtraEditors.SimpleButton();
            this.showAllOnMapButton = new DevExpress.XtraEditors.SimpleButton();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.selectOnMapCheckBox = new System.Windows.Forms.CheckBox();
            this.circleRadiusTextBox = new System.Windows.Forms.TextBox();
            this.circleCenterLatitudeTextBox = new System.Windows.Forms.TextBox();
            this.rectangleSouthTextBox = new System.Windows.Forms.TextBox();
            this.rectangleEastTextBox = new System.Windows.Forms.TextBox();
            this.profileComboBox = new System.Windows.Forms.ComboBox();
            this.rectangleNorthTextBox = new System.Windows.Forms.TextBox();
            this.rectangleWestTextBox = new System.Windows.Forms.TextBox();
            this.circleCenterLongitudeTextBox = new System.Windows.Forms.TextBox();
            this.priorityComboBox = new System.Windows.Forms.ComboBox();
            this.eventComboBox = new System.Windows.Forms.ComboBox();
            this.shapeComboBox = new System.Windows.Forms.ComboBox();
            this.borderWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.mainLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.configurationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.profileLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.geofenceLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.shapeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.priorityLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.eventLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.circleLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.circleCenterLongitudeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.circleCenterLatitudeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.circleRadiusLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.rectangleLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.rectangleWestLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.rectangleNorthLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.rectangleEastLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.rectangleSouthLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.polygonLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.overspeedingLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.overspeedingEnableLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.overspeedingSpeedLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.overspeedingDelayLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.borderWidthLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.geofenceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.saveAsTemplateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.loadFromTemplateLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.polygonGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polygonGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).BeginInit();
            this.mainLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingDelaySpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingSpeedSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingEnableLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderWidthNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geofenceLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shapeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.circleLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.circleCenterLongitudeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.circleCenterLatitudeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.circleRadiusLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rectangleLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rectangleWestLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rectangleNorthLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rectangleEastLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rectangleSouthLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.polygonLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingEnableLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingSpeedLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingDelayLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderWidthLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.geofenceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveAsTemplateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadFromTemplateLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // configurationStatusComboBox
            // 
            this.configurationStatusComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.configurationStatusComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.configurationStatusComboBox, "configurationStatusComboBox");
            this.configurationStatusComboBox.Name = "configurationStatusComboBox";
            this.configurationStatusComboBox.SelectedIndexChanged += new System.EventHandler(this.configurationStatusComboBox_SelectedIndexChanged);
            // 
            // geoFenceComboBox
            // 
            this.geoFenceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.geoFenceComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.geoFenceComboBox, "geoFenceComboBox");
            this.geoFenceComboBox.Name = "geoFenceComboBox";
            this.geoFenceComboBox.SelectedIndexChanged += new System.EventHandler(this.geoFenceComboBox_SelectedIndexChanged);
            // 
            // polygonGridControl
            // 
            resources.ApplyResources(this.polygonGridControl, "polygonGridControl");
            this.polygonGridControl.MainView = this.polygonGridView;
            this.polygonGridControl.Name = "polygonGridControl";
            this.polygonGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.polygonGridView});
            // 
            // polygonGridView
            // 
            this.polygonGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.yGridColumn,
            this.xGridColumn});
            this.polygonGridView.GridControl = this.polygonGridControl;
            this.polygonGridView.Name = "polygonGridView";
            this.polygonGridView.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.True;
            this.polygonGridView.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.True;
            this.polygonGridView.OptionsCustomization.AllowColumnMoving = false;
            this.polygonGridView.OptionsCustomization.AllowFilter = false;
            this.polygonGridView.OptionsCustomization.AllowGroup = false;
            this.polygonGridView.OptionsCustomization.AllowQuickHideColumns = false;
            this.polygonGridView.OptionsCustomization.AllowSort = false;
            this.polygonGridView.OptionsFilter.AllowFilterEditor = false;
            this.polygonGridView.OptionsView.ShowGroupPanel = false;
            this.polygonGridView.HiddenEditor += new System.EventHandler(this.polygonGridView_HiddenEditor);
            this.polygonGridView.ShownEditor += new System.EventHandler(this.polygonGridView_ShownEditor);
            this.polygonGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.polygonGridView_ValidatingEditor);
            // 
            // yGridColumn
            // 
            resources.ApplyResources(this.yGridColumn, "yGridColumn");
            this.yGridColumn.FieldName = "Lat";
            this.yGridColumn.Name = "yGridColumn";
            this.yGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // xGridColumn
            // 
            resources.ApplyResources(this.xGridColumn, "xGridColumn");
            this.xGridColumn.FieldName = "Long";
            this.xGridColumn.Name = "xGridColumn";
            this.xGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
            // 
            // showOnMapButton
            // 
            resources.ApplyResources(this.showOnMapButton, "showOnMapButton");
            this.showOnMapButton.Name = "showOnMapButton";
            this.showOnMapButton.StyleController = this.mainLayoutControl;
            this.showOnMapButton.Click += new System.EventHandler(this.showOnMapButton_Click);
            // 
            // mainLayoutControl
            // 
            this.mainLayoutControl.Controls.Add(this.labelControlPolygonCoordInfo);
            this.mainLayoutControl.Controls.Add(this.loadFromTemplateSimpleButton);
            this.mainLayoutControl.Controls.Add(this.saveAsTemplateSimpleButton);
            this.mainLayoutControl.Controls.Add(this.overspeedingDelaySpinEdit);
            this.mainLayoutControl.Controls.Add(this.overspeedingSpeedSpinEdit);
            this.mainLayoutControl.Controls.Add(this.overspeedingEnableLookUpEdit);
            this.mainLayoutControl.Controls.Add(this.saveButton);
            this.mainLayoutControl.Controls.Add(this.showAllOnMapButton);
            this.mainLayoutControl.Controls.Add(this.cancelButton);
            this.mainLayoutControl.Controls.Add(this.polygonGridControl);
            this.mainLayoutControl.Controls.Add(this.configurationStatusComboBox);
            this.mainLayoutControl.Controls.Add(this.selectOnMapCheckBox);
            this.mainLayoutControl.Controls.Add(this.showOnMapButton);
            this.mainLayoutControl.Controls.Add(this.circleRadiusTextBox);
            this.mainLayoutControl.Controls.Add(this.circleCenterLatitudeTextBox);
            this.mainLayoutControl.Controls.Add(this.rectangleSouthTextBox);
            this.mainLayoutControl.Controls.Add(this.rectangleEastTextBox);
            this.mainLayoutControl.Controls.Add(this.profileComboBox);
            this.mainLayoutControl.Controls.Add(this.rectangleNorthTextBox);
            this.mainLayoutControl.Controls.Add(this.rectangleWestTextBox);
            this.mainLayoutControl.Controls.Add(this.circleCenterLongitudeTextBox);
            this.mainLayoutControl.Controls.Add(this.priorityComboBox);
            this.mainLayoutControl.Controls.Add(this.eventComboBox);
            this.mainLayoutControl.Controls.Add(this.shapeComboBox);
            this.mainLayoutControl.Controls.Add(this.geoFenceComboBox);
            this.mainLayoutControl.Controls.Add(this.borderWidthNumericUpDown);
            resources.ApplyResources(this.mainLayoutControl, "mainLayoutControl");
            this.mainLayoutControl.Name = "mainLayoutControl";
            this.mainLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(819, 289, 415, 539);
            this.mainLayoutControl.Root = this.mainLayoutControlGroup;
            // 
            // labelControlPolygonCoordInfo
            // 
            resources.ApplyResources(this.labelControlPolygonCoordInfo, "labelControlPolygonCoordInfo");
            this.labelControlPolygonCoordInfo.Name = "labelControlPolygonCoordInfo";
            this.labelControlPolygonCoordInfo.StyleController = this.mainLayoutControl;
            // 
            // loadFromTemplateSimpleButton
            // 
            resources.ApplyResources(this.loadFromTemplateSimpleButton, "loadFromTemplateSimpleButton");
            this.loadFromTemplateSimpleButton.Name = "loadFromTemplateSimpleButton";
            this.loadFromTemplateSimpleButton.StyleController = this.mainLayoutControl;
            this.loadFromTemplateSimpleButton.Click += new System.EventHandler(this.LoadFromTemplateSimpleButton_Click);
            // 
            // saveAsTemplateSimpleButton
            // 
            resources.ApplyResources(this.saveAsTemplateSimpleButton, "saveAsTemplateSimpleButton");
            this.saveAsTemplateSimpleButton.Name = "saveAsTemplateSimpleButton";
            this.saveAsTemplateSimpleButton.StyleController = this.mainLayoutControl;
            this.saveAsTemplateSimpleButton.Click += new System.EventHandler(this.saveAsTemplateSimpleButton_Click);
            // 
            // overspeedingDelaySpinEdit
            // 
            resources.ApplyResources(this.overspeedingDelaySpinEdit, "overspeedingDelaySpinEdit");
            this.overspeedingDelaySpinEdit.Name = "overspeedingDelaySpinEdit";
            this.overspeedingDelaySpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("overspeedingDelaySpinEdit.Properties.Buttons"))))});
            this.overspeedingDelaySpinEdit.Properties.IsFloatValue = false;
            this.overspeedingDelaySpinEdit.Properties.Mask.EditMask = resources.GetString("overspeedingDelaySpinEdit.Properties.Mask.EditMask");
            this.overspeedingDelaySpinEdit.Properties.MaxValue = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.overspeedingDelaySpinEdit.StyleController = this.mainLayoutControl;
            this.overspeedingDelaySpinEdit.Validated += new System.EventHandler(this.OverspeedingDelaySpinEditValidated);
            // 
            // overspeedingSpeedSpinEdit
            // 
            resources.ApplyResources(this.overspeedingSpeedSpinEdit, "overspeedingSpeedSpinEdit");
            this.overspeedingSpeedSpinEdit.Name = "overspeedingSpeedSpinEdit";
            this.overspeedingSpeedSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("overspeedingSpeedSpinEdit.Properties.Buttons"))))});
            this.overspeedingSpeedSpinEdit.Properties.IsFloatValue = false;
            this.overspeedingSpeedSpinEdit.Properties.Mask.EditMask = resources.GetString("overspeedingSpeedSpinEdit.Properties.Mask.EditMask");
            this.overspeedingSpeedSpinEdit.Properties.MaxValue = new decimal(new int[] {
            260,
            0,
            0,
            0});
            this.overspeedingSpeedSpinEdit.StyleController = this.mainLayoutControl;
            this.overspeedingSpeedSpinEdit.Validated += new System.EventHandler(this.OverspeedingSpeedSpinEditValidated);
            // 
            // overspeedingEnableLookUpEdit
            // 
            resources.ApplyResources(this.overspeedingEnableLookUpEdit, "overspeedingEnableLookUpEdit");
            this.overspeedingEnableLookUpEdit.Name = "overspeedingEnableLookUpEdit";
            this.overspeedingEnableLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("overspeedingEnableLookUpEdit.Properties.Buttons"))))});
            this.overspeedingEnableLookUpEdit.StyleController = this.mainLayoutControl;
            // 
            // saveButton
            // 
            resources.ApplyResources(this.saveButton, "saveButton");
            this.saveButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.saveButton.Name = "saveButton";
            this.saveButton.StyleController = this.mainLayoutControl;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // showAllOnMapButton
            // 
            resources.ApplyResources(this.showAllOnMapButton, "showAllOnMapButton");
            this.showAllOnMapButton.Name = "showAllOnMapButton";
            this.showAllOnMapButton.StyleController = this.mainLayoutControl;
            this.showAllOnMapButton.Click += new System.EventHandler(this.showAllOnMapButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.StyleController = this.mainLayoutControl;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // selectOnMapCheckBox
            // 
            resources.ApplyResources(this.selectOnMapCheckBox, "selectOnMapCheckBox");
            this.selectOnMapCheckBox.Name = "selectOnMapCheckBox";
            this.selectOnMapCheckBox.UseVisualStyleBackColor = true;
            this.selectOnMapCheckBox.CheckedChanged += new System.EventHandler(this.selectOnMapCheckBox_CheckedChanged);
            // 
            // circleRadiusTextBox
            // 
            resources.ApplyResources(this.circleRadiusTextBox, "circleRadiusTextBox");
            this.circleRadiusTextBox.Name = "circleRadiusTextBox";
            this.circleRadiusTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.circleRadiusTextBox_Validating);
            this.circleRadiusTextBox.Validated += new System.EventHandler(this.circleRadiusTextBox_Validated);
            // 
            // circleCenterLatitudeTextBox
            // 
            resources.ApplyResources(this.circleCenterLatitudeTextBox, "circleCenterLatitudeTextBox");
            this.circleCenterLatitudeTextBox.Name = "circleCenterLatitudeTextBox";
            this.circleCenterLatitudeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.latitudeTextBox_Validating);
            this.circleCenterLatitudeTextBox.Validated += new System.EventHandler(this.circleCenterLatitudeTextBox_Validated);
            // 
            // rectangleSouthTextBox
            // 
            resources.ApplyResources(this.rectangleSouthTextBox, "rectangleSouthTextBox");
            this.rectangleSouthTextBox.Name = "rectangleSouthTextBox";
            this.rectangleSouthTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.latitudeTextBox_Validating);
            this.rectangleSouthTextBox.Validated += new System.EventHandler(this.rectangleSouthTextBox_Validated);
            // 
            // rectangleEastTextBox
            // 
            resources.ApplyResources(this.rectangleEastTextBox, "rectangleEastTextBox");
            this.rectangleEastTextBox.Name = "rectangleEastTextBox";
            this.rectangleEastTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.longitudeTextBox_Validating);
            this.rectangleEastTextBox.Validated += new System.EventHandler(this.rectangleEastTextBox_Validated);
            // 
            // profileComboBox
            // 
            this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.profileComboBox, "profileComboBox");
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.SelectedIndexChanged += new System.EventHandler(this.profileComboBox_SelectedIndexChanged);
            // 
            // rectangleNorthTextBox
            // 
            resources.ApplyResources(this.rectangleNorthTextBox, "rectangleNorthTextBox");
            this.rectangleNorthTextBox.Name = "rectangleNorthTextBox";
            this.rectangleNorthTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.latitudeTextBox_Validating);
            this.rectangleNorthTextBox.Validated += new System.EventHandler(this.rectangleNorthTextBox_Validated);
            // 
            // rectangleWestTextBox
            // 
            resources.ApplyResources(this.rectangleWestTextBox, "rectangleWestTextBox");
            this.rectangleWestTextBox.Name = "rectangleWestTextBox";
            this.rectangleWestTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.longitudeTextBox_Validating);
            this.rectangleWestTextBox.Validated += new System.EventHandler(this.rectangleWestTextBox_Validated);
            // 
            // circleCenterLongitudeTextBox
            // 
            resources.ApplyResources(this.circleCenterLongitudeTextBox, "circleCenterLongitudeTextBox");
            this.circleCenterLongitudeTextBox.Name = "circleCenterLongitudeTextBox";
            this.circleCenterLongitudeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.longitudeTextBox_Validating);
            this.circleCenterLongitudeTextBox.Validated += new System.EventHandler(this.circleCenterLongitudeTextBox_Validated);
            // 
            // priorityComboBox
            // 
            resources.ApplyResources(this.priorityComboBox, "priorityComboBox");
            this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priorityComboBox.FormattingEnabled = true;
            this.priorityComboBox.Name = "priorityComboBox";
            this.priorityComboBox.Validated += new System.EventHandler(this.priorityComboBox_Validated);
            // 
            // eventComboBox
            // 
            resources.ApplyResources(this.eventComboBox, "eventComboBox");
            this.eventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.eventComboBox.FormattingEnabled = true;
            this.eventComboBox.Name = "eventComboBox";
            this.eventComboBox.Validated += new System.EventHandler(this.eventComboBox_Validated);
            // 
            // shapeComboBox
            // 
            resources.ApplyResources(this.shapeComboBox, "shapeComboBox");
            this.shapeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shapeComboBox.FormattingEnabled = true;
            this.shapeComboBox.Name = "shapeComboBox";
            this.shapeComboBox.SelectedIndexChanged += new System.EventHandler(this.shapeComboBox_SelectedIndexChanged);
            // 
            // borderWidthNumericUpDown
            // 
            resources.ApplyResources(this.borderWidthNumericUpDown, "borderWidthNumericUpDown");
            this.borderWidthNumericUpDown.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
            this.borderWidthNumericUpDown.Name = "borderWidthNumericUpDown";
            this.borderWidthNumericUpDown.Validated += new System.EventHandler(this.borderWidthNumericUpDown_Validated);
            // 
            // mainLayoutControlGroup
            // 
            resources.ApplyResources(this.mainLayoutControlGroup, "mainLayoutControlGroup");
            this.mainLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.mainLayoutControlGroup.GroupBordersVisible = false;
            this.mainLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.configurationLayoutControlItem,
            this.profileLayoutControlItem,
            this.geofenceLayoutControlGroup,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.borderWidthLayoutControlItem,
            this.geofenceLayoutControlItem,
            this.saveAsTemplateLayoutControlItem,
            this.loadFromTemplateLayoutControlItem});
            this.mainLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutControlGroup.Name = "Root";
            this.mainLayoutControlGroup.Size = new System.Drawing.Size(437, 727);
            this.mainLayoutControlGroup.TextVisible = false;
            // 
            // configurationLayoutControlItem
            // 
            this.configurationLayoutControlItem.Control = this.configurationStatusComboBox;
            resources.ApplyResources(this.configurationLayoutControlItem, "configurationLayoutControlItem");
            this.configurationLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.configurationLayoutControlItem.Name = "configurationLayoutControlItem";
            this.configurationLayoutControlItem.Size = new System.Drawing.Size(194, 24);
            this.configurationLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // profileLayoutControlItem
            // 
            this.profileLayoutControlItem.Control = this.profileComboBox;
            resources.ApplyResources(this.profileLayoutControlItem, "profileLayoutControlItem");
            this.profileLayoutControlItem.Location = new System.Drawing.Point(194, 0);
            this.profileLayoutControlItem.Name = "profileLayoutControlItem";
            this.profileLayoutControlItem.Size = new System.Drawing.Size(223, 24);
            this.profileLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // geofenceLayoutControlGroup
            // 
            resources.ApplyResources(this.geofenceLayoutControlGroup, "geofenceLayoutControlGroup");
            this.geofenceLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.shapeLayoutControlItem,
            this.priorityLayoutControlItem,
            this.eventLayoutControlItem,
            this.circleLayoutControlGroup,
            this.rectangleLayoutControlGroup,
            this.polygonLayoutControlGroup,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.overspeedingLayoutControlGroup,
            this.emptySpaceItem2});
            this.geofenceLayoutControlGroup.Location = new System.Drawing.Point(0, 74);
            this.geofenceLayoutControlGroup.Name = "geofenceLayoutControlGroup";
            this.geofenceLayoutControlGroup.Size = new System.Drawing.Size(417, 607);
            // 
            // shapeLayoutControlItem
            // 
            this.shapeLayoutControlItem.Control = this.shapeComboBox;
            resources.ApplyResources(this.shapeLayoutControlItem, "shapeLayoutControlItem");
            this.shapeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.shapeLayoutControlItem.Name = "shapeLayoutControlItem";
            this.shapeLayoutControlItem.Size = new System.Drawing.Size(393, 25);
            this.shapeLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // priorityLayoutControlItem
            // 
            this.priorityLayoutControlItem.Control = this.priorityComboBox;
            resources.ApplyResources(this.priorityLayoutControlItem, "priorityLayoutControlItem");
            this.priorityLayoutControlItem.Location = new System.Drawing.Point(0, 25);
            this.priorityLayoutControlItem.Name = "priorityLayoutControlItem";
            this.priorityLayoutControlItem.Size = new System.Drawing.Size(393, 25);
            this.priorityLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // eventLayoutControlItem
            // 
            this.eventLayoutControlItem.Control = this.eventComboBox;
            resources.ApplyResources(this.eventLayoutControlItem, "eventLayoutControlItem");
            this.eventLayoutControlItem.Location = new System.Drawing.Point(0, 50);
            this.eventLayoutControlItem.Name = "eventLayoutControlItem";
            this.eventLayoutControlItem.Size = new System.Drawing.Size(393, 25);
            this.eventLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // circleLayoutControlGroup
            // 
            resources.ApplyResources(this.circleLayoutControlGroup, "circleLayoutControlGroup");
            this.circleLayoutControlGroup.GroupBordersVisible = false;
            this.circleLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.circleCenterLongitudeLayoutControlItem,
            this.circleCenterLatitudeLayoutControlItem,
            this.circleRadiusLayoutControlItem,
            this.emptySpaceItem1});
            this.circleLayoutControlGroup.Location = new System.Drawing.Point(0, 75);
            this.circleLayoutControlGroup.Name = "circleLayoutControlGroup";
            this.circleLayoutControlGroup.Size = new System.Drawing.Size(393, 82);
            // 
            // circleCenterLongitudeLayoutControlItem
            // 
            this.circleCenterLongitudeLayoutControlItem.Control = this.circleCenterLongitudeTextBox;
            resources.ApplyResources(this.circleCenterLongitudeLayoutControlItem, "circleCenterLongitudeLayoutControlItem");
            this.circleCenterLongitudeLayoutControlItem.Location = new System.Drawing.Point(0, 10);
            this.circleCenterLongitudeLayoutControlItem.Name = "circleCenterLongitudeLayoutControlItem";
            this.circleCenterLongitudeLayoutControlItem.Size = new System.Drawing.Size(393, 24);
            this.circleCenterLongitudeLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // circleCenterLatitudeLayoutControlItem
            // 
            this.circleCenterLatitudeLayoutControlItem.Control = this.circleCenterLatitudeTextBox;
            resources.ApplyResources(this.circleCenterLatitudeLayoutControlItem, "circleCenterLatitudeLayoutControlItem");
            this.circleCenterLatitudeLayoutControlItem.Location = new System.Drawing.Point(0, 34);
            this.circleCenterLatitudeLayoutControlItem.Name = "circleCenterLatitudeLayoutControlItem";
            this.circleCenterLatitudeLayoutControlItem.Size = new System.Drawing.Size(393, 24);
            this.circleCenterLatitudeLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // circleRadiusLayoutControlItem
            // 
            this.circleRadiusLayoutControlItem.Control = this.circleRadiusTextBox;
            resources.ApplyResources(this.circleRadiusLayoutControlItem, "circleRadiusLayoutControlItem");
            this.circleRadiusLayoutControlItem.Location = new System.Drawing.Point(0, 58);
            this.circleRadiusLayoutControlItem.Name = "circleRadiusLayoutControlItem";
            this.circleRadiusLayoutControlItem.Size = new System.Drawing.Size(393, 24);
            this.circleRadiusLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(20, 20);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(393, 10);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // rectangleLayoutControlGroup
            // 
            resources.ApplyResources(this.rectangleLayoutControlGroup, "rectangleLayoutControlGroup");
            this.rectangleLayoutControlGroup.GroupBordersVisible = false;
            this.rectangleLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.rectangleWestLayoutControlItem,
            this.rectangleNorthLayoutControlItem,
            this.rectangleEastLayoutControlItem,
            this.rectangleSouthLayoutControlItem});
            this.rectangleLayoutControlGroup.Location = new System.Drawing.Point(0, 157);
            this.rectangleLayoutControlGroup.Name = "rectangleLayoutControlGroup";
            this.rectangleLayoutControlGroup.Size = new System.Drawing.Size(393, 96);
            // 
            // rectangleWestLayoutControlItem
            // 
            this.rectangleWestLayoutControlItem.Control = this.rectangleWestTextBox;
            resources.ApplyResources(this.rectangleWestLayoutControlItem, "rectangleWestLayoutControlItem");
            this.rectangleWestLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.rectangleWestLayoutControlItem.Name = "rectangleWestLayoutControlItem";
            this.rectangleWestLayoutControlItem.Size = new System.Drawing.Size(393, 24);
            this.rectangleWestLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // rectangleNorthLayoutControlItem
            // 
            this.rectangleNorthLayoutControlItem.Control = this.rectangleNorthTextBox;
            resources.ApplyResources(this.rectangleNorthLayoutControlItem, "rectangleNorthLayoutControlItem");
            this.rectangleNorthLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.rectangleNorthLayoutControlItem.Name = "rectangleNorthLayoutControlItem";
            this.rectangleNorthLayoutControlItem.Size = new System.Drawing.Size(393, 24);
            this.rectangleNorthLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // rectangleEastLayoutControlItem
            // 
            this.rectangleEastLayoutControlItem.Control = this.rectangleEastTextBox;
            resources.ApplyResources(this.rectangleEastLayoutControlItem, "rectangleEastLayoutControlItem");
            this.rectangleEastLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.rectangleEastLayoutControlItem.Name = "rectangleEastLayoutControlItem";
            this.rectangleEastLayoutControlItem.Size = new System.Drawing.Size(393, 24);
            this.rectangleEastLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // rectangleSouthLayoutControlItem
            // 
            this.rectangleSouthLayoutControlItem.Control = this.rectangleSouthTextBox;
            resources.ApplyResources(this.rectangleSouthLayoutControlItem, "rectangleSouthLayoutControlItem");
            this.rectangleSouthLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.rectangleSouthLayoutControlItem.Name = "rectangleSouthLayoutControlItem";
            this.rectangleSouthLayoutControlItem.Size = new System.Drawing.Size(393, 24);
            this.rectangleSouthLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // polygonLayoutControlGroup
            // 
            resources.ApplyResources(this.polygonLayoutControlGroup, "polygonLayoutControlGroup");
            this.polygonLayoutControlGroup.GroupBordersVisible = false;
            this.polygonLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.emptySpaceItem3,
            this.layoutControlItem5});
            this.polygonLayoutControlGroup.Location = new System.Drawing.Point(0, 253);
            this.polygonLayoutControlGroup.Name = "polygonLayoutControlGroup";
            this.polygonLayoutControlGroup.Size = new System.Drawing.Size(393, 160);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.polygonGridControl;
            resources.ApplyResources(this.layoutControlItem1, "layoutControlItem1");
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 130);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(393, 130);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem3, "emptySpaceItem3");
            this.emptySpaceItem3.Location = new System.Drawing.Point(383, 130);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 30);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.labelControlPolygonCoordInfo;
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(383, 30);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.showOnMapButton;
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 413);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(257, 26);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.selectOnMapCheckBox;
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Location = new System.Drawing.Point(257, 413);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(136, 26);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // overspeedingLayoutControlGroup
            // 
            resources.ApplyResources(this.overspeedingLayoutControlGroup, "overspeedingLayoutControlGroup");
            this.overspeedingLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.overspeedingEnableLayoutControlItem,
            this.overspeedingSpeedLayoutControlItem,
            this.overspeedingDelayLayoutControlItem});
            this.overspeedingLayoutControlGroup.Location = new System.Drawing.Point(0, 439);
            this.overspeedingLayoutControlGroup.Name = "overspeedingLayoutControlGroup";
            this.overspeedingLayoutControlGroup.Size = new System.Drawing.Size(393, 115);
            // 
            // overspeedingEnableLayoutControlItem
            // 
            this.overspeedingEnableLayoutControlItem.Control = this.overspeedingEnableLookUpEdit;
            resources.ApplyResources(this.overspeedingEnableLayoutControlItem, "overspeedingEnableLayoutControlItem");
            this.overspeedingEnableLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.overspeedingEnableLayoutControlItem.Name = "overspeedingEnableLayoutControlItem";
            this.overspeedingEnableLayoutControlItem.Size = new System.Drawing.Size(369, 24);
            this.overspeedingEnableLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // overspeedingSpeedLayoutControlItem
            // 
            this.overspeedingSpeedLayoutControlItem.Control = this.overspeedingSpeedSpinEdit;
            resources.ApplyResources(this.overspeedingSpeedLayoutControlItem, "overspeedingSpeedLayoutControlItem");
            this.overspeedingSpeedLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.overspeedingSpeedLayoutControlItem.Name = "overspeedingSpeedLayoutControlItem";
            this.overspeedingSpeedLayoutControlItem.Size = new System.Drawing.Size(369, 24);
            this.overspeedingSpeedLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // overspeedingDelayLayoutControlItem
            // 
            this.overspeedingDelayLayoutControlItem.Control = this.overspeedingDelaySpinEdit;
            resources.ApplyResources(this.overspeedingDelayLayoutControlItem, "overspeedingDelayLayoutControlItem");
            this.overspeedingDelayLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.overspeedingDelayLayoutControlItem.Name = "overspeedingDelayLayoutControlItem";
            this.overspeedingDelayLayoutControlItem.Size = new System.Drawing.Size(369, 24);
            this.overspeedingDelayLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem2, "emptySpaceItem2");
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 554);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(393, 10);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.BestFitWeight = 50;
            this.layoutControlItem6.Control = this.showAllOnMapButton;
            resources.ApplyResources(this.layoutControlItem6, "layoutControlItem6");
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 681);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.BestFitWeight = 25;
            this.layoutControlItem7.Control = this.saveButton;
            resources.ApplyResources(this.layoutControlItem7, "layoutControlItem7");
            this.layoutControlItem7.Location = new System.Drawing.Point(247, 681);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(39, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(85, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.BestFitWeight = 25;
            this.layoutControlItem8.Control = this.cancelButton;
            resources.ApplyResources(this.layoutControlItem8, "layoutControlItem8");
            this.layoutControlItem8.Location = new System.Drawing.Point(332, 681);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(47, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(85, 26);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // borderWidthLayoutControlItem
            // 
            this.borderWidthLayoutControlItem.Control = this.borderWidthNumericUpDown;
            resources.ApplyResources(this.borderWidthLayoutControlItem, "borderWidthLayoutControlItem");
            this.borderWidthLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.borderWidthLayoutControlItem.Name = "borderWidthLayoutControlItem";
            this.borderWidthLayoutControlItem.Size = new System.Drawing.Size(194, 24);
            this.borderWidthLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // geofenceLayoutControlItem
            // 
            this.geofenceLayoutControlItem.Control = this.geoFenceComboBox;
            resources.ApplyResources(this.geofenceLayoutControlItem, "geofenceLayoutControlItem");
            this.geofenceLayoutControlItem.Location = new System.Drawing.Point(194, 24);
            this.geofenceLayoutControlItem.Name = "geofenceLayoutControlItem";
            this.geofenceLayoutControlItem.Size = new System.Drawing.Size(223, 24);
            this.geofenceLayoutControlItem.TextSize = new System.Drawing.Size(117, 13);
            // 
            // saveAsTemplateLayoutControlItem
            // 
            this.saveAsTemplateLayoutControlItem.BestFitWeight = 25;
            this.saveAsTemplateLayoutControlItem.Control = this.saveAsTemplateSimpleButton;
            resources.ApplyResources(this.saveAsTemplateLayoutControlItem, "saveAsTemplateLayoutControlItem");
            this.saveAsTemplateLayoutControlItem.Location = new System.Drawing.Point(100, 681);
            this.saveAsTemplateLayoutControlItem.Name = "saveAsTemplateLayoutControlItem";
            this.saveAsTemplateLayoutControlItem.Size = new System.Drawing.Size(147, 26);
            this.saveAsTemplateLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.saveAsTemplateLayoutControlItem.TextToControlDistance = 0;
            this.saveAsTemplateLayoutControlItem.TextVisible = false;
            // 
            // loadFromTemplateLayoutControlItem
            // 
            this.loadFromTemplateLayoutControlItem.Control = this.loadFromTemplateSimpleButton;
            resources.ApplyResources(this.loadFromTemplateLayoutControlItem, "loadFromTemplateLayoutControlItem");
            this.loadFromTemplateLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.loadFromTemplateLayoutControlItem.Name = "loadFromTemplateLayoutControlItem";
            this.loadFromTemplateLayoutControlItem.Size = new System.Drawing.Size(417, 26);
            this.loadFromTemplateLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this.loadFromTemplateLayoutControlItem.TextToControlDistance = 0;
            this.loadFromTemplateLayoutControlItem.TextVisible = false;
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "Address";
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "Message";
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // layoutControlItem4
            // 
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem4.TextToControlDistance = 5;
            // 
            // GeoFenceForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainLayoutControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "GeoFenceForm";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GeoFenceForm_FormClosing);
            this.Load += new System.EventHandler(this.GeoFenceForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.polygonGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polygonGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControl)).EndInit();
            this.mainLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingDelaySpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingSpeedSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingEnableLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderWidthNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configurationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.profileLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geofenceLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shapeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priorityLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circleLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circleCenterLongitudeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circleCenterLatitudeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.circleRadiusLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rectangleLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rectangleWestLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rectangleNorthLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rectangleEastLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rectangleSouthLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.polygonLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingEnableLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingSpeedLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingDelayLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.borderWidthLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.geofenceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveAsTemplateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loadFromTemplateLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox configurationStatusComboBox;
        private System.Windows.Forms.ComboBox geoFenceComboBox;
        private System.Windows.Forms.NumericUpDown borderWidthNumericUpDown;
        private System.Windows.Forms.ComboBox shapeComboBox;
        private System.Windows.Forms.ComboBox priorityComboBox;
        private System.Windows.Forms.ComboBox eventComboBox;
        private System.Windows.Forms.TextBox rectangleWestTextBox;
        private System.Windows.Forms.TextBox rectangleNorthTextBox;
        private System.Windows.Forms.TextBox rectangleEastTextBox;
        private System.Windows.Forms.TextBox rectangleSouthTextBox;
        private System.Windows.Forms.TextBox circleCenterLongitudeTextBox;
        private System.Windows.Forms.TextBox circleCenterLatitudeTextBox;
        private System.Windows.Forms.TextBox circleRadiusTextBox;
        private DevExpress.XtraEditors.SimpleButton cancelButton;
        private DevExpress.XtraEditors.SimpleButton saveButton;
        private DevExpress.XtraEditors.SimpleButton showAllOnMapButton;
        private System.Windows.Forms.CheckBox selectOnMapCheckBox;
        private System.Windows.Forms.ComboBox profileComboBox;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private DevExpress.XtraEditors.SimpleButton showOnMapButton;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private DevExpress.XtraGrid.GridControl polygonGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView polygonGridView;
        private DevExpress.XtraGrid.Columns.GridColumn xGridColumn;
        private DevExpress.XtraGrid.Columns.GridColumn yGridColumn;
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem configurationLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem profileLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem geofenceLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem borderWidthLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup geofenceLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem shapeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem priorityLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem eventLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup circleLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem circleCenterLongitudeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem circleCenterLatitudeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem circleRadiusLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlGroup rectangleLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem rectangleWestLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem rectangleNorthLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem rectangleEastLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem rectangleSouthLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup polygonLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SpinEdit overspeedingDelaySpinEdit;
        private DevExpress.XtraEditors.SpinEdit overspeedingSpeedSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit overspeedingEnableLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup overspeedingLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem overspeedingEnableLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem overspeedingSpeedLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem overspeedingDelayLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.SimpleButton saveAsTemplateSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem saveAsTemplateLayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton loadFromTemplateSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem loadFromTemplateLayoutControlItem;
        private DevExpress.XtraEditors.LabelControl labelControlPolygonCoordInfo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
