/*
 * Checks that the type converters for MaintenanceServiceType and TachoDriverWorkingState show
 * values as display texts that differ from the member names, such as DateTime shown as In time.
 */
using System.ComponentModel;
using Telleza.Common;
using Xunit;

namespace Tests.TellezaCommon
{
    public class EnumTextTests
    {
        [Fact]
        public void AMaintenanceServiceTypeIsShownByItsText()
        {
            var converter = TypeDescriptor.GetConverter(typeof(MaintenanceServiceType));

            Assert.Equal("In time", converter.ConvertToString(MaintenanceServiceType.DateTime));
            Assert.Equal("On Gross Mileage By GPS", converter.ConvertToString(MaintenanceServiceType.MileageByGps));
            Assert.Equal("Driver - available", TypeDescriptor.GetConverter(typeof(TachoDriverWorkingState)).ConvertToString(TachoDriverWorkingState.DriverAvailable));
        }
    }
}
