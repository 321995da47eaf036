/*
 * Base form for browsing and editing the rows of one bound table, with a list tab and a details
 * tab sharing the data source's BindingSource. Setting DataSource reads the rows for the current
 * client, binds the navigator and grid, and lets subclasses add detail bindings. Controls added to
 * the details page are hooked so text, check or grid-row changes set Dirty. Dirty, NewAdded,
 * ReadOnly and the selected tab together decide which toolbar buttons are enabled. Leaving the
 * details tab or closing the form runs OnExitingEditMode, which offers to save, discard or cancel.
 */
using System;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using tavl.Properties;
using Jalterex.DevExpressExtensions;

namespace tavl.DataExplorer
{
    public partial class DataExplorerBase : XtraForm
    {
        #region Constructors

        public DataExplorerBase()
        {
            InitializeComponent();

            // In design mode it returns right after InitializeComponent, so no load, closing or
            // dirty-tracking handlers are attached.
            if (this.IsInDesignMode()) { return; }

            Load += OnLoad;
            FormClosing += OnDataExplorerFormClosing;

            // Both the tab control and the details page send added controls to
            // OnTabControlItemAdded, so controls placed on the details page get dirty-tracking
            // handlers.
            tabControl.ControlAdded += OnTabControlItemAdded;
            detailsTabPage.ControlAdded += OnTabControlItemAdded;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the handlers exist before the
        /// DataSource setter runs OnDataSourceChanged and reads data.
        /// </summary>
        public DataExplorerBase(IDataSource dataSource)
            : this()
        {
            DataSource = dataSource;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Returns null when no data source is set; otherwise the BindingSource's current item,
        /// cast to DataRowView.
        /// </summary>
        public DataRowView CurrentItem
        {
            get
            {
                if (_dataSource != null)
                {
                    return (DataRowView) _dataSource.BindingSource.Current;
                }

                return null;
            }
        }

        /// <summary>
        /// Read only by OnRejectChanges: when set, the ROADZONE table is cleared, refilled from
        /// this copy, and the backup is then cleared.
        /// </summary>
        public DataTable RoadTableBackup
        {
            get { return _roadTableBackup; }
            set { _roadTableBackup = value; }
        }

        /// <summary>
        /// Every assignment runs OnDataSourceChanged, including assigning null.
        /// </summary>
        public IDataSource DataSource
        {
            get { return _dataSource; }
            set
            {
                _dataSource = value;
                OnDataSourceChanged();
            }
        }

        /// <summary>
        /// Builds the columns and loads saved settings before binding Source, so the grid is laid
        /// out before data arrives. A null grid, or design mode, only stores the field.
        /// </summary>
        public DataExplorerGridBase ListDataGridView
        {
            get { return _listDataGridView; }
            set
            {
                _listDataGridView = value;
                if (_listDataGridView != null && !DesignMode)
                {
                    _listDataGridView.CreateColumns();
                    _listDataGridView.LoadComponentSettings();
                    _listDataGridView.Source = _dataSource;
                }
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Calls the private parameterless OnAddNew, not the virtual overload that fills default
        /// values.
        /// </summary>
        protected void AddNew()
        {
            OnAddNew();
        }

        protected string InfoToolStripLabelText
        {
            get { return infoToolStripLabel.Text; }
            set { infoToolStripLabel.Text = value; }
        }

        /// <summary>
        /// Each assignment refreshes the toolbar buttons, even when the value does not change.
        /// </summary>
        protected bool Dirty
        {
            get { return _dirty; }
            set
            {
                _dirty = value;
                CheckEnabledToolBarButtons();
            }
        }

        /// <summary>
        /// True from the moment a row is added until it is saved, deleted or rejected. While set,
        /// Add and Delete are disabled, and DeleteCurrent removes the row without asking.
        /// </summary>
        protected bool NewAdded { get; set; }

        protected virtual void AddDetailsDataBindings() { }

        /// <summary>
        /// Reads the rows for the current client, hooks CurrentChanged, points the grid and
        /// navigator at the BindingSource, then lets subclasses add detail bindings. The wait
        /// cursor is reset in finally even if reading throws, and the buttons are refreshed even
        /// when the source is null.
        /// </summary>
        protected virtual void OnDataSourceChanged()
        {
            if (_dataSource != null)
            {
                try
                {
                    Cursor = Cursors.WaitCursor;

                    _dataSource.ReadDataByClient(Telleza.Common.Track.TrackData.ClientId);

                    _dataSource.BindingSource.CurrentChanged += OnDataSourceBindingSourceCurrentChanged;
                    if (_listDataGridView != null)
                        _listDataGridView.Source = _dataSource;
                    bindingNavigator.BindingSource = _dataSource.BindingSource;

                    AddDetailsDataBindings();
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }

            CheckEnabledToolBarButtons();
        }

        protected virtual void OnCurrentChanged()
        {
        }

        /// <summary>
        /// Default deletes the row through the data source. DeleteCurrent then removes it from the
        /// BindingSource and accepts the changes.
        /// </summary>
        protected virtual void OnDelete(DataOperationEventArgs e)
        {
            DataSource.Delete(e.RowView.Row);
        }

        protected virtual void BeforeAddNew(CancelEventArgs e) { }
        /// <summary>
        /// Default asks the data source to fill default values into the new row view.
        /// </summary>
        protected virtual void OnAddNew(DataOperationEventArgs e)
        {
            DataSource.DefaultValuesNeeded(e);
        }

        /// <summary>
        /// Rejects changes in every table except the bound one (DataMember is compared ignoring
        /// case), restoring ROADZONE from the backup when one is set.
        /// </summary>
        protected virtual void OnRejectChanges()
        {
            foreach (DataTable dataTable in DataSource.SourceDataSet.Tables)
                if (!dataTable.TableName.Equals(DataSource.BindingSource.DataMember, StringComparison.OrdinalIgnoreCase))
                {
                    if (dataTable.TableName == "ROADZONE" && _roadTableBackup != null)
                    {
                        dataTable.Clear();
                        dataTable.Merge(_roadTableBackup);
                        _roadTableBackup = null;
                    }

                    dataTable.RejectChanges();
                }
                    

            // The bound table is rejected last. Rejecting an Added row detaches it, which is why a
            // detached current row is skipped below.
            DataSource.SourceDataSet.Tables[DataSource.BindingSource.DataMember].RejectChanges();
            if (DataSource.BindingSource.Position != -1 && DataSource.BindingSource.Current != null &&
                ((DataRowView)DataSource.BindingSource.Current).Row.RowState != DataRowState.Detached)
            {
                ((DataRowView)DataSource.BindingSource.Current).Row.RejectChanges();
                // ResetCurrentItem makes the bound controls re-read the restored values.
                DataSource.BindingSource.ResetCurrentItem();
            }

            // AcceptChanges on the whole set clears the row states that remain, then the edit
            // flags are cleared.
            DataSource.SourceDataSet.AcceptChanges();
            Dirty = false;
            NewAdded = false;
        }

        /// <summary>
        /// Validates only on a non-list tab with a current item. On the list tab nothing is checked
        /// and the save goes ahead. Failed validation cancels the save.
        /// </summary>
        protected virtual void BeforeSave(CancelEventArgs e)
        {
            if (CurrentlySelectedTab != listTabPage && DataSource != null && DataSource.BindingSource != null && DataSource.BindingSource.Current != null)
            {
                var isValid = ValidateControls();
                if (isValid)
                {
                    ClearUnnecessaryData();
                    // The value typed into the box not yet left (Save's toolbar click takes no
                    // focus) is written to the record first: Mono's EndEdit leaves it in the box,
                    // where .NET's pulls it (a zone saved from a track lost the name just typed).
                    foreach (Binding binding in DataSource.BindingSource.CurrencyManager.Bindings)
                        if (binding.Control.Focused)
                            binding.WriteValue();
                    // EndEdit commits the pending edit to the DataRow so that Save sees it.
                    DataSource.BindingSource.EndEdit();
                }
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// When ReadOnly is set this does nothing, so the Save button and the exit dialog's Yes
        /// both become no-ops.
        /// </summary>
        protected virtual void OnSave()
        {
            if (!_readOnly)
                SaveCurrent();
        }

        protected virtual void AfterSave() { }

        /// <summary>
        /// Clears the error flag left by any earlier save before deciding.
        /// </summary>
        protected virtual void OnExitingEditMode(CancelEventArgs e)
        {
            _onSaveError = false;

            var wasSaved = true;
            if (!_readOnly)
            {
                if (Dirty)
                {
                    // Validation picks the dialog. Valid data gets the Yes/No/Cancel save prompt,
                    // and invalid data gets the Yes/No discard prompt.
                    var saveResult = ValidateControls();

                    wasSaved = saveResult ? AcceptRejectChangesAndGoToListPage() : RejectChangesAndGoToListPage();
                }
            }
            else
                OnRejectChanges();

            if (wasSaved)
                Dirty = false;

            // The tab switch or close is cancelled when the user cancels.
            e.Cancel = !wasSaved;
            // A save that reached OnError with Handled set still returns normally, so the flag
            // cancels the exit and keeps Dirty set. Example: the user clicks Yes, Save throws, and
            // the handled error keeps them on the details page with the Save button still enabled.
            // The zone/group message path in SaveCurrent does not set this flag, so in that case
            // the user does leave edit mode.
            if (_onSaveError)
            {
                e.Cancel = true;
                _onSaveError = false;
                Dirty = true;
            }
        }

        /// <summary>
        /// Default accepts everything. An override returning false routes OnExitingEditMode to the
        /// discard prompt and makes BeforeSave cancel.
        /// </summary>
        protected virtual bool ValidateControls()
        {
            return true;
        }

        protected virtual void ClearUnnecessaryData()
        {
        }

        protected virtual void OnSelectedTabPageChanged()
        {
        }

        /// <summary>
        /// The flag is set before any rethrow, so OnExitingEditMode sees it when the exception is
        /// handled. When Handled is false, the exception propagates out of SaveCurrent.
        /// </summary>
        protected virtual void OnError(ExceptionEventArgs e)
        {
            _onSaveError = true;
            if (!e.Handled)
                throw e.Exception;
        }

        /// <summary>
        /// Sets the three buttons directly. CheckEnabledToolBarButtons returns early while
        /// read-only, so they stay disabled.
        /// </summary>
        protected virtual bool ReadOnly
        {
            get { return _readOnly; }
            set 
            { 
                _readOnly = value;
                bindingNavigatorAddNewItem.Enabled = !_readOnly;
                bindingNavigatorDeleteItem.Enabled = !_readOnly;
                saveToolStripButton.Enabled = !_readOnly;
            }
        }

        /// <summary>
        /// Saves only the current row. NewAdded and Dirty are cleared and AfterSave runs only when
        /// Save returns without throwing.
        /// </summary>
        private void SaveCurrent()
        {
            var e = new CancelEventArgs();
            BeforeSave(e);
            if (!e.Cancel && IsDataSourceValid)
            {
                try
                {
                    try
                    {
                        Cursor = Cursors.WaitCursor;
                        DataSource.Save(((DataRowView)DataSource.BindingSource.Current).Row);
                        NewAdded = false;
                        Dirty = false;
                        AfterSave();
                    }
                    catch (Exception x)
                    {
                        // Only this server message is shown as a localized error box. It does not
                        // go through OnError, so it does not set the error flag.
                        if (x.Message.Contains("Zone and ZoneGroup must belong to the same, or to no Group"))
                        {
                            XtraMessageBox.Show(this, Resources.ZoneAndSoneGroupErrorMessage, Resources.Error,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            OnError(new ExceptionEventArgs(x));
                        }

                        
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }

            // Runs on every path, including a cancelled or failed save.
            CheckEnabledToolBarButtons();
        }

        /// <summary>
        /// Save is enabled only on a non-list tab with a valid current row and Dirty set, and Add
        /// is then disabled. Otherwise Save is off, and Add is on unless a new row is pending.
        /// Example: on details with an unsaved new row that is not dirty, Save, Add and Delete are
        /// all off.
        /// </summary>
        private void CheckEnabledToolBarButtons()
        {
            this.Invoke(() =>
            {
                if (_readOnly)
                    return;
                if (CurrentlySelectedTab != listTabPage && IsDataSourceValid && Dirty)
                {
                    saveToolStripButton.Enabled = true;
                    bindingNavigatorAddNewItem.Enabled = false;
                }
                else
                {
                    saveToolStripButton.Enabled = false;
                    bindingNavigatorAddNewItem.Enabled = true;

                    if (NewAdded)
                        bindingNavigatorAddNewItem.Enabled = false;
                }

                bindingNavigatorDeleteItem.Enabled = DataSource != null && IsDataSourceValid && !NewAdded;
            });
        }

        /// <summary>
        /// For a saved row, it asks first, with No as the default, then deletes through OnDelete,
        /// removes the row from the list and accepts the changes.
        /// </summary>
        private void DeleteCurrent()
        {
            if (_readOnly)
                return;

            if (IsDataSourceValid)
            {
                if (!NewAdded)
                {
                    DialogResult result = XtraMessageBox.Show(this, Resources.DataExplorerBaseDoYouWantToDeleteSelectedItems,
                        Resources.DataExplorerBaseDeleteConfirm,
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (result == DialogResult.Yes)
                    {
                        try
                        {
                            Cursor = Cursors.WaitCursor;
                            OnDelete(new DataOperationEventArgs((DataRowView)DataSource.BindingSource.Current));
                            DataSource.BindingSource.RemoveCurrent();
                            DataSource.SourceDataSet.AcceptChanges();
                            Dirty = false;
                        }
                        finally
                        {
                            Cursor = Cursors.Default;
                        }
                    }
                }
                else
                {
                    NewAdded = false;
                    DataSource.BindingSource.RemoveCurrent();
                    DataSource.SourceDataSet.AcceptChanges();
                    Dirty = false;
                }
            }
        }

        /// <summary>
        /// Position -1 means the list is empty.
        /// </summary>
        private bool IsDataSourceValid
        {
            get
            {
                return DataSource != null && DataSource.BindingSource != null &&
                       DataSource.BindingSource.Position != -1 &&
                       DataSource.BindingSource.Current != null;
            }
        }

        /// <summary>
        /// BeforeAddNew can veto the add.
        /// </summary>
        private void OnAddNew()
        {
            if (_readOnly)
                return;

            var e = new CancelEventArgs();
            BeforeAddNew(e);

            if (e.Cancel)
            {
                return;
            }

            // NewAdded is set before AddNew, which raises CurrentChanged. The CurrentChanged
            // handler starts an add only when NewAdded is false, so this stops it from adding a
            // second row.
            NewAdded = true;
            var rowView = (DataRowView)_dataSource.BindingSource.AddNew();
            var dataOperationEventArgs = new DataOperationEventArgs(rowView);
            OnAddNew(dataOperationEventArgs);

            // Moves to the row whose first primary-key column equals GetNextId(...) - 1. If
            // GetNextId returns 42, the row with key 41 becomes current. The table must have a
            // primary key, because PrimaryKey[0] throws on an empty array.
            var table = ((DataSet)_dataSource.BindingSource.DataSource).Tables[_dataSource.BindingSource.DataMember];
            var fieldName = table.PrimaryKey[0].ColumnName;
            var nextId = DataSourceBase.GetNextId(table, fieldName);
            var index = _dataSource.BindingSource.Find(fieldName, nextId - 1);
            if (index != -1)
            {
                _dataSource.BindingSource.Position = index;
            }

            // Switching tabs raises the tab-change handlers.
            if (CurrentlySelectedTab == listTabPage)
            {
                CurrentlySelectedTab = detailsTabPage;
            }

            // When the new row is the only one, each distinct binding manager found on the form is
            // suspended and resumed, so the bound controls re-bind to it.
            if (_dataSource.BindingSource.Count <= 1)
            {
                var bindingManagers =
                    ControlExtensions.GetDataBindings(this).Select(x => x.BindingManagerBase).Distinct().Where(x => x != null);
                foreach (var b in bindingManagers)
                {
                    b.SuspendBinding();
                    b.ResumeBinding();
                }
            }

            // Cleared last, so text changes raised while the defaults and position were applied do
            // not count as user edits.
            Dirty = false;
        }

        /// <summary>
        /// Cancel is the default button. Yes saves and No discards, and both return true even if
        /// the save failed. A failure is caught through _onSaveError instead.
        /// </summary>
        private bool AcceptRejectChangesAndGoToListPage()
        {
            var saveResult = XtraMessageBox.Show(this, 
                Resources.DataExplorerBaseDataWasChangedDoYouWantToSaveIt,
                Resources.DataExplorerBaseSaveChangedData, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button3);

            switch (saveResult)
            {
                case DialogResult.Yes:
                    OnSave();
                    break;
                case DialogResult.No:
                    OnRejectChanges();
                    break;
                case DialogResult.Cancel:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// No is the default button. Only No keeps the user in edit mode.
        /// </summary>
        private bool RejectChangesAndGoToListPage()
        {
            var saveResult = XtraMessageBox.Show(this,
                Resources.DataExplorerBaseDataWasChangedAndContaisErrorDiscardChanges,
                Resources.DataExplorerBaseDiscardChanges, MessageBoxButtons.YesNo, MessageBoxIcon.Question
                , MessageBoxDefaultButton.Button2);

            switch (saveResult)
            {
                case DialogResult.Yes:
                    OnRejectChanges();
                    break;
                case DialogResult.No:
                    return false;
            }

            return true;
        }

        private void OnSaveToolStripButtonClick(object sender, EventArgs e)
        {
            OnSave();
        }

        /// <summary>
        /// If the current item turns null while the details tab is shown and no add is pending, for
        /// example after the last row is removed, a new row is started. Dirty is then cleared,
        /// because moving rows refreshes the bound controls.
        /// </summary>
        private void OnDataSourceBindingSourceCurrentChanged(object sender, EventArgs e)
        {
            OnCurrentChanged();
            if (!NewAdded && CurrentlySelectedTab == detailsTabPage && DataSource != null && DataSource.BindingSource != null &&
                DataSource.BindingSource.Current == null)
                OnBindingNavigatorAddNewItemClick(this, EventArgs.Empty);

            Dirty = false;
        }

        private void OnBindingNavigatorDeleteItemClick(object sender, EventArgs e)
        {
            DeleteCurrent();
        }

        private void OnBindingNavigatorAddNewItemClick(object sender, EventArgs e)
        {
            OnAddNew();
        }

        /// <summary>
        /// Acts only when leaving a non-list tab. The switch is cancelled when the user cancels or
        /// a handled save error occurs.
        /// </summary>
        private void OnTabControlDeselecting(object sender, TabPageCancelEventArgs e)
        {
            if (CurrentlySelectedTab != listTabPage)
            {
                var cancelEventArgs = new CancelEventArgs();
                OnExitingEditMode(cancelEventArgs);
                e.Cancel = cancelEventArgs.Cancel;
            }

            CheckEnabledToolBarButtons();
        }

        /// <summary>
        /// Opening details with no current row starts a new row. Returning to the list with an
        /// untouched new row deletes it, without a prompt because NewAdded is set.
        /// </summary>
        private void OnTabControlSelectedIndexChanged(object sender, EventArgs e)
        {
            OnSelectedTabPageChanged();
            if (CurrentlySelectedTab != listTabPage && DataSource != null && DataSource.BindingSource != null &&
                (DataSource.BindingSource.Position == -1 || DataSource.BindingSource.Position != -1 &&
                 DataSource.BindingSource.Current == null))
            {
                OnAddNew();
            }
            else if (CurrentlySelectedTab == listTabPage && !Dirty && NewAdded)
                DeleteCurrent();

            editColumnsToolStripButton.Enabled = CurrentlySelectedTab == listTabPage;

            Dirty = false;
        }

        /// <summary>
        /// Also hooks ControlAdded, so controls added later inside this one are hooked as well.
        /// CheckBoxes also report CheckedChanged, and DataGridViews report rows added or removed.
        /// </summary>
        private void SubscribeDirtyEvents(Control control)
        {
            control.ControlAdded += OnTabControlItemAdded;
            control.TextChanged += OnControlTextChanged;

            var check = control as CheckBox;
            if (check != null)
            {
                check.CheckedChanged += OnControlTextChanged;
            }
            else
            {
                var row = control as DataGridView;
                if (row != null)
                {
                    row.RowsAdded += OnDataRowViewRowsAdded;
                    row.RowsRemoved += OnDataRowViewRowsRemoved;
                }
            }
        }

        void OnDataRowViewRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            Dirty = true;
        }

        void OnDataRowViewRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            Dirty = true;
        }

        /// <summary>
        /// Hooks the added control and its direct children only. Deeper children that already exist
        /// at that time get no handlers.
        /// </summary>
        private void OnTabControlItemAdded(object sender, ControlEventArgs e)
        {
            if (e.Control != null)
            {
                SubscribeDirtyEvents(e.Control);

                foreach (Control subControl in e.Control.Controls)
                {
                    SubscribeDirtyEvents(subControl);
                }
            }
        }

        /// <summary>
        /// Marks the form dirty only while a current row exists, so text set while nothing is bound
        /// is ignored.
        /// </summary>
        private void OnControlTextChanged(object sender, EventArgs e)
        {
            if (DataSource != null && DataSource.BindingSource != null && 
                DataSource.BindingSource.Position > -1 && DataSource.BindingSource.Current != null)
            {
                Dirty = true;
            }
        }

        /// <summary>
        /// Its button is enabled only while the list tab is selected.
        /// </summary>
        private void OnEditColumnsToolStripButtonClick(object sender, EventArgs e)
        {
            _listDataGridView.ShowColumnsEditor();
        }

        /// <summary>
        /// FormClosingEventArgs derives from CancelEventArgs, so OnExitingEditMode can cancel the
        /// close.
        /// </summary>
        private void OnDataExplorerFormClosing(object sender, FormClosingEventArgs e)
        {
            if (CurrentlySelectedTab != listTabPage)
                OnExitingEditMode(e);
        }

        /// <summary>
        /// Reads and writes the selection inside this.Invoke. Setting it raises the tab control's
        /// Deselecting and SelectedPageChanged handlers.
        /// </summary>
        private XtraTabPage CurrentlySelectedTab
        {
            get
            {
                XtraTabPage tabPage = null;
                this.Invoke(() => { tabPage = tabControl.SelectedTabPage; });
                return tabPage;
            }

            set
            {
                this.Invoke(() => { tabControl.SelectedTabPage = value; });

            }
        }

        #endregion

        #region ICanImport, ICanExport methods

        /// <summary>
        /// Subscribes only when the form implements the interface. Until a change event fires, the
        /// import and export buttons keep their designer state.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            var thisCanExport = this as DataExplorer.ImportExport.ICanExport;
            if (thisCanExport != null)
                thisCanExport.CanExportChanged += OnCanImportExportChanged;
            var thisCanImport = this as DataExplorer.ImportExport.ICanImport;
            if (thisCanImport != null)
                thisCanImport.CanImportChanged += OnCanImportExportChanged;
        }

        /// <summary>
        /// Re-checks CanImport at click time, so a stale enabled button does nothing when import is
        /// not allowed.
        /// </summary>
        private void OnImportClick(object sender, EventArgs e)
        {
            this.Invoke(() =>
            {
                var thisCanImport = this as DataExplorer.ImportExport.ICanImport;
                if (thisCanImport != null && thisCanImport.CanImport)
                    thisCanImport.Import();
            });
        }

        private void OnExportClick(object sender, EventArgs e)
        {
            this.Invoke(() =>
            {
                var thisCanExport = this as DataExplorer.ImportExport.ICanExport;
                if (thisCanExport != null && thisCanExport.CanExport)
                    thisCanExport.Export();
            });
        }

        /// <summary>
        /// False when the form does not implement ICanImport.
        /// </summary>
        private bool CanImport
        {
            get
            {
                var thisCanImport = this as DataExplorer.ImportExport.ICanImport;
                return thisCanImport != null && thisCanImport.CanImport;
            }
        }
        private bool CanExport
        {
            get
            {
                var thisCanExport = this as DataExplorer.ImportExport.ICanExport;
                return thisCanExport != null && thisCanExport.CanExport;
            }
        }

        /// <summary>
        /// The separator shows when either action is available. Each button is shown and enabled
        /// together.
        /// </summary>
        private void OnCanImportExportChanged(object sender, EventArgs e)
        {
            var canImport = CanImport;
            var canExport = CanExport;
            importExportToolStripSeparator.Visible = canImport || canExport;
            importToolStripButton.Visible = importToolStripButton.Enabled = canImport;
            exportToolStripButton.Visible = exportToolStripButton.Enabled = canExport;
        }

        #endregion

        /// <summary>
        /// Set from outside and consumed once by OnRejectChanges.
        /// </summary>
        private DataTable _roadTableBackup;
        private IDataSource _dataSource;

        private DataExplorerGridBase _listDataGridView;

        private bool _dirty;
        /// <summary>
        /// Set by OnError; read and cleared by OnExitingEditMode.
        /// </summary>
        private bool _onSaveError = false;
        private bool _readOnly = false;
    }
}
