/*
 * Edits the work time windows of one object group on one day, reading them from and writing them
 * to a web service. The constructor starts an asynchronous read of railroad stations. When the
 * stations arrive, ReadWorkWidow starts an asynchronous read of the windows for the selected group
 * and date, and that read's completion stores the DataSet and binds the grid through dataBind.
 * Changing the group or date runs the read again, first offering to send unsaved changes. Add and
 * Remove edit the local table, and Save writes the whole DataSet and then reads it again. Editing
 * controls stay disabled while a read is pending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Jalterex.Logging;
using Jalterex.Windows.Forms;
namespace tavl
{
    /// <summary>
    /// Immutable pair of a display name and an integer id, set once in the constructor.
    /// </summary>
    internal class TradePointItem
    {
        private int _tradePointItemId;
        private string _name;
        public TradePointItem(string name, int tradePointItemId)
        {
            _name = name;
            _tradePointItemId = tradePointItemId;
        }

        public string Name { get { return _name; } }
        public int TradePointItemId { get { return _tradePointItemId; } }
    }
    public class FrmWorkTimeWindow : DevExpress.XtraEditors.XtraForm
    {
        internal static readonly ILog logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// DataSet from the last completed read. It is null before the first read and after Save or
        /// Close, and a null value also skips the unsaved-changes prompt in ReadWorkWidow.
        /// </summary>
        private DataSet workWindowsDs;
        /// <summary>
        /// Stays null until the stations read completes. ReadWorkWidow does nothing while it is
        /// null, so every window read waits for the stations.
        /// </summary>
        private string[] stationsList;
        /// <summary>
        /// Every UserState this form registered with the main form, so Dispose can unregister the
        /// ones still pending.
        /// </summary>
        private readonly List<UserState> pendingStates = new List<UserState>();

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpComplex;
        private System.Windows.Forms.Label lblComplex;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.ComboBox cmbGroup;
        private System.Windows.Forms.DataGridView dgvWindow;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        protected System.Windows.Forms.DateTimePicker dateFrom;
        private CalendarColumn calendarColumn1;
        private CalendarColumn calendarColumn2;
        private CalendarColumn calendarColumn3;
        private CalendarColumn calendarColumn4;
        private System.Windows.Forms.DataGridViewComboBoxColumn windowObject;
        private CalendarColumn windowStart;
        private CalendarColumn windowsEnd;
        private System.Windows.Forms.DataGridViewComboBoxColumn windowsStartLocation;
        private System.Windows.Forms.DataGridViewComboBoxColumn windowEndLocation;
        /// <summary>
        /// Source of the localized prompt texts used by ReadWorkWidow.
        /// </summary>
        private System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWorkTimeWindow));

        public FrmWorkTimeWindow()
        {
            InitializeComponent();
            windowObject.CellTemplate = new ValueComboBoxCell();

            // Only the five designer columns are shown; each is bound to a table column through
            // its DataPropertyName.
            dgvWindow.AutoGenerateColumns = false;
            btnRemove.Enabled = false;

            cmbGroup.DisplayMember = "Name";
            cmbGroup.ValueMember = "GroupId";

            windowObject.DisplayMember = "Number";
            windowObject.ValueMember = "ObjectId";
            
            // Binding may raise SelectedIndexChanged, which reaches ReadWorkWidow but does nothing
            // yet, because no stations have been read.
            cmbGroup.DataSource = MainForm.Instance.ObjectGroupBindingSource;

            MainForm.Instance.ObjectsForm.ObjectsBindingSourceChanged += new EventHandler(ObjectsForm_ObjectsBindingSourceChanged);

            //asynchronous call to gets railroad station list
            SessionData.Service.ReadRailroadStationsCompleted += new tavl.WebRef.ReadRailroadStationsCompletedEventHandler(railroadStations_ReadRailroadStationsCompleted);
            SessionData.Service.ReadWorkTimeWindowByDateAndGroupCompleted += new tavl.WebRef.ReadWorkTimeWindowByDateAndGroupCompletedEventHandler(workWindows_ReadWorkTimeWindowByDateAndGroupCompleted);

            // For a new form the field is still null, so the stations read starts here.
            if (stationsList == null)
            {
                UserState state = new UserState("ReadRailroadStationsAsync", new object[] { Telleza.Common.Track.TrackData.ClientId });
                SessionData.Service.ReadRailroadStationsAsync(state);
                MainForm.Instance.AddAsyncOperation(state);
                pendingStates.Add(state);
            }

            //sets data grid view combobox datasource
            windowObject.DataSource = MainForm.Instance.ObjectsForm.ObjectsBindingSource;

            // Controls stay locked until the first window read completes, which itself follows the
            // stations read.
            toggleUI(false);
        }

        private void workWindows_ReadWorkTimeWindowByDateAndGroupCompleted(object sender, tavl.WebRef.ReadWorkTimeWindowByDateAndGroupCompletedEventArgs e)
        {
            // The UI is re-enabled before the error check, so a failed read does not leave the
            // controls locked.
            MainForm.Instance.RemoveAsyncOperation(e.UserState);
            toggleUI(true);
            if (e.Error != null) { throw e.Error; };

            // On cancel the previous DataSet and grid binding are kept.
            if (e.Cancelled) { logger.Debug("Webservice request cancelled by user."); return; };
            workWindowsDs = e.Result;
            dataBind();

        }

        private void railroadStations_ReadRailroadStationsCompleted(object sender, tavl.WebRef.ReadRailroadStationsCompletedEventArgs e)
        {
            MainForm.Instance.RemoveAsyncOperation(e.UserState);

            if (e.Error != null) { throw e.Error; };

            if (e.Cancelled) { logger.Debug("Webservice request cancelled by user."); return; };
            // Storing the list unblocks ReadWorkWidow, which starts the first window read.
            stationsList = e.Result;
            ReadWorkWidow();
        }

        private void dataBind()
        {
            // The window-object column is rebound only after
            // ObjectsForm_ObjectsBindingSourceChanged has cleared it.
            if (windowObject.DataSource == null)
            {
                windowObject.DisplayMember = "Number";
                windowObject.ValueMember = "ObjectId";
                windowObject.DataSource = MainForm.Instance.ObjectsForm.ObjectsBindingSource;
            }
            // The grid is detached first so a newly read DataSet replaces the old rows, and the
            // grid stays empty when no DataSet is held.
            dgvWindow.DataSource = null;

            if (workWindowsDs != null)
            {
                dgvWindow.DataSource = new BindingSource(workWindowsDs, "WorkTimeWindow");
            }

            // Station items are added only while a column's list is empty, so repeated dataBind
            // calls do not duplicate them.
            if (stationsList != null && windowEndLocation.Items.Count == 0)
            {
                windowEndLocation.Items.AddRange(stationsList);
            }

            if (stationsList != null && windowsStartLocation.Items.Count == 0)
            {
                windowsStartLocation.Items.AddRange(stationsList);
            }


            cmbGroup.Refresh();
            dgvWindow.Refresh();

        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            DataView dv = workWindowsDs.Tables["WorkTimeWindow"].DefaultView;
            // The new id is one more than the largest existing id, or 1 for an empty table. For
            // example, ids 3, 7 and 5 sort to 3, 5, 7, which gives 8.
            dv.Sort = "WorkTimeWindowId";
            int maxId = 1;
            if (dv.Count > 0)
            {
                maxId = (int)dv[dv.Count - 1]["WorkTimeWindowId"] + 1;
            }


            DataRow newRow = workWindowsDs.Tables["WorkTimeWindow"].NewRow();

            //generate new work time window id
            newRow["WorkTimeWindowId"] = maxId;

            //default values of row
            newRow["DateFrom"] = dateFrom.Value.Date.AddTicks(DateTime.Now.TimeOfDay.Ticks);
            newRow["DateTo"] = dateFrom.Value.Date.AddTicks(DateTime.Now.TimeOfDay.Ticks);

            workWindowsDs.Tables["WorkTimeWindow"].Rows.Add(newRow);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // The grid allows a single full-row selection, so at most one row is removed.
            if (dgvWindow.SelectedRows.Count > 0)
            {
                DataRowView dv = (DataRowView)dgvWindow.SelectedRows[0].DataBoundItem;
                int workWindowId = (int)dv["WorkTimeWindowId"];
                SessionData.Service.DeleteWorkTimeWindowAsync(workWindowId);
                // The delete request is sent on its own, not tracked. Rows.Remove drops the row
                // outright rather than marking it deleted, so a later dataset update does not
                // include it.
                workWindowsDs.Tables["WorkTimeWindow"].Rows.Remove(dv.Row);
            }

        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Saved before the list is read again (an asynchronous save raced the read, and the
            // list read back lacked the windows just added).
            SessionData.Service.UpdateWorkTimeWindowDataset(workWindowsDs);
            // Clearing the DataSet makes ReadWorkWidow skip the unsaved-changes prompt for data
            // that was just written.
            workWindowsDs = null;
            ReadWorkWidow();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            workWindowsDs = null;
            stationsList = null;

            // Closed only: the caller's using disposes it once ShowDialog returns (a dialog disposed
            // from its own click handler never ended its modal loop under Mono, the main window stayed disabled).
            this.Close();
        }

        private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            ReadWorkWidow();
        }


        /// <summary>
        /// Re-reads the windows for the current group and date, sending no group id as -1, and
        /// locks the UI until workWindows_ReadWorkTimeWindowByDateAndGroupCompleted runs.
        /// </summary>
        private void ReadWorkWidow()
        {
            string message = resources.GetString("msgSave.Text", System.Globalization.CultureInfo.CurrentUICulture);
            string caption = resources.GetString("msgHeader.Text", System.Globalization.CultureInfo.CurrentUICulture);

            // If webservice has previously been called, continue
            if (stationsList != null)
            {
                //If object workWindows contains changes, ask if they want to save.
                if ((workWindowsDs != null) && (workWindowsDs.Tables["WorkTimeWindow"].GetChanges() != null))
                {
                    DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.YesNoCancel);

                    // Save changes
                    if (result.Equals(DialogResult.Yes))
                    {
                        // Yes sends the changes asynchronously, and the read below is started
                        // without waiting for that update.
                        SessionData.Service.UpdateWorkTimeWindowDatasetAsync(workWindowsDs);
                    }
                }

                // asynchronous call to gets WorkWindow List
                UserState state = new UserState("ReadWorkTimeWindowByDateAndGroupAsync", new object[] { Telleza.Common.Track.TrackData.ClientId });
                SessionData.Service.ReadWorkTimeWindowByDateAndGroupAsync(SessionData.ClientContext.User.Id, (cmbGroup.SelectedValue == null) ? -1 : (int)cmbGroup.SelectedValue, Telleza.Common.Track.TrackData.ClientId, dateFrom.Value, state);
                MainForm.Instance.AddAsyncOperation(state);
                pendingStates.Add(state);
                toggleUI(false);
            }
        }

        /// <summary>
        /// Locks or unlocks every editing control. Close is left out so the form can always be
        /// closed.
        /// </summary>
        private void toggleUI(bool enabled)
        {
            this.btnAdd.Enabled = enabled;
            this.btnSave.Enabled = enabled;
            this.btnRemove.Enabled = enabled;
            this.cmbGroup.Enabled = enabled;
            this.dateFrom.Enabled = enabled;
        }

        private void dateFrom_ValueChanged(object sender, EventArgs e)
        {
            ReadWorkWidow();
        }

        private void dgvWindow_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Only the start and end columns are adjusted. Their time of day is kept and their
            // date is set to the picker's day, so a value on another day at 14:30 becomes the
            // picker's day at 14:30.
            if (e.ColumnIndex == windowStart.Index || e.ColumnIndex == windowsEnd.Index)
            {
                DateTime value = (DateTime)dgvWindow[e.ColumnIndex, e.RowIndex].Value;
                dgvWindow[e.ColumnIndex, e.RowIndex].Value = this.dateFrom.Value.Date.AddTicks(value.TimeOfDay.Ticks);
            }
        }

        /// <summary>
        /// Clearing the column's source lets dataBind rebind it to the current ObjectsBindingSource
        /// with its display and value members.
        /// </summary>
        private void ObjectsForm_ObjectsBindingSourceChanged(object sender, EventArgs e)
        {
            this.windowObject.DataSource = null;
            this.dataBind();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The main form and the service outlive this form, so without these removals their
                // events would keep it alive and call handlers on a disposed form.
                MainForm.Instance.ObjectsForm.ObjectsBindingSourceChanged -= new EventHandler(ObjectsForm_ObjectsBindingSourceChanged);
                SessionData.Service.ReadRailroadStationsCompleted -= new tavl.WebRef.ReadRailroadStationsCompletedEventHandler(railroadStations_ReadRailroadStationsCompleted);
                SessionData.Service.ReadWorkTimeWindowByDateAndGroupCompleted -= new tavl.WebRef.ReadWorkTimeWindowByDateAndGroupCompletedEventHandler(workWindows_ReadWorkTimeWindowByDateAndGroupCompleted);
                // Reads still pending are no longer waited for.
                foreach (UserState state in pendingStates)
                    MainForm.Instance.RemoveAsyncOperation(state);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Users cannot add or delete grid rows directly, so rows change only
        /// through the Add and Remove buttons. The grid columns bind to objectId, DateFrom, DateTo,
        /// StartStation and EndStation.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWorkTimeWindow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.grpComplex = new System.Windows.Forms.GroupBox();
            this.dateFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.lblComplex = new System.Windows.Forms.Label();
            this.dgvWindow = new System.Windows.Forms.DataGridView();
            this.windowObject = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.windowStart = new CalendarColumn();
            this.windowsEnd = new CalendarColumn();
            this.windowsStartLocation = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.windowEndLocation = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.btnRemove = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.calendarColumn1 = new CalendarColumn();
            this.calendarColumn2 = new CalendarColumn();
            this.calendarColumn3 = new CalendarColumn();
            this.calendarColumn4 = new CalendarColumn();
            this.grpComplex.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWindow)).BeginInit();
            this.SuspendLayout();
            // 
            // grpComplex
            // 
            this.grpComplex.Controls.Add(this.dateFrom);
            this.grpComplex.Controls.Add(this.lblDate);
            this.grpComplex.Controls.Add(this.cmbGroup);
            this.grpComplex.Controls.Add(this.lblComplex);
            resources.ApplyResources(this.grpComplex, "grpComplex");
            this.grpComplex.Name = "grpComplex";
            this.grpComplex.TabStop = false;
            // 
            // dateFrom
            // 
            this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            resources.ApplyResources(this.dateFrom, "dateFrom");
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.ValueChanged += new System.EventHandler(this.dateFrom_ValueChanged);
            // 
            // lblDate
            // 
            resources.ApplyResources(this.lblDate, "lblDate");
            this.lblDate.Name = "lblDate";
            // 
            // cmbGroup
            // 
            this.cmbGroup.FormattingEnabled = true;
            resources.ApplyResources(this.cmbGroup, "cmbGroup");
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.SelectedIndexChanged += new System.EventHandler(this.cmbGroup_SelectedIndexChanged);
            // 
            // lblComplex
            // 
            resources.ApplyResources(this.lblComplex, "lblComplex");
            this.lblComplex.Name = "lblComplex";
            // 
            // dgvWindow
            // 
            this.dgvWindow.AllowUserToAddRows = false;
            this.dgvWindow.AllowUserToDeleteRows = false;
            this.dgvWindow.AllowUserToResizeRows = false;
            resources.ApplyResources(this.dgvWindow, "dgvWindow");
            this.dgvWindow.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvWindow.BackgroundColor = System.Drawing.Color.FromArgb(221, 236, 254);
            this.dgvWindow.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvWindow.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.windowObject,
            this.windowStart,
            this.windowsEnd,
            this.windowsStartLocation,
            this.windowEndLocation});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(32, 31, 53);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvWindow.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvWindow.MultiSelect = false;
            this.dgvWindow.Name = "dgvWindow";
            this.dgvWindow.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvWindow.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvWindow_CellEndEdit);
            // 
            // windowObject
            // 
            this.windowObject.DataPropertyName = "objectId";
            resources.ApplyResources(this.windowObject, "windowObject");
            this.windowObject.Name = "windowObject";
            this.windowObject.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.windowObject.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // windowStart
            // 
            this.windowStart.DataPropertyName = "DateFrom";
            resources.ApplyResources(this.windowStart, "windowStart");
            this.windowStart.Name = "windowStart";
            this.windowStart.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.windowStart.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // windowsEnd
            // 
            this.windowsEnd.DataPropertyName = "DateTo";
            resources.ApplyResources(this.windowsEnd, "windowsEnd");
            this.windowsEnd.Name = "windowsEnd";
            this.windowsEnd.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.windowsEnd.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // windowsStartLocation
            // 
            this.windowsStartLocation.DataPropertyName = "StartStation";
            resources.ApplyResources(this.windowsStartLocation, "windowsStartLocation");
            this.windowsStartLocation.Name = "windowsStartLocation";
            this.windowsStartLocation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.windowsStartLocation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // windowEndLocation
            // 
            this.windowEndLocation.DataPropertyName = "EndStation";
            resources.ApplyResources(this.windowEndLocation, "windowEndLocation");
            this.windowEndLocation.Name = "windowEndLocation";
            this.windowEndLocation.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.windowEndLocation.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // calendarColumn1
            // 
            this.calendarColumn1.DataPropertyName = "DateFrom";
            resources.ApplyResources(this.calendarColumn1, "calendarColumn1");
            this.calendarColumn1.Name = "calendarColumn1";
            this.calendarColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.calendarColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // calendarColumn2
            // 
            this.calendarColumn2.DataPropertyName = "DateTo";
            resources.ApplyResources(this.calendarColumn2, "calendarColumn2");
            this.calendarColumn2.Name = "calendarColumn2";
            this.calendarColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.calendarColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // calendarColumn3
            // 
            this.calendarColumn3.DataPropertyName = "DateFrom";
            resources.ApplyResources(this.calendarColumn3, "calendarColumn3");
            this.calendarColumn3.Name = "calendarColumn3";
            this.calendarColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.calendarColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // calendarColumn4
            // 
            this.calendarColumn4.DataPropertyName = "DateTo";
            resources.ApplyResources(this.calendarColumn4, "calendarColumn4");
            this.calendarColumn4.Name = "calendarColumn4";
            this.calendarColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.calendarColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // FrmWorkTimeWindow
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.dgvWindow);
            this.Controls.Add(this.grpComplex);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "FrmWorkTimeWindow";
            this.grpComplex.ResumeLayout(false);
            this.grpComplex.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvWindow)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
