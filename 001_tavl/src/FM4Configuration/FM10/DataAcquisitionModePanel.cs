/*
 * Builds a settings panel for one data acquisition mode, covering stopped and moving thresholds
 * plus two weekly send schedules. The mode constructor works out every parameter id from the
 * mode's numeric value. It binds the eight spin editors to profile parameters through a
 * configuration section. The two schedule buttons open a week-time dialog and write its result
 * straight back to a profile parameter.
 */
using System;
using System.Windows.Forms;
using Telleza.Common;

namespace tavl.FM4Configuration.FM10
{
	public partial class DataAcquisitionModePanel : ConfigurationPanel
	{
		/// <summary>
		/// Ids of the two week-time parameters. Only the mode constructor sets them, so with the
		/// parameterless constructor both stay 0.
		/// </summary>
		private readonly int _movingSendWeekTime;
		private readonly int _stopSendWeekTime;

		public DataAcquisitionModePanel()
		{
			InitializeComponent();
		}

		public DataAcquisitionModePanel(DataAcquisitionMode mode)
			: this()
		{
			topLabel.Text = GetDataAcquisitionModeString(mode);

			// All ids are fixed offsets from the mode value. For a mode value of 100, the stop ids
			// are 100, 103, 104 and 105 (week time), and the moving ids are 110 through 115, with
			// week time last.
			int stopMinPeriodId = (int)mode;
			int stopMinSavedRecordsId = stopMinPeriodId + 3;
			int stopSendPeriodId = stopMinSavedRecordsId + 1;
			_stopSendWeekTime = stopSendPeriodId + 1;

			int movingMinPeriodId = stopMinPeriodId + 10;
			int movingMinDistance = movingMinPeriodId + 1;
			int movingMinAngle = movingMinDistance + 1;
			int movingMinSavedRecordsId = movingMinAngle + 1;
			int movingSendPeriodId = movingMinSavedRecordsId + 1;
			_movingSendWeekTime = movingSendPeriodId + 1;

			// Only the eight spin editors are registered here. The two week-time ids are not, and
			// are read and written only through the buttons.
			ConfigurationSection = new ConfigurationSection(this, new[]
			                                                {
			                                                	stopMinPeriodSpinEdit.CreateParameterObject(stopMinPeriodId, "StopMinPeriod", ConfigurationParameterCategory.Profile, null, null),
			                                                	stopMinSavedRecordsSpinEdit.CreateParameterObject(stopMinSavedRecordsId, "StopMinSavedRecords", ConfigurationParameterCategory.Profile, null, null),
			                                                	stopSendPeriodSpinEdit.CreateParameterObject(stopSendPeriodId, "StopMinSendPeriod", ConfigurationParameterCategory.Profile, null, null),
			                                                	movingMinPeriodSpinEdit.CreateParameterObject(movingMinPeriodId, "MovingMinPeriod", ConfigurationParameterCategory.Profile, null, null),
			                                                	movingMinDistanceSpinEdit.CreateParameterObject(movingMinDistance, "MovingMinDistance", ConfigurationParameterCategory.Profile, null, null),
			                                                	movingMinAngleSpinEdit.CreateParameterObject(movingMinAngle, "MovingMinAngle", ConfigurationParameterCategory.Profile, null, null),
			                                                	movingMinSavedRecordsSpinEdit.CreateParameterObject(movingMinSavedRecordsId, "MovingMinSavedRecords", ConfigurationParameterCategory.Profile, null, null),
			                                                	movingSendPeriodSpinEdit.CreateParameterObject(movingSendPeriodId, "MovingMinSendPeriod", ConfigurationParameterCategory.Profile, null, null)
			                                                }, false);
		}

		private void OnStopSendWeekTimeButtonClick(object sender, EventArgs e)
		{
			EditWeekTime(_stopSendWeekTime);
		}

		private void OnMovingSendWeekTimeButtonClick(object sender, EventArgs e)
		{
			EditWeekTime(_movingSendWeekTime);
		}

		private void EditWeekTime(int sendWeekTimeId)
		{
			// If the current value is missing, no dialog is shown and nothing changes.
			object currentWeekTime = GetCurrentStatusParameterValue(sendWeekTimeId, ConfigurationParameterCategory.Profile);
			if(currentWeekTime == null)
			{
				return;
			}

			using(var weekDayMinutes = new WeekDayMinutes(currentWeekTime.ToString(), ""))
			{
				// Cancelling the dialog leaves the stored parameter as it was.
				if(weekDayMinutes.ShowDialog(this) != DialogResult.OK)
				{
					return;
				}

				string time = weekDayMinutes.GetRowParameterValue();
				SetCurrentStatusParameterValue(sendWeekTimeId, time, ConfigurationParameterCategory.Profile);
			}
		}

		private static string GetDataAcquisitionModeString(DataAcquisitionMode mode)
		{
			switch(mode)
			{
				case DataAcquisitionMode.Home:
					return Properties.Resources.Data_Acquisition_Mode_Home;
				case DataAcquisitionMode.Roaming:
					return Properties.Resources.Data_Acquisition_Mode_Roaming;
				case DataAcquisitionMode.Unknown:
					return Properties.Resources.Data_Acquisition_Mode_Unknown;
			}
			// Any other mode value gives a null label text.
			return null;
		}
	}
}
