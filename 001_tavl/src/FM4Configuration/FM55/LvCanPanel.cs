/*
 * Builds the LV CAN configuration page, with one element row for each entry in CanParameters,
 * placed under the header labels. The rows' parameter objects are gathered into one
 * ConfigurationSection, and the byte count is recomputed whenever a row's send-data choice
 * changes. GetUsedByteCount adds up the rows' UsedBytes, and UpdateBytesAvailable shows the
 * available byte count it is given.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using tavl.Properties;

namespace tavl.FM4Configuration.FM55
{
    public partial class LvCanPanel : ConfigurationPanel
    {
        /// <summary>
        /// Ids step by 10, which leaves room for the +2 to +4 offsets each element adds; rows
        /// appear on screen in this array's order.
        /// </summary>
        public static readonly LvCanParameter[] CanParameters =
        {
            new LvCanParameter(4050, "VehicleDistance", Resources.TotalVehicleDistance, 5, 0, 2145000000, Resources.Meters),
            new LvCanParameter(4020, "TotalFuelUsed", Resources.TotalFuelUsed, 5, 0, 99999999, Resources.Liters),
            new LvCanParameter(4060, "FuelLevelPercent", Resources.FuelLevel, 5, 0, 100, "%"),
            new LvCanParameter(4030, "FluelLevel", Resources.FuelLevel, 5, 0, 100, Resources.Liters),
            new LvCanParameter(4040, "EngineRpm", Resources.EngineRpm, 5, 0, 8200, "rpm"),
            new LvCanParameter(4000, "Speed", Resources.Speed, 2, 0, 250, "km/h"),
            new LvCanParameter(4010, "AcceleratorPedalPosition", Resources.AcceleratorPedalPosition, 5, 0, 100, "%")
        };

        private List<LvCanElementUserControl> _canElementUserControls;

        public LvCanPanel()
        {
            InitializeComponent();
            topLabel.Text = Resources.LvCan;

            // CreateLvCanParameters must run first because SetConfigurationSection reads the
            // element list it fills.
            CreateLvCanParameters();
            SetConfigurationSection();

            lowLabel.Text = Resources.Low;
            highLabel.Text = Resources.High;
        }

        private void CreateLvCanParameters()
        {
            _canElementUserControls = new List<LvCanElementUserControl>();

            foreach (var canParameter in CanParameters)
            {
                // Create
                var canElementUserControl = new LvCanElementUserControl(canParameter);

                // RowStyles.Add returns the new style's index, which becomes this element's row;
                // spanning every column lets the element's own five columns line up under the
                // header labels.
                var rowIndex = elementsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));

                elementsTableLayoutPanel.Controls.Add(canElementUserControl, 0, rowIndex);
                elementsTableLayoutPanel.SetColumnSpan(canElementUserControl, elementsTableLayoutPanel.ColumnCount);
                canElementUserControl.Dock = DockStyle.Fill;

                _canElementUserControls.Add(canElementUserControl);
                // Events raised while the element was being built reached no handler, so the first
                // total comes from UpdateBytesUsed in SetConfigurationSection.
                canElementUserControl.UsedBytesChanged += elementUserControl_UsedBytesChanged;
            }

            // Last element only for padding
            elementsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
        }

        private void SetConfigurationSection()
        {
            var configurationParameterObjects = new List<ConfigurationParameterObject>();
            foreach (var canElementUserControl in _canElementUserControls)
            {
                // Parameter objects follow row order, four per element.
                configurationParameterObjects.AddRange(canElementUserControl.GetConfigurationParameterObjects());
            }

            ConfigurationSection = new ConfigurationSection(this, configurationParameterObjects, true);
            UpdateBytesUsed();
        }

        private void elementUserControl_UsedBytesChanged(object sender, EventArgs e)
        {
            UpdateBytesUsed();
        }

        public override void UpdateBytesAvailable(int bytesAvailable)
        {
            // Formatted with the current culture, for display only.
            bytesAvailableTextBox.Text = bytesAvailable.ToString(CultureInfo.CurrentCulture);
        }

        public override int GetUsedByteCount()
        {
            // Rows with sending disabled add 0, so if only Speed sends, the total is Speed's
            // element size alone.
            return _canElementUserControls.Sum(x => x.UsedBytes);
        }
    }
}
