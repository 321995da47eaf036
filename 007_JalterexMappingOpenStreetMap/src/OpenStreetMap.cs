/*
 * Describes an OpenStreetMap tile map to the OpenLayers map base by returning fixed JavaScript
 * source text for its layers and map options. The layer and option strings are built once per
 * instance, splicing in title text from resource strings. The base class reads everything through
 * the overridden properties, and this class holds no other state.
 */
namespace Jalterex.Mapping.OpenStreetMap
{
    using System.Drawing;
    using Jalterex.Mapping.OpenLayers;

    public sealed class OpenStreetMap : OpenLayersMap
    {
        private const string MapName = "OpenStreetMap";

        /// <summary>
        /// Defines two OSM layers over the same three tile servers that differ only in buffer. With
        /// 0, only tiles in view load; with 2, two extra rows and columns of tiles around the view
        /// load too.
        /// </summary>
        private readonly string _defaultLayers =
                        "[   new OpenLayers.Layer.OSM('OSM (" + Properties.Resources.WithoutBuffer + ")', [   \"http://a.tile.openstreetmap.org/${z}/${x}/${y}.png\",   \"http://b.tile.openstreetmap.org/${z}/${x}/${y}.png\",   \"http://c.tile.openstreetmap.org/${z}/${x}/${y}.png\"], {      buffer: 0,      attribution: 'CC-By-SA 2.0 by <a href=\"http://openstreetmap.org/\">OpenStreetMap</a>'   }),   new OpenLayers.Layer.OSM('OSM (" + Properties.Resources.WithBuffer + ")', [   \"http://a.tile.openstreetmap.org/${z}/${x}/${y}.png\",   \"http://b.tile.openstreetmap.org/${z}/${x}/${y}.png\",   \"http://c.tile.openstreetmap.org/${z}/${x}/${y}.png\"], {      buffer: 2,      attribution: 'CC-By-SA 2.0 by <a href=\"http://openstreetmap.org/\">OpenStreetMap</a>'   })]";

        /// <summary>
        /// Sets a resize transition and the EPSG:900913 projection, and takes the four overlay
        /// layer titles from the OpenLayers resources.
        /// </summary>
        private readonly string _defaultMapOptions =
             "{    transitionEffect: \"resize\",    projection: new OpenLayers.Projection('EPSG:900913'),    ZonesLayerTitle: '" + OpenLayers.Properties.Resources.ZonesLayerTitle + "',    PolylinesLayerTitle: '" + OpenLayers.Properties.Resources.PolylinesLayerTitle + "',    PushpinsLayerTitle: '" + OpenLayers.Properties.Resources.PushpinsLayerTitle + "',    PhotoLayerTitle: '" + OpenLayers.Properties.Resources.PhotoLayerTitle + "', }";

        private const string DefaultUrls =
            "[   \"http://a.tile.openstreetmap.org/${z}/${x}/${y}.png\",   \"http://b.tile.openstreetmap.org/${z}/${x}/${y}.png\",   \"http://c.tile.openstreetmap.org/${z}/${x}/${y}.png\"]";

        #region IMap Members

        public override string ID
        {
            // ID and Name return the same constant, so the identifier doubles as the display name.
            get { return MapName; }
        }

        public override string Name
        {
            get { return MapName; }
        }

        public override Icon MapIcon
        {
            // Builds a new Icon from the resource bitmap's handle on every read.
            get { return Icon.FromHandle(Properties.Resources.MapIcon.GetHicon()); }
        }

        public override string MapOptions
        {
            get { return _defaultMapOptions; }
        }

        public override string Layer
        {
            get { return _defaultLayers; }
        }

        public override string[] WhiteList
        {
            // Returns a fresh array on each read, so a caller that edits it does not change later
            // reads.
            get { return new[] { "tile.openstreetmap.org", "nominatim.openstreetmap.org" }; }
        }

        public override string GlobalEval
        {
            // Passes the base class's CommonParams through unchanged.
            get { return CommonParams; }
        }

        #endregion
    }
}
