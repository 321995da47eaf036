/*
 * Exports the track grid to CSV, supplies grid cell text, saves the grid layout, and folds trailer
 * tables into the object's own tables. Trailer messages get the position data of the object's last
 * own message. It also shows camera image previews on the map and manages the track coloring
 * window. That window is closed and reopened whenever the active map changes, and the toolbar
 * button stays disabled while it is open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Disposables;
using System.Reactive.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Interop;
using DevExpress.XtraBars;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using tavl.Camera;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Graph;
using tavl.Mapping;
using tavl.Properties;
using tavl.UserControls.Track;
using Jalterex.DevExpressExtensions.Layout;
using Jalterex.DevExpressExtensions.Layout.Extensions;
using Jalterex.DevExpressExtensions.Layout.Reader;
using Jalterex.DevExpressExtensions.Layout.Store;
using Jalterex.Logging;
using Jalterex.Mapping;
using DevExpress.XtraPrinting;

namespace tavl.UserControls
{
    public partial class FrmTrack : XtraForm, INotifyPropertyChanged
    {
        #region INotifyPropertyChanged


        /// <summary>
        /// Copies the handler to a local so the null check and the call use the same delegate, even
        /// if a subscriber detaches in between.
        /// </summary>
        private void RaisePropertyChanged(string propertyName)
        {
            var changed = PropertyChanged;

            if (changed != null)
            {
                changed(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Compares with object.Equals. On an equal value it assigns nothing, raises no event and
        /// returns false, so setting 5 over 5 is a no-op.
        /// </summary>
        private bool RaiseAndSetIfChanged<T>(string property, ref T field, T value)
        {
            if (Equals(field, value))
            {
                return false;
            }

            field = value;
            RaisePropertyChanged(property);

            return true;
        }

        #endregion
        
        /// <summary>
        /// With an active track window, the suggested name is the object, the start date and the
        /// end date joined by underscores, with a .csv ending. Otherwise the client name is
        /// suggested.
        /// </summary>
        private void OnExportCvsBarButtonItemClick(object sender, ItemClickEventArgs e)
        {
            using (var saveFileDialog = new SaveFileDialog
                {
                    CheckFileExists = true,
                    DefaultExt = "csv",
                    Filter = 
                        string.Format(
                            CultureInfo.CurrentCulture, 
                            Resources.CSVFilter, 
                            "*.csv"),
                    Title =
                        string.Format(
                            CultureInfo.CurrentCulture,
                            Resources.SaveCSVForObj,
                            TrackData.SelectedObject)
                })
            {
                if (TrackData.ActiveTrackWindow)
                {
                    var fileName = TrackData.SelectedObject + "_"
                                   + DateFrom.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "_"
                                   + DateTo.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + ".csv";

                    // Folds over every invalid file name character and replaces each occurrence
                    // with '$', so an object named "A/B" is suggested as "A$B_…".
                    var trimmedFileName = Path.GetInvalidFileNameChars().Aggregate(
                        fileName,
                        (current, invalidFileNameChar) => current.Replace(invalidFileNameChar, '$'));

                    saveFileDialog.FileName = trimmedFileName;
                }
                else
                {
                    saveFileDialog.FileName = TrackData.ClientName;
                }

                // Turned off before the dialog opens, so the user can type the name of a file that
                // does not exist yet.
                saveFileDialog.CheckFileExists = false;

                var dialogResult = saveFileDialog.ShowDialog();

                // Only OK writes a file; cancelling exports nothing. The file is UTF-8 with ';' as
                // the separator.
                if (dialogResult == DialogResult.OK)
                {
                    trackView.ExportToCsv(
                        saveFileDialog.FileName,
                        new CsvExportOptions(
                            ";",
                            Encoding.UTF8,
                            TextExportMode.Text));
                }
            }
        }

        /// <summary>
        /// Null and DBNull cells show "-". Any other cell keeps the grid's default text when the
        /// binding source, its DataTable or a source column with this field name cannot be found,
        /// as for unbound columns.
        /// </summary>
        private void OnGridViewCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            var value = e.Value;

            if (value == null || value is DBNull)
            {
                e.DisplayText = "-";
                return;
            }

            var column = e.Column;
            var columnName = column.FieldName;

            var trackBindingSource = TrackBindingSource;

            if (trackBindingSource == null)
            {
                return;
            }

            var dataTable = trackBindingSource.DataSource as DataTable;

            if (dataTable == null)
            {
                return;
            }

            var dataColumn = dataTable.Columns[columnName];

            if (dataColumn == null)
            {
                return;
            }

            // The formatter gets the whole source row, so it can format one cell using other
            // columns; outside a data row (a negative index, as for filter popup values) it gets
            // none. A null result falls back to "-".
            var dataRow = e.ListSourceRowIndex >= 0 ? dataTable.Rows[e.ListSourceRowIndex] : null;
            e.DisplayText = TrackDataFormatter.Format(dataTable, dataColumn, dataRow, e.Value) ?? "-";
        }

        
        /// <summary>
        /// Returns early when the selected client has changed, so one client's layout is never
        /// saved under another client's key. The key combines the client id with the track type, so
        /// plain and advanced tracks keep separate layouts.
        /// </summary>
        private void OnLayoutChanged()
        {
            if (_lastClientId != TrackData.ClientId)
            {
                return;
            }
            
            var key = new TrackLayoutKey(_lastClientId, IsAdvancedTrack ? tavl.UserControls.Track.TrackType.AdvancedTrack : tavl.UserControls.Track.TrackType.Track);

            var trackViewLayout = trackView.ReadLayout();
            
            var readLayout = _layoutReader.LoadLayout(key);

            if (readLayout != null)
            {
                // The current view layout is merged with any stored layout for the same key before
                // saving; with no stored layout, the current one is saved as is.
                trackViewLayout = trackViewLayout.MergeLayout(readLayout);
            }
            
            _layoutStore.SaveLayout(trackViewLayout, key);
        }

        /// <summary>
        /// Does nothing when MESSAGE_TRAILER has no data. OBJECT must hold at least one row,
        /// because its first row supplies the object id. Merging must come before fixing, since
        /// trailer messages are recognised in the merged MESSAGE table only by an ObjectId that
        /// differs from this one.
        /// </summary>
        private void MergeObjectTablesWithTrailerTables(DataSet objectMessages)
        {
            if (DataSetExtensions.HasData(objectMessages.Tables["MESSAGE_TRAILER"]) == false)
            {
                return;
            }

            DataSetExtensions.DropConstraints(objectMessages);

            int objectId = (int)objectMessages.Tables["OBJECT"].Rows[0]["ObjectId"];

            MergeTrailerTables(objectMessages);

            FixTrailerMessages(objectMessages, objectId);

            // Marks every row, including the merged and patched ones, as unchanged.
            objectMessages.AcceptChanges();
        }

        /// <summary>
        /// Merges each table named X_TRAILER into its table X, for example MESSAGE_TRAILER into
        /// MESSAGE. A trailer table whose base table is missing is dropped without being merged.
        /// </summary>
        private static void MergeTrailerTables(DataSet dataSet)
        {
            var parentTables = dataSet.Tables.Cast<DataTable>().Where(x => !x.TableName.EndsWith("_TRAILER", StringComparison.OrdinalIgnoreCase));

            foreach (var dataTable in parentTables)
            {
                var trailerTableName = dataTable.TableName + "_TRAILER";
                var trailerTable = dataSet.Tables[trailerTableName];

                if (trailerTable != null)
                {
                    dataTable.Merge(trailerTable);
                }
            }

            // Runs backwards because removing a table shifts the indexes of the tables after it.
            for (int i = dataSet.Tables.Count - 1; 0 <= i; i--)
            {
                DataTable dataTable = dataSet.Tables[i];

                if (dataTable.TableName.EndsWith("_TRAILER", StringComparison.OrdinalIgnoreCase))
                {
                    dataSet.Tables.Remove(dataTable);
                }
            }
        }

        /// <summary>
        /// Walks MESSAGE in GpsTime order, so GpsTime and ObjectId must be non-null in every row.
        /// Only the object's own rows become previousRow. For own(t1, X=5), trailer(t2),
        /// trailer(t3), both trailer rows get X=5. Trailer rows before the first own row keep their
        /// values.
        /// </summary>
        private static void FixTrailerMessages(DataSet dataSet, int objectId)
        {
            DataTable messages = dataSet.Tables["MESSAGE"];
            if (messages.Rows.Count < 0)
            {
                return;
            }

            // Suspends notifications, index upkeep and constraints while many cells are rewritten;
            // EndLoadData turns them back on.
            messages.BeginLoadData();

            DataRow previousRow = null;
            var orderedMessages = messages.AsEnumerable().OrderBy(x => x.Field<DateTime>("GpsTime"));

            foreach (DataRow row in orderedMessages)
            {
                bool infectedByTrailer = row.Field<int>("ObjectId") != objectId;

                if (previousRow != null)
                {
                    if (infectedByTrailer)
                    {
                        row["X"] = previousRow["X"];
                        row["Y"] = previousRow["Y"];
                        row["VectorSpeed"] = previousRow["VectorSpeed"];
                        row["VisibleSatelites"] = previousRow["VisibleSatelites"];
                        row["Altitude"] = previousRow["Altitude"];
                    }
                }

                if (!infectedByTrailer)
                {
                    previousRow = row;
                }
            }

            messages.EndLoadData();
            messages.AcceptChanges();
        }

        #region Camera

        /// <summary>
        /// Clears the map images first, so old previews disappear even when the checks below stop
        /// the method.
        /// </summary>
        public void ShowCameraImages()
        {
            MapsManager.Default.ClearImages();

            if (
                _objectMessagesDataTable == null ||
                _objectMessagesDataTable.Columns.Contains("_$$CameraImage_Column") == false ||
                UserRights.GetInstance().CamTakeCameraPhotos() == false ||
                AppConfig.Default.ShowCameraPhotosOnMap == false)
            {
                return;
            }

            // Passes on only the rows whose camera image column holds a value.
            var dataRows = _objectMessagesDataTable.AsEnumerable().Where(x => x["_$$CameraImage_Column"] != DBNull.Value);

            CameraImageService.Instance.ShowImagePreviews(this.SelectedObjectId, dataRows);
        }

        /// <summary>
        /// Adds image metadata loaded by the camera service to the map.
        /// </summary>
        private void CameraInstance_ImagesLoaded(object sender, CameraImageMetadataLoadedEventArgs e)
        {
            MapsManager.Default.AddImages(e.Images);
        }

        #endregion

        private void barButtonItemTrackColoring_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes null as the map event, since this call does not come from a map change.
            ShowTrackColoring(null);
        }

        /// <summary>
        /// Does nothing without an active map. The button stays disabled until
        /// CloseTrackColoringControl runs.
        /// </summary>
        private void ShowTrackColoring(MapEventArgs e)
        {
            if (MapsManager.Default.GetActiveMap() != null)
            {
                var sw = new Stopwatch();
                sw.Start();
                Log.DebugFormat("ShowTrackColoring(MapEventArgs e) started at: {0}", sw.ElapsedMilliseconds);
                barButtonItemTrackColoring.Enabled = false;

                var trackColoring = new TrackColoring(MapsManager.Default.GetActiveMapName())
                                     {
                                         WindowStartupLocation = System.Windows.WindowStartupLocation.Manual
                                     };
                _trackColoring = trackColoring;

                // Removing before adding keeps the handler attached exactly once.
                trackColoring.TrackColoringColosing -= _trackColoring_TrackColoringColosing;
                trackColoring.TrackColoringColosing += _trackColoring_TrackColoringColosing;
                {
                    // Makes the WinForms map form the owner of this WPF window. The owner is set
                    // before Show so the window stays tied to that map form from the start.
                    var wih = new WindowInteropHelper(trackColoring);
                    wih.Owner = MapsManager.Default.LastActiveMapForm.Handle;
                    Log.DebugFormat("ShowTrackColoring(MapEventArgs e) _trackColoring.Show() at: {0}",
                                    sw.ElapsedMilliseconds);
                    trackColoring.Show();
                    // Runs after Show and receives the map event, which is null when the window is
                    // opened from the button.
                    trackColoring.SetTrackColoringWindowLayout(e);
                    Log.DebugFormat(
                        "ShowTrackColoring(MapEventArgs e) _trackColoring.SetTrackColoringWindowLayout(e) finished at: {0}",
                        sw.ElapsedMilliseconds);
                    sw.Stop();
                }
            }
        }

        /// <summary>
        /// Only reacts while a coloring window is open. It closes that window and opens a new one
        /// for the newly active map.
        /// </summary>
        private void Default_ActiveMapChanged(object sender, MapEventArgs e)
        {
            if (_trackColoring != null)
            {
                var sw = new Stopwatch();
                sw.Start();
                Log.DebugFormat("Default_ActiveMapChanged(object sender, MapEventArgs e) started at:{0}",
                                sw.ElapsedMilliseconds);
                
                CloseTrackColoringControl();
                ShowTrackColoring(e);
                Log.DebugFormat("Default_ActiveMapChanged(object sender, MapEventArgs e) finished at:{0}",
                                        sw.ElapsedMilliseconds);
                sw.Stop();
            }
        }

        /// <summary>
        /// Sends the window's own closing event through the same cleanup as a map change, so the
        /// field and the button are reset either way.
        /// </summary>
        private void _trackColoring_TrackColoringColosing(object sender, EventArgs e)
        {
            CloseTrackColoringControl();
        }

        /// <summary>
        /// Clearing the field stops later map changes from reopening the window. The button is
        /// re-enabled even when no window was open.
        /// </summary>
        private void CloseTrackColoringControl()
        {
            if (_trackColoring != null)
            {
                ((TrackColoring)_trackColoring).Close();
                _trackColoring = null;
            }

            barButtonItemTrackColoring.Enabled = true;
        }

        /// <summary>
        /// Replaces every format condition on the grid; a call with no arguments removes all of
        /// them.
        /// </summary>
        private void ApplyFormatting(params DevExpress.XtraGrid.StyleFormatCondition[] conditions)
        {
            trackView.FormatConditions.Clear();
            trackView.FormatConditions.AddRange(conditions);
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
