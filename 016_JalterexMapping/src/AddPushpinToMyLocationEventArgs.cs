using System;
using System.Drawing;

using Jalterex.Gps;

namespace Jalterex.Mapping
{
    /// <summary>
    /// Defines the event arguments for adding a pushpin to a chosen location
    /// </summary>
    public sealed class AddPushpinToMyLocationEventArgs : EventArgs
    {
        /// <summary>
        /// The description that is to displayed when the user clicks the pushpin
        /// </summary>
        private readonly string _html;

        /// <summary>
        /// The PushpinGpsLocation at which the pushpin is to be displayed
        /// </summary>
        private readonly IGpsLocation _location;

        /// <summary>
        /// The nearest Pixel point to the map click position.
        /// </summary>
        private readonly Point _point;

        /// <summary>
        /// Initializes a new AddPushpinToMyLocationEventArgs objects with the specified address and PushpinGpsLocation.
        /// </summary>
        /// <param name="html">The description that is to displayed when the user clicks the pushpin</param>
        /// <param name="location">The PushpinGpsLocation at which the pushpin is to be displayed</param>
        /// <param name="point">The nearest pixel point to the map click position</param>
        public AddPushpinToMyLocationEventArgs(string html, IGpsLocation location, Point point)
        {
            // Values are stored once and only exposed through getters, so one handler cannot
            // change what other handlers of the same event see.
            this._html = html;
            this._location = location;
            // Point is a value type, so the click position is copied. Html and Location are kept
            // as given, with no null check.
            this._point = point;
        }

        /// <summary>
        /// Gets the description that is to displayed when the user clicks the pushpin.
        /// </summary>
        public string Html
        {
            get { return this._html; }
        }

        /// <summary>
        /// Gets the PushpinGpsLocation at which the pushpin is to be displayed.
        /// </summary>
        public IGpsLocation Location
        {
            get { return this._location; }
        }

        /// <summary>
        /// Gets the nearest pixel point to the map click position.
        /// </summary>
        public Point Point
        {
            get { return this._point; }
        }
    }
}
