using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Jalterex.Mapping;
using Telleza.Common.Track;
using tavl.Mapping;
using tavl.Properties;
using tavl.Warnings;

namespace tavl
{
    /// <summary>
    /// What the object list asks of the main window: status texts, the wait cursor, errors, and
    /// the map provider that paints the objects.
    /// </summary>
    partial class MainForm
    {
        private readonly ObjectsConsole _console = new ObjectsConsole();
        private readonly ToolVisualOptions _toolVisualOptions = new ToolVisualOptions();
        private readonly ObjectPlacemarks _placemarks = new ObjectPlacemarks();
        private readonly GeofencingService _geofencingService = new GeofencingService();
        private ObjectsMapProvider _mapProvider;
        private DashboardContainer _dashboardContainer;

        public void SetInfoStatusStrip(string text)
        {
            SetInfoStatusStrip(text, Color.Black);
        }

        /// <summary>Shows the online state again in place of an operation's text.</summary>
        public void SetDefaultStatus()
        {
            SetInfoStatusStrip(Resources.Online, Color.Black);
        }

        public void ResetStatus()
        {
            SetInfoStatusStrip(string.Empty, Color.Black);
        }

        /// <summary>Logs the error and shows it, as the program's unhandled-error handler does.</summary>
        public void UnhandledException(Exception exception)
        {
            Program.LogAndShowExeption(exception);
        }

        public void PleaseWaitOn()
        {
            Cursor = Cursors.WaitCursor;
        }

        public void PleaseWaitOff()
        {
            Cursor = Cursors.Default;
        }

        public string NotAvailableString
        {
            get { return Resources.NotAvailable; }
        }

        /// <summary>True while a client is chosen and the server answers.</summary>
        public bool IsConnected
        {
            get { return TrackData.ClientId != -1 && SessionData.Service != null; }
        }

        /// <summary>True when a real object group (not "All objects" or "None") is chosen.</summary>
        public bool IsObjectGroupSelected()
        {
            return TrackData.SelectedObjectGroupId > 0;
        }

        /// <summary>The painter of the objects on the maps; null while no map is loaded.</summary>
        public ObjectsMapProvider MapProvider
        {
            get
            {
                if (!MapsManager.Default.GetAllMaps().Any())
                {
                    return null;
                }
                return _mapProvider ?? (_mapProvider = new ObjectsMapProvider(MapsManager.Default));
            }
        }

        public ToolVisualOptions ToolVisualOptions
        {
            get { return _toolVisualOptions; }
        }

        public ObjectPlacemarks Placemarks
        {
            get { return _placemarks; }
        }

        public GeofencingService GeofencingService
        {
            get { return _geofencingService; }
        }

        public ObjectsConsole Console
        {
            get { return _console; }
        }

        public DashboardContainer DashboardContainerControl
        {
            get { return _dashboardContainer ?? (_dashboardContainer = new DashboardContainer(this)); }
        }

        /// <summary>The placemarks from the server become the placemark pushpins of the maps.</summary>
        public void UpdatePlacemarks(Placemarks.Placemark[] placemarks)
        {
            MapsManager.Default.Placemarks = placemarks
                .Where(p => !double.IsNaN(p.Lat) && !double.IsNaN(p.Lon))
                .Select(p => new Pushpin(new Jalterex.Gps.GpsLocation(p.Lat, p.Lon), p.Title, p.Description)
                {
                    CustomSymbolUri = string.IsNullOrEmpty(p.IconUri) ? null : new Uri(p.IconUri),
                    BalloonState = BalloonState.KeepOpened,
                    ShowAddress = AppConfig.Default.ShowAddressOnMap
                })
                .ToList();
        }

        /// <summary>The zones are drawn again when they are always shown.</summary>
        public void UpdateGeozones()
        {
            if (AppConfig.Default.GeofencingAlwaysShow)
            {
                ZoneDataSource.Instance.ShowAllZones2();
            }
        }

        /// <summary>The addresses of the shown objects follow their new positions.</summary>
        public void UpdateAddresses()
        {
            if (AppConfig.Default.ShowAddressOnMap && ObjectsForm.SelectedItem != null)
            {
                var row = ObjectsForm.SelectedItem.Row;
                MapsManager.Default.ShowAddress(row.Field<double?>("Y") ?? 0, row.Field<double?>("X") ?? 0, string.Empty, row.Field<string>("Number"), false);
            }
        }
    }

    /// <summary>The parts of the visual options that the object list reads.</summary>
    public sealed class ToolVisualOptions
    {
        /// <summary>Whether each object's move since the last refresh is drawn as a line.</summary>
        public bool ShowTransitions { get; set; }

        public bool ShowGeozones
        {
            get { return AppConfig.Default.GeofencingAlwaysShow; }
        }

        public ObjectsZoomMode ObjectsZoomMode
        {
            get { return AppConfig.Default.ObjectsZoomMode; }
        }
    }

