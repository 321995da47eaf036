/*
 * GPRS settings panel that connects its editors (context activation, APN credentials, main server
 * and backup server) to numbered device configuration parameters. The constructor creates the
 * controls, fills the lookups, then registers every editor in one ConfigurationSection. Two change
 * handlers keep editors in step: the activation value enables or disables the APN and main-server
 * editors, and the backup-enable lookup and backup port spin edit drive each other.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraLayout.Utils;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration.FM10
{
	public partial class GprsPanel : ConfigurationPanel
	{
		/// <summary>
		/// Value 0 or 1 paired with display text; the activation and backup-enable lookups both use
		/// it.
		/// </summary>
		private static readonly KeyValuePair<int, string>[] EnableDisable = new[]
			{
				Telleza.Common.KeyValuePair.Create(0, Resources.Disabled),
				Telleza.Common.KeyValuePair.Create(1, Resources.Enabled)
			};

		private static readonly KeyValuePair<int, string>[] Protocol = new[]
			{
				Telleza.Common.KeyValuePair.Create(0, "TCP"),
				Telleza.Common.KeyValuePair.Create(1, "UDP")
			};

		private readonly Fm10Modification _fm10Modification;

		public GprsPanel( Fm10Modification fm10Modification )
		{
			_fm10Modification = fm10Modification;

			// Must run first, because the next two calls use the controls it creates.
			InitializeComponent();
			SetConfigurationControlsProperties();
			SetConfigurationSection();
		}

		private void SetConfigurationControlsProperties()
		{
			gprsActivationContextLookUpEdit.Initialize(EnableDisable);
			protocolLookUpEdit.Initialize(Protocol);

			mainServerLayoutControlGroup.TextVisible = true;
			backupServerLayoutControlGroup.Visibility = LayoutVisibility.Always;

			// The backup lookups get their own array copies instead of the same array instances as
			// the main lookups.
			backupEnableLookUpEdit.Initialize((KeyValuePair<int, string>[]) EnableDisable.Clone());
			backupProtocolLookUpEdit.Initialize((KeyValuePair<int, string>[]) Protocol.Clone());
		}

		private void SetConfigurationSection()
		{
			// Each editor is tied to a parameter ID and name. Text editors also pass
			// typeof(string) and their "Text" property.
			List<ConfigurationParameterObject> parameterObjects = new List<ConfigurationParameterObject>
				{
					gprsActivationContextLookUpEdit.CreateParameterObject(
						1240, "GprsContextActivation", ConfigurationParameterCategory.GPRS ),
					apnTextEdit.CreateParameterObject( 1242, "APN",
					                                   ConfigurationParameterCategory.GPRS, typeof ( string ), "Text" ),
					apnUserNameTextEdit.CreateParameterObject( 1243, "APNUserName",
					                                           ConfigurationParameterCategory.GPRS, typeof( string ),
					                                           "Text" ),
					apnPasswordTextEdit.CreateParameterObject( 1244, "APNPassword",
					                                           ConfigurationParameterCategory.GPRS, typeof ( string ), "Text" ),
					serverIpTextEdit.CreateParameterObject( 1245, "Domain",
					                                        ConfigurationParameterCategory.GPRS, typeof ( string ), "Text" ),
					serverPortSpinEdit.CreateParameterObject( 1246, "Port", ConfigurationParameterCategory.GPRS ),
					protocolLookUpEdit.CreateParameterObject( 1247, "Protocol", ConfigurationParameterCategory.GPRS ),
					backupDomainTextEdit.CreateParameterObject( 1241, "BackupDomain",
					                                            ConfigurationParameterCategory.GPRS, typeof ( string ),
					                                            "Text" ),
					backupPortSpinEdit.CreateParameterObject( 1248, "BackupPort", ConfigurationParameterCategory.GPRS ),
					backupProtocolLookUpEdit.CreateParameterObject( 1249, "BackupProtocol",
					                                                ConfigurationParameterCategory.GPRS )
				};
			ConfigurationSection = new ConfigurationSection( this, parameterObjects, false );
		}

		private void OnGprsActivationContextLookUpEditValueChanged( object sender, EventArgs e )
		{
			// Only the value 1 enables the six main editors. Any other value disables them, but
			// the activation lookup itself stays enabled.
			if ( Convert.ToInt32( gprsActivationContextLookUpEdit.EditValue ) == 1 )
			{
				protocolLookUpEdit.Enabled = apnTextEdit.Enabled =
				apnUserNameTextEdit.Enabled = apnPasswordTextEdit.Enabled =
				serverIpTextEdit.Enabled = serverPortSpinEdit.Enabled = true;
			}
			else
			{
				protocolLookUpEdit.Enabled = apnTextEdit.Enabled =
				apnUserNameTextEdit.Enabled = apnPasswordTextEdit.Enabled =
				serverIpTextEdit.Enabled = serverPortSpinEdit.Enabled = false;
			}
		}

		private void backupEnableLookUpEdit_EditValueChanged( object sender, EventArgs e )
		{
			// A direct unboxing cast, so EditValue must hold a boxed int here.
			bool isEnable = (int) backupEnableLookUpEdit.EditValue != 0;
			backupDomainTextEdit.Enabled = isEnable;
			backupPortSpinEdit.Enabled = isEnable;
			backupProtocolLookUpEdit.Enabled = isEnable;

			if ( !isEnable )
			{
				// Setting the port to 0 triggers backupPortSpinEdit_EditValueChanged, which sets
				// the enable lookup to 0 again.
				backupPortSpinEdit.EditValue = 0m;
			}
		}

		private void backupPortSpinEdit_EditValueChanged( object sender, EventArgs e )
		{
			// Port 0 means the backup is off, and any other port turns it on. For example,
			// entering 5000 sets the lookup to 1, and the handler above then enables the backup
			// editors.
			backupEnableLookUpEdit.EditValue = (decimal) backupPortSpinEdit.EditValue == 0 ? 0 : 1;
		}
	}
}
