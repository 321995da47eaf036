/*
 * Attaches a freshly received message DataSet to the track form and paints what it contains on the
 * map. Bind reconciles the client data source tables with the session's generic context. It then
 * reshapes the set and shares that same instance with MapsManager before the track table and log
 * are built. Track initialization clears the GPS layer and may draw a geofence rectangle, then
 * creates stop pushpins while map redrawing is suppressed. Stop pushpins and geozone-entry
 * pushpins are built from rows and handed to MapsManager.AddPushpinsAsync.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Documents;

using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using NetTopologySuite.Geometries;

using Telleza.Common;
using Telleza.Common.Track;
using Jalterex.Gps;
using Jalterex.Mapping;
using tavl.Extensions;
using tavl.Filtering;
using tavl.Mapping;
using tavl.Properties;


namespace tavl.UserControls
{
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  using System.Threading.Tasks;
  using System.Timers;

  using DevExpress.XtraGrid.Views.Grid;



  using Timer = System.Timers.Timer;


  public partial class FrmTrack : XtraForm, INotifyPropertyChanged
  {
    private async Task Bind(DataSet objectMessages)
    {
      // The message count is only computed when info logging is on, and a set without a Message
      // table is logged as zero.
      if (Log.IsInfoEnabled)
      {
        int objectMessagesCount = 0;

        if (objectMessages.Tables.Contains("Message"))
        {
          objectMessagesCount = objectMessages.Tables["Message"].Rows.Count;
        }

        Log.InfoFormat("Recieved object message count: {0}.", objectMessagesCount);
      }

      // When the session has the table and the received set lacks it, a copy is added, because a
      // DataTable can belong to only one DataSet; when the received set carries its own, that one
      // is merged into the session instead.
      if (SessionData.ClientContext.Generic.Contains("ClientDataSource") &&
          !objectMessages.Contains("ClientDataSource"))
      {
        objectMessages.Tables.Add(SessionData.ClientContext.Generic.Tables["ClientDataSource"].Copy());
      }
      else if (objectMessages.Contains("ClientDataSource"))
      {
        SessionData.ClientContext.MergeToGeneric(objectMessages.Tables["ClientDataSource"]);
      }

      if (SessionData.ClientContext.Generic.Contains("DataSourceInterpretation") &&
          !objectMessages.Contains("DataSourceInterpretation"))
      {
        objectMessages.Tables.Add(SessionData.ClientContext.Generic.Tables["DataSourceInterpretation"].Copy());
      }
      else if (objectMessages.Contains("DataSourceInterpretation"))
      {
        SessionData.ClientContext.MergeToGeneric(objectMessages.Tables["DataSourceInterpretation"]);
      }

      SessionData.ClientContext.MergeToGeneric(objectMessages.Tables["DataSource"]);

      if (objectMessages.Tables.Contains("TACHODATA") &&
          objectMessages.Tables["TACHODATA"].Columns.Contains("Odometer"))
      {
        // Later code must use the name TachoOdometer for this column.
        objectMessages.Tables["TACHODATA"].Columns["Odometer"].ColumnName = "TachoOdometer";
      }

      // Process OBJECT_TRAILER table
      if (objectMessages.Tables.Contains("OBJECT_TRAILER") && objectMessages.GetTable("OBJECT_TRAILER").Any())
      {
        // Trailer merging runs only when OBJECT_TRAILER exists and has rows.
        this.MergeObjectTablesWithTrailerTables(objectMessages);
      }

      // This runs after the renames and merges above, so relations are built over the final
      // tables.
      ObjectMessages.AddMessageRelations(objectMessages);

      // The form and MapsManager hold the same DataSet instance.
      this._objectMessagesDataSet = objectMessages;
      MapsManager.Default.TrackMessages = objectMessages;

      // Posted through the main window: this window has no handle until it is first shown (a settings
      // import rebuilds the track of a hidden one), and the post was dropped, the receiving splash left up.
      ControlExtensions.BeginInvoke(MainForm.Instance, new Action(StatusResponse));

      // The track table is awaited before the log thread is generated.
      await this.SetTrackDataTable();
      await this.GenerateLogThread();
    }

    private async Task PopulateStopPushpins()
    {
      // Nothing is added when there is no binding source or intermediate stops are turned off.
      if (this.TrackBindingSource == null || !AppConfig.Default.ShowIntermediateStops)
      {
        return;
      }

      this.FillPushpinDictionary();

      // The keys are copied because entries are removed from _stopPushpins inside the loop, and
      // changing a Dictionary while enumerating it throws.
      var stopPushpins = new List<Pushpin>(_stopPushpins.Keys);
      int iteratorIndex = 0;

      foreach (var pushpin in stopPushpins)
      {
        if (AppConfig.Default.MinStopTimeToShowStopPoint > 0)
        {
          var startDateTime = GetCombinedDateTimeFromBindingSource(_stopPushpins[pushpin].FirstRow);
          var endDateTime = GetCombinedDateTimeFromBindingSource(_stopPushpins[pushpin].LastRow);

          // With a threshold of 5 minutes, first row at 10:00 and last at 10:03, the duration is 3
          // minutes, so the pushpin is removed.
          var stopDuration = endDateTime - startDateTime;
          if (stopDuration.TotalMinutes < AppConfig.Default.MinStopTimeToShowStopPoint)
          {
            _stopPushpins.Remove(pushpin);

            continue;
          }
        }

        pushpin.Details = this.GetStopPushpinDetails(_stopPushpins[pushpin]);
        // Only kept pushpins advance the index, so symbols cycle over 999 values: index 0 gives
        // 1000001, 998 gives 1000999, and 999 wraps back to 1000001.
        pushpin.Symbol = (Symbol)(((iteratorIndex++) % 999) + 1000001);
      }

      var stopPushpinsDictionary = await MapsManager.Default.AddPushpinsAsync(new List<Pushpin>(_stopPushpins.Keys), true);

      #region FillStopPushpinIdArray

      _stopPushpinIdArray = new List<int>(stopPushpinsDictionary.Values);

      #endregion

      MainForm.Instance.SetProgressBarProgress(0);
    }

    private async Task InitializeTrack()
    {
      await MapsManager.Default.ClearGPSLayer(ClearPushpinsMode.ClearAll);

      MapsManager.Default.CreateTrackInGPSLayer(true, false);

      // The rectangle is drawn only with the geo switch on and all four corners non-zero beyond
      // Epsilon.
      if (TrackData.GeoSwitched && Math.Abs(TrackData.LtX - 0) > FrmTrack.Epsilon &&
          Math.Abs(TrackData.LtY - 0) > FrmTrack.Epsilon && Math.Abs(TrackData.RbX - 0) > FrmTrack.Epsilon &&
          Math.Abs(TrackData.RbY - 0) > FrmTrack.Epsilon)
      {
        _geoFenceZoneId = MapsManager.Default.DrawRectangle(
          TrackData.LtX,
          TrackData.LtY,
          TrackData.RbX,
          TrackData.RbY,
          false);
      }

      // Redrawing stays off while stop pushpins are created and is turned back on afterwards.
      MapsManager.Default.SuppressMapRedrawing = true;

      _isNearestStopShown = false;
      await this.CreateStopPushpins();

      MapsManager.Default.SuppressMapRedrawing = false;

      OperationsExtensions.Stop(Operations.GeneratingTrack);

      this.CheckPlayEnabled();
      MainForm.Instance.SetProgressToZero();
    }

    private async Task FillZoneStates()
    {
      if (!AppConfig.Default.ShowTrackGeoZoneEntires || _zoneStateDataSet == null)
      {
        return;
      }

      var messageTable = this._zoneStateDataSet.Tables["MESSAGE"];
      var zoneStateTable = this._zoneStateDataSet.Tables["ZONESTATE"];

      var dvm = new DataViewManager(_zoneStateDataSet);
      var groupId = TrackData.SelectedObjectGroupId;

      string filter;
      // A positive group filters by that id, -1 leaves the filter empty so every zone matches, and
      // any other value selects zones with no group.
      if (groupId > 0)
      {
        filter = string.Format(CultureInfo.InvariantCulture, "GroupId = {0}", groupId);
      }
      else if (groupId == -1)
      {
        filter = "";
      }
      else
      {
        filter = "GroupId IS NULL";
      }

      var dvs = dvm.DataViewSettings["ZONE"];

      if (dvs != null)
      {
        dvs.RowFilter = filter;
      }

      // Each zone is paired with its zone-state rows, giving one pushpin per state row; a zone
      // with no states yields none.
      var query = _zoneStateDataSet.Tables["ZONE"].Select(filter).Select(x => new { ZoneRow = x, ZoneStateRows = zoneStateTable.Select("ZoneId = " + x.Field<int>("ZoneId"))})
        .SelectMany(x => x.ZoneStateRows, (x, row) => new { x.ZoneRow, ZoneStateRow = row }).Select(x =>
          {
            var zoneRow = x.ZoneRow;
            var zoneStateRow = x.ZoneStateRow;
            // Rows.Find needs a primary key on the MESSAGE table.
            var messageRow = messageTable.Rows.Find(zoneStateRow["MessageId"]);
            // Y is passed first and X second.
            var location = new GpsLocation(messageRow.Field<double>("Y"), messageRow.Field<double>("X"));
            var name = zoneRow.Field<string>("Name") ?? string.Empty;
            // The entry time falls back to the unavailable text when TimeFirst is null; TimeLast
            // is shown only when StateOutsideId is set.
            var details = new StringBuilder().Append(
              Resources.TrackGeoZoneEntryBegin)
                                       .Append(
                                         zoneStateRow.IsNotDbNull("TimeFirst")
                                           ? zoneStateRow.Field<DateTime>("TimeFirst").ToString(CultureInfo.CurrentCulture)
                                           : Resources.TrackGeoZoneEntryEndUnavailable).AppendLine().Append(
                                             Resources.TrackGeoZoneEntryEnd).Append(
                                             zoneStateRow.IsNotDbNull("StateOutsideId")
                                               ? zoneStateRow.Field<DateTime>("TimeLast").ToString(CultureInfo.CurrentCulture)
                                               : Resources.TrackGeoZoneEntryEndUnavailable).AppendLine();
            var pushpin = new Pushpin(location, name, details.ToString(), Symbol.Marker2) { Size = (SymbolSize)AppConfig.Default.MapSymbolSize };
            return pushpin;
          });

      // The query is lazy, so ToList is where all the row lookups and pushpin construction
      // actually run.
      var queryList = query.ToList();
      await MapsManager.Default.AddPushpinsAsync(queryList, false);
    }
  }
}
