/*
 * Loads a selected warning rule's stored settings into the editors and keeps the "Assigned" flags
 * of the object, recipient and maintenance-service lists in step with the rule's link rows. It
 * also filters the rule, object and recipient lists by the chosen group, starts and cancels a new
 * rule, and builds the grid columns. On load, captions are localized, columns are built, the first
 * rule is selected, and its name, comment, type and settings are shown. Starting a new rule first
 * saves pending changes, then appends a row and locks the rules grid until CancelCreateNew or a
 * save unlocks it. The methods share _selectedRuleId, the create-mode flags and the
 * _originalSelections snapshot.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using tavl.DataExplorer;
using tavl.Properties;
using Telleza.Common;
using DevExpress.XtraGrid.Views.Grid;
using Telleza.Common.Track;

#endregion

namespace tavl.Warnings
{
    /// <summary>
    ///     Rule class form.
    /// </summary>
    public partial class FrmAlarmRules : XtraForm
    {
        #region Private routines

        private void GetSettings()
        {
            // Every GetSetting call here reads the rule in _selectedRuleId, so that field must
            // already point at the rule whose settings should be shown.
            timeZoneLookUpEdit.EditValue = GetSetting(_selectedRuleId, WRuleSettingsType.TimeZone);

            var receiveWarning = GetSetting(_selectedRuleId, WRuleSettingsType.ReceiveWarning);
            if (!string.IsNullOrEmpty(receiveWarning))
            {
                // A non-empty setting must be numeric or int.Parse throws. The switch reads it as
                // two flags: 1 checks alarm only, 2 checks expiration only, 3 checks both. Any
                // other number, such as 0 or 4, clears both.
                var intValue = int.Parse(receiveWarning);
                switch (intValue)
                {
                    case 1:
                        receiveAlarmCheckEdit.Checked = true;
                        receiveExpirationCheckEdit.Checked = false;
                        break;

                    case 2:
                        receiveAlarmCheckEdit.Checked = false;
                        receiveExpirationCheckEdit.Checked = true;
                        break;

                    case 3:
                        receiveAlarmCheckEdit.Checked = true;
                        receiveExpirationCheckEdit.Checked = true;
                        break;

                    default:
                        receiveAlarmCheckEdit.Checked = false;
                        receiveExpirationCheckEdit.Checked = false;
                        break;
                }
            }
            else
            {
                // A missing or empty setting is handled like the default case, so both check boxes
                // are cleared rather than left from the previous rule.
                receiveAlarmCheckEdit.Checked = false;
                receiveExpirationCheckEdit.Checked = false;
            }

            // Generic-event settings are read only when the rule's type is E_GenericEvent. A null
            // type goes to the else branch, the same as any other type.
            var warningType = GetWarningType(_selectedRuleId);
            if ((warningType != null) && (WarningType.E_GenericEvent == warningType.GetValueOrDefault()))
            {
                var consoleMessage = GetSetting(_selectedRuleId, WRuleSettingsType.GenericEventMessage);
                var sendToConsole = GetSetting(_selectedRuleId, WRuleSettingsType.GenericEventSendToConsole);
                var includeAllObjects = GetSetting(_selectedRuleId, WRuleSettingsType.GenericEventIncludeAllObjects);
                var eventClientDataSourceIdText = GetSetting(_selectedRuleId, WRuleSettingsType.GenericEventClientDataSourceId);
                if (!string.IsNullOrEmpty(eventClientDataSourceIdText))
                {
                    // The stored text must be an integer. The matching entry in
                    // _availableDataSources is found by its Value.Key, and that entry's Key is
                    // then looked up among the combo items to get the index to select.
                    var eventClientDataSourceId = int.Parse(eventClientDataSourceIdText);
                    eventClientDataSourceComboBoxEdit.SelectedIndex = eventClientDataSourceComboBoxEdit.Properties.Items.IndexOf(_availableDataSources.FirstOrDefault(x => x.Value.Key == eventClientDataSourceId).Key);
                }
                else
                {
                    // No stored data source means no combo selection.
                    eventClientDataSourceComboBoxEdit.SelectedIndex = -1;

                }
                eventMessageTextEdit.Text = consoleMessage;
                // A null setting counts as unchecked. Any other text must parse as a boolean
                // ("True"/"False", case-insensitive), or bool.Parse throws.
                eventSendToConsoleCheckEdit.Checked = (sendToConsole != null) && bool.Parse(sendToConsole);
                eventIncludeAllObjectsCheckEdit.Checked = (includeAllObjects != null) && bool.Parse(includeAllObjects);
                if (eventIncludeAllObjectsCheckEdit.Checked)
                {
                    // Inside this branch Checked is already true, so both conditional expressions
                    // give Never. The per-object list and its bar are hidden when the rule covers
                    // all objects.
                    objectsListLayoutControlItem.Visibility = eventIncludeAllObjectsCheckEdit.Checked
                                                                  ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                                                                  : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    objectsBarLayoutControlItem.Visibility = eventIncludeAllObjectsCheckEdit.Checked
                                                                 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
                                                                 : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    // Without "include all objects", the object list and its bar stay visible so
                    // individual objects can be picked.
                    objectsListLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    objectsBarLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }
            else // Not generic event
            {
                // The generic-event editors are shared by all rules. Resetting them to the
                // template message and defaults keeps values from a previously shown generic-event
                // rule from showing on this one.
                eventMessageTextEdit.Text = Resources.AlarmRulesEventMessageTemplate;
                eventSendToConsoleCheckEdit.Checked = false;
                eventIncludeAllObjectsCheckEdit.Checked = false;
                eventClientDataSourceComboBoxEdit.SelectedIndex = -1;
            }
        }

        /// <summary>
        ///     Re-checks all assigned objects in the bindingsource for objects
        /// </summary>
        private void BindingSourcesCheckUncheckAssignedObjects()
        {
            // ToLookup is used instead of a dictionary, so duplicate ObjectId rows in the rule's
            // link table do not throw. Only membership is tested below.
            var objects = _ruleObjectsBindingSource.Cast<DataRowView>().ToLookup(x => x.Row.Field<int>("ObjectId"), x => x.Row);
            _objectsBindingSource.Do(
                x =>
                {
                    foreach (var dr in _objectsBindingSource.Cast<DataRowView>().Select(y => y.Row))
                    {
                        // Each object row is flagged by membership. If the rule links objects 5
                        // and 9, only the rows with ObjectId 5 and 9 become true and all others
                        // false. The loop walks the binding source's view, so rows hidden by its
                        // Filter are not touched. ResetBindings(false) then makes bound controls
                        // re-read values without rebuilding columns.
                        dr["Assigned"] = objects.Contains(dr.Field<int>("ObjectId"));
                    }
                }).ResetBindings(false);
            // Recipients are refreshed in the same call, so this one method brings both lists in
            // line with the current rule.
            BindingSourcesCheckUncheckAssignedRecipients();
        }

        /// <summary>
        ///     Re-checks all assigned recipients in the bindingsource for recipients.
        /// </summary>
        private void BindingSourcesCheckUncheckAssignedRecipients()
        {
            // Same pattern as for objects, keyed on RecipientId. Duplicate link rows are
            // tolerated, and only visible rows of _recipientsBindingSource are updated.
            var recipients = _ruleRecipientsBindingSource.Cast<DataRowView>().ToLookup(x => x.Row.Field<int>("RecipientId"), x => x.Row);
            _recipientsBindingSource.Do(
                x =>
                    {
                        foreach (var dr in _recipientsBindingSource.Cast<DataRowView>().Select(y => y.Row))
                        {
                            dr["Assigned"] = recipients.Contains(dr.Field<int>("RecipientId"));
                        }
                    }).ResetBindings(false);
        }

        /// <summary>
        ///     Re-checks all assigned maintenance services for the rule.
        /// </summary>
        private void BindingSourceCheckUncheckAssignedMaintenanceServices()
        {
            //Collect checked service ids
            var checkedServices = _ruleMaintenanceServiceBindingSource.Cast<DataRowView>().ToLookup(x => x.Row.Field<int>("MaintenanceServiceId"), x => x.Row);

            //Set checkbox as checked for the checked services 
            for (var i = 0; i < serviceCheckedListBoxControl.ItemCount; i++)
            {
                // Items that are not DataRowView are skipped and keep their current check state.
                var maintenanceServiceObj = serviceCheckedListBoxControl.GetItem(i) as DataRowView;

                if (maintenanceServiceObj != null)
                {
                    // The unboxing cast requires MaintenanceServiceId to hold an int. A DBNull or
                    // any other type throws here.
                    var maintenanceServiceId = (int) maintenanceServiceObj["MaintenanceServiceId"];
                    var isChecked = checkedServices.Contains(maintenanceServiceId);
                    // Every item is set explicitly, true or false. This clears services checked
                    // for a previously shown rule rather than only adding checks.
                    serviceCheckedListBoxControl.SetItemChecked(i, isChecked);
                }
            }
        }

        #endregion

        /// <summary>
        ///     Dirty property, stores whether the user made any changes for this row.
        /// </summary>
        protected bool Dirty
        {
            get { return _dirty; }
            set
            {
                // A snapshot of the current editor state is taken only when the flag actually
                // flips. Assigning the same value again leaves _originalSelections untouched. The
                // snapshot reads the controls, not _dirty, so its timing before the assignment
                // does not matter.
                if (_dirty != value)
                {
                    IsOriginalChanged(true);
                }

                _dirty = value;
            }
        }

        /// <summary>
        ///     Copies all columns from source Row into destination Row.
        /// </summary>
        /// <param name="sourceRow">Source row.</param>
        /// <param name="destinationRow">Destination row.</param>
        private static void CopyAllColumns(DataRow sourceRow, ref DataRow destinationRow)
        {
            // Only columns whose names exist in both tables are copied. Extra source columns are
            // ignored, extra destination columns keep their values, and DBNull values are copied
            // as they are.
            foreach (DataColumn column in sourceRow.Table.Columns)
            {
                if (destinationRow.Table.Columns.Contains(column.ColumnName))
                    destinationRow[column.ColumnName] = sourceRow[column.ColumnName];
            }
        }

        #region Events callbacks

        private void OnGroupBarEditItemValueChanged(object sender, EventArgs e)
        {
            // An EditValue that is not an int, including null, becomes a null group id, which the
            // handler treats the same as the "no group" value -1.
            OnSelectedGroupChanged(new SelectedGroupChangedEventArgs(groupBarEditItem.EditValue as int?));
        }

        protected virtual void OnSelectedGroupChanged(SelectedGroupChangedEventArgs e)
        {
            // The whole handler is skipped when grouping is not enabled for the user, so the lists
            // then stay unfiltered by group.
            if (UserRights.GetInstance().GroupingEnabled())
            {
                if (!_isSaved)
                {
                    // Pending edits are saved before the filters change, because changing a
                    // binding source's filter can change which rule row is current.
                    CheckForChangesAndSave();
                }

                string filter;
                if (e.SelectedGroupId == null || e.SelectedGroupId.Value == -1)
                {
                    // A null or -1 group selects ungrouped rows. A group id such as 7 yields
                    // "GroupId = 7". The invariant culture keeps the number free of
                    // culture-specific formatting in the filter expression.
                    filter = "GroupId IS NULL";
                }
                else
                {
                    filter = string.Format(CultureInfo.InvariantCulture, "GroupId = {0}", e.SelectedGroupId.Value);
                }

                // Each source is filtered only when its table has a GroupId column. The casts
                // require DataSource to be a DataSet, or they throw.
                if (_rulesBindingSource != null && ((DataSet) _rulesBindingSource.DataSource).Tables[_rulesBindingSource.DataMember].Columns.Contains("GroupId"))
                {
                    _rulesBindingSource.Filter = filter;
                }
                if (_objectsBindingSource != null && ((DataSet) _objectsBindingSource.DataSource).Tables[_objectsBindingSource.DataMember].Columns.Contains("GroupId"))
                {
                    _objectsBindingSource.Filter = filter;
                }
                if (_recipientsBindingSource != null && ((DataSet) _recipientsBindingSource.DataSource).Tables[_recipientsBindingSource.DataMember].Columns.Contains("GroupId"))
                {
                    _recipientsBindingSource.Filter = filter;
                }

                if (_rulesBindingSource != null && _rulesBindingSource.Current != null)
                {
                    // After filtering, the current rule may be a different row, so its id is
                    // re-read. On a failed parse, TryParse sets _selectedRuleId to 0. With no
                    // current row, the previous id is kept.
                    int.TryParse(((DataRowView) _rulesBindingSource.Current).Row["WarningRuleId"].ToString(), out _selectedRuleId);
                }

                AssignedDataFilter(true);
                CheckSaveButtonEnabled();

                groupRepositoryItemLookUpEdit.GetDataSourceRowIndex("GroupId", groupBarEditItem.EditValue);
            }
        }


        private void OnAddNewBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            // A new rule is started only when CheckForChangesAndSave reports success. The save
            // button state is refreshed either way.
            var saveSuccess = CheckForChangesAndSave();
            if (saveSuccess)
                AddNewRule();
            CheckSaveButtonEnabled();
        }

        /// <summary>
        ///     Initiates new rule process.
        /// </summary>
        private void AddNewRule()
        {
            var cancelEvent = new CancelEventArgs();
            if (cancelEvent.Cancel) return;

            EnableEditingComponents();
            // The working dataset for new rules is emptied before the new row is built.
            _newAlarmRulesDataSet.Clear();

            _ruleGridInCreateNewMode = true;
            addNewBarButtonItem.Enabled = false;
            deleteBarButtonItem.Enabled = true;

            // _creatingNewRow is true only while this method builds and positions the row, and is
            // cleared again below. NewAdded is left set.
            _creatingNewRow = true;
            NewAdded = true;

            // Object and recipients buttons need to be shown regardless the selection was made by individual or for all objects.
            objectsListLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            objectsBarLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // The new row is appended through the binding source, so it lands in the table behind
            // the currently filtered rules view.
            var args = new DataOperationEventArgs((DataRowView) _rulesBindingSource.AddNew());

            var targetTable = ((DataSet) _rulesBindingSource.DataSource).Tables[_rulesBindingSource.DataMember];

            // Only the first primary-key column is used, so the rules table must have a
            // single-column primary key. With no key, the index lookup throws.
            var primaryKeyColumn = targetTable.PrimaryKey[0].ColumnName;
            var newRuleId = DataSourceBase.GetNextId(targetTable, primaryKeyColumn);
            // The new id goes into _selectedRuleId so the settings and warning-type lookups below
            // target the new rule, not the previously selected one.
            _selectedRuleId = newRuleId;

            // The id, client and group are written inside one BeginEdit/EndEdit pair, so the row
            // is committed once with all three set.
            args.RowView.BeginEdit();
            args.RowView.Row["WarningRuleId"] = newRuleId;
            args.RowView.Row["ClientId"] = TrackData.ClientId;
            if (groupBarEditItem.EditValue != null)
            {
                // Copying the selected group lets the new row match a "GroupId = n" filter set by
                // OnSelectedGroupChanged, so Find below can locate it in the filtered view.
                args.RowView.Row["GroupId"] = groupBarEditItem.EditValue;
            }

            args.RowView.EndEdit();

            // Find returns -1 when the row is not visible in the filtered view. In that case
            // nothing is selected and the rules grid stays enabled.
            var newRowIndex = _rulesBindingSource.Find(primaryKeyColumn, newRuleId);
            if (newRowIndex != -1)
            {
                // The row is made current before the editors are filled from it: Mono's AddNew
                // leaves the position on the previous rule, whose name and comment stayed.
                _rulesBindingSource.Position = newRowIndex;
                AssignedDataFilter(false);
                rulesDataGridView.Rows[newRowIndex].Selected = true;
                nameTextBox.Focus();
                _newRowNotSaved = true;

                // The rules grid and group selector stay disabled while the new row is unsaved.
                // This stops the user switching rules midway, until CancelCreateNew turns them
                // back on.
                rulesDataGridView.Enabled = false;
                rulesDataGridView.ReadOnly = true;
                groupBarEditItem.Enabled = groupRepositoryItemLookUpEdit.Enabled = false;
            }

            timeZoneLookUpEdit.EditValue = null;

            _creatingNewRow = false;

            // If Dirty was true, setting it to false takes a fresh snapshot of the just-reset
            // editors through IsOriginalChanged.
            Dirty = false;

            var warningType = GetWarningType(_selectedRuleId);
            // A null warning type is replaced by (WarningType)(-1), so ShowWarningTypeControls
            // always receives a value.
            ShowWarningTypeControls(warningType ?? (WarningType)(-1));
        }

        /// <summary>
        ///     Is called when original data has been changed (objects/userGroup lists, name/comment fields)
        ///     and saves this data into string - that is matched against users current selections when user might
        ///     change rows/group/close the list.
        /// </summary>
        /// <param name="saveNew">Do we save original changes?</param>
        private void IsOriginalChanged(bool saveNew)
        {
            using (var writer = new StringWriter())
            {
                // The snapshot joins the name, the comment, the type value and the indexes of
                // selected rows in both grids, with no separators. For name "A", empty comment,
                // type 2, object rows 0 and 3 and recipient row 1, it reads "A2031".
                writer.Write(nameTextBox.Text);
                writer.Write(commentTextBox.Text);
                writer.Write(typeLookUpEdit.EditValue);
                writer.Write(objDataGridView.SelectedRows.Cast<DataGridViewRow>().Select(x => x.Index).JoinString(""));
                writer.Write(recDataGridView.SelectedRows.Cast<DataGridViewRow>().Select(x => x.Index).JoinString(""));

                // With saveNew true, the stored snapshot is replaced. With false, it is changed
                // only when empty, to a fixed marker, so it no longer equals the empty string.
                if (saveNew)
                {
                    _originalSelections = writer.ToString();
                }
                else
                {
                    if (_originalSelections.Equals(""))
                    {
                        _originalSelections = "-100";
                    }
                }
            }
        }

        /// <summary>
        ///     Is called when user has pressed 'Add new' and then pressed cancel.
        ///     Resets the process.
        /// </summary>
        private void CancelCreateNew()
        {
            try
            {
                // The finally block clears the create-mode flags and re-enables Add New even if
                // re-enabling the grid or moving the position throws.
                rulesDataGridView.Enabled = true;
                rulesDataGridView.ReadOnly = false;
                groupBarEditItem.Enabled = groupRepositoryItemLookUpEdit.Enabled = true;
                if (_rulesBindingSource.Count > 0)
                {
                    // The position moves to the last rule row whenever any rule rows remain. With
                    // zero rows it is left as is.
                    _rulesBindingSource.Position = _rulesBindingSource.Count - 1;
                }
            }
            finally
            {
                _newRowNotSaved = false;
                _ruleGridInCreateNewMode = false;
                addNewBarButtonItem.Enabled = true;
            }
        }

        private void FrmAlarmRules_Load(object sender, EventArgs e)
        {

            propertiesLayoutControlGroup.Text = Resources.AlarmRulesPropertiesTitle;

            objectsBarStaticItem.Caption = Resources.AlarmRulesObjects;
            recipientsBarStaticItem.Caption = Resources.AlarmRulesRecipients;

            editRecipientsBarButtonItem.Caption = Resources.AlarmRulesEditRecipients;

            nameLayoutControlItem.Text = Resources.AlarmRulesName;
            commentLayoutControlItem.Text = Resources.AlarmRulesComment;
            typeLayoutControlItem.Text = Resources.AlarmRulesType;
            timeZoneLayoutControlItem.Text = Resources.AlarmRulesTimeZone;
            workTimeLayoutControlItem.Text = Resources.AlarmRulesWorkTime;
            servicesLayoutControlItem.Text = Resources.AlarmRulesServices;
            receiveAlarmCheckEdit.Text = Resources.AlarmRulesReceiveServiceAlarmWarning;
            receiveExpirationCheckEdit.Text = Resources.AlarmRulesReceiveServiceExpirationWarning;

            addNewBarButtonItem.Caption = Resources.AlarmRulesAddNewItem;
            deleteBarButtonItem.Caption = Resources.AlarmRulesDeleteItem;
            saveBarButtonItem.Caption = Resources.AlarmRulesSave;
            
            selectAllObjectsBarButtonItem.Caption = Resources.AlarmRulesSelectAll;
            selectAllRecipientsBarButtonItem.Caption = Resources.AlarmRulesSelectAll;
            unselectAllObjectsBarButtonItem.Caption = Resources.AlarmRulesUnselectAll;
            unselectAllRecipientsBarButtonItem.Caption = Resources.AlarmRulesUnselectAll;

            // Generic event.
            eventClientDataSourcelayoutControlItem.Text = Resources.AlarmRulesEventClientDataSource;
            eventMessageLayoutControlItem.Text = Resources.AlarmRulesEventMessage;
            eventSendToConsoleCheckEdit.Text = Resources.AlarmRulesEventSendToConsole;
            eventIncludeAllObjectsCheckEdit.Text = Resources.AlarmRulesEventIncludeAllObjects;
            helpTextLabelControl.Text = Resources.AlarmRulesEventHelpText;

            // ^^ generic event

            if (UserRights.GetInstance().GroupingEnabled())
            {
                // The group selector and its label are shown only when the user's rights enable
                // grouping, matching the check in OnSelectedGroupChanged.
                groupBarEditItem.Visibility = BarItemVisibility.Always;
                groupBarStaticItem.Visibility = BarItemVisibility.Always;
            }
            else
            {
                groupBarEditItem.Visibility = BarItemVisibility.Never;
                groupBarStaticItem.Visibility = BarItemVisibility.Never;
            }

            if (UserRights.GetInstance().GroupingEnabled())
            {
                // The session's Group table is copied because a DataTable can belong to only one
                // DataSet. Adding the session table itself to groupSet would throw.
                var groupTable = SessionData.ClientContext.Generic.Tables["Group"].Copy();
                var groupSet = new DataSet("Group");
                groupSet.Tables.Add(groupTable);
                SetGroupData(groupSet);
            }


            // Columns are created before the first rule is selected. Each Create method also
            // subscribes CellContentClick, so these calls must run only once per form.
            CreateRulesGridColumns();
            CreateObjectsGridColumns();
            CreateRecipientsGridColumns();
            recDataGridView.CellFormatting += OnRecipientsGridCellFormatting;
            objDataGridView.CellFormatting += objDataGridView_CellFormatting;

            if (_rulesBindingSource.Count > 0)
            {
                // The first rule is selected explicitly whenever the list is not empty. With no
                // rules, the editors keep their designer values and GetSettings is not called.
                _rulesBindingSource.Position = 0;
            }

            if (_rulesBindingSource.Current != null)
            {
                nameTextBox.Text = (((DataRowView) _rulesBindingSource.Current).Row["Name"]).ToString();
                commentTextBox.Text = (((DataRowView) _rulesBindingSource.Current).Row["Comment"]).ToString();
                // Convert.ToInt32 throws on DBNull, so the current rule's Type column must hold a
                // value.
                typeLookUpEdit.EditValue = Convert.ToInt32((((DataRowView) _rulesBindingSource.Current).Row["Type"]));

                warningRulesCanParameters.SetData(((DataRowView) _rulesBindingSource.Current).Row);
                // GetSettings runs last, reading the stored settings for the rule in
                // _selectedRuleId after the basic fields are filled.
                GetSettings();
            }

        }

        #endregion

        private void CreateObjectsGridColumns()
        {
            // The hidden ObjectId column keeps the id bound in the grid. Assigned is a check-box
            // column bound to the Assigned flag that BindingSourcesCheckUncheckAssignedObjects
            // writes.
            objDataGridView.RowHeadersVisible = false;

            var idColumn = new DataGridViewTextBoxColumn
                               {
                                   DataPropertyName = "ObjectId",
                                   HeaderText = "ObjectId",
                                   Name = "ObjectId",
                                   AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                                   Visible = false
                               };
            objDataGridView.Columns.Add(idColumn);
            idColumn.Visible = false;

            var selectedColumn = new DataGridViewCheckBoxColumn
                                     {
                                         DataPropertyName = "Assigned",
                                         HeaderText = Resources.AlarmRuleGridColSelected,
                                         Name = "Assigned"
                                     };
            // Subscribing here means each extra call to this method adds another click handler, so
            // it must run only once per form.
            objDataGridView.CellContentClick += OnObjDataGridViewCellContentClick;
            objDataGridView.Columns.Add(selectedColumn);

            var numberColumn = new DataGridViewTextBoxColumn
                                   {
                                       DataPropertyName = "Number",
                                       HeaderText = Resources.AlarmRuleGridColNumber,
                                       Name = "Number",
                                       AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                                   };
            objDataGridView.Columns.Add(numberColumn);

            var commentColumn = new DataGridViewTextBoxColumn
                                    {
                                        DataPropertyName = "Comment",
                                        HeaderText = Resources.AlarmRuleGridColComment,
                                        Name = "Comment",
                                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                                    };
            objDataGridView.Columns.Add(commentColumn);
        }

        private void CreateRecipientsGridColumns()
        {
            // The recipient grid mirrors the object grid: a hidden id, a bound Assigned check box,
            // and text columns for the recipient fields.
            recDataGridView.RowHeadersVisible = false;

            var recIdColumn = new DataGridViewTextBoxColumn
                                  {
                                      DataPropertyName = "RecipientId",
                                      HeaderText = "RecipientId",
                                      Name = "RecipientId",
                                      AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                                      Visible = false
                                  };
            recDataGridView.Columns.Add(recIdColumn);
            recIdColumn.Visible = false;

            var recSelectedColumn = new DataGridViewCheckBoxColumn
                                        {
                                            DataPropertyName = "Assigned",
                                            HeaderText = Resources.AlarmRuleGridColSelected,
                                            Name = "Assigned",
                                            AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                                        };
            recDataGridView.Columns.Add(recSelectedColumn);
            // As with the object grid, each call adds another click handler, so this method must
            // run only once.
            recDataGridView.CellContentClick += OnRecDataGridViewCellContentClick;

            var recNameColumn = new DataGridViewTextBoxColumn
                                    {
                                        DataPropertyName = "Name",
                                        HeaderText = Resources.AlarmRuleGridColName,
                                        Name = "Name",
                                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                                    };
            recDataGridView.Columns.Add(recNameColumn);

            var recAddressColumn = new DataGridViewTextBoxColumn
                                       {
                                           DataPropertyName = "Address",
                                           HeaderText = Resources.AlarmRuleGridColAddress,
                                           Name = "Address",
                                           AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                                       };
            recDataGridView.Columns.Add(recAddressColumn);

            var recTypeColumn = new DataGridViewTextBoxColumn
                                    {
                                        DataPropertyName = "Type",
                                        HeaderText = Resources.AlarmRuleGridColType,
                                        Name = "Type",
                                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                                    };
            recDataGridView.Columns.Add(recTypeColumn);

            // ValidHourFrom and ValidHourTo are bound as plain text columns and shown exactly as
            // stored.
            var recFromColumn = new DataGridViewTextBoxColumn
                                    {
                                        DataPropertyName = "ValidHourFrom",
                                        HeaderText = Resources.AlarmRuleGridColValidHourFrom,
                                        Name = "ValidHourFrom",
                                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                                    };
            recDataGridView.Columns.Add(recFromColumn);

            var recToColumn = new DataGridViewTextBoxColumn
                                  {
                                      DataPropertyName = "ValidHourTo",
                                      HeaderText = Resources.AlarmRuleGridColValidHourTo,
                                      Name = "ValidHourTo",
                                      AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                                  };
            recDataGridView.Columns.Add(recToColumn);

            var recCommentColumn = new DataGridViewTextBoxColumn
                                       {
                                           DataPropertyName = "Comment",
                                           HeaderText = Resources.AlarmRuleGridColComment,
                                           Name = "Comment",
                                           AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                                       };
            recDataGridView.Columns.Add(recCommentColumn);
        }

        public void CreateRulesGridColumns()
        {
            // The rules grid shows only the rule name. WarningRuleId is bound but hidden so the
            // row's id stays available.
            rulesDataGridView.RowHeadersVisible = false;

            var recIdColumn = new DataGridViewTextBoxColumn
                                  {
                                      DataPropertyName = "WarningRuleId",
                                      HeaderText = Resources.AlarmRuleGridColName,
                                      Visible = false,
                                      Name = "WarningRuleId"
                                  };
            rulesDataGridView.Columns.Add(recIdColumn);
            recIdColumn.Visible = false;

            var recNameColumn = new DataGridViewTextBoxColumn
                                    {
                                        DataPropertyName = "Name",
                                        HeaderText = Resources.AlarmRuleGridColName,
                                        Name = "Name",
                                        AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
                                    };
            rulesDataGridView.Columns.Add(recNameColumn);
        }

        private void OnRecipientsGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var column = recDataGridView.Columns[e.ColumnIndex];
            // Only the Type column is formatted. Values "0" and "1" become notification enum
            // members, and any other value is shown unchanged.
            if (column.Name.Equals("Type"))
            {
                // The value is compared as text, so an int 0 and a string "0" both match. Null
                // cells are left alone.
                if (e.Value != null && e.Value.ToString().Equals("0"))
                {
                    e.Value = WarningNotificationType.UdpNtcn;
                }

                if (e.Value != null && e.Value.ToString().Equals("1"))
                {
                    e.Value = WarningNotificationType.Email;
                }
            }
        }
    }
}
