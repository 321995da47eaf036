using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using Telleza.Common;

namespace tavl.Warnings
{
    partial class FrmAlarmRules
    {
        private void serviceCheckedListBoxControl_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            var isNewCheck = e.State == CheckState.Checked;

            var assignedAmintenanceServiceIds = _ruleMaintenanceServiceBindingSource
                .Cast<DataRowView>()
                .ToLookup(x => x.Row.Field<int>("MaintenanceServiceId"), x => x.Row);

            var item = serviceCheckedListBoxControl.GetItem(e.Index);

            int selectedServiceId = (int)((DataRowView)item)["MaintenanceServiceId"];
            var existsAssignedMaintenanceService = assignedAmintenanceServiceIds.Contains(selectedServiceId);

            if (isNewCheck && !existsAssignedMaintenanceService)
            {
                var frmRuleMaintenanceServiceRow = _frmAlarmRulesDataSet.Tables["ARULEMAINTENANCESERVICE"].NewRow();
                frmRuleMaintenanceServiceRow["MaintenanceServiceId"] = selectedServiceId;
                frmRuleMaintenanceServiceRow["WarningRuleId"] = _selectedRuleId;
                _frmAlarmRulesDataSet.Tables["ARULEMAINTENANCESERVICE"].Rows.Add(frmRuleMaintenanceServiceRow);

                var newRuleMaintenanceServiceRow = _newAlarmRulesDataSet.Tables["ARULEMAINTENANCESERVICE"].NewRow();
                newRuleMaintenanceServiceRow["MaintenanceServiceId"] = selectedServiceId;
                newRuleMaintenanceServiceRow["WarningRuleId"] = _selectedRuleId;
                _newAlarmRulesDataSet.Tables["ARULEMAINTENANCESERVICE"].Rows.Add(newRuleMaintenanceServiceRow);

                _isSaved = false;
            }
            else if (!isNewCheck)
            {
                if (existsAssignedMaintenanceService)
                {
                    var frmRuleMaintenanceServiceRow = _frmAlarmRulesDataSet.Tables["ARULEMAINTENANCESERVICE"].Rows.Find(new object[] { _selectedRuleId, selectedServiceId });
                    var newRuleMaintenanceServiceRow = _newAlarmRulesDataSet.Tables["ARULEMAINTENANCESERVICE"].Rows.Find(new object[] { _selectedRuleId, selectedServiceId });

                    if (frmRuleMaintenanceServiceRow != null)
                        frmRuleMaintenanceServiceRow.Delete();

                    if (newRuleMaintenanceServiceRow != null)
                        _newAlarmRulesDataSet.Tables["ARULEMAINTENANCESERVICE"].Rows.Remove(newRuleMaintenanceServiceRow);

                    _isSaved = false;
                }
            }
            CheckSaveButtonEnabled();
        }

        private void SetGroupData(DataSet groupDataSet)
        {
            if (UserRights.GetInstance().GroupingEnabled() &&
                groupDataSet.Tables["Group"].Rows.Count == 0 &&
                !UserRights.GetInstance().CanAccessObjectsWithOutGroups())
            {
                groupBarStaticItem.Visibility = BarItemVisibility.Never;
                groupBarEditItem.Visibility = BarItemVisibility.Never;
            }

            _groupDataSet = groupDataSet;
            groupDataSet.Tables["Group"].PrimaryKey = new[] { groupDataSet.Tables["Group"].Columns["GroupId"] };
            groupDataSet.Tables["Group"].Columns["GroupId"].AllowDBNull = true;

            if (UserRights.GetInstance().CanAccessObjectsWithOutGroups())
            {
                DataRow noGroupRow = groupDataSet.Tables["Group"].NewRow();
                noGroupRow["GroupId"] = DBNull.Value;
                noGroupRow["ClientId"] = Telleza.Common.Track.TrackData.ClientId;
                noGroupRow["Name"] = Properties.Resources.NoGroupAssignedOption;
                groupDataSet.Tables["Group"].Rows.Add(noGroupRow);
                groupRepositoryItemLookUpEdit.NullText = Properties.Resources.NoGroupAssignedOption;
            }

            groupDataSet.AcceptChanges();

            _groupBindingSource.DataSource = groupDataSet.Tables["Group"];
            _groupBindingSource.Sort = "GroupId";

            var objectGroupBindingSource = MainForm.Instance.ObjectGroupBindingSource;
            if (objectGroupBindingSource != null && objectGroupBindingSource.Current != null)
            {
                DataRowView objectGroupCurrent = (DataRowView)objectGroupBindingSource.Current;
                int index = _groupBindingSource.Find("GroupId", objectGroupCurrent["GroupId"]);
                _groupBindingSource.RaiseListChangedEvents = false;
                _groupBindingSource.Position = index;
                _groupBindingSource.RaiseListChangedEvents = true;
            }

            groupBarEditItem.EditValue = groupRepositoryItemLookUpEdit.GetDataSourceValue("GroupId", _groupBindingSource.Position);

            OnSelectedGroupChanged(new SelectedGroupChangedEventArgs(groupBarEditItem.EditValue as int?));
        }

