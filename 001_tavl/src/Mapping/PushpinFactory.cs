/*
 * Builds map pushpins from placemarks and from message rows, reading columns such as X, Y, Number
 * and ObjectId. Two static fields are shared by every caller: placemark pins accumulate in a list,
 * and a table of outdated objects, assigned beforehand through the write-only property, decides
 * the marker of each message pin built afterwards. The outdated-table lookup runs only for users
 * with the no-data-timeout right.
 */
using Jalterex.Gps;
using Jalterex.Mapping;
using System;
using System.Data;
using System.Linq;
using Telleza.Common;

namespace tavl.Mapping
{
    public static class PushpinFactory
    {
        /// <summary>
        /// Null or empty turns off the outdated-object lookup; its rows need ObjectId and a
        /// nullable Status.
        /// </summary>
        private static DataTable _outdatedObjects;

        public static DataTable OutDatedObjects
        {
            set { _outdatedObjects = value; }
        }

        /// <summary>
        /// Shared across calls; nothing in this class removes entries.
        /// </summary>
        private static readonly System.Collections.Generic.List<Pushpin> _placemarkPins = new System.Collections.Generic.List<Pushpin>();

        /// <summary>The placemark pushpins shown on the map by a click in the placemark list.</summary>
        public static System.Collections.Generic.List<Pushpin> PlacemarkPins
        {
            get { return _placemarkPins; }
        }

        /// <summary>
        /// Creates the pushpin of a placemark, titled with its name, and keeps it in
        /// <see cref="PlacemarkPins"/>.
        /// </summary>
        public static Pushpin CreatePlacemarkPushpin(string name, IGpsLocation location)
        {
            var pushpin = new Pushpin(location, name, name, Symbol.Default)
            {
                BalloonState = BalloonState.Name,
                Size = (SymbolSize)AppConfig.Default.MapSymbolSize
            };
            _placemarkPins.Add(pushpin);
            return pushpin;
        }

        public static Jalterex.Gps.IGpsLocation GetLocationFromMessageRow(this DataRow dataRow)
        {
            // Null coordinates become 0, so a row without a fix maps to latitude 0, longitude 0,
            // altitude 0.
            double latitude = dataRow.Field<double?>("Y") ?? 0.0;
            double longitude = dataRow.Field<double?>("X") ?? 0.0;
            int altitude = dataRow.Field<int?>("Altitude") ?? 0;

            return new GpsLocation(latitude, longitude, altitude, null);
        }

        // Creates pushpin from message datarow
        public static Pushpin PushpinFromMessageRow(DataRow messageRow, Symbol symbol = Symbol.Default)
        {
            var pushpin = new Pushpin
                              {
                                  Location = GetLocationFromMessageRow(messageRow),
                                  Symbol = MapUtils.GetSymbol(messageRow),
                                  SymbolState = MapUtils.GetSymbolState(messageRow),
                                  Size = (SymbolSize)AppConfig.Default.MapSymbolSize
                              };

            if (messageRow.Table.Columns.Contains("Number")) // Set pushpin title
            {
                pushpin.Title = messageRow["Number"].ToString();
            }
            
            // Any exception while building details leaves an empty details string instead of
            // failing the pushpin.
            try // Set pushpin details
            {
                pushpin.Details = MapUtils.GetObjectPushpinDetails(messageRow);
            }
            catch (Exception)
            {
                pushpin.Details = "";
            }

            const bool blinkSymbol = true;

            // If we are in nodatatimeout mode, then check whether symbol should blink or should not be blinking
            // and set approprite pushpin properties
            if (UserRights.GetInstance().CanUseNoDataTimeout() && symbol != Symbol.Active)
            {
                if (_outdatedObjects != null && _outdatedObjects.Rows.Count > 0)
                {
                    var objectId = messageRow.Field<int>("ObjectId");

                    // Takes the first row for this object whose Status is not null; if there is no
                    // such row, the pin keeps the symbol read from the message.
                    var outdatedObject = _outdatedObjects.AsEnumerable().Where(x => objectId == x.Field<int>("ObjectId"))
                                                         .Select(x => x.Field<bool?>("Status"))
                                                         .FirstOrDefault(x => x.HasValue);

                    if (outdatedObject.HasValue)
                    {
                        // Status false gives a steady violet dot and true a blinking dot; both
                        // switch the symbol to Active.
                        if (!outdatedObject.Value) // Not blink
                        {
                            pushpin.Symbol = Symbol.Active;
                            // The path rests on the current working directory, so the image
                            // resolves relative to wherever the process is running from.
                            pushpin.BlinkingSymbolUri = new Uri(Environment.CurrentDirectory + "\\Symbols\\VIOLETDOT.png");
                        }
                        else if(outdatedObject == blinkSymbol) // Blink
                        {
                            pushpin.Symbol = Symbol.Active;
                            pushpin.BlinkingSymbolUri = new Uri(Environment.CurrentDirectory + "\\Symbols\\BLINKINGDOT.gif");
                        }
                    }
                }
            }
            else if (symbol == Symbol.Active)
            {
                // If not in nodatatimeout mode - apply default behaviour
                pushpin.Symbol = Symbol.Active;
                pushpin.BlinkingSymbolUri = new Uri(Environment.CurrentDirectory + "\\Symbols\\BLINKINGDOT.gif");
            }
            
            return pushpin;
        }
    }
}
