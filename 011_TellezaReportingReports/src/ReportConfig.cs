/*
 * Gives typed access to the user's report settings through ApplicationSettingsBase. Each property
 * reads and writes the base indexer under its own name. The default attribute supplies the value
 * while nothing has been stored. Values persist per user only after Save is called on Default.
 */
namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// The user's report settings, kept between runs.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class ReportConfig : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Synchronized wraps the single shared instance so indexer access is safe from several
        /// threads.
        /// </summary>
        private static ReportConfig defaultInstance = ((ReportConfig)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ReportConfig())));
        
        public static ReportConfig Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>
        /// The default text "Metric" is converted to the enum value the first time it is read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Metric")]
        public global::Jalterex.Globalization.MeasurementSystem MeasurementSystem {
            get {
                // The key string must equal the property name, or the lookup fails. The cast
                // unboxes the stored value.
                return ((global::Jalterex.Globalization.MeasurementSystem)(this["MeasurementSystem"]));
            }
            set {
                this["MeasurementSystem"] = value;
            }
        }
        
        /// <summary>
        /// The type is uint, so the setting cannot hold a negative value. It starts at 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public uint WorkTimeDetailedMinTime {
            get {
                return ((uint)(this["WorkTimeDetailedMinTime"]));
            }
            set {
                this["WorkTimeDetailedMinTime"] = value;
            }
        }
        
        /// <summary>
        /// This setting starts at 100 until the user stores another value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public uint OverspeedingMaxSpeed {
            get {
                return ((uint)(this["OverspeedingMaxSpeed"]));
            }
            set {
                this["OverspeedingMaxSpeed"] = value;
            }
        }
    }
}
