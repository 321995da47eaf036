using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Jalterex.ScopedStorage;
using Xunit;

namespace Tests.FM4Configuration
{
    /// <summary>
    /// The device configuration forms and panels, laid out by their designer code and resources,
    /// show every control inside its parent and under no sibling.
    /// </summary>
    public class LayoutTests
    {
        public static IEnumerable<object[]> Views()
        {
            Type[] types;
            try { types = typeof(tavl.Login).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            return types
                .Where(t => (t.Namespace ?? "").StartsWith("tavl.FM4Configuration", StringComparison.Ordinal) && IsDesignedView(t)
                    || Others.Contains(t.FullName))
                .Where(t => !t.Name.EndsWith("ConfigurationForm", StringComparison.Ordinal) && !NeedProgram.Contains(t.FullName))
                .Select(t => new object[] { t.FullName }).OrderBy(t => (string)t[0]);
        }

        static readonly string[] Others =
        {
            "tavl.FrmConfiguration", "tavl.ConfigurationXtraFormBase", "tavl.FrmConfigurationSaveTemplate",
            "tavl.FrmSelectConfigurationParameter", "tavl.MobileOperators", "tavl.ObjectSelector", "tavl.WeekDayMinutes",
            "tavl.FrmGeofencing",
        };

        // Views made from the server's data or on their model's form only: the configuration forms
        // (their constructors read the session), the bulk form (the main window's object list),
        // the parameter chooser (the server), the elements made by their panels, and the panels that
        // read their model's open form. FrmConfiguration's transport grid lies beyond its right
        // edge until Details widens the window.
        static readonly string[] NeedProgram =
        {
            "tavl.FrmSelectConfigurationParameter", "tavl.FrmConfiguration",
            "tavl.FM4Configuration.FM11.LvCanElementUserControl", "tavl.FM4Configuration.FM55.LvCanElementUserControl",
            "tavl.FM4Configuration.FM11.SmsEventUserControl", "tavl.FM4Configuration.FM33.IoPanel", "tavl.FM4Configuration.ON1110.IoPanel",
            "tavl.FM4Configuration.FM53.GlobalCOM1Panel", "tavl.FM4Configuration.FM53.GlobalCOM2Panel",
            "tavl.FM4Configuration.FM55.GlobalCOM1Panel", "tavl.FM4Configuration.FM55.GlobalCOM2Panel",
        };

        // Some types of the namespace derive from framework parts Mono lacks.
        static bool IsDesignedView(Type t)
        {
            try
            {
                return typeof(Control).IsAssignableFrom(t) && !t.IsAbstract
                    && t.GetMethod("InitializeComponent", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly) != null;
            }
            catch (TypeLoadException)
            {
                return false;
            }
        }

        // The constructor with the fewest arguments, given what the program passes when it opens
        // the view for a new configuration.
        static Control Create(Type type)
        {
            // The program's start sets the storage the views keep their settings in.
            ScopedStorageProvider.Current = new AppDomainScopedStorage();
            var ctor = type.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .OrderBy(c => c.GetParameters().Length).First();
            var args = ctor.GetParameters().Select(p =>
                p.ParameterType == typeof(int) ? (object)(p.Name == "maxRows" ? 10 : -1)
                : p.ParameterType == typeof(string) ? (p.Name == "rowParameterValue" ? "" : "Parameter")
                : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType)
                : null).ToArray();
            return (Control)ctor.Invoke(args);
        }

        [Theory]
        [MemberData(nameof(Views))]
        public void ViewShowsEveryControlInsideItsParentAndUncovered(string typeName)
        {
            var view = Create(typeof(tavl.Login).Assembly.GetType(typeName));
            var problems = Tests.LayoutCheck.Problems(view);
            Assert.True(problems.Count == 0, string.Join(Environment.NewLine, problems));
        }
    }
}
