/*
 * Sets up a single configuration control for the device's power or sleep mode. A lookup editor is
 * filled with three choices keyed 0, 1 and 2, then wrapped in a ConfigurationSection tied to
 * parameter ID 1000 in the Device category. The panel has no load or save code of its own; it
 * hands the editor, ID and name to the section and assigns that to the inherited
 * ConfigurationSection property.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using tavl;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration
{
    [ToolboxItem(false)]
    public partial class SystemPanel : ConfigurationPanel
    {
        #region Constants

        /// <value>Enumeration of property ID in configuration manager</value>
        private const int PowerModePropId = 1000;

        /// <summary>
        /// Paired with PowerModePropId when the parameter object is created.
        /// </summary>
        private const string PowerModePropName = "PowerMode";
        #endregion

        #region Constructors

        /// <summary>Constructor</summary>
        public SystemPanel()
        {
            InitializeComponent();
            // The order matters: InitializeComponent creates sleepModeLookUpEdit, the choices are
            // filled next, and only then is the section built around the editor.
            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }
        #endregion

        #region Configuration Controls setup

        /// <summary>Configure controls</summary>
        private void SetConfigurationControlsProperties()
        {
            // Each pair links a numeric key (0, 1 or 2) with the resource text for that choice.
            sleepModeLookUpEdit.Initialize(new[]
                {
                    KeyValuePair.Create(0, Resources.Disable),
                    KeyValuePair.Create(1, Resources.GPSSleep),
                    KeyValuePair.Create(2, Resources.DeepSleep)
                });
        }

        /// <summary>Add controls to the configuration section</summary>
        private void SetConfigurationSection()
        {
            ConfigurationSection section = new ConfigurationSection(this,
                                                                    new List<ConfigurationParameterObject>()
                                                                        {
                                                                            sleepModeLookUpEdit.CreateParameterObject(PowerModePropId,
                                                                                                                    PowerModePropName,
                                                                                                                    ConfigurationParameterCategory.Device)
                                                                        }, true);
            // Assigning the built section to the inherited property attaches it to this panel.
            ConfigurationSection = section;
        }
        #endregion
    }
}
