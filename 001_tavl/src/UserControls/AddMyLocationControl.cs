/*
 * Edits a location's display title and passes it on, either to be saved or to be appended to a
 * route. SetLocation stores an address with its coordinates and fills the memo with the address
 * and localized latitude and longitude lines. The Place property copies the memo text back as the
 * name on each read. SearchAddress reverse-geocodes the stored coordinates through Nominatim,
 * picks the nearest result and calls SetLocation again with that result's display name. A change
 * in the control's visibility selects and focuses the title.
 */
namespace tavl.UserControls {
    using System;
    using System.Globalization;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;

    using DevExpress.XtraEditors;

    using Routing;

    using Jalterex.Gps;
    using Jalterex.Nominatim.Geocoding;

    using static tavl.UserControls.LookUpAddressForm;

    public partial class AddMyLocationControl : XtraUserControl {
        /// <summary>
        /// Raised by the save button with this control as sender, so listeners can read Place to
        /// get the edited location.
        /// </summary>
        public event EventHandler SaveButtonClick;

        /// <summary>
        /// Starts as an empty AddressLocation, so Place and SearchAddress work before SetLocation
        /// with default coordinates.
        /// </summary>
        private AddressLocation _location = new AddressLocation();

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AddMyLocationControl"/> class.
        /// </summary>
        public AddMyLocationControl() {
            this.InitializeComponent();
        }

        #endregion

        #region Properties

        public AddressLocation Place {
            get {
                // Each read overwrites Name with the current memo text and returns the stored
                // instance itself, so it reflects the user's edits.
                this._location.Name = this.titleMemoEdit.Text;
                return this._location;
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Sets the text for location control.
        /// </summary>
        /// <param name="address">The address.</param>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        public void SetLocation(String address, Double latitude, Double longitude) {
            var resources = new ResourceManager(typeof(AddMyLocationControl));
            var latitudeString = resources.GetString("Latitude");
            var longitudeString = resources.GetString("Longitude");

            this._location = new AddressLocation {
                Address = address,
                Latitude = latitude,
                Longitude = longitude
            };

            // The value follows its label, e.g. label "Lat" and 12.5 give "Lat: 12.5", formatted
            // with the current culture.
            String[] lines = {
                address, 
                String.Format("{1}: {0}", latitude, latitudeString),
                String.Format("{1}: {0}", longitude, longitudeString),
            };
            // An empty address line is dropped, and the coordinate lines always contain ": ", so
            // they are never removed.
            this.titleMemoEdit.Lines = lines.Where(x => !String.IsNullOrEmpty(x)).ToArray();
        }

        public void FocusTitle() {
            this.titleMemoEdit.SelectAll();
            this.titleMemoEdit.Focus();
        }
        #endregion

        #region Event handlers

        private void OnSaveButtonClick(Object sender, EventArgs e) {
            if (this.SaveButtonClick != null) {
                this.SaveButtonClick(this, e);
            }
        }

        private void OnAppendToRouteButtonClick(Object sender, EventArgs e) {
            var sourceLocation = this.Place;
            var routeStop      = new RouteStop(-1, sourceLocation.Name, sourceLocation.Latitude, sourceLocation.Longitude);

            // The route control is shown before the stop is added to the route.
            RouteManager.Instance.ShowRouteControl();
            RouteManager.Instance.Add(routeStop);
        }

        private void OnVisibleChanged(object sender, EventArgs e) {
            this.FocusTitle();
        }

        #endregion


        public void SearchAddress() {
			var coordinates = new GpsLocation(_location.Latitude,_location.Longitude);

			// Started before the try, so the Stop call in finally pairs with it on every path,
			// including the early return.
			Operations.SearchingAddress.Start(null, null);
			try {
				try {
					// Invariant culture keeps a period as the decimal separator so the comma stays
					// the only separator, e.g. "51.5,-0.12".
					var coordinatesString = String.Format(CultureInfo.InvariantCulture,"{0},{1}", 
						coordinates.Lat, coordinates.Long);

					var result = Nominatim.Default.Search(coordinatesString, false, true, 5, null);

					// A null result is reported as a provider error, raised on the UI thread
					// through InvokeAsync, and the memo stays unchanged.
					if (result == null) {
                        this.InvokeAsync(() =>
                                         MainForm.Instance.ShowAlert(
                                                 Properties.Resources.AddressSearchFailed,
								                 Properties.Resources.AddressSearchProviderError));
						return;
					}

                    // Results are ordered by distance from the stored coordinates and the first is
                    // taken; the stored coordinates are kept instead of the result's.
                    Place closestPoint = result.OrderBy(x => GpsUtil.Distance(coordinates, x.GetLocation())).FirstOrDefault();
                    if(closestPoint != null)
                        SetLocation(closestPoint.DisplayName, _location.Latitude, _location.Longitude);
                    else
                        SetLocation(Properties.Resources.SearchingAddressUnknownLocation, _location.Latitude, _location.Longitude);
				}
				catch { 
                }
			}
			finally {
				Operations.SearchingAddress.Stop();
			}
		}
    }
}
