/*
 * Edits the auto-geofencing settings of a device configuration: fixed code-to-text tables fill the
 * four drop-down editors, two spin editors take numeric values, and a configuration section binds
 * each editor's value to a numbered parameter. The constructor runs the designer setup first,
 * because the later steps fill, register and read the controls that setup creates. After that, two
 * change handlers enable or disable dependent controls to match the activation and deactivation
 * choices. The iButton button passes navigation to the iButton list panel.
 */
namespace tavl.FM4Configuration.FM33
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.Data;
    using global::tavl.Properties;
    using Telleza.Common;
    using IButtonListPanel = tavl.FM4Configuration.FM11.IButtonListPanel;

    public partial class AutoGeofencingPanel : ConfigurationPanel
    {
        /// <summary>
        /// Code 0 turns auto-geofencing off and 1 turns it on; GetUsedByteCount and the activation
        /// handler both rely on 0 meaning off.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] AutoGeofencingActivation =
        {
            new KeyValuePair<int, string>(0, Resources.Disabled),
            new KeyValuePair<int, string>(1, Resources.Enabled),
        };

        /// <summary>
        /// Code 0 deactivates by ignition; any nonzero code, here 1 for iButton, enables the
        /// iButton list button.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] DeactyvateBy =
        {
            new KeyValuePair<int, string>(0, Resources.ignition),
            new KeyValuePair<int, string>(1, Resources.IButton)
        };

        private static readonly KeyValuePair<int, string>[] Priority =
        {
            new KeyValuePair<int, string>(0, Resources.Low),
            new KeyValuePair<int, string>(1, Resources.High)
        };

        /// <summary>
        /// Event codes 0 to 3 stand for no events, on enter, on exit, or both.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] GenerateEvent =
        {
            new KeyValuePair<int, string>(0, Resources.no_events),
            new KeyValuePair<int, string>(1, Resources.on_enter),
            new KeyValuePair<int, string>(2, Resources.on_exit),
            new KeyValuePair<int, string>(3, Resources.on_both),
        };

        public AutoGeofencingPanel()
        {
            InitializeComponent();

            SetConfigurationControlsProperties();
            SetConfigurationSection();

            // Sets the first button state from the deactivate value, because the change handler
            // only runs when that value changes later.
            ibuttonsButton.Enabled = Convert.ToInt32(deactyvateByLookUpEdit.EditValue) != 0;
        }

        private void SetConfigurationSection()
        {
            // Each entry links a parameter ID to the named property of one editor, read as an int;
            // IDs 1100 to 1105 run from deactivate mode to radius.
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
            {
                new ConfigurationParameterObject
                {
                    Id = 1100,
                    Name = "Auto-geofence deactivate",
                    Type = typeof(int),
                    Control = deactyvateByLookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.None
                },
                new ConfigurationParameterObject
                {
                    Id = 1101,
                    Name = "Auto-geofence activate",
                    Type = typeof(int),
                    Control = autoGeofencingActivationLookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.None
                },
                new ConfigurationParameterObject
                {
                    Id = 1102,
                    Name = "Auto-geofence activation timeout",
                    Type = typeof(int),
                    Control = activationTimeoutSpinEdit,
                    ControlPropertyName = "Value",
                    Category = ConfigurationParameterCategory.None
                },
                new ConfigurationParameterObject
                {
                    Id = 1103,
                    Name = "Auto-geofence priority",
                    Type = typeof(int),
                    Control = priorityLookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.None
                },
                new ConfigurationParameterObject
                {
                    Id = 1104,
                    Name = "Auto-geofence event",
                    Type = typeof(int),
                    Control = generateEventLookUpEdit,
                    ControlPropertyName = "EditValue",
                    Category = ConfigurationParameterCategory.None
                },
                new ConfigurationParameterObject
                {
                    Id = 1105,
                    Name = "Auto-geofence radius",
                    Type = typeof(int),
                    Control = radiusSpinEdit,
                    ControlPropertyName = "Value",
                    Category = ConfigurationParameterCategory.None
                }
            }, false);
        }

        private void SetConfigurationControlsProperties()
        {
            autoGeofencingActivationLookUpEdit.Initialize(AutoGeofencingActivation, null);
            // Creates the activation editor after its list is set if it does not exist yet.
            if (!autoGeofencingActivationLookUpEdit.Created)
            {
                autoGeofencingActivationLookUpEdit.CreateControl();
            }
            deactyvateByLookUpEdit.Initialize(DeactyvateBy, null);
            priorityLookUpEdit.Initialize(Priority, null);
            generateEventLookUpEdit.Initialize(GenerateEvent, null);
            // The upper bounds 65535 here and 1000000 for the radius match the MaxValue limits set
            // in the designer code.
            activationTimeoutSpinEdit.Numberize(0, 65535, 1, 60);
            radiusSpinEdit.Numberize(0, 1000000, 1, 100);
        }

        public override int GetUsedByteCount()
        {
            // Reports 2 bytes when activation is on (1 × 2 = 2) and 0 when off (0 × 2 = 0); the
            // direct cast only succeeds if EditValue holds a boxed int.
            return (int)autoGeofencingActivationLookUpEdit.EditValue * 2;
        }

        private void ibuttonsButton_Click(object sender, System.EventArgs e)
        {
            // Asks the host, through the base class, to select the iButton list panel.
            OnSelectConfigurationPanel(typeof(IButtonListPanel));
        }

        private void enableComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Activation 0 disables all six dependent controls at once; any other value enables
            // all six, the iButton button included.
            if (Convert.ToInt32(autoGeofencingActivationLookUpEdit.EditValue) == 0)
            {
                activationTimeoutSpinEdit.Enabled = deactyvateByLookUpEdit.Enabled
                    = ibuttonsButton.Enabled
                      = priorityLookUpEdit.Enabled
                        = generateEventLookUpEdit.Enabled
                          = radiusSpinEdit.Enabled
                            = false;
            }
            else
            {
                activationTimeoutSpinEdit.Enabled = deactyvateByLookUpEdit.Enabled
                    = ibuttonsButton.Enabled
                      = priorityLookUpEdit.Enabled
                        = generateEventLookUpEdit.Enabled
                          = radiusSpinEdit.Enabled
                            = true;
            }
        }

        private void deactyvateByLookUpEdit_EditValueChanged(object sender, System.EventArgs e)
        {
            // The button is enabled only for a nonzero mode, so with ignition (0) the iButton list
            // cannot be opened from this panel.
            ibuttonsButton.Enabled = Convert.ToInt32(deactyvateByLookUpEdit.EditValue) != 0;
        }
    }
}
