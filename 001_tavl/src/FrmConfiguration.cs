/*
 * A dialog for viewing and editing one object's configuration, which the service returns as a
 * DataSet. The configuration has event definitions with transports, module parameters filtered by
 * profile, and subscribed data sources. The Load handler calls LoadConfiguration. It keeps a
 * DataView over each known table, fills the status list, and binds the tabs the user's rights
 * allow. Picking a status narrows every view through RowFilter. Edits only change the in-memory
 * DataSet. Save turns module values back into their stored form, sends the whole DataSet, and
 * loads again. The views, configurationDataSet, hasError (set by the grids' Validating handlers)
 * and sized are shared across all handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using Telleza.Common;
using Jalterex.Windows.Forms;
using Telleza.SoapUtilities;

namespace tavl
{
    /// <summary>
    /// Defines the <see cref="FrmConfiguration" /> class.
    /// </summary>
    internal class FrmConfiguration : ConfigurationFormBase
    {
        /// <summary>
        /// Defines the exSize.
        /// </summary>
        private const int exSize = 210;

        /// <summary>
        /// Defines the defaultProfileIndex.
        /// </summary>
        private const int defaultProfileIndex = -1;

        /// <summary>
        /// Defines the allProfilesIndex.
        /// </summary>
        private const int allProfilesIndex = int.MaxValue;

        /// <summary>
        /// Defines the sized.
        /// </summary>
        private bool sized;

        /// <summary>
        /// Defines the configurationDataSet.
        /// </summary>
        private DataSet configurationDataSet;

        /// <summary>
        /// Defines the subscribedDataDataView.
        /// </summary>
        private DataView subscribedDataDataView;

        /// <summary>
        /// Defines the eventConfigurationDataView.
        /// </summary>
        private DataView eventConfigurationDataView;

        /// <summary>
        /// Defines the allEventTransportDataView.
        /// </summary>
        private DataView allEventTransportDataView;

        /// <summary>
        /// Defines the statusDataView.
        /// </summary>
        private DataView statusDataView;

        /// <summary>
        /// Defines the eventTransportDataView.
        /// </summary>
        private DataView eventTransportDataView;

        /// <summary>
        /// Defines the moduleConfigurationDataView.
        /// </summary>
        private DataView moduleConfigurationDataView;

        /// <summary>
        /// Defines the dataSourceDataView.
        /// </summary>
        private DataView dataSourceDataView;

        /// <summary>
        /// Defines the clientDataSourceDataView.
        /// </summary>
        private DataView clientDataSourceDataView;

        /// <summary>
        /// Defines the profileDataView.
        /// </summary>
        private DataView profileDataView;

        /// <summary>
        /// Defines the mobileProfileDataView.
        /// </summary>
        private DataView mobileProfileDataView;

        /// <summary>
        /// Defines the objectId.
        /// </summary>
        private int objectId;

        /// <summary>
        /// Defines the activeProfileId.
        /// </summary>
        private int activeProfileId = -1;

        /// <summary>
        /// Defines the hasError.
        /// </summary>
        private bool hasError;

        /// <summary>
        /// Defines the dailyParameters.
        /// </summary>
        private List<int> dailyParameters;

        /// <summary>
        /// Defines the weeklyParameters.
        /// </summary>
        private List<int> weeklyParameters;

        /// <summary>
        /// Defines the convertParameterToUserFriendlyForm.
        /// </summary>
        private bool convertParameterToUserFriendlyForm = true;

        /// <summary>
        /// Defines the _objectClientDataSourceIdList.
        /// </summary>
        private List<int> _objectClientDataSourceIdList = new List<int>();

        /// <summary>
        /// Defines the components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Defines the configurationStatusesListView.
        /// </summary>
        private ListView configurationStatusesListView;

        /// <summary>
        /// Defines the colConfiguration.
        /// </summary>
        private ColumnHeader colConfiguration;

        /// <summary>
        /// Defines the tabCtrlConfiguration.
        /// </summary>
        private TabControl tabCtrlConfiguration;

        /// <summary>
        /// Defines the tabPageEvent.
        /// </summary>
        private TabPage tabPageEvent;

        /// <summary>
        /// Defines the tabPageModule.
        /// </summary>
        private TabPage tabPageModule;

        /// <summary>
        /// Defines the tabPageData.
        /// </summary>
        private TabPage tabPageData;

        /// <summary>
        /// Defines the btnClose.
        /// </summary>
        private Button btnClose;

        /// <summary>
        /// Defines the btUpdate.
        /// </summary>
        private Button btUpdate;

        /// <summary>
        /// Defines the btnSave.
        /// </summary>
        private Button btnSave;

        /// <summary>
        /// Defines the btnDetails.
        /// </summary>
        private Button btnDetails;

        /// <summary>
        /// Defines the addEventButton.
        /// </summary>
        private Button addEventButton;

        /// <summary>
        /// Defines the removeEventButton.
        /// </summary>
        private Button removeEventButton;

        /// <summary>
        /// Defines the availableDataListBox.
        /// </summary>
        private ListBox availableDataListBox;

        /// <summary>
        /// Defines the subscribedDataListBox.
        /// </summary>
        private ListBox subscribedDataListBox;

        /// <summary>
        /// Defines the addDataButton.
        /// </summary>
        private Button addDataButton;

        /// <summary>
        /// Defines the deleteDataButton.
        /// </summary>
        private Button deleteDataButton;

        /// <summary>
        /// Defines the eventsDataGrid.
        /// </summary>
        private DataGrid eventsDataGrid;

        /// <summary>
        /// Defines the dataGridTableStyle1.
        /// </summary>
        private DataGridTableStyle dataGridTableStyle1;

        /// <summary>
        /// Defines the dataGridTextBoxColumn1.
        /// </summary>
        private DataGridTextBoxColumn dataGridTextBoxColumn1;

        /// <summary>
        /// Defines the dataGridTextBoxColumn2.
        /// </summary>
        private DataGridTextBoxColumn dataGridTextBoxColumn2;

        /// <summary>
        /// Defines the dataGridTextBoxColumn3.
        /// </summary>
        private DataGridTextBoxColumn dataGridTextBoxColumn3;

        /// <summary>
        /// Defines the dataGridTextBoxColumn4.
        /// </summary>
        private DataGridTextBoxColumn dataGridTextBoxColumn4;

        /// <summary>
        /// Defines the eventTransportDataGrid.
        /// </summary>
        private DataGrid eventTransportDataGrid;

        /// <summary>
        /// Defines the dataGridTableStyle2.
        /// </summary>
        private DataGridTableStyle dataGridTableStyle2;

        /// <summary>
        /// Defines the dataGridTextBoxColumn5.
        /// </summary>
        private DataGridTextBoxColumn dataGridTextBoxColumn5;

        /// <summary>
        /// Defines the messageDataGridTextBoxColumn.
        /// </summary>
        private DataGridTextBoxColumn messageDataGridTextBoxColumn;

        /// <summary>
        /// Defines the moduleConfigurationDataGrid.
        /// </summary>
        private DataGrid moduleConfigurationDataGrid;

        /// <summary>
        /// Defines the dataGridTableStyle4.
        /// </summary>
        private DataGridTableStyle dataGridTableStyle4;

        /// <summary>
        /// Defines the dataGridTextBoxColumn7.
        /// </summary>
        private DataGridTextBoxColumn dataGridTextBoxColumn7;

        /// <summary>
        /// Defines the dataGridTextBoxColumn8.
        /// </summary>
        private DataGridTextBoxColumn dataGridTextBoxColumn8;

        /// <summary>
        /// Defines the label1.
        /// </summary>
        private Label label1;

        /// <summary>
        /// Defines the label2.
        /// </summary>
        private Label label2;

        /// <summary>
        /// Defines the eventConfigurationAvailableDataListBox.
        /// </summary>
        private ListBox eventConfigurationAvailableDataListBox;

        /// <summary>
        /// Defines the label3.
        /// </summary>
        private Label label3;

        /// <summary>
        /// Defines the statusStrip1.
        /// </summary>
        private StatusStrip statusStrip1;

        /// <summary>
        /// Defines the infoToolStripStatusLabel.
        /// </summary>
        private ToolStripStatusLabel infoToolStripStatusLabel;

        /// <summary>
        /// Defines the eventConfigurationErrorProvider.
        /// </summary>
        private ErrorProviderFix eventConfigurationErrorProvider;

        /// <summary>
        /// Defines the moduleConfigurationErrorProvider.
        /// </summary>
        private ErrorProviderFix moduleConfigurationErrorProvider;

        /// <summary>
        /// Defines the eventTransportErrorProvider.
        /// </summary>
        private ErrorProviderFix eventTransportErrorProvider;

        /// <summary>
        /// Defines the objectToolStripStatusLabel.
        /// </summary>
        private ToolStripStatusLabel objectToolStripStatusLabel;

        /// <summary>
        /// Defines the saveAsTemplateButton.
        /// </summary>
        private Button saveAsTemplateButton;

        /// <summary>
        /// Defines the dataUpdatedAtToolStripStatusLabel.
        /// </summary>
        private ToolStripStatusLabel dataUpdatedAtToolStripStatusLabel;

        /// <summary>
        /// Defines the eventTransportDataGridColumn.
        /// </summary>
        private DataGridComboBoxColumn eventTransportDataGridColumn;

        /// <summary>
        /// Defines the profileComboBox.
        /// </summary>
        private ComboBox profileComboBox;

        /// <summary>
        /// Defines the label4.
        /// </summary>
        private Label label4;

        /// <summary>
        /// Defines the mobileProfileNameLabel.
        /// </summary>
        private Label mobileProfileNameLabel;

        /// <summary>
        /// Defines the colDate.
        /// </summary>
        private System.Windows.Forms.ColumnHeader colDate;

        /// <summary>
        /// Defines the Column4.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;

        /// <summary>
        /// Defines the Column3.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;

        /// <summary>
        /// Defines the Column2.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;

        /// <summary>
        /// Defines the Column1.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;

        /// <summary>
        /// Defines the moduleConfigurationToolStrip.
        /// </summary>
        private System.Windows.Forms.ToolStrip moduleConfigurationToolStrip;

        /// <summary>
        /// Defines the operationsToolStripDropDownButton.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton operationsToolStripDropDownButton;

        /// <summary>
        /// Defines the addConfigurationParameterToolStripMenuItem.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem addConfigurationParameterToolStripMenuItem;

        /// <summary>
        /// Defines the deleteConfigurationParameterToolStripMenuItem.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem deleteConfigurationParameterToolStripMenuItem;

        /// <summary>
        /// Defines the wizardToolStripButton.
        /// </summary>
        private System.Windows.Forms.ToolStripButton wizardToolStripButton;

        /// <summary>
        /// Defines the operatorsToolStripMenuItem.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem operatorsToolStripMenuItem;

        /// <summary>
        /// Defines the toolStripSeparator1.
        /// </summary>
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// Fifth column style of the event grid's table style; with AllowNull false the check box
        /// has only two states, so a bound value is shown as true or false and never as null.
        /// </summary>
        private DataGridBoolColumn dataGridBoolColumn1;

        /// <summary>
        /// Initializes a new instance of the <see cref="FrmConfiguration"/> class.
        /// </summary>
        public FrmConfiguration()
        {
            // Must come first: every control touched below is created here, and touching one
            // earlier would throw a NullReferenceException.
            InitializeComponent();

            // This may NOT be set through the designer. Either the designer tries to 
            // write an .object. property into the resource file, which makes no sense 
            // (cause there is no corresponding control), or is buggy in some 
            // other way, which makes it impossible to set the MinimizeBox 
            // property to any resource at all.
            MinimizeBox = false;
            // Done here, before the Load handler's first LoadConfiguration, because that load
            // fills this list view and reads the selected status from it.
            SetConfigurationStatusListView(configurationStatusesListView);

            // Navigation, caption and parent rows are hidden so the event grid shows one flat
            // table. The row-header values repeat what InitializeComponent sets, and keep these
            // grids the same at run time.
            eventsDataGrid.AllowNavigation = false;
            eventsDataGrid.CaptionVisible = false;
            eventsDataGrid.ParentRowsVisible = false;
            eventsDataGrid.RowHeadersVisible = false;
            eventsDataGrid.RowHeaderWidth = 15;
            moduleConfigurationToolStrip.AllowMerge = false;
            moduleConfigurationToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            operationsToolStripDropDownButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
            // Places the module tab's toolbar at a fixed spot inside the tab page, next to the
            // profile combo box.
            moduleConfigurationToolStrip.Location = new Point(319, 2);
            // The button has no image (none in the first commit), so it shows its caption too.
            wizardToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            // With DropDownList the user can only pick one of the bound profiles and cannot type
            // one, so SelectedValue comes from profileDataView's ProfileId column.
            profileComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            moduleConfigurationDataGrid.CaptionVisible = false;
            moduleConfigurationDataGrid.ParentRowsVisible = false;
            moduleConfigurationDataGrid.RowHeaderWidth = 15;
            eventTransportDataGrid.AllowNavigation = false;
            eventTransportDataGrid.CaptionVisible = false;
            eventTransportDataGrid.ParentRowsVisible = false;
            eventTransportDataGrid.RowHeadersVisible = false;
            eventTransportDataGrid.RowHeaderWidth = 15;

            // Fixed border and no maximize box: the width changes only by exSize, through
            // btnDetails_Click, ShowEventTransports and the tab change handler.
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;

            ShowInTaskbar = false;
            // The mapping names must equal the table names in the DataSet, or the styles do not
            // apply when the grids are bound to views of those tables.
            dataGridTableStyle1.MappingName = "EVENTCONFIGURATION";
            dataGridTableStyle2.MappingName = "EVENTTRANSPORT";
            dataGridTableStyle4.MappingName = "CONFIGURATIONVALUE";
            // Extra read-only column for the profile name. addModuleConfigurationParameter fills
            // this field from the PROFILE table, so the user never edits it in the grid.
            DataGridTextBoxColumn profileNameColumnStyle = new DataGridTextBoxColumn();
            profileNameColumnStyle.Format = "";
            profileNameColumnStyle.FormatInfo = null;
            profileNameColumnStyle.HeaderText = Properties.Resources.ProfileName;
            profileNameColumnStyle.MappingName = "ProfileName";
            profileNameColumnStyle.ReadOnly = true;
            profileNameColumnStyle.Width = 60;

            // Same as above for the mobile profile name, which is filled from the first row of
            // MOBILEPROFILE.
            DataGridTextBoxColumn mobileProfileNameColumnStyle = new DataGridTextBoxColumn();
            mobileProfileNameColumnStyle.Format = "";
            mobileProfileNameColumnStyle.FormatInfo = null;
            mobileProfileNameColumnStyle.HeaderText = Properties.Resources.MobileProfileName;
            mobileProfileNameColumnStyle.MappingName = "MobileProfileName";
            mobileProfileNameColumnStyle.ReadOnly = true;
            mobileProfileNameColumnStyle.Width = 60;

            // Added after the designer's two columns, so the profile columns appear to the right
            // of the parameter name and value.
            dataGridTableStyle4.GridColumnStyles.Add(profileNameColumnStyle);
            dataGridTableStyle4.GridColumnStyles.Add(mobileProfileNameColumnStyle);

            // Adding parameters needs the module right; the click handler checks the right again,
            // so a disabled item is not the only guard.
            if (UserRights.GetInstance().CanConfigureModule())
                addConfigurationParameterToolStripMenuItem.Enabled = true;
            else
                addConfigurationParameterToolStripMenuItem.Enabled = false;

            // Deleting follows the same right, and delConfigurationParameterButton_Click checks it
            // again before deleting.
            if (UserRights.GetInstance().CanConfigureModule())
                deleteConfigurationParameterToolStripMenuItem.Enabled = true;
            else
                deleteConfigurationParameterToolStripMenuItem.Enabled = false;

            //make a list of parameters to convert from daily and weekly values
            dailyParameters = new List<int>();
            // Values in this list are compared with the ID column of CONFIGURATIONVALUE rows. A
            // match marks a row whose ParameterValue is converted between a comma list of minutes
            // and "HH:mm" times.
            dailyParameters.Add(25);

            // IDs in this list mark rows whose ParameterValue is a 38-character hex string
            // converted to a "days | times" text; CheckWizardEnabled also enables the wizard only
            // for these rows.
            weeklyParameters = new List<int>();
            // The first weekly parameter ID; the value matches the ID column as an int after the
            // short is widened.
            weeklyParameters.Add(43);
            // The second weekly parameter ID, handled the same way as the first.
            weeklyParameters.Add(45);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="FrmConfiguration"/> class.
        /// </summary>
        /// <param name="objectId">The objectId<see cref="int"/>.</param>
        /// <param name="objectNumber">The objectNumber<see cref="string"/>.</param>
        public FrmConfiguration(int objectId, string objectNumber)
            : this()
        {
            // Kept for every later load and save. The parameterless constructor leaves it at 0.
            this.objectId = objectId;
            // Appends to the label text already set from resources, so the label reads as the
            // caption followed by the object number.
            objectToolStripStatusLabel.Text += objectNumber;
        }

        /// <summary>
        /// The ShowEventTransports.
        /// </summary>
        private void ShowEventTransports()
        {
            // Expands only. An error in the transport grid calls this to make the grid visible,
            // and it does nothing if the grid is already shown.
            if (!sized)
            {
                // Widens the form by exSize (210 pixels) so the transport grid, which sits on the
                // form beside the tab control, comes into view.
                Width += exSize;
                sized = true;
                btnDetails.Text = Properties.Resources.DetailsCollapse;
            }
        }

        /// <summary>
        /// The LoadConfiguration.
        /// </summary>
        private void LoadConfiguration()
        {
            // Reloads the object given to the constructor; saveAsTemplateButton_Click uses it to
            // bring the grid back to display form after the template is sent.
            LoadConfiguration(objectId);
        }

        /// <summary>
        /// The LoadConfiguration.
        /// </summary>
        /// <param name="objectId">The objectId<see cref="int"/>.</param>
        private void LoadConfiguration(int objectId)
        {
            // Error icons and hasError are reset first, because the validation results belonged to
            // the previous DataSet.
            ClearAllErrors();

            // A fresh DataSet replaces the old one on every load, so unsaved edits are dropped and
            // all views must be taken again from the new tables.
            DataSet ds = GetConfiguration(objectId);
            configurationDataSet = ds;

            // Each table is optional. When one is absent, its view field keeps whatever it held
            // before this load, or stays null on the first load.
            if (ds.Tables.IndexOf("DATASOURCE") > -1)
                dataSourceDataView = ds.Tables["DATASOURCE"].DefaultView;

            if (ds.Tables.IndexOf("CLIENTDATASOURCE") > -1)
                clientDataSourceDataView = ds.Tables["CLIENTDATASOURCE"].DefaultView;

            // Rebuilt on each load. It holds the client data source IDs of this object and limits
            // both the event rows shown and the sources offered for new events.
            _objectClientDataSourceIdList.Clear();
            if (ds.Tables.IndexOf("EVENTCONFIGURATION") > -1)
            {
                eventConfigurationDataView = ds.Tables["EVENTCONFIGURATION"].DefaultView;
                // The IDs come from the DATASOURCE view, so that table must be present whenever
                // EVENTCONFIGURATION is. Rows with a null ClientDataSourceId are skipped.
                foreach (DataRowView row in dataSourceDataView)
                {
                    if (!(row["ClientDataSourceId"] is DBNull))
                        _objectClientDataSourceIdList.Add(Convert.ToInt32(row["ClientDataSourceId"], NumberFormatInfo.InvariantInfo));
                }
            }

            if (ds.Tables.IndexOf("ALLEVENTTRANSPORT") > -1)
                allEventTransportDataView = ds.Tables["ALLEVENTTRANSPORT"].DefaultView;

            if (ds.Tables.IndexOf("STATUS") > -1)
            {
                // The status table goes through PrepareStatusTable before its view is taken;
                // LoadConfigurationStatuses fills the list from that view.
                PrepareStatusTable(ds.Tables["STATUS"]);
                statusDataView = ds.Tables["STATUS"].DefaultView;
            }

            if (ds.Tables.IndexOf("EVENTTRANSPORT") > -1)
                eventTransportDataView = ds.Tables["EVENTTRANSPORT"].DefaultView;

            if (ds.Tables.IndexOf("CONFIGURATIONVALUE") > -1)
            {
                // The key is configuration, status, parameter and profile. With it in place,
                // adding a second row with, for example, ConfigurationId 7, StatusId 2,
                // ParameterId 25 and the same ProfileId throws ConstraintException, which
                // addModuleConfigurationParameter turns into an error icon.
                UniqueConstraint cons = new UniqueConstraint(new DataColumn[] { ds.Tables["CONFIGURATIONVALUE"].Columns["ConfigurationId"], ds.Tables["CONFIGURATIONVALUE"].Columns["StatusId"], ds.Tables["CONFIGURATIONVALUE"].Columns["ParameterId"], ds.Tables["CONFIGURATIONVALUE"].Columns["ProfileId"] });
                ds.Tables["CONFIGURATIONVALUE"].Constraints.Add(cons);
                moduleConfigurationDataView = ds.Tables["CONFIGURATIONVALUE"].DefaultView;
                // The new view gets the handler on each load, so CheckWizardEnabled runs after any
                // row is added, deleted, changed or filtered.
                moduleConfigurationDataView.ListChanged += moduleConfigurationDataView_ListChanged;
            }

            if (ds.Tables.IndexOf("SUBSCRIBEDDATA") > -1)
                subscribedDataDataView = ds.Tables["SUBSCRIBEDDATA"].DefaultView;

            if (ds.Tables.IndexOf("PROFILE") > -1)
            {
                // Two pseudo-profiles are added with the IDs defaultProfileIndex (-1) and
                // allProfilesIndex (int.MaxValue). SetProfileFilter maps them to "ProfileId IS
                // NULL" and to no profile clause.
                ds.Tables["PROFILE"].Rows.Add(new object[] { -1, "Default", "" });
                ds.Tables["PROFILE"].Rows.Add(new object[] { int.MaxValue, "All", "" });
                profileDataView = ds.Tables["PROFILE"].DefaultView;
                // The primary key is set after the two extra rows go in; Rows.Find in
                // addModuleConfigurationParameter needs it to look a profile up by ID.
                ds.Tables["PROFILE"].PrimaryKey = new DataColumn[] { ds.Tables["PROFILE"].Columns["ProfileId"] };
            }

            if (ds.Tables.IndexOf("MOBILEPROFILE") > -1)
                mobileProfileDataView = ds.Tables["MOBILEPROFILE"].DefaultView;

            // Tabs are bound only when at least one status exists; choosing the first status has
            // already set the row filters on the views.
            if (LoadConfigurationStatuses(statusDataView))
            {
                if (UserRights.GetInstance().CanConfigureEvents())
                {
                    LoadEventConfigration();
                    // Subscribed only with the events right, after the transport grid is bound.
                    // New transport rows then take the current event's ID.
                    eventTransportDataView.Table.TableNewRow += EventTransportTable_TableNewRow;
                }

                if (UserRights.GetInstance().CanConfigureModule())
                {
                    LoadModuleConfiguration();
                }

                if (UserRights.GetInstance().CanConfigureData())
                {
                    LoadDataConfiguration();
                }
            }

            // Runs after binding, so the transport grid shows only the transports of the event row
            // that is current now.
            SetEventTransportFilter();
            infoToolStripStatusLabel.Text = Properties.Resources.ConfigurationLoaded;
            // Shows the local time of this load, formatted by the current culture's long time
            // pattern.
            dataUpdatedAtToolStripStatusLabel.Text = String.Format(CultureInfo.CurrentCulture, Properties.Resources.DataFromServUpdated, DateTime.Now.ToLongTimeString());

            // The wizard button follows the current module row of the newly bound grid.
            CheckWizardEnabled();
        }

        /// <summary>
        /// The GetConfiguration.
        /// </summary>
        /// <param name="objectId">The objectId<see cref="int"/>.</param>
        /// <returns>The <see cref="DataSet"/>.</returns>
        private DataSet GetConfiguration(int objectId)
        {
            // One call fetches all tables for the object; a service failure propagates to the
            // caller.
            return SessionData.Service.GetConfiguration2(objectId);
        }

        /// <summary>
        /// The LoadConfigurationStatuses.
        /// </summary>
        /// <param name="statuses">The statuses<see cref="DataView"/>.</param>
        /// <returns>The <see cref="bool"/>.</returns>
        private bool LoadConfigurationStatuses(DataView statuses)
        {
            // FillConfigurationStatusListView adds one item per status in the view.
            FillConfigurationStatusListView(statuses);

            if (configurationStatusesListView.Items.Count > 0)
            {
                // Selects the first item, so that CurrentConfigStatusItem has a value when the
                // filters are set in the next step.
                configurationStatusesListView.SelectedIndices.Clear();
                configurationStatusesListView.SelectedIndices.Add(0);
                // Applies ConfigurationId and StatusId filters to the views before the tabs are
                // bound.
                SetActiveConfigurationIdAndStatus();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The LoadEventConfigration.
        /// </summary>
        private void LoadEventConfigration()
        {
            // AllowNew false stops the bound control from offering an empty new row. Here and
            // below, rows are added only through the handlers.
            clientDataSourceDataView.AllowNew = false;
            eventConfigurationAvailableDataListBox.DisplayMember = "Name";
            eventConfigurationAvailableDataListBox.ValueMember = "ClientDataSourceId";
            // DataSource is set last, after DisplayMember and ValueMember, so the list box shows
            // names from the first bind.
            eventConfigurationAvailableDataListBox.DataSource = clientDataSourceDataView;

            eventConfigurationDataView.AllowNew = false;
            // The event grid shows only the rows left by the ConfigurationId, StatusId and
            // ClientDataSourceId filter.
            eventsDataGrid.DataSource = eventConfigurationDataView;

            // The transport combo column stores TransportId in the row and shows the matching
            // TransportName from ALLEVENTTRANSPORT.
            eventTransportDataGridColumn.ColumnComboBox.DisplayMember = "TransportName";
            eventTransportDataGridColumn.ColumnComboBox.ValueMember = "TransportId";
            eventTransportDataGridColumn.ColumnComboBox.DataSource = allEventTransportDataView;

            // The transport grid's rows are narrowed by SetEventTransportFilter to the current
            // event.
            eventTransportDataGrid.DataSource = eventTransportDataView;
        }

        /// <summary>
        /// The LoadModuleConfiguration.
        /// </summary>
        private void LoadModuleConfiguration()
        {
            // Null when CONFIGURATIONVALUE was not returned; the grid then stays unbound.
            if (moduleConfigurationDataView != null)
            {
                moduleConfigurationDataView.AllowNew = false;

                // Converts daily and weekly values to display form before binding, so the grid
                // never shows the stored form. SaveConfiguration reverses it.
                if (convertParameterToUserFriendlyForm)
                    ConvertModuleParametersToUserFriendlyForm();

                moduleConfigurationDataGrid.DataSource = moduleConfigurationDataView;
            }

            if (profileDataView != null)
            {
                // Sorting by ProfileId puts Default (-1) ahead of every real profile with a
                // non-negative ID, and All (int.MaxValue) last.
                profileDataView.Sort = "ProfileId";
                profileDataView.AllowNew = false;
                profileComboBox.DisplayMember = "Name";
                profileComboBox.ValueMember = "ProfileId";
                profileComboBox.DataSource = profileDataView;

                // Two rows are the added Default and All. More than two means the object has real
                // profiles, so the user may switch profiles and open the operator dialog.
                if (profileDataView.Count > 2)
                {
                    profileComboBox.Enabled = true;
                    operatorsToolStripMenuItem.Enabled = true;
                }
                else
                {
                    // With only the two pseudo-profiles there is nothing to choose, so both
                    // controls are disabled.
                    profileComboBox.Enabled = false;
                    operatorsToolStripMenuItem.Enabled = false;
                }
            }

            if (mobileProfileDataView != null)
            {
                // Only the first mobile profile row is shown; addModuleConfigurationParameter
                // takes the same first row for new parameters.
                if (mobileProfileDataView.Count > 0)
                {
                    mobileProfileNameLabel.Text = mobileProfileDataView[0]["Name"].ToString();
                }
            }
        }

        /// <summary>
        /// The LoadDataConfiguration.
        /// </summary>
        private void LoadDataConfiguration()
        {
            // Data-source list on the data tab; SetAvailableDataSourcesInDataConfiguration filters
            // out sources already subscribed.
            if (dataSourceDataView != null)
            {
                dataSourceDataView.AllowNew = false;
                availableDataListBox.DisplayMember = "SourceName";
                availableDataListBox.ValueMember = "DataSourceId";
                availableDataListBox.DataSource = dataSourceDataView;
            }

            // Subscribed list, narrowed to the chosen configuration and status by
            // SetActiveConfigurationIdAndStatus.
            if (subscribedDataDataView != null)
            {
                subscribedDataDataView.AllowNew = false;
                subscribedDataListBox.DisplayMember = "SourceName";
                subscribedDataListBox.ValueMember = "DataSourceId";
                subscribedDataListBox.DataSource = subscribedDataDataView;
            }
        }

        /// <summary>
        /// The SetActiveConfigurationIdAndStatus.
        /// </summary>
        private void SetActiveConfigurationIdAndStatus()
        {
            // Nothing is filtered while no status item is selected.
            ConfigurationStatusItem configItem = CurrentConfigStatusItem;
            if (configItem == null)
                return;

            if (eventConfigurationDataView != null)
            {
                // With ConfigurationId 7, StatusId 2 and client IDs 4 and 9, the filter becomes
                // "ConfigurationId = 7 AND StatusId = 2 AND ClientDataSourceId IN('4','9')".
                string filter = String.Format("ConfigurationId = {0} AND StatusId = {1}", configItem.ConfigurationId, configItem.StatusId);
                StringBuilder clientDataSourceIdParValue = new StringBuilder();
                foreach (int clientDataSourceId in _objectClientDataSourceIdList)
                {
                    if (clientDataSourceIdParValue.Length > 0)
                        clientDataSourceIdParValue.Append(",");
                    clientDataSourceIdParValue.AppendFormat("'{0}'", clientDataSourceId);
                }

                // With no client IDs the list would be empty, giving "IN()", which is not valid
                // filter syntax. '-1' keeps the syntax valid.
                if (clientDataSourceIdParValue.Length == 0)
                    clientDataSourceIdParValue.AppendFormat("'{0}'", -1);

                filter += String.Format(" AND ClientDataSourceId IN({0})", clientDataSourceIdParValue);
                eventConfigurationDataView.RowFilter = filter;
            }

            // Subscribed data and module values are narrowed by configuration and status only; the
            // profile clause is added later by SetProfileFilter.
            if (subscribedDataDataView != null)
                subscribedDataDataView.RowFilter = String.Format("ConfigurationId = {0} AND StatusId = {1}", configItem.ConfigurationId, configItem.StatusId);

            if (moduleConfigurationDataView != null)
                moduleConfigurationDataView.RowFilter = String.Format("ConfigurationId = {0} AND StatusId = {1}", configItem.ConfigurationId, configItem.StatusId);

            // Each of these calls checks its own right and tab again, so calling them here is
            // harmless when the tab is hidden.
            if (UserRights.GetInstance().CanConfigureEvents())
                SetAvailableDataSourcesInEventConfiguration();

            if (UserRights.GetInstance().CanConfigureData())
                SetAvailableDataSourcesInDataConfiguration();

            // After the event filter changes, the current event row may differ, so the transport
            // filter is set again.
            SetEventTransportFilter();

            // Reapplies the module filter with the profile clause for the selected profile. It is
            // skipped while the combo box is still unbound on the first load.
            if (profileComboBox.Items.Count > 0)
            {
                // The unboxing cast needs SelectedValue to be a boxed Int32, that is, an int
                // ProfileId column.
                SetProfileFilter((int)profileComboBox.SelectedValue);
            }

        }

        /// <summary>
        /// The SaveConfiguration.
        /// </summary>
        /// <param name="objectId">The objectId<see cref="int"/>.</param>
        /// <param name="configurationDataSet">The configurationDataSet<see cref="DataSet"/>.</param>
        /// <param name="statusId">The statusId<see cref="int"/>.</param>
        /// <returns>The <see cref="int"/>.</returns>
        private int SaveConfiguration(int objectId, DataSet configurationDataSet, int statusId)
        {
            // Stays 0 only if the call throws, and then the exception is rethrown, so 0 is never
            // returned.
            int saveResult = 0;
            // Display values are turned back into the stored form before sending, and only when
            // the module tab was bound, that is, with the module right. After a successful send,
            // rows stay in stored form until the next load; on failure they return to display form.
            bool converted = false;
            if (convertParameterToUserFriendlyForm)
                if (UserRights.GetInstance().CanConfigureModule())
                {
                    ConvertParametersFromUserFriendlyForm();
                    converted = true;
                }

            try
            {
                // The whole DataSet is sent, including rows of other statuses and profiles that
                // the views hide.
                saveResult = SessionData.Service.SaveConfiguration2(objectId, configurationDataSet, statusId, false);
            }
            catch
            {
                if (converted)
                    ConvertModuleParametersToUserFriendlyForm();
                throw;
            }
            // Reached only after a successful call, so the label never reports a save that failed.
            infoToolStripStatusLabel.Text = Properties.Resources.ConfigurationSaved;
            return saveResult;
        }

        /// <summary>
        /// The SetEventTransportFilter.
        /// </summary>
        private void SetEventTransportFilter()
        {
            // Without the events right the transport view was never bound, and its filter is left
            // as it is.
            if (UserRights.GetInstance().CanConfigureEvents())
            {
                // The bounds check guards against a stale CurrentRowIndex after rows are deleted
                // or the filter changes.
                if (eventsDataGrid.CurrentRowIndex > -1 && eventConfigurationDataView.Count > eventsDataGrid.CurrentRowIndex)
                {
                    // With current event ID 12 the filter is "EventConfigurationId = 12".
                    string filter = "EventConfigurationId = " + eventConfigurationDataView[eventsDataGrid.CurrentRowIndex]["EventConfigurationId"].ToString();
                    eventTransportDataView.RowFilter = filter;
                }
                else
                {
                    // With no current event, this filter asks for ID -1 so the transport grid does
                    // not keep showing another event's transports.
                    eventTransportDataView.RowFilter = "EventConfigurationId = -1";
                }
            }
        }

        /// <summary>
        /// The SetAvailableDataSourcesInEventConfiguration.
        /// </summary>
        private void SetAvailableDataSourcesInEventConfiguration()
        {
            // Only while the event tab is shown; tabCtrlConfiguration_SelectedIndexChanged runs
            // this again when that tab is opened.
            if (UserRights.GetInstance().CanConfigureEvents() && tabCtrlConfiguration.SelectedTab == tabPageEvent)
            {
                StringBuilder filter = new StringBuilder();
                // Sources already used by a visible event are excluded, so one source cannot be
                // added twice to the same configuration and status.
                if (eventConfigurationDataView.Count > 0)
                {
                    filter.Append("ClientDataSourceId NOT IN(");
                    foreach (DataRowView row in eventConfigurationDataView)
                    {
                        filter.Append("'");
                        filter.Append(row["ClientDataSourceId"].ToString());
                        filter.Append("'");
                        filter.Append(", ");
                    }
                    // Drops the trailing ", " of the last item. For IDs 4 and 5 the text goes from
                    // "ClientDataSourceId NOT IN('4', '5', " to "ClientDataSourceId NOT IN('4',
                    // '5')".
                    filter.Remove(filter.Length - 2, 2);
                    filter.Append(')');
                }
                {
                    // Always runs, whether or not the NOT IN part was built, and limits the choice
                    // to this object's client data sources.
                    StringBuilder clientDataSourceId = new StringBuilder();
                    foreach (int _clientDataSourceId in _objectClientDataSourceIdList)
                    {
                        if (clientDataSourceId.Length > 0)
                            clientDataSourceId.Append(",");
                        clientDataSourceId.AppendFormat("'{0}'", _clientDataSourceId);
                    }

                    // As in SetActiveConfigurationIdAndStatus, '-1' stands in for an empty list so
                    // that "IN ()" is never produced.
                    if (clientDataSourceId.Length == 0)
                        clientDataSourceId.AppendFormat("'{0}'", -1);

                    // Example result: "ClientDataSourceId NOT IN('4') AND ClientDataSourceId IN
                    // ('4','9')" leaves only source 9 in the list.
                    if (filter.Length > 0)
                        filter.Append(" AND ");
                    filter.AppendFormat("ClientDataSourceId IN ({0})", clientDataSourceId);
                    // The list box shares this view, so it shows the filtered sources at once, and
                    // addEventButton_Click indexes the same filtered order.
                    clientDataSourceDataView.RowFilter = filter.ToString();
                }
            }
        }

        /// <summary>
        /// The SetAvailableDataSourcesInDataConfiguration.
        /// </summary>
        private void SetAvailableDataSourcesInDataConfiguration()
        {
            // Only while the data tab is shown; changing to it runs this again.
            if (UserRights.GetInstance().CanConfigureData() && tabCtrlConfiguration.SelectedTab == tabPageData)
            {
                StringBuilder filter = new StringBuilder();
                // With subscribed sources 3 and 8, the filter "DataSourceId NOT IN('3', '8')"
                // hides them from the available list.
                if (subscribedDataDataView.Count > 0)
                {
                    filter.Append("DataSourceId NOT IN(");
                    foreach (DataRowView row in subscribedDataDataView)
                    {
                        filter.Append("'");
                        filter.Append(row["DataSourceId"].ToString());
                        filter.Append("'");
                        filter.Append(", ");
                    }
                    // Removes the trailing ", " before closing the parenthesis.
                    filter.Remove(filter.Length - 2, 2);
                    filter.Append(')');
                    dataSourceDataView.RowFilter = filter.ToString();
                }
                else
                {
                    // An empty filter shows every data source when nothing is subscribed yet.
                    dataSourceDataView.RowFilter = "";
                }
            }
        }

        /// <summary>
        /// The ClearAllErrors.
        /// </summary>
        private void ClearAllErrors()
        {
            // All three providers are cleared, so icons shown on btnSave or on the transport grid
            // disappear.
            eventTransportErrorProvider.Clear();
            moduleConfigurationErrorProvider.Clear();
            eventConfigurationErrorProvider.Clear();
            // Resetting hasError lets saveButton_Click go ahead until a validator finds a new
            // mismatch.
            hasError = false;
        }

        /// <summary>
        /// The SaveAsTemplate.
        /// </summary>
        /// <returns>The <see cref="int"/>.</returns>
        private int SaveAsTemplate()
        {
            int saveResult = 0;

            // The selector lists template objects; the user picks the targets for this
            // configuration.
            ObjectSelector objectSelector = new ObjectSelector(ModuleType.Template);
            DialogResult dr = objectSelector.ShowDialog(this);
            // Cancel sends nothing and returns 0.
            if (dr == DialogResult.OK)
            {
                // As in SaveConfiguration, values are converted to stored form before sending. The
                // button handler reloads afterwards to show them in display form again; on failure
                // they return to display form here.
                bool converted = false;
                if (convertParameterToUserFriendlyForm)
                    if (UserRights.GetInstance().CanConfigureModule())
                    {
                        ConvertParametersFromUserFriendlyForm();
                        converted = true;
                    }

                try
                {
                    // Sends the selected objects, the whole DataSet and the status of the selected
                    // item. A throw leaves the label unchanged and reaches the button handler.
                    saveResult = SessionData.Service.SaveConfigurationAsTemplate(objectSelector.SelectedObjects, configurationDataSet, CurrentConfigStatusItem.StatusId);
                }
                catch
                {
                    if (converted)
                        ConvertModuleParametersToUserFriendlyForm();
                    throw;
                }
                // Set only after the service call returns.
                infoToolStripStatusLabel.Text = Properties.Resources.ConfigAsTemplateSaved;
            }

            // 0 when the dialog was cancelled; otherwise the service's return value.
            return saveResult;
        }

        /// <summary>
        /// The SetProfileFilter.
        /// </summary>
        /// <param name="profileId">The profileId<see cref="int"/>.</param>
        private void SetProfileFilter(int profileId)
        {
            // Remembered even when no filter is applied, because addModuleConfigurationParameter
            // uses it to choose the new row's ProfileId.
            activeProfileId = profileId;
            ConfigurationStatusItem configItem = CurrentConfigStatusItem;
            // Both the view and a selected status are needed to build the filter; without them
            // only activeProfileId changes.
            if (moduleConfigurationDataView != null && configItem != null)
            {
                switch (profileId)
                {
                    // Default (-1) shows rows with no profile, for example "ConfigurationId = 7
                    // AND StatusId = 2 AND ProfileId IS NULL".
                    case defaultProfileIndex:
                        moduleConfigurationDataView.RowFilter = String.Format("ConfigurationId = {0} AND StatusId = {1} AND ProfileId IS NULL", configItem.ConfigurationId, configItem.StatusId);
                        break;
                    // All (int.MaxValue) drops the profile clause, so rows of every profile and
                    // rows without one are shown together.
                    case allProfilesIndex:
                        moduleConfigurationDataView.RowFilter = String.Format("ConfigurationId = {0} AND StatusId = {1}", configItem.ConfigurationId, configItem.StatusId);
                        break;
                    // A real profile, for example 5, gives "... AND ProfileId = 5".
                    default:
                        moduleConfigurationDataView.RowFilter = String.Format("ConfigurationId = {0} AND StatusId = {1} AND ProfileId = {2}", configItem.ConfigurationId, configItem.StatusId, profileId);
                        break;
                }
            }
        }

        /// <summary>
        /// The ConvertModuleParametersToUserFriendlyForm.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        private bool ConvertModuleParametersToUserFriendlyForm()
        {
            // Returns false if any row failed and was left unconverted; every failure is logged
            // and the loop goes on to the next row.
            int parameterId;

            bool result = true;

            // Goes over every row of the table, not just the filtered view, so rows of all
            // statuses and profiles are converted together.
            foreach (System.Data.DataRow row in moduleConfigurationDataView.Table.Rows)
            {
                // Deleted rows are skipped, because reading a field of a deleted row throws.
                if (row.RowState != DataRowState.Deleted)
                if (int.TryParse(row["ID"].ToString(), out parameterId))
                {
                    foreach (int dailyParameterId in dailyParameters)
                    {
                        if (parameterId == dailyParameterId)
                        {
                            StringBuilder newParVal;
                            try
                            {
                                // Stored daily form is a list of minutes after midnight. "90, 600"
                                // splits into "90" and "600", and empty parts are dropped.
                                string[] parVal = row["ParameterValue"].ToString().Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                newParVal = new StringBuilder();
                                foreach (string strInVal in parVal)
                                {
                                    int mins;
                                    // Entries that are not integers are dropped from the result.
                                    if (int.TryParse(strInVal, out mins))
                                    {
                                        // new DateTime() is midnight of its first day. Only the
                                        // time of day is kept, so 1500 minutes wraps to "01:00".
                                        DateTime dateTime = new DateTime();
                                        dateTime = dateTime.AddMinutes(mins);
                                        if (newParVal.Length != 0)
                                            newParVal.Append(";");
                                        newParVal.Append(dateTime.TimeOfDay.Hours.ToString("00", NumberFormatInfo.InvariantInfo));
                                        newParVal.Append(":");
                                        newParVal.Append(dateTime.TimeOfDay.Minutes.ToString("00", NumberFormatInfo.InvariantInfo));
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // On failure the row keeps its stored value; only this parameter
                                // ID is skipped.
                                result = false;
                                MainForm.Log.Error("Error while converting module parameters to user friendly form", ex);
                                continue;
                            }
                            // "90,600" becomes "01:30;10:00", using ';' between times. A value
                            // with no integer entries becomes empty.
                            row["ParameterValue"] = newParVal.ToString();
                        }
                    }
                    foreach (int weeklyParameterId in weeklyParameters)
                    {
                        if (parameterId == weeklyParameterId)
                        {
                            string newParVal;
                            // Hex parse errors from the weekly converter reach the catch below and
                            // leave the row as it was.
                            try
                            {
                                newParVal = convertWeeklyParameterToUserFieldlyForm(row["ParameterValue"].ToString());
                                // An empty result means the value was not 38 characters long; the
                                // stored text is left as it is.
                                if (String.IsNullOrEmpty(newParVal))
                                    continue;
                            }
                            catch (Exception ex)
                            {
                                result = false;
                                MainForm.Log.Error("Error while converting module parameters to user friendly form", ex);
                                continue;
                            }
                            row["ParameterValue"] = newParVal.ToString();
                        }
                    }
                }
            }
            // Callers do not read the result; failures show only in the log.
            return result;
        }

        /// <summary>
        /// The ConvertParametersFromUserFriendlyForm.
        /// </summary>
        /// <returns>The <see cref="bool"/>.</returns>
        private bool ConvertParametersFromUserFriendlyForm()
        {
            int parameterId;

            bool result = true;

            // Like the forward conversion, this works on the whole table so that every row sent to
            // the service is in stored form.
            foreach (System.Data.DataRow row in moduleConfigurationDataView.Table.Rows)
            {
                // Deleted rows are skipped, because reading a field of a deleted row throws. The
                // reverse conversion makes the same check.
                if (row.RowState != DataRowState.Deleted)
                    if (int.TryParse(row["ID"].ToString(), out parameterId))
                    {
                        foreach (int dailyParameterId in dailyParameters)
                        {
                            if (parameterId == dailyParameterId)
                            {
                                StringBuilder newParVal;
                                try
                                {
                                    // Display daily form is times separated by ';' or spaces, such
                                    // as "01:30;10:00".
                                    string[] parVal = row["ParameterValue"].ToString().Split(new char[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);
                                    newParVal = new StringBuilder();
                                    foreach (string strInVal in parVal)
                                    {
                                        DateTime dateTime;
                                        // Times that DateTime.TryParse rejects are dropped from
                                        // the stored value.
                                        if (DateTime.TryParse(strInVal, out dateTime))
                                        {
                                            // A TimeSpan tick is 100 ns, so 600,000,000 ticks make
                                            // one minute; "01:30" gives 90.
                                            int mins = (int)(dateTime.TimeOfDay.Ticks / 600000000);
                                            if (newParVal.Length != 0)
                                                newParVal.Append(",");
                                            newParVal.Append(mins);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    result = false;
                                    MainForm.Log.Error("Error while converting module parameters from user friendly form", ex);
                                    continue;
                                }
                                // "01:30;10:00" is written back as "90,600".
                                row["ParameterValue"] = newParVal.ToString();
                            }
                        }
                        foreach (int weeklyParameterId in weeklyParameters)
                        {
                            if (parameterId == weeklyParameterId)
                            {
                                string newParVal;
                                try
                                {
                                    // Turns "days | times" back into the 38-character hex form.
                                    newParVal = convertWeeklyParameterFromUserFriendlyForm(row["ParameterValue"].ToString());
                                    // The converter returns null when the text does not split into
                                    // two parts on '|'; the value is then left as it is.
                                    if (String.IsNullOrEmpty(newParVal))
                                        continue;
                                }
                                catch (Exception ex)
                                {
                                    result = false;
                                    MainForm.Log.Error("Error while converting module parameters from user friendly form", ex);
                                    continue;
                                }
                                row["ParameterValue"] = newParVal.ToString();
                            }
                        }
                    }
            }
            // Neither caller reads this result.
            return result;
        }

        /// <summary>
        /// The convertWeeklyParameterToUserFieldlyForm.
        /// </summary>
        /// <param name="rowParameterValue">The rowParameterValue<see cref="string"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        private string convertWeeklyParameterToUserFieldlyForm(string rowParameterValue)
        {
            string result = string.Empty;
            // Stored weekly form: 19 bytes as 38 hex characters. The first byte holds day flags
            // and the other 18 hold time slots. Any other length returns empty and is left
            // unconverted.
            if (rowParameterValue.Length != 38)
                return string.Empty;

            // The first two hex characters are the day byte.
            string enablingBits = rowParameterValue.Substring(0, 2);
            byte enablingByte = Convert.ToByte(enablingBits, 16);

            StringBuilder convertedParameterValue = new StringBuilder();

            Int16 mask = 1;
            // Bits 0 to 6 stand for days 1 to 7, and bit 7 is ignored. Byte "03" sets bits 0 and
            // 1, giving "1,2".
            for (int b = 1; b < 8; b++)
            {
                if ((enablingByte & mask) == mask)
                {
                    if (convertedParameterValue.Length != 0)
                        convertedParameterValue.Append(",");
                    convertedParameterValue.Append(b);
                }
                mask <<= 1;
            }

            // " | " separates days from times; the reverse conversion splits on '|'.
            convertedParameterValue.Append(" | ");
            bool isFirst = true;
            // 18 bytes give 144 bits, and 144 slots of 10 minutes cover the 1440 minutes of a day.
            for (int i = 0; i < 18; i++)
            {
                // Byte i starts at character (1 + i) * 2, after the day byte; i = 0 reads
                // characters 2 and 3.
                string value = rowParameterValue.Substring((1 + i) * 2, 2);
                byte val = Convert.ToByte(value, 16);
                mask = 1;
                for (int b = 0; b < 8; b++)
                {
                    if ((val & mask) == mask)
                    {
                        if (!isFirst)
                            convertedParameterValue.Append(",");
                        // Bit b of byte i is slot i*8+b. Byte 1 with value "04" sets bit 2, slot
                        // 10, which is 100 minutes, or 01:40.
                        int mins = (i * 8 + b) * 10;
                        DateTime dateTime = new DateTime();
                        dateTime = dateTime.AddMinutes(mins);

                        convertedParameterValue.Append(dateTime.TimeOfDay.Hours.ToString("00", NumberFormatInfo.InvariantInfo));
                        convertedParameterValue.Append(":");
                        // Minutes are written as a single tens digit, so 01:40 appears as "01:4".
                        // With "03", "01" and "04" leading the value, the text is "1,2 |
                        // 00:0,01:4".
                        convertedParameterValue.Append((dateTime.TimeOfDay.Minutes / 10).ToString("0", NumberFormatInfo.InvariantInfo));

                        isFirst = false;
                    }
                    mask <<= 1;
                }
            }
            result = convertedParameterValue.ToString();

            return result;
        }

        /// <summary>
        /// The convertWeeklyParameterFromUserFriendlyForm.
        /// </summary>
        /// <param name="userFriendlyValue">The userFriendlyValue<see cref="string"/>.</param>
        /// <returns>The <see cref="string"/>.</returns>
        private string convertWeeklyParameterFromUserFriendlyForm(string userFriendlyValue)
        {
            string result = string.Empty;

            // Empty parts are removed, so a value like "|00:0" yields one part and returns null.
            string[] arr = userFriendlyValue.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            // Only "days | times" text is accepted; null tells
            // ConvertParametersFromUserFriendlyForm to leave the value as it is.
            if (arr.Length != 2)
                return null;

            string arrEnablingVal = arr[0].Trim();
            StringBuilder convertedParameterValue = new StringBuilder();

            // Day numbers may be separated by commas or spaces.
            string[] _arrEnablingVal = arrEnablingVal.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            List<string> arrEnablingVal_ = new List<string>(_arrEnablingVal);


            Int16 mask = 1;
            Int16 boolMask = 0;
            // With no days the day byte stays 0 and is written as "00".
            if (arrEnablingVal_.Count > 0)
            {
                for (int b = 1; b < 8; b++)
                {
                    // Day b sets bit b-1, so "1,2" gives mask 3. Numbers outside 1 to 7 are
                    // ignored.
                    if (arrEnablingVal_.Contains(b.ToString(CultureInfo.InvariantCulture)))
                        boolMask |= mask;
                    mask <<= 1;
                }
            }

            // Hex is upper-cased and padded to two characters: 3 becomes "03".
            string enablingBits = Convert.ToString(boolMask, 16).ToUpper(CultureInfo.InvariantCulture);

            if (enablingBits.Length == 1)
                enablingBits = "0" + enablingBits;
            convertedParameterValue.Append(enablingBits);

            // Example times part: " 00:0,01:4".
            string arrVals = arr[1].Trim();
            List<int> arrVals_ = new List<int>();
            string[] _arrVals_ = arrVals.Split(new char[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string val in _arrVals_)
            {
                // ':' and '.' are both accepted between hour and tens digit; entries without
                // exactly two parts are skipped.
                string[] arrVal = val.Split(new char[] { ':', '.' }, StringSplitOptions.RemoveEmptyEntries);
                if (arrVal.Length == 2)
                {
                    string strMin;
                    // A single digit is the tens digit, so "4" becomes "40"; two digits are used
                    // as written.
                    if (arrVal[1].Length == 1)
                        strMin = arrVal[1].ToString() + "0";
                    else
                        strMin = arrVal[1].ToString();

                    DateTime dateTime;
                    // Unparseable times are skipped rather than failing the whole value.
                    if (DateTime.TryParse(arrVal[0] + ":" + strMin, out dateTime))
                    {
                        {
                            // 01:40 gives 100 minutes and slot 10. Integer division puts 01:45 in
                            // the same slot.
                            int mins = (int)(dateTime.TimeOfDay.Ticks / 600000000);
                            arrVals_.Add(mins / 10);
                        }
                    }
                }
            }

            // Rebuilds the 18 slot bytes. For slot 10, byte 1 gets bit 2, which is "04", and a
            // value of "1,2 | 00:0,01:4" comes back to "03", "01", "04" followed by zero bytes.
            for (int i = 0; i < 18; i++)
            {
                boolMask = 0;
                mask = 1;
                for (int b = 0; b < 8; b++)
                {
                    // Slot number for bit b of byte i, the inverse of the forward mapping.
                    int _mins = i * 8 + b;
                    if (arrVals_.Contains(_mins))
                        boolMask |= mask;
                    mask <<= 1;
                }
                // Each byte is upper-case hex padded to two characters, so the result is always 38
                // characters long.
                string boolArr = Convert.ToString(boolMask, 16).ToUpper(CultureInfo.InvariantCulture);
                if (boolArr.Length == 1)
                    boolArr = "0" + boolArr;
                convertedParameterValue.Append(boolArr);
            }

            result = convertedParameterValue.ToString();

            return result;
        }

        /// <summary>
        /// The addModuleConfigurationParameter.
        /// </summary>
        /// <param name="parameterId">The parameterId<see cref="int"/>.</param>
        /// <param name="name">The name<see cref="string"/>.</param>
        /// <param name="regexp">The regexp<see cref="string"/>.</param>
        /// <param name="id">The id<see cref="short"/>.</param>
        /// <param name="comment">The comment<see cref="string"/>.</param>
        private void addModuleConfigurationParameter(int parameterId, string name, string regexp, short id, string comment)
        {
            // Set when the constraint rejects the row, so that the error icon set in the catch is
            // not cleared at the end.
            bool duplicateConfigError = false;
            ConfigurationStatusItem configItem = CurrentConfigStatusItem;
            // Without the view or a selected status there is nowhere to add the row, and nothing
            // happens.
            if (moduleConfigurationDataView != null && configItem != null)
            {
                System.Data.DataRow newRow = moduleConfigurationDataView.Table.NewRow();
                newRow["StatusId"] = configItem.StatusId;
                newRow["ConfigurationId"] = configItem.ConfigurationId;
                newRow["ParameterId"] = parameterId;
                newRow["Name"] = name;
                newRow["Regexp"] = regexp;
                newRow["ID"] = id;
                newRow["Comment"] = comment;
                // Default and All both give a null ProfileId, so a parameter added while All is
                // selected belongs to no profile.
                newRow["ProfileId"] = (activeProfileId != int.MaxValue && activeProfileId != -1) ? (object)activeProfileId : DBNull.Value;

                if (moduleConfigurationDataView.Table.Columns.IndexOf("ProfileName") > -1 && profileDataView != null)
                {
                    // Uses the primary key set in LoadConfiguration. When a profile row with that
                    // key exists, its Name is copied for the read-only column.
                    DataRow profileRow = profileDataView.Table.Rows.Find(newRow["ProfileId"]);
                    if (profileRow != null)
                    {
                        newRow["ProfileName"] = profileRow["Name"];
                    }
                }
                if (moduleConfigurationDataView.Table.Columns.IndexOf("MobileProfileName") > -1 && mobileProfileDataView != null)
                {
                    if (mobileProfileDataView.Count > 0)
                    {
                        // Every new parameter takes the first mobile profile, the same one shown
                        // in mobileProfileNameLabel.
                        newRow["MobileProfileName"] = mobileProfileDataView[0]["Name"];
                        newRow["MobileProfileId"] = mobileProfileDataView[0]["MobileProfileId"];
                    }
                }

                // The grid is bound again after the add: Mono's DataGrid, bound, moves to a first row
                // added to an empty list before it has the row, fails, and then shows none and takes no click.
                moduleConfigurationDataGrid.DataSource = null;
                try
                {
                    // The unique constraint from LoadConfiguration rejects a second row with the
                    // same configuration, status, parameter and profile.
                    moduleConfigurationDataView.Table.Rows.Add(newRow);
                }
                catch (ConstraintException)
                {
                    // The icon goes on btnSave, with a duplicate-parameter message; the row is not
                    // added.
                    moduleConfigurationErrorProvider.SetIconAlignment(btnSave, ErrorIconAlignment.MiddleLeft);
                    moduleConfigurationErrorProvider.SetError(btnSave, Properties.Resources.ErrorDublicateParams);
                    duplicateConfigError = true;
                }
                // Rebound in both outcomes, so the grid shows the table as it now is.
                moduleConfigurationDataGrid.DataSource = moduleConfigurationDataView;
                // A successful add clears any earlier error on this provider, including a regex
                // error from validation.
                if (!duplicateConfigError)
                    moduleConfigurationErrorProvider.Clear();
            }
        }

        /// <summary>
        /// The deleteModuleConfigurationParameter.
        /// </summary>
        private void deleteModuleConfigurationParameter()
        {
            // The current row of the grid is deleted through the filtered view, so the index
            // refers to visible rows. The grid is bound again after the delete, as after the add: Mono's
            // DataGrid, bound, keeps its current row at a deleted last row and fails when it next enters or leaves it.
            if (moduleConfigurationDataGrid.CurrentRowIndex > -1)
            {
                // The row is taken before unbinding, because clearing DataSource resets
                // CurrentRowIndex.
                DataRowView row = moduleConfigurationDataView[moduleConfigurationDataGrid.CurrentRowIndex];
                moduleConfigurationDataGrid.DataSource = null;
                row.Delete();
                moduleConfigurationDataGrid.DataSource = moduleConfigurationDataView;
            }
        }

        /// <summary>
        /// The CheckWizardEnabled.
        /// </summary>
        private void CheckWizardEnabled()
        {
            // Enabled only when a current row exists inside the view's range.
            if (moduleConfigurationDataView != null && moduleConfigurationDataGrid.CurrentRowIndex > -1 && moduleConfigurationDataGrid.CurrentRowIndex < moduleConfigurationDataView.Count)
            {
                System.Data.DataRowView rowView = moduleConfigurationDataView[moduleConfigurationDataGrid.CurrentRowIndex];
                // The cast needs the ID column to hold Int16 values; the short is widened to int
                // for Contains.
                if (weeklyParameters.Contains((short)rowView["ID"]))
                {
                    wizardToolStripButton.Enabled = true;
                    return;
                }
            }
            // Disabled for any other row, for an empty grid and before the module tab is bound.
            wizardToolStripButton.Enabled = false;
        }

        /// <summary>
        /// The btnCancel_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing discards unsaved edits without a prompt. The button does not raise
            // validation.
            Close();
        }

        /// <summary>
        /// The FrmConfiguration_Load.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void FrmConfiguration_Load(object sender, EventArgs e)
        {
            // Mono's data grids take a current cell (a new data source or row filter) only once
            // they have their window, which the grids on the tabs not shown yet lack.
            foreach (Control grid in new Control[] { eventsDataGrid, moduleConfigurationDataGrid, eventTransportDataGrid })
                grid.Handle.ToString();
            // Runs after the handles are created, so the grids bound during this load take a
            // current row.
            LoadConfiguration(objectId);
        }

        /// <summary>
        /// The tabCtrlConfiguration_SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void tabCtrlConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each call acts only when its own tab is selected and its right is held, so only the
            // newly shown tab's list is refiltered.
            SetAvailableDataSourcesInEventConfiguration();
            SetAvailableDataSourcesInDataConfiguration();

            // Index 0 is the event tab, the first page added to the tab control; the details
            // button toggles the transport grid that belongs to it.
            if (tabCtrlConfiguration.SelectedIndex == 0)
            {
                btnDetails.Visible = true;
            }
            else
            {
                btnDetails.Visible = false;
                // Leaving the event tab collapses the form, so the transport grid never shows
                // beside another tab.
                if (sized)
                {
                    Width -= exSize;
                    btnDetails.Text = Properties.Resources.DetailsExpand;
                    sized = false;
                }
            }

            // Save-as-template applies only to the module tab.
            if (tabCtrlConfiguration.SelectedTab == tabPageModule)
            {
                saveAsTemplateButton.Visible = true;
                if (profileComboBox.Items.Count > 0)
                {
                    // Reapplies the profile clause in case the status changed while another tab
                    // was shown.
                    SetProfileFilter((int)profileComboBox.SelectedValue);
                }
            }
            else
            {
                saveAsTemplateButton.Visible = false;
            }

        }

        /// <summary>
        /// The btnDetails_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void btnDetails_Click(object sender, EventArgs e)
        {
            // Toggles between normal and widened width and switches the caption to match.
            if (!sized)
            {
                Width += exSize;
                sized = true;
                btnDetails.Text = Properties.Resources.DetailsCollapse;
            }
            else
            {
                Width -= exSize;
                sized = false;
                btnDetails.Text = Properties.Resources.DetailsExpand;
            }
        }

        /// <summary>
        /// The configurationStatusesListView_ItemActivate.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void configurationStatusesListView_ItemActivate(object sender, EventArgs e)
        {
            // With one-click activation, choosing a status applies its filters to every view at
            // once.
            SetActiveConfigurationIdAndStatus();
        }

        /// <summary>
        /// The addEventButton_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void addEventButton_Click(object sender, EventArgs e)
        {
            ConfigurationStatusItem configItem = CurrentConfigStatusItem;
            // Needs a selected status and a selected available source; otherwise only the filters
            // are refreshed.
            if (configItem != null && eventConfigurationAvailableDataListBox.SelectedIndex > -1)
            {
                DataRow newRow = eventConfigurationDataView.Table.NewRow();
                // The list box is bound to clientDataSourceDataView, so its SelectedIndex points
                // into the same filtered order.
                DataRowView row = clientDataSourceDataView[eventConfigurationAvailableDataListBox.SelectedIndex];
                // The ID comes from NewEventConfigurationId; transports added later carry it
                // through EventTransportTable_TableNewRow.
                newRow["EventConfigurationId"] = NewEventConfigurationId(eventConfigurationDataView);
                newRow["ConfigurationId"] = configItem.ConfigurationId;
                newRow["StatusId"] = configItem.StatusId;
                newRow["ClientDataSourceId"] = row["ClientDataSourceId"];
                newRow["SourceName"] = row["Name"];
                // New events start with Low and High at 0 and Critical set; the user edits them in
                // the grid.
                newRow["Low"] = 0;
                newRow["High"] = 0;
                newRow["Critical"] = true;
                // The row goes into the table; the current filter lets it show because its
                // configuration, status and client ID match.
                eventConfigurationDataView.Table.Rows.Add(newRow);
            }
            // The new event's source is now excluded from the available list.
            SetAvailableDataSourcesInEventConfiguration();
            SetEventTransportFilter();
        }

        /// <summary>
        /// The removeEventButton_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void removeEventButton_Click(object sender, EventArgs e)
        {
            // The right is checked here as well, since without it the views this handler uses were
            // never bound.
            if (UserRights.GetInstance().CanConfigureEvents())
            {
                // Guards against an index left over from a longer list.
                if (eventsDataGrid.CurrentRowIndex < eventConfigurationDataView.Count && eventsDataGrid.CurrentRowIndex >= 0)
                {
                    // The count is read first because each Delete removes the row from the
                    // filtered view. Deleting at index 0 three times removes all three transports
                    // of the current event.
                    int count = eventTransportDataView.Count;
                    for (int i = 0; i < count; i++)
                    {
                        // Relies on the transport filter showing only the current event's
                        // transports, which SetEventTransportFilter keeps in step with the grid.
                        eventTransportDataView.Delete(0);
                    }
                    // The event is deleted after its transports, by its index in the filtered
                    // view.
                    eventConfigurationDataView.Delete(eventsDataGrid.CurrentRowIndex);
                }
                // The deleted event's source can be offered again, and the transport filter moves
                // to the new current row.
                SetAvailableDataSourcesInEventConfiguration();
                SetEventTransportFilter();
            }
        }

        /// <summary>
        /// The saveButton_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // Moving focus from the module grid to btnSave, which causes validation, raises the
            // grid's Validating handler, so hasError reflects the regex check before it is read
            // below.
            moduleConfigurationDataGrid.Focus();
            btnSave.Focus();

            ConfigurationStatusItem configItem = CurrentConfigStatusItem;
            // A failed check, or no selected status, ends the click without saving.
            if (!hasError && configItem != null)
            {
                bool proceed = false;

                // Saving to the New status asks whether to copy events and data from an existing
                // status; any other status asks for a plain confirmation.
                if (configItem.Status == ConfigurationStatus.New)
                {
                    List<ConfigurationStatus> saveAvailableSources = new List<ConfigurationStatus>();
                    ConfigurationStatus saveDefaultSource = ConfigurationStatus.Default;
                    if (statusDataView != null)
                    {
                        string filter = "StatusId = {0}";
                        // The filters give "StatusId = n" for the Default and Normal statuses,
                        // formatted with the invariant culture.
                        DataRow[] arDataDefault = statusDataView.Table.Select(String.Format(CultureInfo.InvariantCulture, filter, (int)ConfigurationStatus.Default));
                        DataRow[] arDataNormal = statusDataView.Table.Select(String.Format(CultureInfo.InvariantCulture, filter, (int)ConfigurationStatus.Normal));

                        // Normal is offered first and Default second. When both exist the
                        // preselected source ends as Default, and when only Normal exists it is
                        // Normal.
                        if (arDataNormal != null && arDataNormal.Length > 0)
                        {
                            saveAvailableSources.Add(ConfigurationStatus.Normal);
                            saveDefaultSource = ConfigurationStatus.Normal;
                        }

                        if (arDataDefault != null && arDataDefault.Length > 0)
                        {
                            saveAvailableSources.Add(ConfigurationStatus.Default);
                            saveDefaultSource = ConfigurationStatus.Default;
                        }
                    }

                    // Starts empty, so that a missing table counts as having no rows.
                    DataRow[] arDataEventsCnt = new DataRow[] {};
                    if (configurationDataSet.Tables.Contains("EVENTCONFIGURATION"))
                        arDataEventsCnt = configurationDataSet.Tables["EVENTCONFIGURATION"].Select(String.Format(CultureInfo.InvariantCulture, "StatusId = {0}", (int)ConfigurationStatus.New));
                    DataRow[] arDataSubscribedCnt = new DataRow[] { };
                    if (configurationDataSet.Tables.Contains("SUBSCRIBEDDATA"))
                        arDataSubscribedCnt = configurationDataSet.Tables["SUBSCRIBEDDATA"].Select(String.Format(CultureInfo.InvariantCulture, "StatusId = {0}", (int)ConfigurationStatus.New));

                    bool canSaveNow = true;
                    // If New already has events or subscribed data, canSaveNow is false and goes
                    // to the dialog.
                    if ((arDataEventsCnt.Length > 0) || (arDataSubscribedCnt.Length > 0))
                    {
                        canSaveNow = false;
                    }

                    // The dialog gets the sources found and the preselected one; only Yes leads to
                    // a save.
                    FrmConfigurationSaveTemplate frm = new FrmConfigurationSaveTemplate(canSaveNow, saveAvailableSources, saveDefaultSource);
                    if (frm.ShowDialog() == DialogResult.Yes)
                    {
                        proceed = true;

                        // Copying happens in memory before the save, so the copies are sent in the
                        // same call.
                        if (frm.SaveEventsAndData)
                        {
                            if (configurationDataSet.Tables.Contains("EVENTCONFIGURATION"))
                            {
                                // A separate DataView is used, so the filters on the form's own
                                // views stay as they are.
                                DataView dvEvents = new DataView(configurationDataSet.Tables["EVENTCONFIGURATION"]);
                                dvEvents.RowFilter = String.Format(CultureInfo.InvariantCulture, "StatusId = {0}", (int)frm.SelectedSource);
                                // Clones copy only the structure. Rows imported into them can be
                                // changed without touching the originals.
                                DataTable tblEvents = configurationDataSet.Tables["EVENTCONFIGURATION"].Clone();
                                DataTable tblTransport = configurationDataSet.Tables["EVENTTRANSPORT"].Clone();
                                foreach (DataRowView rw in dvEvents)
                                {
                                    tblEvents.ImportRow(rw.Row);
                                    // Gathers the transports of each event from the source status
                                    // through its EventConfigurationId.
                                    DataRow[] arRowTransports = configurationDataSet.Tables["EVENTTRANSPORT"].Select(String.Format(CultureInfo.InvariantCulture, "EventConfigurationId = {0}", rw["EventConfigurationId"]));
                                    foreach (DataRow transRow in arRowTransports)
                                    {
                                        tblTransport.ImportRow(transRow);
                                    }
                                }
                                foreach (DataRow row in tblEvents.Rows)
                                {
                                    // An event is copied only when New has no subscribed data row
                                    // with the event's DataSourceId. This check reads the table
                                    // before the subscribed data copy below runs.
                                    if (configurationDataSet.Tables["SUBSCRIBEDDATA"].Select(String.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND DataSourceId = {1}", (int)ConfigurationStatus.New, row["DataSourceId"])).Length == 0)
                                    {
                                        // Each copied event gets its own new ID.
                                        int newEventRowId = NewEventConfigurationId(eventConfigurationDataView);
                                        DataRow[] transportRows = tblTransport.Select(String.Format(CultureInfo.InvariantCulture, "EventConfigurationId = {0}", row["EventConfigurationId"]));
                                        foreach (DataRow transportRow in transportRows)
                                        {
                                            // Transports are moved to the new ID in the clone and
                                            // then imported, so they point at the copy and not the
                                            // source event.
                                            transportRow["EventConfigurationId"] = newEventRowId;
                                            configurationDataSet.Tables["EVENTTRANSPORT"].ImportRow(transportRow);
                                        }
                                        // The copy gets the new ID and the New status before
                                        // import; the source status rows stay unchanged.
                                        row["EventConfigurationId"] = newEventRowId;
                                        row["StatusId"] = (int)ConfigurationStatus.New;
                                        configurationDataSet.Tables["EVENTCONFIGURATION"].ImportRow(row);
                                    }
                                }
                            }
                            // Copies subscribed data from the chosen source, skipping data sources
                            // that New already has.
                            if (configurationDataSet.Tables.Contains("SubscribedData"))
                            {
                                DataView subsDataView = new DataView(configurationDataSet.Tables["SUBSCRIBEDDATA"]);
                                subsDataView.RowFilter = String.Format(CultureInfo.InvariantCulture, "StatusId = {0}", (int)frm.SelectedSource);
                                DataTable dataTable = configurationDataSet.Tables["SUBSCRIBEDDATA"].Clone();
                                foreach (DataRowView rw in subsDataView)
                                {
                                    dataTable.ImportRow(rw.Row);
                                }
                                foreach (DataRow row in dataTable.Rows)
                                {
                                    // The status is set first, so the duplicate check and the
                                    // import both use New.
                                    row["StatusId"] = (int)ConfigurationStatus.New;
                                    if (configurationDataSet.Tables["SUBSCRIBEDDATA"].Select(String.Format(CultureInfo.InvariantCulture, "StatusId = {0} AND DataSourceId = {1}", (int)ConfigurationStatus.New, row["DataSourceId"])).Length == 0)
                                    {
                                        configurationDataSet.Tables["SUBSCRIBEDDATA"].ImportRow(row);
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Asks before saving a non-New status; No is the default button, so Enter does
                    // not save.
                    string msg = String.Format(CultureInfo.CurrentCulture, Properties.Resources.SaveAsNewConfigQ, CurrentConfigStatusItem.ConfigurationName);
                    DialogResult dr = RtlAwareMessageBox.Show(this, msg, Properties.Resources.Save, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

                    if (dr == DialogResult.Yes)
                    {
                        proceed = true;
                    }
                }

                // Reached with proceed set only after Yes in one of the two dialogs.
                if (proceed)
                {
                    try
                    {
                        // SaveConfiguration converts module values back to stored form. The
                        // following load fetches fresh data and shows them in display form again.
                        SaveConfiguration(objectId, configurationDataSet, configItem.StatusId);
                        LoadConfiguration(objectId);
                    }
                    catch (SoapException ex)
                    {
                        // Only SOAP faults are examined; other exceptions pass through unchanged.
                        var soapEx = SoapExceptionParser.ExtractError(ex);

                        // An "SmsLimit" error code, compared case-insensitively, becomes a message
                        // box and the configuration is not reloaded. Any other fault is rethrown.
                        if (soapEx.ErrorCode.Equals("SmsLimit", StringComparison.InvariantCultureIgnoreCase))
                        {
                            RtlAwareMessageBox.Show(this,
                                Properties.Resources.SendingExpiredOROutOfSms,
                                Properties.Resources.NotificationDialogCaption,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                        }
                        else
                            throw;
                    }
                    
                }
            }
        }

        /// <summary>
        /// The addDataButton_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void addDataButton_Click(object sender, EventArgs e)
        {
            ConfigurationStatusItem configItem = CurrentConfigStatusItem;
            if (configItem != null && availableDataListBox.SelectedIndex > -1)
            {
                // Needs a selected status and a selected available source.
                DataRow newRow = subscribedDataDataView.Table.NewRow();
                // availableDataListBox is bound to dataSourceDataView, so SelectedIndex points
                // into the same filtered order.
                DataRowView row = dataSourceDataView[availableDataListBox.SelectedIndex];
                newRow["ConfigurationId"] = configItem.ConfigurationId;
                newRow["StatusId"] = configItem.StatusId;
                newRow["DataSourceId"] = row["DataSourceId"];
                newRow["SourceName"] = row["SourceName"];
                newRow["Units"] = row["Units"];
                newRow["Format"] = row["Format"];
                newRow["Type"] = row["Type"];
                // Source name, units, format and type are copied from the data source row, so the
                // subscribed list shows it without a reload.
                subscribedDataDataView.Table.Rows.Add(newRow);
            }
            // The subscribed source disappears from the available list through the NOT IN filter.
            SetAvailableDataSourcesInDataConfiguration();
        }

        /// <summary>
        /// The deleteDataButton_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void deleteDataButton_Click(object sender, EventArgs e)
        {
            if (subscribedDataListBox.SelectedItems.Count > 0)
            {
                // The subscribed list box is bound to this view, so SelectedIndex points at the
                // selected row.
                subscribedDataDataView.Delete(subscribedDataListBox.SelectedIndex);
            }
            // The removed source appears again among the available ones.
            SetAvailableDataSourcesInDataConfiguration();
        }

        /// <summary>
        /// The btUpdate_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void btUpdate_Click(object sender, EventArgs e)
        {
            // Discards local edits and fetches the configuration again. The button does not raise
            // validation.
            LoadConfiguration(objectId);
        }

        /// <summary>
        /// The eventsDataGrid_CurrentCellChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void eventsDataGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            // Moving to another event row switches the transport grid to that event's transports.
            SetEventTransportFilter();
        }

        /// <summary>
        /// The EventTransportTable_TableNewRow.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="DataTableNewRowEventArgs"/>.</param>
        private void EventTransportTable_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // A transport row created while an event is current gets that event's ID. The string
            // is converted by the column type.
            if (eventsDataGrid.CurrentRowIndex > -1)
                e.Row["EventConfigurationId"] = eventConfigurationDataView[eventsDataGrid.CurrentRowIndex]["EventConfigurationId"].ToString();
        }

        /// <summary>
        /// The eventsDataGrid_Validating.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="System.ComponentModel.CancelEventArgs"/>.</param>
        private void eventsDataGrid_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// The moduleConfigurationDataGrid_Validating.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="System.ComponentModel.CancelEventArgs"/>.</param>
        private void moduleConfigurationDataGrid_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The regex check runs only when MOBILEPROFILE was returned, since the view is null
            // otherwise.
            if (mobileProfileDataView != null)
            {
                foreach (DataRowView row in moduleConfigurationDataView)
                {
                    Regex regex;
                    // Each visible row carries its own pattern; only rows passing the current
                    // status and profile filter are checked.
                    regex = new Regex(row["Regexp"].ToString());
                    // Checks the value held in the row, which for converted daily and weekly
                    // parameters is the display form.
                    if (!regex.IsMatch(row["ParameterValue"].ToString()))
                    {
                        moduleConfigurationErrorProvider.SetIconAlignment(btnSave, ErrorIconAlignment.MiddleLeft);
                        string errorMsg = String.Format(CultureInfo.CurrentCulture, Properties.Resources.ModuleConfigError, Properties.Resources.Value, row["ParameterValue"].ToString(), System.Environment.NewLine, row["Comment"]);
                        moduleConfigurationErrorProvider.SetError(btnSave, errorMsg);
                        // Switches to the module tab and cancels, so focus stays in the grid, and
                        // saveButton_Click sees hasError.
                        tabCtrlConfiguration.SelectedTab = tabPageModule;
                        e.Cancel = true;
                        hasError = true;
                        return;
                    }
                }
                // Every row matched, so the icon is removed and saving is allowed again.
                moduleConfigurationErrorProvider.Clear();
                hasError = false;
            }
        }

        /// <summary>
        /// The eventTransportDataGrid_Validating.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="System.ComponentModel.CancelEventArgs"/>.</param>
        private void eventTransportDataGrid_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Checks only the transports of the current event; rows without a transport type are
            // skipped.
            foreach (DataRowView row in eventTransportDataView)
            {
                if (row["TransportId"] != DBNull.Value)
                {
                    // The transport's pattern and comment come from ALLEVENTTRANSPORT, looked up
                    // by TransportId.
                    DataRow[] curRows = allEventTransportDataView.Table.Select("TransportId = " + row["TransportId"].ToString());
                    if (curRows.Length > 0)
                    {
                        Regex regex;
                        regex = new Regex(curRows[0]["Regexp"].ToString());
                        // The address must match that transport's pattern; the first mismatch
                        // stops the loop.
                        if (!regex.IsMatch(row["Address"].ToString()))
                        {
                            eventTransportErrorProvider.SetIconAlignment(eventTransportDataGrid, ErrorIconAlignment.TopRight);
                            string errorMsg = String.Format(CultureInfo.CurrentCulture, Properties.Resources.EventTransportError, Properties.Resources.EventAddress, row["Address"], System.Environment.NewLine, curRows[0]["Comment"]);
                            eventTransportErrorProvider.SetError(eventTransportDataGrid, errorMsg);
                            tabCtrlConfiguration.SelectedTab = tabPageEvent;
                            // Widens the form if needed so the grid with the error icon is
                            // visible.
                            ShowEventTransports();
                            e.Cancel = true;
                            hasError = true;
                            return;
                        }
                    }
                }
            }
            // No mismatch in the visible transports clears the icon and hasError.
            eventTransportErrorProvider.Clear();
            hasError = false;
        }

        /// <summary>
        /// The saveAsTemplateButton_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void saveAsTemplateButton_Click(object sender, EventArgs e)
        {
            // Any exception in the template save propagates and skips the reload below.
            SaveAsTemplate();
            // Reloads so the module values return to display form after SaveAsTemplate converted
            // them.
            LoadConfiguration();
        }

        /// <summary>
        /// The profileComboBox_SelectedIndexChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void profileComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs whenever the selection changes, including when binding the combo box selects
            // its first entry.
            SetProfileFilter((int)profileComboBox.SelectedValue);
        }

        /// <summary>
        /// The addConfigurationParameterButton_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void addConfigurationParameterButton_Click(object sender, EventArgs e)
        {
            // The right is checked again, because this handler does not rely on the menu item
            // being disabled.
            if (UserRights.GetInstance().CanConfigureModule())
            {
                FrmSelectConfigurationParameter parameterSelector = new FrmSelectConfigurationParameter();
                // The selection event calls addModuleConfigurationParameter while the dialog is
                // open, so several parameters can be added in one session.
                parameterSelector.ConfigurationParameterSelected += new ConfigurationParameterSelectedEventHandler(form_ConfigurationParameterSelected);
                parameterSelector.ShowDialog(this);
            }
        }

        /// <summary>
        /// The delConfigurationParameterButton_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void delConfigurationParameterButton_Click(object sender, EventArgs e)
        {
            if (UserRights.GetInstance().CanConfigureModule())
            {
                // Deletes the module grid's current row; with no current row nothing happens.
                deleteModuleConfigurationParameter();
            }
        }

        /// <summary>
        /// The form_ConfigurationParameterSelected.
        /// </summary>
        /// <param name="parameterId">The parameterId<see cref="int"/>.</param>
        /// <param name="name">The name<see cref="string"/>.</param>
        /// <param name="regexp">The regexp<see cref="string"/>.</param>
        /// <param name="id">The id<see cref="short"/>.</param>
        /// <param name="comment">The comment<see cref="string"/>.</param>
        private void form_ConfigurationParameterSelected(int parameterId, string name, string regexp, short id, string comment)
        {
            // Passes the chosen parameter through unchanged; the row's profile comes from
            // activeProfileId.
            addModuleConfigurationParameter(parameterId, name, regexp, id, comment);
        }

        /// <summary>
        /// The wizardToolStripButton_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void wizardToolStripButton_Click(object sender, EventArgs e)
        {
            // Same checks as CheckWizardEnabled, so a click on a stale button does nothing.
            if (moduleConfigurationDataView != null && moduleConfigurationDataGrid.CurrentRowIndex > -1 && moduleConfigurationDataGrid.CurrentRowIndex < moduleConfigurationDataView.Count)
            {
                System.Data.DataRowView rowView = moduleConfigurationDataView[moduleConfigurationDataGrid.CurrentRowIndex];
                if (weeklyParameters.Contains((short)rowView["ID"]))
                {
                    string converterInputParameterValue;
                    // The value is read from the row itself, in display form when conversion is
                    // on.
                    string parameterValue = rowView.Row["ParameterValue"].ToString();
                    // The field starts true and nothing in this form changes it; the else branches
                    // pass the stored form through unchanged.
                    if (convertParameterToUserFriendlyForm)
                        converterInputParameterValue = this.convertWeeklyParameterFromUserFriendlyForm(parameterValue);
                    else
                        converterInputParameterValue = parameterValue;

                    // The dialog works on the 38-character stored form, plus the parameter name.
                    WeekDayMinutes frm = new WeekDayMinutes(converterInputParameterValue, rowView.Row["Name"].ToString());
                    DialogResult dr = frm.ShowDialog(this);
                    if (dr == DialogResult.OK)
                    {
                        // The result is turned back into display form before being written, so the
                        // grid keeps one form for all rows.
                        converterInputParameterValue = frm.GetRowParameterValue();
                        if (convertParameterToUserFriendlyForm)
                            parameterValue = this.convertWeeklyParameterToUserFieldlyForm(converterInputParameterValue);
                        else
                            parameterValue = converterInputParameterValue;
                        // Writing through the row view updates the bound grid and raises
                        // ListChanged, which refreshes the wizard button.
                        rowView["ParameterValue"] = parameterValue;
                    }
                }
            }
        }

        /// <summary>
        /// The moduleConfigurationDataGrid_CurrentCellChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void moduleConfigurationDataGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            // The button follows the current row as the user moves through the grid.
            CheckWizardEnabled();
        }

        /// <summary>
        /// The operatorsToolStripMenuItem_Click.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void operatorsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfigurationStatusItem configItem = CurrentConfigStatusItem;
            if (configItem != null)
            {
                // The dialog gets the whole DataSet and the selected status and configuration. It
                // is disposed when closed.
                using (MobileOperators mo = new MobileOperators(configurationDataSet, configItem.StatusId, configItem.ConfigurationId))
                {
                    mo.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// The operationsToolStripDropDownButton_DropDownOpened.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="EventArgs"/>.</param>
        private void operationsToolStripDropDownButton_DropDownOpened(object sender, EventArgs e)
        {
            // Raising the form first lets the next line put the drop-down back on top.
            this.BringToFront();
            // Mono raises the form above the already shown drop-down's window (it has no topmost windows); raise the drop-down again.
            operationsToolStripDropDownButton.DropDown.BringToFront();
        }

        /// <summary>
        /// The moduleConfigurationDataView_ListChanged.
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/>.</param>
        /// <param name="e">The e<see cref="ListChangedEventArgs"/>.</param>
        private void moduleConfigurationDataView_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Adds, deletes, edits and filter changes can change which row is current, so the
            // button state is checked again.
            CheckWizardEnabled();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">The disposing<see cref="bool"/>.</param>
        protected override void Dispose(bool disposing)
        {
            // The container holds the components created with it, such as the three error
            // providers, and disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Builds every control, with layout and texts from resources. Close, Update, Details,
        /// remove-event and delete-data buttons, the tab control and the profile combo do not raise
        /// validation. Save and the add buttons do. The constructor then overrides some of these
        /// settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmConfiguration));
            this.configurationStatusesListView = new System.Windows.Forms.ListView();
            this.colConfiguration = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.colDate = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabCtrlConfiguration = ((System.Windows.Forms.TabControl)(new System.Windows.Forms.TabControl()));
            this.tabPageEvent = ((System.Windows.Forms.TabPage)(new System.Windows.Forms.TabPage()));
            this.eventConfigurationAvailableDataListBox = ((System.Windows.Forms.ListBox)(new System.Windows.Forms.ListBox()));
            this.eventsDataGrid = ((System.Windows.Forms.DataGrid)(new System.Windows.Forms.DataGrid()));
            this.dataGridTableStyle1 = ((System.Windows.Forms.DataGridTableStyle)(new System.Windows.Forms.DataGridTableStyle()));
            this.dataGridTextBoxColumn1 = ((System.Windows.Forms.DataGridTextBoxColumn)(new System.Windows.Forms.DataGridTextBoxColumn()));
            this.dataGridTextBoxColumn2 = ((System.Windows.Forms.DataGridTextBoxColumn)(new System.Windows.Forms.DataGridTextBoxColumn()));
            this.dataGridTextBoxColumn3 = ((System.Windows.Forms.DataGridTextBoxColumn)(new System.Windows.Forms.DataGridTextBoxColumn()));
            this.dataGridTextBoxColumn4 = ((System.Windows.Forms.DataGridTextBoxColumn)(new System.Windows.Forms.DataGridTextBoxColumn()));
            this.dataGridBoolColumn1 = ((System.Windows.Forms.DataGridBoolColumn)(new System.Windows.Forms.DataGridBoolColumn()));
            this.removeEventButton = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.addEventButton = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.label3 = ((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
            this.tabPageModule = ((System.Windows.Forms.TabPage)(new System.Windows.Forms.TabPage()));
            this.moduleConfigurationToolStrip = new System.Windows.Forms.ToolStrip();
            this.operationsToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.addConfigurationParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteConfigurationParameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.operatorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.wizardToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mobileProfileNameLabel = ((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
            this.profileComboBox = ((System.Windows.Forms.ComboBox)(new System.Windows.Forms.ComboBox()));
            this.label4 = ((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
            this.moduleConfigurationDataGrid = ((System.Windows.Forms.DataGrid)(new System.Windows.Forms.DataGrid()));
            this.dataGridTableStyle4 = ((System.Windows.Forms.DataGridTableStyle)(new System.Windows.Forms.DataGridTableStyle()));
            this.dataGridTextBoxColumn7 = ((System.Windows.Forms.DataGridTextBoxColumn)(new System.Windows.Forms.DataGridTextBoxColumn()));
            this.dataGridTextBoxColumn8 = ((System.Windows.Forms.DataGridTextBoxColumn)(new System.Windows.Forms.DataGridTextBoxColumn()));
            this.tabPageData = ((System.Windows.Forms.TabPage)(new System.Windows.Forms.TabPage()));
            this.deleteDataButton = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.addDataButton = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.subscribedDataListBox = ((System.Windows.Forms.ListBox)(new System.Windows.Forms.ListBox()));
            this.availableDataListBox = ((System.Windows.Forms.ListBox)(new System.Windows.Forms.ListBox()));
            this.label1 = ((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
            this.label2 = ((System.Windows.Forms.Label)(new System.Windows.Forms.Label()));
            this.btnClose = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.btUpdate = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.btnSave = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.btnDetails = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.Column4 = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
            this.Column3 = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
            this.Column2 = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
            this.Column1 = ((System.Windows.Forms.DataGridViewTextBoxColumn)(new System.Windows.Forms.DataGridViewTextBoxColumn()));
            this.eventTransportDataGrid = ((System.Windows.Forms.DataGrid)(new System.Windows.Forms.DataGrid()));
            this.dataGridTableStyle2 = ((System.Windows.Forms.DataGridTableStyle)(new System.Windows.Forms.DataGridTableStyle()));
            this.dataGridTextBoxColumn5 = ((System.Windows.Forms.DataGridTextBoxColumn)(new System.Windows.Forms.DataGridTextBoxColumn()));
            this.eventTransportDataGridColumn = ((tavl.DataGridComboBoxColumn)(new tavl.DataGridComboBoxColumn()));
            this.messageDataGridTextBoxColumn = ((System.Windows.Forms.DataGridTextBoxColumn)(new System.Windows.Forms.DataGridTextBoxColumn()));
            this.statusStrip1 = ((System.Windows.Forms.StatusStrip)(new System.Windows.Forms.StatusStrip()));
            this.infoToolStripStatusLabel = ((System.Windows.Forms.ToolStripStatusLabel)(new System.Windows.Forms.ToolStripStatusLabel()));
            this.objectToolStripStatusLabel = ((System.Windows.Forms.ToolStripStatusLabel)(new System.Windows.Forms.ToolStripStatusLabel()));
            this.dataUpdatedAtToolStripStatusLabel = ((System.Windows.Forms.ToolStripStatusLabel)(new System.Windows.Forms.ToolStripStatusLabel()));
            this.eventConfigurationErrorProvider = ((Jalterex.Windows.Forms.ErrorProviderFix)(new Jalterex.Windows.Forms.ErrorProviderFix(this.components)));
            this.saveAsTemplateButton = ((System.Windows.Forms.Button)(new System.Windows.Forms.Button()));
            this.moduleConfigurationErrorProvider = ((Jalterex.Windows.Forms.ErrorProviderFix)(new Jalterex.Windows.Forms.ErrorProviderFix(this.components)));
            this.eventTransportErrorProvider = ((Jalterex.Windows.Forms.ErrorProviderFix)(new Jalterex.Windows.Forms.ErrorProviderFix(this.components)));
            this.tabCtrlConfiguration.SuspendLayout();
            this.tabPageEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsDataGrid)).BeginInit();
            this.tabPageModule.SuspendLayout();
            this.moduleConfigurationToolStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moduleConfigurationDataGrid)).BeginInit();
            this.tabPageData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportDataGrid)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleConfigurationErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // configurationStatusesListView
            // 
            resources.ApplyResources(this.configurationStatusesListView, "configurationStatusesListView");
            this.configurationStatusesListView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.configurationStatusesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colConfiguration,
            this.colDate});
            this.configurationStatusesListView.FullRowSelect = true;
            this.configurationStatusesListView.GridLines = true;
            this.configurationStatusesListView.HideSelection = false;
            this.eventConfigurationErrorProvider.SetIconAlignment(this.configurationStatusesListView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("configurationStatusesListView.IconAlignment"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.configurationStatusesListView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("configurationStatusesListView.IconAlignment1"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.configurationStatusesListView, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("configurationStatusesListView.IconAlignment2"))));
            this.eventTransportErrorProvider.SetIconPadding(this.configurationStatusesListView, ((int)(resources.GetObject("configurationStatusesListView.IconPadding"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.configurationStatusesListView, ((int)(resources.GetObject("configurationStatusesListView.IconPadding1"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.configurationStatusesListView, ((int)(resources.GetObject("configurationStatusesListView.IconPadding2"))));
            this.configurationStatusesListView.MultiSelect = false;
            this.configurationStatusesListView.Name = "configurationStatusesListView";
            this.configurationStatusesListView.ShowItemToolTips = true;
            this.configurationStatusesListView.UseCompatibleStateImageBehavior = false;
            this.configurationStatusesListView.View = System.Windows.Forms.View.Details;
            this.configurationStatusesListView.ItemActivate += new System.EventHandler(this.configurationStatusesListView_ItemActivate);
            // 
            // colConfiguration
            // 
            resources.ApplyResources(this.colConfiguration, "colConfiguration");
            // 
            // colDate
            // 
            resources.ApplyResources(this.colDate, "colDate");
            // 
            // tabCtrlConfiguration
            // 
            resources.ApplyResources(this.tabCtrlConfiguration, "tabCtrlConfiguration");
            this.tabCtrlConfiguration.CausesValidation = false;
            this.tabCtrlConfiguration.Controls.Add(this.tabPageEvent);
            this.tabCtrlConfiguration.Controls.Add(this.tabPageModule);
            this.tabCtrlConfiguration.Controls.Add(this.tabPageData);
            this.eventConfigurationErrorProvider.SetIconAlignment(this.tabCtrlConfiguration, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabCtrlConfiguration.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.tabCtrlConfiguration, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabCtrlConfiguration.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.tabCtrlConfiguration, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabCtrlConfiguration.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.tabCtrlConfiguration, ((int)(resources.GetObject("tabCtrlConfiguration.IconPadding"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.tabCtrlConfiguration, ((int)(resources.GetObject("tabCtrlConfiguration.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.tabCtrlConfiguration, ((int)(resources.GetObject("tabCtrlConfiguration.IconPadding2"))));
            this.tabCtrlConfiguration.Name = "tabCtrlConfiguration";
            this.tabCtrlConfiguration.SelectedIndex = 0;
            this.tabCtrlConfiguration.SelectedIndexChanged += new System.EventHandler(this.tabCtrlConfiguration_SelectedIndexChanged);
            // 
            // tabPageEvent
            // 
            resources.ApplyResources(this.tabPageEvent, "tabPageEvent");
            this.tabPageEvent.Controls.Add(this.eventConfigurationAvailableDataListBox);
            this.tabPageEvent.Controls.Add(this.eventsDataGrid);
            this.tabPageEvent.Controls.Add(this.removeEventButton);
            this.tabPageEvent.Controls.Add(this.addEventButton);
            this.tabPageEvent.Controls.Add(this.label3);
            this.eventConfigurationErrorProvider.SetIconAlignment(this.tabPageEvent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageEvent.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.tabPageEvent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageEvent.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.tabPageEvent, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageEvent.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.tabPageEvent, ((int)(resources.GetObject("tabPageEvent.IconPadding"))));
            this.eventTransportErrorProvider.SetIconPadding(this.tabPageEvent, ((int)(resources.GetObject("tabPageEvent.IconPadding1"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.tabPageEvent, ((int)(resources.GetObject("tabPageEvent.IconPadding2"))));
            this.tabPageEvent.Name = "tabPageEvent";
            this.tabPageEvent.UseVisualStyleBackColor = true;
            // 
            // eventConfigurationAvailableDataListBox
            // 
            resources.ApplyResources(this.eventConfigurationAvailableDataListBox, "eventConfigurationAvailableDataListBox");
            this.eventConfigurationAvailableDataListBox.FormattingEnabled = true;
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.eventConfigurationAvailableDataListBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("eventConfigurationAvailableDataListBox.IconAlignment"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.eventConfigurationAvailableDataListBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("eventConfigurationAvailableDataListBox.IconAlignment1"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.eventConfigurationAvailableDataListBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("eventConfigurationAvailableDataListBox.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.eventConfigurationAvailableDataListBox, ((int)(resources.GetObject("eventConfigurationAvailableDataListBox.IconPadding"))));
            this.eventTransportErrorProvider.SetIconPadding(this.eventConfigurationAvailableDataListBox, ((int)(resources.GetObject("eventConfigurationAvailableDataListBox.IconPadding1"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.eventConfigurationAvailableDataListBox, ((int)(resources.GetObject("eventConfigurationAvailableDataListBox.IconPadding2"))));
            this.eventConfigurationAvailableDataListBox.Name = "eventConfigurationAvailableDataListBox";
            // 
            // eventsDataGrid
            // 
            resources.ApplyResources(this.eventsDataGrid, "eventsDataGrid");
            this.eventsDataGrid.AllowNavigation = false;
            this.eventsDataGrid.CaptionVisible = false;
            this.eventsDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.eventTransportErrorProvider.SetIconAlignment(this.eventsDataGrid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("eventsDataGrid.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.eventsDataGrid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("eventsDataGrid.IconAlignment1"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.eventsDataGrid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("eventsDataGrid.IconAlignment2"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.eventsDataGrid, ((int)(resources.GetObject("eventsDataGrid.IconPadding"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.eventsDataGrid, ((int)(resources.GetObject("eventsDataGrid.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.eventsDataGrid, ((int)(resources.GetObject("eventsDataGrid.IconPadding2"))));
            this.eventsDataGrid.Name = "eventsDataGrid";
            this.eventsDataGrid.ParentRowsVisible = false;
            this.eventsDataGrid.RowHeadersVisible = false;
            this.eventsDataGrid.RowHeaderWidth = 15;
            this.eventsDataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.eventsDataGrid.CurrentCellChanged += new System.EventHandler(this.eventsDataGrid_CurrentCellChanged);
            this.eventsDataGrid.Validating += new System.ComponentModel.CancelEventHandler(this.eventsDataGrid_Validating);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.DataGrid = this.eventsDataGrid;
            this.dataGridTableStyle1.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn1,
            this.dataGridTextBoxColumn2,
            this.dataGridTextBoxColumn3,
            this.dataGridTextBoxColumn4,
            this.dataGridBoolColumn1});
            resources.ApplyResources(this.dataGridTableStyle1, "dataGridTableStyle1");
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle1.MappingName = "EVENTCONFIGURATION";
            // 
            // dataGridTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridTextBoxColumn1, "dataGridTextBoxColumn1");
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridTextBoxColumn2
            // 
            resources.ApplyResources(this.dataGridTextBoxColumn2, "dataGridTextBoxColumn2");
            this.dataGridTextBoxColumn2.FormatInfo = null;
            // 
            // dataGridTextBoxColumn3
            // 
            resources.ApplyResources(this.dataGridTextBoxColumn3, "dataGridTextBoxColumn3");
            this.dataGridTextBoxColumn3.FormatInfo = null;
            // 
            // dataGridTextBoxColumn4
            // 
            resources.ApplyResources(this.dataGridTextBoxColumn4, "dataGridTextBoxColumn4");
            this.dataGridTextBoxColumn4.FormatInfo = null;
            this.dataGridTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridBoolColumn1
            // 
            resources.ApplyResources(this.dataGridBoolColumn1, "dataGridBoolColumn1");
            this.dataGridBoolColumn1.AllowNull = false;
            // 
            // removeEventButton
            // 
            resources.ApplyResources(this.removeEventButton, "removeEventButton");
            this.removeEventButton.CausesValidation = false;
            this.eventConfigurationErrorProvider.SetIconAlignment(this.removeEventButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("removeEventButton.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.removeEventButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("removeEventButton.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.removeEventButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("removeEventButton.IconAlignment2"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.removeEventButton, ((int)(resources.GetObject("removeEventButton.IconPadding"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.removeEventButton, ((int)(resources.GetObject("removeEventButton.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.removeEventButton, ((int)(resources.GetObject("removeEventButton.IconPadding2"))));
            this.removeEventButton.Name = "removeEventButton";
            this.removeEventButton.Click += new System.EventHandler(this.removeEventButton_Click);
            // 
            // addEventButton
            // 
            resources.ApplyResources(this.addEventButton, "addEventButton");
            this.eventConfigurationErrorProvider.SetIconAlignment(this.addEventButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("addEventButton.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.addEventButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("addEventButton.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.addEventButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("addEventButton.IconAlignment2"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.addEventButton, ((int)(resources.GetObject("addEventButton.IconPadding"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.addEventButton, ((int)(resources.GetObject("addEventButton.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.addEventButton, ((int)(resources.GetObject("addEventButton.IconPadding2"))));
            this.addEventButton.Name = "addEventButton";
            this.addEventButton.Click += new System.EventHandler(this.addEventButton_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding2"))));
            this.label3.Name = "label3";
            // 
            // tabPageModule
            // 
            resources.ApplyResources(this.tabPageModule, "tabPageModule");
            this.tabPageModule.Controls.Add(this.moduleConfigurationToolStrip);
            this.tabPageModule.Controls.Add(this.mobileProfileNameLabel);
            this.tabPageModule.Controls.Add(this.profileComboBox);
            this.tabPageModule.Controls.Add(this.label4);
            this.tabPageModule.Controls.Add(this.moduleConfigurationDataGrid);
            this.eventConfigurationErrorProvider.SetIconAlignment(this.tabPageModule, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageModule.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.tabPageModule, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageModule.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.tabPageModule, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageModule.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.tabPageModule, ((int)(resources.GetObject("tabPageModule.IconPadding"))));
            this.eventTransportErrorProvider.SetIconPadding(this.tabPageModule, ((int)(resources.GetObject("tabPageModule.IconPadding1"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.tabPageModule, ((int)(resources.GetObject("tabPageModule.IconPadding2"))));
            this.tabPageModule.Name = "tabPageModule";
            this.tabPageModule.UseVisualStyleBackColor = true;
            // 
            // moduleConfigurationToolStrip
            // 
            resources.ApplyResources(this.moduleConfigurationToolStrip, "moduleConfigurationToolStrip");
            this.moduleConfigurationToolStrip.AllowMerge = false;
            this.moduleConfigurationToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.moduleConfigurationToolStrip, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("moduleConfigurationToolStrip.IconAlignment"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.moduleConfigurationToolStrip, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("moduleConfigurationToolStrip.IconAlignment1"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.moduleConfigurationToolStrip, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("moduleConfigurationToolStrip.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.moduleConfigurationToolStrip, ((int)(resources.GetObject("moduleConfigurationToolStrip.IconPadding"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.moduleConfigurationToolStrip, ((int)(resources.GetObject("moduleConfigurationToolStrip.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.moduleConfigurationToolStrip, ((int)(resources.GetObject("moduleConfigurationToolStrip.IconPadding2"))));
            this.moduleConfigurationToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.operationsToolStripDropDownButton,
            this.toolStripSeparator1,
            this.wizardToolStripButton});
            this.moduleConfigurationToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.moduleConfigurationToolStrip.Name = "moduleConfigurationToolStrip";
            // 
            // operationsToolStripDropDownButton
            // 
            resources.ApplyResources(this.operationsToolStripDropDownButton, "operationsToolStripDropDownButton");
            this.operationsToolStripDropDownButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.operationsToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addConfigurationParameterToolStripMenuItem,
            this.deleteConfigurationParameterToolStripMenuItem,
            this.operatorsToolStripMenuItem});
            this.operationsToolStripDropDownButton.Name = "operationsToolStripDropDownButton";
            this.operationsToolStripDropDownButton.DropDownOpened += new System.EventHandler(this.operationsToolStripDropDownButton_DropDownOpened);
            // 
            // addConfigurationParameterToolStripMenuItem
            // 
            resources.ApplyResources(this.addConfigurationParameterToolStripMenuItem, "addConfigurationParameterToolStripMenuItem");
            this.addConfigurationParameterToolStripMenuItem.Name = "addConfigurationParameterToolStripMenuItem";
            this.addConfigurationParameterToolStripMenuItem.Click += new System.EventHandler(this.addConfigurationParameterButton_Click);
            // 
            // deleteConfigurationParameterToolStripMenuItem
            // 
            resources.ApplyResources(this.deleteConfigurationParameterToolStripMenuItem, "deleteConfigurationParameterToolStripMenuItem");
            this.deleteConfigurationParameterToolStripMenuItem.Name = "deleteConfigurationParameterToolStripMenuItem";
            this.deleteConfigurationParameterToolStripMenuItem.Click += new System.EventHandler(this.delConfigurationParameterButton_Click);
            // 
            // operatorsToolStripMenuItem
            // 
            resources.ApplyResources(this.operatorsToolStripMenuItem, "operatorsToolStripMenuItem");
            this.operatorsToolStripMenuItem.Name = "operatorsToolStripMenuItem";
            this.operatorsToolStripMenuItem.Click += new System.EventHandler(this.operatorsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // wizardToolStripButton
            // 
            resources.ApplyResources(this.wizardToolStripButton, "wizardToolStripButton");
            this.wizardToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wizardToolStripButton.Name = "wizardToolStripButton";
            this.wizardToolStripButton.Click += new System.EventHandler(this.wizardToolStripButton_Click);
            // 
            // mobileProfileNameLabel
            // 
            resources.ApplyResources(this.mobileProfileNameLabel, "mobileProfileNameLabel");
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.mobileProfileNameLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mobileProfileNameLabel.IconAlignment"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.mobileProfileNameLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mobileProfileNameLabel.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.mobileProfileNameLabel, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("mobileProfileNameLabel.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.mobileProfileNameLabel, ((int)(resources.GetObject("mobileProfileNameLabel.IconPadding"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.mobileProfileNameLabel, ((int)(resources.GetObject("mobileProfileNameLabel.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.mobileProfileNameLabel, ((int)(resources.GetObject("mobileProfileNameLabel.IconPadding2"))));
            this.mobileProfileNameLabel.Name = "mobileProfileNameLabel";
            // 
            // profileComboBox
            // 
            resources.ApplyResources(this.profileComboBox, "profileComboBox");
            this.profileComboBox.CausesValidation = false;
            this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileComboBox.FormattingEnabled = true;
            this.eventTransportErrorProvider.SetIconAlignment(this.profileComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("profileComboBox.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.profileComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("profileComboBox.IconAlignment1"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.profileComboBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("profileComboBox.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.profileComboBox, ((int)(resources.GetObject("profileComboBox.IconPadding"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.profileComboBox, ((int)(resources.GetObject("profileComboBox.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.profileComboBox, ((int)(resources.GetObject("profileComboBox.IconPadding2"))));
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.SelectedIndexChanged += new System.EventHandler(this.profileComboBox_SelectedIndexChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding2"))));
            this.label4.Name = "label4";
            // 
            // moduleConfigurationDataGrid
            // 
            resources.ApplyResources(this.moduleConfigurationDataGrid, "moduleConfigurationDataGrid");
            this.moduleConfigurationDataGrid.CaptionVisible = false;
            this.moduleConfigurationDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.eventTransportErrorProvider.SetIconAlignment(this.moduleConfigurationDataGrid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("moduleConfigurationDataGrid.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.moduleConfigurationDataGrid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("moduleConfigurationDataGrid.IconAlignment1"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.moduleConfigurationDataGrid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("moduleConfigurationDataGrid.IconAlignment2"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.moduleConfigurationDataGrid, ((int)(resources.GetObject("moduleConfigurationDataGrid.IconPadding"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.moduleConfigurationDataGrid, ((int)(resources.GetObject("moduleConfigurationDataGrid.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.moduleConfigurationDataGrid, ((int)(resources.GetObject("moduleConfigurationDataGrid.IconPadding2"))));
            this.moduleConfigurationDataGrid.Name = "moduleConfigurationDataGrid";
            this.moduleConfigurationDataGrid.ParentRowsVisible = false;
            this.moduleConfigurationDataGrid.RowHeadersVisible = false;
            this.moduleConfigurationDataGrid.RowHeaderWidth = 15;
            this.moduleConfigurationDataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle4});
            this.moduleConfigurationDataGrid.CurrentCellChanged += new System.EventHandler(this.moduleConfigurationDataGrid_CurrentCellChanged);
            this.moduleConfigurationDataGrid.Validating += new System.ComponentModel.CancelEventHandler(this.moduleConfigurationDataGrid_Validating);
            // 
            // dataGridTableStyle4
            // 
            this.dataGridTableStyle4.DataGrid = this.moduleConfigurationDataGrid;
            this.dataGridTableStyle4.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn7,
            this.dataGridTextBoxColumn8});
            resources.ApplyResources(this.dataGridTableStyle4, "dataGridTableStyle4");
            this.dataGridTableStyle4.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            // 
            // dataGridTextBoxColumn7
            // 
            resources.ApplyResources(this.dataGridTextBoxColumn7, "dataGridTextBoxColumn7");
            this.dataGridTextBoxColumn7.FormatInfo = null;
            this.dataGridTextBoxColumn7.ReadOnly = true;
            // 
            // dataGridTextBoxColumn8
            // 
            resources.ApplyResources(this.dataGridTextBoxColumn8, "dataGridTextBoxColumn8");
            this.dataGridTextBoxColumn8.FormatInfo = null;
            // 
            // tabPageData
            // 
            resources.ApplyResources(this.tabPageData, "tabPageData");
            this.tabPageData.Controls.Add(this.deleteDataButton);
            this.tabPageData.Controls.Add(this.addDataButton);
            this.tabPageData.Controls.Add(this.subscribedDataListBox);
            this.tabPageData.Controls.Add(this.availableDataListBox);
            this.tabPageData.Controls.Add(this.label1);
            this.tabPageData.Controls.Add(this.label2);
            this.eventConfigurationErrorProvider.SetIconAlignment(this.tabPageData, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageData.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.tabPageData, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageData.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.tabPageData, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("tabPageData.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.tabPageData, ((int)(resources.GetObject("tabPageData.IconPadding"))));
            this.eventTransportErrorProvider.SetIconPadding(this.tabPageData, ((int)(resources.GetObject("tabPageData.IconPadding1"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.tabPageData, ((int)(resources.GetObject("tabPageData.IconPadding2"))));
            this.tabPageData.Name = "tabPageData";
            this.tabPageData.UseVisualStyleBackColor = true;
            // 
            // deleteDataButton
            // 
            resources.ApplyResources(this.deleteDataButton, "deleteDataButton");
            this.deleteDataButton.CausesValidation = false;
            this.eventConfigurationErrorProvider.SetIconAlignment(this.deleteDataButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("deleteDataButton.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.deleteDataButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("deleteDataButton.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.deleteDataButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("deleteDataButton.IconAlignment2"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.deleteDataButton, ((int)(resources.GetObject("deleteDataButton.IconPadding"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.deleteDataButton, ((int)(resources.GetObject("deleteDataButton.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.deleteDataButton, ((int)(resources.GetObject("deleteDataButton.IconPadding2"))));
            this.deleteDataButton.Name = "deleteDataButton";
            this.deleteDataButton.Click += new System.EventHandler(this.deleteDataButton_Click);
            // 
            // addDataButton
            // 
            resources.ApplyResources(this.addDataButton, "addDataButton");
            this.eventConfigurationErrorProvider.SetIconAlignment(this.addDataButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("addDataButton.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.addDataButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("addDataButton.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.addDataButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("addDataButton.IconAlignment2"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.addDataButton, ((int)(resources.GetObject("addDataButton.IconPadding"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.addDataButton, ((int)(resources.GetObject("addDataButton.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.addDataButton, ((int)(resources.GetObject("addDataButton.IconPadding2"))));
            this.addDataButton.Name = "addDataButton";
            this.addDataButton.Click += new System.EventHandler(this.addDataButton_Click);
            // 
            // subscribedDataListBox
            // 
            resources.ApplyResources(this.subscribedDataListBox, "subscribedDataListBox");
            this.subscribedDataListBox.FormattingEnabled = true;
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.subscribedDataListBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("subscribedDataListBox.IconAlignment"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.subscribedDataListBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("subscribedDataListBox.IconAlignment1"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.subscribedDataListBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("subscribedDataListBox.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.subscribedDataListBox, ((int)(resources.GetObject("subscribedDataListBox.IconPadding"))));
            this.eventTransportErrorProvider.SetIconPadding(this.subscribedDataListBox, ((int)(resources.GetObject("subscribedDataListBox.IconPadding1"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.subscribedDataListBox, ((int)(resources.GetObject("subscribedDataListBox.IconPadding2"))));
            this.subscribedDataListBox.Name = "subscribedDataListBox";
            // 
            // availableDataListBox
            // 
            resources.ApplyResources(this.availableDataListBox, "availableDataListBox");
            this.availableDataListBox.FormattingEnabled = true;
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.availableDataListBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("availableDataListBox.IconAlignment"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.availableDataListBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("availableDataListBox.IconAlignment1"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.availableDataListBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("availableDataListBox.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.availableDataListBox, ((int)(resources.GetObject("availableDataListBox.IconPadding"))));
            this.eventTransportErrorProvider.SetIconPadding(this.availableDataListBox, ((int)(resources.GetObject("availableDataListBox.IconPadding1"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.availableDataListBox, ((int)(resources.GetObject("availableDataListBox.IconPadding2"))));
            this.availableDataListBox.Name = "availableDataListBox";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding2"))));
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment2"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding2"))));
            this.label2.Name = "label2";
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.CausesValidation = false;
            this.eventConfigurationErrorProvider.SetIconAlignment(this.btnClose, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnClose.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.btnClose, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnClose.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.btnClose, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnClose.IconAlignment2"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.btnClose, ((int)(resources.GetObject("btnClose.IconPadding"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.btnClose, ((int)(resources.GetObject("btnClose.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.btnClose, ((int)(resources.GetObject("btnClose.IconPadding2"))));
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btUpdate
            // 
            resources.ApplyResources(this.btUpdate, "btUpdate");
            this.btUpdate.CausesValidation = false;
            this.eventConfigurationErrorProvider.SetIconAlignment(this.btUpdate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btUpdate.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.btUpdate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btUpdate.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.btUpdate, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btUpdate.IconAlignment2"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.btUpdate, ((int)(resources.GetObject("btUpdate.IconPadding"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.btUpdate, ((int)(resources.GetObject("btUpdate.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.btUpdate, ((int)(resources.GetObject("btUpdate.IconPadding2"))));
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.eventConfigurationErrorProvider.SetIconAlignment(this.btnSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSave.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.btnSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSave.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.btnSave, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnSave.IconAlignment2"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.btnSave, ((int)(resources.GetObject("btnSave.IconPadding"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.btnSave, ((int)(resources.GetObject("btnSave.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.btnSave, ((int)(resources.GetObject("btnSave.IconPadding2"))));
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // btnDetails
            // 
            resources.ApplyResources(this.btnDetails, "btnDetails");
            this.btnDetails.CausesValidation = false;
            this.eventConfigurationErrorProvider.SetIconAlignment(this.btnDetails, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnDetails.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.btnDetails, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnDetails.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.btnDetails, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("btnDetails.IconAlignment2"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.btnDetails, ((int)(resources.GetObject("btnDetails.IconPadding"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.btnDetails, ((int)(resources.GetObject("btnDetails.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.btnDetails, ((int)(resources.GetObject("btnDetails.IconPadding2"))));
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // Column4
            // 
            resources.ApplyResources(this.Column4, "Column4");
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column3
            // 
            resources.ApplyResources(this.Column3, "Column3");
            this.Column3.Name = "Column3";
            // 
            // Column2
            // 
            resources.ApplyResources(this.Column2, "Column2");
            this.Column2.Name = "Column2";
            // 
            // Column1
            // 
            resources.ApplyResources(this.Column1, "Column1");
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // eventTransportDataGrid
            // 
            resources.ApplyResources(this.eventTransportDataGrid, "eventTransportDataGrid");
            this.eventTransportDataGrid.AllowNavigation = false;
            this.eventTransportDataGrid.CaptionVisible = false;
            this.eventTransportDataGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.eventTransportErrorProvider.SetIconAlignment(this.eventTransportDataGrid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("eventTransportDataGrid.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.eventTransportDataGrid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("eventTransportDataGrid.IconAlignment1"))));
            this.eventConfigurationErrorProvider.SetIconAlignment(this.eventTransportDataGrid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("eventTransportDataGrid.IconAlignment2"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.eventTransportDataGrid, ((int)(resources.GetObject("eventTransportDataGrid.IconPadding"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.eventTransportDataGrid, ((int)(resources.GetObject("eventTransportDataGrid.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.eventTransportDataGrid, ((int)(resources.GetObject("eventTransportDataGrid.IconPadding2"))));
            this.eventTransportDataGrid.Name = "eventTransportDataGrid";
            this.eventTransportDataGrid.ParentRowsVisible = false;
            this.eventTransportDataGrid.RowHeadersVisible = false;
            this.eventTransportDataGrid.RowHeaderWidth = 15;
            this.eventTransportDataGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle2});
            this.eventTransportDataGrid.Validating += new System.ComponentModel.CancelEventHandler(this.eventTransportDataGrid_Validating);
            // 
            // dataGridTableStyle2
            // 
            this.dataGridTableStyle2.DataGrid = this.eventTransportDataGrid;
            this.dataGridTableStyle2.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dataGridTextBoxColumn5,
            this.eventTransportDataGridColumn,
            this.messageDataGridTextBoxColumn});
            resources.ApplyResources(this.dataGridTableStyle2, "dataGridTableStyle2");
            this.dataGridTableStyle2.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridTableStyle2.MappingName = "EVENTTRANSPORT";
            // 
            // dataGridTextBoxColumn5
            // 
            resources.ApplyResources(this.dataGridTextBoxColumn5, "dataGridTextBoxColumn5");
            this.dataGridTextBoxColumn5.FormatInfo = null;
            // 
            // eventTransportDataGridColumn
            // 
            resources.ApplyResources(this.eventTransportDataGridColumn, "eventTransportDataGridColumn");
            this.eventTransportDataGridColumn.FormatInfo = null;
            // 
            // messageDataGridTextBoxColumn
            // 
            resources.ApplyResources(this.messageDataGridTextBoxColumn, "messageDataGridTextBoxColumn");
            this.messageDataGridTextBoxColumn.FormatInfo = null;
            // 
            // statusStrip1
            // 
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.eventConfigurationErrorProvider.SetIconAlignment(this.statusStrip1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("statusStrip1.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.statusStrip1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("statusStrip1.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.statusStrip1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("statusStrip1.IconAlignment2"))));
            this.eventTransportErrorProvider.SetIconPadding(this.statusStrip1, ((int)(resources.GetObject("statusStrip1.IconPadding"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.statusStrip1, ((int)(resources.GetObject("statusStrip1.IconPadding1"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.statusStrip1, ((int)(resources.GetObject("statusStrip1.IconPadding2"))));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.infoToolStripStatusLabel,
            this.objectToolStripStatusLabel,
            this.dataUpdatedAtToolStripStatusLabel});
            this.statusStrip1.Name = "statusStrip1";
            // 
            // infoToolStripStatusLabel
            // 
            resources.ApplyResources(this.infoToolStripStatusLabel, "infoToolStripStatusLabel");
            this.infoToolStripStatusLabel.Name = "infoToolStripStatusLabel";
            this.infoToolStripStatusLabel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.infoToolStripStatusLabel.Spring = true;
            // 
            // objectToolStripStatusLabel
            // 
            resources.ApplyResources(this.objectToolStripStatusLabel, "objectToolStripStatusLabel");
            this.objectToolStripStatusLabel.Name = "objectToolStripStatusLabel";
            this.objectToolStripStatusLabel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            // 
            // dataUpdatedAtToolStripStatusLabel
            // 
            resources.ApplyResources(this.dataUpdatedAtToolStripStatusLabel, "dataUpdatedAtToolStripStatusLabel");
            this.dataUpdatedAtToolStripStatusLabel.Name = "dataUpdatedAtToolStripStatusLabel";
            this.dataUpdatedAtToolStripStatusLabel.Padding = new System.Windows.Forms.Padding(0, 0, 5, 0);
            // 
            // eventConfigurationErrorProvider
            // 
            this.eventConfigurationErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.eventConfigurationErrorProvider, "eventConfigurationErrorProvider");
            // 
            // saveAsTemplateButton
            // 
            resources.ApplyResources(this.saveAsTemplateButton, "saveAsTemplateButton");
            this.eventConfigurationErrorProvider.SetIconAlignment(this.saveAsTemplateButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("saveAsTemplateButton.IconAlignment"))));
            this.moduleConfigurationErrorProvider.SetIconAlignment(this.saveAsTemplateButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("saveAsTemplateButton.IconAlignment1"))));
            this.eventTransportErrorProvider.SetIconAlignment(this.saveAsTemplateButton, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("saveAsTemplateButton.IconAlignment2"))));
            this.eventConfigurationErrorProvider.SetIconPadding(this.saveAsTemplateButton, ((int)(resources.GetObject("saveAsTemplateButton.IconPadding"))));
            this.moduleConfigurationErrorProvider.SetIconPadding(this.saveAsTemplateButton, ((int)(resources.GetObject("saveAsTemplateButton.IconPadding1"))));
            this.eventTransportErrorProvider.SetIconPadding(this.saveAsTemplateButton, ((int)(resources.GetObject("saveAsTemplateButton.IconPadding2"))));
            this.saveAsTemplateButton.Name = "saveAsTemplateButton";
            this.saveAsTemplateButton.Click += new System.EventHandler(this.saveAsTemplateButton_Click);
            // 
            // moduleConfigurationErrorProvider
            // 
            this.moduleConfigurationErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.moduleConfigurationErrorProvider, "moduleConfigurationErrorProvider");
            // 
            // eventTransportErrorProvider
            // 
            this.eventTransportErrorProvider.ContainerControl = this;
            resources.ApplyResources(this.eventTransportErrorProvider, "eventTransportErrorProvider");
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.saveAsTemplateButton);
            this.Controls.Add(this.eventTransportDataGrid);
            this.Controls.Add(this.btnDetails);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tabCtrlConfiguration);
            this.Controls.Add(this.configurationStatusesListView);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmConfiguration";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FrmConfiguration_Load);
            this.tabCtrlConfiguration.ResumeLayout(false);
            this.tabPageEvent.ResumeLayout(false);
            this.tabPageEvent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventsDataGrid)).EndInit();
            this.tabPageModule.ResumeLayout(false);
            this.tabPageModule.PerformLayout();
            this.moduleConfigurationToolStrip.ResumeLayout(false);
            this.moduleConfigurationToolStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.moduleConfigurationDataGrid)).EndInit();
            this.tabPageData.ResumeLayout(false);
            this.tabPageData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportDataGrid)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.eventConfigurationErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.moduleConfigurationErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventTransportErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
