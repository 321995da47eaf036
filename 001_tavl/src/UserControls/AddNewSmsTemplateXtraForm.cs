/*
 * Shows a modal dialog that collects a name and a message text for a new SMS template and submits
 * them to the session's service. Clicking Save trims and checks both fields. CreateTemplete then
 * packs them into a one-row USERSMS table inside a DataSet and passes it to
 * SessionData.Service.CreateSmsTemplate. A positive return closes the dialog with OK. An empty
 * field, a zero or negative return, or an exception leaves Retry as the result for the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using tavl.Properties;
using tavl;
using Telleza.Common.Track;
using Jalterex.Windows.Forms;

namespace tavl.UserControls
{
    public class AddNewSmsTemplateXtraForm : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControlDesription;
        private LabelControl labelControlText;
        private MemoEdit memoEditDescription;
        private MemoEdit memoEditText;
        private SimpleButton simpleButtonSave;
        private SimpleButton simpleButtonCancel;

        public AddNewSmsTemplateXtraForm()
        {
            InitializeComponent();
            this.Icon = Resources.jalterex_ico;            
        }

        private void simpleButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Whitespace-only input counts as empty, and CreateTemplete stores the trimmed
                // text.
                if (memoEditDescription.Text.Trim().Length>0 && memoEditText.Text.Trim().Length>0)
                {              
                    // Only a result above zero counts as success, so 0 or -1 falls through to
                    // Retry.
                    if (CreateTemplete() > 0)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        // The Save button's own DialogResult is OK, so the form result is already
                        // OK when this handler runs. Assigning Retry replaces it so that the
                        // caller does not read a failed save as success.
                        DialogResult = DialogResult.Retry;
                    }
                }
                else
                {
                    RtlAwareMessageBox.Show(this, "SMS template Name and Text fields shoud not be empty!", Resources.CantBeEmpty);
                    DialogResult = DialogResult.Retry;
                }
            }
            catch (Exception ex)
            {
                // Errors from the service call are logged, not shown to the user.
                MainForm.Log.Error(ex);                
                DialogResult = DialogResult.Retry;
            }
        }

        /// <summary>
        /// Returns the service's integer result unchanged, and any exception from the service
        /// propagates to the Save handler.
        /// </summary>
        public int CreateTemplete()
        {
            using (DataSet dsUserSms = new DataSet())
            {
                using (DataTable userSmsTable = new DataTable("USERSMS"))
                {
                    // The row below is filled by column index, so these columns must stay in this
                    // order for indexes 1 to 3 to hit ClientId, Text and Description.
                    userSmsTable.Columns.Add(new DataColumn("UserSmsId", typeof(int)));
                    userSmsTable.Columns.Add(new DataColumn("ClientId", typeof(int)));
                    userSmsTable.Columns.Add(new DataColumn("Text", typeof(string)));
                    userSmsTable.Columns.Add(new DataColumn("Description", typeof(string)));
                    userSmsTable.AcceptChanges();
                    // UserSmsId at index 0 is never assigned, so the row sends DBNull for it.
                    DataRow newUserSmsRow = userSmsTable.NewRow();
                    newUserSmsRow[1] = TrackData.ClientId;
                    newUserSmsRow[2] = memoEditText.Text.Trim();
                    newUserSmsRow[3] = memoEditDescription.Text.Trim();
                    userSmsTable.Rows.Add(newUserSmsRow);
                    dsUserSms.Tables.Add(userSmsTable);

                    return SessionData.Service.CreateSmsTemplate(dsUserSms);
                }
            }
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddNewSmsTemplateXtraForm));
            this.labelControlDesription = new DevExpress.XtraEditors.LabelControl();
            this.labelControlText = new DevExpress.XtraEditors.LabelControl();
            this.memoEditDescription = new DevExpress.XtraEditors.MemoEdit();
            this.memoEditText = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditDescription.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditText.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControlDesription
            // 
            resources.ApplyResources(this.labelControlDesription, "labelControlDesription");
            this.labelControlDesription.Name = "labelControlDesription";
            // 
            // labelControlText
            // 
            resources.ApplyResources(this.labelControlText, "labelControlText");
            this.labelControlText.Name = "labelControlText";
            // 
            // memoEditDescription
            // 
            resources.ApplyResources(this.memoEditDescription, "memoEditDescription");
            this.memoEditDescription.Name = "memoEditDescription";
            this.memoEditDescription.Properties.MaxLength = 100;
            // 
            // memoEditText
            // 
            resources.ApplyResources(this.memoEditText, "memoEditText");
            this.memoEditText.Name = "memoEditText";
            this.memoEditText.Properties.MaxLength = 140;
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.simpleButtonSave, "simpleButtonSave");
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.simpleButtonCancel, "simpleButtonCancel");
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            // 
            // AddNewSmsTemplateXtraForm
            // 
            this.AcceptButton = this.simpleButtonSave;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ControlBox = false;
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.memoEditText);
            this.Controls.Add(this.memoEditDescription);
            this.Controls.Add(this.labelControlText);
            this.Controls.Add(this.labelControlDesription);
            this.Name = "AddNewSmsTemplateXtraForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ((System.ComponentModel.ISupportInitialize)(this.memoEditDescription.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditText.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();            
        }
    }
}
