using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Jalterex.Gps;
using Jalterex.Mapping;

namespace tavl.Mapping
{
    /// <summary>
    /// Paints the object list's rows on the maps through the <see cref="MapsManager"/>: one pushpin
    /// for each object at its last position, the placemarks, and the zoom over all objects.
    /// </summary>
    public sealed class ObjectsMapProvider
    {
        private readonly MapsManager _mapsManager;
        private IList<DataRow> _rows = new DataRow[0];
        private bool _layerDrawn;

        public ObjectsMapProvider(MapsManager mapsManager)
        {
            _mapsManager = mapsManager;
        }

        /// <summary>
        /// The object's number is drawn with its pushpin (a minimized balloon) when numbers are
        /// shown on the map, so nothing is drawn apart.
        /// </summary>
        public Task AddTextMarkerAsync(DataRow row, int index)
        {
            return Task.FromResult(0);
        }

        /// <summary>
        /// Hands each row that has a position to <paramref name="repaintObject"/> until it or the
        /// cancellation check says stop, then draws the pushpins of the changed objects.
        /// </summary>
        public async Task AddPushpinsAsync(IEnumerable<DataRow> rows, Func<int, bool> isCancellationRequested,
            Func<DataRow, int, CancellationToken, Task<bool>> repaintObject)
        {
            _layerDrawn = false;
            _rows = rows.Where(x => x.Table.Columns.Contains("X") && x.Table.Columns.Contains("Y") && !x.IsNull("X") && !x.IsNull("Y")).ToList();
            for (int i = 0; i < _rows.Count; i++)
            {
                if (isCancellationRequested(i) || !await repaintObject(_rows[i], i, CancellationToken.None))
                {
                    return;
                }
            }
            // The layer is drawn with the placemarks first, then the objects.
            await _mapsManager.CreateObjectsInGpsLayer();
            _layerDrawn = true;
        }

        /// <summary>
        /// Draws the placemarks as pushpins when the objects' layer (which starts with them) was
        /// not drawn, unless cancelled first.
        /// </summary>
        public async Task AppendPlacemarkPushpinsAsync(Placemarks.Placemark[] placemarks, Func<int, bool> isCancellationRequested)
        {
            var pushpins = _mapsManager.Placemarks;
            if (_layerDrawn || placemarks.Length == 0 || pushpins == null || pushpins.Count == 0 || isCancellationRequested(0))
            {
                return;
            }
            await _mapsManager.AddPushpinsAsync(pushpins, false);
        }

        /// <summary>
        /// Redraws the pushpins of the given objects; when null, the whole layer (placemarks and
        /// every object) is cleared and drawn again.
        /// </summary>
        public async Task UpdatePushpinIconsAsync(IEnumerable<int> objectIds)
        {
            await _mapsManager.ClearGPSLayer(objectIds == null ? null : objectIds.ToList());
            await _mapsManager.CreateObjectsInGpsLayer();
        }

        /// <summary>Draws the object's path to its current position.</summary>
        public void AddTransitionsOnTheMap(DataRow row)
        {
            TripsService.Instance.DrawTransition(row);
        }

        /// <summary>With the all-objects zoom mode, zooms the maps to the painted objects.</summary>
        public void UpdateMapBounding()
        {
            if (AppConfig.Default.ObjectsZoomMode != ObjectsZoomMode.AllObjects)
            {
                return;
            }
            var positions = _rows
                .Select(x => new { Lat = x.Field<double?>("Y") ?? 0, Lng = x.Field<double?>("X") ?? 0 })
                .Where(x => x.Lat != 0 || x.Lng != 0)
                .ToList();
            if (positions.Count == 0)
            {
                return;
            }
            _mapsManager.ZoomTo(new GpsLocation(positions.Max(x => x.Lat), positions.Min(x => x.Lng)),
                new GpsLocation(positions.Min(x => x.Lat), positions.Max(x => x.Lng)));
        }
    }
}
