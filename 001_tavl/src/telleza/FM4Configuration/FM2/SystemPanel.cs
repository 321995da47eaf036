/*
 * Edits two device settings, the power mode flag and the record search start option, through a
 * checkbox and a two-item combo box. SetDataBindings loads both parameters into a one-row
 * DataTable and binds the controls to it. PullData commits pending edits and writes the values
 * back under the same parameter IDs. If either parameter is missing, the controls are left unbound
 * and PullData writes nothing.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using tavl.FM4Configuration;
using tavl;

namespace telleza.FM4Configuration.FM2
{
    public partial class SystemPanel : ConfigurationPanel
    {
        private const int POWERMODE_PROP_ID = 1000;
        private const string POWERMODE_PROP_NAME = "PowerMode";
        private const int START_REC_SEARCH_PROP_ID = 105;
        private const string START_REC_SEARCH_PROP_NAME = "StartRecordSearch";

        /// <summary>
        /// Created once with a string power mode column and an integer record search column, then
        /// refilled on each binding.
        /// </summary>
        private DataTable t;
        private BindingSource _bindingSource;

        #region Constructors

        public SystemPanel()
        {
            InitializeComponent();

            t = new DataTable {Locale = CultureInfo.InvariantCulture};
            t.Columns.Add(POWERMODE_PROP_NAME, typeof(String));
            t.Columns.Add(START_REC_SEARCH_PROP_NAME, typeof(int));
        }
        #endregion

        /// <summary>
        /// Get values from the GUI elements and update the storage.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            // Skips writing when the base table is missing or empty, or when no source was built.
            if (_table == null || ((_table != null && _table.Rows.Count == 0) || _bindingSource == null))
            {
                return;
            }

            // Commits pending control edits into the row before it is read.
            _bindingSource.EndEdit();

            DataRowView drv1 = (DataRowView) _bindingSource.Current;
            SetCurrentStatusParameterValue(POWERMODE_PROP_ID, drv1[POWERMODE_PROP_NAME]);
            SetCurrentStatusParameterValue(START_REC_SEARCH_PROP_ID, drv1[START_REC_SEARCH_PROP_NAME]);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Cleared first so that repeated calls do not add a second binding to the same
            // property.
            powerModeCheckBox.DataBindings.Clear();
            recordSearchComboBox.DataBindings.Clear();

            if (CreateNewBindingSource())
            {
                // Power mode is stored as a string, so the shared on/off handlers convert it to
                // and from Checked; OnPropertyChanged writes each change at once.
                var binding = new Binding("Checked",  _bindingSource, POWERMODE_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                binding.Format += OnOffCheckboxBinding_Format;
                binding.Parse += OnOffCheckboxBinding_Parse;
                powerModeCheckBox.DataBindings.Add(binding);

                // The stored integer is used directly as the item index: 0 selects the first of
                // the two designer items and 1 selects the second.
                Binding b = new Binding("SelectedIndex", _bindingSource, START_REC_SEARCH_PROP_NAME, true, DataSourceUpdateMode.OnPropertyChanged);
                recordSearchComboBox.DataBindings.Add(b);
            }
        }

        private bool CreateNewBindingSource()
        {
            // Reset so that a failed load leaves it null and PullData writes nothing.
            _bindingSource = null;

            t.Clear();

            DataRow row = t.NewRow();

            object val = GetCurrentStatusParameterValue(POWERMODE_PROP_ID);

            if (val == null)
            {
                return false;
            }

            row[POWERMODE_PROP_NAME] = val;

            // Returns at the first null, before the row is added.
            if ((val = GetCurrentStatusParameterValue(START_REC_SEARCH_PROP_ID)) == null)
            {
                return false;
            }

            row[START_REC_SEARCH_PROP_NAME] = val;
            t.Rows.Add(row);

            _bindingSource = new BindingSource(t, String.Empty);
            return true;
        }
    }
}
