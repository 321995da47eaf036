/*
 * Renders the positions of one named object over a time range as a KML track: one line Placemark
 * through all points, plus a point placemark per position. GenerateKML first appends the line,
 * whose description holds the total length from CalcTrackLength. It then walks ObjList in order,
 * so list order is both the drawing order of the line and the order in which distances are summed.
 * Only the first and last point placemarks start visible, marking the start and end of the route.
 */
using System;
using System.Globalization;
using Jalterex.Globalization;
using tavl.Properties;

namespace tavl.KML {
    public class KMLTrackWriter : KMLWriter {
        // ========= fields =========
        // [-- ======= const fields ======= --]
        private const string TITLE_FORMAT = "{0} ({1} - {2})";
        // =========== methods ==========
        // [-- ======== public methods ======= --]
        public KMLTrackWriter(string objectName, DateTime dateFrom, DateTime dateTo)
            : base(String.Format(CultureInfo.CurrentCulture, TITLE_FORMAT, objectName, dateFrom, dateTo), String.Empty, true) { }
        // =========== methods ==========
        // [-- ======= abtract methods ======= --]
        protected override void GenerateKML() {
            var lineColor = AppConfig.Default.MapLineColor;
            var lineWidth = AppConfig.Default.MapLineWidth;
            // Configured widths above 4 are clamped to 4; smaller values pass through unchanged.
            if (4 < lineWidth) {
                lineWidth = 4;
            }

            // The Style and its LineStyle share one id and sit inside the track Placemark, so
            // ClearPlacemarks removes them along with it on the next write.
            var lineStyleEl = CreateStyleNode("trackLineStyle");
            lineStyleEl.AppendChild(CreateLineStyleNode("trackLineStyle", lineColor, lineWidth));

            var trackEl = CreateElement("Placemark");
            trackEl.AppendChild(lineStyleEl);
            trackEl.AppendChild(CreateNameNode("Track"));

            var trackLen = CalcTrackLength();
            var unitConverter = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem);
            // CalcTrackLength already rounds to one decimal, and "0.#" drops a trailing zero, e.g.
            // 12.0 shows as "12". A literal {0} is passed into TrackLenParamsWithUnits for
            // FormatDistanceUnits.
            var xA = unitConverter.FormatDistanceUnits(String.Format(CultureInfo.InvariantCulture, Resources.TrackLenParamsWithUnits, unitConverter.DisplayUnitsFromKm(trackLen).ToString("0.#", CultureInfo.InvariantCulture), "{0}"));
            trackEl.AppendChild(CreateDescriptionNode(xA));

            var trackGeometryEl = CreateElement("LineString");

            var altModeEl = CreateElement("altitudeMode");
            // clampToGround drapes the line on the terrain, so the altitudes written in the
            // coordinates do not lift it.
            altModeEl.AppendChild(XmlDoc.CreateTextNode("clampToGround"));
            trackGeometryEl.AppendChild(altModeEl);

            // All positions go into one space-separated coordinates string, in list order.
            trackGeometryEl.AppendChild(CreateCoordinatesNode(ObjList));

            trackEl.AppendChild(trackGeometryEl);

            AppendToDocument(trackEl);
            
            for (var i = 0; i < ObjList.Count; i++) {
                // True only for the first and last index; a one-entry list makes its only point
                // visible.
                var visible = i == 0 || i + 1 == ObjList.Count;

                var objectInfoEntry = ObjList[i];
                string colorStr;

                colorStr = Color2HTMLColorStr(YellowColor);
                if (objectInfoEntry.EngineOn && objectInfoEntry.Speed > 0) {
                    if (objectInfoEntry.Speed >= AppConfig.Default.StopSpeed) {
                        colorStr = Color2HTMLColorStr(GreenColor);
                    } else {
                        colorStr = Color2HTMLColorStr(RedColor);
                    }
                } else {
                    colorStr = Color2HTMLColorStr(RedColor);
                }

                var speedStr = objectInfoEntry.Speed == ObjectMessages.UnknownSpeed ? Resources.Unknown : (objectInfoEntry.Speed == 0 || objectInfoEntry.Speed < AppConfig.Default.StopSpeed) ? Resources.Stopped : Resources.Moving;
                var placemarkSnippetText = String.Format(CultureInfo.CurrentCulture, "<font color=\"{0}\"><b>{1}</b></font> ({2})", colorStr, speedStr, objectInfoEntry.Date);
                // Point names add the timestamp to the object number, because one track holds many
                // points of the same object.
                var placeNameStr = String.Format(CultureInfo.CurrentCulture, "{0} ({1})", objectInfoEntry.Number, objectInfoEntry.Date);
                var displayUnitConverter = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem);
                // Here the number is formatted first, and FormatSpeedUnits receives only " {0}",
                // whose result is appended after it.
                var displaySpeed = objectInfoEntry.Speed == ObjectMessages.UnknownSpeed
                    ? Resources.NotAvailable
                    : displayUnitConverter.DisplayUnitsFromKm(objectInfoEntry.Speed).ToString("0.#", CultureInfo.InvariantCulture) + displayUnitConverter.FormatSpeedUnits(" {0}");
                var date = String.Format(CultureInfo.CurrentCulture, "<td><u>{0}:</u></td><td>{1}</td>", Resources.Date, objectInfoEntry.Date.ToShortDateString());
                var time = String.Format(CultureInfo.CurrentCulture, "<td><u>{0}:</u></td><td>{1}</td>", Resources.Time, objectInfoEntry.Date.ToLongTimeString());
                var displaySpeedStr = String.Format(CultureInfo.InvariantCulture, "<td><u>{0}:</u></td><td>{1}</td>", Resources.Speed, displaySpeed);
                var displayRFIDStr = String.IsNullOrEmpty(objectInfoEntry.RFID) ? String.Empty : String.Format(CultureInfo.InvariantCulture, "<td><u>RFID:</u></td><td>{0}</td>", objectInfoEntry.RFID);
                var placemarkDescText = String.Format(CultureInfo.InvariantCulture, "<table><tbody><tr>{0}</tr><tr>{1}</tr><tr>{2}</tr><tr>{3}</tr></tbody></table>", date, time, displaySpeedStr, displayRFIDStr);
                AppendToDocument(CreatePlacemarkNode(placeNameStr, placemarkSnippetText, placemarkDescText, objectInfoEntry.Location, objectInfoEntry.Speed, visible, !objectInfoEntry.EngineOn));
            }
        }

        /// <summary>
        /// Sums the Distance between each consecutive pair of positions; an empty or one-point list
        /// gives 0. Three points A, B, C give Distance(B,A) + Distance(C,B), rounded to one
        /// decimal, e.g. 1.24 + 2.13 = 3.37 becomes 3.4. The caller passes the result to
        /// DisplayUnitsFromKm, so it is handled as kilometres.
        /// </summary>
        private double CalcTrackLength() {
            var length = 0d;
            ObjectInfo prevObject = null;
            foreach (var objectInfo in ObjList) {
                if (prevObject != null) {
                    length += objectInfo.Distance(prevObject);
                }
                prevObject = objectInfo;
            }

            return Math.Round(length, 1);
        }
    }
}
