/*
 * Lays out a lookup and a spin editor under one heading and registers them as two Global
 * parameters. Their ids come from the ParameterId of the telleza.FM4Configuration.FM53 namespace
 * imported above.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using telleza.FM4Configuration.FM53;

namespace tavl.FM4Configuration.FM53
{
	/// <summary>
	/// Whether the device counts the odometer on continuously, and the value it starts from.
	/// </summary>
	public class GlobalContinousOdometerPanel : ConfigurationPanel
	{
		/// <summary>
		/// A single on/off list whose keys are 0 for Disable and 1 for Enable.
		/// </summary>
		private static readonly KeyValuePair<int, string>[] States =
		{
			new KeyValuePair<int, string>(0, Properties.Resources.Disable),
			new KeyValuePair<int, string>(1, Properties.Resources.Enable)
		};

		private readonly LookUpEdit _odometerLookUpEdit = new LookUpEdit();
		private readonly SpinEdit _startValueSpinEdit = new SpinEdit();

		public GlobalContinousOdometerPanel()
		{
			topLabel.Text = Properties.Resources.ContinousOdometer;
			// The odometer row reuses the heading text as its label, while the start row has a
			// literal English label.
			PanelLayout.AddRows(panel,
				new KeyValuePair<string, Control>(Properties.Resources.ContinousOdometer, _odometerLookUpEdit),
				new KeyValuePair<string, Control>("Start value", _startValueSpinEdit));
			_odometerLookUpEdit.Initialize(States);
			_startValueSpinEdit.Numberize(0, 999999999, 1, 0);

			// Each editor is tied to its own id here. Names such as "Start Value" belong to the
			// parameters and differ from the labels shown in the rows.
			ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
			{
				_odometerLookUpEdit.CreateParameterObject(ParameterId.ContinousOdometerId, "Continous Odometer", ConfigurationParameterCategory.Global),
				_startValueSpinEdit.CreateParameterObject(ParameterId.StartValueId, "Start Value", ConfigurationParameterCategory.Global)
			}, false);
		}
	}
}
