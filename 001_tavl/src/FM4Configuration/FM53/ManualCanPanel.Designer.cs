namespace tavl.FM4Configuration.FM53
{
    partial class ManualCanPanel
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label propertyLabel;
        private System.Windows.Forms.GroupBox gpbCanInput;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblCanId;
        private System.Windows.Forms.Panel pnlOoutputDataMask1;
        private System.Windows.Forms.Label lblLsb1;
        private System.Windows.Forms.Label lblMsb1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblLsb2;
        private System.Windows.Forms.Label lblMsb2;
        private System.Windows.Forms.Label label2;
        private Jalterex.Windows.Forms.ExtendedTextBox eTxbCanId;
        private System.Windows.Forms.Label lblCanIdType;
        private System.Windows.Forms.Label lblOutputDataMask;
        private System.Windows.Forms.ErrorProvider canInputErrorProvider;
        private System.Windows.Forms.ToolTip canInputToolTip;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraEditors.ListBoxControl propertyInputListBoxControl;
        private DevExpress.XtraEditors.LookUpEdit idTypeLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit canModeLookUpEdit;
        private DevExpress.XtraEditors.LookUpEdit enableLookUpEdit;
        private System.Windows.Forms.TableLayoutPanel pnlOoutputDataMask;
        private DevExpress.XtraEditors.CheckEdit outDataMask1CheckEdit;
        private DevExpress.XtraEditors.CheckEdit outDataMask2CheckEdit;
        private DevExpress.XtraEditors.CheckEdit outDataMask3CheckEdit;
        private DevExpress.XtraEditors.CheckEdit outDataMask4CheckEdit;
        private DevExpress.XtraEditors.CheckEdit outDataMask5CheckEdit;
        private DevExpress.XtraEditors.CheckEdit outDataMask6CheckEdit;
        private DevExpress.XtraEditors.CheckEdit outDataMask7CheckEdit;
        private DevExpress.XtraEditors.CheckEdit outDataMask8CheckEdit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.LookUpEdit canBaudrateLookUpEdit;
        private System.Windows.Forms.Label canBoudratelabel;
        private System.Windows.Forms.Label label7;
        private DevExpress.XtraEditors.TextEdit bytesAvailableTextBox;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManualCanPanel));
            this.propertyLabel = new System.Windows.Forms.Label();
            this.gpbCanInput = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.lblCanId = new System.Windows.Forms.Label();
            this.lblOutputDataMask = new System.Windows.Forms.Label();
            this.enableLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblLsb2 = new System.Windows.Forms.Label();
            this.lblMsb2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.eTxbCanId = new Jalterex.Windows.Forms.ExtendedTextBox(this.components);
            this.pnlOoutputDataMask1 = new System.Windows.Forms.Panel();
            this.pnlOoutputDataMask = new System.Windows.Forms.TableLayoutPanel();
            this.outDataMask1CheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.outDataMask2CheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.outDataMask3CheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.outDataMask4CheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.outDataMask5CheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.outDataMask6CheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.outDataMask7CheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.outDataMask8CheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.lblLsb1 = new System.Windows.Forms.Label();
            this.lblMsb1 = new System.Windows.Forms.Label();
            this.lblCanIdType = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.idTypeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.bytesAvailableTextBox = new DevExpress.XtraEditors.TextEdit();
            this.canModeLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.canInputErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.canInputToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.propertyInputListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.canBaudrateLookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.canBoudratelabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            this.gpbCanInput.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enableLookUpEdit.Properties)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlOoutputDataMask1.SuspendLayout();
            this.pnlOoutputDataMask.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask1CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask2CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask3CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask4CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask5CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask6CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask7CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask8CheckEdit.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.idTypeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bytesAvailableTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.canModeLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.canInputErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputListBoxControl)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.canBaudrateLookUpEdit.Properties)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel4);
            this.panel.Controls.Add(this.propertyLabel);
            resources.ApplyResources(this.panel, "panel");
            // 
            // topLabel
            // 
            this.topLabel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("topLabel.Appearance.Font")));
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // propertyLabel
            // 
            resources.ApplyResources(this.propertyLabel, "propertyLabel");
            this.propertyLabel.Name = "propertyLabel";
            // 
            // gpbCanInput
            // 
            this.gpbCanInput.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.gpbCanInput, "gpbCanInput");
            this.gpbCanInput.Name = "gpbCanInput";
            this.gpbCanInput.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblCanId, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblOutputDataMask, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.enableLookUpEdit, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.pnlOoutputDataMask1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCanIdType, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.bytesAvailableTextBox, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // lblCanId
            // 
            resources.ApplyResources(this.lblCanId, "lblCanId");
            this.lblCanId.Name = "lblCanId";
            // 
            // lblOutputDataMask
            // 
            resources.ApplyResources(this.lblOutputDataMask, "lblOutputDataMask");
            this.lblOutputDataMask.Name = "lblOutputDataMask";
            // 
            // enableLookUpEdit
            // 
            resources.ApplyResources(this.enableLookUpEdit, "enableLookUpEdit");
            this.enableLookUpEdit.Name = "enableLookUpEdit";
            this.enableLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("enableLookUpEdit.Properties.Buttons"))))});
            this.enableLookUpEdit.EditValueChanged += new System.EventHandler(this.enableLookUpEdit_EditValueChanged);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.lblLsb2);
            this.panel1.Controls.Add(this.lblMsb2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.eTxbCanId);
            this.panel1.Name = "panel1";
            // 
            // lblLsb2
            // 
            this.lblLsb2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLsb2, "lblLsb2");
            this.lblLsb2.Name = "lblLsb2";
            // 
            // lblMsb2
            // 
            this.lblMsb2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblMsb2, "lblMsb2");
            this.lblMsb2.Name = "lblMsb2";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // eTxbCanId
            // 
            resources.ApplyResources(this.eTxbCanId, "eTxbCanId");
            this.eTxbCanId.Name = "eTxbCanId";
            this.eTxbCanId.ValidationOptions = Jalterex.Windows.Forms.ValidationOption.Hexadecimal;
            // 
            // pnlOoutputDataMask1
            // 
            resources.ApplyResources(this.pnlOoutputDataMask1, "pnlOoutputDataMask1");
            this.pnlOoutputDataMask1.Controls.Add(this.pnlOoutputDataMask);
            this.pnlOoutputDataMask1.Controls.Add(this.lblLsb1);
            this.pnlOoutputDataMask1.Controls.Add(this.lblMsb1);
            this.pnlOoutputDataMask1.Name = "pnlOoutputDataMask1";
            // 
            // pnlOoutputDataMask
            // 
            resources.ApplyResources(this.pnlOoutputDataMask, "pnlOoutputDataMask");
            this.pnlOoutputDataMask.Controls.Add(this.outDataMask1CheckEdit, 7, 0);
            this.pnlOoutputDataMask.Controls.Add(this.outDataMask2CheckEdit, 6, 0);
            this.pnlOoutputDataMask.Controls.Add(this.outDataMask3CheckEdit, 5, 0);
            this.pnlOoutputDataMask.Controls.Add(this.outDataMask4CheckEdit, 4, 0);
            this.pnlOoutputDataMask.Controls.Add(this.outDataMask5CheckEdit, 3, 0);
            this.pnlOoutputDataMask.Controls.Add(this.outDataMask6CheckEdit, 2, 0);
            this.pnlOoutputDataMask.Controls.Add(this.outDataMask7CheckEdit, 1, 0);
            this.pnlOoutputDataMask.Controls.Add(this.outDataMask8CheckEdit, 0, 0);
            this.pnlOoutputDataMask.Name = "pnlOoutputDataMask";
            // 
            // outDataMask1CheckEdit
            // 
            resources.ApplyResources(this.outDataMask1CheckEdit, "outDataMask1CheckEdit");
            this.outDataMask1CheckEdit.Name = "outDataMask1CheckEdit";
            this.outDataMask1CheckEdit.Properties.Caption = resources.GetString("outDataMask1CheckEdit.Properties.Caption");
            this.outDataMask1CheckEdit.CheckedChanged += new System.EventHandler(this.outDataMaskCheckEdit_CheckedChanged);
            // 
            // outDataMask2CheckEdit
            // 
            resources.ApplyResources(this.outDataMask2CheckEdit, "outDataMask2CheckEdit");
            this.outDataMask2CheckEdit.Name = "outDataMask2CheckEdit";
            this.outDataMask2CheckEdit.Properties.Caption = resources.GetString("outDataMask2CheckEdit.Properties.Caption");
            this.outDataMask2CheckEdit.CheckedChanged += new System.EventHandler(this.outDataMaskCheckEdit_CheckedChanged);
            // 
            // outDataMask3CheckEdit
            // 
            resources.ApplyResources(this.outDataMask3CheckEdit, "outDataMask3CheckEdit");
            this.outDataMask3CheckEdit.Name = "outDataMask3CheckEdit";
            this.outDataMask3CheckEdit.Properties.Caption = resources.GetString("outDataMask3CheckEdit.Properties.Caption");
            this.outDataMask3CheckEdit.CheckedChanged += new System.EventHandler(this.outDataMaskCheckEdit_CheckedChanged);
            // 
            // outDataMask4CheckEdit
            // 
            resources.ApplyResources(this.outDataMask4CheckEdit, "outDataMask4CheckEdit");
            this.outDataMask4CheckEdit.Name = "outDataMask4CheckEdit";
            this.outDataMask4CheckEdit.Properties.Caption = resources.GetString("outDataMask4CheckEdit.Properties.Caption");
            this.outDataMask4CheckEdit.CheckedChanged += new System.EventHandler(this.outDataMaskCheckEdit_CheckedChanged);
            // 
            // outDataMask5CheckEdit
            // 
            resources.ApplyResources(this.outDataMask5CheckEdit, "outDataMask5CheckEdit");
            this.outDataMask5CheckEdit.Name = "outDataMask5CheckEdit";
            this.outDataMask5CheckEdit.Properties.Caption = resources.GetString("outDataMask5CheckEdit.Properties.Caption");
            this.outDataMask5CheckEdit.CheckedChanged += new System.EventHandler(this.outDataMaskCheckEdit_CheckedChanged);
            // 
            // outDataMask6CheckEdit
            // 
            resources.ApplyResources(this.outDataMask6CheckEdit, "outDataMask6CheckEdit");
            this.outDataMask6CheckEdit.Name = "outDataMask6CheckEdit";
            this.outDataMask6CheckEdit.Properties.Caption = resources.GetString("outDataMask6CheckEdit.Properties.Caption");
            this.outDataMask6CheckEdit.CheckedChanged += new System.EventHandler(this.outDataMaskCheckEdit_CheckedChanged);
            // 
            // outDataMask7CheckEdit
            // 
            resources.ApplyResources(this.outDataMask7CheckEdit, "outDataMask7CheckEdit");
            this.outDataMask7CheckEdit.Name = "outDataMask7CheckEdit";
            this.outDataMask7CheckEdit.Properties.Caption = resources.GetString("outDataMask7CheckEdit.Properties.Caption");
            this.outDataMask7CheckEdit.CheckedChanged += new System.EventHandler(this.outDataMaskCheckEdit_CheckedChanged);
            // 
            // outDataMask8CheckEdit
            // 
            resources.ApplyResources(this.outDataMask8CheckEdit, "outDataMask8CheckEdit");
            this.outDataMask8CheckEdit.Name = "outDataMask8CheckEdit";
            this.outDataMask8CheckEdit.Properties.Caption = resources.GetString("outDataMask8CheckEdit.Properties.Caption");
            this.outDataMask8CheckEdit.CheckedChanged += new System.EventHandler(this.outDataMaskCheckEdit_CheckedChanged);
            // 
            // lblLsb1
            // 
            this.lblLsb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblLsb1, "lblLsb1");
            this.lblLsb1.Name = "lblLsb1";
            // 
            // lblMsb1
            // 
            this.lblMsb1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.lblMsb1, "lblMsb1");
            this.lblMsb1.Name = "lblMsb1";
            // 
            // lblCanIdType
            // 
            resources.ApplyResources(this.lblCanIdType, "lblCanIdType");
            this.lblCanIdType.Name = "lblCanIdType";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.idTypeLookUpEdit);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // idTypeLookUpEdit
            // 
            resources.ApplyResources(this.idTypeLookUpEdit, "idTypeLookUpEdit");
            this.idTypeLookUpEdit.Name = "idTypeLookUpEdit";
            this.idTypeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("idTypeLookUpEdit.Properties.Buttons"))))});
            // 
            // bytesAvailableTextBox
            // 
            resources.ApplyResources(this.bytesAvailableTextBox, "bytesAvailableTextBox");
            this.bytesAvailableTextBox.Name = "bytesAvailableTextBox";
            this.bytesAvailableTextBox.Properties.Appearance.Options.UseTextOptions = true;
            this.bytesAvailableTextBox.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.bytesAvailableTextBox.Properties.ReadOnly = true;
            // 
            // canModeLookUpEdit
            // 
            resources.ApplyResources(this.canModeLookUpEdit, "canModeLookUpEdit");
            this.canModeLookUpEdit.Name = "canModeLookUpEdit";
            this.canModeLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("canModeLookUpEdit.Properties.Buttons"))))});
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // canInputErrorProvider
            // 
            this.canInputErrorProvider.ContainerControl = this;
            // 
            // propertyInputListBoxControl
            // 
            resources.ApplyResources(this.propertyInputListBoxControl, "propertyInputListBoxControl");
            this.propertyInputListBoxControl.Name = "propertyInputListBoxControl";
            this.propertyInputListBoxControl.SelectedIndexChanged += new System.EventHandler(this.propertyInputListBoxControl_SelectedIndexChanged);
            this.propertyInputListBoxControl.DrawItem += new DevExpress.XtraEditors.ListBoxDrawItemEventHandler(this.propertyInputListBoxControl_DrawItem);
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.propertyInputListBoxControl, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.gpbCanInput, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.canBaudrateLookUpEdit, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.canBoudratelabel, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label4, 2, 0);
            this.tableLayoutPanel3.Controls.Add(this.canModeLookUpEdit, 3, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // canBaudrateLookUpEdit
            // 
            resources.ApplyResources(this.canBaudrateLookUpEdit, "canBaudrateLookUpEdit");
            this.canBaudrateLookUpEdit.Name = "canBaudrateLookUpEdit";
            this.canBaudrateLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("canBaudrateLookUpEdit.Properties.Buttons"))))});
            // 
            // canBoudratelabel
            // 
            resources.ApplyResources(this.canBoudratelabel, "canBoudratelabel");
            this.canBoudratelabel.Name = "canBoudratelabel";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel2, 0, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // ManualCanPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "ManualCanPanel";
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.gpbCanInput.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enableLookUpEdit.Properties)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlOoutputDataMask1.ResumeLayout(false);
            this.pnlOoutputDataMask.ResumeLayout(false);
            this.pnlOoutputDataMask.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask1CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask2CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask3CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask4CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask5CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask6CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask7CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outDataMask8CheckEdit.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.idTypeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bytesAvailableTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.canModeLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.canInputErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyInputListBoxControl)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.canBaudrateLookUpEdit.Properties)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
