using System;
using System.Configuration;
using System.Reflection;
using Xunit;

namespace Tests.Resources
{
    public class ResourcesTests
    {
        [Fact]
        public void ProgramReadsItsStringsImagesAndSettings()
        {
            Assert.Equal("Abort", tavl.Properties.Resources.Abort);
            Assert.Equal(16, tavl.Properties.Resources._checked.Width);

            // The settings class is internal to the program; the server address points at this machine.
            var settings = (ApplicationSettingsBase)typeof(tavl.Login).Assembly.GetType("tavl.Properties.Settings")
                .GetProperty("Default", BindingFlags.Public | BindingFlags.Static).GetValue(null);
            Assert.Equal("127.0.0.1", new Uri((string)settings["tavl_WebRef_Service"]).Host);
        }
    }
}
