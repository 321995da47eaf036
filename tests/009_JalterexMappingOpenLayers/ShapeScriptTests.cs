/*
 * Draws a circle zone on an OpenStreetMap map and checks the scripts that its Chromium-hosted map
 * control sent to the page. The control is created before drawing. The first script loads the
 * page, and the last is the AddCircle3 call built from the zone.
 */
using System.Drawing;
using System.Linq;
using Jalterex.Chromium;
using Jalterex.Mapping.OpenLayers;
using Jalterex.Mapping.OpenStreetMap;
using Jalterex.Mapping.Shapes;
using Xunit;

namespace Tests.OpenLayers
{
    public class ShapeScriptTests
    {
        private static readonly ChromiumRuntime Runtime = new ChromiumRuntime();

        [Fact]
        public void ZoneIsSentToPageAsScript()
        {
            var map = new OpenStreetMap();
            var control = (ChromeMapControl)map.MapControl;
            control.CreateControl();
            var zone = new Circle(7)
            {
                Name = "Depot",
                Latitude = 54.5,
                Longitude = 25.25,
                Radius = 1.5,
                BorderColor = Color.Red,
                FillColor = Color.FromArgb(255, 0, 255, 0),
                BorderWidth = 2
            };

            var ids = map.DrawShapes(new Shape[] { zone }, true);

            var scripts = control.WebControl.Browser.GetMainFrame().Scripts;
            Assert.StartsWith("Load(null, ", scripts.First());
            // The colours become hex text and the radius 1.5 is passed as is. The fill opacity
            // shows as '0.50' even though the fill colour's own alpha is 255.
            Assert.Equal("AddCircle3(54.5, 25.25, 1.5, false, '#FF0000', '#00FF00', '0.50', 2, 'Depot')", scripts.Last());
            // The map returned by DrawShapes holds -1 for this zone.
            Assert.Equal(-1, ids[zone]);
        }
    }
}
