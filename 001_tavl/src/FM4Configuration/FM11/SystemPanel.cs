/*
 * Builds the system-settings page for an FM11 device and ties each editor to a numbered
 * configuration parameter. The constructor stores the device modification, fills the lookup
 * editors from static integer-to-text tables and sets spin ranges. For eight listed modifications
 * it also shows the ignition source and voltage controls, and it registers every editor in a
 * ConfigurationSection. The two modification checks, one in SetConfigurationControlsProperties and
 * one in SetConfigurationSection, name the same eight modifications and must be kept in step. At
 * run time, the ignition source editor enables the voltage sub-panel only while its value is 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using tavl.Properties;
using tavl.FM4Configuration;
using Telleza.Common;

namespace tavl.FM4Configuration.FM11
{
    /// <summary>
    /// Configuration panel for device system settings.
    /// </summary>
    public partial class SystemPanel : ConfigurationPanel
    {
        #region Fields

        /// <summary>
        /// Device modification.
        /// </summary>
        private readonly Fm11Modification _modification;

        #endregion

        #region Properties
        /// <summary>
        /// Gets combo box display items.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] SleepMode = new[]
        {
                 new KeyValuePair<int,string>(0, Resources.Disable), 
                 new KeyValuePair<int,string>(1, Resources.GPSSleep),
                 new KeyValuePair<int,string>(2, Resources.DeepSleep) 
        };

        /// <summary>
        /// Gets combo box display items.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] AnalogInput = new[]
        {
                 new KeyValuePair<int,string>(0, Resources.Range10V), 
                 new KeyValuePair<int,string>(1, Resources.Range30V) 
        };

        /// <summary>
        /// Gets combo box display items.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] StopDetectionSource = new[]
        {
                 new KeyValuePair<int,string>(0, Resources.ignition), 
                 new KeyValuePair<int,string>(1, Resources.movement_sensor),
                 new KeyValuePair<int,string>(2, Resources._gps) 
        };

        /// <summary>
        /// Gets combo box display items.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] StaticNavigation = new[]
        {
                 new KeyValuePair<int,string>(0, Resources.Disable), 
                 new KeyValuePair<int,string>(1, Resources.Enable)
        };

        /// <summary>
        /// Gets combo box display items.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] DismissTs = new[]
        {
                 new KeyValuePair<int,string>(0, Resources.Disable), 
                 new KeyValuePair<int,string>(1, Resources.Enable)
        };
        /// <summary>
        /// Gets combo box display items.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] Gnss = new[]
        {
                 new KeyValuePair<int,string>(0, Resources.GnssAllAvailable), 
                 new KeyValuePair<int,string>(1, "GPS"),
                 new KeyValuePair<int,string>(2, "GLONASS") 
        };

        /// <summary>
        /// Key 0 (power voltage) is the only choice for which
        /// ignitionSourceLookUpEdit_EditValueChanged enables the high and low voltage spin editors.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] IgnitionSource = new[]
        {
                 new KeyValuePair<int,string>(0, Resources.PowerVoltage), 
                 new KeyValuePair<int,string>(1, Resources.DigitalInput1),
                 new KeyValuePair<int,string>(2, Resources.Movement) 
        };
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemPanel"/> class.
        /// </summary>
        /// <param name="modification">Selected device modification</param>
        public SystemPanel(Fm11Modification modification)
        {
            // Stored first because both setup methods below branch on it.
            _modification = modification;
            // Must run before the setup calls: it creates every editor they touch, and it sets
            // spin maxima that the code-set ranges then replace.
            InitializeComponent();
            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }
        #endregion

        /// <summary>
        /// Collects the editors into a ConfigurationSection. Each editor is tagged with a numeric
        /// identifier, a name and a category. The lookups use 0 to 3 as Parameter, and the sleep
        /// timeout, time sync and GNSS editors use -800 to -798 as Auxilliary.
        /// </summary>
        private void SetConfigurationSection()
        {
            var parameterObjects = new List<ConfigurationParameterObject>()
            {
                this.deepSleepModeLookUpEdit.CreateParameterObject(0, "DeepSleepEnable", ConfigurationParameterCategory.Parameter),
                analogInputValueRangeLookUpEdit.CreateParameterObject(1,"AnalogInput", ConfigurationParameterCategory.Parameter),
                stopDetectionSourceLookUpEdit.CreateParameterObject(2, "MovementSelect", ConfigurationParameterCategory.Parameter),
                staticNavigationSourceLookUpEdit.CreateParameterObject(3,"StaticNavigationMode", ConfigurationParameterCategory.Parameter),
                sleepTimeoutSpinEdit.CreateParameterObject(-800, "SleepTimeout", ConfigurationParameterCategory.Auxilliary),
                savingSendingWithoutTimeSyncSourceLookUpEdit.CreateParameterObject(-799, "SavingSendingWithoutTimeSynchronization", ConfigurationParameterCategory.Auxilliary),
                gnssLookUpEdit.CreateParameterObject(-798, "GNSS", ConfigurationParameterCategory.Auxilliary),
            };

            // These seven modifications and the one in the else-if branch are the same eight that
            // SetConfigurationControlsProperties handles by making the ignition controls visible.
            // Any other modification gets no ignition parameters, so its hidden editors are never
            // registered.
            if (_modification == Fm11Modification.Fm11_TMT252_210_R_GB ||
                _modification == Fm11Modification.Fm11_TMT252_210_R_GB_EICDN ||
                _modification == Fm11Modification.Fm11_TMT252_210R_D_GB ||
                _modification == Fm11Modification.Fm11_TMT252_TAM ||
                _modification == Fm11Modification.Fm11_TMT253_210_R_GBN ||
                _modification == Fm11Modification.Fm11_TMT253_210R_D_GBN ||
                _modification == Fm11Modification.Fm11_TMZ251_TAM)
                parameterObjects.AddRange(new List<ConfigurationParameterObject>()
            {
                    ignitionSourceLookUpEdit.CreateParameterObject(4,"Ignition Source", ConfigurationParameterCategory.Parameter),
                    lowVoltageSpinEdit.CreateParameterObject(5,"Low Voltage Level", ConfigurationParameterCategory.Parameter),
                    highVoltageSpinEdit.CreateParameterObject(6,"High Voltage Level", ConfigurationParameterCategory.Parameter)
            });
            else if (_modification == Fm11Modification.Fm11_CAN_Automat_GB_TAM)
            {
                // Adds the same three ignition parameters as the branch above, with low voltage as
                // 5 and high voltage as 6. The form lays these out as high above low.
                parameterObjects.AddRange(new List<ConfigurationParameterObject>()
            {
                    ignitionSourceLookUpEdit.CreateParameterObject(4,"Ignition Source", ConfigurationParameterCategory.Parameter),
                    lowVoltageSpinEdit.CreateParameterObject(5,"Low Voltage Level", ConfigurationParameterCategory.Parameter),
                    highVoltageSpinEdit.CreateParameterObject(6,"High Voltage Level", ConfigurationParameterCategory.Parameter)
                });
            }

            // Assigns the list built above, including the three ignition entries when the
            // modification branches matched.
            ConfigurationSection = new ConfigurationSection(this, parameterObjects, false);
        }

        /// <summary>
        /// Loads the display tables into the lookup editors and sets numeric ranges. It also shows
        /// or hides the ignition group depending on the modification.
        /// </summary>
        private void SetConfigurationControlsProperties()
        {
            deepSleepModeLookUpEdit.Initialize(SleepMode);
            // Replaces the maximum set in InitializeComponent with a range of 1 to 3000.
            sleepTimeoutSpinEdit.Properties.MinValue = 1;
            sleepTimeoutSpinEdit.Properties.MaxValue = 3000;
            sleepTimeoutSpinEdit.TextChanged += numericUpDown_TextChanged;

            analogInputValueRangeLookUpEdit.Initialize(AnalogInput);
            stopDetectionSourceLookUpEdit.Initialize(StopDetectionSource);
            staticNavigationSourceLookUpEdit.Initialize(StaticNavigation);
            savingSendingWithoutTimeSyncSourceLookUpEdit.Initialize(DismissTs);
            gnssLookUpEdit.Initialize(Gnss);

            // Adding or removing a modification here also requires changing the checks in
            // SetConfigurationSection. Otherwise a visible editor would not be registered, or a
            // hidden one would be.
            switch (_modification)
            {
                case Fm11Modification.Fm11_TMT252_210_R_GB:
                case Fm11Modification.Fm11_TMT252_210_R_GB_EICDN:
                case Fm11Modification.Fm11_TMT252_210R_D_GB:
                case Fm11Modification.Fm11_TMT252_TAM:
                case Fm11Modification.Fm11_TMT253_210_R_GBN:
                case Fm11Modification.Fm11_TMT253_210R_D_GBN:
                case Fm11Modification.Fm11_TMZ251_TAM:
                case Fm11Modification.Fm11_CAN_Automat_GB_TAM:
                    ignitionSourceLookUpEdit.Initialize(IgnitionSource);
                    // Both voltage levels accept 0 to 30000. IsFloatValue is false in the
                    // designer, so only whole numbers are used.
                    highVoltageSpinEdit.Properties.MinValue = 0;
                    highVoltageSpinEdit.Properties.MaxValue = 30000;
                    lowVoltageSpinEdit.Properties.MinValue = 0;
                    lowVoltageSpinEdit.Properties.MaxValue = 30000;
                    // Chained assignment sets the label, the editor and the voltage sub-panel
                    // together. The sub-panel holds both voltage spin editors and their unit
                    // labels.
                    ignitionSourceLabel.Visible = ignitionSourceLookUpEdit.Visible = ignitionVoltageTableLayoutPanel.Visible = true;
                    break;
                default:
                    // Hides the whole ignition group for all other modifications.
                    this.ignitionSourceLabel.Visible = this.ignitionSourceLookUpEdit.Visible = this.ignitionVoltageTableLayoutPanel.Visible = false;
                    break;
            }
        }
       
        /// <summary>
        /// Little hack because spinner ignores min and max value if control text is changed from user interaction.
        /// </summary>
        /// <param name="sender">Control sender.</param>
        /// <param name="e">Invocation args.</param>
        private void numericUpDown_TextChanged(object sender, EventArgs e)
        {
            // Acts only when the sender is a NumericUpDown. Any other sender makes the method
            // return at once.
            var numericUpDown = sender as NumericUpDown;

            if (numericUpDown == null)
            {
                return;
            }

            long enteredValue;

            // Empty or non-numeric text, such as a lone minus sign while typing, is left
            // unchanged.
            if (!long.TryParse(numericUpDown.Text, out enteredValue))
            {
                return;
            }

            // Clamps out-of-range input to the nearest bound. With Minimum 1 and Maximum 3000,
            // typing 0 becomes "1" and typing 5000 becomes "3000". The bound is written with
            // invariant culture so the text has no group separators.
            if (enteredValue < numericUpDown.Minimum)
            {
                numericUpDown.Text = numericUpDown.Minimum.ToString(CultureInfo.InvariantCulture);
            }
            else if (enteredValue > numericUpDown.Maximum)
            {
                numericUpDown.Text = numericUpDown.Maximum.ToString(CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Enables the voltage sub-panel only while the ignition source is 0. A null value or any
        /// other key disables it; for example, choosing key 1 greys out both voltage editors.
        /// </summary>
        private void ignitionSourceLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            var value = this.ignitionSourceLookUpEdit.EditValue;
            // The null check comes before the unboxing cast, so an empty selection disables the
            // panel instead of failing the cast.
            var enable = value != null && (int) value == 0;
            this.ignitionVoltageTableLayoutPanel.Enabled = enable;
        }
    }
}
