/*
 * Checks the display-units converter. Imperial mode turns stored metric values into miles and
 * gallons and back, metric mode passes values through, and unknown unit text is left as it is.
 */
using Jalterex.Globalization;
using Xunit;

namespace Tests.Jalterex
{
    public class UnitsTests
    {
        [Fact]
        public void ImperialConverterShowsStoredMetricValuesInMilesAndGallons()
        {
            var converter = new DisplayUnitsConverter(MeasurementSystem.Imperial);

            Assert.Equal(62.137, converter.DisplayUnitsFromKm(100), 3);
            // The round trip must recover 100 to nine decimals, so the two distance conversions
            // have to be exact inverses of each other.
            Assert.Equal(100, converter.KmFromDisplayUnits(converter.DisplayUnitsFromKm(100)), 9);
            // A unit text is read through the enum's alternative descriptions.
            Assert.Equal(Units.Lp100km, converter.GetUnits("L/100km."));
            // 10 L/100 km shows as 28.248, which matches miles per imperial gallon: about 282.48
            // divided by the litre figure.
            Assert.Equal(28.248, converter.DisplayUnitsFrom("L/100 km", 10), 3);
            Assert.Equal("Speed ({0})".Replace("{0}", converter.SpeedUnits), converter.FormatSpeedUnits("Speed ({0})"));
        }

        [Fact]
        public void MetricConverterKeepsValuesAndUnknownUnitsKeepTheirText()
        {
            var converter = new DisplayUnitsConverter(MeasurementSystem.Metric);

            Assert.Equal(42.5, converter.DisplayUnitsFromKm(42.5));
            Assert.Equal(Units.None, converter.GetUnits("rpm"));
            Assert.Equal("rpm", converter.DisplayLocalizedUnitsStringFromMetricUnitsString("rpm"));
        }
    }
}