        public int? SelectedGroupId
        {
            get
            {
                return groupBarEditItem.EditValue as int?;
            }
            set
            {
                groupBarEditItem.EditValue = value;
            }
        }

        protected BindingSource CreateGroupBindingSourceCopy()
        {
            DataTable copyOfAvailableGroupsDataTable = _groupDataSet.Tables["Group"].Clone();
            copyOfAvailableGroupsDataTable.Columns["GroupId"].AllowDBNull = true;
            copyOfAvailableGroupsDataTable.PrimaryKey = new[] { copyOfAvailableGroupsDataTable.Columns["GroupId"] };
            copyOfAvailableGroupsDataTable.Merge(_groupDataSet.Tables["Group"]);
            var bindingSource = new BindingSource(copyOfAvailableGroupsDataTable, string.Empty) { Sort = "GroupId" };
            return bindingSource;
        }

        private void EnableEditingComponents()
        {
            propertiesLayoutControlGroup.Enabled = true;
            selectAllObjectsBarButtonItem.Enabled = true;
            unselectAllObjectsBarButtonItem.Enabled = true;
            selectAllRecipientsBarButtonItem.Enabled = true;
            unselectAllRecipientsBarButtonItem.Enabled = true;
            editRecipientsBarButtonItem.Enabled = true;
            rulesDataGridView.Enabled = true;
            warningRulesCanParameters.Enabled = true;
            timeZoneLookUpEdit.Enabled = true;
            workTimeButtonEdit.Enabled = true;
            typeLookUpEdit.Enabled = _ruleGridInCreateNewMode;
            eventClientDataSourceComboBoxEdit.Enabled = true;
            eventMessageTextEdit.Enabled = true;
            eventSendToConsoleCheckEdit.Enabled = true;
            eventIncludeAllObjectsCheckEdit.Enabled = true;

            if (_frmAlarmRulesDataSet.HasChanges())
                saveBarButtonItem.Enabled = true;
        }

        private void AddEventsHandler()
        {
            nameTextBox.TextChanged += OnNameTextBoxTextChanged;
            commentTextBox.TextChanged += OnCommentTextBoxTextChanged;
            warningRulesCanParameters.DataChanged += OnParametersPanelValueChanged;
            timeZoneLookUpEdit.EditValueChanged += OnTimeZoneLookUpEditValueChanged;
            typeLookUpEdit.EditValueChanged += OnTypeLookUpEditValueChanged;
            receiveAlarmCheckEdit.CheckedChanged += receiveMaintenanceServiceWarning_CheckedChanged;
            receiveExpirationCheckEdit.CheckedChanged += receiveMaintenanceServiceWarning_CheckedChanged;
            eventSendToConsoleCheckEdit.CheckedChanged += eventSendToConsoleCheckEdit_CheckedChanged;
            eventMessageTextEdit.TextChanged += eventMessageTextEdit_EditValueChanged;
            eventClientDataSourceComboBoxEdit.SelectedIndexChanged += eventClientDataSourceComboBoxEdit_SelectedIndexChanged;
            eventIncludeAllObjectsCheckEdit.CheckedChanged += EventIncludeAllObjectsCheckEditCheckedChanged;
        }

