/*
 * Edits a device's GPRS connection settings. The constructor builds the designer layout and
 * collects the six editors that depend on context activation. It then fills the two lookups with
 * fixed key/text pairs and registers seven editors as configuration parameters 1110 and 1112–1117.
 * When the activation lookup's value changes, through the handler wired in the designer,
 * CheckGprsEnabled enables the six dependent editors only if that value converts to 1. The
 * activation lookup itself is not in the list, so it always stays editable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration.ON1110
{
    public partial class GprsPanel : ConfigurationPanel
    {
        /// <summary>
        /// Gprs device parameters, which are enabled when gprsContextActivation parameter is set
        /// </summary>
        private readonly List<Control> _gprsContextActivationDependentControls;

        /// <summary>
        /// Key 0 or 1 is the value stored for parameter 1110, and CheckGprsEnabled treats only 1 as
        /// enabled.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] GprsActivationContext =
        {
            Telleza.Common.KeyValuePair.Create(0, Resources.Disabled),
            Telleza.Common.KeyValuePair.Create(1, Resources.Enabled)
        };

        /// <summary>
        /// Key 0 (TCP) or 1 (UDP) is the value stored for parameter 1117.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] Protocol =
        {
            Telleza.Common.KeyValuePair.Create(0, "TCP"),
            Telleza.Common.KeyValuePair.Create(1, "UDP")
        };

        private IContainer components = null;

        private TextEdit userNameTextBox;
        private Label userNameLabel;
        private TextEdit apnTextBox;
        private Label apnLabel;
        private Label ipLabel;
        private TextEdit passwordTextBox;
        private Label passwordLabel;
        private Label portLabel;
        private TextEdit ipAddressControl;
        private Label label2;
        private Label label3;
        private LookUpEdit gprsContextActivationComboBox;
        private LookUpEdit protocolComboBox;
        private SpinEdit portNumericUpDown;
        private TableLayoutPanel tableLayoutPanel1;

        public GprsPanel()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the editors are created there. Built
            // earlier, the list would hold nulls and CheckGprsEnabled would throw on c.Enabled.
            _gprsContextActivationDependentControls = new List<Control>
            {
                protocolComboBox,
                apnTextBox,
                userNameTextBox,
                passwordTextBox,
                ipAddressControl,
                portNumericUpDown
            };


            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        private void SetConfigurationControlsProperties()
        {
            gprsContextActivationComboBox.Initialize(GprsActivationContext);
            protocolComboBox.Initialize(Protocol);
        }

        private void SetConfigurationSection()
        {
            // The activation lookup, port spin and protocol lookup register with default binding.
            // The four text editors bind a string to their Text property. Parameter numbers run
            // 1110 and 1112 to 1117, with no 1111.
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
            {
                gprsContextActivationComboBox.CreateParameterObject(1110, "GprsContextActivation",
                    ConfigurationParameterCategory.UnitConfiguration),

                apnTextBox.CreateParameterObject(1112, "APN",
                    ConfigurationParameterCategory.UnitConfiguration,
                    typeof (string), "Text"),

                userNameTextBox.CreateParameterObject(1113, "APNUserName",
                    ConfigurationParameterCategory.UnitConfiguration,
                    typeof(string), "Text"),
                
                passwordTextBox.CreateParameterObject(1114, "APNPassword",
                    ConfigurationParameterCategory.UnitConfiguration,
                    typeof(string), "Text"),

                ipAddressControl.CreateParameterObject(1115, "Domain",
                    ConfigurationParameterCategory.UnitConfiguration,
                    typeof(string), "Text"),

                portNumericUpDown.CreateParameterObject(1116, "Port",
                    ConfigurationParameterCategory.UnitConfiguration),

                protocolComboBox.CreateParameterObject(1117, "Protocol",
                    ConfigurationParameterCategory.UnitConfiguration)
                    

            }, false);
        }

        void CheckGprsEnabled()
        {
            // Convert.ToInt32 returns 0 for a null EditValue, so an unset lookup counts as
            // disabled. A value that cannot be converted throws.
            var enabled = Convert.ToInt32(gprsContextActivationComboBox.EditValue) == 1;
            _gprsContextActivationDependentControls.ForEach(c =>
            {
                c.Enabled = enabled;
            });
        }


        private void gprsContextActivationComboBox_EditValueChanged(object sender, EventArgs e)
        {
            CheckGprsEnabled();
        }

        /// <summary>
        /// Releases the components container when one exists, then lets the base class dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
