/*
 * Holds one route stop, a name with a coordinate pair, and reports changes and validation errors
 * to WPF bindings. Editing Name through its setter clears both coordinates to NaN, which makes the
 * stop invalid until Set supplies a position. The search pipeline in RouteStopUserControl waits
 * for exactly that invalid state. Coordinates change only through Set, which writes all three
 * values together before raising their notifications.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Jalterex.Logging;

namespace tavl.Routing
{
    public sealed class RouteStop : INotifyPropertyChanged, IDataErrorInfo
    {
        private int _index;
        private string _name;
        private double _latitude;
        private double _longitude;
        private bool _canEdit;

        /// <summary>
        /// Leaves CanEdit false and the stop unindexed (-1) with NaN coordinates, so a new stop
        /// starts out invalid.
        /// </summary>
        public RouteStop()
        {
            _index = -1;
            _name = String.Empty;
            _latitude = Double.NaN;
            _longitude = Double.NaN;
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless constructor; a null name is stored
        /// as an empty string.
        /// </summary>
        public RouteStop(int index = -1, string name = null,
            double latitude = Double.NaN, double longitude = Double.NaN)
        {
            _index = index;
            _name = name ?? String.Empty;
            _latitude = latitude;
            _longitude = longitude;
        }

        public int Index
        {
            get { return _index; }
            set { RaiseAndSetIfChanged("Index", ref _index, value); }
        }

        public string Name
        {
            get { return _name ?? String.Empty; }
            set
            {
                // Only a real change clears the coordinates, so assigning the same name keeps the
                // position.
                if (RaiseAndSetIfChanged("Name", ref _name, value))
                {
                    Latitude = Double.NaN;
                    Longitude = Double.NaN;
                }
            }
        }

        public double Latitude
        {
            get { return _latitude; }
            private set { RaiseAndSetIfChanged("Latitude", ref _latitude, value); }
        }

        public double Longitude
        {
            get { return _longitude; }
            private set { RaiseAndSetIfChanged("Longitude", ref _longitude, value); }
        }

        public bool CanEdit
        {
            get { return _canEdit; }
            set { RaiseAndSetIfChanged("CanEdit", ref _canEdit, value); }
        }

        public void Set(double latitude, double longitude)
        {
            Set(null, latitude, longitude);
        }

        public void Set(RouteStop stop)
        {
            // stop must not be null; its coordinates are copied even when they are invalid.
            Set(stop.Name, stop.Latitude, stop.Longitude);
        }

        public void Set(string name, double latitude, double longitude)
        {
            _latitude = latitude;
            _longitude = longitude;
            // An empty or null name is replaced by the invariant-culture coordinates, e.g.
            // Set(null, 52.5, 13.4) names the stop "52.5, 13.4". Writing the fields directly keeps
            // the Name setter from clearing the new position.
            _name = !String.IsNullOrEmpty(name) ?
                name : String.Format(CultureInfo.InvariantCulture, "{0}, {1}", latitude, longitude);
            RaisePropertyChanged("Name");
            RaisePropertyChanged("Latitude");
            RaisePropertyChanged("Longitude");
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        private void RaisePropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private bool RaiseAndSetIfChanged<T>(string property, ref T field, T value)
        {
            // Equals on boxed doubles treats NaN as equal to NaN, so writing NaN over NaN raises
            // nothing and returns false.
            if (Equals(field, value))
            {
                return false;
            }
            field = value;
            RaisePropertyChanged(property);
            return true;
        }

        #endregion

        #region IDataErrorInfo Members

        public string Error
        {
            get
            {
                var latitude = this["Latitude"];
                var longitude = this["Longitude"];

                // Each message is empty when its coordinate is valid, so joining them with a
                // newline and trimming gives an empty string only when both are valid.
                return (latitude + "\n" + longitude).Trim();
            }
        }

        public bool HasErrors
        {
            get { return !String.IsNullOrEmpty(Error); }
        }

        public string this[string columnName]
        {
            get
            {
                var latitude = String.Empty;
                var longitude = String.Empty;
                var other = String.Empty;

                // NaN, either infinity, or a magnitude above 180.0 yields the resource message;
                // the same bound is applied to both coordinates.
                if (Math.Abs(Latitude) > 180.0 || Double.IsNaN(Latitude) || Double.IsInfinity(Latitude))
                {
                    latitude = Properties.Resources.RouteStopLatitudeOutOfRange;
                }
                if (Math.Abs(Longitude) > 180.0 || Double.IsNaN(Longitude) || Double.IsInfinity(Longitude))
                {
                    longitude = Properties.Resources.RouteStopLongitudeOutOfRange;
                }

                var latitudeIsValid = String.IsNullOrEmpty(latitude);
                var longitudeIsValid = String.IsNullOrEmpty(longitude);
                if (!latitudeIsValid || !longitudeIsValid)
                {
                    other = Properties.Resources.RouteStopCoordinatesNotSet;
                }

                // Any other column, Name included, gets the combined not-set message and also
                // writes a debug log entry.
                switch (columnName)
                {
                    case "Latitude": return latitude;

                    case "Longitude": return longitude;
                }

                var log = LogManager.GetLogger(typeof(RouteStop));
                log.DebugFormat("{0} - ({1}; {2}): {3}", _name, _latitude, _longitude, other);

                return other;
            }
        }

        #endregion
    }
}
