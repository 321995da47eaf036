using System;
using System.Collections.Generic;
using System.Linq;

using Jalterex.Gps;

namespace Jalterex.Mapping
{
    /// <summary>
    /// Contains event args for a selected geo-fence zone
    /// </summary>
    public class GeoFenceZoneSelectedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GeoFenceZoneSelectedEventArgs"/> class. 
        /// Contains the coordinates of selected rectangle
        /// </summary>
        /// <param name="rectangleTopLeft">Top left coordinates of rectangle</param>
        /// <param name="rectangleBottomRight">Bottom right coordinates of rectangle</param>
        public GeoFenceZoneSelectedEventArgs(IGpsLocation rectangleTopLeft, IGpsLocation rectangleBottomRight)
        {
            // The rectangle constructor tags the zone as Square. Points, CircleCenter and
            // CircleRadius stay null or 0.
            this.GeoFenceZoneType = GeoFenceZoneType.Square;
            this.RectangleTopLeft = rectangleTopLeft;
            this.RectangleBottomRight = rectangleBottomRight;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeoFenceZoneSelectedEventArgs"/> class. Contains the coordinates of selected circle
        /// </summary>
        /// <param name="circleCenter">Center point of the circle</param>
        /// <param name="circleRadius">Radius of the circle</param>
        public GeoFenceZoneSelectedEventArgs(IGpsLocation circleCenter, double circleRadius)
        {
            // Rectangle corners and Points stay null for a circle.
            this.GeoFenceZoneType = GeoFenceZoneType.Circle;
            this.CircleCenter = circleCenter;
            this.CircleRadius = circleRadius;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeoFenceZoneSelectedEventArgs"/> class. 
        /// Contains the coordinates of selected polygon
        /// </summary>
        /// <param name="points">Points of selected polygon</param>
        /// <param name="type">The zone type.</param>
        public GeoFenceZoneSelectedEventArgs(IEnumerable<IGpsLocation> points, GeoFenceZoneType type)
        {
            // The caller picks the type. Points are copied into a new list, so later changes to
            // the source do not show here, and null throws ArgumentNullException.
            this.GeoFenceZoneType = type;
            this.Points = points.ToList();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeoFenceZoneSelectedEventArgs"/> class.
        /// Contains the coordinates of selected polygon
        /// </summary>
        /// <param name="selectingPolygon">Polygon points</param>
        public GeoFenceZoneSelectedEventArgs(List<IGpsLocation> selectingPolygon)
        {
            this.GeoFenceZoneType = GeoFenceZoneType.Polygon;
            // This overload keeps the caller's list itself, so later changes to it appear in
            // Points.
            this.Points = selectingPolygon;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GeoFenceZoneSelectedEventArgs"/> class.
        /// Contains the coordinates of selected polygon
        /// </summary>
        /// <param name="selectingPolygon">Polygon points</param>
        public GeoFenceZoneSelectedEventArgs(System.Collections.ObjectModel.Collection<IGpsLocation> selectingPolygon)
        {
            this.GeoFenceZoneType = GeoFenceZoneType.Polygon;
            // The caller's collection is kept by reference, as with the List overload.
            this.Points = selectingPolygon;
        }

        /// <summary>
        /// Gets the polygon points, if selected rectangle or circle, points are not relevant
        /// </summary>
        public ICollection<IGpsLocation> Points { get; set; }

        /// <summary>
        /// Gets the radius of the circle, if selected another zone rather than circle radius is not relevant
        /// </summary>
        public double CircleRadius { get; set; }

        /// <summary>
        /// Gets the center of the circle, if selected another zone rather than circle radius is not relevant
        /// </summary>
        public IGpsLocation CircleCenter { get; set; }

        /// <summary>
        /// Gets the coordinates of bottom right corner of rectangle, if selected another zone rather than rectangle, rectangle points are not relevant
        /// </summary>
        public IGpsLocation RectangleBottomRight { get; set; }

        /// <summary>
        /// Gets the coordinates of top left corner of rectangle, if selected another zone rather than rectangle, rectangle points are not relevant
        /// </summary>
        public IGpsLocation RectangleTopLeft { get; set; }

        /// <summary>
        /// Gets the geo-fence zone type
        /// </summary>
        public GeoFenceZoneType GeoFenceZoneType { get; set; }
    }
}
