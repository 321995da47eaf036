/*
 * Dialog that records a new service status for one object row. On load it asks the shared web
 * service for the status types and binds them to the combo box when the completion event fires. OK
 * first requires a non-empty comment and a selected type, then sends an insert; a successful
 * completion closes the dialog with DialogResult.OK. Every request registers its UserState with
 * MainForm's async operation list and removes it on completion, and the cursor shows the busy
 * state in between. The completion handlers are attached to the session-wide service in the
 * constructor and detached in Dispose.
 */
namespace tavl {
	using System;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Reflection;
	using Jalterex.Logging;
	using System.Data;
	using WebRef;

	public class ServiceStatusForm : DevExpress.XtraEditors.XtraForm {
		/// <summary>
		/// Must contain the Number and ObjectId columns, which are read when the dialog opens and
		/// when OK is clicked.
		/// </summary>
		private readonly DataRow objectRow;
		private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public ServiceStatusForm(DataRow objectRow) {
			this.objectRow = objectRow;
			InitializeComponent();
			objectNumberTextBox.Text = objectRow["Number"].ToString();
			SessionData.Service.ReadServiceStatusTypeListCompleted +=   Service_ReadServiceStatusTypeListCompleted;
			SessionData.Service.InsertServiceStatusCompleted += Service_InsertServiceStatusCompleted;
		}

		private void okButton_Click(object sender, EventArgs e) {
			// ValidateChildren runs commentTextBox_Validating. SelectedValue stays null until the
			// type list has loaded and an item is chosen, and in either of these cases the click
			// does nothing.
			if (this.ValidateChildren() && serviceTypeComboBox.SelectedValue != null) {
				setBusyStatus(true);
				var userState = new UserState();
				// SelectedValue holds the ServiceStatusTypeId bound as ValueMember, so the int
				// cast matches the list set up in setServiceStatusTypeList.
				SessionData.Service.InsertServiceStatusAsync(((int)serviceTypeComboBox.SelectedValue), (int)objectRow["ObjectId"], commentTextBox.Text, userState);
				MainForm.Instance.AddAsyncOperation(userState);
			}
		}

		private void ServiceStatusForm_Load(object sender, EventArgs e) {
			serviceTypeComboBox.Select();
			setBusyStatus(true);
			var userState = new UserState();
			SessionData.Service.ReadServiceStatusTypeListAsync(userState);
			MainForm.Instance.AddAsyncOperation(userState);
		}

		private void Service_ReadServiceStatusTypeListCompleted(object sender, ReadServiceStatusTypeListCompletedEventArgs e) {
			setBusyStatus(false);
			MainForm.Instance.RemoveAsyncOperation(e.UserState);
			// On error the exception is rethrown from the handler. On cancellation it is only
			// logged and the combo box stays empty.
			if (e.Error != null) {
				throw e.Error;
			} else if (e.Cancelled) {
				if (log.IsDebugEnabled) {
					log.Debug("Webservice request cancelled by user.");
				}
			} else {
				setServiceStatusTypeList(e.Result);
			}
		}

