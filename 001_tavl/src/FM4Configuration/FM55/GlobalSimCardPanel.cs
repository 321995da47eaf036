/*
 * Builds the panel for SIM 1 or SIM 2 from the constructor argument. The heading is formatted with
 * that number, and three text editors are registered as Global string parameters starting at that
 * SIM's APN id.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;

namespace tavl.FM4Configuration.FM55
{
	/// <summary>
	/// GPRS access of one SIM card: APN, user and password, three ids in a row from the SIM's
	/// first id.
	/// </summary>
	public class GlobalSimCardPanel : ConfigurationPanel
	{
		private readonly TextEdit _apnTextEdit = new TextEdit();
		private readonly TextEdit _userTextEdit = new TextEdit();
		private readonly TextEdit _passwordTextEdit = new TextEdit();

		public GlobalSimCardPanel(int simNumber)
		{
			// Only 1 selects the SIM 1 ids; any other number, such as 2 or 0, falls to the SIM 2
			// ids.
			int apnId = simNumber == 1 ? ParameterId.Sim1GprsApnPropId : ParameterId.Sim2GprsApnPropId;

			// simNumber is the first format argument of the SIMGPRS text.
			topLabel.Text = string.Format(Properties.Resources.SIMGPRS, simNumber);
			PanelLayout.AddRows(panel,
				new KeyValuePair<string, Control>(Properties.Resources.ApnLabel, _apnTextEdit),
				new KeyValuePair<string, Control>("GPRS user:", _userTextEdit),
				new KeyValuePair<string, Control>("GPRS password:", _passwordTextEdit));

			// These three parameters pass typeof(string), unlike the lookup and spin parameters of
			// the other panels.
			ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
			{
				_apnTextEdit.CreateParameterObject(apnId, "APN", ConfigurationParameterCategory.Global, typeof (string)),
				_userTextEdit.CreateParameterObject(apnId + 1, "User", ConfigurationParameterCategory.Global, typeof (string)),
				_passwordTextEdit.CreateParameterObject(apnId + 2, "Password", ConfigurationParameterCategory.Global, typeof (string))
			}, false);
		}
	}
}
