/*
 * Builds the scenario settings panel: the constructor stores the modification object, lets the
 * designer code create the editors, then sets each editor's choices and numeric ranges and
 * registers every editor under a numeric parameter id in a ConfigurationSection. The order
 * matters, because the editors exist only after InitializeComponent. Picking a usage scenario
 * shows or hides the green-driving and over-speeding groups through the EditValueChanged handler
 * wired in the designer code. GetUsedByteCount maps the same scenario key to a byte count.
 */
#region Using
using System;
using System.Collections.Generic;
using Telleza.Common;
using tavl.Properties;
using Convert = System.Convert;
#endregion

namespace tavl.FM4Configuration.FM10
{
    public sealed partial class ScenariosPanel : ConfigurationPanel
    {
        private readonly Fm10Modification _fm10Modification;

        /// <summary>
        /// Keys 0 to 3 are also indexes into ScenariosSizes, so any new or reordered entry has to
        /// be matched there; key 3 stands for both green driving and over-speeding.
        /// </summary>
        private readonly KeyValuePair<Int32, String>[] _scenarios =
        {
            KeyValuePair.Create(0, Resources.None),
            KeyValuePair.Create(1, Resources.GreenDriving),
            KeyValuePair.Create(2, Resources.OverSpeeding),
            KeyValuePair.Create(3, Resources.Both)
        };