        private void RemoveEventsHandler()
        {
            nameTextBox.TextChanged -= OnNameTextBoxTextChanged;
            commentTextBox.TextChanged -= OnCommentTextBoxTextChanged;
            warningRulesCanParameters.DataChanged -= OnParametersPanelValueChanged;
            timeZoneLookUpEdit.EditValueChanged -= OnTimeZoneLookUpEditValueChanged;
            typeLookUpEdit.EditValueChanged -= OnTypeLookUpEditValueChanged;
            receiveAlarmCheckEdit.CheckedChanged -= receiveMaintenanceServiceWarning_CheckedChanged;
            receiveExpirationCheckEdit.CheckedChanged -= receiveMaintenanceServiceWarning_CheckedChanged;
            eventSendToConsoleCheckEdit.CheckedChanged -= eventSendToConsoleCheckEdit_CheckedChanged;
            eventMessageTextEdit.TextChanged -= eventMessageTextEdit_EditValueChanged;
            eventClientDataSourceComboBoxEdit.SelectedIndexChanged -= eventClientDataSourceComboBoxEdit_SelectedIndexChanged;
            eventIncludeAllObjectsCheckEdit.CheckedChanged -= EventIncludeAllObjectsCheckEditCheckedChanged;
        }

        private void DisableEditingComponents()
        {
            if (!_creatingNewRow)
            {
                RemoveEventsHandler();

                nameTextBox.Text = "";
                commentTextBox.Text = "";
                typeLookUpEdit.EditValue = _availableWarningTypes[0].Key;
                warningRulesCanParameters.Enabled = false;
                workTimeButtonEdit.Enabled = false;

                propertiesLayoutControlGroup.Enabled = false;
                selectAllObjectsBarButtonItem.Enabled = false;
                unselectAllObjectsBarButtonItem.Enabled = false;
                selectAllRecipientsBarButtonItem.Enabled = false;
                unselectAllRecipientsBarButtonItem.Enabled = false;
                editRecipientsBarButtonItem.Enabled = false;
                
                if (!_frmAlarmRulesDataSet.HasChanges())
                    saveBarButtonItem.Enabled = false;
                deleteBarButtonItem.Enabled = false;
            }
        }

        private void OnSelectAllRecipientsBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (var rec in _recipientsBindingSource)
            {
                ((DataRowView)rec).Row["Assigned"] = true;

                var recId = (int)((DataRowView)rec).Row["RecipientId"];
                var recRow = _frmAlarmRulesDataSet.Tables["ARULERECIPIENT"].Rows.Find(new object[] { recId, _selectedRuleId });
                var recRow2 = _newAlarmRulesDataSet.Tables["ARULERECIPIENT"].Rows.Find(new object[] { recId, _selectedRuleId });

                if (recRow == null)
                {
                    var row = _frmAlarmRulesDataSet.Tables["ARULERECIPIENT"].NewRow();
                    row["RecipientId"] = recId;
                    row["WarningRuleId"] = _selectedRuleId;
                    _frmAlarmRulesDataSet.Tables["ARULERECIPIENT"].Rows.Add(row);
                }

                if (recRow2 == null)
                {
                    var row2 = _newAlarmRulesDataSet.Tables["ARULERECIPIENT"].NewRow();
                    row2["RecipientId"] = recId;
                    row2["WarningRuleId"] = _selectedRuleId;
                    _newAlarmRulesDataSet.Tables["ARULERECIPIENT"].Rows.Add(row2);
                }
            }

