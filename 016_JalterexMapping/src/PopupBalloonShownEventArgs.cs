/*
 * Event data for a shown popup balloon: its id, longitude, latitude and HTML, all settable after
 * construction.
 */
using System;

namespace Jalterex.Mapping {
    public class PopupBalloonShownEventArgs : EventArgs {
        private double lon;
        private double lat;
        private string popupId;
        private string html;

        public double Longitude {
            get { return lon; }
            set { lon = value; }
        }
        public double Latitude {
            get { return lat; }
            set { lat = value; }
        }
        public string PopupId {
            get { return popupId; }
            set { popupId = value; }
        }
        public string HTML {
            get { return html; }
            set { html = value; }
        }

        /// <summary>
        /// Longitude comes before latitude here.
        /// </summary>
        public PopupBalloonShownEventArgs(string popupId, double lon, double lat, string html) {
            this.lon = lon;
            this.lat = lat;
            this.popupId = popupId;
            this.html = html;
        }
    }
}
