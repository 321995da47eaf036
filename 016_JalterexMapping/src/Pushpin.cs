/*
 * A map pushpin holding a location, text, symbol settings and rendered images. Constructors chain
 * from the parameterless one, which sets Title, Details and Geocoding to empty strings, and each
 * adds only its own fields. SymbolSet is derived from SymbolState and Size. Clone gives a shallow
 * copy.
 */
using System;
using Jalterex.Gps;

namespace Jalterex.Mapping {
    public class Pushpin {

        public Pushpin() {
            Details = string.Empty;
            Title = string.Empty;
            Geocoding = string.Empty;
        }

        /// <summary>A pushpin drawn with its own symbol (CustomSymbolUri), as placemarks are.</summary>
        public Pushpin(IGpsLocation location, string title, string details) : this(location, title, details, Symbol.Custom) {
        }

        /// <summary>
        /// Chains to this() first so Geocoding starts empty; Title and Details then take the
        /// arguments as given, including null.
        /// </summary>
        public Pushpin(IGpsLocation location, string title, string details, Symbol symbol) : this() {
            Title = title;
            Location = location;
            Details = details;
            Symbol = symbol;
        }

        /// <summary>
        /// No constructor sets CustomSymbolUri, BlinkingSymbolUri, Tag or the images.
        /// </summary>
        public Pushpin(IGpsLocation location, string title, string details, Symbol symbol, BalloonState baloonState, SymbolSize symbolSize, SymbolState symbolState)
            : this(location, title, details, symbol) {
            BalloonState = baloonState;
            Size = symbolSize;
            SymbolState = symbolState;
        }

        public Pushpin(IGpsLocation location, string title, string details, Symbol symbol, BalloonState baloonState, SymbolSize symbolSize, SymbolState symbolState, SymbolCustom symbolCustom)
            : this(location, title, details, symbol, baloonState, symbolSize, symbolState) {
            SymbolCustom = symbolCustom;
        }

        public string Title { get; set; }

        public string Details { get; set; }

        /// <summary>
        /// Holds arbitrary caller data; a clone shares the same object.
        /// </summary>
        public object Tag { get; set; }

        public IGpsLocation Location { get; set; }

        public Symbol Symbol { get; set; }

        public BalloonState BalloonState { get; set; }

        public SymbolSize Size { get; set; }

        public SymbolState SymbolState { get; set; }

        public Uri CustomSymbolUri { get; set; }

        public Uri BlinkingSymbolUri { get; set; }

        public string Geocoding { get; set; }

        /// <summary>
        /// Chooses by state, then by size. Example: Active with Small gives ActiveSmall. A size
        /// other than Small or Modern gives the state's plain set, and any other state gives
        /// Default.
        /// </summary>
        public SymbolSet SymbolSet {
            get {
                if (SymbolState == SymbolState.None) {
                    if (Size == SymbolSize.Small) {

                        return SymbolSet.DefaultSmall;
                    } else if (Size == SymbolSize.Modern) {
                        return SymbolSet.Modern;
                    }
                    return SymbolSet.Default;
                } else if (SymbolState == SymbolState.Active) {
                    if (Size == SymbolSize.Small) {
                        return SymbolSet.ActiveSmall;
                    } else if (Size == SymbolSize.Modern) {
                        return SymbolSet.ActiveModern;
                    }
                    return SymbolSet.Active;
                } else if (SymbolState == SymbolState.Pasive) {
                    if (Size == SymbolSize.Small) {
                        return SymbolSet.PasiveSmall;
                    } else if (Size == SymbolSize.Modern) {
                        return SymbolSet.PasiveModern;
                    }
                    return SymbolSet.Pasive;
                }
                return SymbolSet.Default;
            }
        }

        public SymbolCustom SymbolCustom { get; set; }

        public bool ShowAddress { get; set; }

        /// <summary>The text shown when the pointer rests on the pushpin: its title.</summary>
        public string ToolTipText {
            get { return Title; }
            set { Title = value; }
        }

        /// <summary>The pushpin's position in degrees.</summary>
        public GeoCoordinates Coordinates {
            // A null Location yields (0, 0) instead of throwing.
            get { return new GeoCoordinates(Location == null ? 0 : Location.Lat, Location == null ? 0 : Location.Long); }
        }

        /// <summary>The rendered symbol and text images, when a map keeps them.</summary>
        public PushpinImage SymbolImage { get; set; }

        public PushpinImage TextImage { get; set; }

        /// <summary>
        /// A copy to put on a map while this pushpin stays as it is; the location and images are
        /// shared.
        /// </summary>
        public Pushpin Clone() {
            return (Pushpin)MemberwiseClone();
        }
    }

    /// <summary>A position in degrees.</summary>
    public struct GeoCoordinates {
        /// <summary>
        /// Latitude comes first, and both values are fixed once constructed.
        /// </summary>
        public GeoCoordinates(double latitude, double longitude) {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }

        public double Longitude { get; }
    }

    /// <summary>An image that a map rendered for a pushpin.</summary>
    public class PushpinImage {
        public System.Drawing.Image Picture { get; set; }
    }
}
