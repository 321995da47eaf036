/*
 * Provides the zone editing window: a grouped list and a detail editor for geofencing zones drawn
 * as squares, circles, polygons or roads, plus XML import and export of the zones of the selected
 * group. The current zone row of DataSource.BindingSource drives the details page. SetFilters
 * narrows five child binding sources to that row's ZoneId, SetSelectedType keeps the off-screen
 * type combo box and the shape tabs in step with its Type column, and BeforeSave commits only the
 * child edits of that type. Map capture runs through MapsManager.Default: checking the
 * select-on-map button enters capture mode, and GeoFencingZoneEvent writes the captured shape back
 * into the child tables on the window's thread. Import stamps client and group data onto the
 * file's data set, reuses existing zone group ids and rejects clashing names before an
 * asynchronous save. When that save completes, the window closes and the zone view reopens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.DataExplorer;
using tavl.DataExplorer.ImportExport;
using tavl.Mapping;
using tavl.Properties;
using tavl.WebRef;
using tavl.Zones;
using Jalterex.Gps;
using Jalterex.Globalization;
using Jalterex.IO.Zones;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;

namespace tavl.Warnings
{
	/// <summary>
	///   Class implements UI for managing zones.
	/// </summary>
	public sealed class ZoneExplorer : GroupedDataExplorerBase, ICanExport, ICanImport
	{
		#region Constants

		/// <summary>
		///   Used internally in order to keep filter format for zone related binding sources.
		/// </summary>
		private const string ZoneFilterFormat = "ZoneId = {0}";

		/// <summary>
		/// Format of filter for zone groups related binding sources.
		/// </summary>
		private const string GroupFilterFormat = "GroupId = {0} OR ZoneGroupId IS NULL";

		/// <summary>
		/// Diameter value in meters of zone ROAD.
		/// </summary>
		private const float RoadDiameterDefault = 100;

		#endregion

		#region Fields

		/// <summary>
		/// Child binding sources over the SquareZone, CircleZone, PolygonZone and RoadZone tables.
		/// They are created in AddDetailsDataBindings and filtered by SetFilters to the current
		/// zone's ZoneId. They stay null until then, which BeforeSave checks.
		/// </summary>
		private BindingSource _squareZoneBindingSource;
		private BindingSource _circleZoneBindingSource;
		private BindingSource _polygonZoneBindingSource;
		private BindingSource _roadPolygonZoneBindingSource;
		/// <summary>
		/// Bound to ZoneParameter and filtered to the current zone's road diameter row, which
		/// SetFilters creates with RoadDiameterDefault when that row is missing.
		/// </summary>
		private BindingSource _roadDiameterBindingSource;
		/// <summary>
		/// Holds a copy of the ZoneGroup table with an extra blank first row and feeds
		/// zoneGroupComboBox; SetZoneGroupFilter sets its Filter.
		/// </summary>
		private readonly BindingSource _zoneGroupBindingSource;
		private readonly ToolStripButton _showOnMapToolStripButton;
		private readonly ToolStripButton _deleteFromMapToolStripButton;
		private readonly ToolStripButton _selectOnMapToolStripButton;
		/// <summary>
		/// Remembers the select-on-map button's last enabled state. It is still false when the
		/// constructor builds the button, so the button starts disabled until
		/// OnSelectedTabPageChanged enables it on the details page.
		/// </summary>
		private bool _selectOnMapToolStripButtonEnabled;

		#endregion Fields

		#region ICanExport implementation

		/// <summary>
		/// Backing field for CanExport; it stays false until OnZoneExplorerLoad sets it.
		/// </summary>
		private bool _canExport;

		/// <summary>
		/// Occurs when value of <see cref="CanExport" /> has changed.
		/// </summary>
		public event EventHandler CanExportChanged;

		/// <summary>
		/// Gets a value indicating whether this instance can export data.
		/// </summary>
		/// <value>
		///   <see langword="true" /> if this instance is able to export data; otherwise, <see langword="false" />.
		/// </value>
		public bool CanExport
		{
			get
			{
				return _canExport;
			}
			private set
			{
				// CanExportChanged is raised only on an actual change, so setting the same value
				// twice notifies listeners once.
				if (_canExport != value)
				{
					_canExport = value;

					OnCanExportChanged();
				}
			}
		}

		/// <summary>
		/// Raises <see cref="CanExportChanged"/> event.
		/// </summary>
		private void OnCanExportChanged()
		{
			// The handler is copied to a local first, so an unsubscribe between the null check and
			// the call cannot leave it null.
			var h = CanExportChanged;

			if (h != null)
			{
				h(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Exports data to storage.
		/// </summary>
		public void Export()
		{
			// Export is guarded by CanExport, which becomes true only after the window has loaded.
			if (!CanExport)
			{
				throw new InvalidOperationException("Unable to export zones data");
			}

			using (var dialog = new SaveFileDialog
			{
				Title = Resources.ZoneExplorerExportDialogTitle,
				Filter = GetImportExportDialogFilter(),
				DefaultExt = "*.xml",
				AddExtension = true,
				CheckPathExists = true,
				CreatePrompt = false,
				OverwritePrompt = true,
				FileName = "ExportedZones"
			})
			{
				// Cancelling the dialog returns before the export operation is started.
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				try
				{
					// ZonesExport is stopped on both the success path and the catch path, so every
					// Start is paired with a Stop.
					Operations.ZonesExport.Start();

					// The exported data comes from a new read through SessionData.Service rather
					// than from the explorer's data set, so unsaved edits in the window are not
					// exported.
					var dataSet = GetExportDataSet();
					var collection = dataSet.ToZonesCollection();
					ZonesIoService.Instance.Export(collection, dialog.FileName, FileFormat.Xml);

					Operations.ZonesExport.Stop();
				}
				catch (Exception ex)
				{
					Operations.ZonesExport.Stop();

					// Any failure is reported to the user instead of propagating.
					MessageBox.Show(ex.Message, Resources.Error_UnableToExportZones, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Gets enabled zones of the selected group in data set.
		/// </summary>
		/// <returns></returns>
		private DataSet GetExportDataSet()
		{
			// Fetches every geofencing zone of TrackData.ClientId; the ZONE table is then trimmed
			// to the selected group.
			var data = SessionData.Service.GetClientGeofencingZones(TrackData.ClientId);

			// The predicate is true for a disabled zone and for an enabled zone whose GroupId
			// differs from SelectedGroupId, which leaves the enabled zones of the selected group.
			// Both sides are nullable. With no group selected (null), an enabled zone with a null
			// GroupId compares equal and stays, while one with GroupId 3 is passed to Remove.
			data.Tables["ZONE"].Remove(x => x.Field<bool>("Enabled")
				? x.Field<int?>("GroupId") != SelectedGroupId
				: true);

			return data;
		}

		/// <summary>
		/// Gets the filter of import and export file dialogs.
		/// </summary>
		/// <returns>The dialog filter.</returns>
		private static string GetImportExportDialogFilter()
		{
			using (var writer = new StringWriter())
			{
				// A dialog filter alternates display text and pattern, separated by '|'. The two
				// writes give "<xml text>|*.xml|<csv text>|*.csv" using the two resource strings.
				writer.Write("{0}|*.xml|", Resources.DialogFilterXmlFileFormat);
				writer.Write("{0}|*.csv", Resources.DialogFilterCsvFileFormat);

				return writer.ToString();
			}
		}
		#endregion

		#region ICanImport implementation

		/// <summary>
		/// Backing field for CanImport; it stays false until OnZoneExplorerLoad sets it.
		/// </summary>
		private bool _canImport;

		/// <summary>
		/// Occurs when <see cref="CanImport"/> value has changed.
		/// </summary>
		public event EventHandler CanImportChanged;

		/// <summary>
		/// Gets a value indicating whether this instance can import data.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if this instance is able to import data; otherwise, <see langword="false"/>.
		/// </value>
		public bool CanImport
		{
			get
			{
				return _canImport;
			}
			private set
			{
				// CanImportChanged is raised only when the value really changes.
				if (_canImport != value)
				{
					_canImport = value;

					OnCanImportChanged();
				}
			}
		}

		/// <summary>
		/// Raises <see cref="CanImportChanged"/> event.
		/// </summary>
		private void OnCanImportChanged()
		{
			var h = CanImportChanged;

			if (h != null)
			{
				h(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Imports data from specified storage.
		/// </summary>
		/// <exception cref="InvalidOperationException">Raised when <see cref="CanImport"/> is <see langword="false"/>.</exception>
		public void Import()
		{
			// Import is guarded the same way as Export.
			if (!CanImport)
			{
				throw new InvalidOperationException("Unable to import zones data.");
			}

			using (var dialog = new OpenFileDialog
				   {
					   Title = Resources.ZoneExplorerImportDialogTitle,
					   Filter = GetImportExportDialogFilter(),
					   DefaultExt = "*.xml",
					   AddExtension = true,
					   CheckFileExists = true,
					   CheckPathExists = true,
				   })
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				// The same UserState object is registered with the main form and passed to the
				// asynchronous save. This lets OnManageGeofencingZonesCompleted remove exactly
				// this operation.
				var state = new UserState();

				try
				{
					Operations.ZonesImport.Start();

					var zones = ZonesIoService.Instance.Import(dialog.FileName, FileFormat.Xml);
					// The steps run in order. The imported data set is first stamped with the
					// current client and group, then its zone groups are matched to existing ones,
					// and only then are names checked for clashes. Any exception along the way
					// stops the import before anything is sent.
					var zonesDataSet = zones.ToDataSet();
					SetClientData(zonesDataSet);
					UpdateZoneGroups(zonesDataSet);
					ValidateZoneNames(zonesDataSet);
					// The operation is registered just before the save call. If the call throws,
					// the catch removes it and stops ZonesImport; otherwise
					// OnManageGeofencingZonesCompleted does both.
					MainForm.Instance.AddAsyncOperation(state);
					SessionData.Service.ManageGeofencingZonesAsync(zonesDataSet, state);
				}
				catch (Exception ex)
				{
					Operations.ZonesImport.Stop();

					MainForm.Instance.RemoveAsyncOperation(state);
					// Failures, including the clash list built by ValidateZoneNames, are shown to
					// the user rather than rethrown.
					XtraMessageBox.Show(ex.Message, Resources.Error_UnableToImportZones, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Validates zone names.
		/// </summary>
		/// <param name="zonesDataSet">Zones.</param>
		/// <exception cref="System.Exception">Raised when found any invalid zone names.</exception>
		private void ValidateZoneNames(DataSet zonesDataSet)
		{
			// An empty or whitespace result means no clashes were found, and the import continues.
			var invalidZoneNames = GetInvalidZoneNames(zonesDataSet);

			if (string.IsNullOrWhiteSpace(invalidZoneNames))
			{
				return;
			}

			// The exception message stacks the general import error, the conflict heading and the
			// clashing names, one per line.
			using (var writer = new StringWriter())
			{
				writer.WriteLine(Resources.Error_UnableToImportZones);
				writer.WriteLine(Resources.ZoneExplorer_ConflictingZoneNames);
				writer.WriteLine(invalidZoneNames);

				throw new Exception(writer.ToString());
			}
		}

		private string GetInvalidZoneNames(DataSet zonesDataSet)
		{
			// Existing zones are taken from the explorer's Zone table through Copy with the
			// selected group's filter, for example "GroupId = 7".
			var zoneGroupId = SelectedGroupId;
			var filter = GetGroupFilter(zoneGroupId);
			var importedZones = zonesDataSet.Tables["Zone"];
			var selectedZones = (DataSource.SourceDataSet.Tables["Zone"]).Copy(filter);
			// Imported rows are not made distinct, so two identical name and zone group pairs
			// inside the file also count as a clash. Existing rows are made distinct first, so
			// duplicates already stored do not count.
			var importedZoneInfo = importedZones.AsEnumerable().Select(x => new
				{
					Name = x.Field<string>("Name"),
					ZoneGroupId = x.Field<int?>("ZoneGroupId")
				});

			var existingZoneInfo = selectedZones.AsEnumerable().Select(x => new
				{
					Name = x.Field<string>("Name"),
					ZoneGroupId = x.Field<int?>("ZoneGroupId")
				}).Distinct();

			// Anonymous types compare by value, so grouping the concatenation by the whole pair
			// finds every Name and ZoneGroupId pair that occurs more than once. For example,
			// imported ("North", 5) plus existing ("North", 5) form a group of two and are
			// reported, while imported ("North", 6) is not.
			var conflictingZones = importedZoneInfo.Concat(existingZoneInfo).GroupBy(x => x)
				.Where(x => x.Count() > 1)
				.Select(x => x.Key).ToArray();

			if (conflictingZones.Length == 0)
			{
				return string.Empty;
			}

			// Clashes are grouped by zone group so each group's name is looked up once, then
			// flattened back to one entry per zone and cut to the first 10. The name is looked up
			// in the imported data set, so a clash whose ZoneGroupId has no row there throws
			// ArgumentException.
			var zoneGroupInfo = conflictingZones.GroupBy(zone => zone.ZoneGroupId, zone => zone.Name)
				.Select(zoneGroups => new
					{
						ZoneGroupId = zoneGroups.Key,
						ZoneGroupName = GetZoneGroupName(zonesDataSet, zoneGroups.Key),
						ZoneNames = zoneGroups.ToArray()
					})
				.SelectMany(x => x.ZoneNames, (x, y) => new
					{
						ZoneGroup = x.ZoneGroupName,
						Zone = y
					})
				.Take(10);

			using (var writer = new StringWriter())
			{
				foreach (var zoneInfo in zoneGroupInfo)
				{
					// A zone without a group name is written as just its quoted zone name.
					if (!string.IsNullOrWhiteSpace(zoneInfo.ZoneGroup))
					{
						writer.WriteLine(" * \"{0}\" - \"{1}\"", zoneInfo.ZoneGroup, zoneInfo.Zone);
					}
					else
					{
						writer.WriteLine(" * \"{0}\"", zoneInfo.Zone);
					}
				}

				// The marker matches the Take(10) cut above; for example, 12 clashes print 10
				// lines plus " * ...".
				if (conflictingZones.Length > 10)
				{
					writer.WriteLine(" * ...");
				}

				return writer.ToString();
			}
		}

		private static string GetZoneGroupName(DataSet zonesDataSet, int? zoneGroupId)
		{
			// A zone without a zone group has no group name, so null is returned and the entry is
			// printed without one.
			if (!zoneGroupId.HasValue)
			{
				return null;
			}

			var table = zonesDataSet.Tables["ZoneGroup"];
			// The id is concatenated into the filter text, for example "ZoneGroupId = 5"; only the
			// first matching row's Name is returned.
			var groupRows = table.Select("ZoneGroupId = " + zoneGroupId);

			if (groupRows.Length == 0)
			{
				throw new ArgumentException("The zone group could not be found.");
			}

			return groupRows[0].Field<string>("Name");
		}

		/// <summary>
		/// Copies new zone group ids to client zone groups.
		/// </summary>
		/// <param name="zonesDataSet">The zones data set.</param>
		private void UpdateZoneGroups(DataSet zonesDataSet)
		{
			// For each existing zone group of the selected group, an imported group with the same
			// name takes over the existing ZoneGroupId.
			var zoneGroupId = SelectedGroupId;
			var filter = GetGroupFilter(zoneGroupId);
			var clientZoneGroups = zonesDataSet.Tables["ZoneGroup"];
			var zoneGroups = (DataSource.SourceDataSet.Tables["ZoneGroup"]).Copy(filter);

			foreach (var zoneGroup in zoneGroups.AsEnumerable())
			{
				var zoneGroupName = zoneGroup["Name"];
				// Apostrophes in the name are doubled so that it stays a valid quoted literal in a
				// DataTable filter; O'Neil becomes 'O''Neil'.
				var filterOld = string.Format("Name = '{0}'", Convert.ToString(zoneGroupName).Replace("'", "''"));
				// Only rows in the Added state are searched, which are the imported groups not
				// matched so far.
				var matchingRows = clientZoneGroups.Select(filterOld, "", DataViewRowState.Added);

				if (matchingRows.Length > 1)
				{
					// Two imported groups with the same name cannot both map to one existing
					// group, so the import stops here.
					throw new InvalidOperationException("The data set contains multiple zone groups with the same name.");
				}

				if (matchingRows.Length == 1)
				{
					var matchingRow = matchingRows[0];

					matchingRow["ZoneGroupId"] = zoneGroup["ZoneGroupId"];
					// AcceptChanges moves the matched row out of the Added state. It is therefore
					// skipped by later searches in this loop and is no longer an added row in the
					// data set sent to the save.
					matchingRow.AcceptChanges();
				}
			}
		}

		/// <summary>
		/// Gets filter for zone objects based on group id.
		/// </summary>
		/// <param name="groupId">The group id.</param>
		/// <returns></returns>
		private static string GetGroupFilter(int? groupId)
		{
			// With no group, the filter selects rows whose GroupId is null; otherwise a group such
			// as 7 gives "GroupId = 7".
			if (!groupId.HasValue)
			{
				return "GroupId IS NULL";
			}

			return string.Format("GroupId = {0}", groupId);
		}

		/// <summary>
		/// Sets correct data for imported zones.
		/// </summary>
		/// <param name="zonesDataSet">The <see cref="DataSet"/> that contains imported data.</param>
		private void SetClientData(DataSet zonesDataSet)
		{
			var zoneGroupId = SelectedGroupId;

			// BeginLoadData suspends notifications, index maintenance and constraints while all
			// tables are rewritten; EndLoadData restores them.
			zonesDataSet.BeginLoadData();

			var tables = zonesDataSet.Tables.OfType<DataTable>();

			foreach (var table in tables)
			{
				var clientIdColumn = table.Columns["ClientId"];
				var groupIdColumn = table.Columns["GroupId"];

				// A table is skipped when it has no ClientId column and also either has no GroupId
				// column or no group is selected, since nothing would be written to it.
				if (clientIdColumn == null && (groupIdColumn == null || !zoneGroupId.HasValue))
				{
					continue;
				}

				foreach (var row in table.AsEnumerable())
				{
					if (clientIdColumn != null)
					{
						// Every row of a table with a ClientId column is assigned to
						// TrackData.ClientId, replacing whatever value the file contained.
						row[clientIdColumn] = TrackData.ClientId;
					}

					if (groupIdColumn != null && zoneGroupId.HasValue)
					{
						// GroupId is overwritten only when a group is selected; with no selection,
						// the file's GroupId values are kept.
						row[groupIdColumn] = zoneGroupId.Value;
					}
				}
			}

			zonesDataSet.EndLoadData();
		}

		/// <summary>
		///   Called when imported zones was saved (manage zones completed).
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">
		///   The <see cref="AsyncCompletedEventArgs" /> instance containing the event data.
		/// </param>
		/// <exception cref="System.Exception">
		///   The saving data finished with error.
		/// </exception>
		private void OnManageGeofencingZonesCompleted(object sender, AsyncCompletedEventArgs e)
		{
			// This handler runs for each ManageGeofencingZonesCompleted event of the service while
			// subscribed, which is from Load until FormClosed.
			var state = e.UserState as UserState;
			// The operation bookkeeping is undone before the error and cancel checks, so it
			// happens on every outcome.
			MainForm.Instance.RemoveAsyncOperation(state);
			Operations.ZonesImport.Stop();

			if (e.Error != null)
			{
				throw e.Error;
			}

			if (e.Cancelled)
			{
				return;
			}

			// On success, the window is closed on its own thread. The zone view is then reopened
			// through BeginInvoke on the main form, which queues that call instead of running it
			// inside this callback.
			this.Invoke(() =>
			{
				Close();

				MainForm.Instance.BeginInvoke(() =>
				{
					MainForm.Instance.ShowZones();
				});
			});
		}

		#endregion ICanImport implementation

		#region Constructor related methods

		/// <summary>
		///   Initializes a new instance of the <see cref="ZoneExplorer" /> class.
		/// </summary>
		public ZoneExplorer()
		{
			InitializeComponent();

			// Users without the right to modify zones get a read-only explorer; the ReadOnly block
			// further down disables the editors.
			if (!UserRights.GetInstance().CanModifyGeofencingZones())
			{
				ReadOnly = true;
			}

			var polyTypes = Enum.GetNames(typeof(PolygonType));
			var polyTypFriendlyNames = new Dictionary<string, int>();

			if (!UserRights.GetInstance().CanDrawGeozoneByTrack() && polyTypes.Contains(PolygonType.Track.ToString()))
			{
				// Poly Type - Track should be removed from combobox of polygon types if current layer doesn't have rights to draw geozones by track.
				// Button to calculate track geozone should be hided as well.
				polyTypes = polyTypes.Where(n => n != PolygonType.Track.ToString()).ToArray();
				btnGetTrack.Visible = false;
			}

			foreach (var polyT in polyTypes)
			{
				// Each member's display text comes from the resource named "PolygonType_<member>",
				// for example "PolygonType_Road". A missing or empty resource falls back to the
				// member name.
				var resKey = typeof(PolygonType).Name + "_" + polyT;
				var friendlyName = Resources.ResourceManager.GetString(resKey);

				if (string.IsNullOrEmpty(friendlyName))
				{
					friendlyName = polyT;
				}

				// The dictionary is keyed by display text, so every member's display text must
				// differ for Add to succeed.
				polyTypFriendlyNames.Add(friendlyName, (int)Enum.Parse(typeof(PolygonType), polyT));
			}

			polyTypeComboBox.DisplayMember = "Key";
			polyTypeComboBox.ValueMember = "Value";
			// Binding to the key/value pairs makes SelectedValue the boxed int of a PolygonType
			// member, which the handlers cast back to PolygonType.
			polyTypeComboBox.DataSource = polyTypFriendlyNames.ToArray();

			ListDataGridView = zoneExplorerGrid;
			_zoneGroupBindingSource = new BindingSource();

			// Both labels are rewritten to show distance units of the configured measurement
			// system.
			radiusLabel.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).FormatDistanceUnits(radiusLabel.Text);
			marginLabel.Text = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem).FormatDistanceUnits(marginLabel.Text);

			bindingNavigator.Items.Add(new ToolStripSeparator());

			// Three buttons are added to the navigator: show zones on the map, clear them from the
			// map, and a toggle for selecting a zone shape on the map.
			_showOnMapToolStripButton = new ToolStripButton(Resources.ShowOnMapToolStripButtonText, Resources.Map)
			{
				ToolTipText = Resources.ShowOnMapToolStripButtonText,
				DisplayStyle = ToolStripItemDisplayStyle.Image
			};
			_showOnMapToolStripButton.Click += showOnMapToolStripButton_Click;
			bindingNavigator.Items.Add(_showOnMapToolStripButton);

			_deleteFromMapToolStripButton = new ToolStripButton(Resources.DeleteZonesFromMap, Resources.ClearMap)
			{
				ToolTipText = Resources.DeleteZonesFromMap,
				DisplayStyle = ToolStripItemDisplayStyle.Image
			};
			_deleteFromMapToolStripButton.Click += deleteFromMapToolStripButton_Click;
			bindingNavigator.Items.Add(_deleteFromMapToolStripButton);

			bindingNavigator.Items.Add(new ToolStripSeparator());
			_selectOnMapToolStripButton = new ToolStripButton(Resources.ZoneSelectOnMap, Resources.select)
			{
				ToolTipText = Resources.ZoneSelectOnMap,
				DisplayStyle = ToolStripItemDisplayStyle.Image,
				CheckOnClick = true,
				Enabled = _selectOnMapToolStripButtonEnabled
			};
			_selectOnMapToolStripButton.CheckedChanged += selectOnMapToolStripButton_CheckedChanged;
			bindingNavigator.Items.Add(_selectOnMapToolStripButton);

			// These handlers are attached here. The grids' key, validation and popup handlers are
			// attached in InitializeComponent.
			zoneTypeTabControl.SelectedPageChanged += zoneTypeTabControl_SelectedIndexChanged;
			typeComboBox.SelectedValueChanged += typeComboBox_SelectedValueChanged;
			roadDataGridView.InvalidRowException += dataGridView_DataError;
			polygonGridView.InvalidRowException += dataGridView_DataError;

			// Map capture results arrive through this event; OnFormClosed detaches it.
			MapsManager.Default.GeoFencingZoneEvent += MapsManager_GeoFencingZoneEvent;

			// Selects the first polygon type and sets the road diameter editor to
			// RoadDiameterDefault (100).
			polyTypeComboBox.SelectedIndex = 0;
			roadZoneDiameterNumericUpDown.Value = Convert.ToDecimal(RoadDiameterDefault);

			// In read-only mode, every editor on the details page is disabled or made read-only.
			if (ReadOnly)
			{
				typeComboBox.Enabled = false;
				polyTypeComboBox.Enabled = false;
				polyDiameterNumericUpDown.Enabled = false;
				btnGetTrack.Enabled = false;

				nameTextBox.ReadOnly = true;
				commentTextBox.ReadOnly = true;
				zoneGroupComboBox.Enabled = false;
				marginTextBox.ReadOnly = true;
				typeComboBox.Enabled = false;
				enabledCheckBox.Enabled = false;
				groupComboBox.Enabled = false;

				leftTextBox.ReadOnly = true;
				topTextBox.ReadOnly = true;
				rightTextBox.ReadOnly = true;
				bottomTextBox.ReadOnly = true;

				radiusTextBox.ReadOnly = true;
				longitudeTextBox.ReadOnly = true;
				latitudeTextBox.ReadOnly = true;
			}

			// Without grouping, the group row of the layout is collapsed to zero height, and the
			// panel and group box shrink by that row's former height. For example, a 26-pixel row
			// makes both 26 pixels shorter.
			if (!UserRights.GetInstance().GroupingEnabled())
			{
				var sizeDecr = detailsTableLayoutPanel.RowStyles[detailsTableLayoutPanel.GetRow(groupComboBox)].Height;
				detailsTableLayoutPanel.RowStyles[detailsTableLayoutPanel.GetRow(groupComboBox)].Height = 0;
				groupComboBox.Visible = false;
				groupLabel.Visible = false;

				detailsTableLayoutPanel.Controls.Remove(groupLabel);
				detailsTableLayoutPanel.Controls.Remove(groupComboBox);

				detailsTableLayoutPanel.Size = new Size(detailsTableLayoutPanel.Width, detailsTableLayoutPanel.Height - (int)sizeDecr);
				propertiesGroupBox.Size = new Size(propertiesGroupBox.Width, propertiesGroupBox.Height - (int)sizeDecr);
			}

			// Moves the type combo box far outside its container so it is never seen. It still
			// holds the zone type, bound to the Type column and set from the tab control.
			typeComboBox.Location = new Point(Int32.MaxValue, Int32.MaxValue);
		}

		/// <summary>
		///   Initializes a new instance of the <see cref="ZoneExplorer" /> class.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		public ZoneExplorer(IDataSource dataSource)
			: this()
		{
			// Set data source for DataExplorer.
			DataSource = dataSource;
		}
		#endregion

		#region Properties

		/// <summary>
		/// Reads the zone type from the type combo box. When nothing is selected, it first selects
		/// the entry at the current tab index, so reading this property can change the selection. A
		/// null value maps to 0.
		/// </summary>
		public GeofencingZoneType CurrentZoneType
		{
			get
			{
				if (typeComboBox.SelectedValue == null)
				{
					typeComboBox.SelectedIndex = zoneTypeTabControl.SelectedTabPageIndex;
				}
				return (GeofencingZoneType)((short?)typeComboBox.SelectedValue ?? default(short));
			}
		}

		#endregion Properties

		#region Data binding methods

		/// <summary>
		///   Adds the details data bindings.
		/// </summary>
		protected override void AddDetailsDataBindings()
		{
			base.AddDetailsDataBindings();

			// One binding source per child table of the source data set; SetFilters later limits
			// each one to the current zone.
			_squareZoneBindingSource = new BindingSource(DataSource.SourceDataSet.Tables["SquareZone"], string.Empty);
			_circleZoneBindingSource = new BindingSource(DataSource.SourceDataSet.Tables["CircleZone"], string.Empty);
			_polygonZoneBindingSource = new BindingSource(DataSource.SourceDataSet.Tables["PolygonZone"], string.Empty);
			_roadPolygonZoneBindingSource = new BindingSource(DataSource.SourceDataSet.Tables["RoadZone"], string.Empty);
			_roadDiameterBindingSource = new BindingSource(DataSource.SourceDataSet.Tables["ZoneParameter"], string.Empty);

			// New polygon and road point rows get their ZoneId and Order from the TableNewRow
			// handlers. Their id columns accept null so rows can be added before ids are assigned.
			DataSource.SourceDataSet.Tables["PolygonZone"].TableNewRow += ZoneExplorer_TableNewRow;
			DataSource.SourceDataSet.Tables["PolygonZone"].Columns["PolygonZoneId"].AllowDBNull = true;

			DataSource.SourceDataSet.Tables["RoadZone"].TableNewRow += ZoneExplorer_RoadTableNewRow;
			DataSource.SourceDataSet.Tables["RoadZone"].Columns["RoadZoneId"].AllowDBNull = true;

			// Enables the type selectors only when the current zone is newly added.
			CheckZoneType();

			// A separate copy of ZoneGroup is used so the blank entry inserted at index 0 never
			// reaches the saved data. The key is dropped and ZoneGroupId may be null so that the
			// blank row, which has a null id, fits.
			var zoneGroupInfoTable = DataSource.SourceDataSet.Tables["ZoneGroup"].Copy();
			zoneGroupInfoTable.PrimaryKey = null;
			zoneGroupInfoTable.Columns["ZoneGroupId"].AllowDBNull = true;

			var emptyGroup = zoneGroupInfoTable.NewRow();
			zoneGroupInfoTable.Rows.InsertAt(emptyGroup, 0);
			_zoneGroupBindingSource.DataSource = zoneGroupInfoTable;
			_zoneGroupBindingSource.ListChanged += zoneGroupBindingSource_ListChanged;

			zoneGroupComboBox.DisplayMember = "Name";
			zoneGroupComboBox.ValueMember = "ZoneGroupId";
			// The blank first row lets the combo box show and store "no zone group".
			zoneGroupComboBox.DataSource = _zoneGroupBindingSource;

			typeComboBox.DisplayMember = "Value";
			typeComboBox.ValueMember = "Key";
			// The combo box keys are short type values, which the rest of the class also uses as
			// tab indexes.
			typeComboBox.DataSource = ((ZoneDataSource)DataSource).GeofencingZoneTypeDictionary;

			groupComboBox.DisplayMember = "Name";
			groupComboBox.ValueMember = "GroupId";
			groupComboBox.SelectedValueChanged += groupComboBox_SelectedValueChanged;

			// Group related code starts here.
			GroupBindingSource.DataSourceChanged += groupBindingSource_DataSourceChanged;

			// The group combo box gets the result of CreateGroupBindingSourceCopy.
			// groupBindingSource_DataSourceChanged replaces it whenever the shared source gets a
			// new data source.
			if (GroupBindingSource.DataSource != null)
			{
				groupComboBox.DataSource = CreateGroupBindingSourceCopy();   //set group binding source.
			}

			// Specify default zone properties.
			nameTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Name");
			commentTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Comment");
			// zoneGroupComboBox writes the selected ZoneGroupId into the zone row; the blank entry
			// writes null.
			zoneGroupComboBox.DataBindings.Add("SelectedValue", DataSource.BindingSource, "ZoneGroupId");
			marginTextBox.DataBindings.Add("Text", DataSource.BindingSource, "Margin");
			typeComboBox.DataBindings.Add("SelectedValue", DataSource.BindingSource, "Type");
			enabledCheckBox.DataBindings.Add("Checked", DataSource.BindingSource, "Enabled");
			groupComboBox.DataBindings.Add("SelectedValue", DataSource.BindingSource, "GroupId");

			// Specify specific form fields.
			leftTextBox.DataBindings.Add("Text", _squareZoneBindingSource, "LeftTopX");
			topTextBox.DataBindings.Add("Text", _squareZoneBindingSource, "LeftTopY");
			rightTextBox.DataBindings.Add("Text", _squareZoneBindingSource, "RightBottomX");
			bottomTextBox.DataBindings.Add("Text", _squareZoneBindingSource, "RightBottomY");

			radiusTextBox.DataBindings.Add("Text", _circleZoneBindingSource, "Radius");
			longitudeTextBox.DataBindings.Add("Text", _circleZoneBindingSource, "CentreX");
			latitudeTextBox.DataBindings.Add("Text", _circleZoneBindingSource, "CentreY");

			// The polygon and road grids edit the filtered child rows directly.
			polygonGridControl.DataSource = _polygonZoneBindingSource;
			polygonGridControl.DataMember = string.Empty;

			roadDataControl.DataSource = _roadPolygonZoneBindingSource;
			roadDataControl.DataMember = string.Empty;

			// Any change to polygon or road points marks the explorer dirty.
			_polygonZoneBindingSource.ListChanged += zoneBindingSource_ListChanged;
			_roadPolygonZoneBindingSource.ListChanged += zoneBindingSource_ListChanged;

			// Filters are applied once all bindings exist, so the first zone shows its zone groups
			// and child rows.
			SetZoneGroupFilter(SelectedGroupId);
			SetFilters();
		}

		/// <summary>
		///   Called when <see cref="DataExplorerBase.RejectChanges" /> operation is performed.
		/// </summary>
		protected override void OnRejectChanges()
		{
			base.OnRejectChanges();

			// After the base class rejects the zone row's changes, each child source's current row
			// is rolled back and re-read into its controls.
			if (_squareZoneBindingSource.Current != null)
			{
				((DataRowView)_squareZoneBindingSource.Current).Row.RejectChanges();
				_squareZoneBindingSource.ResetCurrentItem();
			}

			if (_circleZoneBindingSource.Current != null)
			{
				((DataRowView)_circleZoneBindingSource.Current).Row.RejectChanges();
				_circleZoneBindingSource.ResetCurrentItem();
			}

			if (_polygonZoneBindingSource.Current != null)
			{
				// A current row that is detached (a new grid row not yet added) or deleted is only
				// refreshed, not rolled back.
				if (((DataRowView)_polygonZoneBindingSource.Current).Row.RowState != DataRowState.Detached &&
					((DataRowView)_polygonZoneBindingSource.Current).Row.RowState != DataRowState.Deleted)
				{
					((DataRowView)_polygonZoneBindingSource.Current).Row.RejectChanges();
				}

				_polygonZoneBindingSource.ResetCurrentItem();
			}

			if (_roadPolygonZoneBindingSource.Current != null)
			{
				if (((DataRowView)_roadPolygonZoneBindingSource.Current).Row.RowState != DataRowState.Detached &&
					((DataRowView)_roadPolygonZoneBindingSource.Current).Row.RowState != DataRowState.Deleted)
				{
					((DataRowView)_roadPolygonZoneBindingSource.Current).Row.RejectChanges();
				}

				_roadPolygonZoneBindingSource.ResetCurrentItem();
			}

			if (_roadDiameterBindingSource.Current != null)
			{
				if (((DataRowView)_roadDiameterBindingSource.Current).Row.RowState != DataRowState.Detached &&
					((DataRowView)_roadDiameterBindingSource.Current).Row.RowState != DataRowState.Deleted)
				{
					((DataRowView)_roadDiameterBindingSource.Current).Row.RejectChanges();
				}
				_roadDiameterBindingSource.ResetCurrentItem();
			}

			// Resyncs the tabs and the type combo box with the restored Type value.
			SetSelectedType();
		}

		/// <summary>
		///   Called before <see cref="Save" /> operation is performed.
		/// </summary>
		/// <param name="e">An object that contains event data.</param>
		protected override void BeforeSave(CancelEventArgs e)
		{
			// For each child table, only the binding source of the current zone type commits its
			// pending edit. The others cancel theirs, so an unfinished edit on another shape's tab
			// is discarded.
			base.BeforeSave(e);
			if (_squareZoneBindingSource != null)
			{
				if (CurrentZoneType == GeofencingZoneType.Square)
				{
					_squareZoneBindingSource.EndEdit();
				}
				else
				{
					_squareZoneBindingSource.CancelEdit();
				}
			}

			if (_circleZoneBindingSource != null)
			{
				if (CurrentZoneType == GeofencingZoneType.Circle)
				{
					_circleZoneBindingSource.EndEdit();
				}
				else
				{
					_circleZoneBindingSource.CancelEdit();
				}
			}

			if (_polygonZoneBindingSource != null)
			{
				if (CurrentZoneType == GeofencingZoneType.Polygon)
				{
					_polygonZoneBindingSource.EndEdit();
				}
				else
				{
					_polygonZoneBindingSource.CancelEdit();
				}
			}

			if (_roadPolygonZoneBindingSource != null)
			{
				if (CurrentZoneType == GeofencingZoneType.Road)
				{
					_roadPolygonZoneBindingSource.EndEdit();
					// A road zone also commits its diameter parameter row, and other types cancel
					// it.
					_roadDiameterBindingSource.EndEdit();
				}
				else
				{
					_roadPolygonZoneBindingSource.CancelEdit();
					_roadDiameterBindingSource.CancelEdit();
				}
			}

			// ClearWrongTypeZones then handles the current zone, which requires a current zone row
			// with an int ZoneID.
			var ds = (ZoneDataSource)DataSource;
			ds.ClearWrongTypeZones((int)((DataRowView)ds.BindingSource.Current)["ZoneID"]);
		}

		/// <summary>
		///   Called when <see cref="DataExplorerBase.Save" /> operation is performed.
		/// </summary>
		protected override void OnSave()
		{
			base.OnSave();

			// After saving, the zone is no longer new, so the type selectors are disabled again.
			// The zone list is then reread by client; OnSelectedTabPageChanged merges coordinates
			// per zone.
			CheckZoneType();

			SetSelectedType();
			ZoneDataSource.Instance.ReadDataByClientWithoutCoordinatesAsync(TrackData.ClientId);
		}

		/// <summary>
		///   Called after save operation is performed.
		/// </summary>
		protected override void AfterSave()
		{
			base.AfterSave();

			// Drops the road table copy taken by AddNewGeoTunnel once its rows have been saved.
			RoadTableBackup = null;
		}

		/// <summary>
		/// Called when selected tab page has changed.
		/// </summary>
		protected override void OnSelectedTabPageChanged()
		{
			base.OnSelectedTabPageChanged();

			SetSelectedType();

			// Map selection is possible only on the details page of an editable explorer.
			if (tabControl.SelectedTabPage == detailsTabPage && !ReadOnly)
			{
				_selectOnMapToolStripButton.Enabled = true;
			}
			else
			{
				// Unchecking before disabling raises CheckedChanged, which leaves map capture mode
				// and redraws the zone.
				if (_selectOnMapToolStripButton.Checked)
				{
					_selectOnMapToolStripButton.Checked = false;
				}

				_selectOnMapToolStripButton.Enabled = false;
			}

			_selectOnMapToolStripButtonEnabled = _selectOnMapToolStripButton.Enabled;

			// Coordinates of the current zone are merged only when its details page opens. The
			// child filters and zone group list are then refreshed, and the zone group combo box
			// re-reads its bound value because its entry may only now be listed.
			if (tabControl.SelectedTabPage == detailsTabPage)
			{
				int zoneId;
				if (TryGetCurrentZoneId(out zoneId))
				{
					var ds = (ZoneDataSource)DataSource;
					ds.ReadAndMergeCoordinatesById(zoneId);
				}

				SetFilters();
				SetZoneGroupFilter();

				zoneGroupComboBox.DataBindings[0].ReadValue();
			}
		}
		#endregion Data binding methods

		/// <summary>
		/// Called when <see cref="DataExplorerBase.SelectedGroupId"/> has changed.
		/// </summary>
		/// <param name="e">The <see cref="SelectedGroupChangedEventArgs"/> instance containing the event data.</param>
		protected override void OnSelectedGroupChanged(SelectedGroupChangedEventArgs e)
		{
			base.OnSelectedGroupChanged(e);
			// The zone group list follows the group selected in the explorer.
			SetZoneGroupFilter(SelectedGroupId);
		}

		#region Event handlers

		/// <summary>
		/// Called when data source was changed. Hooks up binding source events.
		/// </summary>
		protected override void OnDataSourceChanged()
		{
			base.OnDataSourceChanged();

			// Every change of the current zone, or of its values, reapplies the child filters; a
			// change of position also resyncs the type controls.
			DataSource.BindingSource.CurrentItemChanged += BindingSource_CurrentItemChanged;
			DataSource.BindingSource.CurrentChanged += BindingSource_CurrentChanged;
		}

		/// <summary>
		///   Called in order to clear all unnecesary values.
		///   Note that this method doesn't do any specific validations. Please use <see cref="DataExplorerBase{T}.ValidateControls" />
		///   method for that.
		/// </summary>
		protected override void ClearUnnecessaryData()
		{
			// Acts only when the binding source is bound directly to a DataSet.
			var dataSet = DataSource.BindingSource.DataSource as DataSet;

			if (dataSet != null)
			{
				var zTable = dataSet.Tables["Zone"];
				var zParamTable = dataSet.Tables["ZoneParameter"];
				var roadDiameterZoneParameters = new List<DataRow>();

				foreach (DataRow cZone in zTable.Rows)
				{
					// Road zones keep their parameters; for every other type, road diameter rows
					// are collected. SetFilters creates such a row for any zone it shows, and this
					// step removes those of non-road zones.
					var zoneType = (GeofencingZoneType)Convert.ToInt32(cZone["Type"]);
					switch (zoneType) // remove parameters which belongs to other zone types
					{
						case GeofencingZoneType.Road:
							break;
						default:
							var zoneParameters = cZone.GetChildRows("ZoneParameterZone");
							foreach (var zParameter in zoneParameters)
							{
								var zParameterType = (ZoneParameterType)Convert.ToInt32(zParameter["ParameterTypeId"]);

								switch (zParameterType)
								{
									case ZoneParameterType.RoadDiameterMeters:
										roadDiameterZoneParameters.Add(zParameter);
										break;
								}
							}
							break;
					}
				}

				// Rows are removed after the walk, so the parameter table does not change while
				// child rows are being collected. Rows.Remove drops the rows outright instead of
				// marking them Deleted.
				foreach (var row in roadDiameterZoneParameters)
				{
					zParamTable.Rows.Remove(row);
				}
			}
		}

		/// <summary>
		///   Called before <see cref="DataExplorerBase.Save" /> method takes action.
		/// </summary>
		/// <returns>
		///   A value indicating whether controls values are valid.
		/// </returns>
		protected override bool ValidateControls()
		{
			var valid = true;
			// The checks use &= so every validator runs, even after one has already failed.
			valid &= nameRequiredFieldValidator.IsValid;

			if (typeComboBox.SelectedValue == null)
			{
				typeComboBox.SelectedIndex = zoneTypeTabControl.SelectedTabPageIndex;
			}

			// The selected value is unboxed as short, the type of the combo box keys.
			short zType = (short)typeComboBox.SelectedValue;

			if (zType == (short)GeofencingZoneType.Square)
			{
				valid &= topRequiredFieldValidator.IsValid;
				valid &= leftRequiredFieldValidator.IsValid;
				valid &= rightRequiredFieldValidator.IsValid;
				valid &= bottomRequiredFieldValidator.IsValid;
			}
			else if (zType == (short)GeofencingZoneType.Circle)
			{
				valid &= radiusRequiredFieldValidator.IsValid;
				valid &= latitudeRequiredFieldValidator.IsValid;
				valid &= longitudeRequiredFieldValidator.IsValid;
			}
			else if (zType == (short)GeofencingZoneType.Polygon)
			{
				// A blank new grid row (detached, with neither X nor Y) is cancelled, so it is
				// neither posted nor counted as a point.
				if (_polygonZoneBindingSource.Current != null)
				{
					var bindingRow = ((DataRowView)_polygonZoneBindingSource.Current).Row;
					if (bindingRow.RowState == DataRowState.Detached && bindingRow["X"] == DBNull.Value && bindingRow["Y"] == DBNull.Value)
					{
						((DataRowView)_polygonZoneBindingSource.Current).CancelEdit();
					}
				}

				// PostEditor commits the open cell and reports whether the value was valid; then
				// the editor closes.
				valid &= polygonGridView.PostEditor();
				polygonGridView.CloseEditor();

				// A polygon needs at least three points. With fewer, the error icon is placed at
				// the top right of the type tabs.
				if (_polygonZoneBindingSource.Count < 3)
				{
					valid = false;

					errorProvider.SetIconAlignment(zoneTypeTabControl, ErrorIconAlignment.TopRight);
					errorProvider.SetIconPadding(zoneTypeTabControl, -20);
					// The error text is cleared before the message is set.
					errorProvider.SetError(zoneTypeTabControl, string.Empty);
					errorProvider.SetError(zoneTypeTabControl, Resources.PleaseEnterAtLeastThreePoints);
				}
				else
				{
					errorProvider.SetError(zoneTypeTabControl, string.Empty);
				}
			}
			else if (zType == (short)GeofencingZoneType.Road)
			{
				if (_roadPolygonZoneBindingSource.Current != null)
				{
					var bindingRow = ((DataRowView)_roadPolygonZoneBindingSource.Current).Row;
					if (bindingRow.RowState == DataRowState.Detached && bindingRow["X"] == DBNull.Value && bindingRow["Y"] == DBNull.Value)
					{
						((DataRowView)_roadPolygonZoneBindingSource.Current).CancelEdit();
					}
				}

				valid &= roadDataGridView.PostEditor();
				roadDataGridView.CloseEditor();

				// A road needs at least two points; for example, a single road point fails with
				// the two-points message.
				if (_roadPolygonZoneBindingSource.Count < 2)
				{
					valid = false;

					errorProvider.SetIconAlignment(zoneTypeTabControl, ErrorIconAlignment.TopRight);
					errorProvider.SetIconPadding(zoneTypeTabControl, -20);
					errorProvider.SetError(zoneTypeTabControl, string.Empty);
					errorProvider.SetError(zoneTypeTabControl, Resources.PleaseEnterAtLeastTwoPoints);
				}
				else
				{
					errorProvider.SetError(zoneTypeTabControl, string.Empty);
				}
			}

			return valid;
		}

		/// <summary>
		///   Called when exiting edit mode.
		/// </summary>
		/// <param name="e">
		///   The <see cref="CancelEventArgs" /> instance containing the event data.
		/// </param>
		protected override void OnExitingEditMode(CancelEventArgs e)
		{
			base.OnExitingEditMode(e);

			//clear error provider while exiting from edit mode
            if (!e.Cancel)
            {
                // When leaving edit mode is not cancelled, all validators and the tab and zone
                // group errors are cleared.
                nameRequiredFieldValidator.Clear();
                topRequiredFieldValidator.Clear();
                leftRequiredFieldValidator.Clear();
                rightRequiredFieldValidator.Clear();
                bottomRequiredFieldValidator.Clear();
                radiusRequiredFieldValidator.Clear();
                latitudeRequiredFieldValidator.Clear();
                longitudeRequiredFieldValidator.Clear();

                errorProvider.SetError(zoneTypeTabControl, string.Empty);
                errorProvider.SetError(zoneGroupComboBox, string.Empty);
            }
		}

		/// <summary>
		///   Called when window is closed. Clears all displayed zones.
		/// </summary>
		/// <param name="e">
		///   The <see cref="FormClosedEventArgs" /> instance containing the event data.
		/// </param>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);

			// Only a close by the user removes the zones drawn on the map, and ends map capture if
			// it is on.
			if (e.CloseReason == CloseReason.UserClosing)
			{
				var dataSource = this.DataSource as ZoneDataSource;
				if (dataSource != null)
				{
					dataSource.ClearAllZones();
				}

				if (_selectOnMapToolStripButton.Checked)
				{
					MapsManager.Default.ExitGeoFencingCaptureMode();
				}
			}

			// Both subscriptions are dropped on every close, so MapsManager.Default and
			// SessionData.Service no longer call into this window.
			MapsManager.Default.GeoFencingZoneEvent -= MapsManager_GeoFencingZoneEvent;
			SessionData.Service.ManageGeofencingZonesCompleted -= OnManageGeofencingZonesCompleted;
		}

		private void zoneBindingSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			Dirty = true;
		}

		private void groupBindingSource_DataSourceChanged(object sender, EventArgs e)
		{
			// Refreshes the group combo box whenever the shared group source gets new data.
			groupComboBox.DataSource = CreateGroupBindingSourceCopy();
		}

		private void BindingSource_CurrentItemChanged(object sender, EventArgs e)
		{
			SetFilters();
		}

		private void BindingSource_CurrentChanged(object sender, EventArgs e)
		{
			CheckZoneType();
			SetSelectedType();
		}

		private void typeComboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			// A null selection is ignored.
			if (typeComboBox.SelectedValue != null)
			{
				SetSelectedType((short)typeComboBox.SelectedValue);
			}
		}

		private void zoneTypeTabControl_SelectedIndexChanged(object sender, TabPageChangedEventArgs e)
		{
			// The tab index is taken as the zone type, which relies on the tab order matching the
			// type values.
			SetSelectedType((short)zoneTypeTabControl.SelectedTabPageIndex);
		}

		private void ZoneExplorer_TableNewRow(object sender, DataTableNewRowEventArgs e)
		{
			// New points get a zone only when a zone is current. Order comes from
			// DataSourceBase.GetNextId over the Order column of the whole PolygonZone table.
			if (DataSource.BindingSource.Position != -1 && DataSource.BindingSource.Current != null)
			{
				e.Row["ZoneId"] = ((DataRowView)DataSource.BindingSource.Current)["ZoneId"];
				e.Row["Order"] = DataSourceBase.GetNextId(DataSource.SourceDataSet.Tables["PolygonZone"], "Order");
			}
		}

		private void ZoneExplorer_RoadTableNewRow(object sender, DataTableNewRowEventArgs e)
		{
			if (DataSource.BindingSource.Position != -1 && DataSource.BindingSource.Current != null)
			{
				e.Row["ZoneId"] = ((DataRowView)DataSource.BindingSource.Current)["ZoneId"];
				e.Row["Order"] = DataSourceBase.GetNextId(DataSource.SourceDataSet.Tables["RoadZone"], "Order");
			}
		}

		private void dataGridView_DataError(object sender, InvalidRowExceptionEventArgs e)
		{
			// A null coordinate gets its own message, and any other row error is shown with its
			// own text. Both branches display the error instead of throwing, except when the
			// sender is not a GridView.
			if (e.Exception is NoNullAllowedException)
			{
				var dataGridView = sender as GridView;
				if (dataGridView == null)
				{
					return;
				}

				e.ErrorText = Resources.EmptyCoordinateIsNotAllowed;
				e.ExceptionMode = ExceptionMode.DisplayError;
			}
			else
			{
				e.ExceptionMode = ExceptionMode.DisplayError;
			}
		}

		private void showOnMapToolStripButton_Click(object sender, EventArgs e)
		{
			// The button stays disabled while zones are being drawn.
			_showOnMapToolStripButton.Enabled = false;

			var dataSource = this.DataSource as ZoneDataSource;
			if (dataSource == null)
			{
				return;
			}

			// On the details page, or with one list row selected, the current zone is drawn with
			// the true flag. Otherwise each selected row is drawn with false, and the map is
			// zoomed to all zones once.
			if (tabControl.SelectedTabPage == detailsTabPage || ListDataGridView.SelectedRows.Count == 1)
			{
				dataSource.ShowOnMap((int)((DataRowView)DataSource.BindingSource.Current)["ZoneId"], true);
			}
			else
			{
				if (ListDataGridView.RowCount > 0 && ListDataGridView.SelectedRows.Count > 0)
				{
					foreach (DataGridViewRow row in ListDataGridView.SelectedRows)
					{
						// The grid row index is used as the binding source index, so grid order
						// and binding source order must match.
						dataSource.ShowOnMap((int)((DataRowView)DataSource.BindingSource[ListDataGridView.Rows.IndexOf(row)])["ZoneId"], false);
					}
					dataSource.ZoomToAllZones();
				}
			}

			_showOnMapToolStripButton.Enabled = true;
		}

		private void deleteFromMapToolStripButton_Click(object sender, EventArgs e)
		{
			var ds = (ZoneDataSource)DataSource;
			ds.ClearAllZones();
		}

		private void selectOnMapToolStripButton_CheckedChanged(object sender, EventArgs e)
		{
			var item = sender as ToolStripButton;
			// Acts only when a zone is current and its Type is set.
			if (item != null && DataSource.BindingSource.Current != null && ((DataRowView)DataSource.BindingSource.Current)["Type"] != DBNull.Value)
			{
				var ds = (ZoneDataSource)DataSource;
				var zoneId = (int)((DataRowView)DataSource.BindingSource.Current)["ZoneId"];

				if (item.Checked)
				{
					// The zone is removed from the map before capture starts. Its type enters
					// capture mode cast to GeoFenceZoneType by numeric value.
					ds.ClearZone(zoneId);

					if (typeComboBox.SelectedValue == null)
					{
						typeComboBox.SelectedIndex = zoneTypeTabControl.SelectedTabPageIndex;
					}

					var zoneType = (short)typeComboBox.SelectedValue;

					//  Enter mode when user wants to add new zone.
					MapsManager.Default.EnterGeoFencingCaptureMode((GeoFenceZoneType)zoneType);
					InfoToolStripLabelText = Resources.NoteDoubleClickToEndPolygonSelection;
				}
				else
				{
					// User wants to exit from zone add capture mode.
					MapsManager.Default.ExitGeoFencingCaptureMode();
					// Leaving capture redraws the zone from its current rows.
					ds.ShowOnMap(zoneId, false);
					InfoToolStripLabelText = string.Empty;
				}
			}
		}

		private void MapsManager_GeoFencingZoneEvent(object sender, GeoFenceZoneSelectedEventArgs e)
		{
			// The work is queued onto the window's thread with BeginInvoke, where the bound rows
			// and controls are changed.
			this.BeginInvoke(() =>
			{
				DataRow[] existingRows;
				DataRow bindingRow;

				switch (e.GeoFenceZoneType)
				{
					case GeoFenceZoneType.Square:

						// A square or circle capture overwrites the zone's existing child row;
						// when no such row exists, nothing is written.
						existingRows = ((DataRowView)DataSource.BindingSource.Current).Row.GetChildRows("ZoneSquareZone");
						if (existingRows.Length > 0)
						{
							bindingRow = existingRows[0];
							// Latitude goes to the Y columns and longitude to the X columns.
							bindingRow["LeftTopY"] = e.RectangleTopLeft.Lat;
							bindingRow["LeftTopX"] = e.RectangleTopLeft.Long;
							bindingRow["RightBottomY"] = e.RectangleBottomRight.Lat;
							bindingRow["RightBottomX"] = e.RectangleBottomRight.Long;
						}

						break;
					case GeoFenceZoneType.Circle:

						existingRows = ((DataRowView)DataSource.BindingSource.Current).Row.GetChildRows("ZoneCircleZone");
						if (existingRows.Length > 0)
						{
							bindingRow = existingRows[0];
							bindingRow["CentreY"] = e.CircleCenter.Lat;
							bindingRow["CentreX"] = e.CircleCenter.Long;
							bindingRow["Radius"] = e.CircleRadius;
						}

						break;
					case GeoFenceZoneType.Polygon:

						// A polygon capture with fewer than three points, or one made while the
						// Track type is selected, leaves the points unchanged.
						if (e.Points.Count >= 3)
						{
							if ((PolygonType)polyTypeComboBox.SelectedValue == PolygonType.Track)
							{
								break;
							}

							// Remove all existing rows since polyline was updated.
							while (0 < _polygonZoneBindingSource.Count)
							{
								((DataRowView)_polygonZoneBindingSource[0]).Delete();
							}

							// Poly keeps the captured points, and Road widens them with
							// GetPolyRoad using polyDiameterNumericUpDown. All old points were
							// deleted above, so the new points replace them.
							var locationPointsToAdd = new IGpsLocation[] { };
							switch (((PolygonType)polyTypeComboBox.SelectedValue))
							{
								case PolygonType.Poly:
									locationPointsToAdd = e.Points.ToArray();
									break;

								case PolygonType.Road:
									locationPointsToAdd = ((GetPolyRoad(e.Points).Cast<IGpsLocation>()).ToArray());
									break;

								case PolygonType.Track:
									break;
							}

							foreach (var loc in locationPointsToAdd)
							{
                                // Each new row gets its ZoneId and Order from
                                // ZoneExplorer_TableNewRow when NewRow is called.
                                var row = DataSource.SourceDataSet.Tables["PolygonZone"].NewRow();
								row["X"] = loc.Long;
								row["Y"] = loc.Lat;
								DataSource.SourceDataSet.Tables["PolygonZone"].Rows.Add(row);
							}
						}

						break;

					case GeoFenceZoneType.Road:

						// A road capture needs at least two points and replaces all existing road
						// points. The new rows get ZoneId and Order from
						// ZoneExplorer_RoadTableNewRow.
						if (e.Points.Count >= 2)
						{
							while (0 < _roadPolygonZoneBindingSource.Count)
							{
								((DataRowView)_roadPolygonZoneBindingSource[0]).Delete();
							}

							foreach (var loc in e.Points)
							{
								var row = DataSource.SourceDataSet.Tables["RoadZone"].NewRow();
								row["X"] = loc.Long;
								row["Y"] = loc.Lat;
								DataSource.SourceDataSet.Tables["RoadZone"].Rows.Add(row);
							}
						}
						break;
				}

				// Unchecks the select button, which leaves capture mode and redraws the zone, then
				// brings this window to the front.
				ExitZoneSelection();

				Activate();
			});
		} 

		/// <summary>
		///   Sets the filters.
		/// </summary>
		private void SetFilters()
		{
			// Needs a current zone whose ZoneId is set.
			if (DataSource.BindingSource.Position != -1 && DataSource.BindingSource.Current != null)
			{
				var cRow = DataSource.BindingSource.Current as DataRowView;
				if (cRow != null && cRow["ZoneId"] != DBNull.Value)
				{
					// Invariant culture keeps the number in the filter free of culture formatting;
					// ZoneId 42 gives "ZoneId = 42".
					_squareZoneBindingSource.Filter = string.Format(CultureInfo.InvariantCulture, ZoneFilterFormat, cRow["ZoneId"]);
					_circleZoneBindingSource.Filter = string.Format(CultureInfo.InvariantCulture, ZoneFilterFormat, cRow["ZoneId"]);
					_polygonZoneBindingSource.Filter = string.Format(CultureInfo.InvariantCulture, ZoneFilterFormat, cRow["ZoneId"]);
					_roadPolygonZoneBindingSource.Filter = string.Format(CultureInfo.InvariantCulture, ZoneFilterFormat, cRow["ZoneId"]);
					_roadDiameterBindingSource.Filter = string.Format(CultureInfo.InvariantCulture, "ZoneId = {0} AND ParameterTypeId = {1}", cRow["ZoneId"], (short)ZoneParameterType.RoadDiameterMeters);

					// The diameter editor is rebound on each call to the current parameter row.
					roadZoneDiameterNumericUpDown.DataBindings.Clear();
					// A zone without a road diameter row gets one with RoadDiameterDefault (100).
					// EndEdit commits it into ZoneParameter, so it passes the filter.
					// ClearUnnecessaryData removes it again for non-road zones.
					if (_roadDiameterBindingSource.Count == 0)
					{
						var row = (DataRowView)_roadDiameterBindingSource.AddNew();
						row["ZoneId"] = cRow["ZoneId"];
						row["ParameterTypeId"] = (short)ZoneParameterType.RoadDiameterMeters;
						row["NumericValue"] = RoadDiameterDefault;
						_roadDiameterBindingSource.EndEdit();
					}

					if (_roadDiameterBindingSource.Current != null)
					{
						// OnPropertyChanged writes each change of the spin value straight into the
						// row.
						roadZoneDiameterNumericUpDown.DataBindings.Add("Value", _roadDiameterBindingSource.Current, "NumericValue",
							false, DataSourceUpdateMode.OnPropertyChanged);
					}

					// The type tab is chosen from the zone's Type column; a value outside the four
					// cases leaves the tab unchanged.
					if (cRow["Type"] != DBNull.Value)
					{
						Int16 type = (short)cRow["Type"];
						switch (type)
						{
							case (int)GeofencingZoneType.Square:
								zoneTypeTabControl.SelectedTabPage = squareTabPage;
								break;
							case (int)GeofencingZoneType.Circle:
								zoneTypeTabControl.SelectedTabPage = circleTabPage;
								break;
							case (int)GeofencingZoneType.Polygon:
								zoneTypeTabControl.SelectedTabPage = polygonTabPage;
								break;
							case (int)GeofencingZoneType.Road:
								zoneTypeTabControl.SelectedTabPage = roadPolygonTabPage;
								break;
						}
					}
				}
			}
		}

		/// <summary>
		///   Checks the zone type.
		/// </summary>
		private void CheckZoneType()
		{
			// The type and polygon type can be chosen only for a new zone. The diameter and Get
			// Track controls are enabled only when Track is selected, and otherwise keep their
			// state. For existing zones, all four are disabled.
			if (NewAdded)
			{
				typeComboBox.Enabled = true;
				polyTypeComboBox.Enabled = true;

				if (polyTypeComboBox.SelectedValue != null && (int)(polyTypeComboBox.SelectedValue) == (int)PolygonType.Track)
				{
					polyDiameterNumericUpDown.Enabled = true;
					btnGetTrack.Enabled = true;
				}
			}
			else
			{
				typeComboBox.Enabled = false;
				polyTypeComboBox.Enabled = false;

				polyDiameterNumericUpDown.Enabled = false;
				btnGetTrack.Enabled = false;
			}
		}

		/// <summary>
		///   Sets the type of the selected.
		/// </summary>
		private void SetSelectedType()
		{
			// Uses the current zone's Type when it is set.
			if (DataSource.BindingSource.Position != -1 && DataSource.BindingSource.Current != null)
			{
				if (((DataRowView)DataSource.BindingSource.Current)["Type"] != DBNull.Value)
				{
					SetSelectedType((short)((DataRowView)DataSource.BindingSource.Current)["Type"]);
				}
			}
		}

		/// <summary>
		///   Sets the type of the selected.
		/// </summary>
		/// <param name="type"> The type. </param>
		private void SetSelectedType(short type)
		{
			// Types outside 0 to Road are ignored, as are calls made before the tab control
			// exists.
			if (type < 0 || type > (int)GeofencingZoneType.Road || !zoneTypeTabControl.Created)
			{
				return;
			}

			// Dirty is saved here and restored at the end, so these UI changes do not mark the
			// zone as edited.
			var dirty = Dirty;

			if (zoneTypeTabControl.SelectedTabPageIndex != type || typeComboBox.SelectedValue == null
				|| ((short)typeComboBox.SelectedValue) != type || NewAdded)
			{
				// No need to insert tabpages again into tabpages collection.
				if (zoneTypeTabControl.TabPages.Count != 4)
				{
					// Missing pages are put back at fixed positions 0 to 3, so the page index
					// equals the type value again.
					if (!zoneTypeTabControl.TabPages.Contains(squareTabPage))
					{
						zoneTypeTabControl.TabPages.Insert(0, squareTabPage);
					}
					if (!zoneTypeTabControl.TabPages.Contains(circleTabPage))
					{
						zoneTypeTabControl.TabPages.Insert(1, circleTabPage);
					}
					if (!zoneTypeTabControl.TabPages.Contains(polygonTabPage))
					{
						zoneTypeTabControl.TabPages.Insert(2, polygonTabPage);
					}
					if (!zoneTypeTabControl.TabPages.Contains(roadPolygonTabPage))
					{
						zoneTypeTabControl.TabPages.Insert(3, roadPolygonTabPage);
					}
				}
			}

			if (zoneTypeTabControl.SelectedTabPageIndex != type)
			{
				// The handler is detached while the page changes, so it does not call back into
				// this method.
				zoneTypeTabControl.SelectedPageChanged -= zoneTypeTabControl_SelectedIndexChanged;
				zoneTypeTabControl.SelectedTabPageIndex = type;
				zoneTypeTabControl.SelectedPageChanged += zoneTypeTabControl_SelectedIndexChanged;
			}

			// A new zone writes the chosen type into its row and keeps all pages. An existing zone
			// keeps only its own page; for example, an existing circle zone is left with only the
			// circle page.
			if (NewAdded)
			{
				((DataRowView)DataSource.BindingSource.Current)["Type"] = type;
			}
			else
			{
				if (type != (short)GeofencingZoneType.Square && zoneTypeTabControl.Contains(squareTabPage))
				{
					zoneTypeTabControl.TabPages.Remove(squareTabPage);
				}
				if (type != (short)GeofencingZoneType.Circle && zoneTypeTabControl.Contains(circleTabPage))
				{
					zoneTypeTabControl.TabPages.Remove(circleTabPage);
				}
				if (type != (short)GeofencingZoneType.Polygon && zoneTypeTabControl.Contains(polygonTabPage))
				{
					zoneTypeTabControl.TabPages.Remove(polygonTabPage);
				}
				if (type != (short)GeofencingZoneType.Road && zoneTypeTabControl.Contains(roadPolygonTabPage))
				{
					zoneTypeTabControl.TabPages.Remove(roadPolygonTabPage);
				}
			}

			if (typeComboBox.SelectedValue == null || ((short)typeComboBox.SelectedValue) != type)
			{
				// The same detach pattern keeps the combo box change from re-entering this method.
				typeComboBox.SelectedValueChanged -= typeComboBox_SelectedValueChanged;
				typeComboBox.SelectedValue = type;
				typeComboBox.SelectedValueChanged += typeComboBox_SelectedValueChanged;
			}

			Dirty = dirty;
		}

		/// <summary>
		/// Makes given points list a path's list representation of specified diameter.
		/// </summary>
		/// <param name="oldCollect">The old location points.</param>
		/// <returns></returns>
		private GpsLocation[] GetPolyRoad(ICollection<IGpsLocation> oldCollect)
		{
			// Divides the spin value (1 to 1000, 10 by default) by 199999; for example, 10 gives
			// about 0.00005, which is passed to PolygonRoad.GetPolygonRoad as the path width.
			var lineDiameterInDegrees = Convert.ToDouble(polyDiameterNumericUpDown.Value) / 199999d;
			var polyRoad = PolygonRoad.GetPolygonRoad(oldCollect, lineDiameterInDegrees);
			return polyRoad;
		}

		/// <summary>
		/// Exits the selection of the zone.
		/// </summary>
		private void ExitZoneSelection()
		{
			// Re-posts itself to the window's thread when called from another thread.
			if (InvokeRequired)
			{
				BeginInvoke(new MethodInvoker(ExitZoneSelection));
			}
			else
			{
				// Unchecking raises CheckedChanged, which exits capture mode and redraws the zone.
				_selectOnMapToolStripButton.Checked = false;
			}
		}

		/// <summary>
		/// Sets the zone group filter.
		/// </summary>
		private void SetZoneGroupFilter()
		{
			int? groupId = null;

			// Null and DBNull selections both mean no group.
			if (groupComboBox.SelectedValue != null && groupComboBox.SelectedValue != DBNull.Value)
			{
				groupId = (int)groupComboBox.SelectedValue;
			}

			SetZoneGroupFilter(groupId);
		}

		/// <summary>
		/// Sets the zone group filter.
		/// </summary>
		/// <param name="groupId">The group id.</param>
		private void SetZoneGroupFilter(int? groupId)
		{
			string filterExpression;

			// A positive id lists the group's zone groups plus any row with a null ZoneGroupId,
			// which keeps the blank first entry; 7 gives "GroupId = 7 OR ZoneGroupId IS NULL".
			// Zero, negative or null ids list only rows with a null GroupId.
			if (groupId.HasValue && groupId.Value > 0)
			{
				filterExpression = string.Format(CultureInfo.InvariantCulture, GroupFilterFormat, groupId);
			}
			else
			{
				filterExpression = "GroupId IS NULL";
			}

			_zoneGroupBindingSource.Filter = filterExpression;
		}

		/// <summary>
		/// Handles the SelectedValueChanged event of the groupComboBox control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void groupComboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			SetZoneGroupFilter();
		}

		/// <summary>
		/// Called when zone groups list has changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.ComponentModel.ListChangedEventArgs"/> instance containing the event data.</param>
		private void zoneGroupBindingSource_ListChanged(object sender, ListChangedEventArgs e)
		{
			// A filter change raises Reset. On Reset, a real selection falls back to the blank
			// entry, since the chosen group may no longer be listed.
			if (e.ListChangedType == ListChangedType.Reset)
			{
				if (zoneGroupComboBox.SelectedIndex > 0)
				{
					zoneGroupComboBox.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Called when polygon type selection has changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void polyTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Poly uses neither diameter nor track, and Road uses a diameter. Track uses both and
			// ends any running map capture.
			var polyType = (PolygonType)polyTypeComboBox.SelectedValue;

			switch (polyType)
			{
				case PolygonType.Poly:
					btnGetTrack.Enabled = false;
					polyDiameterNumericUpDown.Enabled = false;
					break;
				case PolygonType.Road:
					btnGetTrack.Enabled = false;
					polyDiameterNumericUpDown.Enabled = true;
					break;
				case PolygonType.Track:
					MapsManager.Default.ExitGeoFencingCaptureMode();
					btnGetTrack.Enabled = true;
					polyDiameterNumericUpDown.Enabled = true;
					break;
			}
		}

		/// <summary>
		/// Called when zone group selection has changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void zoneGroupComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Picking a real zone group clears the error on this combo box; the blank entry at
			// index 0 does not clear it.
			if (zoneGroupComboBox.Items.Count > 0 && zoneGroupComboBox.SelectedIndex > 0)
			{
				errorProvider.SetError(zoneGroupComboBox, string.Empty);
			}
		}

		/// <summary>
		/// Called when button Get Track clicked
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void btnGetTrack_Click(object sender, EventArgs e)
		{
			TimeSpan currentTrackTimeSpan;
			// A loaded track longer than the configured duration is refused; when no duration is
			// available, the check is skipped.
			if (MainForm.Instance.TrackForm.TryGetTrackDuration(out currentTrackTimeSpan))
			{
				if (currentTrackTimeSpan > AppConfig.Default.GeofencingTrackDurationTimeSpan)
				{
					XtraMessageBox.Show(Resources.LoadedTrackDurationExceeds);
					return;
				}
			}

			// The last polyline on the map is the source; a missing or empty polyline is refused.
			var polyLine = MapsManager.Default.GetLastPolyline();
			if (polyLine == null || (polyLine.Points.Count < 1))
			{
				XtraMessageBox.Show(Resources.PleaseDrawTrack);
				return;
			}

			var zoneDs = this.DataSource as ZoneDataSource;
			var zoneId = (int)((DataRowView)DataSource.BindingSource.Current)["ZoneId"];
			if (zoneDs != null)
			{
				// The zone is removed from the map. Then pending changes of the whole PolygonZone
				// table, not only this zone's, are rolled back before new points are added.
				zoneDs.ClearZone(zoneId);
			}

			DataSource.SourceDataSet.Tables["PolygonZone"].RejectChanges();

			double sumTrackLenght = 0;
			var pointsTrack = new List<IGpsLocation>(polyLine.Points);

			// A point closer than 0.010 to its predecessor, as measured by GpsUtil.Distance, is
			// removed unless it is the last point. Stepping i back makes the next point compare
			// with the same predecessor.
			for (var i = 1; i < pointsTrack.Count; i++)
			{
				var distanceBetweenLocations = GpsUtil.Distance(pointsTrack[i - 1], pointsTrack[i]);
				/*
				 * If distance between locations is too small - zero, we need to eliminate it so no zero paths would distort zone shape.
				 */
				if (distanceBetweenLocations < 0.010 && i < (pointsTrack.Count - 1))
				{
					pointsTrack.RemoveAt(i);
					i--;
					continue;
				}

				// The length adds up per kept segment. When it passes GeofencingTrackLength, the
				// user is told and the points after i are removed, keeping point i. Example: with
				// a limit of 10 and four segments of 4 between P0 and P4, the sum at i=3 is 12, so
				// RemoveRange(4, 1) drops P4, leaving P0 to P3 with a length of 12.
				var trackLenght = sumTrackLenght += distanceBetweenLocations;
				if (trackLenght > AppConfig.Default.GeofencingTrackLength)
				{
					XtraMessageBox.Show("Maximum allowed track length exceeded");

					if (i >= (pointsTrack.Count - 1))
					{
						break;
					}

					pointsTrack.RemoveRange(i + 1, pointsTrack.Count - i - 1);
					break;
				}
			}

			// The kept path is widened into an outline and appended as new PolygonZone rows, which
			// get ZoneId and Order from ZoneExplorer_TableNewRow. The zone is then drawn on the
			// map.
			var routeTrack = GetPolyRoad(pointsTrack);
			foreach (var rPoint in routeTrack)
			{
				var row = DataSource.SourceDataSet.Tables["PolygonZone"].NewRow();
				row["X"] = rPoint.Long;
				row["Y"] = rPoint.Lat;
				DataSource.SourceDataSet.Tables["PolygonZone"].Rows.Add(row);
			}

			if(zoneDs != null)
				zoneDs.ShowOnMap(zoneId, true);
		}

		/// <summary>
		/// Adds new geotunnel to Road Zone data table.
		/// </summary>
		/// <param name="points">The points.</param>
		public void AddNewGeoTunnel(IEnumerable<IGpsLocation> points)
		{
			// Add new geozone.
			AddNew();

			// Select proper zone to add data for.
			zoneTypeTabControl.SelectedTabPage = roadPolygonTabPage;
			// Add ability to rollback changes if needed
			var roadTable = DataSource.SourceDataSet.Tables["ROADZONE"];
			// A full copy of the road table is kept in RoadTableBackup for rollback; AfterSave
			// clears it.
			RoadTableBackup = roadTable.Copy();

			// Rows are built in an empty clone and then merged in. The clone's rows do not raise
			// the real table's TableNewRow, so ZoneId and Order are set here, with Order counting
			// 1, 2, 3 from the first point.
			var tt = roadTable.Clone();
			
			var cRow = DataSource.BindingSource.Current as DataRowView;

			// Without a current row, no points are added, although the backup has already been
			// taken.
			if (cRow == null)
			{
				return;
			}
			var zoneId = (int)cRow["ZoneId"];
			// Pending window messages are processed before and after the points are loaded.
			Application.DoEvents();
			tt.BeginLoadData();
			var locations = points.ToList();
			for (var i = 0; i < locations.Count; i++)
			{
				var row = tt.NewRow();
				row["ZoneId"] = zoneId;
				row["X"] = locations[i].Long;
				row["Y"] = locations[i].Lat;
				row["Order"] = (i + 1);
				tt.Rows.Add(row);
			}
			tt.EndLoadData();
			// Merge adds the built rows to ROADZONE; the table lookup by name ignores case when
			// only one table matches.
			roadTable.Merge(tt);
			Application.DoEvents();
		}

		/// <summary>
		/// Data grid view on validating editor. Checks if values of coordinates are set.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="BaseContainerValidateEditorEventArgs" /> instance containing the event data.</param>
		private void dataGridView_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			var dataGridView = sender as GridView;
			var value = e.Value == null ? null : e.Value.ToString();
			double val;

			// Null or empty text is rejected as a missing coordinate.
			if (String.IsNullOrEmpty(value) && !Double.TryParse(value, out val))
			{
				e.ErrorText = Resources.CoordinateRequired;
				e.Valid = false;
			}
			else if (dataGridView != null && dataGridView.FocusedColumn.FieldName == "Y" && Double.TryParse(value, out val))
			{
				// Values in the Y column must lie in -85 to 85, and values in the X column in -180
				// to 180; for example, 90 in Y fails.
				if (val < -85 || val > 85)
				{
					e.ErrorText = string.Format(Resources.LatitudeMustBeBetween, -85, 85);
					e.Valid = false;
				}
			}
			else if (dataGridView != null && dataGridView.FocusedColumn.FieldName == "X" && Double.TryParse(value, out val))
			{
				if (val < -180 || val > 180)
				{
					e.ErrorText = string.Format(Resources.LongitudeMustBeBetween, -180, 180);
					e.Valid = false;
				}
			}

			// A valid value clears any earlier error text.
			if (e.Valid)
			{
				e.ErrorText = string.Empty;
			}
		}

		/// <summary>
		/// Data grid view row deleted event handler.
		/// </summary>
		/// <param name="sender"> The sender. </param>
		/// <param name="e"> The <see cref="System.Windows.Forms.KeyEventArgs" /> instance containing the event data. </param>
		private void dataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
			{
				var dataGridView = sender as GridView;
				if (dataGridView != null)
				{
					// Delete removes all selected point rows and marks the explorer dirty.
					dataGridView.DeleteSelectedRows();
					Dirty = true;
				}
			}
		}

		/// <summary>
		/// Suppresses the popup menu of the grid.
		/// </summary>
		/// <param name="sender"> </param>
		/// <param name="e"> </param>
		private void dataGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			// The point grids show no context menu.
			e.Allow = false;
		}
		#endregion Event handlers

		/// <summary>
		/// Tries to get current zone id.
		/// </summary>
		/// <param name="zoneId">The zone id.</param>
		/// <returns><see langword="true"/> if data was retrieved succesfuly.</returns>
		private bool TryGetCurrentZoneId(out int zoneId)
		{
			// Returns -1 and false when no zone is current or its ZoneId is null.
			var cRow = DataSource.BindingSource.Current as DataRowView;
			if (cRow != null && cRow["ZoneId"] != DBNull.Value)
			{
				zoneId = (int)((DataRowView)DataSource.BindingSource.Current)["ZoneId"];
				return true;
			}

			zoneId = -1;
			return false;
		}

		/// <summary>
		/// Called when Zone Explorer content window was loaded.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void OnZoneExplorerLoad(object sender, EventArgs e)
		{
			// The save completion handler is attached here and removed in OnFormClosed; import and
			// export become available only from this point.
			SessionData.Service.ManageGeofencingZonesCompleted += OnManageGeofencingZonesCompleted;
			CanImport = true;
			CanExport = true;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the components container, which holds the validators and the error
			// provider.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Owns the validators and the error provider created with it; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private ZoneExplorerGrid zoneExplorerGrid;
		private System.Windows.Forms.GroupBox propertiesGroupBox;
		private System.Windows.Forms.TableLayoutPanel detailsTableLayoutPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.TextBox commentTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label zoneGroupLabel;
		private System.Windows.Forms.ComboBox zoneGroupComboBox;
		private System.Windows.Forms.Label marginLabel;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox typeComboBox;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox enabledCheckBox;
		private System.Windows.Forms.TextBox marginTextBox;
		private DevExpress.XtraTab.XtraTabControl zoneTypeTabControl;
		private DevExpress.XtraTab.XtraTabPage squareTabPage;
		private DevExpress.XtraTab.XtraTabPage circleTabPage;
		private DevExpress.XtraTab.XtraTabPage polygonTabPage;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox leftTextBox;
		private System.Windows.Forms.TextBox topTextBox;
		private System.Windows.Forms.TextBox rightTextBox;
		private System.Windows.Forms.TextBox bottomTextBox;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.Label radiusLabel;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox radiusTextBox;
		private System.Windows.Forms.TextBox latitudeTextBox;
		private System.Windows.Forms.TextBox longitudeTextBox;
		/// <summary>
		/// Each validator checks the text box set as its ControlToValidate; ValidateControls reads
		/// the validators for the current zone type.
		/// </summary>
		private tavl.DataExplorer.RequiredFieldValidator nameRequiredFieldValidator;
		private tavl.DataExplorer.RequiredFieldValidator leftRequiredFieldValidator;
		private tavl.DataExplorer.RequiredFieldValidator topRequiredFieldValidator;
		private tavl.DataExplorer.RequiredFieldValidator rightRequiredFieldValidator;
		private tavl.DataExplorer.RequiredFieldValidator bottomRequiredFieldValidator;
		private tavl.DataExplorer.RequiredFieldValidator radiusRequiredFieldValidator;
		private tavl.DataExplorer.RequiredFieldValidator latitudeRequiredFieldValidator;
		private tavl.DataExplorer.RequiredFieldValidator longitudeRequiredFieldValidator;
		/// <summary>
		/// Shows the point count error set in ValidateControls and the zone group error cleared in
		/// OnExitingEditMode.
		/// </summary>
		private ErrorProviderFix errorProvider;
		private System.Windows.Forms.ComboBox groupComboBox;
		private System.Windows.Forms.Label groupLabel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox polyTypeComboBox;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.NumericUpDown polyDiameterNumericUpDown;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private DevExpress.XtraEditors.SimpleButton btnGetTrack;
		private DevExpress.XtraTab.XtraTabPage roadPolygonTabPage;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.NumericUpDown roadZoneDiameterNumericUpDown;
		private System.Windows.Forms.Label label3;
		private DevExpress.XtraGrid.GridControl roadDataControl;
		private DevExpress.XtraGrid.Views.Grid.GridView roadDataGridView;
		private DevExpress.XtraGrid.Columns.GridColumn roadLatitude;
		private DevExpress.XtraGrid.Columns.GridColumn roadLongitude;
		private DevExpress.XtraGrid.GridControl polygonGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView polygonGridView;
		private DevExpress.XtraGrid.Columns.GridColumn polygonLatitude;
		private DevExpress.XtraGrid.Columns.GridColumn polygonLongitude;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZoneExplorer));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.zoneExplorerGrid = new ZoneExplorerGrid();
			this.propertiesGroupBox = new System.Windows.Forms.GroupBox();
			this.detailsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.groupLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.commentTextBox = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.zoneGroupLabel = new System.Windows.Forms.Label();
			this.zoneGroupComboBox = new System.Windows.Forms.ComboBox();
			this.marginLabel = new System.Windows.Forms.Label();
			this.marginTextBox = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.enabledCheckBox = new System.Windows.Forms.CheckBox();
			this.groupComboBox = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.typeComboBox = new System.Windows.Forms.ComboBox();
			this.zoneTypeTabControl = new DevExpress.XtraTab.XtraTabControl();
			this.squareTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.leftTextBox = new System.Windows.Forms.TextBox();
			this.topTextBox = new System.Windows.Forms.TextBox();
			this.rightTextBox = new System.Windows.Forms.TextBox();
			this.bottomTextBox = new System.Windows.Forms.TextBox();
			this.circleTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.radiusLabel = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.radiusTextBox = new System.Windows.Forms.TextBox();
			this.latitudeTextBox = new System.Windows.Forms.TextBox();
			this.longitudeTextBox = new System.Windows.Forms.TextBox();
			this.polygonTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.polygonGridControl = new DevExpress.XtraGrid.GridControl();
			this.polygonGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.polygonLatitude = new DevExpress.XtraGrid.Columns.GridColumn();
			this.polygonLongitude = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.polyDiameterNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.polyTypeComboBox = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.btnGetTrack = new DevExpress.XtraEditors.SimpleButton();
			this.roadPolygonTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.roadDataControl = new DevExpress.XtraGrid.GridControl();
			this.roadDataGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.roadLatitude = new DevExpress.XtraGrid.Columns.GridColumn();
			this.roadLongitude = new DevExpress.XtraGrid.Columns.GridColumn();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.roadZoneDiameterNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			this.nameRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator(this.components);
			this.leftRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator(this.components);
			this.topRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator(this.components);
			this.rightRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator(this.components);
			this.bottomRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator(this.components);
			this.radiusRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator(this.components);
			this.latitudeRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator(this.components);
			this.longitudeRequiredFieldValidator = new tavl.DataExplorer.RequiredFieldValidator(this.components);
			this.errorProvider = new ErrorProviderFix(this.components);
			((System.ComponentModel.ISupportInitialize)(this.GroupBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
			this.tabControl.SuspendLayout();
			this.listTabPage.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.detailsTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zoneExplorerGrid)).BeginInit();
			this.propertiesGroupBox.SuspendLayout();
			this.detailsTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.zoneTypeTabControl)).BeginInit();
			this.zoneTypeTabControl.SuspendLayout();
			this.squareTabPage.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.circleTabPage.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.polygonTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.polygonGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.polygonGridView)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.polyDiameterNumericUpDown)).BeginInit();
			this.roadPolygonTabPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.roadDataControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.roadDataGridView)).BeginInit();
			this.tableLayoutPanel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.roadZoneDiameterNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.SelectedTabPage = this.listTabPage;
			resources.ApplyResources(this.tabControl, "tabControl");
			// 
			// listTabPage
			// 
			this.listTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("listTabPage.Appearance.PageClient.BackColor")));
			this.listTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.listTabPage.Controls.Add(this.zoneExplorerGrid);
			resources.ApplyResources(this.listTabPage, "listTabPage");
			// 
			// toolStripContainer
			// 
			this.toolStripContainer.BottomToolStripPanelVisible = true;
			// 
			// toolStripContainer.ContentPanel
			// 
			resources.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
			this.toolStripContainer.LeftToolStripPanelVisible = true;
			this.toolStripContainer.RightToolStripPanelVisible = true;
			resources.ApplyResources(this.toolStripContainer, "toolStripContainer");
			this.toolStripContainer.TopToolStripPanelVisible = true;
			// 
			// detailsTabPage
			// 
			this.detailsTabPage.Appearance.PageClient.BackColor = ((System.Drawing.Color)(resources.GetObject("detailsTabPage.Appearance.PageClient.BackColor")));
			this.detailsTabPage.Appearance.PageClient.Options.UseBackColor = true;
			this.detailsTabPage.Controls.Add(this.zoneTypeTabControl);
			this.detailsTabPage.Controls.Add(this.propertiesGroupBox);
			resources.ApplyResources(this.detailsTabPage, "detailsTabPage");
			// 
			// zoneExplorerGrid
			// 
			this.zoneExplorerGrid.AllowUserToAddRows = false;
			this.zoneExplorerGrid.AllowUserToEditColumns = false;
			this.zoneExplorerGrid.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
			dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.zoneExplorerGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.zoneExplorerGrid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.zoneExplorerGrid.BackgroundColor = System.Drawing.Color.FromArgb(221, 236, 254);
			this.zoneExplorerGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			resources.ApplyResources(this.zoneExplorerGrid, "zoneExplorerGrid");
			this.zoneExplorerGrid.MultiSelect = false;
			this.zoneExplorerGrid.Name = "zoneExplorerGrid";
			this.zoneExplorerGrid.ReadOnly = true;
			this.zoneExplorerGrid.RowHeadersVisible = false;
			dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(231, 242, 254);
			dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			this.zoneExplorerGrid.RowsDefaultCellStyle = dataGridViewCellStyle2;
			this.zoneExplorerGrid.SaveSettings = true;
			this.zoneExplorerGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.zoneExplorerGrid.SettingsKey = "ZoneExplorerGrid";
			this.zoneExplorerGrid.Source = null;
			// 
			// propertiesGroupBox
			// 
			this.propertiesGroupBox.Controls.Add(this.detailsTableLayoutPanel);
			this.propertiesGroupBox.Controls.Add(this.label5);
			this.propertiesGroupBox.Controls.Add(this.typeComboBox);
			resources.ApplyResources(this.propertiesGroupBox, "propertiesGroupBox");
			this.propertiesGroupBox.Name = "propertiesGroupBox";
			this.propertiesGroupBox.TabStop = false;
			// 
			// detailsTableLayoutPanel
			// 
			resources.ApplyResources(this.detailsTableLayoutPanel, "detailsTableLayoutPanel");
			this.detailsTableLayoutPanel.Controls.Add(this.groupLabel, 0, 5);
			this.detailsTableLayoutPanel.Controls.Add(this.label1, 0, 0);
			this.detailsTableLayoutPanel.Controls.Add(this.nameTextBox, 1, 0);
			this.detailsTableLayoutPanel.Controls.Add(this.commentTextBox, 1, 1);
			this.detailsTableLayoutPanel.Controls.Add(this.label2, 0, 1);
			this.detailsTableLayoutPanel.Controls.Add(this.zoneGroupLabel, 0, 2);
			this.detailsTableLayoutPanel.Controls.Add(this.zoneGroupComboBox, 1, 2);
			this.detailsTableLayoutPanel.Controls.Add(this.marginLabel, 0, 3);
			this.detailsTableLayoutPanel.Controls.Add(this.marginTextBox, 1, 3);
			this.detailsTableLayoutPanel.Controls.Add(this.label6, 0, 4);
			this.detailsTableLayoutPanel.Controls.Add(this.enabledCheckBox, 1, 4);
			this.detailsTableLayoutPanel.Controls.Add(this.groupComboBox, 1, 5);
			this.detailsTableLayoutPanel.Name = "detailsTableLayoutPanel";
			// 
			// groupLabel
			// 
			resources.ApplyResources(this.groupLabel, "groupLabel");
			this.groupLabel.Name = "groupLabel";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// nameTextBox
			// 
			resources.ApplyResources(this.nameTextBox, "nameTextBox");
			this.nameTextBox.Name = "nameTextBox";
			// 
			// commentTextBox
			// 
			resources.ApplyResources(this.commentTextBox, "commentTextBox");
			this.commentTextBox.Name = "commentTextBox";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// zoneGroupLabel
			// 
			resources.ApplyResources(this.zoneGroupLabel, "zoneGroupLabel");
			this.zoneGroupLabel.Name = "zoneGroupLabel";
			// 
			// zoneGroupComboBox
			// 
			resources.ApplyResources(this.zoneGroupComboBox, "zoneGroupComboBox");
			this.zoneGroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.zoneGroupComboBox.FormattingEnabled = true;
			this.zoneGroupComboBox.Name = "zoneGroupComboBox";
			this.zoneGroupComboBox.SelectedIndexChanged += new System.EventHandler(this.zoneGroupComboBox_SelectedIndexChanged);
			// 
			// marginLabel
			// 
			resources.ApplyResources(this.marginLabel, "marginLabel");
			this.marginLabel.Name = "marginLabel";
			// 
			// marginTextBox
			// 
			resources.ApplyResources(this.marginTextBox, "marginTextBox");
			this.marginTextBox.Name = "marginTextBox";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// enabledCheckBox
			// 
			resources.ApplyResources(this.enabledCheckBox, "enabledCheckBox");
			this.enabledCheckBox.Name = "enabledCheckBox";
			this.enabledCheckBox.UseVisualStyleBackColor = true;
			// 
			// groupComboBox
			// 
			resources.ApplyResources(this.groupComboBox, "groupComboBox");
			this.groupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.groupComboBox.FormattingEnabled = true;
			this.groupComboBox.Name = "groupComboBox";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// typeComboBox
			// 
			resources.ApplyResources(this.typeComboBox, "typeComboBox");
			this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.typeComboBox.FormattingEnabled = true;
			this.typeComboBox.Name = "typeComboBox";
			// 
			// zoneTypeTabControl
			// 
			resources.ApplyResources(this.zoneTypeTabControl, "zoneTypeTabControl");
			this.zoneTypeTabControl.Name = "zoneTypeTabControl";
			this.zoneTypeTabControl.SelectedTabPage = this.squareTabPage;
			this.zoneTypeTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.squareTabPage,
			this.circleTabPage,
			this.polygonTabPage,
			this.roadPolygonTabPage});
			// 
			// squareTabPage
			// 
			this.squareTabPage.Controls.Add(this.tableLayoutPanel2);
			this.squareTabPage.Name = "squareTabPage";
			resources.ApplyResources(this.squareTabPage, "squareTabPage");
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.label7, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.label8, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.label9, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.label10, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.leftTextBox, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.topTextBox, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.rightTextBox, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.bottomTextBox, 1, 3);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// leftTextBox
			// 
			resources.ApplyResources(this.leftTextBox, "leftTextBox");
			this.leftTextBox.Name = "leftTextBox";
			// 
			// topTextBox
			// 
			resources.ApplyResources(this.topTextBox, "topTextBox");
			this.topTextBox.Name = "topTextBox";
			// 
			// rightTextBox
			// 
			resources.ApplyResources(this.rightTextBox, "rightTextBox");
			this.rightTextBox.Name = "rightTextBox";
			// 
			// bottomTextBox
			// 
			resources.ApplyResources(this.bottomTextBox, "bottomTextBox");
			this.bottomTextBox.Name = "bottomTextBox";
			// 
			// circleTabPage
			// 
			this.circleTabPage.Controls.Add(this.tableLayoutPanel3);
			this.circleTabPage.Name = "circleTabPage";
			resources.ApplyResources(this.circleTabPage, "circleTabPage");
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.radiusLabel, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.label12, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.label13, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.radiusTextBox, 1, 0);
			this.tableLayoutPanel3.Controls.Add(this.latitudeTextBox, 1, 1);
			this.tableLayoutPanel3.Controls.Add(this.longitudeTextBox, 1, 2);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// radiusLabel
			// 
			resources.ApplyResources(this.radiusLabel, "radiusLabel");
			this.radiusLabel.Name = "radiusLabel";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// radiusTextBox
			// 
			resources.ApplyResources(this.radiusTextBox, "radiusTextBox");
			this.radiusTextBox.Name = "radiusTextBox";
			// 
			// latitudeTextBox
			// 
			resources.ApplyResources(this.latitudeTextBox, "latitudeTextBox");
			this.latitudeTextBox.Name = "latitudeTextBox";
			// 
			// longitudeTextBox
			// 
			resources.ApplyResources(this.longitudeTextBox, "longitudeTextBox");
			this.longitudeTextBox.Name = "longitudeTextBox";
			// 
			// polygonTabPage
			// 
			this.polygonTabPage.Controls.Add(this.polygonGridControl);
			this.polygonTabPage.Controls.Add(this.tableLayoutPanel1);
			this.polygonTabPage.Name = "polygonTabPage";
			resources.ApplyResources(this.polygonTabPage, "polygonTabPage");
			// 
			// polygonGridControl
			// 
			resources.ApplyResources(this.polygonGridControl, "polygonGridControl");
			this.polygonGridControl.MainView = this.polygonGridView;
			this.polygonGridControl.Name = "polygonGridControl";
			this.polygonGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.polygonGridView});
			// 
			// polygonGridView
			// 
			this.polygonGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.polygonLatitude,
			this.polygonLongitude});
			this.polygonGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.polygonGridView.GridControl = this.polygonGridControl;
			this.polygonGridView.Name = "polygonGridView";
			this.polygonGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
			this.polygonGridView.OptionsCustomization.AllowFilter = false;
			this.polygonGridView.OptionsCustomization.AllowGroup = false;
			this.polygonGridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.polygonGridView.OptionsCustomization.AllowSort = false;
			this.polygonGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.polygonGridView.OptionsSelection.MultiSelect = true;
			this.polygonGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.polygonGridView.OptionsView.ShowGroupPanel = false;
			this.polygonGridView.OptionsView.ShowIndicator = false;
			this.polygonGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.dataGridView_PopupMenuShowing);
			this.polygonGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
			this.polygonGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.dataGridView_ValidatingEditor);
			// 
			// polygonLatitude
			// 
			resources.ApplyResources(this.polygonLatitude, "polygonLatitude");
			this.polygonLatitude.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.polygonLatitude.FieldName = "Y";
			this.polygonLatitude.Name = "polygonLatitude";
			this.polygonLatitude.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			// 
			// polygonLongitude
			// 
			resources.ApplyResources(this.polygonLongitude, "polygonLongitude");
			this.polygonLongitude.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.polygonLongitude.FieldName = "X";
			this.polygonLongitude.Name = "polygonLongitude";
			this.polygonLongitude.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.polyDiameterNumericUpDown, 3, 0);
			this.tableLayoutPanel1.Controls.Add(this.polyTypeComboBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.label11, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.btnGetTrack, 4, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// polyDiameterNumericUpDown
			// 
			resources.ApplyResources(this.polyDiameterNumericUpDown, "polyDiameterNumericUpDown");
			this.polyDiameterNumericUpDown.Maximum = new decimal(new int[] {
			1000,
			0,
			0,
			0});
			this.polyDiameterNumericUpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.polyDiameterNumericUpDown.Name = "polyDiameterNumericUpDown";
			this.polyDiameterNumericUpDown.Value = new decimal(new int[] {
			10,
			0,
			0,
			0});
			// 
			// polyTypeComboBox
			// 
			resources.ApplyResources(this.polyTypeComboBox, "polyTypeComboBox");
			this.polyTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.polyTypeComboBox.FormattingEnabled = true;
			this.polyTypeComboBox.Name = "polyTypeComboBox";
			this.polyTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.polyTypeComboBox_SelectedIndexChanged);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// btnGetTrack
			// 
			resources.ApplyResources(this.btnGetTrack, "btnGetTrack");
			this.btnGetTrack.Name = "btnGetTrack";
			this.btnGetTrack.Click += new System.EventHandler(this.btnGetTrack_Click);
			// 
			// roadPolygonTabPage
			// 
			this.roadPolygonTabPage.Controls.Add(this.roadDataControl);
			this.roadPolygonTabPage.Controls.Add(this.tableLayoutPanel4);
			this.roadPolygonTabPage.Name = "roadPolygonTabPage";
			resources.ApplyResources(this.roadPolygonTabPage, "roadPolygonTabPage");
			// 
			// roadDataControl
			// 
			resources.ApplyResources(this.roadDataControl, "roadDataControl");
			this.roadDataControl.MainView = this.roadDataGridView;
			this.roadDataControl.Name = "roadDataControl";
			this.roadDataControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.roadDataGridView});
			// 
			// roadDataGridView
			// 
			this.roadDataGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.roadLatitude,
			this.roadLongitude});
			this.roadDataGridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.roadDataGridView.GridControl = this.roadDataControl;
			this.roadDataGridView.Name = "roadDataGridView";
			this.roadDataGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
			this.roadDataGridView.OptionsCustomization.AllowFilter = false;
			this.roadDataGridView.OptionsCustomization.AllowGroup = false;
			this.roadDataGridView.OptionsCustomization.AllowQuickHideColumns = false;
			this.roadDataGridView.OptionsCustomization.AllowSort = false;
			this.roadDataGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.roadDataGridView.OptionsSelection.MultiSelect = true;
			this.roadDataGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.roadDataGridView.OptionsView.ShowGroupPanel = false;
			this.roadDataGridView.OptionsView.ShowIndicator = false;
			this.roadDataGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.dataGridView_PopupMenuShowing);
			this.roadDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView_KeyDown);
			this.roadDataGridView.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.dataGridView_ValidatingEditor);
			// 
			// roadLatitude
			// 
			resources.ApplyResources(this.roadLatitude, "roadLatitude");
			this.roadLatitude.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.roadLatitude.FieldName = "Y";
			this.roadLatitude.Name = "roadLatitude";
			this.roadLatitude.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			// 
			// roadLongitude
			// 
			resources.ApplyResources(this.roadLongitude, "roadLongitude");
			this.roadLongitude.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
			this.roadLongitude.FieldName = "X";
			this.roadLongitude.Name = "roadLongitude";
			this.roadLongitude.UnboundType = DevExpress.Data.UnboundColumnType.Decimal;
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.roadZoneDiameterNumericUpDown, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.label3, 0, 0);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// roadZoneDiameterNumericUpDown
			// 
			resources.ApplyResources(this.roadZoneDiameterNumericUpDown, "roadZoneDiameterNumericUpDown");
			this.roadZoneDiameterNumericUpDown.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.roadZoneDiameterNumericUpDown.Minimum = new decimal(new int[] {
			15,
			0,
			0,
			0});
			this.roadZoneDiameterNumericUpDown.Name = "roadZoneDiameterNumericUpDown";
			this.roadZoneDiameterNumericUpDown.Value = new decimal(new int[] {
			15,
			0,
			0,
			0});
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// nameRequiredFieldValidator
			// 
			this.nameRequiredFieldValidator.ControlToValidate = this.nameTextBox;
			resources.ApplyResources(this.nameRequiredFieldValidator, "nameRequiredFieldValidator");
			// 
			// leftRequiredFieldValidator
			// 
			this.leftRequiredFieldValidator.ControlToValidate = this.leftTextBox;
			resources.ApplyResources(this.leftRequiredFieldValidator, "leftRequiredFieldValidator");
			// 
			// topRequiredFieldValidator
			// 
			this.topRequiredFieldValidator.ControlToValidate = this.topTextBox;
			resources.ApplyResources(this.topRequiredFieldValidator, "topRequiredFieldValidator");
			// 
			// rightRequiredFieldValidator
			// 
			this.rightRequiredFieldValidator.ControlToValidate = this.rightTextBox;
			resources.ApplyResources(this.rightRequiredFieldValidator, "rightRequiredFieldValidator");
			// 
			// bottomRequiredFieldValidator
			// 
			this.bottomRequiredFieldValidator.ControlToValidate = this.bottomTextBox;
			resources.ApplyResources(this.bottomRequiredFieldValidator, "bottomRequiredFieldValidator");
			// 
			// radiusRequiredFieldValidator
			// 
			this.radiusRequiredFieldValidator.ControlToValidate = this.radiusTextBox;
			resources.ApplyResources(this.radiusRequiredFieldValidator, "radiusRequiredFieldValidator");
			// 
			// latitudeRequiredFieldValidator
			// 
			this.latitudeRequiredFieldValidator.ControlToValidate = this.latitudeTextBox;
			resources.ApplyResources(this.latitudeRequiredFieldValidator, "latitudeRequiredFieldValidator");
			// 
			// longitudeRequiredFieldValidator
			// 
			this.longitudeRequiredFieldValidator.ControlToValidate = this.longitudeTextBox;
			resources.ApplyResources(this.longitudeRequiredFieldValidator, "longitudeRequiredFieldValidator");
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// ZoneExplorer
			// 
			resources.ApplyResources(this, "$this");
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "ZoneExplorer";
			this.Load += new System.EventHandler(this.OnZoneExplorerLoad);
			((System.ComponentModel.ISupportInitialize)(this.GroupBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
			this.tabControl.ResumeLayout(false);
			this.listTabPage.ResumeLayout(false);
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.detailsTabPage.ResumeLayout(false);
			((System.Configuration.IPersistComponentSettings)(this.zoneExplorerGrid)).LoadComponentSettings();
			((System.ComponentModel.ISupportInitialize)(this.zoneExplorerGrid)).EndInit();
			this.propertiesGroupBox.ResumeLayout(false);
			this.propertiesGroupBox.PerformLayout();
			this.detailsTableLayoutPanel.ResumeLayout(false);
			this.detailsTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.zoneTypeTabControl)).EndInit();
			this.zoneTypeTabControl.ResumeLayout(false);
			this.squareTabPage.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.circleTabPage.ResumeLayout(false);
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel3.PerformLayout();
			this.polygonTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.polygonGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.polygonGridView)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.polyDiameterNumericUpDown)).EndInit();
			this.roadPolygonTabPage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.roadDataControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.roadDataGridView)).EndInit();
			this.tableLayoutPanel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.roadZoneDiameterNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
