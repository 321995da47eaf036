using System.Windows.Forms;
using tavl.Properties;
using Jalterex.Windows.Forms;

namespace tavl
{
    partial class FrmEditDriver
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.SimpleButton btCancel;
        internal DevExpress.XtraEditors.SimpleButton btSave;
        internal DevExpress.XtraEditors.TextEdit tbName;
        internal DevExpress.XtraEditors.TextEdit tbGSM;
        internal DevExpress.XtraEditors.TextEdit tbNotes;
        private System.Windows.Forms.Label label4;
        internal DevExpress.XtraEditors.TextEdit iButtonIdTextBox;
        private ErrorProviderFix errorProvider;
        internal DevExpress.XtraEditors.TextEdit tachoDriverIdTextBox;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.CheckBox tachoDriverIdExpiresCheckBox;
        internal System.Windows.Forms.CheckBox iButtonIdExpirescheckBox;
        internal System.Windows.Forms.DateTimePicker iButtonIdDateTimePicker;
        internal System.Windows.Forms.DateTimePicker tachoDriverIdDateTimePicker;
        internal System.Windows.Forms.CheckBox rfidIdExpiresCheckBox;
        internal System.Windows.Forms.DateTimePicker rfidIdDateTimePicker;
        internal DevExpress.XtraEditors.TextEdit rfidIdTextBox;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if ( disposing && (components != null) )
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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditDriver));
            this.tbName = new DevExpress.XtraEditors.TextEdit();
            this.tbGSM = new DevExpress.XtraEditors.TextEdit();
            this.tbNotes = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btSave = new DevExpress.XtraEditors.SimpleButton();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.label4 = new System.Windows.Forms.Label();
            this.iButtonIdTextBox = new DevExpress.XtraEditors.TextEdit();
            this.tachoDriverIdTextBox = new DevExpress.XtraEditors.TextEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.tachoDriverIdDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.tachoDriverIdExpiresCheckBox = new System.Windows.Forms.CheckBox();
            this.iButtonIdExpirescheckBox = new System.Windows.Forms.CheckBox();
            this.iButtonIdDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.errorProvider = new ErrorProviderFix();
            this.rfidIdTextBox = new DevExpress.XtraEditors.TextEdit();
            this.rfidIdExpiresCheckBox = new System.Windows.Forms.CheckBox();
            this.rfidIdDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGSM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNotes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonIdTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rfidIdTextBox.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tbName
            // 
            resources.ApplyResources(this.tbName, "tbName");
            this.errorProvider.SetIconAlignment(this.tbName, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbName.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tbName, ((int)(resources.GetObject("tbName.IconPadding"))));
            this.tbName.Name = "tbName";
            this.tbName.Properties.AccessibleDescription = resources.GetString("tbName.Properties.AccessibleDescription");
            this.tbName.Properties.AccessibleName = resources.GetString("tbName.Properties.AccessibleName");
            this.tbName.Properties.AutoHeight = ((bool)(resources.GetObject("tbName.Properties.AutoHeight")));
            this.tbName.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbName.Properties.Mask.AutoComplete")));
            this.tbName.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbName.Properties.Mask.BeepOnError")));
            this.tbName.Properties.Mask.EditMask = resources.GetString("tbName.Properties.Mask.EditMask");
            this.tbName.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbName.Properties.Mask.IgnoreMaskBlank")));
            this.tbName.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbName.Properties.Mask.MaskType")));
            this.tbName.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbName.Properties.Mask.PlaceHolder")));
            this.tbName.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbName.Properties.Mask.SaveLiteral")));
            this.tbName.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbName.Properties.Mask.ShowPlaceHolders")));
            this.tbName.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbName.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbName.Properties.NullValuePrompt = resources.GetString("tbName.Properties.NullValuePrompt");
            this.tbName.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbName.Properties.NullValuePromptShowForEmptyValue")));
            this.tbName.Validating += new System.ComponentModel.CancelEventHandler(this.tbName_Validating);
            // 
            // tbGSM
            // 
            resources.ApplyResources(this.tbGSM, "tbGSM");
            this.errorProvider.SetIconAlignment(this.tbGSM, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbGSM.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tbGSM, ((int)(resources.GetObject("tbGSM.IconPadding"))));
            this.tbGSM.Name = "tbGSM";
            this.tbGSM.Properties.AccessibleDescription = resources.GetString("tbGSM.Properties.AccessibleDescription");
            this.tbGSM.Properties.AccessibleName = resources.GetString("tbGSM.Properties.AccessibleName");
            this.tbGSM.Properties.AutoHeight = ((bool)(resources.GetObject("tbGSM.Properties.AutoHeight")));
            this.tbGSM.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbGSM.Properties.Mask.AutoComplete")));
            this.tbGSM.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbGSM.Properties.Mask.BeepOnError")));
            this.tbGSM.Properties.Mask.EditMask = resources.GetString("tbGSM.Properties.Mask.EditMask");
            this.tbGSM.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbGSM.Properties.Mask.IgnoreMaskBlank")));
            this.tbGSM.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbGSM.Properties.Mask.MaskType")));
            this.tbGSM.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbGSM.Properties.Mask.PlaceHolder")));
            this.tbGSM.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbGSM.Properties.Mask.SaveLiteral")));
            this.tbGSM.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbGSM.Properties.Mask.ShowPlaceHolders")));
            this.tbGSM.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbGSM.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbGSM.Properties.NullValuePrompt = resources.GetString("tbGSM.Properties.NullValuePrompt");
            this.tbGSM.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbGSM.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // tbNotes
            // 
            resources.ApplyResources(this.tbNotes, "tbNotes");
            this.errorProvider.SetIconAlignment(this.tbNotes, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tbNotes.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tbNotes, ((int)(resources.GetObject("tbNotes.IconPadding"))));
            this.tbNotes.Name = "tbNotes";
            this.tbNotes.Properties.AccessibleDescription = resources.GetString("tbNotes.Properties.AccessibleDescription");
            this.tbNotes.Properties.AccessibleName = resources.GetString("tbNotes.Properties.AccessibleName");
            this.tbNotes.Properties.AutoHeight = ((bool)(resources.GetObject("tbNotes.Properties.AutoHeight")));
            this.tbNotes.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tbNotes.Properties.Mask.AutoComplete")));
            this.tbNotes.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tbNotes.Properties.Mask.BeepOnError")));
            this.tbNotes.Properties.Mask.EditMask = resources.GetString("tbNotes.Properties.Mask.EditMask");
            this.tbNotes.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tbNotes.Properties.Mask.IgnoreMaskBlank")));
            this.tbNotes.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tbNotes.Properties.Mask.MaskType")));
            this.tbNotes.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tbNotes.Properties.Mask.PlaceHolder")));
            this.tbNotes.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tbNotes.Properties.Mask.SaveLiteral")));
            this.tbNotes.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tbNotes.Properties.Mask.ShowPlaceHolders")));
            this.tbNotes.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tbNotes.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tbNotes.Properties.NullValuePrompt = resources.GetString("tbNotes.Properties.NullValuePrompt");
            this.tbNotes.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tbNotes.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.label3.Name = "label3";
            // 
            // btSave
            // 
            resources.ApplyResources(this.btSave, "btSave");
            this.errorProvider.SetIconAlignment(this.btSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btSave.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btSave, ((int)(resources.GetObject("btSave.IconPadding"))));
            this.btSave.Name = "btSave";
            this.btSave.Click += new System.EventHandler(this.btSave_Click);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.CausesValidation = false;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetIconAlignment(this.btCancel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btCancel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.btCancel, ((int)(resources.GetObject("btCancel.IconPadding"))));
            this.btCancel.Name = "btCancel";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.label4.Name = "label4";
            // 
            // iButtonIdTextBox
            // 
            resources.ApplyResources(this.iButtonIdTextBox, "iButtonIdTextBox");
            this.errorProvider.SetIconAlignment(this.iButtonIdTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("iButtonIdTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.iButtonIdTextBox, ((int)(resources.GetObject("iButtonIdTextBox.IconPadding"))));
            this.iButtonIdTextBox.Name = "iButtonIdTextBox";
            this.iButtonIdTextBox.Properties.AccessibleDescription = resources.GetString("iButtonIdTextBox.Properties.AccessibleDescription");
            this.iButtonIdTextBox.Properties.AccessibleName = resources.GetString("iButtonIdTextBox.Properties.AccessibleName");
            this.iButtonIdTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("iButtonIdTextBox.Properties.AutoHeight")));
            this.iButtonIdTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("iButtonIdTextBox.Properties.Mask.AutoComplete")));
            this.iButtonIdTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("iButtonIdTextBox.Properties.Mask.BeepOnError")));
            this.iButtonIdTextBox.Properties.Mask.EditMask = resources.GetString("iButtonIdTextBox.Properties.Mask.EditMask");
            this.iButtonIdTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("iButtonIdTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.iButtonIdTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("iButtonIdTextBox.Properties.Mask.MaskType")));
            this.iButtonIdTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("iButtonIdTextBox.Properties.Mask.PlaceHolder")));
            this.iButtonIdTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("iButtonIdTextBox.Properties.Mask.SaveLiteral")));
            this.iButtonIdTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("iButtonIdTextBox.Properties.Mask.ShowPlaceHolders")));
            this.iButtonIdTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("iButtonIdTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.iButtonIdTextBox.Properties.NullValuePrompt = resources.GetString("iButtonIdTextBox.Properties.NullValuePrompt");
            this.iButtonIdTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("iButtonIdTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.iButtonIdTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.iButtonIdTextBox_Validating);
            // 
            // tachoDriverIdTextBox
            // 
            resources.ApplyResources(this.tachoDriverIdTextBox, "tachoDriverIdTextBox");
            this.errorProvider.SetIconAlignment(this.tachoDriverIdTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tachoDriverIdTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tachoDriverIdTextBox, ((int)(resources.GetObject("tachoDriverIdTextBox.IconPadding"))));
            this.tachoDriverIdTextBox.Name = "tachoDriverIdTextBox";
            this.tachoDriverIdTextBox.Properties.AccessibleDescription = resources.GetString("tachoDriverIdTextBox.Properties.AccessibleDescription");
            this.tachoDriverIdTextBox.Properties.AccessibleName = resources.GetString("tachoDriverIdTextBox.Properties.AccessibleName");
            this.tachoDriverIdTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("tachoDriverIdTextBox.Properties.AutoHeight")));
            this.tachoDriverIdTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("tachoDriverIdTextBox.Properties.Mask.AutoComplete")));
            this.tachoDriverIdTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("tachoDriverIdTextBox.Properties.Mask.BeepOnError")));
            this.tachoDriverIdTextBox.Properties.Mask.EditMask = resources.GetString("tachoDriverIdTextBox.Properties.Mask.EditMask");
            this.tachoDriverIdTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("tachoDriverIdTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.tachoDriverIdTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("tachoDriverIdTextBox.Properties.Mask.MaskType")));
            this.tachoDriverIdTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("tachoDriverIdTextBox.Properties.Mask.PlaceHolder")));
            this.tachoDriverIdTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("tachoDriverIdTextBox.Properties.Mask.SaveLiteral")));
            this.tachoDriverIdTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("tachoDriverIdTextBox.Properties.Mask.ShowPlaceHolders")));
            this.tachoDriverIdTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("tachoDriverIdTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.tachoDriverIdTextBox.Properties.NullValuePrompt = resources.GetString("tachoDriverIdTextBox.Properties.NullValuePrompt");
            this.tachoDriverIdTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("tachoDriverIdTextBox.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.errorProvider.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
            this.label5.MaximumSize = new System.Drawing.Size(100, 0);
            this.label5.Name = "label5";
            // 
            // tachoDriverIdDateTimePicker
            // 
            resources.ApplyResources(this.tachoDriverIdDateTimePicker, "tachoDriverIdDateTimePicker");
            this.errorProvider.SetIconAlignment(this.tachoDriverIdDateTimePicker, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tachoDriverIdDateTimePicker.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tachoDriverIdDateTimePicker, ((int)(resources.GetObject("tachoDriverIdDateTimePicker.IconPadding"))));
            this.tachoDriverIdDateTimePicker.Name = "tachoDriverIdDateTimePicker";
            // 
            // tachoDriverIdExpiresCheckBox
            // 
            resources.ApplyResources(this.tachoDriverIdExpiresCheckBox, "tachoDriverIdExpiresCheckBox");
            this.errorProvider.SetIconAlignment(this.tachoDriverIdExpiresCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tachoDriverIdExpiresCheckBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tachoDriverIdExpiresCheckBox, ((int)(resources.GetObject("tachoDriverIdExpiresCheckBox.IconPadding"))));
            this.tachoDriverIdExpiresCheckBox.Name = "tachoDriverIdExpiresCheckBox";
            this.tachoDriverIdExpiresCheckBox.UseVisualStyleBackColor = true;
            this.tachoDriverIdExpiresCheckBox.CheckedChanged += new System.EventHandler(this.driverIdExpiresCheckBox_CheckedChanged);
            // 
            // iButtonIdExpirescheckBox
            // 
            resources.ApplyResources(this.iButtonIdExpirescheckBox, "iButtonIdExpirescheckBox");
            this.errorProvider.SetIconAlignment(this.iButtonIdExpirescheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("iButtonIdExpirescheckBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.iButtonIdExpirescheckBox, ((int)(resources.GetObject("iButtonIdExpirescheckBox.IconPadding"))));
            this.iButtonIdExpirescheckBox.Name = "iButtonIdExpirescheckBox";
            this.iButtonIdExpirescheckBox.UseVisualStyleBackColor = true;
            this.iButtonIdExpirescheckBox.CheckedChanged += new System.EventHandler(this.iButtonIdExpirescheckBox_CheckedChanged);
            // 
            // iButtonIdDateTimePicker
            // 
            resources.ApplyResources(this.iButtonIdDateTimePicker, "iButtonIdDateTimePicker");
            this.errorProvider.SetIconAlignment(this.iButtonIdDateTimePicker, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("iButtonIdDateTimePicker.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.iButtonIdDateTimePicker, ((int)(resources.GetObject("iButtonIdDateTimePicker.IconPadding"))));
            this.iButtonIdDateTimePicker.Name = "iButtonIdDateTimePicker";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // rfidIdTextBox
            // 
            resources.ApplyResources(this.rfidIdTextBox, "rfidIdTextBox");
            this.errorProvider.SetIconAlignment(this.rfidIdTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rfidIdTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rfidIdTextBox, ((int)(resources.GetObject("rfidIdTextBox.IconPadding"))));
            this.rfidIdTextBox.Name = "rfidIdTextBox";
            this.rfidIdTextBox.Properties.AccessibleDescription = resources.GetString("rfidIdTextBox.Properties.AccessibleDescription");
            this.rfidIdTextBox.Properties.AccessibleName = resources.GetString("rfidIdTextBox.Properties.AccessibleName");
            this.rfidIdTextBox.Properties.AutoHeight = ((bool)(resources.GetObject("rfidIdTextBox.Properties.AutoHeight")));
            this.rfidIdTextBox.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("rfidIdTextBox.Properties.Mask.AutoComplete")));
            this.rfidIdTextBox.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("rfidIdTextBox.Properties.Mask.BeepOnError")));
            this.rfidIdTextBox.Properties.Mask.EditMask = resources.GetString("rfidIdTextBox.Properties.Mask.EditMask");
            this.rfidIdTextBox.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("rfidIdTextBox.Properties.Mask.IgnoreMaskBlank")));
            this.rfidIdTextBox.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("rfidIdTextBox.Properties.Mask.MaskType")));
            this.rfidIdTextBox.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("rfidIdTextBox.Properties.Mask.PlaceHolder")));
            this.rfidIdTextBox.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("rfidIdTextBox.Properties.Mask.SaveLiteral")));
            this.rfidIdTextBox.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("rfidIdTextBox.Properties.Mask.ShowPlaceHolders")));
            this.rfidIdTextBox.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("rfidIdTextBox.Properties.Mask.UseMaskAsDisplayFormat")));
            this.rfidIdTextBox.Properties.NullValuePrompt = resources.GetString("rfidIdTextBox.Properties.NullValuePrompt");
            this.rfidIdTextBox.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("rfidIdTextBox.Properties.NullValuePromptShowForEmptyValue")));
            this.rfidIdTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.rfidIdTextBox_Validating);
            // 
            // rfidIdExpiresCheckBox
            // 
            resources.ApplyResources(this.rfidIdExpiresCheckBox, "rfidIdExpiresCheckBox");
            this.errorProvider.SetIconAlignment(this.rfidIdExpiresCheckBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rfidIdExpiresCheckBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rfidIdExpiresCheckBox, ((int)(resources.GetObject("rfidIdExpiresCheckBox.IconPadding"))));
            this.rfidIdExpiresCheckBox.Name = "rfidIdExpiresCheckBox";
            this.rfidIdExpiresCheckBox.UseVisualStyleBackColor = true;
            this.rfidIdExpiresCheckBox.CheckedChanged += new System.EventHandler(this.rfidIdExpirescheckBox_CheckedChanged);
            // 
            // rfidIdDateTimePicker
            // 
            resources.ApplyResources(this.rfidIdDateTimePicker, "rfidIdDateTimePicker");
            this.errorProvider.SetIconAlignment(this.rfidIdDateTimePicker, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rfidIdDateTimePicker.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.rfidIdDateTimePicker, ((int)(resources.GetObject("rfidIdDateTimePicker.IconPadding"))));
            this.rfidIdDateTimePicker.Name = "rfidIdDateTimePicker";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.errorProvider.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
            this.label6.Name = "label6";
            // 
            // FrmEditDriver
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btSave;
            this.CancelButton = this.btCancel;
            this.Controls.Add(this.rfidIdExpiresCheckBox);
            this.Controls.Add(this.rfidIdDateTimePicker);
            this.Controls.Add(this.rfidIdTextBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.iButtonIdExpirescheckBox);
            this.Controls.Add(this.iButtonIdDateTimePicker);
            this.Controls.Add(this.tachoDriverIdExpiresCheckBox);
            this.Controls.Add(this.tachoDriverIdDateTimePicker);
            this.Controls.Add(this.tachoDriverIdTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.iButtonIdTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btSave);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbNotes);
            this.Controls.Add(this.tbGSM);
            this.Controls.Add(this.tbName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEditDriver";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.tbName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbGSM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNotes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iButtonIdTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tachoDriverIdTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rfidIdTextBox.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
