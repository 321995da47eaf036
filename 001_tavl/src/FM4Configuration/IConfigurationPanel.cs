using System;
using System.Data;
using System.Windows.Forms;

namespace tavl.FM4Configuration
{
	/// <summary>
	/// A device settings panel as the configuration forms see it.
	/// </summary>
	public interface IConfigurationPanel
	{
		event EventHandler BytesUsedChanged;

		event EventHandler<SelectConfigurationPanelEventArgs> SelectConfigurationPanel;

		Control PanelControl { get; }

		int BytesUsed { get; }

		void PushData(DataTable dataTable, int profileId, int profileNum, int configurationStatus, int configurationId);

		void SetDataEx(DataTable[] dataTables);

		void PullData();

		void SetFilter(int profileId, int profileNum, int configurationStatus, int configurationId);

		int GetUsedByteCount();

		void UpdateBytesAvailable(int bytesAvailable);

		void SetConfigurationMode(ConfigurationMode mode);
	}
}
