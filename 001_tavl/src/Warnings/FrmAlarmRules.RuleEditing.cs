/*
 * Edits alarm rules held in a local data set: the form tracks the selected rule by id, writes
 * text, type, parameter and per-rule setting changes into that rule's rows, and asks to save or
 * discard when the selection moves or the form closes. Per-rule settings live in the ARuleSettings
 * table, one row per rule id and setting type, and are written to both the form's data set and the
 * new-rules data set in step. The flags _isDeleting, _creatingNewRow and _rejectingChanges let the
 * binding-source position handler skip work while rows are removed, added or rolled back. Most
 * edit handlers set Dirty, clear _isSaved when a value really changes, and finish with
 * CheckSaveButtonEnabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using tavl.UserControls;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Properties;
using Jalterex.Logging;
using System.ComponentModel;

namespace tavl.Warnings
{
    public partial class FrmAlarmRules : XtraForm
    {
        #region Methods

        /// <summary>
        /// Removes the current rule after a confirmation. A rule still being created is dropped
        /// from the table only; a stored rule is removed locally and then deleted through the
        /// service.
        /// </summary>
        private void DeleteRule()
        {

            // Nothing is selected or loaded, so there is nothing to delete.
            if (_frmAlarmRulesDataSet == null || _rulesBindingSource.Position == -1 || _rulesBindingSource.Current == null)
            {
                return;
            }

            var result = XtraMessageBox.Show(this, Resources.DataExplorerBaseDoYouWantToDeleteSelectedItems, Resources.DataExplorerBaseDeleteConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result != DialogResult.Yes)
            {
                return;
            }

            try
            {
                // Held true while rows are removed so the position-changed handler returns early
                // instead of reacting to the binding source moving.
                _isDeleting = true;
                Cursor = Cursors.WaitCursor;

                if (_ruleGridInCreateNewMode)
                {
                    // "AlarmRule" and "ALARMRULE" resolve to the same table because a DataSet
                    // falls back to a case-insensitive name match when only one table matches.
                    _frmAlarmRulesDataSet.Tables["AlarmRule"].Rows.Remove((((DataRowView)_rulesBindingSource.Current).Row));
                    CancelCreateNew();
                }
                else
                {
                    var selectedRow = ((DataRowView)_rulesBindingSource.Current).Row;
                    var ruleToDel = Int32.Parse(selectedRow["WarningRuleId"].ToString());                    

                    var rule = _frmAlarmRulesDataSet.Tables["ALARMRULE"].Rows.Find(ruleToDel);

                    if (rule != null)
                    {
                        // Delete marks a stored row as deleted and AcceptChanges then drops it, so
                        // the removal leaves no pending change that would later trigger a save
                        // prompt.
                        rule.Delete();
                        rule.AcceptChanges();

                        _isDeleting = false;

                        SessionData.Service.DeleteAlarmRule(ruleToDel);
                        rulesDataGridView.Refresh();
                        objDataGridView.Refresh();
                    }
                }

                Dirty = false;
                _isDeleting = false;
            }
            finally
            {
                _isDeleting = false;
                Cursor = Cursors.Default;

                // After the removal the binding source points at another row, if any remains, so
                // the selected rule id is re-read from it.
                if (_rulesBindingSource.Current != null)
                {
                    Int32.TryParse(((DataRowView) _rulesBindingSource.Current).Row["WarningRuleId"].ToString(), out _selectedRuleId);
                }

                AssignedDataFilter(true);
            }
        }

        /// <summary>
        /// Writes the trimmed name into the selected rule's row. Dirty is set on every keystroke,
        /// but _isSaved is cleared only when the trimmed text really differs from the stored name.
        /// </summary>
        private void OnNameTextBoxTextChanged(object sender, EventArgs e)
        {
            Dirty = true;

            // Rows.Find looks up by the table's primary key using the rule id tracked in
            // _selectedRuleId.
            var row = _frmAlarmRulesDataSet.Tables["ALARMRULE"].Rows.Find(_selectedRuleId);

            if (row != null && rulesDataGridView.Rows.Count != 0 && !row["Name"].ToString().Equals(((TextBox)sender).Text.Trim()))
            {
                row["Name"] = ((TextBox)sender).Text.Trim();
                _isSaved = false;
            }

            CheckSaveButtonEnabled();
        }

        /// <summary>
        /// Same pattern as the name box, for the Comment column.
        /// </summary>
        private void OnCommentTextBoxTextChanged(object sender, EventArgs e)
        {
            Dirty = true;

            var row = _frmAlarmRulesDataSet.Tables["ALARMRULE"].Rows.Find(_selectedRuleId);

            if (row != null && rulesDataGridView.Rows.Count != 0 && !row["Comment"].ToString().Equals(((TextBox)sender).Text.Trim()))
            {
                row["Comment"] = ((TextBox)sender).Text.Trim();
                _isSaved = false;
            }

            CheckSaveButtonEnabled();
        }

        /// <summary>
        /// When form is about to be closed - check for unsaved changes and eventually save them.
        /// </summary>
        /// <param name="sender"> </param>
        /// <param name="e"> </param>
        private void FrmAlarmRules_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Worked cases: the user says Yes and the save succeeds, giving true, so the form
            // closes; the save throws, giving false with _isSaved false, so closing is cancelled;
            // the user says No, giving false but _isSaved true, so the form closes with changes
            // discarded.
            e.Cancel = !CheckForChangesAndSave() && !_isSaved;
        }

        private bool CheckForChangesAndSave()
        {
            // Returning true means the caller may go on. It returns false when the user
            // declined and the changes were rolled back, or when the save failed.
            if (!_frmAlarmRulesDataSet.HasChanges() || _isSaved)
            {
                return true;
            }

            var result = XtraMessageBox.Show(this, Resources.AlarmRulesDoYouWantToSaveChanges, Resources.DataExplorerBaseDeleteConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.Yes)
            {
                try
                {
                    // Set before the save so that any call back into this method while saving
                    // returns at once.
                    _isSaved = true;
                    SaveAlarmRules();
                    return true;
                }
                catch (Exception ex)
                {
                    // A failed save is logged and the changes stay marked as unsaved, so the
                    // user is asked again and closing the form is held back.
                    if (Log.IsDebugEnabled)
                    {
                        Log.DebugFormat("CheckForChangesAndSave(): {0}", ex);
                    }

                    _isSaved = false;
                    return false;
                }
            }
            else
            {
                // The flag makes the position-changed handler return immediately while
                // RejectChanges moves and restores rows.
                _rejectingChanges = true;
                _frmAlarmRulesDataSet.RejectChanges();
                _newAlarmRulesDataSet.RejectChanges();
                _rejectingChanges = false;
                _isSaved = true;
                return false;
            }

            return true;
        }

        /// <summary>
        /// When the rules grid is disabled, a click on it asks whether to save; answering Yes
        /// re-enables the grid.
        /// </summary>
        private void OnRulesDataGridViewMouseClick(object sender, MouseEventArgs e)
        {
            if (!rulesDataGridView.Enabled)
            {
                var result = XtraMessageBox.Show(this, Resources.AlarmRulesDoYouWantToSaveChanges, Resources.DataExplorerBaseDeleteConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (result == DialogResult.Yes)
                {
                    try
                    {
                        rulesDataGridView.Enabled = true;
                    }
                    catch (Exception ex)
                    {
                        if (Log.IsDebugEnabled)
                        {
                            Log.DebugFormat("OnRulesDataGridViewMouseClick(): {0}", ex);
                        }
                    }
                }
            }

            CheckSaveButtonEnabled();
        }

        /// <summary>
        /// Shows the recipient editor modally, creating it again if it was never made or has been
        /// disposed, then reloads the client's recipients into the RECIPIENT table.
        /// </summary>
        private void OnEditRecipientsBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            if (_warningRecipientExplorer == null || _warningRecipientExplorer.IsDisposed)
            {
                _warningRecipientExplorer = new WarningRecipientExplorer
                {
                    DataSource = new WarningRecipientDataSource(),
                };
            }

            if (_warningRecipientExplorer != null && !_warningRecipientExplorer.Visible)
            {
                _warningRecipientExplorer.ShowDialog(this);
            }

            // When the user's Client value is -1, the tracked client id from TrackData is used
            // instead.
            var clientId = SessionData.ClientContext.User.Client == -1 ? TrackData.ClientId : SessionData.ClientContext.User.Client;
            var wr = SessionData.Service.GetClientWarningRecipients(clientId);

            _frmAlarmRulesDataSet.Tables["RECIPIENT"].Rows.Clear();
            // Adds an Assigned column to the fetched table so each row's ItemArray has a slot for
            // it when copied by position.
            wr.Tables["WARNINGRECIPIENT"].Columns.Add("Assigned", typeof(bool));
            
            foreach (var row in wr.Tables["WARNINGRECIPIENT"].Rows.Cast<DataRow>())
            {
                // LoadDataRow with acceptChanges true adds each row as unchanged, so reloading
                // recipients does not count as an unsaved edit.
                _frmAlarmRulesDataSet.Tables["RECIPIENT"].LoadDataRow(row.ItemArray, true);
            }

            BindingSourcesCheckUncheckAssignedRecipients();
            Application.DoEvents(); // Without this, for some reason the gridview datasource is not updated with new values and users remain visible.

            CheckSaveButtonEnabled();
        }

        /// <summary>
        /// Runs once the form is visible and brings the editors in line with the current rule.
        /// </summary>
        private void OnShown(object sender, System.EventArgs e)
        {
            // Marks everything loaded so far as unchanged, so setup edits do not trigger a save
            // prompt.
            _frmAlarmRulesDataSet.AcceptChanges();

            if (rulesDataGridView.Rows.Count == 0)
            {
                DisableEditingComponents();
            }

            // Handlers are attached only here, after loading, so the initial data binding does not
            // run them; the direct call below then syncs with the first row.
            _rulesBindingSource.PositionChanged += OnRulesBindingSourcePositionChanged;
            _rulesBindingSource.ListChanged += OnRulesBindingSourceListChanged;
           
            if (_rulesBindingSource.Current != null)
            {
                OnRulesBindingSourcePositionChanged(_rulesBindingSource, EventArgs.Empty);
            }

            var warningType = GetWarningType(_selectedRuleId);
            // With no type found, -1 is cast and passed, so only layout items listed for that
            // value, if any, are shown and all others previously shown are hidden.
            ShowWarningTypeControls(warningType ?? (WarningType)(-1));

            UpdateWorkTimeInfo();
            CheckSaveButtonEnabled();
        }

        /// <summary>
        /// Turns the editing controls on when the grid has rows and off when it is empty.
        /// </summary>
        private void OnRulesBindingSourceListChanged(object sender, ListChangedEventArgs e)
        {
            if (rulesDataGridView.Rows.Count > 0)
            {
                EnableEditingComponents();
            }
            else
            {
                DisableEditingComponents();
            }

            CheckSaveButtonEnabled();
        }

        /// <summary>
        /// Runs when the rules grid moves to another rule: offers to save pending edits, then
        /// re-reads the selected rule id and refreshes the editors for it.
        /// </summary>
        private void OnRulesBindingSourcePositionChanged(object sender, System.EventArgs e)
        {
            if (_rejectingChanges)
            {
                return;
            }

            try 
            {
                if (_isDeleting || _creatingNewRow)
                {
                    return;
                }

                // Mono's grid raises this while it enters the clicked rule's cell; a reset of the
                // rules (the data set's AcceptChanges below, a save's too) rebuilds its rows under
                // it, and it then enters a cell of a dropped row (ArgumentOutOfRangeException). The
                // grid is spared the reset; the form's own reaction to it runs below.
                _rulesBindingSource.RaiseListChangedEvents = false;

                // Moving off an edited rule asks the user to save or discard before the new rule
                // is shown.
                if (_frmAlarmRulesDataSet.HasChanges())
                {
                    CheckForChangesAndSave();
                }
                           
                deleteBarButtonItem.Enabled = true;

                if (_rulesBindingSource.Current != null)
                {
                    Int32.TryParse(((DataRowView) _rulesBindingSource.Current).Row["WarningRuleId"].ToString(), out _selectedRuleId);
                }

                AssignedDataFilter(true);
                // Called with a synthetic Reset because list-changed events are switched off
                // above.
                OnRulesBindingSourceListChanged(_rulesBindingSource, new ListChangedEventArgs(ListChangedType.Reset, -1));
                CheckSaveButtonEnabled();
            }
            catch (Exception ex)
            {
                if (Log.IsDebugEnabled)
                {
                    Log.DebugFormat("OnRulesBindingSourcePositionChanged(): {0}", ex);
                }
            }
            finally
            {
                // Re-enabled in finally so an exception in the block above cannot leave the grid
                // without list notifications.
                _rulesBindingSource.RaiseListChangedEvents = true;
            }
        }

        /// <summary>
        /// Lets the parameters panel write its values into the selected rule's row.
        /// </summary>
        private void OnParametersPanelValueChanged(object sender, DataChangedEventArgs e)
        {
            Dirty = true;

            var row = _frmAlarmRulesDataSet.Tables["ALARMRULE"].Rows.Find(_selectedRuleId);

            if (row != null && rulesDataGridView.Rows.Count != 0)
            {
                warningRulesCanParameters.GetData(row, out row);
                _isSaved = false;
            }

            CheckSaveButtonEnabled();
        }

        /// <summary>
        /// Stores the chosen warning type in the rule's row and switches the layout to the controls
        /// of that type.
        /// </summary>
        private void OnTypeLookUpEditValueChanged(object sender, EventArgs e)
        {
            Dirty = true;

            var row = _frmAlarmRulesDataSet.Tables["ALARMRULE"].Rows.Find(_selectedRuleId);

            if (row != null && rulesDataGridView.Rows.Count != 0 && !row["Type"].ToString().Equals(typeLookUpEdit.EditValue))
            {
                row["Type"] = typeLookUpEdit.EditValue;
                _isSaved = false;
            }

            // The edit value is converted through its string form to a short and cast to
            // WarningType.
            var type = (WarningType)Convert.ToInt16(typeLookUpEdit.EditValue.ToString());
            ShowWarningTypeControls(type);

            UpdateWorkTimeInfo();
            CheckSaveButtonEnabled();
        }

        /// <summary>
        /// Hides items shown for the previous type that the new type does not use, then shows the
        /// new type's items. Items used by both types are never hidden in between.
        /// </summary>
        private void ShowWarningTypeControls(WarningType warningType)
        {
            var previousVisibleControls = _visibleWarningControls;
            var currentVisibleControls = GetWarningControls(warningType).ToArray();

            foreach (var item in previousVisibleControls)
            {
                if (!currentVisibleControls.Contains(item))
                {
                    item.Visibility = LayoutVisibility.Never;
                }
            }

            foreach (var item in currentVisibleControls)
            {
                item.Visibility = LayoutVisibility.Always;
            }

            _visibleWarningControls = currentVisibleControls;
        }

        /// <summary>
        /// Returns the layout items registered for a type, or an empty sequence when the type has
        /// no entry or its entry is null.
        /// </summary>
        private IEnumerable<LayoutItem> GetWarningControls(WarningType warningType)
        {
            LayoutItem[] items;
            if (_warningControls.TryGetValue(warningType, out items) && items != null)
            {
                return items;
            }
            return Enumerable.Empty<LayoutItem>();
        }

        /// <summary>
        /// Only TimeZoneChange and Event rules keep a time zone setting; for any other type the
        /// setting is removed and the rule is not marked dirty.
        /// </summary>
        private void OnTimeZoneLookUpEditValueChanged(object sender, EventArgs e)
        {
            var warningType = GetWarningType(_selectedRuleId);
            if (warningType != WarningType.TimeZoneChange && warningType != WarningType.Event)
            {
                ClearSetting(_selectedRuleId, WRuleSettingsType.TimeZone);
                return;
            }

            Dirty = true;

            const WRuleSettingsType type = WRuleSettingsType.TimeZone;
            var value = (string)timeZoneLookUpEdit.EditValue;
            // The setting is written only when it differs, so re-selecting the stored zone adds no
            // change.
            var settingChanged = HasSettingChanged(_selectedRuleId, type, value);
            if (settingChanged)
            {
                SetTimeZone(_selectedRuleId, (string)timeZoneLookUpEdit.EditValue);
            }

            CheckSaveButtonEnabled();
        }

        /// <summary>
        /// Builds the ForwardMessageTime mask from the two check boxes, for maintenance-service
        /// rules only.
        /// </summary>
        private void receiveMaintenanceServiceWarning_CheckedChanged(object sender, EventArgs e)
        {
            var warningType = GetWarningType(_selectedRuleId);
            if (warningType != WarningType.MaintenanceServiceExpired)
            {
                ClearSetting(_selectedRuleId, WRuleSettingsType.ForwardMessageTime);
                return;
            }

            Dirty = true;

            const WRuleSettingsType type = WRuleSettingsType.ForwardMessageTime;
            var receiveAlarm = receiveAlarmCheckEdit.Checked;
            var receiveExpiration = receiveExpirationCheckEdit.Checked;
            // Worked cases: alarm only gives 1, expiration only gives 2, both give 3, neither
            // leaves 0.
            var typeMask = 0;
            if (receiveAlarm && receiveExpiration)
            {
                typeMask = 3;
            }
            else if (receiveAlarm)
            {
                typeMask = 1;
            }
            else if (receiveExpiration)
            {
                typeMask = 2;
            }

            // The mask is compared as an invariant-culture string against the stored text, so
            // toggling back to the stored state writes nothing.
            var settingChanged = HasSettingChanged(_selectedRuleId, type, typeMask.ToString(CultureInfo.InvariantCulture));
            if (settingChanged)
            {
                SetTypeMask(_selectedRuleId, typeMask);
            }

            CheckSaveButtonEnabled();
        }

        /// <summary>
        /// Returns the rule's Type as a WarningType, or null when no row has that id or its Type is
        /// DBNull.
        /// </summary>
        private WarningType? GetWarningType(int ruleId)
        {
            var table = _frmAlarmRulesDataSet.Tables["ALARMRULE"];

            // Object.Equals is used because the column value is boxed; it matches only when the
            // stored value is an int equal to ruleId.
            var row = table.AsEnumerable().FirstOrDefault(x => Equals(x["WarningRuleId"], ruleId));
            if (row == null || row.IsNull("Type"))
            {
                return null;
            }

            var type = (int)row["Type"];
            return (WarningType)type;
        }

        /// <summary>
        /// Returns the Value of the ARuleSettings row for the rule id and setting type, or null
        /// when there is none.
        /// </summary>
        private String GetSetting(int ruleId, WRuleSettingsType type)
        {
            var row = _frmAlarmRulesDataSet.Tables["ARuleSettings"].AsEnumerable()
                .Where(x => Equals(x["WarningRuleId"], ruleId))
                .FirstOrDefault(x => Equals(x["Type"], (int)type));

            return row != null ? row.Field<string>("Value") : null;
        }

        /// <summary>
        /// Adds or updates the setting row matching the rule id and setting type in both data sets,
        /// so the two stay in step.
        /// </summary>
        private void SetSetting(int ruleId, WRuleSettingsType type, string value)
        {
            Func<DataRow, bool> predicate = x =>
            {
                return Equals(x["WarningRuleId"], ruleId) &&
                       Equals(x["Type"], (int)type);
            };

            Action<DataRow> action = x =>
            {
                x["WarningRuleId"] = ruleId;
                x["Type"] = (int)type;
                x["Value"] = value;
            };

            _frmAlarmRulesDataSet.Tables["ARuleSettings"].AddOrUpdate(predicate, action);
            _newAlarmRulesDataSet.Tables["ARuleSettings"].AddOrUpdate(predicate, action);
        }

        /// <summary>
        /// Removes the matching setting rows from both data sets.
        /// </summary>
        private void ClearSetting(int ruleId, WRuleSettingsType type)
        {
            Func<DataRow, bool> predicate = x =>
            {
                return Equals(x["WarningRuleId"], ruleId) &&
                       Equals(x["Type"], (int)type);
            };

            _frmAlarmRulesDataSet.Tables["ARuleSettings"].Remove(predicate);
            _newAlarmRulesDataSet.Tables["ARuleSettings"].Remove(predicate);
        }

        /// <summary>
        /// Ordinal string comparison; a missing setting, read as null, counts as unchanged only
        /// when value is null too.
        /// </summary>
        private bool HasSettingChanged(int warningRuleId, WRuleSettingsType type, string value)
        {
            var settingValue = GetSetting(warningRuleId, type);
            return !string.Equals(settingValue, value);
        }

        /// <summary>
        /// Opens the work-time dialog filled from the rule's stored settings or their defaults, and
        /// on OK writes all four settings back and refreshes the summary.
        /// </summary>
        private void OnWorkTimeButtonEditButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            using (var dlg = new WorkTimeDlg())
            {
                var warningRuleId = _selectedRuleId;

                var timeZoneSettingValue = GetTimeZone(warningRuleId);
                var workWeekSettingValue = GetWorkWeek(warningRuleId);
                var workStartSettingValue = GetWorkStart(warningRuleId);
                var workEndSettingValue = GetWorkEnd(warningRuleId);

                dlg.SetTimeZone(timeZoneSettingValue);
                dlg.DaysOfWeek = workWeekSettingValue;
                dlg.WorkStart = workStartSettingValue;
                dlg.WorkEnd = workEndSettingValue;

                var result = dlg.ShowDialog(this);
                if (result != DialogResult.OK)
                {
                    return;
                }

                Dirty = true;

                // The zone is stored by its StandardName, the same form GetTimeZone falls back to.
                SetTimeZone(warningRuleId, dlg.TimeZone.StandardName);
                SetWorkWeek(warningRuleId, dlg.DaysOfWeek);
                SetWorkStart(warningRuleId, dlg.WorkStart);
                SetWorkEnd(warningRuleId, dlg.WorkEnd);

                UpdateWorkTimeInfo();

                _isSaved = false;

                CheckSaveButtonEnabled();
            }
        }

        /// <summary>
        /// Shows a summary such as "[08 - 17] - days" in the work-time box, built from the stored
        /// settings or the defaults, and sets the time zone editor to match.
        /// </summary>
        private void UpdateWorkTimeInfo()
        {
            var warningRuleId = _selectedRuleId;

            var timeZoneSettingValue = GetTimeZone(warningRuleId);
            var workWeekSettingValue = GetWorkWeek(warningRuleId);
            var workStartSettingValue = GetWorkStart(warningRuleId);
            var workEndSettingValue = GetWorkEnd(warningRuleId);

            using (var writer = new StringWriter())
            {
                writer.Write("[{0} - {1}]", workStartSettingValue.ToHourString(), workEndSettingValue.ToHourString());
                writer.Write(" - ");
                writer.Write(WorkTimeHelpers.ToString(CultureInfo.CurrentUICulture, workWeekSettingValue));

                workTimeButtonEdit.EditValue = writer.ToString();
            }

            timeZoneLookUpEdit.EditValue = timeZoneSettingValue;
        }

        private IList<DayOfWeek> GetWorkWeek(int warningRuleId)
        {
            var value = GetSetting(warningRuleId, WRuleSettingsType.WorkWeek);

            int intValue;
            // A missing or non-numeric setting falls back to the mask 0x1F.
            if (!int.TryParse(value, out intValue)) intValue = 0x1F;

            return WorkTimeHelpers.ToWorkDays(intValue).ToArray();
        }

        private void SetWorkWeek(int warningRuleId, IEnumerable<DayOfWeek> daysOfWeek)
        {
            // The days are turned into a mask and stored as an invariant-culture integer string,
            // the form GetWorkWeek parses.
            var workWeekMask = daysOfWeek.ToWorkWeek();
            SetSetting(warningRuleId, WRuleSettingsType.WorkWeek, workWeekMask.ToString(CultureInfo.InvariantCulture));
        }

        private TimeSpan GetWorkStart(int warningRuleId)
        {
            var value = GetSetting(warningRuleId, WRuleSettingsType.WorkStart);

            TimeSpan result;
            if (!TimeSpan.TryParse(value, CultureInfo.InvariantCulture, out result))
            {
                // Missing or unparsable values default to 08:00.
                result = TimeSpan.FromHours(8);
            }
            return result;
        }

        private void SetWorkStart(int warningRuleId, TimeSpan workStart)
        {
            // Stored in the text form produced by ToHourString; GetWorkStart falls back to 08:00
            // if TimeSpan.TryParse cannot read that text.
            var value = workStart.ToHourString();
            SetSetting(warningRuleId, WRuleSettingsType.WorkStart, value);
        }

        private TimeSpan GetWorkEnd(int warningRuleId)
        {
            var value = GetSetting(warningRuleId, WRuleSettingsType.WorkEnd);

            TimeSpan result;
            if (!TimeSpan.TryParse(value, CultureInfo.InvariantCulture, out result))
            {
                // Missing or unparsable values default to 17:00.
                result = TimeSpan.FromHours(17);
            }
            return result;
        }

        private void SetWorkEnd(int warningRuleId, TimeSpan workEnd)
        {
            var value = workEnd.ToHourString();
            SetSetting(warningRuleId, WRuleSettingsType.WorkEnd, value);
        }

        private string GetTimeZone(int warningRuleId)
        {
            var value = GetSetting(warningRuleId, WRuleSettingsType.TimeZone);
            // A missing or blank setting falls back to the local machine's standard time zone
            // name.
            if (string.IsNullOrWhiteSpace(value))
            {
                return TimeZoneInfo.Local.StandardName;
            }

            return value;
        }

        private void SetTimeZone(int warningRuleId, string timeZone)
        {
            SetSetting(warningRuleId, WRuleSettingsType.TimeZone, timeZone);
        }


        private void SetTypeMask(int warningRuleId, int typeMask)
        {
            SetSetting(warningRuleId, WRuleSettingsType.ForwardMessageTime, typeMask.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Reads the ForwardMessageTime mask; an empty or missing value gives 3, while a
        /// non-numeric value makes int.Parse throw.
        /// </summary>
        private int GetTypeMask(int warningRuleId)
        {
            var value = GetSetting(warningRuleId, WRuleSettingsType.ForwardMessageTime);

            if (string.IsNullOrEmpty(value))
            {
                return 3; // True for both alarm and expiration messages.
            }

            return int.Parse(value);
        }

        /// <summary>
        /// Gets all the rules with provided client ID.
        /// This method was created and used so that deprecated warning types will not be
        /// loaded into system. They will be kept in database but they will not be shown.
        /// </summary>
        /// <param name="clientId"> Client ID. </param>
        /// <returns> DataSet with alarm rules. </returns>
        private static DataSet GetAlarmRulesDataSet(int clientId)
        {
            var dataSet = SessionData.Service.GetClientAlarmRules(clientId);
            var rules = dataSet.Tables["ALARMRULE"];

            // ToList copies the matches first so rows are not removed from the table while it is
            // being enumerated.
            rules.AsEnumerable().Where(r => DeprecatedWarningTypes.Types.Contains((WarningType)r.Field<int>("Type"))).ToList().ForEach(rule =>
            {
                rules.Rows.Remove(rule);
            });

            // Marks the remaining rows unchanged, so nothing from loading counts as an edit.
            dataSet.AcceptChanges();
            return dataSet;
        }

        private void eventSendToConsoleCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is stored as the text of Boolean.ToString, "True" or "False".
            SetEventSetting(WRuleSettingsType.Console, eventSendToConsoleCheckEdit.Checked.ToString());
        }

        private void eventMessageTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            SetEventSetting(WRuleSettingsType.Message, eventMessageTextEdit.Text);
        }

        /// <summary>
        /// Stores the key of the chosen data source, looked up by the combo box's display text in
        /// _availableDataSources.
        /// </summary>
        private void eventClientDataSourceComboBoxEdit_SelectedIndexChanged(object sender, EventArgs e)
        {
            var kvp = _availableDataSources[eventClientDataSourceComboBoxEdit.SelectedItem.ToString()];
            SetEventSetting(WRuleSettingsType.ClientDataSourceId, kvp.Key.ToString(CultureInfo.InvariantCulture));
            objDataGridView.Refresh(); // Trigger cell formatting
        }

        /// <summary>
        /// Colours the Number column of Event rules red with a tooltip when the object has no
        /// client data source of the selected kind, and resets colour and tooltip otherwise.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        private void objDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            var warningType = GetWarningType(_selectedRuleId);
            if (warningType == WarningType.Event && objDataGridView.Columns[e.ColumnIndex].Name == "Number" && e.Value != null && eventClientDataSourceComboBoxEdit.SelectedItem != null)
            {
                // Verify object is injected as external data source in the client device.
                var kvp = _availableDataSources[eventClientDataSourceComboBoxEdit.SelectedItem.ToString()];
                var dataSource = (InputType)kvp.Value;
                // The object id is read from the first cell of the row.
                var objectId = (int)objDataGridView.Rows[e.RowIndex].Cells[0].Value;
                var clientDataSourceId = SessionData.ClientContext.GetObjectClientDataSourceId(dataSource, TrackData.ClientId, objectId);
                // A result of -1 from GetObjectClientDataSourceId marks the object as lacking that
                // data source.
                if (clientDataSourceId == -1)
                {
                    e.CellStyle.ForeColor = Color.Red;
                    e.CellStyle.SelectionForeColor = Color.Red;
                    objDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = string.Format(Resources.AlarmRulesEventWarningTooltipText, eventClientDataSourceComboBoxEdit.SelectedItem);
                    return;
                }

                // Resetting the style and tooltip matters because grid cells keep the last tooltip
                // after a change of data source.
                e.CellStyle.ForeColor = Color.FromArgb(0xFF, 0x1F, 0x20, 0x35);
                e.CellStyle.SelectionForeColor = SystemColors.HighlightText;
                objDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ToolTipText = string.Empty;
            }
            
        }

        /// <summary>
        /// Stores the include-all choice and hides the object list and its bar while all objects
        /// are included.
        /// </summary>
        private void EventIncludeAllObjectsCheckEditCheckedChanged(object sender, EventArgs e)
        {
            SelectAllObjects();
            SetEventSetting(WRuleSettingsType.IncludeAllObjects, eventIncludeAllObjectsCheckEdit.Checked.ToString());
            objectsListLayoutControlItem.Visibility = eventIncludeAllObjectsCheckEdit.Checked ? LayoutVisibility.Never : LayoutVisibility.Always;
            objectsBarLayoutControlItem.Visibility = eventIncludeAllObjectsCheckEdit.Checked ? LayoutVisibility.Never : LayoutVisibility.Always;
        }

        /// <summary>
        /// Writes an event setting only when the selected rule is of type Event; for any other
        /// type, or none, the setting is removed and the rule is not marked dirty.
        /// </summary>
        private void SetEventSetting(WRuleSettingsType type, string value)
        {
            var warningType = GetWarningType(_selectedRuleId);
            if (warningType == null || warningType != WarningType.Event)
            {
                ClearSetting(_selectedRuleId, type);
                return;
            }

            SetSetting(_selectedRuleId, type, value);

            Dirty = true;
            _isSaved = false;
            CheckSaveButtonEnabled();
        }

        /// <summary>
        /// Disposes the designer's component container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

    }
}
