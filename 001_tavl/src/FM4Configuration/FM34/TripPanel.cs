/*
 * Edits four trip settings (trip detection, start/stop speed, ignition-off timeout and continuous
 * distance counting) and binds them to parameter IDs 1280 to 1283 through a ConfigurationSection.
 * Trip detection gates the other editors. Each time its value changes, and after bindings are set,
 * CheckTripEnabled turns them on or off together. The I/O elements button also needs continuous
 * counting set to 1, and clicking it asks to switch to the IoPanel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Telleza.Common;
using Jalterex.DevExpressExtensions;
using KeyValuePair = Telleza.Common.KeyValuePair;

namespace tavl.FM4Configuration.FM34
{
    public partial class TripPanel : ConfigurationPanel
    {
        /// <summary>
        /// Editors that are enabled only while trip detection is 1. The button is in this list too,
        /// but CheckTripEnabled then applies a stricter rule to it.
        /// </summary>
        private readonly List<Control> _tripDependedControls;
        #region Components
        private DevExpress.XtraLayout.LayoutControl mainLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup mainLayoutControlGroup;
        private DevExpress.XtraEditors.SimpleButton ioElementsButton;
        private DevExpress.XtraEditors.LookUpEdit tripContinuousDistanceCountingLookUpEdit;
        private DevExpress.XtraEditors.SpinEdit ignitionOffTimeoutSpinEdit;
        private DevExpress.XtraEditors.SpinEdit startStopSpeedSpinEdit;
        private DevExpress.XtraEditors.LookUpEdit tripDetectionLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem tripDetectionLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem startStopSpeedLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem ignitionOffTimeoutLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem tripContinuousDistanceCounting;
        private DevExpress.XtraLayout.LayoutControlItem ioElementsLayoutControlItem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        #endregion
        public TripPanel()
        {
            InitializeComponent();
            SetConfigurationControlsProperties();
            // Runs after SetConfigurationControlsProperties, so both lookups already have their
            // data sources when their parameter objects are created.
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
            {
                tripDetectionLookUpEdit.CreateParameterObject(1280, "Trip Detection"),
                startStopSpeedSpinEdit.CreateParameterObject(1281, "Start/Stop Speed"),
                ignitionOffTimeoutSpinEdit.CreateParameterObject(1282, "Ignition Off Timeout"),
                tripContinuousDistanceCountingLookUpEdit.CreateParameterObject(1283, "Continuous Trip Distance Counting")
            });

            _tripDependedControls = new List<Control>
            {
                startStopSpeedSpinEdit,
                ignitionOffTimeoutSpinEdit,
                tripContinuousDistanceCountingLookUpEdit,
                ioElementsButton,
            };
        }

        private void SetConfigurationControlsProperties()
        {
            // Both lookups hold 0 or 1 as the edit value and show localized text for each.
            tripDetectionLookUpEdit.SetDataSource(new[] { KeyValuePair.Create(0, Properties.Resources.Disable), KeyValuePair.Create(1, Properties.Resources.Enable) });

            tripContinuousDistanceCountingLookUpEdit.SetDataSource(new[] { KeyValuePair.Create(0, Properties.Resources.Not), KeyValuePair.Create(1, Properties.Resources.Continuous) });
        }

        public override int GetUsedByteCount()
        {
            // A null value is stored as 0 so the cast below has a value to read.
            if (tripDetectionLookUpEdit.EditValue == null)
            {
                tripDetectionLookUpEdit.EditValue = 0;
            }

            // Disabled (0) gives 0 bytes and enabled (1) gives 2.
            return (int)tripDetectionLookUpEdit.EditValue * 2;
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Runs after the base bindings so the enabled states match the loaded values.
            CheckTripEnabled();
        }

        private void CheckTripEnabled()
        {
            // Convert.ToInt32 turns null into 0, so an unset lookup counts as disabled.
            var isEnabled = Convert.ToInt32(tripDetectionLookUpEdit.EditValue) == 1;

            _tripDependedControls.ForEach(c => c.Enabled = isEnabled);

            // Must come after the ForEach, which would otherwise leave the button enabled whenever
            // trips are on. For example, trip 1 with counting 0 leaves it disabled.
            ioElementsButton.Enabled = isEnabled && Convert.ToInt32(tripContinuousDistanceCountingLookUpEdit.EditValue) == 1;
        }

        private void OnIoElementsButtonClick(object sender, EventArgs e)
        {
            OnSelectConfigurationPanel(typeof(IoPanel));
        }

        private void OnTripLookUpEditValueChanged(object sender, EventArgs e)
        {
            CheckTripEnabled();
        }

        private void OnTripContinuousDistanceCountingLookUpEditValueChanged(object sender, EventArgs e)
        {
            // Checking the lookup's Enabled keeps the button off while trip detection is disabled,
            // even when counting is 1.
            ioElementsButton.Enabled = tripContinuousDistanceCountingLookUpEdit.Enabled && Convert.ToInt32(tripContinuousDistanceCountingLookUpEdit.EditValue) == 1;
        }
    }
}
