/*
 * Edits warning policies through a grouped data explorer that has a list grid and a details tab
 * whose controls are bound to the current row of the data source. The constructor trims the
 * details panel for the current user: it hides the service code row for non-admins and the group
 * row when grouping is disabled. It also fills the client combo with either the full client list
 * or only the session's client. The group combo shows a private copy of the shared group list,
 * which is refreshed when that list's source changes and filtered by the selected client. Saving
 * depends on the required-field validators and on a service-code error that OnError sets from a
 * server fault.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Security.Permissions;
using DevExpress.XtraBars;
using tavl.Properties;
using tavl.DataExplorer;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Common.Track;
using tavl;
using System.Globalization;
using Telleza.SoapUtilities;
using System.Web.Services.Protocols;
using Jalterex.Windows.Forms;

namespace tavl.Warnings
{
	public class WarningPolicyExplorer : GroupedDataExplorerBase
	{
		/// <summary>
		/// The group combo's own binding source. It holds a copy of GroupBindingSource's data, and
		/// setGroupFilter narrows it by client.
		/// </summary>
		private BindingSource _groupBindingSource;

		private System.ComponentModel.IContainer components;
		private WarningPolicyExplorerGrid warningPolicyExplorerGrid;
		private System.Windows.Forms.GroupBox detailsGroupBox;
		private System.Windows.Forms.TableLayoutPanel detailsTableLayoutPanel;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label retryLabel;
		private System.Windows.Forms.Label retryTimeoutLabel;
		private System.Windows.Forms.Label floodTimeoutLabel;
		private NumericUpDown floodTimeoutNumericUpDown;
		private System.Windows.Forms.Label commentLabel;
		private NumericUpDown retryNumericUpDown;
		private NumericUpDown retryTimeoutNumericUpDown;
		private System.Windows.Forms.TextBox commentTextBox;
		private RequiredFieldValidator nameRequiredFieldValidator;
		private System.Windows.Forms.Label clientLabel;
		private System.Windows.Forms.ComboBox clientComboBox;
		private RequiredFieldValidator clientRequiredFieldValidator;
		private System.Windows.Forms.Label serviceCodeLabel;
		private System.Windows.Forms.TextBox serviceCodeTextBox;
		private ErrorProviderFix codeErrorProvider;
		private System.Windows.Forms.Label groupLabel;
		private System.Windows.Forms.ComboBox groupComboBox;

		public WarningPolicyExplorer()
		{
			InitializeComponent();

			// Users without the right to modify geofencing zones get a read-only explorer.
			if (!UserRights.GetInstance().CanModifyGeofencingZones())
			{
				ReadOnly = true;
			}

			ListDataGridView = warningPolicyExplorerGrid;
			_groupBindingSource = new BindingSource();
			// BindClients must run before the rows are hidden, because it reads the same admin
			// flag to choose between the full client list and the fixed single-client list.
			BindClients();
			if (!SessionData.ClientContext.User.IsAdmin()) {
				// The row height is captured before it is zeroed so the panel and the group box
				// shrink by the same amount. For example, a 25-pixel row makes both 25 pixels
				// shorter.
				float currentHieghtValue = detailsTableLayoutPanel.RowStyles[detailsTableLayoutPanel.GetRow(serviceCodeTextBox)].Height;
				detailsTableLayoutPanel.RowStyles[detailsTableLayoutPanel.GetRow(serviceCodeTextBox)].Height = 0;
				serviceCodeTextBox.Visible = false;
				serviceCodeLabel.Visible = false;
				detailsTableLayoutPanel.Controls.Remove(serviceCodeLabel);
				detailsTableLayoutPanel.Controls.Remove(serviceCodeTextBox);
				detailsTableLayoutPanel.Size = new Size(detailsTableLayoutPanel.Width,
					 detailsTableLayoutPanel.Height - (int)currentHieghtValue);
				detailsGroupBox.Size = new Size(detailsGroupBox.Width, detailsGroupBox.Height - (int)currentHieghtValue);
			}
			if (!UserRights.GetInstance().GroupingEnabled())
			{
				float currentHieghtValue = 0;
				// The row is only zeroed when the combo is in the panel and its row has a
				// RowStyle. Otherwise the height stays 0, the controls are only hidden and
				// removed, and the sizes are unchanged.
				if (this.detailsTableLayoutPanel.Contains(this.groupComboBox)
					   && this.detailsTableLayoutPanel.RowStyles.Count > this.detailsTableLayoutPanel.GetRow(this.groupComboBox))
				{
					currentHieghtValue = detailsTableLayoutPanel.RowStyles[detailsTableLayoutPanel.GetRow(groupComboBox)].Height;
					detailsTableLayoutPanel.RowStyles[detailsTableLayoutPanel.GetRow(groupComboBox)].Height = 0;
				}
				groupComboBox.Visible = false;
				groupLabel.Visible = false;
				detailsTableLayoutPanel.Controls.Remove(groupLabel);
				detailsTableLayoutPanel.Controls.Remove(groupComboBox);
				detailsTableLayoutPanel.Size = new Size(detailsTableLayoutPanel.Width, detailsTableLayoutPanel.Height - (int)currentHieghtValue);
				detailsGroupBox.Size = new Size(detailsGroupBox.Width, detailsGroupBox.Height - (int)currentHieghtValue);
			}
		}

		public WarningPolicyExplorer(IDataSource dataSource)
			: this()
		{
			// The parameterless constructor runs first, so layout trimming and client binding are
			// done before the data source is assigned.
			DataSource = dataSource;
		}

		protected override void AddDetailsDataBindings()
		{
			base.AddDetailsDataBindings();

			// The display and value members are set before any data source is attached, so the
			// combo lists group names and binds on GroupId.
			groupComboBox.DisplayMember = "Name";
			groupComboBox.ValueMember = "GroupId";

			// Subscribing here means a group list that loads later still reaches the combo through
			// groupBindingSource_DataSourceChanged.
			GroupBindingSource.DataSourceChanged += groupBindingSource_DataSourceChanged;
			if (GroupBindingSource.DataSource != null)
			{
				_groupBindingSource.DataSource = CreateGroupBindingSourceCopy().DataSource;
				// The combo's DataSource is assigned only once. Later refreshes replace the
				// DataSource of _groupBindingSource instead, so the combo keeps the same binding
				// source object.
				if (groupComboBox.DataSource == null)
				{
					groupComboBox.DataSource = _groupBindingSource;
				}
			}

			// Each detail control is bound to a column of the current row of
			// DataSource.BindingSource, so changing the row in the list updates every field.
			clientComboBox.DataBindings.Add("SelectedValue", DataSource.BindingSource, "ClientId");
			nameTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Name");
			retryNumericUpDown.DataBindings.Add("Value", DataSource.BindingSource, "Retry");
			retryTimeoutNumericUpDown.DataBindings.Add("Value", DataSource.BindingSource, "RetryTimeout");
			floodTimeoutNumericUpDown.DataBindings.Add("Value", DataSource.BindingSource, "FloodTimeout");
			commentTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Comment");
			serviceCodeTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Code");
			groupComboBox.DataBindings.Add("SelectedValue", DataSource.BindingSource, "GroupId");

		}

		protected override bool ValidateControls()
		{
			bool valid = true;

			// The &= operator evaluates every check with no short-circuit. A leftover service-code
			// error blocks saving until serviceCodeTextBox_TextChanged clears it.
			valid &= clientRequiredFieldValidator.IsValid;
			valid &= nameRequiredFieldValidator.IsValid;
			valid &= String.IsNullOrEmpty(codeErrorProvider.GetError(serviceCodeTextBox));

			return valid;
		}

		protected override void OnExitingEditMode(System.ComponentModel.CancelEventArgs e)
		{
			base.OnExitingEditMode(e);
			// Validation marks are cleared only when leaving edit mode was not cancelled, so they
			// stay visible while the user is still correcting input.
			if (!e.Cancel)
			{
				clientRequiredFieldValidator.Clear();
				nameRequiredFieldValidator.Clear();
				codeErrorProvider.Clear();
			}

		}

		protected override void OnError(ExceptionEventArgs e) {
			SoapException se = e.Exception as SoapException;
			if (se != null) {
				SoapErrorInfo err = SoapExceptionParser.ExtractError(se);
				// A SOAP fault whose code is "DbError" and whose message is "CODE" (both compared
				// case-insensitively) is shown as an error beside the service code box. The
				// message uses the trimmed text, so " X1 " is reported as "X1". The fault is then
				// marked handled. In both branches, base.OnError still runs.
				if (String.Equals(err.ErrorCode, "DbError", StringComparison.InvariantCultureIgnoreCase)
				    && String.Equals(err.ErrorMessage, "CODE", StringComparison.InvariantCultureIgnoreCase)) {
					string message = String.Format(System.Globalization.CultureInfo.CurrentCulture, Resources.WarnPolicy_ServiceCodeExist, serviceCodeTextBox.Text.Trim());
					codeErrorProvider.SetIconAlignment(serviceCodeTextBox, ErrorIconAlignment.MiddleLeft);
					codeErrorProvider.SetError(serviceCodeTextBox, message);
					e.Handled = true;
				}
				base.OnError(e);
			} else
				base.OnError(e);
		}
		
		/// <summary>
		/// Admins can choose any client. Other users are fixed to the session's client.
		/// </summary>
		private void BindClients()
		{
			if (SessionData.ClientContext.User.IsAdmin()) {
				BindFullClientList();
				return;
			}

			BindClientListWithRestrictions();
		}

		private void BindFullClientList()
		{
			// The table starts with an empty row. setGroupFilter treats a DBNull selection as no
			// client.
			clientComboBox.DataSource = Utils.ClientDataTableWithFirstEmptyRow;
			clientComboBox.DisplayMember = "Name";
			clientComboBox.ValueMember = "ClientId";
			// Only this path subscribes to selection changes, so the group filter follows the
			// chosen client for admins only.
			clientComboBox.SelectedValueChanged += clientComboBox_SelectedValueChanged;
		}

		private void BindClientListWithRestrictions()
		{
			// The combo holds only the client name as a plain item and is disabled, so the user
			// cannot change it.
			clientComboBox.Items.Add(SessionData.ClientContext.ClientName);
			clientComboBox.SelectedIndex = 0;
			clientComboBox.Enabled = false;
		}

		private void serviceCodeTextBox_TextChanged(object sender, EventArgs e) {
			// Editing the code removes the error that OnError set, which lets ValidateControls
			// pass again.
			codeErrorProvider.Clear();
		}

		private void groupBindingSource_DataSourceChanged(object sender, EventArgs e)
		{
			_groupBindingSource.DataSource = CreateGroupBindingSourceCopy().DataSource;
			if (groupComboBox.DataSource == null)
			{
				groupComboBox.DataSource = _groupBindingSource;
			}
		}

		private void setGroupFilter()
		{
			string filter;
			// DBNull becomes null, and any other value is cast to int. With client 7, the filter
			// is "ClientId = 7 OR GroupId IS NULL". With null or 0, it is "ClientId IS NULL OR
			// GroupId IS NULL". The invariant culture keeps the number in a plain form that the
			// filter expression can parse.
			int? clientId = clientComboBox.SelectedValue == DBNull.Value ? (int?)null : (int?)clientComboBox.SelectedValue;
			
			if (clientId.HasValue && clientId.Value > 0)
			{
				filter = string.Format(CultureInfo.InvariantCulture, "ClientId = {0} OR GroupId IS NULL", clientId);
			}
			else
			{
				filter = "ClientId IS NULL OR GroupId IS NULL";
			}

			_groupBindingSource.Filter = filter;
		}

		private void clientComboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			setGroupFilter();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarningPolicyExplorer));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.warningPolicyExplorerGrid = new WarningPolicyExplorerGrid();
			this.detailsGroupBox = new System.Windows.Forms.GroupBox();
			this.detailsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.groupLabel = new System.Windows.Forms.Label();
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.retryLabel = new System.Windows.Forms.Label();
			this.retryTimeoutLabel = new System.Windows.Forms.Label();
			this.floodTimeoutLabel = new System.Windows.Forms.Label();
			this.floodTimeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.commentLabel = new System.Windows.Forms.Label();
			this.retryNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.retryTimeoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.commentTextBox = new System.Windows.Forms.TextBox();
			this.clientLabel = new System.Windows.Forms.Label();
			this.clientComboBox = new System.Windows.Forms.ComboBox();
			this.serviceCodeLabel = new System.Windows.Forms.Label();
			this.serviceCodeTextBox = new System.Windows.Forms.TextBox();
			this.groupComboBox = new System.Windows.Forms.ComboBox();
			this.nameRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator(this.components);
			this.clientRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator(this.components);
			this.codeErrorProvider = new ErrorProviderFix(this.components);
			((System.ComponentModel.ISupportInitialize)(this.GroupBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.listTabPage.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.detailsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.warningPolicyExplorerGrid)).BeginInit();
			this.detailsGroupBox.SuspendLayout();
			this.detailsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.floodTimeoutNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.retryNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.retryTimeoutNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.codeErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.SelectedTabPage = this.listTabPage;
			resources.ApplyResources(this.tabControl, "tabControl");
			// 
			// listTabPage
			// 
			this.listTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("listTabPage.Appearance.PageClient.BackColor")));
			this.listTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.listTabPage.Controls.Add(this.warningPolicyExplorerGrid);
			resources.ApplyResources(this.listTabPage, "listTabPage");
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			// 
			// toolStripContainer.ContentPanel
			// 
			resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			this.toolStripContainer.RightToolStripPanelVisible = true;
			resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// detailsTabPage
			// 
			this.detailsTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("detailsTabPage.Appearance.PageClient.BackColor")));
			this.detailsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.detailsTabPage.Controls.Add(this.detailsGroupBox);
			resources.ApplyResources(this.detailsTabPage, "detailsTabPage");
			// 
			// warningPolicyExplorerGrid
			// 
			this.warningPolicyExplorerGrid.AllowUserToAddRows = false;
			this.warningPolicyExplorerGrid.AllowUserToEditColumns = false;
			this.warningPolicyExplorerGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.warningPolicyExplorerGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.warningPolicyExplorerGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.warningPolicyExplorerGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
			this.warningPolicyExplorerGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			resources.ApplyResources(this.warningPolicyExplorerGrid, "warningPolicyExplorerGrid");
			this.warningPolicyExplorerGrid.MultiSelect = false;
			this.warningPolicyExplorerGrid.Name = "warningPolicyExplorerGrid";
			this.warningPolicyExplorerGrid.ReadOnly = true;
			this.warningPolicyExplorerGrid.RowHeadersVisible = false;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.warningPolicyExplorerGrid.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.warningPolicyExplorerGrid.SaveSettings = true;
			this.warningPolicyExplorerGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.warningPolicyExplorerGrid.SettingsKey = "WarningPolicyExplorerGrid";
			this.warningPolicyExplorerGrid.Source = null;
			// 
			// detailsGroupBox
			// 
			this.detailsGroupBox.Controls.Add(this.detailsTableLayoutPanel);
			resources.ApplyResources(this.detailsGroupBox, "detailsGroupBox");
			this.detailsGroupBox.Name = "detailsGroupBox";
			this.detailsGroupBox.TabStop = false;
			// 
			// detailsTableLayoutPanel
			// 
			resources.ApplyResources(this.detailsTableLayoutPanel, "detailsTableLayoutPanel");
			this.detailsTableLayoutPanel.Controls.Add(this.groupLabel, 0, 7);
			this.detailsTableLayoutPanel.Controls.Add(this.nameLabel, 0, 1);
			this.detailsTableLayoutPanel.Controls.Add(this.nameTextBox, 1, 1);
			this.detailsTableLayoutPanel.Controls.Add(this.retryLabel, 0, 2);
			this.detailsTableLayoutPanel.Controls.Add(this.retryTimeoutLabel, 0, 3);
			this.detailsTableLayoutPanel.Controls.Add(this.floodTimeoutLabel, 0, 4);
			this.detailsTableLayoutPanel.Controls.Add(this.floodTimeoutNumericUpDown, 1, 4);
			this.detailsTableLayoutPanel.Controls.Add(this.commentLabel, 0, 5);
			this.detailsTableLayoutPanel.Controls.Add(this.retryNumericUpDown, 1, 2);
			this.detailsTableLayoutPanel.Controls.Add(this.retryTimeoutNumericUpDown, 1, 3);
			this.detailsTableLayoutPanel.Controls.Add(this.commentTextBox, 1, 5);
			this.detailsTableLayoutPanel.Controls.Add(this.clientLabel, 0, 0);
			this.detailsTableLayoutPanel.Controls.Add(this.clientComboBox, 1, 0);
			this.detailsTableLayoutPanel.Controls.Add(this.serviceCodeLabel, 0, 6);
			this.detailsTableLayoutPanel.Controls.Add(this.serviceCodeTextBox, 1, 6);
			this.detailsTableLayoutPanel.Controls.Add(this.groupComboBox, 1, 7);
			this.detailsTableLayoutPanel.Name = "detailsTableLayoutPanel";
			// 
			// groupLabel
			// 
			resources.ApplyResources(this.groupLabel, "groupLabel");
			this.groupLabel.Name = "groupLabel";
			// 
			// nameLabel
			// 
			resources.ApplyResources(this.nameLabel, "nameLabel");
			this.nameLabel.Name = "nameLabel";
			// 
			// nameTextBox
			// 
			resources.ApplyResources(this.nameTextBox, "nameTextBox");
			this.nameTextBox.Name = "nameTextBox";
			// 
			// retryLabel
			// 
			resources.ApplyResources(this.retryLabel, "retryLabel");
			this.retryLabel.Name = "retryLabel";
			// 
			// retryTimeoutLabel
			// 
			resources.ApplyResources(this.retryTimeoutLabel, "retryTimeoutLabel");
			this.retryTimeoutLabel.Name = "retryTimeoutLabel";
			// 
			// floodTimeoutLabel
			// 
			resources.ApplyResources(this.floodTimeoutLabel, "floodTimeoutLabel");
			this.floodTimeoutLabel.Name = "floodTimeoutLabel";
			// 
			// floodTimeoutNumericUpDown
			// 
			resources.ApplyResources(this.floodTimeoutNumericUpDown, "floodTimeoutNumericUpDown");
			this.floodTimeoutNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.floodTimeoutNumericUpDown.Name = "floodTimeoutNumericUpDown";
			// 
			// commentLabel
			// 
			resources.ApplyResources(this.commentLabel, "commentLabel");
			this.commentLabel.Name = "commentLabel";
			// 
			// retryNumericUpDown
			// 
			resources.ApplyResources(this.retryNumericUpDown, "retryNumericUpDown");
			this.retryNumericUpDown.Name = "retryNumericUpDown";
			// 
			// retryTimeoutNumericUpDown
			// 
			resources.ApplyResources(this.retryTimeoutNumericUpDown, "retryTimeoutNumericUpDown");
			this.retryTimeoutNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.retryTimeoutNumericUpDown.Name = "retryTimeoutNumericUpDown";
			// 
			// commentTextBox
			// 
			resources.ApplyResources(this.commentTextBox, "commentTextBox");
			this.commentTextBox.Name = "commentTextBox";
			// 
			// clientLabel
			// 
			resources.ApplyResources(this.clientLabel, "clientLabel");
			this.clientLabel.Name = "clientLabel";
			// 
			// clientComboBox
			// 
			resources.ApplyResources(this.clientComboBox, "clientComboBox");
			this.clientComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.clientComboBox.FormattingEnabled = true;
			this.clientComboBox.Name = "clientComboBox";
			// 
			// serviceCodeLabel
			// 
			resources.ApplyResources(this.serviceCodeLabel, "serviceCodeLabel");
			this.serviceCodeLabel.Name = "serviceCodeLabel";
			// 
			// serviceCodeTextBox
			// 
			resources.ApplyResources(this.serviceCodeTextBox, "serviceCodeTextBox");
			this.serviceCodeTextBox.Name = "serviceCodeTextBox";
			this.serviceCodeTextBox.TextChanged += new System.EventHandler(this.serviceCodeTextBox_TextChanged);
			// 
			// groupComboBox
			// 
			resources.ApplyResources(this.groupComboBox, "groupComboBox");
			this.groupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.groupComboBox.FormattingEnabled = true;
			this.groupComboBox.Name = "groupComboBox";
			// 
			// nameRequiredFieldValidator
			// 
			this.nameRequiredFieldValidator.ControlToValidate = this.nameTextBox;
			resources.ApplyResources(this.nameRequiredFieldValidator, "nameRequiredFieldValidator");
			// 
			// clientRequiredFieldValidator
			// 
			this.clientRequiredFieldValidator.ControlToValidate = this.clientComboBox;
			resources.ApplyResources(this.clientRequiredFieldValidator, "clientRequiredFieldValidator");
			// 
			// codeErrorProvider
			// 
			this.codeErrorProvider.ContainerControl = this;
			// 
			// WarningPolicyExplorer
			// 
			resources.ApplyResources(this, "$this");
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "WarningPolicyExplorer";
			((System.ComponentModel.ISupportInitialize)(this.GroupBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.listTabPage.ResumeLayout(false);
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.detailsTabPage.ResumeLayout(false);
			((System.Configuration.IPersistComponentSettings)(this.warningPolicyExplorerGrid)).LoadComponentSettings();
			((System.ComponentModel.ISupportInitialize)(this.warningPolicyExplorerGrid)).EndInit();
			this.detailsGroupBox.ResumeLayout(false);
			this.detailsTableLayoutPanel.ResumeLayout(false);
			this.detailsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.floodTimeoutNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.retryNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.retryTimeoutNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.codeErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