    /// <summary>The placemark pushpins of the maps, found by the object they stand for.</summary>
    public sealed class ObjectPlacemarks
    {
        public int GetPlacemarksIndexByObjectId(int objectId)
        {
            var placemarks = MapsManager.Default.Placemarks;
            return placemarks == null ? -1 : placemarks.FindIndex(p => p.Tag is int && (int)p.Tag == objectId);
        }

        public void RemoveAt(int index)
        {
            MapsManager.Default.Placemarks.RemoveAt(index);
        }
    }

    /// <summary>Draws the zones on the maps.</summary>
    public sealed class GeofencingService
    {
        public void DrawGeozonesOnMap()
        {
            ZoneDataSource.Instance.ShowAllZones2();
        }

        /// <summary>Zooms the maps to the drawn zones, unless cancelled.</summary>
        public void ClipCursorIfNeed(CancellationToken cancellationToken)
        {
            if (!cancellationToken.IsCancellationRequested)
            {
                MapsManager.Default.ZoomToAllZones();
            }
        }
    }

    /// <summary>Shows the focused object's values in the main window's status bar.</summary>
    public sealed class DashboardContainer
    {
        private readonly MainForm _mainForm;

        internal DashboardContainer(MainForm mainForm)
        {
            _mainForm = mainForm;
        }

        public void UpdateValues(DataRow row, string notAvailable)
        {
            Func<string, string> value = column => row.Table.Columns.Contains(column) && !row.IsNull(column)
                ? Convert.ToString(row[column])
                : notAvailable;
            _mainForm.SetInfoStatusStrip(string.Format("{0}: {1} {2}, {3}", value("Number"), value("Speed"), AppConfig.CurrentDisplayUnitsConverter.SpeedUnits, value("DateTime")));
        }
    }

    /// <summary>The console of the main window: the selected object and the busy state.</summary>
    public sealed class ObjectsConsole
    {
        public int SelectedObjectId { get; private set; }

        public void SelectObject(int objectId)
        {
            SelectedObjectId = objectId;
        }

        /// <summary>Shows the wait cursor and the text until the returned object is disposed.</summary>
        public IDisposable BusyAction(string text)
        {
            var mainForm = MainForm.Instance;
            mainForm.PleaseWaitOn();
            if (!string.IsNullOrEmpty(text))
            {
                mainForm.SetInfoStatusStrip(text, Color.Blue);
            }
            return new BusyScope(mainForm);
        }

        private sealed class BusyScope : IDisposable
        {
            private MainForm _mainForm;

            public BusyScope(MainForm mainForm)
            {
                _mainForm = mainForm;
            }

            public void Dispose()
            {
                if (_mainForm != null)
                {
                    _mainForm.PleaseWaitOff();
                    _mainForm.SetDefaultStatus();
                    _mainForm = null;
                }
            }
        }
    }
}

namespace tavl
{
    using tavl.UserControls;

    partial class MainForm
    {
        private readonly List<AlarmTableItem> _alarms = new List<AlarmTableItem>();
        private TaskbarColorSwitcher _colorSwitcher;

        /// <summary>Switches the window's icon while objects have alarms.</summary>
        public TaskbarColorSwitcher colorSwitcher
        {
            get { return _colorSwitcher ?? (_colorSwitcher = new TaskbarColorSwitcher(this)); }
        }

        private ObjectStatusPopupWindow _objectStatusPopupWindow;

        /// <summary>The window with an object's device status (one, reused while open).</summary>
        internal ObjectStatusPopupWindow AddObjectStatusPopupWindow()
        {
            if (_objectStatusPopupWindow == null || _objectStatusPopupWindow.IsDisposed)
            {
                _objectStatusPopupWindow = new ObjectStatusPopupWindow();
            }
            return _objectStatusPopupWindow;
        }

        /// <summary>The newest alarm first.</summary>
        internal IEnumerable<AlarmTableItem> Alarms
        {
            get { return _alarms.AsEnumerable().Reverse(); }
        }

        /// <summary>
        /// Keeps the alarm (once for each object message); true when it cannot be taken because
        /// its object is not in the list.
        /// </summary>
        internal bool AddAlarm(AlarmTableItem alarm)
        {
            if (alarm.FindObjectRow() == null)
            {
                return true;
            }
            if (!_alarms.Any(x => x.ObjectId == alarm.ObjectId && x.MessageId == alarm.MessageId))
            {
                _alarms.Add(alarm);
            }
            return false;
        }
    }

    /// <summary>Shows a warning icon on the main window (and its taskbar button) while alarms are active.</summary>
    public sealed class TaskbarColorSwitcher
    {
        private readonly Form _form;
        private Icon _normalIcon;

        internal TaskbarColorSwitcher(Form form)
        {
            _form = form;
        }

        public void EnableTaskbarIconByAlarm()
        {
            if (_normalIcon == null)
            {
                _normalIcon = _form.Icon;
                _form.Icon = SystemIcons.Warning;
            }
        }

        public void DisableTaskbarIconByAlarm()
        {
            if (_normalIcon != null)
            {
                _form.Icon = _normalIcon;
                _normalIcon = null;
            }
        }
    }
}
