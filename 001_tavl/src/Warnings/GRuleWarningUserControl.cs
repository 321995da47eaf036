/*
 * Edits the warning rows (GRULEWARNING table) that belong to the geofencing rule currently
 * selected in an outer binding source, in a grid with combo columns for recipient, policy and
 * transition plus numeric, date and checkbox columns. Setting DataSource does the wiring: it
 * builds an inner binding source filtered by GeofencingRuleId, fills new rows with defaults, loads
 * the policy and recipient lookups from the session service, and enables adding only when at least
 * one policy exists. SetGroupFilter narrows both lookups by group. After its first call, a reset
 * of either lookup reassigns grid rows whose value is no longer listed. EndEdit commits the grid
 * and marks rows without a recipient as console rows, and add, delete and cell edits raise
 * ValueChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using tavl.DataExplorer;
using Jalterex.Logging;
using Jalterex.Windows.Forms;
using Telleza.Common;
using Telleza.Common.Track;

namespace tavl.Warnings
{
    /// <summary>
    /// Event data for a group selection change; the id is fixed at construction and cannot change
    /// afterwards.
    /// </summary>
    public class SelectedGroupChangedEventArgs : EventArgs
    {
        private readonly int? _selectedGroupId;

        public SelectedGroupChangedEventArgs(int? selectedGroupId)
        {
            _selectedGroupId = selectedGroupId;
        }

        /// <summary>
        /// selected group id or null if all objects shown
        /// </summary>
        public int? SelectedGroupId
        {
            get { return _selectedGroupId; }
        }
    }

    /// <summary>
    /// Implements IGRuleControl; the host hands it a BindingSource over a DataSet through
    /// DataSource and later calls EndEdit, IsValid and SetGroupFilter.
    /// </summary>
    public class GRuleWarningUserControl : DevExpress.XtraEditors.XtraUserControl, IGRuleControl
    {
        private static readonly ILog Logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Outer binding source whose current row is the geofencing rule; stays null until
        /// DataSource is given a BindingSource.
        /// </summary>
        private BindingSource _fullBindingSource;
        /// <summary>
        /// View over GRULEWARNING that keeps only the current rule's rows; both the grid and the
        /// navigator bind to it.
        /// </summary>
        private BindingSource _bindingSource;
        /// <summary>
        /// Lookup behind the policy combo column; SetGroupFilter filters it, and IsValid counts its
        /// visible rows.
        /// </summary>
        private readonly BindingSource _warningPolicyBindingSource;
        private readonly BindingSource _warningRecipientBindingSource;
        /// <summary>
        /// Policy id written into each new row; it starts as 0 and is overwritten by the first
        /// policy row on load, then by the first visible policy after each group filter.
        /// </summary>
        private int _warnPolicyIdDefault;
        /// <summary>
        /// True only when the loaded policy table had at least one row; it decides whether the
        /// navigator is bound.
        /// </summary>
        private bool _allowAddNewRules;
        /// <summary>
        /// Cached combo columns, so the ListChanged handlers can reach each row's cell by column
        /// index.
        /// </summary>
        private DataGridViewComboBoxColumn _warningRecipientColumn;
        private DataGridViewComboBoxColumn _warningPolicyColumn;

        private IContainer components;
        private GroupBox mainGroupBox;
        private DataGridView mainDataGridView;
        private BindingNavigator gruleWarningBindingNavigator;
        private ToolStripButton addNewGRuleWarning;
        private ToolStripButton deleteCurrentGRuleWarning;

        public GRuleWarningUserControl()
        {
            // Must run first, because InitializeDataGridView uses mainDataGridView, which is
            // created here.
            InitializeComponent();

            _warningPolicyBindingSource = new BindingSource();
            _warningRecipientBindingSource = new BindingSource();

            // Columns are added once here, before any data is bound, because AutoGenerateColumns
            // is turned off.
            InitializeDataGridView();
        }

        /// <summary>
        /// Gets transition data table
        /// </summary>
        private static DataTable TransitionDataTable
        {
            get
            {
                // Builds a new table on every read, with one row per TransitionType member.
                var dt = new DataTable { Locale = CultureInfo.CurrentCulture };

                dt.Columns.Add("Id", typeof(Int16));
                dt.Columns.Add("Name", typeof(string));

                Type type = typeof(TransitionType);
                Array enums = Enum.GetValues(type);

                foreach (TransitionType ev in enums)
                {
                    // The id is stored as Int16, matching the Id column, which is the ValueMember
                    // of the transition combo.
                    int id = Convert.ToInt16(ev, CultureInfo.CurrentCulture);
                    // A member not handled by the switch below still gets a row, but with an empty
                    // name.
                    string name = string.Empty;
                    switch (ev)
                    {
                        case TransitionType.TransitionInside:
                            name = tavl.Properties.Resources.GRuleWarningTransitionInside;
                            break;
                        case TransitionType.TransitionOutside:
                            name = tavl.Properties.Resources.GRuleWarningTransitionOutside;
                            break;
                        case TransitionType.TransitionAny:
                            name = tavl.Properties.Resources.GRuleWarningTransitionAny;
                            break;
                        case TransitionType.OverSpeeding:
                            name = tavl.Properties.Resources.GRuleWarningTransitionOverSpeeding;
                            break;
                        case TransitionType.StopOutside:
                            name = tavl.Properties.Resources.GRuleWarningTransitionStopOutside;
                            break;
                    }

                    DataRow row = dt.NewRow();
                    row["Id"] = id;
                    row["Name"] = name;
                    dt.Rows.Add(row);
                }

                return dt;
            }
        }

        /// <summary>
        /// Gets data table of available console warning policies
        /// </summary>
        private static DataTable WarningPolicyDataTable
        {
            get
            {
				// Calls the session service on every read, scoped to the current client.
				DataSet ds = SessionData.Service.GetClientWarningPolicies(TrackData.ClientId);
                return ds.Tables["WARNINGPOLICY"];
            }
        }

        /// <summary>
        /// Gets data table of available warning recipients
        /// </summary>
        private static DataTable WarningRecipientDataTable
        {
            get
            {
				// Also calls the service on every read, then adds a console entry to the returned
				// recipients.
				DataSet ds = SessionData.Service.GetClientWarningRecipients(TrackData.ClientId);
                DataTable dt = ds.Tables["WARNINGRECIPIENT"];
                dt.Columns["WarningRecipientId"].AllowDBNull = true; // allow null entries to be used as console
                DataRow row = dt.NewRow();
                row["WarningRecipientId"] = DBNull.Value;
                row["Name"] = tavl.Properties.Resources.GRuleWarningConsole;
                // The console row has a null id and goes to index 0. The group filter always keeps
                // rows with a null recipient id and no sort is set, so it stays first in the
                // filtered view. That first entry is what the recipient ListChanged handler uses
                // as its fallback.
                dt.Rows.InsertAt(row, 0);

                return dt;
            }
        }

        /// <summary>
        /// The navigator adds the row itself (its AddNewItem is this button); this handler only
        /// notifies listeners.
        /// </summary>
        private void addNewGRuleWarning_Click(object sender, EventArgs e)
        {
            OnValueChanged();
        }

        /// <summary>
        /// Handles delete button click
        /// </summary>
        private void deleteCurrentGRuleWarning_Click(object sender, EventArgs e)
        {
            // The navigator's DeleteItem removes the row; this handler only raises ValueChanged.
            OnValueChanged();
        }

        /// <summary>
        /// Every committed cell edit counts as a change to the host.
        /// </summary>
        private void mainDataGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            OnValueChanged();
        }

        /// <summary>
        /// Handles CellValidated event
        /// </summary>
        private void mainDataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Clears any error mark on a cell once it has passed validation.
            DataGridViewCell cell = mainDataGridView[e.ColumnIndex, e.RowIndex];
            cell.ErrorText = string.Empty;
        }

        /// <summary>
        /// Handles <see cref="DataGridViewDataErrorEventArgs"/> event
        /// </summary>
        private void mainDataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Handling DataError stops the grid's default error dialog, so bad values, such as a
            // combo value missing from its list, are only logged.
            Logger.Error("DataGridView DataError", e.Exception);
        }

        /// <summary>
        /// Moving to another rule in the outer source refilters the grid to that rule's warnings.
        /// </summary>
        private void _fullBindingSource_CurrentItemChanged(object sender, EventArgs e)
        {
            SetBindingSourceFilter();
        }

        /// <summary>
        /// Updates value for all existing warning rules
        /// </summary>
        private void warningRecipientBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Setting a BindingSource filter raises a Reset, so this reacts to group filter
            // changes and ignores single item edits.
            if (e.ListChangedType != ListChangedType.Reset)
            {
                return;
            }

            foreach (DataGridViewRow row in mainDataGridView.Rows)
            {
                // Find returns -1 when the row's recipient is hidden by the current filter. For
                // example, under "GroupId = 5 OR WarningRecipientId IS NULL", a row pointing at a
                // group 3 recipient is moved to the first visible entry, or to DBNull if the view
                // is empty.
                if (_warningRecipientBindingSource.Find("WarningRecipientId", row.Cells[_warningRecipientColumn.Index].Value) == -1)
                {
                    // forces DataGridView Disconnect/Connect bindings
                    ((DataRowView)row.DataBoundItem).BeginEdit();
                    // Writing through the cell pushes the new value into the bound row.
                    row.Cells[_warningRecipientColumn.Index].Value = _warningRecipientBindingSource.Count > 0 
                        ? ((DataRowView)_warningRecipientBindingSource[0])["WarningRecipientId"] : DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Checks if warning policy is removed and assigns the first available policy
        /// </summary>
        private void warningPolicyBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Same scheme as the recipient handler, applied to the policy combo column.
            if (e.ListChangedType != ListChangedType.Reset)
            {
                return;
            }

            foreach (DataGridViewRow row in mainDataGridView.Rows)
            {
                if (_warningPolicyBindingSource.Find("WarningPolicyId", row.Cells[_warningPolicyColumn.Index].Value) == -1)
                {
                    // forces DataGridView Disconnect/Connect bindings
                    ((DataRowView)row.DataBoundItem).BeginEdit();
                    // Falls back to the first visible policy, or to DBNull when the filter leaves
                    // none.
                    row.Cells[_warningPolicyColumn.Index].Value = _warningPolicyBindingSource.Count > 0 
                        ? ((DataRowView)_warningPolicyBindingSource[0])["WarningPolicyId"] : DBNull.Value;
                }
            }
        }

        /// <summary>
        /// Initializes GRULEWARNING DataTable when next row is created
        /// </summary>
        private void table_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            // With no current rule, the new row gets no rule id or defaults and keeps only the
            // table's own column defaults.
            if (_fullBindingSource.Position == -1 || _fullBindingSource.Current == null)
            {
                return;
            }

            // Links the new warning to the current rule; the cast requires GeofencingRuleId to
            // hold an int.
            int grId = (int)((DataRowView)_fullBindingSource.Current)["GeofencingRuleId"];
            // The next id is taken over the whole GRULEWARNING table, not just the filtered view,
            // so ids stay unique across rules.
            int grwId = DataSourceBase.GetNextId(((DataSet)_fullBindingSource.DataSource).Tables["GRULEWARNING"], "GRuleWarningId");

            e.Row["GeofencingRuleId"] = grId;
            e.Row["GRuleWarningId"] = grwId;

            // Uses the current default, so new rows follow the selected group's first policy.
            e.Row["WarningPolicyId"] = _warnPolicyIdDefault;
            e.Row["Transition"] = 0;
            e.Row["MaxSpeed"] = 0;
            // int.MaxValue is also the maximum of the MaxStopDuration column, so the default fits
            // the editor.
            e.Row["MaxStopDuration"] = int.MaxValue;
            e.Row["ValidFrom"] = GRuleWarningConstants.DefaultValidFrom;
            e.Row["ValidTo"] = GRuleWarningConstants.DefaultValidTo;
            e.Row["Confirmation"] = false;
            // 30 lies inside the 0 to 100 range of the RejectStale column.
            e.Row["RejectStale"] = 30;
        }

        /// <summary>
        /// Runs on every DataSource assignment and reloads both lookups from the service each time.
        /// </summary>
        private void InitializeCommonDataSources()
        {
            _warningRecipientColumn = mainDataGridView.Columns["WarningRecipient"] as DataGridViewComboBoxColumn;
            if (_warningRecipientColumn != null)
            {
                _warningRecipientBindingSource.DataSource = WarningRecipientDataTable;
                _warningRecipientColumn.DataSource = _warningRecipientBindingSource;
            }

            // The table is read once, so the count check, the default and the binding all use the
            // same result.
            DataTable policyDT = WarningPolicyDataTable;

            // assign default policy value
            if (policyDT.Rows.Count > 0)
            {
                // If the table is empty, the default keeps its previous value, initially 0.
                _warnPolicyIdDefault = (int)policyDT.Rows[0]["WarningPolicyId"];
            }

            _warningPolicyColumn = mainDataGridView.Columns["WarningPolicy"] as DataGridViewComboBoxColumn;
            if (_warningPolicyColumn != null)
            {
                _warningPolicyBindingSource.DataSource = policyDT;
                _warningPolicyColumn.DataSource = _warningPolicyBindingSource;
            }

            // set transition combobox column
            var transitionColumn = mainDataGridView.Columns["Transition"] as DataGridViewComboBoxColumn;
            if (transitionColumn != null)
            {
                // The transition list is static enum data; it is not filtered by group.
                transitionColumn.DataSource = TransitionDataTable;
            }

            // New rows would take _warnPolicyIdDefault, which matches no listed policy when the
            // table is empty, so adding stays disabled.
            _allowAddNewRules = policyDT.Rows.Count > 0;
        }

        /// <summary>
        /// Initializes column styles
        /// </summary>
        private void InitializeDataGridView()
        {
            // Only the columns added below are shown; full-row selection lets the delete button
            // act on a whole row.
            mainDataGridView.AutoGenerateColumns = false;
            mainDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            mainDataGridView.CellValueChanged += mainDataGridView_CellValueChanged;
            mainDataGridView.CellValidated += mainDataGridView_CellValidated;
            mainDataGridView.DataError += mainDataGridView_DataError;
           
            AddDataGridViewColumns();
        }

        /// <summary>
        /// Adds columns to main <see cref="DataGridView"/>
        /// </summary>
        private void AddDataGridViewColumns()
        {
            // Each DataPropertyName names a GRULEWARNING column; ValueMember and DisplayMember
            // name columns of the lookup table bound later in InitializeCommonDataSources.
            var warningRecipientColumn = new DataGridViewComboBoxColumn
            {
                CellTemplate = new ValueComboBoxCell(),
                DataPropertyName = "WarningRecipientId",
                HeaderText = tavl.Properties.Resources.GRuleWarningRecipient,
                Name = "WarningRecipient",
                ValueMember = "WarningRecipientId",
                DisplayMember = "Name",
                Width = 175
            };
            mainDataGridView.Columns.Add(warningRecipientColumn);

            // Added second, so it sits at index 1, which is the header IsValid colours.
            var warningPolicyColumn = new DataGridViewComboBoxColumn
            {
                CellTemplate = new ValueComboBoxCell(),
                DataPropertyName = "WarningPolicyId",
                HeaderText = tavl.Properties.Resources.GRuleWarningPolicy,
                Name = "WarningPolicy",
                ValueMember = "WarningPolicyId",
                DisplayMember = "Name",
                Width = 175
            };
            mainDataGridView.Columns.Add(warningPolicyColumn);

            var transitionColumn = new DataGridViewComboBoxColumn
            {
                CellTemplate = new ValueComboBoxCell(),
                DataPropertyName = "Transition",
                HeaderText = tavl.Properties.Resources.GRuleWarningTransition,
                Name = "Transition",
                ValueMember = "Id",
                DisplayMember = "Name",
                Width = 175
            };
            mainDataGridView.Columns.Add(transitionColumn);

            // Speed is limited to 0 to 254 in the editor.
            var maxSpeedColumn = new DataGridViewNumericUpDownColumn
            {
                DataPropertyName = "MaxSpeed",
                HeaderText = tavl.Properties.Resources.MaxSpeed,
                Name = "MaxSpeed",
                InitialValue = 0,
                MinValue = 0,
                MaxValue = 254
            };
            mainDataGridView.Columns.Add(maxSpeedColumn);

	        // Upper bound int.MaxValue matches the default set for new rows.
	        var maxStopDurationColumn = new DataGridViewNumericUpDownColumn
	        {
		        DataPropertyName = "MaxStopDuration",
		        HeaderText = tavl.Properties.Resources.MaxStopDuration,
		        Name = "MaxStopDuration",
		        InitialValue = 0,
		        MinValue = 0,
		        MaxValue = int.MaxValue
	        };
	        mainDataGridView.Columns.Add(maxStopDurationColumn);

            var validFromColumn = new DataGridViewCalendarColumn
            {
                DataPropertyName = "ValidFrom",
                HeaderText = tavl.Properties.Resources.GRuleWarningValidFrom,
                Name = "ValidFrom"
            };
            mainDataGridView.Columns.Add(validFromColumn);

            var validToColumn = new DataGridViewCalendarColumn
            {
                DataPropertyName = "ValidTo",
                HeaderText = tavl.Properties.Resources.GRuleWarningValidTo,
                Name = "ValidTo"
            };
            mainDataGridView.Columns.Add(validToColumn);

            // Limited to 0 to 100; new rows start at 30.
            var rejectStaleColumn = new DataGridViewNumericUpDownColumn
            {
                DataPropertyName = "RejectStale",
                HeaderText = tavl.Properties.Resources.GRuleWarningRejectStale,
                Name = "RejectStale",
                InitialValue = 0,
                MinValue = 0,
                MaxValue = 100
            };
            mainDataGridView.Columns.Add(rejectStaleColumn);

            // The last column fills the remaining grid width.
            var confirmationColumn = new DataGridViewCheckBoxColumn
            {
                DataPropertyName = "Confirmation",
                HeaderText = tavl.Properties.Resources.GRuleWarningConfirmation,
                Name = "Confirmation",
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            };
            mainDataGridView.Columns.Add(confirmationColumn);
        }

        /// <summary>
        /// Notifies about value changed events
        /// </summary>
        private void OnValueChanged()
        {
            // The handler is copied to a local first, so an unsubscribe between the check and the
            // call cannot leave a null delegate.
            EventHandler handler = ValueChanged;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Filters Group Rule Warnings by GroupRuleId foreign key field
        /// </summary>
        private void SetBindingSourceFilter()
        {
            // Does nothing until DataSource is set and the outer source has a current row.
            if (_fullBindingSource == null || _fullBindingSource.Position == -1)
            {
                return;
            }

            var grDataRowView = _fullBindingSource.Current as DataRowView;
            // A rule whose id is still DBNull leaves the previous filter in place.
            if (grDataRowView == null || grDataRowView["GeofencingRuleId"] == DBNull.Value)
            {
                return;
            }

            int groupRuleId = Convert.ToInt32(grDataRowView["GeofencingRuleId"], CultureInfo.CurrentCulture);
            // For example, id 42 gives "GeofencingRuleId=42"; the invariant culture keeps digit
            // grouping out of the filter text.
            string formula = string.Format(CultureInfo.InvariantCulture, "GeofencingRuleId={0}", groupRuleId);

            if (_bindingSource != null)
            {
                _bindingSource.Filter = formula;
            }
        }

        #region IGRuleControl members

        public event EventHandler ValueChanged;

        /// <summary>
        /// Gets or sets control's datasource
        /// </summary>
        public object DataSource
        {
            get
            {
                return _fullBindingSource;
            }
            set
            {
                // A value that is not a BindingSource is ignored, and the getter keeps returning
                // the earlier one.
                var bs = value as BindingSource;
                if (bs == null)
                {
                    return;
                }

                _fullBindingSource = bs;
                // Each assignment adds another CurrentItemChanged subscription to the given
                // source.
                _fullBindingSource.CurrentItemChanged += _fullBindingSource_CurrentItemChanged;

                // The cast requires the outer source's DataSource to be a DataSet that contains a
                // GRULEWARNING table.
                var ds = (DataSet)bs.DataSource;
                _bindingSource = new BindingSource(ds, "GRULEWARNING");
                mainDataGridView.DataSource = _bindingSource;

                DataTable dt = ds.Tables["GRULEWARNING"];
                // New rows get their rule id, their own id and defaults as soon as they are
                // created.
                dt.TableNewRow += table_TableNewRow;

                // Must come before the navigator check, because it sets _allowAddNewRules.
                InitializeCommonDataSources();

                if (_allowAddNewRules)
                {
                    gruleWarningBindingNavigator.BindingSource = _bindingSource;
                }

                // Applies the rule filter at once, so the grid never shows other rules' warnings.
                SetBindingSourceFilter();
            }
        }

        /// <summary>
        /// Defines if any selected warning policies exist
        /// </summary>
        public bool IsValid
        {
            get
            {
                // Valid when the policy view, after any group filter, shows at least one policy.
                // Index 1 is the policy column, because of the order in AddDataGridViewColumns.
                if (_warningPolicyBindingSource.Count > 0)
                {
                    mainDataGridView.Columns[1].HeaderCell.Style.ForeColor = System.Drawing.Color.Black;
                    return true;
                }

                // not valid if no available console warning policies (no warning policy rows)
                mainDataGridView.EnableHeadersVisualStyles = false;
                mainDataGridView.Columns[1].HeaderCell.Style.ForeColor = System.Drawing.Color.Red;
                return false;
            }
        }

        /// <summary>
        /// Gets or sets value indicating whether control is read-only
        /// </summary>
        public bool Frozen
        {
            // Read-only blocks cell edits; the navigator buttons are not affected.
            get { return (mainDataGridView.ReadOnly); }
            set { mainDataGridView.ReadOnly = value; }
        }

        /// <summary>
        /// Updates all the values of the control
        /// </summary>
        public void RefreshContent()
        {
        }

        /// <summary>
        /// Commits pending changes
        /// </summary>
        public void EndEdit()
        {
            // The grid commits its cell edit to the binding first, then the binding source commits
            // the row to the table.
            mainDataGridView.EndEdit();
            if (_bindingSource != null)
            {
                _bindingSource.EndEdit();

                // rules without a recipient are sent to the console
                var ds = _bindingSource.DataSource as DataSet;
                if (ds != null)
                {
                    DataTable dt = ds.Tables["GRULEWARNING"];
                    // Runs over the whole table, not just the current rule's rows, and marks every
                    // row that has no recipient and no console flag as a console warning.
                    DataRow[] rows = dt.Select("(Console IS NULL OR Console = 0) AND WarningRecipientId IS NULL");
                    foreach (DataRow row in rows)
                    {
                        row["Console"] = 1;
                    }
                }
            }
        }

        /// <summary>
        /// resets control state
        /// </summary>
        public void Reset()
        {

        }

        /// <summary>
        /// Sets new object group filter
        /// </summary>
        /// <param name="groupId">group id</param>
        public void SetGroupFilter(int? groupId)
        {
            // When grouping is disabled, the lookups stay unfiltered and the ListChanged handlers
            // are never attached.
            if (!UserRights.GetInstance().GroupingEnabled())
            {
                return;
            }

            string newFormula;
            // For example, 7 gives "GroupId = 7", while null, 0 or a negative id give "GroupId IS
            // NULL".
            if (groupId.HasValue && groupId.Value > 0)
            {
                newFormula = string.Format(CultureInfo.InvariantCulture, "GroupId = {0}", groupId);
                
            }
            else
            {
                newFormula = "GroupId IS NULL";
            }

            // A null filter means this is the first call, and it decides whether the handlers are
            // attached.
            bool isInit = (_warningRecipientBindingSource.Filter == null);

            // filter binding sources by selected group id
            _warningRecipientBindingSource.Filter = newFormula + " OR WarningRecipientId IS NULL"; // WarningRecipients without client (console)
            // The handlers are attached only after these filters are set, so the first call's
            // Reset reassigns no rows.
            _warningPolicyBindingSource.Filter = newFormula;

            // Reads the filtered policy binding source, so the default for new rows follows the
            // selected group. With no visible policy, the previous default stays.
            if (_warningPolicyBindingSource.Count > 0)
            {
                // assign default policy
                var defaultRow = (DataRowView)_warningPolicyBindingSource[0];
                // Reads the first column of the policy row by position, not by name.
                _warnPolicyIdDefault = (int)defaultRow.Row[0];
            }

            if (isInit)
            {
                // ListChanged handled only once
                _warningRecipientBindingSource.ListChanged += warningRecipientBindingSource_ListChanged;
                // The isInit guard keeps each handler from being attached twice on later calls.
                _warningPolicyBindingSource.ListChanged += warningPolicyBindingSource_ListChanged;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Disposing the container also disposes the navigator, which was created with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the group box, grid and navigator. User add and delete on the grid
        /// are switched off, and all navigator items except add and delete are cleared, so rows
        /// change only through those two buttons.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var alternatingRowsCellStyle = new DataGridViewCellStyle();
            var defaultCellStyle = new DataGridViewCellStyle();
            var resources = new ComponentResourceManager(typeof(GRuleWarningUserControl));
            var rowsCellStyle = new DataGridViewCellStyle();
            mainGroupBox = new GroupBox();
            mainDataGridView = new DataGridView();
            gruleWarningBindingNavigator = new BindingNavigator(components);
            addNewGRuleWarning = new ToolStripButton();
            deleteCurrentGRuleWarning = new ToolStripButton();
            mainGroupBox.SuspendLayout();
            ((ISupportInitialize)mainDataGridView).BeginInit();
            ((ISupportInitialize)gruleWarningBindingNavigator).BeginInit();
            gruleWarningBindingNavigator.SuspendLayout();
            SuspendLayout();
            // 
            // mainGroupBox
            // 
            mainGroupBox.Controls.Add(mainDataGridView);
            mainGroupBox.Controls.Add(gruleWarningBindingNavigator);
            resources.ApplyResources(mainGroupBox, "mainGroupBox");
            mainGroupBox.Name = "mainGroupBox";
            mainGroupBox.TabStop = false;
            // 
            // mainDataGridView
            // 
            mainDataGridView.AllowUserToAddRows = false;
            mainDataGridView.AllowUserToDeleteRows = false;
            alternatingRowsCellStyle.BackColor = System.Drawing.Color.White;
            alternatingRowsCellStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            alternatingRowsCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            alternatingRowsCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            mainDataGridView.AlternatingRowsDefaultCellStyle = alternatingRowsCellStyle;
            mainDataGridView.BackgroundColor = System.Drawing.Color.FromArgb(221, 236, 254);
            mainDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
            defaultCellStyle.Font = new System.Drawing.Font("Tahoma", 8.25f);
            defaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            defaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            defaultCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            mainDataGridView.DefaultCellStyle = defaultCellStyle;
            resources.ApplyResources(mainDataGridView, "mainDataGridView");
            mainDataGridView.Name = "mainDataGridView";
            rowsCellStyle.BackColor = System.Drawing.Color.FromArgb(231, 242, 254);
            rowsCellStyle.ForeColor = System.Drawing.Color.Black;
            rowsCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            rowsCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            mainDataGridView.RowsDefaultCellStyle = rowsCellStyle;
            // 
            // gruleWarningBindingNavigator
            // 
            gruleWarningBindingNavigator.AddNewItem = addNewGRuleWarning;
            gruleWarningBindingNavigator.BackColor = System.Drawing.Color.FromArgb(221, 236, 254);
            gruleWarningBindingNavigator.CountItem = null;
            gruleWarningBindingNavigator.DeleteItem = deleteCurrentGRuleWarning;
            gruleWarningBindingNavigator.GripStyle = ToolStripGripStyle.Hidden;
            gruleWarningBindingNavigator.Items.AddRange(new ToolStripItem[] { addNewGRuleWarning, deleteCurrentGRuleWarning });
            resources.ApplyResources(gruleWarningBindingNavigator, "gruleWarningBindingNavigator");
            gruleWarningBindingNavigator.MoveFirstItem = null;
            gruleWarningBindingNavigator.MoveLastItem = null;
            gruleWarningBindingNavigator.MoveNextItem = null;
            gruleWarningBindingNavigator.MovePreviousItem = null;
            gruleWarningBindingNavigator.Name = "gruleWarningBindingNavigator";
            gruleWarningBindingNavigator.PositionItem = null;
            // 
            // addNewGRuleWarning
            // 
            addNewGRuleWarning.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(addNewGRuleWarning, "addNewGRuleWarning");
            addNewGRuleWarning.Name = "addNewGRuleWarning";
            addNewGRuleWarning.Click += addNewGRuleWarning_Click;
            // 
            // deleteCurrentGRuleWarning
            // 
            deleteCurrentGRuleWarning.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(deleteCurrentGRuleWarning, "deleteCurrentGRuleWarning");
            deleteCurrentGRuleWarning.Name = "deleteCurrentGRuleWarning";
            deleteCurrentGRuleWarning.Click += deleteCurrentGRuleWarning_Click;
            // 
            // GRuleWarningUserControl
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(mainGroupBox);
            LookAndFeel.SkinName = "Blue";
            LookAndFeel.UseDefaultLookAndFeel = false;
            Name = "GRuleWarningUserControl";
            mainGroupBox.ResumeLayout(false);
            mainGroupBox.PerformLayout();
            ((ISupportInitialize)mainDataGridView).EndInit();
            ((ISupportInitialize)gruleWarningBindingNavigator).EndInit();
            gruleWarningBindingNavigator.ResumeLayout(false);
            gruleWarningBindingNavigator.PerformLayout();
            ResumeLayout(false);
        }
    }
}
