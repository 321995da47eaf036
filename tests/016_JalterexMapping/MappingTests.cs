/*
 * Checks the geometry and symbol helpers of the mapping library. It covers zone overlap area and
 * intersection, a buffered corridor around a route and the route's length, and copying symbol
 * icons to PNG and BMP. It also checks how a pushpin's size and state pick its symbol set, which
 * image path and size the icon provider reports, and the exclusive choice in the map-type dialog.
 * The Square helper supplies the zones for the overlap test.
 */
using System.Drawing;
using System.Linq;
using Jalterex.Gps;
using Jalterex.Mapping;
using Jalterex.Mapping.GeoCalculation;
using Xunit;

namespace Tests.Mapping
{
    public class MappingTests
    {
        /// <summary>
        /// Corners go from (lat, lng) east, then north-east, then north, giving a square of side
        /// size degrees without repeating the first point.
        /// </summary>
        private static IGpsLocation[] Square(double lat, double lng, double size)
        {
            return new IGpsLocation[]
            {
                new GpsLocation(lat, lng), new GpsLocation(lat, lng + size),
                new GpsLocation(lat + size, lng + size), new GpsLocation(lat + size, lng)
            };
        }

        [Fact]
        public void OverlapAreaOfTwoZonesIsInSquareDegrees()
        {
            var intersect = new PolygonIntersect();

            // Square(0,0,2) spans 0–2 and Square(1,1,2) spans 1–3 on both axes, so they share the
            // square from 1 to 2, area 1.0; Abs makes the check independent of the sign the ring
            // order gives. The unit squares at 0 and 5 share nothing.
            Assert.Equal(1.0, System.Math.Abs(intersect.IntersectionArea(Square(0, 0, 2), Square(1, 1, 2))), 6);
            Assert.True(intersect.IsAreasIntersecting(Square(0, 0, 2), Square(1, 1, 2)));
            Assert.False(intersect.IsAreasIntersecting(Square(0, 0, 1), Square(5, 5, 1)));
        }

        [Fact]
        public void RouteCorridorEnclosesTheRouteAndPolylineMeasuresIt()
        {
            var route = new IGpsLocation[] { new GpsLocation(54.0, 25.0), new GpsLocation(54.0, 25.1) };

            // A 100 m wide corridor: a single ring around the line, within about 0.001° of it.
            var rings = NetTopologySuiteHelper.CreatePolygon(route, 100);
            var ring = rings.Single();
            Assert.True(ring.Max(x => x.Lat) > 54.0 && ring.Max(x => x.Lat) < 54.001);
            // The ring reaches past both ends of the line in longitude, so the corridor also
            // covers the end points.
            Assert.True(ring.Min(x => x.Long) < 25.0 && ring.Max(x => x.Long) > 25.1);

            // 0.1° of longitude at 54° north is about 6.5 km.
            Assert.Equal(6.54, new Polyline(route, Color.Red, 2).GetLength(), 2);
        }

        [Fact]
        public void SymbolsCopyTakesTheKnownSymbolNamesOnlyAsPngAndBmp()
        {
            var source = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "symbols-" + System.Guid.NewGuid());
            var target = source + "-copy";
            System.IO.Directory.CreateDirectory(source);
            // GREENNW is a known symbol name and Other is not; both are written as real icons made
            // from a blank 16×16 bitmap.
            foreach (var name in new[] { "GREENNW.ICO", "Other.ico" })
            {
                using (var bitmap = new Bitmap(16, 16))
                using (var icon = Icon.FromHandle(bitmap.GetHicon()))
                using (var file = System.IO.File.Create(System.IO.Path.Combine(source, name)))
                {
                    icon.Save(file);
                }
            }

            IconFactory.Instance.Copy(source, target);

            // The upper-case .ICO name still yields GREENNW.png and GREENNW.bmp: the name is kept
            // and only the extension changes.
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(target, "GREENNW.png")));
            Assert.True(System.IO.File.Exists(System.IO.Path.Combine(target, "GREENNW.bmp")));
            Assert.False(System.IO.File.Exists(System.IO.Path.Combine(target, "Other.png")));
            // The BMP copy has no transparency: the blank icon's transparent pixels turn white.
            using (var bmp = new Bitmap(System.IO.Path.Combine(target, "GREENNW.bmp")))
            {
                Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
            }
        }

        [Fact]
        public void PushpinWithoutStateUsesTheDefaultSymbolSetForItsSize()
        {
            // SymbolState.None with Small gives DefaultSmall, while Active with Modern gives
            // ActiveModern.
            var small = new Pushpin(new GpsLocation(1, 2), "car", "", Symbol.Stop001, default(BalloonState), SymbolSize.Small, SymbolState.None);
            var active = new Pushpin(new GpsLocation(1, 2), "car", "", Symbol.Stop001, default(BalloonState), SymbolSize.Modern, SymbolState.Active);

            Assert.Equal(SymbolSet.DefaultSmall, small.SymbolSet);
            Assert.Equal(SymbolSet.ActiveModern, active.SymbolSet);
        }

        [Fact]
        public void ActiveAndPlacemarkPushpinsAreDrawnWithTheirOwnImages()
        {
            var icons = new IconProvider(null, CompatibleSymbolFormat.Png);
            var blinking = new Pushpin(new GpsLocation(1, 2), "car", "", Symbol.Active) { BlinkingSymbolUri = new System.Uri("file:///symbols/BLINKINGDOT.gif") };
            var placemark = new Pushpin(new GpsLocation(1, 2), "depot", "") { CustomSymbolUri = new System.Uri("file:///icons/depot.png") };

            // GetIconPath returns the pushpin's own BlinkingSymbolUri or CustomSymbolUri as
            // written.
            Assert.Equal("file:///symbols/BLINKINGDOT.gif", icons.GetIconPath(blinking));
            Assert.Equal("file:///icons/depot.png", icons.GetIconPath(placemark));
            // A placemark without its own icon has no path; a modern symbol is 68 wide, 20 high.
            Assert.Null(icons.GetIconPath(new Pushpin(new GpsLocation(1, 2), "depot", "")));
            Assert.Equal(new Size(68, 20), icons.GetIconSize(new Pushpin(new GpsLocation(1, 2), "car", "", Symbol.GreenDot, default(BalloonState), SymbolSize.Modern, SymbolState.None)));
        }

        [Fact]
        public void MapInfoDialogOffersMapXFirstAndSwitchesToMapXtreme()
        {
            using (var dialog = new ChooseMapInfoMap())
            {
                // The two choices are exclusive: selecting MapXtreme clears the MapX selection.
                Assert.True(dialog.MapXSelected);
                dialog.MapXtremeSelected = true;
                Assert.False(dialog.MapXSelected);
            }
        }
    }
}
