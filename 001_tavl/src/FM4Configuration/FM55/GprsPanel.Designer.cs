namespace tavl.FM4Configuration.FM55
{
    partial class GprsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GprsPanel));
            this.homeSmsLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.roamingSmsLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.gprsContextActivationLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.protocolLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.timeoutSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.ipAddressControlTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.portSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.maxUploadHomeSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.maxUploadRoamingSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.gprsEnableLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.serverResponseTimeoutLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.domainLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.portLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.maxUploadHomeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.maxUploadRoamingLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.smsRoamingLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.smsHomeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.protocolLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.parametersLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.homeSmsLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.roamingSmsLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gprsContextActivationLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.protocolLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddressControlTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadHomeSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadRoamingSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gprsEnableLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverResponseTimeoutLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.domainLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.portLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadHomeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadRoamingLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsRoamingLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsHomeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.protocolLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersLayoutControlGroup)).BeginInit();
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
            // homeSmsLookUpEdit
            // 
            resources.ApplyResources(this.homeSmsLookUpEdit, "homeSmsLookUpEdit");
            this.homeSmsLookUpEdit.Name = "homeSmsLookUpEdit";
            this.homeSmsLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("homeSmsLookUpEdit.Properties.Buttons"))))});
            this.homeSmsLookUpEdit.StyleController = this.layoutControl1;
            // 
            // roamingSmsLookUpEdit
            // 
            resources.ApplyResources(this.roamingSmsLookUpEdit, "roamingSmsLookUpEdit");
            this.roamingSmsLookUpEdit.Name = "roamingSmsLookUpEdit";
            this.roamingSmsLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("roamingSmsLookUpEdit.Properties.Buttons"))))});
            this.roamingSmsLookUpEdit.StyleController = this.layoutControl1;
            // 
            // gprsContextActivationLookUpEdit
            // 
            resources.ApplyResources(this.gprsContextActivationLookUpEdit, "gprsContextActivationLookUpEdit");
            this.gprsContextActivationLookUpEdit.Name = "gprsContextActivationLookUpEdit";
            this.gprsContextActivationLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("gprsContextActivationLookUpEdit.Properties.Buttons"))))});
            this.gprsContextActivationLookUpEdit.StyleController = this.layoutControl1;
            this.gprsContextActivationLookUpEdit.EditValueChanged += new System.EventHandler(this.OnGprsContextActivationLookUpEditEditValueChanged);
            // 
            // protocolLookUpEdit
            // 
            resources.ApplyResources(this.protocolLookUpEdit, "protocolLookUpEdit");
            this.protocolLookUpEdit.Name = "protocolLookUpEdit";
            this.protocolLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("protocolLookUpEdit.Properties.Buttons"))))});
            this.protocolLookUpEdit.StyleController = this.layoutControl1;
            // 
            // timeoutSpinEdit
            // 
            resources.ApplyResources(this.timeoutSpinEdit, "timeoutSpinEdit");
            this.timeoutSpinEdit.Name = "timeoutSpinEdit";
            this.timeoutSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeoutSpinEdit.Properties.DisplayFormat.FormatString = "##0 s";
            this.timeoutSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.timeoutSpinEdit.Properties.Mask.EditMask = resources.GetString("timeoutSpinEdit.Properties.Mask.EditMask");
            this.timeoutSpinEdit.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.timeoutSpinEdit.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.timeoutSpinEdit.StyleController = this.layoutControl1;
            // 
            // ipAddressControlTextEdit
            // 
            resources.ApplyResources(this.ipAddressControlTextEdit, "ipAddressControlTextEdit");
            this.ipAddressControlTextEdit.Name = "ipAddressControlTextEdit";
            this.ipAddressControlTextEdit.StyleController = this.layoutControl1;
            // 
            // portSpinEdit
            // 
            resources.ApplyResources(this.portSpinEdit, "portSpinEdit");
            this.portSpinEdit.Name = "portSpinEdit";
            this.portSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.portSpinEdit.Properties.Mask.EditMask = resources.GetString("portSpinEdit.Properties.Mask.EditMask");
            this.portSpinEdit.Properties.MaxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.portSpinEdit.StyleController = this.layoutControl1;
            // 
            // maxUploadHomeSpinEdit
            // 
            resources.ApplyResources(this.maxUploadHomeSpinEdit, "maxUploadHomeSpinEdit");
            this.maxUploadHomeSpinEdit.Name = "maxUploadHomeSpinEdit";
            this.maxUploadHomeSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.maxUploadHomeSpinEdit.Properties.DisplayFormat.FormatString = "####0 MB";
            this.maxUploadHomeSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.maxUploadHomeSpinEdit.Properties.Mask.EditMask = resources.GetString("maxUploadHomeSpinEdit.Properties.Mask.EditMask");
            this.maxUploadHomeSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.maxUploadHomeSpinEdit.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.maxUploadHomeSpinEdit.StyleController = this.layoutControl1;
            // 
            // maxUploadRoamingSpinEdit
            // 
            resources.ApplyResources(this.maxUploadRoamingSpinEdit, "maxUploadRoamingSpinEdit");
            this.maxUploadRoamingSpinEdit.Name = "maxUploadRoamingSpinEdit";
            this.maxUploadRoamingSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.maxUploadRoamingSpinEdit.Properties.DisplayFormat.FormatString = "####0 MB";
            this.maxUploadRoamingSpinEdit.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.maxUploadRoamingSpinEdit.Properties.Mask.EditMask = resources.GetString("maxUploadRoamingSpinEdit.Properties.Mask.EditMask");
            this.maxUploadRoamingSpinEdit.Properties.MaxValue = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.maxUploadRoamingSpinEdit.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.maxUploadRoamingSpinEdit.StyleController = this.layoutControl1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.homeSmsLookUpEdit);
            this.layoutControl1.Controls.Add(this.roamingSmsLookUpEdit);
            this.layoutControl1.Controls.Add(this.maxUploadHomeSpinEdit);
            this.layoutControl1.Controls.Add(this.maxUploadRoamingSpinEdit);
            this.layoutControl1.Controls.Add(this.gprsContextActivationLookUpEdit);
            this.layoutControl1.Controls.Add(this.protocolLookUpEdit);
            this.layoutControl1.Controls.Add(this.timeoutSpinEdit);
            this.layoutControl1.Controls.Add(this.ipAddressControlTextEdit);
            this.layoutControl1.Controls.Add(this.portSpinEdit);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1027, 331, 395, 471);
            this.layoutControl1.Root = this.layoutControlGroup1;
            // 
            // layoutControlGroup1
            // 
            resources.ApplyResources(this.layoutControlGroup1, "layoutControlGroup1");
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.gprsEnableLayoutControlItem,
            this.parametersLayoutControlGroup});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(506, 254);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // gprsEnableLayoutControlItem
            // 
            this.gprsEnableLayoutControlItem.Control = this.gprsContextActivationLookUpEdit;
            resources.ApplyResources(this.gprsEnableLayoutControlItem, "gprsEnableLayoutControlItem");
            this.gprsEnableLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.gprsEnableLayoutControlItem.Name = "gprsEnableLayoutControlItem";
            this.gprsEnableLayoutControlItem.Size = new System.Drawing.Size(486, 24);
            this.gprsEnableLayoutControlItem.TextSize = new System.Drawing.Size(123, 13);
            // 
            // serverResponseTimeoutLayoutControlItem
            // 
            this.serverResponseTimeoutLayoutControlItem.Control = this.timeoutSpinEdit;
            resources.ApplyResources(this.serverResponseTimeoutLayoutControlItem, "serverResponseTimeoutLayoutControlItem");
            this.serverResponseTimeoutLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.serverResponseTimeoutLayoutControlItem.Name = "serverResponseTimeoutLayoutControlItem";
            this.serverResponseTimeoutLayoutControlItem.Size = new System.Drawing.Size(484, 24);
            this.serverResponseTimeoutLayoutControlItem.TextSize = new System.Drawing.Size(123, 13);
            // 
            // domainLayoutControlItem
            // 
            this.domainLayoutControlItem.Control = this.ipAddressControlTextEdit;
            resources.ApplyResources(this.domainLayoutControlItem, "domainLayoutControlItem");
            this.domainLayoutControlItem.Location = new System.Drawing.Point(0, 48);
            this.domainLayoutControlItem.Name = "domainLayoutControlItem";
            this.domainLayoutControlItem.Size = new System.Drawing.Size(484, 24);
            this.domainLayoutControlItem.TextSize = new System.Drawing.Size(123, 13);
            // 
            // portLayoutControlItem
            // 
            this.portLayoutControlItem.Control = this.portSpinEdit;
            resources.ApplyResources(this.portLayoutControlItem, "portLayoutControlItem");
            this.portLayoutControlItem.Location = new System.Drawing.Point(0, 72);
            this.portLayoutControlItem.Name = "portLayoutControlItem";
            this.portLayoutControlItem.Size = new System.Drawing.Size(484, 24);
            this.portLayoutControlItem.TextSize = new System.Drawing.Size(123, 13);
            // 
            // maxUploadHomeLayoutControlItem
            // 
            this.maxUploadHomeLayoutControlItem.Control = this.maxUploadHomeSpinEdit;
            resources.ApplyResources(this.maxUploadHomeLayoutControlItem, "maxUploadHomeLayoutControlItem");
            this.maxUploadHomeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.maxUploadHomeLayoutControlItem.Name = "maxUploadHomeLayoutControlItem";
            this.maxUploadHomeLayoutControlItem.Size = new System.Drawing.Size(243, 24);
            this.maxUploadHomeLayoutControlItem.TextSize = new System.Drawing.Size(123, 13);
            // 
            // maxUploadRoamingLayoutControlItem
            // 
            this.maxUploadRoamingLayoutControlItem.Control = this.maxUploadRoamingSpinEdit;
            resources.ApplyResources(this.maxUploadRoamingLayoutControlItem, "maxUploadRoamingLayoutControlItem");
            this.maxUploadRoamingLayoutControlItem.Location = new System.Drawing.Point(0, 24);
            this.maxUploadRoamingLayoutControlItem.Name = "maxUploadRoamingLayoutControlItem";
            this.maxUploadRoamingLayoutControlItem.Size = new System.Drawing.Size(243, 64);
            this.maxUploadRoamingLayoutControlItem.TextSize = new System.Drawing.Size(123, 13);
            // 
            // smsRoamingLayoutControlItem
            // 
            this.smsRoamingLayoutControlItem.Control = this.roamingSmsLookUpEdit;
            resources.ApplyResources(this.smsRoamingLayoutControlItem, "smsRoamingLayoutControlItem");
            this.smsRoamingLayoutControlItem.Location = new System.Drawing.Point(243, 24);
            this.smsRoamingLayoutControlItem.Name = "smsRoamingLayoutControlItem";
            this.smsRoamingLayoutControlItem.Size = new System.Drawing.Size(217, 64);
            this.smsRoamingLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.smsRoamingLayoutControlItem.TextSize = new System.Drawing.Size(100, 13);
            this.smsRoamingLayoutControlItem.TextToControlDistance = 5;
            // 
            // smsHomeLayoutControlItem
            // 
            this.smsHomeLayoutControlItem.Control = this.homeSmsLookUpEdit;
            resources.ApplyResources(this.smsHomeLayoutControlItem, "smsHomeLayoutControlItem");
            this.smsHomeLayoutControlItem.Location = new System.Drawing.Point(243, 0);
            this.smsHomeLayoutControlItem.Name = "smsHomeLayoutControlItem";
            this.smsHomeLayoutControlItem.Size = new System.Drawing.Size(217, 24);
            this.smsHomeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.smsHomeLayoutControlItem.TextSize = new System.Drawing.Size(100, 13);
            this.smsHomeLayoutControlItem.TextToControlDistance = 5;
            // 
            // protocolLayoutControlItem
            // 
            this.protocolLayoutControlItem.Control = this.protocolLookUpEdit;
            resources.ApplyResources(this.protocolLayoutControlItem, "protocolLayoutControlItem");
            this.protocolLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this.protocolLayoutControlItem.Name = "protocolLayoutControlItem";
            this.protocolLayoutControlItem.Size = new System.Drawing.Size(484, 24);
            this.protocolLayoutControlItem.TextSize = new System.Drawing.Size(123, 13);
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.maxUploadHomeLayoutControlItem,
            this.smsHomeLayoutControlItem,
            this.smsRoamingLayoutControlItem,
            this.maxUploadRoamingLayoutControlItem});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 96);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(484, 112);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // parametersLayoutControlGroup
            // 
            resources.ApplyResources(this.parametersLayoutControlGroup, "parametersLayoutControlGroup");
            this.parametersLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.protocolLayoutControlItem,
            this.serverResponseTimeoutLayoutControlItem,
            this.domainLayoutControlItem,
            this.portLayoutControlItem,
            this.layoutControlGroup2});
            this.parametersLayoutControlGroup.Location = new System.Drawing.Point(0, 24);
            this.parametersLayoutControlGroup.Name = "parametersLayoutControlGroup";
            this.parametersLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.parametersLayoutControlGroup.Size = new System.Drawing.Size(486, 210);
            this.parametersLayoutControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.parametersLayoutControlGroup.TextVisible = false;
            // 
            // GprsPanel
            //
            resources.ApplyResources(this, "$this");
            this.Name = "GprsPanel";
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.homeSmsLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.roamingSmsLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gprsContextActivationLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.protocolLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ipAddressControlTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadHomeSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadRoamingSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gprsEnableLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.serverResponseTimeoutLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.domainLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.portLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadHomeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadRoamingLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsRoamingLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smsHomeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.protocolLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.parametersLayoutControlGroup)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LookUpEdit gprsContextActivationLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit protocolLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit timeoutSpinEdit;
        private DevExpress.XtraEditors.SpinEdit maxUploadHomeSpinEdit;
        private DevExpress.XtraEditors.SpinEdit maxUploadRoamingSpinEdit;
        private DevExpress.XtraEditors.TextEdit ipAddressControlTextEdit;
        private DevExpress.XtraEditors.SpinEdit portSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit roamingSmsLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit homeSmsLookUpEdit;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem gprsEnableLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem serverResponseTimeoutLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem domainLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem portLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem maxUploadHomeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem maxUploadRoamingLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem smsRoamingLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem smsHomeLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem protocolLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup parametersLayoutControlGroup;
    }
}