        public ScenariosPanel(Fm10Modification fm10Modification)
        {
            _fm10Modification = fm10Modification;

            InitializeComponent();

            // Runs before SetConfigurationSection so that the editors already carry their lists
            // and ranges when they are wrapped into parameter objects.
            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        private void SetConfigurationControlsProperties()
        {
            usageScenarioLookUpEdit.Initialize(_scenarios);

            // The first two arguments repeat the MinValue and MaxValue set in the designer code:
            // 0.25 to 0.85 for acceleration and braking, 0.1 to 1 for cornering, with 0.01 steps.
            maxAccelerationForceSpinEdit.Numberize(0.25m, 0.85m, 0.01m, 0.25m);
            maxBrakingForceSpinEdit.Numberize(0.25m, 0.85m, 0.01m, 0.25m);
            maxCorneringForceSpinEdit.Numberize(0.1m, 1, 0.01m, 0.3m);

            maxAllowedSpeedSpinEdit.Numberize(0, 260, 1, 0);

            // The later assignments win, so all three groups end up with Always visibility.
            excessiveIdlingLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            jammingDetectionLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            criticalEventDetectionLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            excessiveIdlingLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            jammingDetectionLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            criticalEventDetectionLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // Both idle timers are whole numbers from 0 to 255, the same maximum the designer code
            // gives them.
            timeToStationarySpinEdit.Numberize(0, 255, 1, 0);
            timeToMovementSpinEdit.Numberize(0, 255, 1, 0);

            excessiveIdlingEnableLookUpEdit.Initialize(new[]
            {
                KeyValuePair.Create(0, Resources.Disable),
                KeyValuePair.Create(1, Resources.Enable)
            });
            jammingDetectionLookUpEdit.Initialize(new[]
            {
                KeyValuePair.Create(0, Resources.Disable),
                KeyValuePair.Create(1, Resources.LowSensitivity),
                KeyValuePair.Create(2, Resources.NormalSensitivity),
                KeyValuePair.Create(3, Resources.HighSensitivity)
            });
            unplugDetectionLookUpEdit.Initialize(new[]
            {
                KeyValuePair.Create(0, Resources.Disable),
                KeyValuePair.Create(1, Resources.Simple),
                KeyValuePair.Create(2, Resources.Advanced)
            });
            crashDetectionLookUpEdit.Initialize(new[]
            {
                KeyValuePair.Create(0, Resources.Disable),
                KeyValuePair.Create(1, Resources.LowPriorityEvent),
                KeyValuePair.Create(2, Resources.HighPriorityEvent)
            });
            alarmLookUpEdit.Initialize(new[]
            {
                KeyValuePair.Create(0, Resources.Disable),
                KeyValuePair.Create(1, Resources.LowPriorityEvent),
                KeyValuePair.Create(2, Resources.HighPriorityEvent)
            });
        }

        private void SetConfigurationSection()
        {
            // The force editors use the Decimal overload because their values are fractional. The
            // list follows the on-screen order rather than id order, so 1606 comes after 1609 and
            // 1610 comes last.
            var configurationParameterObjectList = new List<ConfigurationParameterObject>
            {
                usageScenarioLookUpEdit.CreateParameterObject(1600, "UsageScenario"),
                maxAccelerationForceSpinEdit.CreateParameterObject<Decimal>(1602, "MaxAccelerationForce"),
                maxBrakingForceSpinEdit.CreateParameterObject<Decimal>(1603, "MaxBrakingForce"),
                maxCorneringForceSpinEdit.CreateParameterObject<Decimal>(1604, "MaxCorneringForce"),
                maxAllowedSpeedSpinEdit.CreateParameterObject(1605, "MaxAllowedSpeed"),
                excessiveIdlingEnableLookUpEdit.CreateParameterObject(1607, "ExcessiveIdling"),
                timeToStationarySpinEdit.CreateParameterObject(1608, "TimeToStationary"),
                timeToMovementSpinEdit.CreateParameterObject(1609, "TimeToMovement"),
                jammingDetectionLookUpEdit.CreateParameterObject(1606, "JammingDetection"),
                unplugDetectionLookUpEdit.CreateParameterObject(1611, "UnplugDetection"),
                crashDetectionLookUpEdit.CreateParameterObject(1612, "CrashDetection"),
                alarmLookUpEdit.CreateParameterObject(1610, "Alarm")
            };

            ConfigurationSection = new ConfigurationSection(this, configurationParameterObjectList, false);
        }

        /// <summary>
        /// Indexed by scenario key: None uses 0 bytes, green driving 4, over-speeding 2, and both
        /// 6, which is 4 plus 2.
        /// </summary>
        private static readonly Int32[] ScenariosSizes = { 0, 4, 2, 6 };

        public override Int32 GetUsedByteCount()
        {
            // An empty selection is written back as 0 (None), so the editor shows None and the
            // method returns ScenariosSizes[0], which is 0.
            if (usageScenarioLookUpEdit.EditValue == null)
            {
                usageScenarioLookUpEdit.EditValue = 0;
                return ScenariosSizes[(Int32)usageScenarioLookUpEdit.EditValue];
            }
            return ScenariosSizes[(Int32)usageScenarioLookUpEdit.EditValue];
        }

        private void OnUsageScenarioChanged()
        {
            // Convert.ToInt32 turns a null EditValue into 0, so an empty selection reaches the
            // default branch and hides both groups.
            var scenario = Convert.ToInt32(usageScenarioLookUpEdit.EditValue);
            switch (scenario)
            {
                case 1:
                    // For green driving only, its group shows at runtime while the over-speeding
                    // group is hidden; case 2 is the mirror image and case 3 shows both.
                    greenDrivingLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInRuntime;
                    overSpeedingLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
                case 2:
                    greenDrivingLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    overSpeedingLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInRuntime;
                    break;
                case 3:
                    overSpeedingLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInRuntime;
                    greenDrivingLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.OnlyInRuntime;
                    break;
                default:
                    overSpeedingLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    greenDrivingLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    break;
            }
        }

        /// <summary>
        /// Wired to EditValueChanged in the designer code, so any change of the scenario value,
        /// including the 0 written by GetUsedByteCount, refreshes the groups.
        /// </summary>
        private void OnUsageScenarioLookUpEditValueChanged(object sender, EventArgs e)
        {
            OnUsageScenarioChanged();
        }
    }
}
