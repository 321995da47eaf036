/*
 * Checks that GlobalEnumConverter turns enum values into texts of the form "EnumType_Value" and
 * parses those texts back. It also checks which UI cultures the program's assembly offers and what
 * the UICulture setting reads when it is cleared.
 */
using System.Windows.Forms;
using Jalterex.Globalization;
using Jalterex.Localization;
using Xunit;

namespace Tests.Jalterex
{
    public class LocalizationTests
    {
        [Fact]
        public void EnumValuesAreShownByTheirResourceTexts()
        {
            // The enum's own assembly holds the text.
            var units = new GlobalEnumConverter(typeof(MeasurementSystem));
            // Converts both ways: value to text here, text back to value on the next line.
            Assert.Equal("MeasurementSystem_Metric", units.ConvertToString(MeasurementSystem.Metric));
            Assert.Equal(MeasurementSystem.ImperialUS, units.ConvertFromString("MeasurementSystem_ImperialUS"));

            // An assembly without Properties resources falls back to this library's texts.
            var mode = new GlobalEnumConverter(typeof(DataGridViewAutoSizeColumnMode));
            // The WinForms enum still gets a text in the same "Type_Value" form.
            Assert.Equal("DataGridViewAutoSizeColumnMode_Fill", mode.ConvertToString(DataGridViewAutoSizeColumnMode.Fill));
        }

        [Fact]
        public void ALanguageWithoutResourcesIsNotTakenAndTheSettingFallsBackToOneWithResources()
        {
            // Program.Main keeps the language given (/lang:de) only where the program holds its resources.
            var cultures = new LocalizedCultureCollection(typeof(tavl.AppConfig).Assembly);
            // German is not among the cultures found for the program's assembly.
            Assert.DoesNotContain(new System.Globalization.CultureInfo("de"), cultures);
            var saved = tavl.AppConfig.Default.UICulture;
            // With the setting cleared, it must still read a culture that the collection holds.
            tavl.AppConfig.Default.UICulture = null;
            try
            {
                Assert.Contains(new System.Globalization.CultureInfo(tavl.AppConfig.Default.UICulture), cultures);
            }
            finally
            {
                // The saved value is restored in finally, so other tests see the original setting
                // even when the assertion fails.
                tavl.AppConfig.Default.UICulture = saved;
            }
        }
    }
}
