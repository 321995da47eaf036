using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Jalterex.Gps
{
    ///<summary>
    /// A box given by its north-west and south-east corners. The zoom calculations follow the
    /// web map tiling, where zoom level z shows the world on 256 * 2^z pixels.
    ///</summary>
    public class GpsBounds : IGpsBounds
    {
        private const int TileSize = 256;

        public GpsBounds()
        {
        }

        public GpsBounds(IGpsLocation northWest, IGpsLocation southEast)
        {
            NorthWest = northWest;
            SouthEast = southEast;
        }

        public IGpsLocation NorthWest { get; set; }

        public IGpsLocation SouthEast { get; set; }

        public bool IsEmpty
        {
            get { return NorthWest == null || SouthEast == null; }
        }

        /// <summary>
        /// The smallest box that holds all the locations; empty when there are none.
        /// </summary>
        public static IGpsBounds GetBounds(IEnumerable<IGpsLocation> locations)
        {
            return locations.GetBounds(0);
        }

        public static IGpsBounds GetExtentForZoom(int zoomLevel, IGpsLocation center, Size size)
        {
            double worldSize = TileSize * Math.Pow(2, zoomLevel);
            double x = (center.Long + 180) / 360 * worldSize;
            double y = LatitudeToY(center.Lat) * worldSize;
            return new GpsBounds(
                new GpsLocation(YToLatitude((y - size.Height / 2.0) / worldSize), (x - size.Width / 2.0) / worldSize * 360 - 180),
                new GpsLocation(YToLatitude((y + size.Height / 2.0) / worldSize), (x + size.Width / 2.0) / worldSize * 360 - 180));
        }

        /// <summary>
        /// The largest zoom level at which the bounds fit into the given size.
        /// </summary>
        public static int GetZoomForExtent(IGpsBounds bounds, Size size)
        {
            double width = Math.Abs(bounds.SouthEast.Long - bounds.NorthWest.Long) / 360;
            double height = Math.Abs(LatitudeToY(bounds.SouthEast.Lat) - LatitudeToY(bounds.NorthWest.Lat));
            double zoomX = width > 0 ? Math.Log(size.Width / (width * TileSize), 2) : double.MaxValue;
            double zoomY = height > 0 ? Math.Log(size.Height / (height * TileSize), 2) : double.MaxValue;
            return (int)Math.Max(0, Math.Min(Math.Floor(Math.Min(zoomX, zoomY)), 21));
        }

        private static double LatitudeToY(double latitude)
        {
            double sin = Math.Sin(latitude * Math.PI / 180);
            return 0.5 - Math.Log((1 + sin) / (1 - sin)) / (4 * Math.PI);
        }

        private static double YToLatitude(double y)
        {
            return 90 - 360 * Math.Atan(Math.Exp((y - 0.5) * 2 * Math.PI)) / Math.PI;
        }
    }

    public static class GpsBoundsExtensions
    {
        /// <summary>
        /// The smallest box that holds all the locations, widened by the margin (degrees) on every
        /// side. Null locations are skipped.
        /// </summary>
        public static IGpsBounds GetBounds(this IEnumerable<IGpsLocation> locations, double margin)
        {
            var list = locations.Where(x => x != null).ToList();
            if (list.Count == 0)
            {
                return new GpsBounds();
            }
            return new GpsBounds(
                new GpsLocation(list.Max(x => x.Lat) + margin, list.Min(x => x.Long) - margin),
                new GpsLocation(list.Min(x => x.Lat) - margin, list.Max(x => x.Long) + margin));
        }

        /// <summary>
        /// The middle of the box.
        /// </summary>
        public static IGpsLocation GetCenter(this IGpsBounds bounds)
        {
            return new GpsLocation((bounds.NorthWest.Lat + bounds.SouthEast.Lat) / 2, (bounds.NorthWest.Long + bounds.SouthEast.Long) / 2);
        }

        /// <summary>
        /// The four corners, clockwise from the north-west one.
        /// </summary>
        public static IGpsLocation[] GetCorners(this IGpsBounds bounds)
        {
            return new IGpsLocation[]
            {
                bounds.NorthWest,
                new GpsLocation(bounds.NorthWest.Lat, bounds.SouthEast.Long),
                bounds.SouthEast,
                new GpsLocation(bounds.SouthEast.Lat, bounds.NorthWest.Long)
            };
        }
    }
}
