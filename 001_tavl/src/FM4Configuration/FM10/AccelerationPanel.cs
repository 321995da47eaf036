/*
 * Shows and edits the acceleration settings. The constructor builds the designer controls, fills
 * the range list, shows the threshold and duration rows, then registers the range, movement-start
 * and movement-stop editors as parameters 1290, 1293 and 1294 in a ConfigurationSection. A range
 * change recalculates the threshold limit.
 */
using System;
using System.Collections.Generic;

namespace tavl.FM4Configuration.FM10
{
    public partial class AccelerationPanel : ConfigurationPanel
    {
        private readonly Telleza.Common.Fm10Modification _fm10Modification;

        /// <summary>
        /// The integer keys become the lookup's EditValue, and the range handler uses the key as an
        /// exponent.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] MeasurementRange = {
            new KeyValuePair<int, string>(0, Properties.Resources.Measurement_2G),
            new KeyValuePair<int, string>(1, Properties.Resources.Measurement_4G),
            new KeyValuePair<int, string>(2, Properties.Resources.Measurement_8G),
            new KeyValuePair<int, string>(3, Properties.Resources.Measurement_16G)
        };

        public AccelerationPanel(Telleza.Common.Fm10Modification fm10Modification)
        {
            _fm10Modification = fm10Modification;
            // Must run before the two setup calls, because they use the controls it creates.
            InitializeComponent();
            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        private void SetConfigurationControlsProperties()
        {
            accelerationRangeLookUpEdit.Initialize(MeasurementRange);
            // The designer puts these two rows in HiddenItems, so setting Always makes them
            // visible.
            accelerationThresholdLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            accelerationDurationLayoutControlItem.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        }

        private void SetConfigurationSection()
        {
            var parameterObjects = new List<ConfigurationParameterObject>
            {
                accelerationRangeLookUpEdit.CreateParameterObject(1290, "AccelerationMeasurementRange", Telleza.Common.ConfigurationParameterCategory.Settings),
                movementFilterStartLookUpEdit.CreateParameterObject(1293, "MovementFilterStart", Telleza.Common.ConfigurationParameterCategory.Settings),
                movementFilterStopLookUpEdit.CreateParameterObject(1294, "MovementFilterStop", Telleza.Common.ConfigurationParameterCategory.Settings)
            };
            ConfigurationSection = new ConfigurationSection(this, parameterObjects, false);
        }

        private void OnGprsActivationContextLookUpEditValueChanged(object sender, EventArgs e)
        {
            int selectedAccRange = (int)accelerationRangeLookUpEdit.EditValue;
            // Key 0 gives 2^1 × 1000 = 2000, and key 3 gives 2^4 × 1000 = 16000.
            int maxMotionTreshold = (int)Math.Pow(2.0, 1.0 + selectedAccRange) * 1000;
            // The current value is clamped first, and then the new maximum is applied.
            if (accelerationTresholdLookUpEdit.Value > maxMotionTreshold)
            {
                accelerationTresholdLookUpEdit.Value = maxMotionTreshold;
            }
            accelerationTresholdLookUpEdit.Properties.MaxValue = maxMotionTreshold;
        }
    }
}
