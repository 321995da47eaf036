/*
 * Edits a device's GPRS settings: context activation, the APN and its credentials, the server
 * address, port and protocol. The constructor builds the editors, fills the two lookups from the
 * static tables, then registers each editor with a numbered parameter in a ConfigurationSection.
 * Changing the activation lookup enables or disables all six other editors together.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraLayout;
using Telleza.Common;

namespace tavl.FM4Configuration.FM34
{
    public partial class GprsPanel : ConfigurationPanel
    {
        /// <summary>
        /// The stored value is 0 or 1, and the change handler below treats only 1 as enabled.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] GprsActivationContext = new[]
                                                                                    {
                                                                                        KeyValuePair.Create(0,Properties.Resources.Disabled),
                                                                                        KeyValuePair.Create(1,Properties.Resources.Enabled),
                                                                                    };

        /// <summary>
        /// Protocol codes stored in the parameter: 0 is TCP and 1 is UDP.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] Protocol = new[]
                                                                       {
                                                                           KeyValuePair.Create(0,"TCP"),
                                                                           KeyValuePair.Create(1,"UDP"),
                                                                       };

        public GprsPanel()
        {
            // Must run first, because the calls below use editors created here.
            InitializeComponent();
            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        private void SetConfigurationControlsProperties()
        {
            gprsActivationContextLookUpEdit.Initialize(GprsActivationContext);
            protocolLookUpEdit.Initialize(Protocol);
        }

        private void SetConfigurationSection()
        {
            // Each parameter number pairs an editor with a device setting. The text editors pass
            // the string type and the Text property, while the lookups and the spin edit use the
            // shorter overload. Input limits come from the designer: the port is at most 65535,
            // the APN holds up to 32 characters, and the user name and password up to 30.
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
                                                                  {
                                                                      gprsActivationContextLookUpEdit.CreateParameterObject(1240,"GprsContextActivation"),
                                                                      apnTextEdit.CreateParameterObject(1242,"APN", typeof(string),"Text"),
                                                                      apnUserNameTextEdit.CreateParameterObject(1243,"APNUserName", typeof(string),"Text"),
                                                                      apnPasswordTextEdit.CreateParameterObject(1244,"APNPassword", typeof(string),"Text"),
                                                                      serverIpTextEdit.CreateParameterObject(1245,"Domain", typeof(string),"Text"),
                                                                      serverPortSpinEdit.CreateParameterObject(1246,"Port"),
                                                                      protocolLookUpEdit.CreateParameterObject(1247,"Protocol"),
                                                                  });
        }

        private void OnGprsActivationContextLookUpEditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 turns a null value into 0, so an empty selection disables the fields
            // just as 0 does.
            if (Convert.ToInt32(gprsActivationContextLookUpEdit.EditValue) == 1)
            {

                protocolLookUpEdit.Enabled = apnTextEdit.Enabled = apnUserNameTextEdit.Enabled = apnPasswordTextEdit.Enabled =
                    serverIpTextEdit.Enabled = serverPortSpinEdit.Enabled = true;

                return;
            }

            protocolLookUpEdit.Enabled = apnTextEdit.Enabled = apnUserNameTextEdit.Enabled = apnPasswordTextEdit.Enabled =
                serverIpTextEdit.Enabled = serverPortSpinEdit.Enabled = false;
        }
    }
}
