/*
 * Builds a configuration panel with two labelled lookup editors, fills each with its own scenario
 * list, and registers both as parameters of the Other category in the panel's
 * ConfigurationSection.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;

namespace tavl.FM4Configuration.FM33
{
	/// <summary>
	/// The scenarios of both digital outputs on one panel, stored in the same parameters as the
	/// FM12 DOUT1 and DOUT2 scenario panels (600 and 601).
	/// </summary>
	public class DoutsScenariosPanel : ConfigurationPanel
	{
		/// <summary>
		/// The int keys are scenario numbers for each output: 0 is None on both, but 2 is
		/// OverSpeeding on DOUT1 and Imobilizer on DOUT2.
		/// </summary>
		private static readonly KeyValuePair<int, string>[] Dout1Scenarios =
		{
			new KeyValuePair<int, string>(0, Properties.Resources.None),
			new KeyValuePair<int, string>(1, Properties.Resources.GreenDriving),
			new KeyValuePair<int, string>(2, Properties.Resources.OverSpeeding)
		};

		private static readonly KeyValuePair<int, string>[] Dout2Scenarios =
		{
			new KeyValuePair<int, string>(0, Properties.Resources.None),
			new KeyValuePair<int, string>(1, Properties.Resources.AuthorizedDriving),
			new KeyValuePair<int, string>(2, Properties.Resources.Imobilizer)
		};

		private readonly LookUpEdit _dout1LookUpEdit = new LookUpEdit();
		private readonly LookUpEdit _dout2LookUpEdit = new LookUpEdit();

		public DoutsScenariosPanel()
		{
			topLabel.Text = Properties.Resources.DoutsScenariosPanel;
			// Each label row is paired with its editor, and the editors get their lists only after
			// they are placed.
			PanelLayout.AddRows(panel,
				new KeyValuePair<string, Control>(Properties.Resources.DoutsScenariosPanel_Scenario_1_Selection, _dout1LookUpEdit),
				new KeyValuePair<string, Control>(Properties.Resources.DoutsScenariosPanel_Scenario_2_Selection, _dout2LookUpEdit));
			_dout1LookUpEdit.Initialize(Dout1Scenarios);
			_dout2LookUpEdit.Initialize(Dout2Scenarios);

			// The names given here belong to the parameters and differ from the resource labels
			// shown in the rows.
			ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
			{
				_dout1LookUpEdit.CreateParameterObject(600, "DOUT1 Scenario", ConfigurationParameterCategory.Other),
				_dout2LookUpEdit.CreateParameterObject(601, "DOUT2 Scenario", ConfigurationParameterCategory.Other)
			}, false);
		}
	}
}
