/*
 * Builds the settings panel for one data acquisition mode and binds its spin edits to device
 * parameters whose IDs are derived from the numeric value of the mode. The mode constructor
 * registers eight spin edits in a ConfigurationSection, split into a stop group based at the mode
 * value and a moving group based ten higher. The two week-time parameters get no spin edit; each
 * group's button opens a dialog that reads the current value and writes the edited value back.
 */
using System;
using System.Windows.Forms;
using Telleza.Common;
using tavl.Properties;

namespace tavl.FM4Configuration.FM34
{
    public partial class DataAcquisitionModePanel : ConfigurationPanel
    {
        /// <summary>
        /// ID of the moving group's week-time parameter, the mode value plus 15. It is set only by
        /// the mode constructor and stays 0 when the parameterless constructor is used.
        /// </summary>
        private readonly int _movingSendWeekTime;
        private readonly int _stopSendWeekTime;

        /// <summary>
        /// Builds the controls only. It creates no ConfigurationSection and leaves both week-time
        /// IDs at 0.
        /// </summary>
        public DataAcquisitionModePanel()
        {
            InitializeComponent();
        }

        public DataAcquisitionModePanel(DataAcquisitionMode mode)
            : this()
        {
            topLabel.Text = GetDataAcquisitionModeString(mode);

            // Worked example: for a mode value of 100, the stop IDs are 100, 103 and 104, with
            // week time at 105. The moving IDs are 110 through 114, with week time at 115. The
            // stop group binds no control to offsets 1 and 2.
            int stopBaseParamId = (int)mode;
            _stopSendWeekTime = stopBaseParamId + 5;
            int movingBaseParamId = stopBaseParamId + 10;
            _movingSendWeekTime = movingBaseParamId + 5;

            // The week-time IDs are not in this list. They are read and written only through
            // EditWeekTime, so changing an offset here does not move them; that must be done in
            // the assignments above.
            ConfigurationSection = new ConfigurationSection(this,
                                                            new[]
                                                            {
                                                            stopMinPeriodSpinEdit.CreateParameterObject(
                                                                stopBaseParamId,
                                                                "StopMinPeriod",
                                                                ConfigurationParameterCategory.Configurator),
                                                            stopMinSavedRecordsSpinEdit.CreateParameterObject(
                                                                stopBaseParamId + 3,
                                                                "StopMinSavedRecords", 
                                                                ConfigurationParameterCategory.Configurator),
                                                            stopSendPeriodSpinEdit.CreateParameterObject(
                                                                stopBaseParamId + 4,
                                                                "StopMinSendPeriod", 
                                                                ConfigurationParameterCategory.Configurator),
                                                            movingMinPeriodSpinEdit.CreateParameterObject(
                                                                movingBaseParamId,
                                                                "MovingMinPeriod", 
                                                                ConfigurationParameterCategory.Configurator),
                                                            movingMinDistanceSpinEdit.CreateParameterObject(
                                                                movingBaseParamId + 1,
                                                                "MovingMinDistance", 
                                                                ConfigurationParameterCategory.Configurator),
                                                            movingMinAngleSpinEdit.CreateParameterObject(
                                                                movingBaseParamId + 2,
                                                                "MovingMinAngle", 
                                                                ConfigurationParameterCategory.Configurator),
                                                            movingMinSavedRecordsSpinEdit.CreateParameterObject(
                                                                movingBaseParamId + 3,
                                                                "MovingMinSavedRecords", 
                                                                ConfigurationParameterCategory.Configurator),
                                                            movingSendPeriodSpinEdit.CreateParameterObject(
                                                                movingBaseParamId + 4,
                                                                "MovingMinSendPeriod", 
                                                                ConfigurationParameterCategory.Configurator)
                                                            },
                                                            false);
        }

        private void OnStopSendWeekTimeButtonClick(object sender, EventArgs e)
        {
            EditWeekTime(_stopSendWeekTime);
        }

        private void OnMovingSendWeekTimeButtonClick(object sender, EventArgs e)
        {
            EditWeekTime(_movingSendWeekTime);
        }

        /// <summary>
        /// Reads the stored value for the given ID in the Configurator category and passes its
        /// string form to the WeekDayMinutes dialog. The value is written back only when the dialog
        /// returns OK.
        /// </summary>
        private void EditWeekTime(int sendWeekTimeId)
        {
            object rowValue = GetCurrentStatusParameterValue(sendWeekTimeId, ConfigurationParameterCategory.Configurator);

            // A null value means the parameter has no current value here, so no dialog opens and
            // nothing is written.
            if (rowValue == null)
            {
                return;
            }
            using (var editor = new WeekDayMinutes(rowValue.ToString(), ""))
            {
                if (editor.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                var editedValue = editor.GetRowParameterValue();
                SetCurrentStatusParameterValue(sendWeekTimeId, editedValue, ConfigurationParameterCategory.Configurator);
            }
        }

        /// <summary>
        /// Maps the mode to its localized caption for topLabel. Any value other than the three
        /// listed returns null, which becomes the label text.
        /// </summary>
        private static string GetDataAcquisitionModeString(DataAcquisitionMode mode)
        {
            switch (mode)
            {
                case DataAcquisitionMode.Home:
                    return Resources.Data_Acquisition_Mode_Home;

                case DataAcquisitionMode.Roaming:
                    return Resources.Data_Acquisition_Mode_Roaming;

                case DataAcquisitionMode.Unknown:
                    return Resources.Data_Acquisition_Mode_Unknown;

                default:
                    return null;
            }
        }
    }
}
