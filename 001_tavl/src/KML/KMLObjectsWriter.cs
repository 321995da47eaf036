/*
 * Renders the latest position of each tracked object as one KML placemark. The base class has
 * already built the document shell and the shared icon styles. GenerateKML runs from WriteToFile
 * after old placemarks are cleared. It walks ObjList once and appends one visible placemark per
 * entry, named by its Number, with an HTML snippet and a table of date, time, speed and RFID as
 * the description.
 */
using System;
using System.Globalization;
using Jalterex.Globalization;
using tavl.Properties;

namespace tavl.KML {
    public class KMLObjectsWriter : KMLWriter {
        // =========== methods ==========
        // [-- ======== public methods ======= --]
        public KMLObjectsWriter(string clientName) : base(clientName, String.Empty, false) { }

        // [-- ======= abtract methods ======= --]
        protected override void GenerateKML() {
            foreach (var objectInfo in ObjList) {
                string colorStr;

                // Every branch below reassigns the colour. It is green only when the engine is on
                // and the speed is positive and at least StopSpeed; every other case is red.
                colorStr = Color2HTMLColorStr(YellowColor);
                if (objectInfo.EngineOn && objectInfo.Speed > 0) {
                    if (objectInfo.Speed >= AppConfig.Default.StopSpeed) {
                        colorStr = Color2HTMLColorStr(GreenColor);
                    } else {
                        colorStr = Color2HTMLColorStr(RedColor);
                    }
                } else {
                    colorStr = Color2HTMLColorStr(RedColor);
                }

                // Unknown speed is tested first so that the marker value never reads as stopped or
                // moving; e.g. with StopSpeed 5, speed 3 gives Stopped and speed 5 gives Moving.
                var speedStr = objectInfo.Speed == ObjectMessages.UnknownSpeed
                    ? Resources.Unknown
                    : objectInfo.Speed == 0 || objectInfo.Speed < AppConfig.Default.StopSpeed
                        ? Resources.Stopped
                        : Resources.Moving;
                var placemarkSnippetText = String.Format(CultureInfo.CurrentCulture, "<font color=\"{0}\"><b>{1}</b></font> ({2})", colorStr, speedStr, objectInfo.Date);
                var displayUnitConverter = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem);
                // The inner format puts a literal {0} after the number, e.g. 12.34 becomes "12.3
                // {0}", and that string is handed to FormatSpeedUnits.
                var displaySpeed = objectInfo.Speed == ObjectMessages.UnknownSpeed ? Resources.NotAvailable : displayUnitConverter.FormatSpeedUnits(String.Format(CultureInfo.InvariantCulture, "{0:0.#} {1}", displayUnitConverter.DisplayUnitsFromKm(objectInfo.Speed), "{0}"));
                var date = String.Format(CultureInfo.CurrentCulture, "<td><u>{0}:</u></td><td>{1}</td>", Resources.Date, objectInfo.Date.ToShortDateString());
                var time = String.Format(CultureInfo.CurrentCulture, "<td><u>{0}:</u></td><td>{1}</td>", Resources.Time, objectInfo.Date.ToLongTimeString());
                var displaySpeedStr = String.Format(CultureInfo.InvariantCulture, "<td><u>{0}:</u></td><td>{1}</td>", Resources.Speed, displaySpeed);
                // An empty or null RFID leaves the fourth table row as an empty tr.
                var displayRFIDStr = String.IsNullOrEmpty(objectInfo.RFID) ? String.Empty : String.Format(CultureInfo.InvariantCulture, "<td><u>{0}:</u></td><td>{1}</td>", Resources.RFID, objectInfo.RFID);
                var placemarkDescText = String.Format(CultureInfo.InvariantCulture, "<table><tbody><tr>{0}</tr><tr>{1}</tr><tr>{2}</tr><tr>{3}</tr></tbody></table>", date, time, displaySpeedStr, displayRFIDStr);
                // The icon style is chosen separately by CreateStyleUrlNodeBySpeed from speed and
                // engine state; every placemark here starts visible.
                AppendToDocument(CreatePlacemarkNode(objectInfo.Number, placemarkSnippetText, placemarkDescText, objectInfo.Location, objectInfo.Speed, true, !objectInfo.EngineOn));
            }
        }
    }
}
