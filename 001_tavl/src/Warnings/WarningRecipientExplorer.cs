/*
 * A grid-and-details explorer for editing warning recipients, built on GroupedDataExplorerBase.
 * The constructor builds the controls and fills the type and client combos. For non-admins it
 * hides the service code row, and when grouping is off it hides the group row.
 * AddDetailsDataBindings ties each details control to a column of DataSource.BindingSource, and it
 * feeds groupComboBox from a private copy of the inherited group source, whose filter follows the
 * chosen client. ValidateControls combines the required-field validators, any service-code error
 * set by OnError and the address validator that the selected type switched on.
 */
namespace tavl.Warnings
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;

    using DevExpress.XtraEditors.DXErrorProvider;

    using tavl.DataExplorer;
    using tavl.Properties;

    using tavl;
    using Telleza.Common;
    using Telleza.SoapUtilities;
    using Jalterex.Windows.Forms;

    /// <summary>
    /// Data explorer for working with warning recipients.
    /// </summary>
    public class WarningRecipientExplorer : GroupedDataExplorerBase
    {
        /// <summary>
        /// Serves as groupComboBox's data source; it is refilled from CreateGroupBindingSourceCopy,
        /// and SetGroupFilter sets its Filter.
        /// </summary>
        private readonly System.Windows.Forms.BindingSource _groupBindingSource;
        private IContainer components;
        private System.Windows.Forms.GroupBox detailsGroupBox;
        private System.Windows.Forms.TableLayoutPanel detailsTableLayoutPanel;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label typeLabel;
        private System.Windows.Forms.ComboBox typeComboBox;
        private System.Windows.Forms.Label addressLabel;
        private System.Windows.Forms.TextBox addressTextBox;
        private System.Windows.Forms.Label validFromLabel;
        private System.Windows.Forms.NumericUpDown validFromNumericUpDown;
        private System.Windows.Forms.Label validToLabel;
        private System.Windows.Forms.NumericUpDown validToNumericUpDown;
        private WarningRecipientExplorerGrid warningRecipientExplorerGrid;
        private System.Windows.Forms.Label clientLabel;
        private System.Windows.Forms.ComboBox clientComboBox;
        private RequiredFieldValidator nameRequiredFieldValidator;
        private RequiredFieldValidator addressRequiredFieldValidator;
        private RegularExpressionValidator phoneRegularExpressionValidator;
        private RegularExpressionValidator emailRegularExpressionValidator;
        private RequiredFieldValidator clientRequiredFieldValidator;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox commentTextBox;
        private System.Windows.Forms.Label serviceCodeLabel;
        private System.Windows.Forms.TextBox serviceCodeTextBox;
        /// <summary>
        /// Holds the duplicate service code message set in OnError; ValidateControls fails while
        /// any error text sits on serviceCodeTextBox.
        /// </summary>
        private ErrorProviderFix codeErrorProvider;
        private Label groupLabel;
        private ComboBox groupComboBox;

        /// <summary>
        /// Initializes a new instance of the <see cref="WarningRecipientExplorer"/> class.
        /// </summary>
        public WarningRecipientExplorer()
        {
            this.InitializeComponent();

            // The same right that gates geofencing zone edits decides whether this explorer can
            // edit.
            if (!UserRights.GetInstance().CanModifyGeofencingZones())
            {
                this.ReadOnly = true;
            }

            // Hands the recipient grid to the base explorer as its list view.
            this.ListDataGridView = this.warningRecipientExplorerGrid;
            this._groupBindingSource = new BindingSource();

            this.BindTypes();
            this.BindClients();

            // The service code row is hidden for non-admins. Its height is read before it is
            // zeroed, because the panel and group box are then shrunk by that saved height to
            // close the gap.
            if (!SessionData.ClientContext.User.IsAdmin())
            {
                float serviceCodeRowHeight = this.detailsTableLayoutPanel.RowStyles[this.detailsTableLayoutPanel.GetRow(this.serviceCodeTextBox)].Height;
                this.detailsTableLayoutPanel.RowStyles[this.detailsTableLayoutPanel.GetRow(this.serviceCodeTextBox)].Height = 0;
                this.serviceCodeTextBox.Visible = false;
                this.serviceCodeLabel.Visible = false;
                this.detailsTableLayoutPanel.Controls.Remove(this.serviceCodeLabel);
                this.detailsTableLayoutPanel.Controls.Remove(this.serviceCodeTextBox);
                this.detailsTableLayoutPanel.Size = new Size(
                    this.detailsTableLayoutPanel.Width, this.detailsTableLayoutPanel.Height - (int)serviceCodeRowHeight);
                this.detailsGroupBox.Size = new Size(this.detailsGroupBox.Width, this.detailsGroupBox.Height - (int)serviceCodeRowHeight);
            }

            // The group row is removed the same way. The guard reads a height only when the combo
            // is in the panel and its row has a RowStyle, which keeps the index in range;
            // otherwise the height stays 0 and no size changes.
            if (!UserRights.GetInstance().GroupingEnabled())
            {
                var groupRowHeight = (float)0;
                if(detailsTableLayoutPanel.Contains(groupComboBox)
                    && detailsTableLayoutPanel.RowStyles.Count > detailsTableLayoutPanel.GetRow(groupComboBox))
                {
                    groupRowHeight = detailsTableLayoutPanel.RowStyles[detailsTableLayoutPanel.GetRow(groupComboBox)].Height;
                    detailsTableLayoutPanel.RowStyles[detailsTableLayoutPanel.GetRow(groupComboBox)].Height = 0;
                }

                groupComboBox.Visible = false;
                groupLabel.Visible = false;
                detailsTableLayoutPanel.Controls.Remove(groupLabel);
                detailsTableLayoutPanel.Controls.Remove(groupComboBox);
                detailsTableLayoutPanel.Size = new Size(
                    detailsTableLayoutPanel.Width, detailsTableLayoutPanel.Height - (int)groupRowHeight);
                detailsGroupBox.Size = new Size(detailsGroupBox.Width, detailsGroupBox.Height - (int)groupRowHeight);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WarningRecipientExplorer"/> class using the <see cref="IDataSource"/> specified.
        /// </summary>
        /// <param name="dataSource">Data access source component.</param>
        public WarningRecipientExplorer(IDataSource dataSource)
            : this()
        {
            this.DataSource = dataSource;
        }

        /// <summary>
        /// Adds data bindings for details form controls.
        /// </summary>
        protected override void AddDetailsDataBindings()
        {
            // The base bindings come first; the lines below add this explorer's own columns.
            base.AddDetailsDataBindings();

            groupComboBox.DisplayMember = "Name";
            groupComboBox.ValueMember = "GroupId";
            // Later loads of the inherited group data go through
            // groupBindingSource_DataSourceChanged, which refreshes the copy.
            this.GroupBindingSource.DataSourceChanged += this.groupBindingSource_DataSourceChanged;

            // If the groups are already loaded, they are copied now. groupComboBox gets its
            // DataSource only once; later refreshes replace the copy's data instead.
            if (this.GroupBindingSource.DataSource != null)
            {
                this._groupBindingSource.DataSource = this.CreateGroupBindingSourceCopy().DataSource;

                if (groupComboBox.DataSource == null)
                {
                    groupComboBox.DataSource = this._groupBindingSource;
                }
            }

            // DataSource must be set before this runs, since it is dereferenced here. Each binding
            // follows the current record, so the details form shows whichever row the binding
            // source points to.
            this.clientComboBox.DataBindings.Add("SelectedValue", this.DataSource.BindingSource, "ClientId");
            this.nameTextBox.DataBindings.Add("Text", this.DataSource.BindingSource, "Name");
            this.typeComboBox.DataBindings.Add("SelectedValue", this.DataSource.BindingSource, "Type");
            this.addressTextBox.DataBindings.Add("Text", this.DataSource.BindingSource, "Address");
            this.validFromNumericUpDown.DataBindings.Add("Value", this.DataSource.BindingSource, "ValidHourFrom");
            this.validToNumericUpDown.DataBindings.Add("Value", this.DataSource.BindingSource, "ValidHourTo");
            this.commentTextBox.DataBindings.Add("Text", this.DataSource.BindingSource, "Comment");
            this.serviceCodeTextBox.DataBindings.Add("Text", this.DataSource.BindingSource, "Code");
            this.groupComboBox.DataBindings.Add("SelectedValue", this.DataSource.BindingSource, "GroupId");
        }

        /// <summary>
        /// Validates linked controls.
        /// </summary>
        /// <returns>True if no errors found, false if errors found.</returns>
        protected override bool ValidateControls()
        {
            // &= is used instead of && so that every check is evaluated even after one has failed.
            bool result = true;

            result &= this.clientRequiredFieldValidator.IsValid;
            result &= this.nameRequiredFieldValidator.IsValid;
            result &= this.addressRequiredFieldValidator.IsValid;
            // The service code counts as invalid while OnError's duplicate-code message remains on
            // the text box.
            result &= string.IsNullOrEmpty(this.codeErrorProvider.GetError(this.serviceCodeTextBox));

            // Only the pattern for the chosen type counts; any type other than E_Mail is judged by
            // the phone validator.
            if (this.SelectedType == WarningNotificationType.E_Mail)
            {
                result &= this.emailRegularExpressionValidator.IsValid;
            }
            else
            {
                result &= this.phoneRegularExpressionValidator.IsValid;
            }

            return result;
        }

        /// <summary>
        /// Exiting edition mode.
        /// </summary>
        /// <param name="e">Event information.</param>
        protected override void OnExitingEditMode(CancelEventArgs e)
        {
            // When the base cancels the exit, the messages stay visible. They are cleared only
            // when edit mode really ends.
            base.OnExitingEditMode(e);

            if (e.Cancel)
            {
                return;
            }

            this.clientRequiredFieldValidator.Clear();
            this.nameRequiredFieldValidator.Clear();
            this.addressRequiredFieldValidator.Clear();
            this.emailRegularExpressionValidator.Clear();
            this.phoneRegularExpressionValidator.Clear();
            this.codeErrorProvider.Clear();
        }

        /// <summary>
        /// Handles errors from save operation.
        /// </summary>
        /// <param name="e">Event information.</param>
        protected override void OnError(tavl.DataExplorer.ExceptionEventArgs e)
        {
            // Only SOAP faults are inspected; other exceptions go to base.OnError unchanged.
            SoapException soapException = e.Exception as SoapException;
            if (soapException != null)
            {
                SoapErrorInfo errorInfo = SoapExceptionParser.ExtractError(soapException);

                // A case-insensitive match on code "DbError" and message "CODE" is shown as a
                // duplicate service code beside the box. Handled is set before base.OnError, which
                // runs in every case.
                if (string.Equals(errorInfo.ErrorCode, "DbError", StringComparison.InvariantCultureIgnoreCase) &&
                    string.Equals(errorInfo.ErrorMessage, "CODE", StringComparison.InvariantCultureIgnoreCase))
                {
                    string message = string.Format(CultureInfo.CurrentCulture, Resources.WarnPolicy_ServiceCodeExist, this.serviceCodeTextBox.Text.Trim());

                    this.codeErrorProvider.SetIconAlignment(this.serviceCodeTextBox, ErrorIconAlignment.MiddleLeft);
                    this.codeErrorProvider.SetError(this.serviceCodeTextBox, message);
                    e.Handled = true;
                }
            }

            base.OnError(e);
        }

        private void typeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both validators are detached first so that at most one targets addressTextBox. A
            // type other than E_Mail or SMS leaves both detached and the label unchanged.
            this.emailRegularExpressionValidator.ControlToValidate = null;
            this.phoneRegularExpressionValidator.ControlToValidate = null;

            switch (this.SelectedType)
            {
                case WarningNotificationType.E_Mail:
                    this.addressLabel.Text = Resources.EmailAddress;
                    this.emailRegularExpressionValidator.ControlToValidate = this.addressTextBox;
                    break;
                case WarningNotificationType.SMS:
                    this.addressLabel.Text = Resources.PhoneNo;
                    this.phoneRegularExpressionValidator.ControlToValidate = this.addressTextBox;
                    break;
            }
        }

        // Binds data to typeComboBox.
        private void BindTypes()
        {
            // One row is added per enum value. Distinct drops repeats that Enum.GetValues returns
            // for aliased names, and TypeId holds the value as a short, which SelectedType later
            // reads back.
            DataTable tmpTable = new DataTable("WARNINGNOTIFICATIONTYPE") { Locale = CultureInfo.CurrentCulture };
            tmpTable.Columns.Add("TypeId", typeof(short));
            tmpTable.Columns.Add("Name", typeof(string));

            Array arrayOfTypeValues = Enum.GetValues(typeof(WarningNotificationType));
            foreach (WarningNotificationType type in arrayOfTypeValues.Cast<WarningNotificationType>().Distinct())
            {
                // An enum value outside the short range would make Convert.ToInt16 throw an
                // OverflowException.
                short typeId = Convert.ToInt16(type, CultureInfo.InvariantCulture);
                string typeName = Utils.WarningNotificationTypeName(type);

                DataRow tmpRow = tmpTable.NewRow();
                tmpRow["TypeId"] = typeId;
                tmpRow["Name"] = typeName;

                tmpTable.Rows.Add(tmpRow);
            }

            this.typeComboBox.ValueMember = "TypeId";
            this.typeComboBox.DisplayMember = "Name";
            this.typeComboBox.DataSource = tmpTable;
        }

        // Bind resources to clients combobox.
        private void BindClients()
        {
            // Admins can pick any client; other users only see their own session client.
            if (SessionData.ClientContext.User.IsAdmin())
            {
                this.BindFullClientList();
            }
            else
            {
                this.BindClientListWithRestrictions();
            }
        }

        // Binds all resources to clients combobox.
        private void BindFullClientList()
        {
            // Only this path attaches the SelectedValueChanged handler, so only admins get a group
            // filter that follows the client.
            this.clientComboBox.DataSource = Utils.ClientDataTableWithFirstEmptyRow;
            this.clientComboBox.DisplayMember = "Name";
            this.clientComboBox.ValueMember = "ClientId";
            this.clientComboBox.SelectedValueChanged += this.clientComboBox_SelectedValueChanged;
        }

        // Binds a single client to clients combobox or no clients if user has no link to client.
        private void BindClientListWithRestrictions()
        {
            // A plain string item with no ValueMember is added, and the combo is disabled, so the
            // user cannot change the client and SetGroupFilter is never triggered.
            this.clientComboBox.Items.Add(SessionData.ClientContext.ClientName);
            this.clientComboBox.SelectedIndex = 0;
            this.clientComboBox.Enabled = false;
        }

        /// <summary>
        /// Gets selected notification type.
        /// </summary>
        private WarningNotificationType SelectedType
        {
            get
            {
                // SelectedValue is converted to a short, and its digits are then parsed back into
                // the enum: a TypeId of 1 becomes "1", which gives the member whose value is 1. A
                // null selection converts to 0.
                short typeId = Convert.ToInt16(this.typeComboBox.SelectedValue, CultureInfo.CurrentCulture);
                return (WarningNotificationType)Enum.Parse(typeof(WarningNotificationType), typeId.ToString(CultureInfo.CurrentCulture));
            }
        }

        private void serviceCodeTextBox_TextChanged(object sender, EventArgs e)
        {
            // Any edit of the code removes the duplicate-code message, so ValidateControls stops
            // rejecting it until the next failed save.
            this.codeErrorProvider.Clear();
        }

        /// <summary>
        /// This runs whenever the inherited group source receives new data, so the copy shown in
        /// groupComboBox stays current.
        /// </summary>
        private void groupBindingSource_DataSourceChanged(object sender, EventArgs e)
        {
            this._groupBindingSource.DataSource = this.CreateGroupBindingSourceCopy().DataSource;

            if (groupComboBox.DataSource == null)
            {
                groupComboBox.DataSource = this._groupBindingSource;
            }
        }

        private void SetGroupFilter()
        {
            string filter;
            // SelectedValue must be DBNull, null or a boxed int; the empty choice (DBNull) and
            // null both mean no client.
            int? clientId = clientComboBox.SelectedValue != DBNull.Value ? (int?)clientComboBox.SelectedValue : null;
            if (clientId.HasValue && clientId.Value > 0)
            {
                // For client 7 the filter is "ClientId = 7 OR GroupId IS NULL", which keeps that
                // client's groups plus any row without a GroupId. The invariant culture keeps the
                // number plain.
                filter = string.Format(CultureInfo.InvariantCulture, "ClientId = {0} OR GroupId IS NULL", clientId);
            }
            else
            {
                // With no client, only groups without a client and rows without a GroupId remain.
                filter = "ClientId IS NULL OR GroupId IS NULL";
            }

            this._groupBindingSource.Filter = filter;
        }

        private void clientComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            SetGroupFilter();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Managed objects must be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container before the base releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        // Creates controls.
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WarningRecipientExplorer));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.detailsGroupBox = new System.Windows.Forms.GroupBox();
            this.detailsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupLabel = new System.Windows.Forms.Label();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.typeLabel = new System.Windows.Forms.Label();
            this.typeComboBox = new System.Windows.Forms.ComboBox();
            this.addressLabel = new System.Windows.Forms.Label();
            this.addressTextBox = new System.Windows.Forms.TextBox();
            this.validFromLabel = new System.Windows.Forms.Label();
            this.validFromNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.validToLabel = new System.Windows.Forms.Label();
            this.validToNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.clientLabel = new System.Windows.Forms.Label();
            this.clientComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.commentTextBox = new System.Windows.Forms.TextBox();
            this.serviceCodeLabel = new System.Windows.Forms.Label();
            this.serviceCodeTextBox = new System.Windows.Forms.TextBox();
            this.groupComboBox = new System.Windows.Forms.ComboBox();
            this.warningRecipientExplorerGrid = new WarningRecipientExplorerGrid();
            this.nameRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator();
            this.addressRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator();
            this.phoneRegularExpressionValidator = new tavl.DataExplorer.RegularExpressionValidator();
            this.emailRegularExpressionValidator = new tavl.DataExplorer.RegularExpressionValidator();
            this.clientRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator();
            this.codeErrorProvider = new ErrorProviderFix();
            ((System.ComponentModel.ISupportInitialize)(this.GroupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.listTabPage.SuspendLayout();
            this.toolStripContainer.ContentPanel.SuspendLayout();
            this.toolStripContainer.SuspendLayout();
            this.detailsTabPage.SuspendLayout();
            this.detailsGroupBox.SuspendLayout();
            this.detailsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.validFromNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.validToNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.warningRecipientExplorerGrid)).BeginInit();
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
            this.listTabPage.Controls.Add(this.warningRecipientExplorerGrid);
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
            // detailsGroupBox
            // 
            this.detailsGroupBox.Controls.Add(this.detailsTableLayoutPanel);
            resources.ApplyResources(this.detailsGroupBox, "detailsGroupBox");
            this.detailsGroupBox.MinimumSize = new System.Drawing.Size(509, 262);
            this.detailsGroupBox.Name = "detailsGroupBox";
            this.detailsGroupBox.TabStop = false;
            // 
            // detailsTableLayoutPanel
            // 
            resources.ApplyResources(this.detailsTableLayoutPanel, "detailsTableLayoutPanel");
            this.detailsTableLayoutPanel.Controls.Add(this.groupLabel, 0, 8);
            this.detailsTableLayoutPanel.Controls.Add(this.nameLabel, 0, 1);
            this.detailsTableLayoutPanel.Controls.Add(this.nameTextBox, 1, 1);
            this.detailsTableLayoutPanel.Controls.Add(this.typeLabel, 0, 2);
            this.detailsTableLayoutPanel.Controls.Add(this.typeComboBox, 1, 2);
            this.detailsTableLayoutPanel.Controls.Add(this.addressLabel, 0, 3);
            this.detailsTableLayoutPanel.Controls.Add(this.addressTextBox, 1, 3);
            this.detailsTableLayoutPanel.Controls.Add(this.validFromLabel, 0, 4);
            this.detailsTableLayoutPanel.Controls.Add(this.validFromNumericUpDown, 1, 4);
            this.detailsTableLayoutPanel.Controls.Add(this.validToLabel, 0, 5);
            this.detailsTableLayoutPanel.Controls.Add(this.validToNumericUpDown, 1, 5);
            this.detailsTableLayoutPanel.Controls.Add(this.clientLabel, 0, 0);
            this.detailsTableLayoutPanel.Controls.Add(this.clientComboBox, 1, 0);
            this.detailsTableLayoutPanel.Controls.Add(this.label1, 0, 6);
            this.detailsTableLayoutPanel.Controls.Add(this.commentTextBox, 1, 6);
            this.detailsTableLayoutPanel.Controls.Add(this.serviceCodeLabel, 0, 7);
            this.detailsTableLayoutPanel.Controls.Add(this.serviceCodeTextBox, 1, 7);
            this.detailsTableLayoutPanel.Controls.Add(this.groupComboBox, 1, 8);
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
            // typeLabel
            // 
            resources.ApplyResources(this.typeLabel, "typeLabel");
            this.typeLabel.Name = "typeLabel";
            // 
            // typeComboBox
            // 
            resources.ApplyResources(this.typeComboBox, "typeComboBox");
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeComboBox.FormattingEnabled = true;
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
            // 
            // addressLabel
            // 
            resources.ApplyResources(this.addressLabel, "addressLabel");
            this.addressLabel.Name = "addressLabel";
            // 
            // addressTextBox
            // 
            resources.ApplyResources(this.addressTextBox, "addressTextBox");
            this.addressTextBox.Name = "addressTextBox";
            // 
            // validFromLabel
            // 
            resources.ApplyResources(this.validFromLabel, "validFromLabel");
            this.validFromLabel.Name = "validFromLabel";
            // 
            // validFromNumericUpDown
            // 
            resources.ApplyResources(this.validFromNumericUpDown, "validFromNumericUpDown");
            this.validFromNumericUpDown.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.validFromNumericUpDown.Name = "validFromNumericUpDown";
            // 
            // validToLabel
            // 
            resources.ApplyResources(this.validToLabel, "validToLabel");
            this.validToLabel.Name = "validToLabel";
            // 
            // validToNumericUpDown
            // 
            resources.ApplyResources(this.validToNumericUpDown, "validToNumericUpDown");
            this.validToNumericUpDown.Maximum = new decimal(new int[] {
            23,
            0,
            0,
            0});
            this.validToNumericUpDown.Name = "validToNumericUpDown";
            this.validToNumericUpDown.Value = new decimal(new int[] {
            23,
            0,
            0,
            0});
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // commentTextBox
            // 
            resources.ApplyResources(this.commentTextBox, "commentTextBox");
            this.commentTextBox.Name = "commentTextBox";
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
            // warningRecipientExplorerGrid
            // 
            this.warningRecipientExplorerGrid.AllowUserToAddRows = false;
            this.warningRecipientExplorerGrid.AllowUserToEditColumns = false;
            this.warningRecipientExplorerGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.warningRecipientExplorerGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.warningRecipientExplorerGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.warningRecipientExplorerGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(236)))), ((int)(((byte)(254)))));
            this.warningRecipientExplorerGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            resources.ApplyResources(this.warningRecipientExplorerGrid, "warningRecipientExplorerGrid");
            this.warningRecipientExplorerGrid.MultiSelect = false;
            this.warningRecipientExplorerGrid.Name = "warningRecipientExplorerGrid";
            this.warningRecipientExplorerGrid.ReadOnly = true;
            this.warningRecipientExplorerGrid.RowHeadersVisible = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(242)))), ((int)(((byte)(254)))));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.warningRecipientExplorerGrid.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.warningRecipientExplorerGrid.SaveSettings = true;
            this.warningRecipientExplorerGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.warningRecipientExplorerGrid.SettingsKey = "WarningRecipientExplorerGrid";
            this.warningRecipientExplorerGrid.Source = null;
            // 
            // nameRequiredFieldValidator
            // 
            this.nameRequiredFieldValidator.ControlToValidate = this.nameTextBox;
            resources.ApplyResources(this.nameRequiredFieldValidator, "nameRequiredFieldValidator");
            // 
            // addressRequiredFieldValidator
            // 
            this.addressRequiredFieldValidator.ControlToValidate = this.addressTextBox;
            resources.ApplyResources(this.addressRequiredFieldValidator, "addressRequiredFieldValidator");
            // 
            // phoneRegularExpressionValidator
            // 
            this.phoneRegularExpressionValidator.ControlToValidate = null;
            resources.ApplyResources(this.phoneRegularExpressionValidator, "phoneRegularExpressionValidator");
            this.phoneRegularExpressionValidator.ValidationExpression = "[+]?(\\d)*";
            // 
            // emailRegularExpressionValidator
            // 
            this.emailRegularExpressionValidator.ControlToValidate = null;
            resources.ApplyResources(this.emailRegularExpressionValidator, "emailRegularExpressionValidator");
            this.emailRegularExpressionValidator.ValidationExpression = "\\w+([-+.]\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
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
            // WarningRecipientExplorer
            // 
            resources.ApplyResources(this, "$this");
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "WarningRecipientExplorer";
            ((System.ComponentModel.ISupportInitialize)(this.GroupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.listTabPage.ResumeLayout(false);
            this.toolStripContainer.ContentPanel.ResumeLayout(false);
            this.toolStripContainer.ResumeLayout(false);
            this.toolStripContainer.PerformLayout();
            this.detailsTabPage.ResumeLayout(false);
            this.detailsGroupBox.ResumeLayout(false);
            this.detailsTableLayoutPanel.ResumeLayout(false);
            this.detailsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.validFromNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.validToNumericUpDown)).EndInit();
            ((System.Configuration.IPersistComponentSettings)(this.warningRecipientExplorerGrid)).LoadComponentSettings();
            ((System.ComponentModel.ISupportInitialize)(this.warningRecipientExplorerGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.codeErrorProvider)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