		private void Service_InsertServiceStatusCompleted(object sender, InsertServiceStatusCompletedEventArgs e) {
			setBusyStatus(false);
			MainForm.Instance.RemoveAsyncOperation(e.UserState);
			if (e.Error != null) {
				throw e.Error;
			} else if (e.Cancelled) {
				if (log.IsDebugEnabled) {
					log.Debug("Webservice request cancelled by user.");
				}
			} else {
				// Setting DialogResult before Close lets a ShowDialog caller see OK; the cancel
				// button returns Cancel instead.
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void setServiceStatusTypeList(DataSet dataSet) {
			// The display and value members are set before DataSource, so the binding uses them as
			// soon as the table is attached.
			serviceTypeComboBox.DisplayMember = "Name";
			serviceTypeComboBox.ValueMember = "ServiceStatusTypeId";
			serviceTypeComboBox.DataSource = dataSet.Tables["ServiceStatusType"];
		}

		private void setBusyStatus(bool busy) {
			if (busy) {
				Cursor = Cursors.AppStarting;
			} else {
				Cursor = Cursors.Default;
			}
		}

		private void commentTextBox_Validating(object sender, CancelEventArgs e) {
			// An empty comment cancels validation and so blocks OK. The cancel button has
			// CausesValidation off, so the dialog can still be dismissed.
			if (commentTextBox.Text.Length == 0) {
				errorProvider.SetIconAlignment(commentTextBox, ErrorIconAlignment.MiddleLeft);
				errorProvider.SetError(commentTextBox, Properties.Resources.RequiredCommentValidationMessage);
				e.Cancel = true;
			} else {
				// Setting an empty error string removes the error icon.
				errorProvider.SetError(commentTextBox, String.Empty);
			}
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			// SessionData.Service outlives this dialog, so the handlers must be detached;
			// otherwise the service would keep the form referenced and keep calling it after it
			// closes.
			if (disposing) {
				SessionData.Service.ReadServiceStatusTypeListCompleted -= Service_ReadServiceStatusTypeListCompleted;
				SessionData.Service.InsertServiceStatusCompleted -= Service_InsertServiceStatusCompleted;
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceStatusForm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.objectLabel = new System.Windows.Forms.Label();
            this.objectNumberTextBox = new System.Windows.Forms.TextBox();
            this.serviceTypeLabel = new System.Windows.Forms.Label();
            this.commentLabel = new System.Windows.Forms.Label();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.serviceTypeComboBox = new System.Windows.Forms.ComboBox();
            this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
            this.okButton = new DevExpress.XtraEditors.SimpleButton();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.objectLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.objectNumberTextBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.serviceTypeLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.commentLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.commentTextBox, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.serviceTypeComboBox, 1, 1);
            this.errorProvider.SetIconAlignment(this.tableLayoutPanel1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tableLayoutPanel1.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.tableLayoutPanel1, ((int)(resources.GetObject("tableLayoutPanel1.IconPadding"))));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // objectLabel
            // 
            resources.ApplyResources(this.objectLabel, "objectLabel");
            this.errorProvider.SetIconAlignment(this.objectLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("objectLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.objectLabel, ((int)(resources.GetObject("objectLabel.IconPadding"))));
            this.objectLabel.Name = "objectLabel";
            // 
            // objectNumberTextBox
            // 
            resources.ApplyResources(this.objectNumberTextBox, "objectNumberTextBox");
            this.errorProvider.SetIconAlignment(this.objectNumberTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("objectNumberTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.objectNumberTextBox, ((int)(resources.GetObject("objectNumberTextBox.IconPadding"))));
            this.objectNumberTextBox.Name = "objectNumberTextBox";
            this.objectNumberTextBox.ReadOnly = true;
            // 
            // serviceTypeLabel
            // 
            resources.ApplyResources(this.serviceTypeLabel, "serviceTypeLabel");
            this.errorProvider.SetIconAlignment(this.serviceTypeLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("serviceTypeLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.serviceTypeLabel, ((int)(resources.GetObject("serviceTypeLabel.IconPadding"))));
            this.serviceTypeLabel.Name = "serviceTypeLabel";
            // 
            // commentLabel
            // 
            resources.ApplyResources(this.commentLabel, "commentLabel");
            this.errorProvider.SetIconAlignment(this.commentLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("commentLabel.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.commentLabel, ((int)(resources.GetObject("commentLabel.IconPadding"))));
            this.commentLabel.Name = "commentLabel";
            // 
            // commentTextBox
            // 
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.errorProvider.SetIconAlignment(this.commentTextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("commentTextBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.commentTextBox, ((int)(resources.GetObject("commentTextBox.IconPadding"))));
            this.commentTextBox.Name = "commentTextBox";
            this.commentTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.commentTextBox_Validating);
            // 
            // serviceTypeComboBox
            // 
            resources.ApplyResources(this.serviceTypeComboBox, "serviceTypeComboBox");
            this.serviceTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.serviceTypeComboBox.FormattingEnabled = true;
            this.errorProvider.SetIconAlignment(this.serviceTypeComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("serviceTypeComboBox.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.serviceTypeComboBox, ((int)(resources.GetObject("serviceTypeComboBox.IconPadding"))));
            this.serviceTypeComboBox.Name = "serviceTypeComboBox";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.CausesValidation = false;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.errorProvider.SetIconAlignment(this.cancelButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("cancelButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.cancelButton, ((int)(resources.GetObject("cancelButton.IconPadding"))));
            this.cancelButton.Name = "cancelButton";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.errorProvider.SetIconAlignment(this.okButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("okButton.IconAlignment"))));
            this.errorProvider.SetIconPadding(this.okButton, ((int)(resources.GetObject("okButton.IconPadding"))));
            this.okButton.Name = "okButton";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            resources.ApplyResources(this.errorProvider, "errorProvider");
            // 
            // ServiceStatusForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServiceStatusForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.ServiceStatusForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);

		}

		private IContainer components;
		private GroupBox groupBox1;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private DevExpress.XtraEditors.SimpleButton okButton;
		private TableLayoutPanel tableLayoutPanel1;
		private Label objectLabel;
		private TextBox objectNumberTextBox;
		private Label serviceTypeLabel;
		private Label commentLabel;
		private TextBox commentTextBox;
		private ComboBox serviceTypeComboBox;
		private ErrorProvider errorProvider;
	}
}
