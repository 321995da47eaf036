/*
 * Edits trade routes for the client. A route is picked by the agent and day-of-week selections and
 * is an ordered list of stops, each a zone that may be linked to a point-of-sale item. The
 * constructor blocks the UI and starts an asynchronous route read. Its completion handler stores
 * the returned DataSet, reloads the point-of-sale items and binds the grids. Every edit (create,
 * rename, add, remove, reorder, delete) blocks the UI, calls the service, then starts the same
 * read again, so the route grid is always rebuilt from fresh server data. The selectedItemInRoute
 * field carries the route-grid selection across that reload.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Telleza.Common.Track;
using tavl.Warnings;
using DataGridViewAutoSizeColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode;
using ILog = Jalterex.Logging.ILog;
using LogManager = Jalterex.Logging.LogManager;

namespace tavl
{
    public partial class FrmTradeRoute : DevExpress.XtraEditors.XtraForm
    {
        #region Log

        /// <summary>
        /// The logger is keyed to the declaring type through reflection. In this class it is used
        /// only for the cancelled-read message.
        /// </summary>
        internal static readonly ILog logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Private members

        /// <summary>
        /// Holds the "TradeRoute" and "TRADEPOINT" tables and is replaced by each completed read.
        /// It stays null until the first read finishes, which TradeRouteRow survives only because
        /// the agent combo has no data source (and so no SelectedValue) before then.
        /// </summary>
        DataSet tradeRouteDs;
        /// <summary>
        /// Point-of-sale items for the client, looked up by id to show a name beside each route
        /// stop.
        /// </summary>
        DataTable tradePointItems;

        #endregion

        public FrmTradeRoute()
        {
            this.InitializeComponent();

            ShowInTaskbar = false;

            // Detaching in FormClosed keeps the session-wide service from holding and calling back
            // into a closed form.
            FormClosed += FrmTradeRoute_FormClosed;

            // Starts as "Create" because no route is selected until the first read completes and
            // binds the agent combo.
            btnSave.Text = resources.GetString( "Create", CultureInfo.CurrentUICulture );
            dgwZones.AutoGenerateColumns = false;
            dgwRoute.AutoGenerateColumns = false;

            btnAddZone.Enabled = false;
            btnRemoveZone.Enabled = false;
            btnUp.Enabled = false;
            btnDown.Enabled = false;

            // ObjectId is the value that TradeRouteRow matches against the TradeRoute table's
            // ObjectId column.
            cmbAgent.ValueMember = "ObjectId";
            cmbAgent.DisplayMember = "Number";

            // Dictionary keys are positions in the culture's DayNames, which .NET orders from
            // Sunday. So picking the third name gives SelectedValue 2, the number compared with
            // the DayOfWeek column.
            var dayNames = DateTimeFormatInfo.CurrentInfo.DayNames;
            var dictionary = new Dictionary<int, string>();
            for( int i = 0; i < dayNames.Length; i++ )
            {
                dictionary.Add( i, dayNames[i] );
            }

            // A BindingSource over the dictionary exposes KeyValuePair items, so "Value" displays
            // the day name and "Key" is its number.
            cmbDayOfWeek.DataSource = new BindingSource( dictionary, null );
            cmbDayOfWeek.DisplayMember = "Value";
            cmbDayOfWeek.ValueMember = "Key";

            // Blocked until tradeRouteDataSource_ReadTradeRouteCompleted calls UnBlockUI.
            BlockUI();

            // Subscribing before starting the call ensures the completion is not missed.
            SessionData.Service.ReadTradeRouteCompleted += tradeRouteDataSource_ReadTradeRouteCompleted;
            SessionData.Service.ReadTradeRouteAsync( TrackData.ClientId );

            // The zone grid is filled later by Service_GetClientZonesCompleted from
            // ZoneDataSource's dataset, not from the event arguments.
            ZoneDataSource.Instance.ReadDataByClientAsync(TrackData.ClientId);
            SessionData.Service.GetClientGeofencingZonesCompleted += Service_GetClientZonesCompleted;

        }

        /// <summary>
        /// Blokuoja UI valdiklius, kol vyksta webservices iskvietimai
        /// </summary> 
        private void BlockUI()
        {
            // Disables every control that starts a service call, so a second edit cannot begin
            // while a re-read is pending. The marquee bar shows the wait.
            btnAddZone.Enabled = false;
            btnRemoveZone.Enabled = false;
            btnUp.Enabled = false;
            btnDown.Enabled = false;
            cmbAgent.Enabled = false;
            btnSave.Enabled = false;
            button2.Enabled = false;

            progressBar1.Visible = true;
        }

        private void UnBlockUI()
        {
            // Enables everything regardless of selection. dataBindTradePoints then disables what
            // the current agent/day pair does not allow.
            btnAddZone.Enabled = true;
            btnRemoveZone.Enabled = true;
            btnUp.Enabled = true;
            btnDown.Enabled = true;
            cmbAgent.Enabled = true;
            btnSave.Enabled = true;
            button2.Enabled = true;

            progressBar1.Visible = false;
        }

        void FrmTradeRoute_FormClosed( object sender, FormClosedEventArgs e )
        {
            // Mirrors the two subscriptions made in the constructor.
            SessionData.Service.ReadTradeRouteCompleted -= tradeRouteDataSource_ReadTradeRouteCompleted;
            SessionData.Service.GetClientGeofencingZonesCompleted -= Service_GetClientZonesCompleted;
        }


        private void tradeRouteDataSource_ReadTradeRouteCompleted( object sender, tavl.WebRef.ReadTradeRouteCompletedEventArgs e )
        {
            // Runs before the error and cancel checks, so the controls are re-enabled on those
            // paths as well.
            UnBlockUI();

            if( e.Error != null )
            {
                throw e.Error;
            }
            if( e.Cancelled )
            {
                logger.Debug( "Webservice request cancelled by user." );
                return;
            }

            // Replaces the whole dataset, discarding any unsaved edits held in the previous one.
            tradeRouteDs = e.Result;
            // Re-read on each completion so stop names reflect items added or renamed since the
            // last load.
            tradePointItems = SessionData.Service.ReadTradePointItemsByClient( TrackData.ClientId ).Tables[0];

            dataBind();
        }

        void dataBind()
        {
            // Bound only once, to the main form's shared objects binding source, so later reloads
            // keep the agent selection.
            if( cmbAgent.DataSource == null )
            {
                var bindingSource = MainForm.Instance.ObjectsForm.ObjectsBindingSource;
                cmbAgent.DataSource = bindingSource;
                cmbAgent.Refresh();
            }

            dataBindTradePoints();
        }

        void dataBindTradePoints()
        {
            // Evaluated once; null means no route exists yet for the selected agent and day.
            var row = TradeRouteRow;
            if( row != null )
            {
                textBox1.Text = row["TradeRouteName"].ToString();

                // Works on a copy so that the extra name column and AcceptChanges never reach
                // tradeRouteDs, which btnSave_Click sends to UpdateTradeRoute.
                var tradePointTable = tradeRouteDs.Tables["TRADEPOINT"].Copy();
                tradePointTable.Columns.Add("TradePointItemName", typeof( string ) );
                foreach( DataRow tradePointRow in tradePointTable.Rows )
                {
                    // A DBNull id converts to an empty string, so a stop without a linked item
                    // gets a blank name.
                    if( string.IsNullOrEmpty( tradePointRow["TradePointItemId"].ToString() ) )
                    {
                        tradePointRow["TradePointItemName"] = string.Empty;
                    }
                    else
                    {
                        // Rows.Find needs a primary key on the point-of-sale table and returns
                        // null for an unknown id, so a stop linked to a missing item shows no name.
                        var itemRow = tradePointItems.Rows.Find( tradePointRow["TradePointItemId"] );
                        tradePointRow["TradePointItemName"] = itemRow == null ? (object)string.Empty : itemRow["Name"];
                    }
                    // Keeps each row unchanged after the name is filled in.
                    tradePointRow.AcceptChanges();
                }
                var table = tradePointTable.DefaultView;
                // Only this route's stops are shown, ordered by Index, so grid position follows
                // Index order even with gaps. For example, indexes 0, 3 and 7 land in grid rows 0,
                // 1 and 2.
                table.RowFilter = "TradeRouteId = " + row["TradeRouteId"];
                table.Sort = "Index";

                // Set to the values the row was found by, so this does not select a different
                // route.
                cmbAgent.SelectedValue = (int)row["ObjectId"];
                // By value: the items are KeyValuePair entries (an int as SelectedItem matched none,
                // and Mono then cleared the day, whose null value the next bind unboxed).
                cmbDayOfWeek.SelectedValue = (int)row["DayOfWeek"];

                // datagridview
                dgwRoute.DataSource = table;
                dgwRoute.Refresh();

                // interface
                btnAddZone.Enabled = true;
                btnRemoveZone.Enabled = true;
                btnUp.Enabled = true;
                btnDown.Enabled = true;
                button2.Enabled = true;
                // With a route present, save renames it instead of creating one.
                btnSave.Text = resources.GetString( "btnSave.Text", CultureInfo.CurrentUICulture );
            }
            else
            {
                // No route for this agent and day: the stop grid is emptied and only creation
                // stays possible.
                dgwRoute.DataSource = null;
                dgwRoute.Refresh();

                btnAddZone.Enabled = false;
                btnRemoveZone.Enabled = false;

                textBox1.Text = "";

                btnUp.Enabled = false;
                btnDown.Enabled = false;
                button2.Enabled = false;

                btnSave.Text = resources.GetString( "Create", CultureInfo.CurrentUICulture );
            }

            // Clears the grid's own selection, then restores the row recorded by btnUp_Click or
            // btnDown_Click. The initial -1, or any index beyond the row count, leaves nothing
            // selected.
            foreach( DataGridViewRow gridRow in dgwRoute.Rows )
            {
                gridRow.Selected = false;
            }

            if( selectedItemInRoute >= 0 && selectedItemInRoute < dgwRoute.Rows.Count )
            {
                dgwRoute.Rows[selectedItemInRoute].Selected = true;
            }
        }

        private void btnSave_Click( object sender, EventArgs e )
        {
            BlockUI();

            var row = TradeRouteRow;
            if( row == null )
            {
                // Creates the route from the current agent, day and name. The int casts need both
                // combos to have a value.
                SessionData.Service.InsertTradeRoute( (int)cmbAgent.SelectedValue, (int)cmbDayOfWeek.SelectedValue, textBox1.Text );
            }
            else
            {
                // Only the name is changed locally, then the whole dataset is sent for update.
                row["TradeRouteName"] = textBox1.Text;
                SessionData.Service.UpdateTradeRoute( tradeRouteDs );
            }
            // The completion handler rebinds and unblocks the UI. Until it fires, the form stays
            // blocked.
            SessionData.Service.ReadTradeRouteAsync( TrackData.ClientId );
        }

        private void cmbSavedRoute_SelectedIndexChanged( object sender, EventArgs e )
        {
            dataBindTradePoints();
            btnAddZone.Enabled = true;
            btnRemoveZone.Enabled = true;
        }

        void Service_GetClientZonesCompleted(object sender, tavl.WebRef.GetClientGeofencingZonesCompletedEventArgs e)
        {
            // Binding here raises DataBindingComplete, which fills the per-row point-of-sale combo
            // cells.
            dgwZones.DataSource = ZoneDataSource.Instance.SourceDataSet;
            dgwZones.DataMember = "ZONE";
            dgwZones.Refresh();
        }

        private void btnCancel_Click( object sender, EventArgs e )
        {
            Close();
        }

        private void btnAddZone_Click( object sender, EventArgs e )
        {
            var row = TradeRouteRow;
            if( row == null )
            {
                return;
            }

            if( dgwZones.SelectedRows.Count == 0 )
            {
                return;
            }

            var zoneRow = dgwZones.SelectedRows[0].DataBoundItem as DataRowView;
            var tradePointItemId = -1;
            // Cell 2 is TradePointColumn. The stop is linked to no item (-1) when the cell has no
            // value.
            if( dgwZones.SelectedRows[0].Cells[2].Value != null )
            {
                tradePointItemId = (int)dgwZones.SelectedRows[0].Cells[2].Value;
            }

            // The new stop goes one past the route's highest Index. For example, existing indexes
            // 0, 1 and 4 give 5, and an empty route gives 0.
            var index = 0;
            var table = new DataView( tradeRouteDs.Tables["TRADEPOINT"], "TradeRouteId=" + row["TradeRouteId"], "Index desc", DataViewRowState.CurrentRows );
            if( table.Count > 0 )
            {
                index = (int)table[0]["Index"] + 1;
            }

            BlockUI();
            SessionData.Service.AddTradePoint( (int)zoneRow["ZoneId"], index, (int)row["TradeRouteId"], tradePointItemId );
            SessionData.Service.ReadTradeRouteAsync( TrackData.ClientId );
        }

        /// <summary>
        /// Pasalina navigacines zonas is marsruto
        /// </summary> 
        private void btnRemoveZone_Click( object sender, EventArgs e )
        {
            var row = TradeRouteRow;
            if( row == null )
            {
                return;
            }

            if( dgwRoute.SelectedRows.Count > 0 )
            {
                // The stop is removed by its TradePointId, and the re-read then drops it from the
                // grid.
                if( dgwRoute.SelectedRows[0].DataBoundItem is DataRowView objectRow )
                {
                    BlockUI();
                    SessionData.Service.RemoveTradePoint( (int)objectRow["TradePointId"] );
                    SessionData.Service.ReadTradeRouteAsync( TrackData.ClientId );
                }
            }
        }

        private void btnUp_Click( object sender, EventArgs e )
        {
            var row = TradeRouteRow;
            if( dgwRoute.SelectedRows.Count == 0 )
            {
                return;
            }

            if( dgwRoute.Rows.Count < 2 )
            {
                return;
            }

            if( dgwRoute.SelectedRows[0].DataBoundItem is DataRowView tradeRouteZoneRow )
            {
                // Moving up swaps Index values with the nearest lower stop rather than subtracting
                // one, because indexes can have gaps. For example, if the selected stop has Index
                // 4 and earlier stops have 0 and 2, it gets 2 and the other stop gets 4.
                var index = (int)tradeRouteZoneRow["Index"];
                var nextRowIndex = dgwRoute.SelectedRows[0].Index;

                // A stop at Index 0 cannot move further up.
                if( index > 0 )
                {
                    var nextIndex = index - 1;
                    var table = new DataView( tradeRouteDs.Tables["TRADEPOINT"],
                        "TradeRouteId=" + row["TradeRouteId"] + " AND Index < " + index, "Index desc",
                        DataViewRowState.CurrentRows );

                    if( table.Count > 0 )
                    {
                        nextIndex = (int)table[0]["Index"];
                    }

                    // Fetches the neighbour's row from the full table to obtain its TradePointId
                    // and ZoneId for the second update.
                    var nextRow = tradeRouteDs.Tables["TRADEPOINT"].Select( "TradeRouteId=" + row["TradeRouteId"] + " and Index=" + nextIndex );
                    if( nextRow.Length == 0 )
                    {
                        return;
                    }

                    // Remembers the grid row the moved stop will occupy after the reload, one
                    // above its current position.
                    selectedItemInRoute = nextRowIndex - 1;
                    var objectRow = nextRow[0];

                    BlockUI();
                    // The two updates exchange the stops' Index values, and the re-read then
                    // redraws the new order.
                    SessionData.Service.UpdateTradePoint( (int)tradeRouteZoneRow["TradePointId"], (int)tradeRouteZoneRow["ZoneId"], nextIndex, (int)tradeRouteZoneRow["TradeRouteId"] );
                    SessionData.Service.UpdateTradePoint( (int)objectRow["TradePointId"], (int)objectRow["ZoneId"], index, (int)objectRow["TradeRouteId"] );
                    SessionData.Service.ReadTradeRouteAsync( TrackData.ClientId );
                }
            }
        }

        private void btnDown_Click( object sender, EventArgs e )
        {
            var row = TradeRouteRow;
            if( dgwRoute.SelectedRows.Count == 0 )
            {
                return;
            }

            if( dgwRoute.Rows.Count < 2 )
            {
                return;
            }

            if( dgwRoute.SelectedRows[0].DataBoundItem is DataRowView trawRouteZoneRow )
            {
                // Mirror of btnUp_Click: the selected stop takes the nearest higher Index. For
                // example, with Index 2 selected and later stops at 5 and 9, it swaps with 5.
                var index = (int)trawRouteZoneRow["Index"];
                var selectedRowIndex = dgwRoute.SelectedRows[0].Index;

                // Compares the selected grid row position with the row count; if no stop follows,
                // the lookup below finds nothing and the method returns without a call.
                if( selectedRowIndex < dgwRoute.Rows.Count - 1 )
                {
                    var nextIndex = index + 1;
                    var table = new DataView( tradeRouteDs.Tables["TRADEPOINT"],
                        "TradeRouteId=" + row["TradeRouteId"] + " AND Index > " + index, "Index asc",
                        DataViewRowState.CurrentRows );

                    if( table.Count > 0 )
                    {
                        nextIndex = (int)table[0]["Index"];
                    }

                    var nextRow = tradeRouteDs.Tables["TRADEPOINT"].Select( "TradeRouteId=" + row["TradeRouteId"] + " and Index=" + nextIndex );
                    if( nextRow.Length == 0 )
                    {
                        return;
                    }

                    // The moved stop will appear one row lower once the route is reloaded.
                    selectedItemInRoute = selectedRowIndex + 1;
                    var objectRow = nextRow[0];

                    BlockUI();
                    SessionData.Service.UpdateTradePoint( (int)trawRouteZoneRow["TradePointId"], (int)trawRouteZoneRow["ZoneId"], nextIndex, (int)trawRouteZoneRow["TradeRouteId"] );
                    SessionData.Service.UpdateTradePoint( (int)objectRow["TradePointId"], (int)objectRow["ZoneId"], index, (int)objectRow["TradeRouteId"] );
                    SessionData.Service.ReadTradeRouteAsync( TrackData.ClientId );
                }
            }
        }

        private void btnShowZone_Click( object sender, EventArgs e )
        {
            DataRowView row = null;
            // dgwZonesSelected records which grid was entered last. Rows in both grids carry a
            // ZoneId column.
            if( !dgwZonesSelected && dgwRoute.SelectedRows.Count > 0 )
            {
                row = dgwRoute.SelectedRows[0].DataBoundItem as DataRowView;
            }
            else if( dgwZonesSelected && dgwZones.SelectedRows.Count > 0 )
            {
                row = dgwZones.SelectedRows[0].DataBoundItem as DataRowView;
            }

            if( row == null )
            {
                return;
            }

            // Shows the chosen zone on the map by its id.
            tavl.Warnings.ZoneDataSource.Instance.ShowOnMap( (int)row["ZoneId"], true );
        }

        private void dgwZones_Enter( object sender, EventArgs e )
        {
            dgwZonesSelected = true;
        }

        private void dgwRoute_Enter( object sender, EventArgs e )
        {
            dgwZonesSelected = false;
        }

        private void button2_Click( object sender, EventArgs e )
        {
            // Deletes the selected agent/day route, then re-reads so the form falls back to its
            // "Create" state.
            var row = TradeRouteRow;
            if( row != null )
            {
                BlockUI();
                SessionData.Service.DeleteTradeRoute( (int)row["TradeRouteId"] );
                SessionData.Service.ReadTradeRouteAsync( TrackData.ClientId );
            }
        }

        private void FrmTradeRoute_FormClosing( object sender, FormClosingEventArgs e )
        {
            // Runs before FormClosed and clears the zones held by the shared ZoneDataSource.
            ZoneDataSource.Instance.ClearAllZones();
        }

        private DataRow TradeRouteRow
        {
            get
            {
                // Before the agent combo is bound there is no value, so this returns null and no
                // dataset access happens.
                if( cmbAgent.SelectedValue == null )
                {
                    return null;
                }
                // Builds a filter such as "ObjectId = 12 AND DayOfWeek=2" from the agent value and
                // the day key. If several routes match, the first is used.
                var row = tradeRouteDs.Tables["TradeRoute"].Select( "ObjectId = " + cmbAgent.SelectedValue + " AND DayOfWeek=" + (int)cmbDayOfWeek.SelectedValue );
                if( row.Length > 0 )
                {
                    return row[0];
                }
                return null;
            }
        }

        private void cmbAgent_SelectedIndexChanged( object sender, EventArgs e )
        {
            // A route depends on both the agent and the day, so a change to either rebuilds the
            // stop grid.
            dataBindTradePoints();
        }

        private void cmbDayOfWeek_SelectedIndexChanged( object sender, EventArgs e )
        {
            dataBindTradePoints();
        }

        /// <summary>
        /// nustato taskų tipus zonų grid'e
        /// </summary>
        private void dgwZones_DataBindingComplete( object sender, DataGridViewBindingCompleteEventArgs e )
        {
            PopulateTradePointsComboBoxes();
        }

        private void PopulateTradePointsComboBoxes()
        {
            // Fetches the client's items once per call, then fills every row's combo cell.
            if( dgwZones.RowCount > 0 )
            {
                var tradePointItems = SessionData.Service.ReadTradePointItemsByClient( TrackData.ClientId ).Tables[0];
                foreach( DataGridViewRow row in dgwZones.Rows )
                {
                    var tradePointCell = (DataGridViewComboBoxCell)row.Cells[2];
                    // The cell's items are cleared first so repeated calls, after each rebind or
                    // explorer dialog, do not pile up duplicates.
                    tradePointCell.Items.Clear();
                    tradePointCell.DisplayMember = "Name";
                    tradePointCell.ValueMember = "TradePointItemId";
                    // The blank choice uses -1, the same value btnAddZone_Click treats as "no
                    // linked item".
                    tradePointCell.Items.Add( new TradePointItem( " ", -1 ) );

                    if( row.DataBoundItem is DataRowView tradeRouteZoneRow )
                    {
                        var zoneId = (int)tradeRouteZoneRow["ZoneId"];
                        foreach( DataRow tradePointItemRow in tradePointItems.Rows )
                        {
                            // Only items whose ZoneId matches the row's zone are offered. A zone
                            // with no items shows just the blank choice.
                            if( (int)tradePointItemRow["ZoneId"] == zoneId )
                            {
                                tradePointCell.Items.Add( new TradePointItem( tradePointItemRow["Name"].ToString(), (int)tradePointItemRow["TradePointItemId"] ) );
                            }
                        }
                    }
                }
            }
        }

        private void dgwZones_CellClick( object sender, DataGridViewCellEventArgs e )
        {
            // Column 3 is the edit image column, and a RowIndex of -1 is the header, which is
            // ignored.
            if( e.ColumnIndex == 3 && e.RowIndex >= 0 )
            {
                if( dgwZones.Rows[e.RowIndex].DataBoundItem is DataRowView tradeRouteZoneRow )
                {
                    var zoneId = (int)tradeRouteZoneRow["ZoneId"];
                    using( var tradePointItemExplorer = new FrmTradePointItemExplorer() )
                    {
                        var tradePointItemDataSource = new TradePointItemDataSource( zoneId );
                        tradePointItemExplorer.DataSource = tradePointItemDataSource;
                        // The dialog is modal, so the lines after it run only once the user closes
                        // the item explorer.
                        tradePointItemExplorer.ShowDialog( this );
                    }
                    // Items may have been added or renamed in the dialog, so both the stop names
                    // and the combo choices are rebuilt.
                    this.tradePointItems = SessionData.Service.ReadTradePointItemsByClient( TrackData.ClientId ).Tables[0];
                    dataBind();

                    PopulateTradePointsComboBoxes();
                }
            }
        }

        /// <summary>
        /// Atidaro langa su zonomis kokiam vartotojui priklauso.
        /// </summary> 
        private void button1_Click( object sender, EventArgs e )
        {
            var exp = new ZoneExplorer();
            // Opens the zone explorer as a modeless window owned by this form.
            exp.Show( this );
            // Processes pending window messages so the explorer paints before its data source is
            // created and assigned.
            Application.DoEvents();
            exp.DataSource = new ZoneDataSource();
        }
    }
}
