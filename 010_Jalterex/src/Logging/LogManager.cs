/*
 * Gives the program log4net loggers behind its own ILog interface, so callers never reference
 * log4net types. GetLogger by type takes the logger from the repository of that type's assembly.
 * GetLogger by name always uses this assembly's repository. Configure loads the log4net section of
 * the application's configuration file into one assembly's repository; until that runs, loggers
 * from that repository have no appenders from the file. Log4NetLog forwards every call unchanged.
 */
using System;
using System.Reflection;
using log4net.Config;

namespace Jalterex.Logging
{
    /// <summary>
    /// Hands out loggers backed by log4net. Configure reads the log4net section of the
    /// application's configuration file for the repository of the given assembly.
    /// </summary>
    public static class LogManager
    {
        public static ILog GetLogger(Type type)
        {
            // log4net names the logger after the type's full name and picks the repository from
            // the type's assembly.
            return new Log4NetLog(log4net.LogManager.GetLogger(type));
        }

        public static ILog GetLogger(string name)
        {
            // Named loggers always come from this assembly's repository, whichever assembly asks
            // for them. For them to follow the file, Configure must be called with this assembly
            // or with one that shares its repository.
            return new Log4NetLog(log4net.LogManager.GetLogger(typeof(LogManager).Assembly, name));
        }

        public static void Configure(Assembly assembly)
        {
            // XmlConfigurator reads the "log4net" section of the application's configuration file.
            // Calling this again for the same repository configures it again.
            XmlConfigurator.Configure(log4net.LogManager.GetRepository(assembly));
        }

        /// <summary>
        /// A plain adapter. Each member passes straight to the wrapped log4net logger without
        /// checks, and the Is*Enabled properties let callers skip building costly messages.
        /// </summary>
        private sealed class Log4NetLog : ILog
        {
            private readonly log4net.ILog _log;

            public Log4NetLog(log4net.ILog log)
            {
                _log = log;
            }

            public bool IsDebugEnabled { get { return _log.IsDebugEnabled; } }
            public bool IsInfoEnabled { get { return _log.IsInfoEnabled; } }
            public bool IsWarnEnabled { get { return _log.IsWarnEnabled; } }
            public bool IsErrorEnabled { get { return _log.IsErrorEnabled; } }

            public void Debug(object message) { _log.Debug(message); }
            public void Debug(object message, Exception exception) { _log.Debug(message, exception); }
            /// <summary>
            /// The format arguments are passed on as they are. log4net formats the message only
            /// when the level is enabled, so a disabled level costs no string building.
            /// </summary>
            public void DebugFormat(string format, params object[] args) { _log.DebugFormat(format, args); }
            public void DebugFormat(IFormatProvider provider, string format, params object[] args) { _log.DebugFormat(provider, format, args); }

            public void Info(object message) { _log.Info(message); }
            public void Info(object message, Exception exception) { _log.Info(message, exception); }
            public void InfoFormat(string format, params object[] args) { _log.InfoFormat(format, args); }
            public void InfoFormat(IFormatProvider provider, string format, params object[] args) { _log.InfoFormat(provider, format, args); }

            public void Warn(object message) { _log.Warn(message); }
            public void Warn(object message, Exception exception) { _log.Warn(message, exception); }
            public void WarnFormat(string format, params object[] args) { _log.WarnFormat(format, args); }
            public void WarnFormat(IFormatProvider provider, string format, params object[] args) { _log.WarnFormat(provider, format, args); }

            public void Error(object message) { _log.Error(message); }
            public void Error(object message, Exception exception) { _log.Error(message, exception); }
            public void ErrorFormat(string format, params object[] args) { _log.ErrorFormat(format, args); }
            public void ErrorFormat(IFormatProvider provider, string format, params object[] args) { _log.ErrorFormat(provider, format, args); }

            public void Fatal(object message) { _log.Fatal(message); }
            public void Fatal(object message, Exception exception) { _log.Fatal(message, exception); }
            public void FatalFormat(string format, params object[] args) { _log.FatalFormat(format, args); }
            public void FatalFormat(IFormatProvider provider, string format, params object[] args) { _log.FatalFormat(provider, format, args); }
        }
    }
}
