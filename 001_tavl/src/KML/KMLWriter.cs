/*
 * Base for writers that emit a KML 2.0 file of GPS positions. The constructor builds the fixed
 * part of the document: the XML declaration, the kml root, and a Document element with name,
 * description and visibility. It also adds three icon Styles (red, green, yellow) that placemarks
 * reference by id. Callers fill ObjList through AddObjectInfo and then call WriteToFile, which
 * removes earlier Placemarks, lets the subclass's GenerateKML append new ones through the Create*
 * helpers and AppendToDocument, and saves XmlDoc. Every element comes from CreateElement, so the
 * whole tree is in the KML namespace.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Xml;
using Jalterex.Globalization;
using Jalterex.Gps;

namespace tavl.KML {
    public abstract class KMLWriter {
        // ========= fields =========
        // [-- ======= const fields ======= --]
        public const string KMLVersion = "2.0";
        /// <summary>
        /// CreateElement applies this namespace to every element; attributes are created without
        /// it.
        /// </summary>
        private const string KMLNamespace = "http://earth.google.com/kml/2.0";
        /// <summary>
        /// Ids of the shared Styles; CreateStyleUrlNode prefixes them with # to reference them.
        /// </summary>
        private const string RedStyleID = "redStyle";
        private const string GreenStyleID = "greenStyle";
        private const string YellowStyleID = "yellowStyle";
        // [-- ======== protected fields ======= --]
        protected readonly int _rangeValue = 3000;
        protected readonly int _tiltAngle = 45;
        protected readonly int _headingValue;
        /// <summary>
        /// Positions to render, in order. AddObjectInfo only appends, and each WriteToFile renders
        /// the whole list as it stands.
        /// </summary>
        protected IList<ObjectInfo> ObjList;
        /// <summary>
        /// The document being built; its DocumentElement is kml, whose Document child is what
        /// AppendToDocument and ClearPlacemarks work on.
        /// </summary>
        protected XmlDocument XmlDoc;
        /// <summary>
        /// Subclasses also use these colours in the HTML snippets, so the text colours come from
        /// the same values as the icon tints.
        /// </summary>
        public static readonly Color RedColor = Color.Red;
        public static readonly Color GreenColor = Color.DarkGreen;
        public static readonly Color YellowColor = Color.Yellow;
        // =========== methods ==========
        // [-- ======= abtract methods ======= --]
        protected abstract void GenerateKML();
        // [-- ======= constructors (long) ======= --]
        protected KMLWriter(string documentName, string documentDescription, bool documentVisible) {
            ObjList = new List<ObjectInfo>();
            XmlDoc = new XmlDocument();
            // The declaration is added before the root, so it comes first in the saved file.
            XmlDoc.AppendChild(XmlDoc.CreateXmlDeclaration("1.0", "utf-8", String.Empty));

            XmlElement kml = CreateElement("kml");
            XmlDoc.AppendChild(kml);

            XmlElement document = CreateElement("Document");
            document.AppendChild(CreateNameNode(documentName));
            document.AppendChild(CreateDescriptionNode(documentDescription));
            document.AppendChild(CreateVisibilityNode(documentVisible));
            // Document is attached under kml only after its name, description and visibility
            // children are added, in that order.
            XmlDoc.DocumentElement.AppendChild(document);

            #region Style element
            // red
            var scale = 2f;
            // Icons are drawn at twice the normal scale unless the configured symbol size is
            // Small.
            if (AppConfig.Default.MapSymbolSize == Jalterex.Mapping.MapSymbolSize.Small) {
                scale = 1f;
            }
            XmlElement redStyle = CreateStyleNode(RedStyleID);
            // All three styles use the same icon image and region and differ only in the tint
            // colour.
            redStyle.AppendChild(CreateIconStyleNode("root://icons/palette-3.png", 224, 32, 32, 32, RedColor, scale));
            // green
            XmlElement greenStyle = CreateStyleNode(GreenStyleID);
            greenStyle.AppendChild(CreateIconStyleNode("root://icons/palette-3.png", 224, 32, 32, 32, GreenColor, scale));
            // yellow
            XmlElement yellowStyle = CreateStyleNode(YellowStyleID);
            yellowStyle.AppendChild(CreateIconStyleNode("root://icons/palette-3.png", 224, 32, 32, 32, YellowColor, scale));

            // These Styles are Document children but not Placemarks, so ClearPlacemarks keeps them
            // across writes.
            AppendToDocument(redStyle);
            AppendToDocument(greenStyle);
            AppendToDocument(yellowStyle);
            #endregion
        }

        // [-- ======= constructors (Short) ======= --]
        protected KMLWriter(string documentName, string documentDescription, bool documentVisible, int rangeValue, int tiltAngle, int headingValue)
            : this(documentName, documentDescription, documentVisible) {
            _rangeValue = rangeValue;
            _tiltAngle = tiltAngle;
            _headingValue = headingValue;
        }

        /// <summary>
        /// Clearing first means a second call renders ObjList again without duplicating placemarks;
        /// errors from Save reach the caller.
        /// </summary>
        public void WriteToFile(string fileName) {
            ClearPlacemarks();
            GenerateKML();
            XmlDoc.Save(fileName);
        }

        /// <summary>
        /// Adds each entry in the collection's enumeration order.
        /// </summary>
        public void AddObjectInfo(ICollection<ObjectInfo> objInfoList) {
            foreach (var objInfo in objInfoList) {
                AddObjectInfo(objInfo);
            }
        }

        public void AddObjectInfo(ObjectInfo objectInfo) {
            ObjList.Add(objectInfo);
        }

        /// <summary>
        /// Returns #RRGGBB for HTML and drops alpha; e.g. Color.Red gives "#FF0000".
        /// </summary>
        public static string Color2HTMLColorStr(Color color) {
            var argbArray = Color2ARGBArray(color);
            return string.Format(CultureInfo.InvariantCulture, "#{0}{1}{2}", argbArray[1], argbArray[2], argbArray[3]);
        }

        // protected instance methods -----------------------------------------------------------------------
        protected void ClearPlacemarks() {
            // The node list is live, so each RemoveChild shrinks it and the loop ends when none
            // are left. It expects every Placemark to be a direct child of Document, which holds
            // for those added through AppendToDocument.
            var placemarks = XmlDoc.DocumentElement.GetElementsByTagName("Placemark");
            while (placemarks.Count > 0) {
                XmlDoc.DocumentElement["Document"].RemoveChild(placemarks[0]);
            }
        }
        /// <summary>
        /// Each item goes after the existing children, so the order of calls is the order in the
        /// file.
        /// </summary>
        protected void AppendToDocument(XmlElement elem) {
            XmlDoc.DocumentElement["Document"].AppendChild(elem);
        }
        protected XmlElement CreateNameNode(string name) {
            var nameNode = CreateElement("name");
            nameNode.AppendChild(XmlDoc.CreateTextNode(name));
            return nameNode;
        }

        protected XmlElement CreateDescriptionNode(string description) {
            var descNode = CreateElement("description");
            if (!string.IsNullOrEmpty(description)) {
                // CDATA keeps the HTML markup of descriptions unescaped; a null or empty
                // description gives an empty element.
                descNode.AppendChild(XmlDoc.CreateCDataSection(description));
            }
            return descNode;
        }

        protected XmlElement CreateVisibilityNode(bool visible) {
            var visibilityNode = CreateElement("visibility");
            // The bool becomes 1 or 0, the form KML uses for visibility.
            var visibleStr = Convert.ToInt16(visible, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            visibilityNode.AppendChild(XmlDoc.CreateTextNode(visibleStr));
            return visibilityNode;
        }

        // creation methods
        protected XmlElement CreatePlacemarkNode(string name, string snippetText, string description, IGpsLocation location, int speed, bool visible, bool isEngineOff) {
            var placemarkNode = CreateElement("Placemark");
            placemarkNode.AppendChild(CreateNameNode(name));
            placemarkNode.AppendChild(CreateSnippetNode(snippetText));
            placemarkNode.AppendChild(CreateDescriptionNode(description));
            placemarkNode.AppendChild(CreateVisibilityNode(visible));
            placemarkNode.AppendChild(CreateStyleUrlNodeBySpeed(isEngineOff, speed));
            placemarkNode.AppendChild(CreateLookAtNode(location));
            placemarkNode.AppendChild(CreatePointNode(location));
            return placemarkNode;
        }

        protected XmlElement CreateSnippetNode(string text) {
            var snippetNode = CreateElement("Snippet");
            // This is a plain text node, so any markup in the snippet is escaped in the saved XML.
            snippetNode.AppendChild(XmlDoc.CreateTextNode(text));
            return snippetNode;
        }

        protected XmlElement CreateLookAtNode(IGpsLocation location) {
            var lookAtNode = CreateElement("LookAt");
            var longitudeNode = CreateElement("longitude");
            // Invariant formatting keeps the decimal separator a dot whatever the current culture
            // is.
            longitudeNode.AppendChild(XmlDoc.CreateTextNode(Convert.ToString(location.Long, NumberFormatInfo.InvariantInfo)));
            var latitudeNode = CreateElement("latitude");
            latitudeNode.AppendChild(XmlDoc.CreateTextNode(Convert.ToString(location.Lat, NumberFormatInfo.InvariantInfo)));
            var rangeNode = CreateElement("range");
            rangeNode.AppendChild(XmlDoc.CreateTextNode(Convert.ToString(_rangeValue, NumberFormatInfo.InvariantInfo)));
            var tiltNode = CreateElement("tilt");
            tiltNode.AppendChild(XmlDoc.CreateTextNode(Convert.ToString(_tiltAngle, NumberFormatInfo.InvariantInfo)));
            var headingNode = CreateElement("heading");
            headingNode.AppendChild(XmlDoc.CreateTextNode(Convert.ToString(_headingValue, NumberFormatInfo.InvariantInfo)));

            lookAtNode.AppendChild(longitudeNode);
            lookAtNode.AppendChild(latitudeNode);
            lookAtNode.AppendChild(rangeNode);
            lookAtNode.AppendChild(tiltNode);
            lookAtNode.AppendChild(headingNode);

            return lookAtNode;
        }

        /// <summary>
        /// The same location feeds both LookAt and Point, so the camera looks at the marker.
        /// </summary>
        protected XmlElement CreatePointNode(IGpsLocation location) {
            var ptNode = CreateElement("Point");
            ptNode.AppendChild(CreateCoordinatesNode(location));
            return ptNode;
        }

        protected XmlElement CreateOpenNode(bool open) {
            var openNode = CreateElement("open");
            // Writes 1 or 0, the same encoding as visibility.
            var textStr = Convert.ToInt16(open, CultureInfo.InvariantCulture).ToString(NumberFormatInfo.InvariantInfo);
            openNode.AppendChild(XmlDoc.CreateTextNode(textStr));
            return openNode;
        }

        protected XmlElement CreateCoordinatesNode(IGpsLocation location) {
            var coordsNode = CreateElement("coordinates");
            var textBuilder = new StringBuilder();
            // Each tuple is longitude, latitude, altitude, separated by commas without spaces.
            textBuilder
                .Append(Convert.ToString(location.Long, NumberFormatInfo.InvariantInfo))
                .Append(",")
                .Append(Convert.ToString(location.Lat, NumberFormatInfo.InvariantInfo))
                .Append(",")
                .Append(Convert.ToString(location.Alt, NumberFormatInfo.InvariantInfo));
            coordsNode.AppendChild(XmlDoc.CreateTextNode(textBuilder.ToString()));
            return coordsNode;
        }

        protected XmlElement CreateCoordinatesNode(IList<ObjectInfo> objs) {
            var coordsNode = CreateElement("coordinates");
            var textBuilder = new StringBuilder();
            for (var i = 0; i < objs.Count; i++) {
                textBuilder
                    .Append(Convert.ToString(objs[i].Location.Long, NumberFormatInfo.InvariantInfo))
                    .Append(",")
                    .Append(Convert.ToString(objs[i].Location.Lat, NumberFormatInfo.InvariantInfo))
                    .Append(",")
                    .Append(Convert.ToString(objs[i].Location.Alt, NumberFormatInfo.InvariantInfo));
                // A space goes only between tuples; e.g. two points give "lon1,lat1,alt1
                // lon2,lat2,alt2", and an empty list gives an empty text node.
                if (i+1 < objs.Count) {
                    textBuilder.Append(" ");
                }
            }
            coordsNode.AppendChild(XmlDoc.CreateTextNode(textBuilder.ToString()));
            return coordsNode;
        }

        protected XmlElement CreateElement(string name) {
            // No prefix is given, so the KML namespace becomes the default namespace of the saved
            // elements.
            return XmlDoc.CreateElement(name, KMLNamespace);
        }

        /// <summary>
        /// Returns an empty Style carrying only the id attribute; callers append the actual style
        /// content.
        /// </summary>
        protected XmlElement CreateStyleNode(string styleID) {
            var style = CreateElement("Style");
            var idAttrib = XmlDoc.CreateAttribute("id");
            idAttrib.Value = styleID;
            style.Attributes.Append(idAttrib);

            return style;
        }

        protected XmlElement CreateIconStyleNode(string href, int x, int y, int width, int height, Color color, float scale) {
            var iconStyle = CreateElement("IconStyle");
            iconStyle.AppendChild(CreateColorNode(color));
            iconStyle.AppendChild(CreateScaleNode(scale));
            iconStyle.AppendChild(CreateIconNode(href, x, y, width, height));

            return iconStyle;
        }

        protected XmlElement CreateScaleNode(float scale) {
            var scaleNode = CreateElement("scale");
            scaleNode.AppendChild(XmlDoc.CreateTextNode(scale.ToString(CultureInfo.InvariantCulture)));
            return scaleNode;
        }

        /// <summary>
        /// x, y, w and h select a region of the href image.
        /// </summary>
        protected XmlElement CreateIconNode(string href, int x, int y, int width, int height) {
            var icon = CreateElement("Icon");
            XmlElement hrefNode = CreateElement("href");
            hrefNode.AppendChild(XmlDoc.CreateTextNode(href));
            var xNode = CreateElement("x");
            xNode.AppendChild(XmlDoc.CreateTextNode(x.ToString(CultureInfo.InvariantCulture)));
            var yNode = CreateElement("y");
            yNode.AppendChild(XmlDoc.CreateTextNode(y.ToString(CultureInfo.InvariantCulture)));
            var widthNode = CreateElement("w");
            widthNode.AppendChild(XmlDoc.CreateTextNode(width.ToString(CultureInfo.InvariantCulture)));
            var heightNode = CreateElement("h");
            heightNode.AppendChild(XmlDoc.CreateTextNode(height.ToString(CultureInfo.InvariantCulture)));

            icon.AppendChild(hrefNode);
            icon.AppendChild(xNode);
            icon.AppendChild(yNode);
            icon.AppendChild(widthNode);
            icon.AppendChild(heightNode);

            return icon;
        }

        /// <summary>
        /// Engine off always gives red. Otherwise speed 0 gives red and the UnknownSpeed constant
        /// gives yellow. Any other speed is green at or above StopSpeed and red below it; e.g. with
        /// StopSpeed 5, speed 3 is red and speed 7 is green.
        /// </summary>
        protected XmlElement CreateStyleUrlNodeBySpeed(bool isEngineOff, int speed) {
            var styleID = string.Empty;
            if (isEngineOff) {
                styleID = RedStyleID;
            } else {
                switch (speed) {
                    case 0:
                        styleID = RedStyleID;
                        break;
                    case ObjectMessages.UnknownSpeed:
                        styleID = YellowStyleID;
                        break;
                    default:
                        if (speed >= AppConfig.Default.StopSpeed) {
                            styleID = GreenStyleID;
                        } else {
                            styleID = RedStyleID;
                        }
                        break;
                }
            }

            return CreateStyleUrlNode(styleID);
        }

        protected XmlElement CreateStyleUrlNode(string styleID) {
            var styleUrl = CreateElement("styleUrl");
            styleUrl.AppendChild(XmlDoc.CreateTextNode(String.Format(CultureInfo.CurrentCulture, "#{0}", styleID)));

            return styleUrl;
        }

        /// <summary>
        /// Puts the id on the LineStyle element itself; the width is written as a plain integer.
        /// </summary>
        protected XmlElement CreateLineStyleNode(string styleID, Color color, int width) {
            var lineStyleEl = CreateElement("LineStyle");
            var idAttrib = XmlDoc.CreateAttribute("id");
            idAttrib.Value = styleID;
            lineStyleEl.Attributes.Append(idAttrib);

            lineStyleEl.AppendChild(CreateColorNode(color));
            lineStyleEl.AppendChild(CreateWidthNode(width));

            return lineStyleEl;
        }

        protected XmlElement CreateColorNode(Color color) {
            var colorEl = CreateElement("color");
            // KML expects colours as aabbggrr, which Color2KMLColorStr produces.
            colorEl.AppendChild(XmlDoc.CreateTextNode(Color2KMLColorStr(color)));

            return colorEl;
        }

        protected XmlElement CreateWidthNode(int width) {
            var widthEl = CreateElement("width");
            widthEl.AppendChild(XmlDoc.CreateTextNode(width.ToString(NumberFormatInfo.InvariantInfo)));

            return widthEl;
        }

        /// <summary>
        /// Reorders the parts to alpha, blue, green, red; e.g. Color.Red (A 255, R 255, G 0, B 0)
        /// gives "FF0000FF".
        /// </summary>
        public static string Color2KMLColorStr(Color color) {
            var argbArray = Color2ARGBArray(color);
            return string.Format(CultureInfo.InvariantCulture, "{0}{1}{2}{3}", argbArray[0], argbArray[3], argbArray[2], argbArray[1]);
        }

        /// <summary>
        /// Returns four two-digit uppercase hex strings in A, R, G, B order; both colour formatters
        /// index into this array.
        /// </summary>
        private static string[] Color2ARGBArray(Color color) {
            string aHex, rHex, gHex, bHex;

            aHex = color.A.ToString("X", CultureInfo.InvariantCulture);
            // "X" gives a single digit for values below 16, e.g. 5 becomes "5", so a leading 0
            // keeps each part two characters long.
            if (aHex.Length == 1) {
                aHex = '0' + aHex;
            }
            rHex = color.R.ToString("X", CultureInfo.InvariantCulture);
            if (rHex.Length == 1) {
                rHex = '0' + rHex;
            }
            gHex = color.G.ToString("X", CultureInfo.InvariantCulture);
            if (gHex.Length == 1) {
                gHex = '0' + gHex;
            }
            bHex = color.B.ToString("X", CultureInfo.InvariantCulture);
            if (bHex.Length == 1) {
                bHex = '0' + bHex;
            }

            return new[] { aHex, rHex, gHex, bHex };
        }
    }
}
