/*
 * Shows three on/off lookups for the Garmin link and registers them as Global parameters. Their
 * ids come from the ParameterId that is in scope in tavl.FM4Configuration.FM55.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;

namespace tavl.FM4Configuration.FM55
{
	/// <summary>
	/// Filters of the Garmin link: ping packets, unicode texts, and multi-packet messages.
	/// </summary>
	public class GlobalGarminPanel : ConfigurationPanel
	{
		/// <summary>
		/// A single list shared by all three lookups: key 0 is Disable and key 1 is Enable.
		/// </summary>
		private static readonly KeyValuePair<int, string>[] States =
		{
			new KeyValuePair<int, string>(0, Properties.Resources.Disable),
			new KeyValuePair<int, string>(1, Properties.Resources.Enable)
		};

		private readonly LookUpEdit _pingLookUpEdit = new LookUpEdit();
		private readonly LookUpEdit _unicodeLookUpEdit = new LookUpEdit();
		private readonly LookUpEdit _multipacketLookUpEdit = new LookUpEdit();

		public GlobalGarminPanel()
		{
			topLabel.Text = Properties.Resources.Garmin;
			// The row labels are literal English text, and only the heading is read from the
			// resources.
			PanelLayout.AddRows(panel,
				new KeyValuePair<string, Control>("Ping filter", _pingLookUpEdit),
				new KeyValuePair<string, Control>("Unicode filter", _unicodeLookUpEdit),
				new KeyValuePair<string, Control>("Multipacket", _multipacketLookUpEdit));
			_pingLookUpEdit.Initialize(States);
			_unicodeLookUpEdit.Initialize(States);
			_multipacketLookUpEdit.Initialize(States);

			// Pairs each editor with its id in the order ping, unicode, multipacket. The names
			// passed are the parameters' own, distinct from the row labels.
			ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
			{
				_pingLookUpEdit.CreateParameterObject(ParameterId.GarminPingPropId, "Garmin Ping Filter", ConfigurationParameterCategory.Global),
				_unicodeLookUpEdit.CreateParameterObject(ParameterId.GarminUnicodePropId, "Garmin Unicode Filter", ConfigurationParameterCategory.Global),
				_multipacketLookUpEdit.CreateParameterObject(ParameterId.GarminMultipacketPropId, "Garmin Multipacket", ConfigurationParameterCategory.Global)
			}, false);
		}
	}
}
