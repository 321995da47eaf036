/*
 * Edits the eco-driving and overspeeding settings. The constructor first builds the designer
 * controls, then fills the two mode lists and the spin ranges, then registers every control with a
 * ConfigurationSection under a numeric parameter id. Picking a mode enables or disables the
 * controls that depend on it and calls UpdateBytesUsed. The six force and duration fields are
 * bound through ParseHandler and FormatHandler, which scale values by 10 between the stored number
 * and the one shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telleza.Common;

namespace tavl.FM4Configuration.FM55
{
    public partial class Dout1ScenarioPanel : ConfigurationPanel
    {
        #region Predefined Lists

        /// <summary>
        /// Eco-driving modes keyed 0, 1 and 2. Only key 0 disables the parameter group below; both
        /// 1 and 2 enable it and count 4 bytes in GetUsedByteCount.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] EcoDrivingSelection = new []
                                            {
                                                new KeyValuePair<int, string>(0, Properties.Resources.Disabled), 
                                                new KeyValuePair<int, string>(1, Properties.Resources.EcoDriving),
                                                new KeyValuePair<int, string>(2, Properties.Resources.GreenDriving)
                                            };

      

        /// <summary>
        /// Overspeeding modes: 0 turns the speed limit field off, and 1 turns it on and adds 2
        /// bytes to the byte count.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] OverSpeedingEnabled = new[]
                                           {

                                               new KeyValuePair<int, string>(0, Properties.Resources.Disabled), 
                                               new KeyValuePair<int, string>(1, Properties.Resources.Enabled)
                                           };
        #endregion
        #region Constructor

        public Dout1ScenarioPanel()
        {
            // Must come first, because every later call uses controls that are created here.
            InitializeComponent();

            // Runs before SetConfigurationSection, so the lookup lists and spin ranges are already
            // set when the parameter objects are built around these controls.
            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        #endregion

        #region Initialization



        private void SetConfigurationSection()
        {
            // Ids 910 and 922 bind the mode lookups and 911 binds the speed field through the
            // CreateParameterObject helper. Ids 912–914 and 918–920 bind each spin edit's Value as
            // a decimal with the shared tenth-scaling handlers. The list is not in id order: 911
            // comes last.
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
                    {
                            ecoDrivingEnabledLookUpEdit.CreateParameterObject(910, "Eco Driving State"), 

                        new ConfigurationParameterObject
                                {
                                    Id = 912,
                                    Name = "Max Acceleration Force",
                                    Type = typeof (decimal),
                                    Control = maxAccForceSpinEdit,
                                    ControlPropertyName = "Value",
                                    Category = ConfigurationParameterCategory.Param,
                                    ParseHandler = ParseHandler,
                                    FormatHandler = FormatHandler
                                },
                        new ConfigurationParameterObject
                                {
                                    Id = 913,
                                    Name = "Max Braking Force",
                                    Type = typeof (decimal),
                                    Control = maxBrakForceSpinEdit,
                                    ControlPropertyName = "Value",
                                    Category = ConfigurationParameterCategory.Param,
                                    ParseHandler = ParseHandler,
                      FormatHandler = FormatHandler
                                },
                        new ConfigurationParameterObject
                                {
                                    Id = 914,
                                    Name = "Max Cornering Force",
                                    Type = typeof (decimal),
                                    Control = maxCornForceSpinEdit,
                                    ControlPropertyName = "Value",
                                    Category = ConfigurationParameterCategory.Param,
                                ParseHandler = ParseHandler,
                        FormatHandler = FormatHandler
                                },
                        new ConfigurationParameterObject
                                {
                                    Id = 918,
                                    Name = "Acceleration Duration",
                                    Type = typeof (decimal),
                                    Control = accDurationSpinEdit,
                                    ControlPropertyName = "Value",
                                    Category = ConfigurationParameterCategory.Param,
                                    ParseHandler = ParseHandler,
                        FormatHandler = FormatHandler
                                },
                        new ConfigurationParameterObject
                                {
                                    Id = 919,
                                    Name = "Braking Duration",
                                    Type = typeof (decimal),
                                    Control = brakeDurationSpinEdit,
                                    ControlPropertyName = "Value",
                                    Category = ConfigurationParameterCategory.Param,
                                    ParseHandler = ParseHandler,
                                    FormatHandler = FormatHandler
                                },
                        new ConfigurationParameterObject
                                {
                                    Id = 920,
                                    Name = "Cornering Duration",
                                    Type = typeof (decimal),
                                    Control = corneringDurationSpinEdit,
                                    ControlPropertyName = "Value",
                                    Category = ConfigurationParameterCategory.Param,
                                    ParseHandler = ParseHandler,
                                    FormatHandler = FormatHandler
                                },
                           overSpeedingEnabledLookUpEdit.CreateParameterObject(922, "Oberspeeding State"), 
                           maxAllowedSpeedSpinEdit.CreateParameterObject(911, "Max Allowed Speed")
                    }, true);
        }

        private void SetConfigurationControlsProperties()
        {
            ecoDrivingEnabledLookUpEdit.Initialize(EcoDrivingSelection);
            overSpeedingEnabledLookUpEdit.Initialize(OverSpeedingEnabled);
            // The first three arguments match the designer's MinValue, MaxValue and Increment, for
            // example 0.5 to 10 in 0.1 steps. The fourth differs per force field: 2.2, 2.5 and
            // 2.1.
            maxAccForceSpinEdit.Numberize(0.5M, 10M, 0.1M, 2.2M);
            maxBrakForceSpinEdit.Numberize(0.5M, 10M, 0.1M, 2.5M);
            maxCornForceSpinEdit.Numberize(0.5M, 10M, 0.1M, 2.1M);
            // Unlike the forces, the three durations may go down to 0.0.
            accDurationSpinEdit.Numberize(0.0M, 10M, 0.1M, 0.1M);
            brakeDurationSpinEdit.Numberize(0.0M, 10M, 0.1M, 0.1M);
            corneringDurationSpinEdit.Numberize(0.0M, 10M, 0.1M, 0.1M);
            // The speed uses whole steps from 0 to 350, which fits the designer's "##0 km/h"
            // display format.
            maxAllowedSpeedSpinEdit.Numberize(0, 350M, 1m, 90);
        }

        #region Eco Driving

        private void OnEcoDrivingEnabledLookUpEditEditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null EditValue into 0, so an empty selection disables the
            // eco parameters just as "Disabled" does.
            var value = Convert.ToInt32(ecoDrivingEnabledLookUpEdit.EditValue);
            ecoParametersLayoutControlGroup.Enabled = (value != 0);
            UpdateBytesUsed();
        }

        #endregion

        #region Overspeeding

        private void OnOverSpeedingEnabledLookUpEditEditValueChanged(object sender, EventArgs e)
        {
            var value = Convert.ToInt32(overSpeedingEnabledLookUpEdit.EditValue);
            // Any nonzero mode enables the speed field, and a null value counts as 0.
            maxAllowedSpeedSpinEdit.Enabled = (value != 0);
            UpdateBytesUsed();
        }
        #endregion

        /// <summary>
        /// Turns the stored number into the value the spin edit shows by dividing by 10. For
        /// example, a stored 22 appears as 2.2 m/s² and a stored 1 as 0.1 s.
        /// </summary>
        private void FormatHandler(object sender, ConvertEventArgs cevent)
        {
            cevent.Value = Convert.ToDecimal(cevent.Value) / 10;
        }

        private void ParseHandler(object sender, ConvertEventArgs cevent)
        {
            // Does the reverse of FormatHandler, so a shown 2.5 is stored as 25. The two handlers
            // must stay exact inverses, or values drift on each load and save.
            cevent.Value = Convert.ToDecimal(cevent.Value) * 10;
        }
        #endregion

        #region ConfigurationTabPanel Implementation

        /// <summary>
        /// The count of bytes used by the Settings within the group. 
        /// </summary>
        /// <returns>Count of bytes.</returns>
        public override int GetUsedByteCount()
        {
            // The result is one of 0, 2, 4 or 6: for example, eco mode 2 with overspeeding enabled
            // gives 4 + 2 = 6.
            var byteUsageCount = 0;
            
            // Both modes 1 and 2 count the same 4 bytes, and a null EditValue counts as 0.
            byteUsageCount += Convert.ToInt16(ecoDrivingEnabledLookUpEdit.EditValue) > 0 ? 4 : 0;
            byteUsageCount += Convert.ToInt16(overSpeedingEnabledLookUpEdit.EditValue) > 0 ? 2 : 0;
            return byteUsageCount;
        }

        #endregion
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // components may be null, so it is disposed only on an explicit dispose when it has
            // been created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class disposal runs in every case, including finalizer calls where
            // disposing is false.
            base.Dispose(disposing);
        }

        #endregion

    }
}
