namespace tavl.FM4Configuration.FM55
{
    partial class Dout1ScenarioPanel
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dout1ScenarioPanel));
            this.maxAccForceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.overSpeedingEnabledLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.ecoDrivingEnabledLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.corneringDurationSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.maxAllowedSpeedSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.brakeDurationSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.accDurationSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.maxCornForceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.maxBrakForceSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.overspeedingLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.maxSpeedLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.overspeedingLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ecoDrivingLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ecoEnableLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.ecoParametersLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.maxAccForceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.maxBrakingForceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.maxCorneringForceLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.accelerationDurationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.brakeDurationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.cornerDurationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxAccForceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overSpeedingEnabledLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoDrivingEnabledLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.corneringDurationSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAllowedSpeedSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brakeDurationSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDurationSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCornForceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxBrakForceSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSpeedLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoDrivingLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoEnableLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoParametersLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAccForceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxBrakingForceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCorneringForceLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationDurationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.brakeDurationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cornerDurationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.layoutControl1);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // maxAccForceSpinEdit
            // 
            resources.ApplyResources(this.maxAccForceSpinEdit, "maxAccForceSpinEdit");
            this.maxAccForceSpinEdit.Name = "maxAccForceSpinEdit";
            this.maxAccForceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("maxAccForceSpinEdit.Properties.Buttons"))))});
            this.maxAccForceSpinEdit.Properties.DisplayFormat.FormatString = "#0.0 m/s²";
            this.maxAccForceSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.maxAccForceSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.maxAccForceSpinEdit.Properties.Mask.EditMask = resources.GetString("maxAccForceSpinEdit.Properties.Mask.EditMask");
            this.maxAccForceSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.maxAccForceSpinEdit.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.maxAccForceSpinEdit.StyleController = this.layoutControl1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.overSpeedingEnabledLookUpEdit);
            this.layoutControl1.Controls.Add(this.ecoDrivingEnabledLookUpEdit);
            this.layoutControl1.Controls.Add(this.corneringDurationSpinEdit);
            this.layoutControl1.Controls.Add(this.maxAllowedSpeedSpinEdit);
            this.layoutControl1.Controls.Add(this.brakeDurationSpinEdit);
            this.layoutControl1.Controls.Add(this.accDurationSpinEdit);
            this.layoutControl1.Controls.Add(this.maxCornForceSpinEdit);
            this.layoutControl1.Controls.Add(this.maxBrakForceSpinEdit);
            this.layoutControl1.Controls.Add(this.maxAccForceSpinEdit);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(500, 135, 250, 350);
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // overSpeedingEnabledLookUpEdit
            // 
            resources.ApplyResources(this.overSpeedingEnabledLookUpEdit, "overSpeedingEnabledLookUpEdit");
            this.overSpeedingEnabledLookUpEdit.Name = "overSpeedingEnabledLookUpEdit";
            this.overSpeedingEnabledLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("overSpeedingEnabledLookUpEdit.Properties.Buttons"))))});
            this.overSpeedingEnabledLookUpEdit.StyleController = this.layoutControl1;
            this.overSpeedingEnabledLookUpEdit.EditValueChanged += new System.EventHandler(this.OnOverSpeedingEnabledLookUpEditEditValueChanged);
            // 
            // ecoDrivingEnabledLookUpEdit
            // 
            resources.ApplyResources(this.ecoDrivingEnabledLookUpEdit, "ecoDrivingEnabledLookUpEdit");
            this.ecoDrivingEnabledLookUpEdit.Name = "ecoDrivingEnabledLookUpEdit";
            this.ecoDrivingEnabledLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("ecoDrivingEnabledLookUpEdit.Properties.Buttons"))))});
            this.ecoDrivingEnabledLookUpEdit.StyleController = this.layoutControl1;
            this.ecoDrivingEnabledLookUpEdit.EditValueChanged += new System.EventHandler(this.OnEcoDrivingEnabledLookUpEditEditValueChanged);
            // 
            // corneringDurationSpinEdit
            // 
            resources.ApplyResources(this.corneringDurationSpinEdit, "corneringDurationSpinEdit");
            this.corneringDurationSpinEdit.Name = "corneringDurationSpinEdit";
            this.corneringDurationSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("corneringDurationSpinEdit.Properties.Buttons"))))});
            this.corneringDurationSpinEdit.Properties.DisplayFormat.FormatString = "#0.0 s";
            this.corneringDurationSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.corneringDurationSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.corneringDurationSpinEdit.Properties.Mask.EditMask = resources.GetString("corneringDurationSpinEdit.Properties.Mask.EditMask");
            this.corneringDurationSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.corneringDurationSpinEdit.StyleController = this.layoutControl1;
            // 
            // maxAllowedSpeedSpinEdit
            // 
            resources.ApplyResources(this.maxAllowedSpeedSpinEdit, "maxAllowedSpeedSpinEdit");
            this.maxAllowedSpeedSpinEdit.Name = "maxAllowedSpeedSpinEdit";
            this.maxAllowedSpeedSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("maxAllowedSpeedSpinEdit.Properties.Buttons"))))});
            this.maxAllowedSpeedSpinEdit.Properties.DisplayFormat.FormatString = "##0 km/h";
            this.maxAllowedSpeedSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.maxAllowedSpeedSpinEdit.Properties.Mask.EditMask = resources.GetString("maxAllowedSpeedSpinEdit.Properties.Mask.EditMask");
            this.maxAllowedSpeedSpinEdit.Properties.MaxValue = new decimal(new int[] {
            350,
            0,
            0,
            0});
            this.maxAllowedSpeedSpinEdit.StyleController = this.layoutControl1;
            // 
            // brakeDurationSpinEdit
            // 
            resources.ApplyResources(this.brakeDurationSpinEdit, "brakeDurationSpinEdit");
            this.brakeDurationSpinEdit.Name = "brakeDurationSpinEdit";
            this.brakeDurationSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("brakeDurationSpinEdit.Properties.Buttons"))))});
            this.brakeDurationSpinEdit.Properties.DisplayFormat.FormatString = "#0.0 s";
            this.brakeDurationSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.brakeDurationSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.brakeDurationSpinEdit.Properties.Mask.EditMask = resources.GetString("brakeDurationSpinEdit.Properties.Mask.EditMask");
            this.brakeDurationSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.brakeDurationSpinEdit.StyleController = this.layoutControl1;
            // 
            // accDurationSpinEdit
            // 
            resources.ApplyResources(this.accDurationSpinEdit, "accDurationSpinEdit");
            this.accDurationSpinEdit.Name = "accDurationSpinEdit";
            this.accDurationSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("accDurationSpinEdit.Properties.Buttons"))))});
            this.accDurationSpinEdit.Properties.DisplayFormat.FormatString = "#0.0 s";
            this.accDurationSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.accDurationSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.accDurationSpinEdit.Properties.Mask.EditMask = resources.GetString("accDurationSpinEdit.Properties.Mask.EditMask");
            this.accDurationSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.accDurationSpinEdit.StyleController = this.layoutControl1;
            // 
            // maxCornForceSpinEdit
            // 
            resources.ApplyResources(this.maxCornForceSpinEdit, "maxCornForceSpinEdit");
            this.maxCornForceSpinEdit.Name = "maxCornForceSpinEdit";
            this.maxCornForceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("maxCornForceSpinEdit.Properties.Buttons"))))});
            this.maxCornForceSpinEdit.Properties.DisplayFormat.FormatString = "#0.0 m/s²";
            this.maxCornForceSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.maxCornForceSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.maxCornForceSpinEdit.Properties.Mask.EditMask = resources.GetString("maxCornForceSpinEdit.Properties.Mask.EditMask");
            this.maxCornForceSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.maxCornForceSpinEdit.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.maxCornForceSpinEdit.StyleController = this.layoutControl1;
            // 
            // maxBrakForceSpinEdit
            // 
            resources.ApplyResources(this.maxBrakForceSpinEdit, "maxBrakForceSpinEdit");
            this.maxBrakForceSpinEdit.Name = "maxBrakForceSpinEdit";
            this.maxBrakForceSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("maxBrakForceSpinEdit.Properties.Buttons"))))});
            this.maxBrakForceSpinEdit.Properties.DisplayFormat.FormatString = "#0.0 m/s²";
            this.maxBrakForceSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.maxBrakForceSpinEdit.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.maxBrakForceSpinEdit.Properties.Mask.EditMask = resources.GetString("maxBrakForceSpinEdit.Properties.Mask.EditMask");
            this.maxBrakForceSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.maxBrakForceSpinEdit.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.maxBrakForceSpinEdit.StyleController = this.layoutControl1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.overspeedingLayoutControlGroup,
            this.ecoDrivingLayoutControlGroup,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(452, 343);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // overspeedingLayoutControlGroup
            // 
            resources.ApplyResources(this.overspeedingLayoutControlGroup, "overspeedingLayoutControlGroup");
            this.overspeedingLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.maxSpeedLayoutControlItem,
            this.overspeedingLayoutControlItem});
            this.overspeedingLayoutControlGroup.Location = new System.Drawing.Point(0, 213);
            this.overspeedingLayoutControlGroup.Name = "overspeedingLayoutControlGroup";
            this.overspeedingLayoutControlGroup.Size = new System.Drawing.Size(432, 91);
            // 
            // maxSpeedLayoutControlItem
            // 
            this.maxSpeedLayoutControlItem.Control = this.maxAllowedSpeedSpinEdit;
            resources.ApplyResources(this.maxSpeedLayoutControlItem, "maxSpeedLayoutControlItem");
            this.maxSpeedLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.maxSpeedLayoutControlItem.Name = "maxSpeedLayoutControlItem";
            this.maxSpeedLayoutControlItem.Size = new System.Drawing.Size(408, 24);
            this.maxSpeedLayoutControlItem.TextSize = new System.Drawing.Size(173, 13);
            // 
            // overspeedingLayoutControlItem
            // 
            this.overspeedingLayoutControlItem.Control = this.overSpeedingEnabledLookUpEdit;
            resources.ApplyResources(this.overspeedingLayoutControlItem, "overspeedingLayoutControlItem");
            this.overspeedingLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.overspeedingLayoutControlItem.Name = "overspeedingLayoutControlItem";
            this.overspeedingLayoutControlItem.Size = new System.Drawing.Size(408, 24);
            this.overspeedingLayoutControlItem.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ecoDrivingLayoutControlGroup
            // 
            resources.ApplyResources(this.ecoDrivingLayoutControlGroup, "ecoDrivingLayoutControlGroup");
            this.ecoDrivingLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ecoEnableLayoutControlItem,
            this.ecoParametersLayoutControlGroup});
            this.ecoDrivingLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.ecoDrivingLayoutControlGroup.Name = "ecoDrivingLayoutControlGroup";
            this.ecoDrivingLayoutControlGroup.Size = new System.Drawing.Size(432, 213);
            // 
            // ecoEnableLayoutControlItem
            // 
            this.ecoEnableLayoutControlItem.Control = this.ecoDrivingEnabledLookUpEdit;
            resources.ApplyResources(this.ecoEnableLayoutControlItem, "ecoEnableLayoutControlItem");
            this.ecoEnableLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.ecoEnableLayoutControlItem.Name = "ecoEnableLayoutControlItem";
            this.ecoEnableLayoutControlItem.Size = new System.Drawing.Size(408, 24);
            this.ecoEnableLayoutControlItem.TextSize = new System.Drawing.Size(173, 13);
            // 
            // ecoParametersLayoutControlGroup
            // 
            resources.ApplyResources(this.ecoParametersLayoutControlGroup, "ecoParametersLayoutControlGroup");
            this.ecoParametersLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.maxAccForceLayoutControlItem,
            this.maxBrakingForceLayoutControlItem,
            this.maxCorneringForceLayoutControlItem,
            this.accelerationDurationLayoutControlItem,
            this.brakeDurationLayoutControlItem,
            this.cornerDurationLayoutControlItem});
            this.ecoParametersLayoutControlGroup.Location = new System.Drawing.Point(0, 24);
            this.ecoParametersLayoutControlGroup.Name = "ecoParametersLayoutControlGroup";
            this.ecoParametersLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.ecoParametersLayoutControlGroup.Size = new System.Drawing.Size(408, 146);
            this.ecoParametersLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.ecoParametersLayoutControlGroup.TextVisible = false;
            // 
            // maxAccForceLayoutControlItem
            // 
            this.maxAccForceLayoutControlItem.Control = this.maxAccForceSpinEdit;
            resources.ApplyResources(this.maxAccForceLayoutControlItem, "maxAccForceLayoutControlItem");
            this.maxAccForceLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.maxAccForceLayoutControlItem.Name = "maxAccForceLayoutControlItem";
            this.maxAccForceLayoutControlItem.Size = new System.Drawing.Size(406, 24);
            this.maxAccForceLayoutControlItem.TextSize = new System.Drawing.Size(173, 13);
            // 
            // maxBrakingForceLayoutControlItem
            // 
            this.maxBrakingForceLayoutControlItem.Control = this.maxBrakForceSpinEdit;
            resources.ApplyResources(this.maxBrakingForceLayoutControlItem, "maxBrakingForceLayoutControlItem");
            this.maxBrakingForceLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.maxBrakingForceLayoutControlItem.Name = "maxBrakingForceLayoutControlItem";
            this.maxBrakingForceLayoutControlItem.Size = new System.Drawing.Size(406, 24);
            this.maxBrakingForceLayoutControlItem.TextSize = new System.Drawing.Size(173, 13);
            // 
            // maxCorneringForceLayoutControlItem
            // 
            this.maxCorneringForceLayoutControlItem.Control = this.maxCornForceSpinEdit;
            resources.ApplyResources(this.maxCorneringForceLayoutControlItem, "maxCorneringForceLayoutControlItem");
            this.maxCorneringForceLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.maxCorneringForceLayoutControlItem.Name = "maxCorneringForceLayoutControlItem";
            this.maxCorneringForceLayoutControlItem.Size = new System.Drawing.Size(406, 24);
            this.maxCorneringForceLayoutControlItem.TextSize = new System.Drawing.Size(173, 13);
            // 
            // accelerationDurationLayoutControlItem
            // 
            this.accelerationDurationLayoutControlItem.Control = this.accDurationSpinEdit;
            resources.ApplyResources(this.accelerationDurationLayoutControlItem, "accelerationDurationLayoutControlItem");
            this.accelerationDurationLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.accelerationDurationLayoutControlItem.Name = "accelerationDurationLayoutControlItem";
            this.accelerationDurationLayoutControlItem.Size = new System.Drawing.Size(406, 24);
            this.accelerationDurationLayoutControlItem.TextSize = new System.Drawing.Size(173, 13);
            // 
            // brakeDurationLayoutControlItem
            // 
            this.brakeDurationLayoutControlItem.Control = this.brakeDurationSpinEdit;
            resources.ApplyResources(this.brakeDurationLayoutControlItem, "brakeDurationLayoutControlItem");
            this.brakeDurationLayoutControlItem.Location = new System.Drawing.Point(0, 96);
            this.brakeDurationLayoutControlItem.Name = "brakeDurationLayoutControlItem";
            this.brakeDurationLayoutControlItem.Size = new System.Drawing.Size(406, 24);
            this.brakeDurationLayoutControlItem.TextSize = new System.Drawing.Size(173, 13);
            // 
            // cornerDurationLayoutControlItem
            // 
            this.cornerDurationLayoutControlItem.Control = this.corneringDurationSpinEdit;
            resources.ApplyResources(this.cornerDurationLayoutControlItem, "cornerDurationLayoutControlItem");
            this.cornerDurationLayoutControlItem.Location = new System.Drawing.Point(0, 120);
            this.cornerDurationLayoutControlItem.Name = "cornerDurationLayoutControlItem";
            this.cornerDurationLayoutControlItem.Size = new System.Drawing.Size(406, 24);
            this.cornerDurationLayoutControlItem.TextSize = new System.Drawing.Size(173, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            resources.ApplyResources(this.emptySpaceItem1, "emptySpaceItem1");
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 304);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(432, 19);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // Dout1ScenarioPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "Dout1ScenarioPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.maxAccForceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.overSpeedingEnabledLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoDrivingEnabledLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.corneringDurationSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAllowedSpeedSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brakeDurationSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accDurationSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCornForceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxBrakForceSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxSpeedLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.overspeedingLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoDrivingLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoEnableLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ecoParametersLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxAccForceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxBrakingForceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxCorneringForceLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.accelerationDurationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.brakeDurationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cornerDurationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit maxAccForceSpinEdit;
        private DevExpress.XtraEditors.SpinEdit maxAllowedSpeedSpinEdit;
        private DevExpress.XtraEditors.SpinEdit accDurationSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit overSpeedingEnabledLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit ecoDrivingEnabledLookUpEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem maxAccForceLayoutControlItem;
        private DevExpress.XtraEditors.SpinEdit corneringDurationSpinEdit;
        private DevExpress.XtraEditors.SpinEdit brakeDurationSpinEdit;
        private DevExpress.XtraEditors.SpinEdit maxCornForceSpinEdit;
        private DevExpress.XtraEditors.SpinEdit maxBrakForceSpinEdit;
        private DevExpress.XtraLayout.LayoutControlItem maxBrakingForceLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem maxCorneringForceLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem accelerationDurationLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem brakeDurationLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem cornerDurationLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup overspeedingLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem maxSpeedLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup ecoDrivingLayoutControlGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem overspeedingLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem ecoEnableLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup ecoParametersLayoutControlGroup;
    }
}
