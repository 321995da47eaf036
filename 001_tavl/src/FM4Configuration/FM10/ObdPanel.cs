using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace tavl.FM4Configuration.FM10
{
	/// <summary>
	/// Hosts the WPF ObdControl, which edits the profile's OBD settings (table OBD, its first row)
	/// and OBD reading list (table OBDLIST) of the loaded configuration.
	/// </summary>
	public class ObdPanel : ConfigurationPanel
	{
		private const string ObdTableName = "OBD";
		private const string ObdListTableName = "OBDLIST";

		// Typed object so the panel loads where WPF is missing (Mono); see CreateObdControl.
		private readonly object _obdControl;

		public ObdPanel()
		{
			topLabel.Text = Properties.Resources.Obd;
			try
			{
				_obdControl = CreateObdControl(panel);
			}
			catch (Exception ex)
			{
				// Without WPF (as under Mono) the OBD settings cannot be shown; the panel says why.
				panel.Controls.Add(new Label { Text = ex.Message, Dock = DockStyle.Fill });
			}
		}

		public override void PushData(DataTable dataTable, int profileId, int profileNum, int configurationStatus, int configurationId)
		{
			base.PushData(dataTable, profileId, profileNum, configurationStatus, configurationId);
			if (_obdControl == null)
				return;
			DataSet dataSet = dataTable != null ? dataTable.DataSet : null;
			if (dataSet != null && dataSet.Tables.Contains(ObdTableName) && dataSet.Tables.Contains(ObdListTableName)
				&& dataSet.Tables[ObdTableName].Rows.Count > 0)
				SetDataBindings(_obdControl, dataSet.Tables[ObdTableName], dataSet.Tables[ObdListTableName]);
			else
				ClearDataBindings(_obdControl);
		}

		public override void PullData()
		{
			base.PullData();
			if (_obdControl != null)
				EndEdit(_obdControl);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object CreateObdControl(Control parent)
		{
			var obdControl = new ObdControl();
			parent.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = obdControl });
			return obdControl;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SetDataBindings(object obdControl, DataTable obdTable, DataTable obdListTable)
		{
			((ObdControl)obdControl).SetDataBindings(obdTable, obdListTable);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ClearDataBindings(object obdControl)
		{
			((ObdControl)obdControl).ClearDataBindings();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void EndEdit(object obdControl)
		{
			((ObdControl)obdControl).EndEdit();
		}
	}
}
