/*
 * Lists the client's objects that have Garmin devices and, for the selected object, its
 * destinations in position order with each geozone shown by name. ReadDestinations fetches the
 * zones and the destination data set from the session service, links objects to lists to
 * destinations with two relations and binds the object grid. Each selection change rebuilds the
 * destination grid through those relations. The new-destination dialog gets the same two data
 * sets, and confirming it reloads everything from the server.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common.Track;
using tavl.Properties;

namespace tavl
{
    /// <summary>
    /// The Garmin destination lists of the client's objects: the objects with a Garmin device on
    /// the left, the destinations of the selected one (position, geozone, comment) on the right.
    /// New destination opens FrmNewDestination for the selected object; the lists are read again
    /// after it closes.
    /// </summary>
    public class FrmGarminDestinationList : XtraForm
    {
        private DataGridView _objectsDataGridView;
        private DataGridView _destinationsDataGridView;
        private Button _newDestinationButton;
        private Button _refreshButton;
        /// <summary>
        /// Holds OBJECT, DESTINATIONLIST and DESTINATION; it is replaced on each read and handed to
        /// FrmNewDestination.
        /// </summary>
        private DataSet _destinationsDataSet;
        /// <summary>
        /// ZONE table used only to turn a destination's ZoneId into a name.
        /// </summary>
        private DataSet _zoneDataSet;

        public FrmGarminDestinationList()
        {
            InitializeComponent();
            Text = Resources.FrmGarminDestinationList_Title_Destinations;
            Load += (sender, e) => ReadDestinations();
        }

        private void ReadDestinations()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                _zoneDataSet = SessionData.Service.GetClientGeofencingZones(TrackData.ClientId);
                _destinationsDataSet = SessionData.Service.GetClientGarminDestinations(TrackData.ClientId);
                // The relations must exist before ShowDestinations calls GetChildRows by their
                // names.
                ApplyRelations(_destinationsDataSet);

                _objectsDataGridView.DataSource = new BindingSource(_destinationsDataSet, "OBJECT");
                ShowDestinations();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The relations FrmNewDestination walks from an object to its list and to the list's
        /// destinations.
        /// </summary>
        private static void ApplyRelations(DataSet dataSet)
        {
            var objects = dataSet.Tables["OBJECT"];
            var lists = dataSet.Tables["DESTINATIONLIST"];
            var destinations = dataSet.Tables["DESTINATION"];
            // The false argument creates no constraints, so duplicate ObjectIds or a list that
            // points at a missing object do not throw.
            dataSet.Relations.Add("Object_DestinationList", objects.Columns["ObjectId"], lists.Columns["ObjectId"], false);
            dataSet.Relations.Add("DestinationList_Destination", lists.Columns["DestinationListId"], destinations.Columns["DestinationListId"], false);
        }

        private int? SelectedObjectId
        {
            get
            {
                var row = _objectsDataGridView.CurrentRow == null ? null : _objectsDataGridView.CurrentRow.DataBoundItem as DataRowView;
                // Null when no object row is current; otherwise the bound row's ObjectId as int.
                return row == null ? null : (int?)Convert.ToInt32(row["ObjectId"]);
            }
        }

        private void ShowDestinations()
        {
            // A fresh table is built each time, with column headers taken from localized resources
            // rather than bound to the data set.
            var table = new DataTable();
            table.Columns.Add(Resources.FrmGarminDestinationList_Position, typeof(int));
            table.Columns.Add(Resources.FrmGarminDestinationList_Geozone, typeof(string));
            table.Columns.Add(Resources.FrmGarminDestinationList_Comment, typeof(string));

            var row = _objectsDataGridView.CurrentRow == null ? null : _objectsDataGridView.CurrentRow.DataBoundItem as DataRowView;
            if (row != null)
            {
                // An object can have several lists. Their destinations are merged and sorted by
                // Position, so positions 3 and 1 from one list and 2 from another show as 1, 2, 3.
                var destinations = row.Row.GetChildRows("Object_DestinationList")
                    .SelectMany(x => x.GetChildRows("DestinationList_Destination"))
                    .OrderBy(x => Convert.ToInt32(x["Position"]));
                foreach (var destination in destinations)
                {
                    // A linear search for each destination. object.Equals needs both ZoneId values
                    // boxed as the same type, and an unmatched zone leaves the Geozone cell empty.
                    var zone = _zoneDataSet.Tables["ZONE"].AsEnumerable().FirstOrDefault(x => Equals(x["ZoneId"], destination["ZoneId"]));
                    table.Rows.Add(destination["Position"], zone == null ? null : zone["Name"], destination["Comment"]);
                }
            }

            _destinationsDataGridView.DataSource = table;
            // Adding a destination needs a selected object, so the button follows the selection.
            _newDestinationButton.Enabled = row != null;
        }

        private void OnNewDestinationButtonClick(object sender, EventArgs e)
        {
            var objectId = SelectedObjectId;
            if (!objectId.HasValue)
            {
                return;
            }

            using (var frm = new FrmNewDestination(objectId.Value, _destinationsDataSet, _zoneDataSet))
            {
                // Only an OK result fetches both data sets again; cancel leaves the grids as they
                // were.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    ReadDestinations();
                }
            }
        }

        private void InitializeComponent()
        {
            _objectsDataGridView = CreateGrid();
            _objectsDataGridView.Dock = DockStyle.Left;
            _objectsDataGridView.Width = 260;
            _objectsDataGridView.AutoGenerateColumns = false;
            _objectsDataGridView.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Number", HeaderText = Resources.FrmGarminDestinationList_ObjectsWithGarmin, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            _objectsDataGridView.SelectionChanged += (sender, e) => ShowDestinations();
            _destinationsDataGridView = CreateGrid();
            _destinationsDataGridView.Dock = DockStyle.Fill;

            _newDestinationButton = new Button { Text = Resources.FrmGarminDestinationList_NewDestination, AutoSize = true, Enabled = false };
            _newDestinationButton.Click += OnNewDestinationButtonClick;
            _refreshButton = new Button { Text = Resources.FrmGarminDestinationList_Refresh, AutoSize = true };
            _refreshButton.Click += (sender, e) => ReadDestinations();
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            buttons.Controls.Add(_newDestinationButton);
            buttons.Controls.Add(_refreshButton);

            SuspendLayout();
            Controls.Add(_destinationsDataGridView);
            Controls.Add(_objectsDataGridView);
            Controls.Add(buttons);
            ClientSize = new Size(720, 420);
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        private static DataGridView CreateGrid()
        {
            // Full-row single selection makes CurrentRow the one row the user picked.
            return new DataGridView
            {
                ReadOnly = true,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                RowHeadersVisible = false,
                MultiSelect = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
        }
    }
}
