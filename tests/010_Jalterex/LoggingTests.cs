/*
 * Checks that reading a scoped value under the wrong type returns the type's default and sends one
 * warning through log4net. The warning is captured in memory and names the requested type, the
 * stored type and the key.
 */
using System.Linq;
using Jalterex.ScopedStorage;
using log4net.Appender;
using log4net.Config;
using Xunit;

namespace Tests.Jalterex
{
    public class LoggingTests
    {
        [Fact]
        public void ScopedStorageTypeMismatchIsLoggedAsWarning()
        {
            var appender = new MemoryAppender();
            // Configuring the repository of the storage assembly makes the in-memory appender
            // receive the events of loggers in that assembly.
            BasicConfigurator.Configure(log4net.LogManager.GetRepository(typeof(ScopedStorage).Assembly), appender);
            var storage = new ThreadScopedStorage();
            storage.Set("key", "text");

            // A value of another type reads as absent, and the facade writes a warning line.
            Assert.Equal(0, storage.Get<int>("key"));
            var warning = appender.GetEvents().Single(x => x.LoggerName == typeof(ScopedStorage).FullName);
            Assert.Equal(log4net.Core.Level.Warn, warning.Level);
            Assert.Contains("request for System.Int32 found System.String [Key: key]", warning.RenderedMessage);
        }
    }
}