            _isSaved = false;
            CheckSaveButtonEnabled();
        }

        private void OnUnselectAllRecipientsBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (var rec in _recipientsBindingSource)
            {
                ((DataRowView)rec).Row["Assigned"] = false;
            }

            foreach (var rec in _recipientsBindingSource)
            {
                ((DataRowView)rec).Row["Assigned"] = false;

                var recId = (int)((DataRowView)rec).Row["RecipientId"];
                var recRow = _frmAlarmRulesDataSet.Tables["ARULERECIPIENT"].Rows.Find(new object[] { recId, _selectedRuleId });
                var recRow2 = _newAlarmRulesDataSet.Tables["ARULERECIPIENT"].Rows.Find(new object[] { recId, _selectedRuleId });

                if (recRow != null)
                {
                    recRow.Delete();
                }
                if (recRow2 != null)
                {
                    _newAlarmRulesDataSet.Tables["ARULERECIPIENT"].Rows.Remove(recRow2);
                }
            }

            _isSaved = false;
            CheckSaveButtonEnabled();
        }

        private void OnSelectAllBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            SelectAllObjects();

            _isSaved = false;
            CheckSaveButtonEnabled();
        }

        private void SelectAllObjects()
        {
            foreach (var obj in _objectsBindingSource)
            {
                ((DataRowView)obj).Row["Assigned"] = true;

                var objId = (int)((DataRowView)obj).Row["ObjectId"];
                var objRow = _frmAlarmRulesDataSet.Tables["ARULEOBJECT"].Rows.Find(new object[] { objId, _selectedRuleId });
                var objRow2 = _newAlarmRulesDataSet.Tables["ARULEOBJECT"].Rows.Find(new object[] { objId, _selectedRuleId });

                if (objRow == null)
                {
                    var row = _frmAlarmRulesDataSet.Tables["ARULEOBJECT"].NewRow();
                    row["ObjectId"] = objId;
                    row["WarningRuleId"] = _selectedRuleId;
                    _frmAlarmRulesDataSet.Tables["ARULEOBJECT"].Rows.Add(row);
                }

                if (objRow2 == null)
                {
                    var row2 = _newAlarmRulesDataSet.Tables["ARULEOBJECT"].NewRow();
                    row2["ObjectId"] = objId;
                    row2["WarningRuleId"] = _selectedRuleId;
                    _newAlarmRulesDataSet.Tables["ARULEOBJECT"].Rows.Add(row2);
                }
            }
        }

        private void OnUnselectAllObjectsBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            foreach (var obj in _objectsBindingSource)
            {
                ((DataRowView)obj).Row["Assigned"] = false;

                var objId = (int)((DataRowView)obj).Row["ObjectId"];
                var objRow = _frmAlarmRulesDataSet.Tables["ARULEOBJECT"].Rows.Find(new object[] { objId, _selectedRuleId });
                var objRow2 = _newAlarmRulesDataSet.Tables["ARULEOBJECT"].Rows.Find(new object[] { objId, _selectedRuleId });

                if (objRow != null)
                {
                    objRow.Delete();
                }
                if (objRow2 != null)
                {
                    _newAlarmRulesDataSet.Tables["ARULEOBJECT"].Rows.Remove(objRow2);
                }

                _isSaved = false;
            }

            CheckSaveButtonEnabled();
        }

        private void OnObjDataGridViewCellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (objDataGridView.Columns[e.ColumnIndex].Name.Equals("Assigned"))
            {
                bool isAssigned;
                bool.TryParse(objDataGridView.SelectedCells[1].Value.ToString(), out isAssigned);

                foreach (var objectFromBindingList in _objectsBindingSource)
                {
                    DataRowView objRow = (DataRowView)objectFromBindingList;
                    if (object.Equals(objRow.Row["ObjectId"], objDataGridView.SelectedCells[0].Value) && !object.Equals(objRow.Row["Assigned"], !isAssigned))
                    {
                        objRow.Row["Assigned"] = !isAssigned;                      
                        break;
                    }
                }

                if (!isAssigned)
                {
                    var rowToAdd = _frmAlarmRulesDataSet.Tables["ARULEOBJECT"].NewRow();
                    rowToAdd["ObjectId"] = objDataGridView.SelectedCells[0].Value;
                    rowToAdd["WarningRuleId"] = _selectedRuleId;
                    _frmAlarmRulesDataSet.Tables["ARULEOBJECT"].Rows.Add(rowToAdd);

                    var veh = _frmAlarmRulesDataSet.Tables["OBJECT"].Select("ObjectId=" + objDataGridView.SelectedCells[0].Value).FirstOrDefault();
                    if (veh != null)
                    {
                        veh["Assigned"] = "True";
                    }

                    var rowToAdd2 = _newAlarmRulesDataSet.Tables["ARULEOBJECT"].NewRow();
                    rowToAdd2["ObjectId"] = objDataGridView.SelectedCells[0].Value;
                    rowToAdd2["WarningRuleId"] = _selectedRuleId;
                    _newAlarmRulesDataSet.Tables["ARULEOBJECT"].Rows.Add(rowToAdd2);
                }
                else
                {
                    var rowToRemove = _frmAlarmRulesDataSet.Tables["ARULEOBJECT"].Rows.Find(new[] { objDataGridView.SelectedCells[0].Value, _selectedRuleId });
                    var rowToRemove2 = _newAlarmRulesDataSet.Tables["ARULEOBJECT"].Rows.Find(new[] { objDataGridView.SelectedCells[0].Value, _selectedRuleId });

                    if (rowToRemove != null)
                    {
                        rowToRemove.Delete();

                        var veh = _frmAlarmRulesDataSet.Tables["OBJECT"].Select("ObjectId=" + objDataGridView.SelectedCells[0].Value).FirstOrDefault();
                        if (veh != null)
                        {
                            veh["Assigned"] = "False";
                        }
                    }

                    if (rowToRemove2 != null)
                        _newAlarmRulesDataSet.Tables["ARULEOBJECT"].Rows.Remove(rowToRemove2);
                }
                _isSaved = false;
            }
            CheckSaveButtonEnabled();
        }

        private void OnRecDataGridViewCellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (recDataGridView.Columns[e.ColumnIndex].Name.Equals("Assigned"))
            {
                bool isAssigned;
                bool.TryParse(recDataGridView.SelectedCells[1].Value.ToString(), out isAssigned);

                foreach (var recipientFromBindingList in _recipientsBindingSource)
                {
                    DataRowView recRow = (DataRowView)recipientFromBindingList;
                    if (object.Equals(recRow.Row["RecipientId"], recDataGridView.SelectedCells[0].Value) && !object.Equals(recRow.Row["Assigned"], !isAssigned))
                    {
                        recRow.Row["Assigned"] = !isAssigned;
                        break;
                    }
                }

                if (!isAssigned)
                {
                    var rowToAdd = _frmAlarmRulesDataSet.Tables["ARULERECIPIENT"].NewRow();
                    rowToAdd["RecipientId"] = recDataGridView.SelectedCells[0].Value;
                    rowToAdd["WarningRuleId"] = _selectedRuleId;
                    _frmAlarmRulesDataSet.Tables["ARULERECIPIENT"].Rows.Add(rowToAdd);

                    var rowToAdd2 = _newAlarmRulesDataSet.Tables["ARULERECIPIENT"].NewRow();
                    rowToAdd2["RecipientId"] = recDataGridView.SelectedCells[0].Value;
                    rowToAdd2["WarningRuleId"] = _selectedRuleId;
                    _newAlarmRulesDataSet.Tables["ARULERECIPIENT"].Rows.Add(rowToAdd2);
                }
                else
                {
                    var rowToRemove = _frmAlarmRulesDataSet.Tables["ARULERECIPIENT"].Rows.Find(new[] { recDataGridView.SelectedCells[0].Value, _selectedRuleId });
                    var rowToRemove2 = _newAlarmRulesDataSet.Tables["ARULERECIPIENT"].Rows.Find(new[] { recDataGridView.SelectedCells[0].Value, _selectedRuleId });

                    if (rowToRemove != null)
                        rowToRemove.Delete();

                    if (rowToRemove2 != null)
                        _newAlarmRulesDataSet.Tables["ARULERECIPIENT"].Rows.Remove(rowToRemove2);
                }
                _isSaved = false;
            }
            CheckSaveButtonEnabled();
        }

        private void SaveBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            SaveAlarmRules();
            CheckSaveButtonEnabled();
        }

        private void CheckSaveButtonEnabled()
        {
            saveBarButtonItem.Enabled = _frmAlarmRulesDataSet.HasChanges();
            addNewBarButtonItem.Enabled = !saveBarButtonItem.Enabled;

        }

        private void SaveAlarmRules()
        {
            if (_rulesBindingSource == null || _rulesBindingSource.Current == null)
                return;

            var valid = ValidateControls();
            if (!valid)
            {
                return;
            }

            SetWRuleSettings(_selectedRuleId);

            try
            {
                Cursor = Cursors.WaitCursor;

                if (_newRowNotSaved)
                {
                    DataRow modifiedRow = _frmAlarmRulesDataSet.Tables["ALARMRULE"].Rows.Find(_selectedRuleId);
                    DataRow newRow = _newAlarmRulesDataSet.Tables["ALARMRULE"].NewRow();
                    newRow.ItemArray = modifiedRow.ItemArray;
                    newRow["ClientId"] = Telleza.Common.Track.TrackData.ClientId;
                    newRow["Name"] = nameTextBox.Text;
                    newRow["Comment"] = commentTextBox.Text;
                    newRow["Type"] = typeLookUpEdit.EditValue;

                    warningRulesCanParameters.GetData(newRow, out newRow);

                    modifiedRow["ClientId"] = Telleza.Common.Track.TrackData.ClientId;
                    modifiedRow["Name"] = nameTextBox.Text;
                    modifiedRow["Comment"] = commentTextBox.Text;
                    modifiedRow["Type"] = typeLookUpEdit.EditValue;

                    warningRulesCanParameters.GetData(modifiedRow, out modifiedRow);

                    if (groupBarEditItem.EditValue != null)
                    {
                        newRow["GroupId"] = groupBarEditItem.EditValue;
                        modifiedRow["GroupId"] = groupBarEditItem.EditValue;
                    }

                    if (!_newAlarmRulesDataSet.Tables["ALARMRULE"].Rows.Contains(_selectedRuleId))
                        _newAlarmRulesDataSet.Tables["ALARMRULE"].Rows.Add(newRow);

                    if (!_frmAlarmRulesDataSet.Tables["ALARMRULE"].Rows.Contains(_selectedRuleId))
                        _frmAlarmRulesDataSet.Tables["ALARMRULE"].Rows.Add(modifiedRow);

                    int warningRuleId = SessionData.Service.CreateAlarmRule(_newAlarmRulesDataSet);
                    UpdateWarningRuleIds(warningRuleId);
                    modifiedRow["WarningRuleId"] = newRow["WarningRuleId"] = _selectedRuleId = warningRuleId;

                    _newRowNotSaved = false;
                    rulesDataGridView.Enabled = true;

                }
                else
                {
                    DataRow modifiedRow = _frmAlarmRulesDataSet.Tables["ALARMRULE"].Rows.Find(_selectedRuleId);

                    if (modifiedRow != null)
                    {
                        modifiedRow["Name"] = nameTextBox.Text;
                        modifiedRow["Comment"] = commentTextBox.Text;
                        modifiedRow["Type"] = typeLookUpEdit.EditValue;

                        warningRulesCanParameters.GetData(modifiedRow, out modifiedRow);

                        if (groupBarEditItem.EditValue != null)
                        {
                            modifiedRow["GroupId"] = groupBarEditItem.EditValue;
                        }
                    }
                    SessionData.Service.UpdateAlarmRule(_frmAlarmRulesDataSet);
                }

                // Set before AcceptChanges: under Mono its reset raises the rules' PositionChanged,
                // whose save check would ask about the changes being accepted (No dropped them).
                _isSaved = true;
                _frmAlarmRulesDataSet.AcceptChanges();
                _newAlarmRulesDataSet.Clear();
                _newAlarmRulesDataSet.AcceptChanges();
                addNewBarButtonItem.Enabled = true;
                groupBarEditItem.Enabled = true;
                groupRepositoryItemLookUpEdit.Enabled = true;

                NewAdded = false;
                _ruleGridInCreateNewMode = false;
                Dirty = false;
                IsOriginalChanged(true);
            }
            catch (Exception ex)
            {
                OnError(new DataExplorer.ExceptionEventArgs(ex));
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void UpdateWarningRuleIds(int warningRuleId)
        {
            var rows1 = _frmAlarmRulesDataSet.Tables["ARULERECIPIENT"].Select("WarningRuleId=" + _selectedRuleId);
            foreach (DataRow row in rows1)
            {
                row["WarningRuleId"] = warningRuleId;
            }

            var rows2 = _frmAlarmRulesDataSet.Tables["ARULEOBJECT"].Select("WarningRuleId=" + _selectedRuleId);
            foreach (DataRow row in rows2)
            {
                row["WarningRuleId"] = warningRuleId;
            }

            var rows3 = _frmAlarmRulesDataSet.Tables["ARULESETTINGS"].Select("WarningRuleId=" + _selectedRuleId);
            foreach (DataRow row in rows3)
            {
                row["WarningRuleId"] = warningRuleId;
            }

            var rows4 = _frmAlarmRulesDataSet.Tables["ARULEMAINTENANCESERVICE"].Select("WarningRuleId=" + _selectedRuleId);
            foreach (DataRow row in rows4)
            {
                row["WarningRuleId"] = warningRuleId;
            }
        }

        private void SetWRuleSettings(int warningRuleId)
        {
            WarningType? warningType = GetWarningType(warningRuleId);
            switch (warningType)
            {
                case WarningType.StopWork:
                    {
                        string timeZone = GetTimeZone(warningRuleId);
                        IList<DayOfWeek> workWeek = GetWorkWeek(warningRuleId);
                        TimeSpan workStart = GetWorkStart(warningRuleId);
                        TimeSpan workEnd = GetWorkEnd(warningRuleId);

                        SetTimeZone(warningRuleId, timeZone);
                        SetWorkWeek(warningRuleId, workWeek);
                        SetWorkStart(warningRuleId, workStart);
                        SetWorkEnd(warningRuleId, workEnd);
                    }
                    break;
                case WarningType.AvlAreaBrief:
                    {
                        int mask = GetTypeMask(warningRuleId);
                        SetTypeMask(warningRuleId, mask);
                    }
                    break;
                case WarningType.Event:
                    {
                        string timeZone = GetTimeZone(warningRuleId);
                        IList<DayOfWeek> workWeek = GetWorkWeek(warningRuleId);
                        TimeSpan workStart = GetWorkStart(warningRuleId);
                        TimeSpan workEnd = GetWorkEnd(warningRuleId);

                        SetTimeZone(warningRuleId, timeZone);
                        SetWorkWeek(warningRuleId, workWeek);
                        SetWorkStart(warningRuleId, workStart);
                        SetWorkEnd(warningRuleId, workEnd);

                        SetSetting(_selectedRuleId, WRuleSettingsType.EventIncludeAllObjects, eventIncludeAllObjectsCheckEdit.Checked.ToString());
                        SetSetting(_selectedRuleId, WRuleSettingsType.EventDataSource, eventClientDataSourceComboBoxEdit.EditValue != null ? _availableDataSources[eventClientDataSourceComboBoxEdit.EditValue.ToString()].Key.ToString(System.Globalization.CultureInfo.InvariantCulture) : string.Empty);
                        SetSetting(_selectedRuleId, WRuleSettingsType.EventCustomMessage, eventMessageTextEdit.Text);
                        SetSetting(_selectedRuleId, WRuleSettingsType.EventSendToConsole, eventSendToConsoleCheckEdit.Checked.ToString());
                    }
                    break;
                default:
                    break;
            }
        }

        protected virtual void OnError(DataExplorer.ExceptionEventArgs e)
        {
            if (!e.Handled)
            {
                throw e.Exception;
            }
        }

        private bool ValidateControls()
        {
            return true;
        }

        private void OnDeleteBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            DeleteRule();
            CheckSaveButtonEnabled();
        }

    }
}
