/*
 * Edits the FM12 mobile operators list, parameter 271, whose extracted list holds the home
 * operator at index 0 and roaming operators after it. PushData fills the home-operator lookup from
 * the MOBILEOPERATOR table. SetDataBindings copies the first list entry into a one-row private
 * table bound to that lookup, and PullData writes the chosen code back into index 0. The roaming
 * button edits only the entries after index 0 and puts the home operator back in front before
 * storing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using tavl.Properties;

namespace tavl.FM4Configuration.FM12
{
    /// <summary>
    /// Operators list (parameter 271) and roaming
    /// </summary>
    /// <remarks>
    /// This panel is only for FM12
    /// </remarks>
    public partial class OperatorsListPanel : ConfigurationPanel
    {
        private const int OperatorsID = 271;
        /// <summary>
        /// a fake column for setting file
        /// </summary>
        private const string HomeOperatorCode = "HomeOperatorCode";

        /// <summary>
        /// One-row table whose only column is HomeOperatorCode; it gives the lookup a field to bind
        /// to, while the stored value stays inside parameter 271.
        /// </summary>
        private readonly DataTable t;
        private BindingSource _bindingSource;

        public OperatorsListPanel()
        {
            InitializeComponent();

            t = new DataTable();
            t.Locale = CultureInfo.InvariantCulture;
            t.Columns.Add(HomeOperatorCode, typeof(string));
        }

        public override void PullData()
        {
            base.PullData();

            // Skips write-back when no configuration is loaded or SetDataBindings has not yet
            // created the binding source, since t may then have no row to read.
            if (_table == null || _table.Rows.Count == 0 || _bindingSource == null)
                return;

            // Commits any pending edit from the lookup into t's row before that row is read.
            _bindingSource.EndEdit();

            var operatorsListValue = GetCurrentStatusParameterValue(OperatorsID, Telleza.Common.ConfigurationParameterCategory.CommunicationDataForMobileOperational) as string;

            if (operatorsListValue == null)
                return;

            var operators = MobileOperatorsForm.ExtractMobileOpList(operatorsListValue);

            // Example: extracted [X, R1] with lookup value Y becomes [Y, R1], and an empty list
            // becomes [Y]; roaming entries are kept and only the home slot changes.
            if (operators.Count == 0)
                operators.Add(Convert.ToString(t.Rows[0][HomeOperatorCode]));
            else
                operators[0] = Convert.ToString(t.Rows[0][HomeOperatorCode]); // set home operator
            
            operatorsListValue = MobileOperatorsForm.CompactMobileOpList(operators);

            SetCurrentStatusParameterValue(OperatorsID, operatorsListValue, Telleza.Common.ConfigurationParameterCategory.CommunicationDataForMobileOperational);
        }     

        public override void PushData(DataTable dataTable, int profileId, int profileNum, int configurationStatus, int configurationId)
        {
            if (dataTable.DataSet.Tables.Contains("MOBILEOPERATOR"))
            {
                // build a list of mobile operators that should be displayed
                var mobileOperators = new List<KeyValuePair<string,string>>{new KeyValuePair<string,string>("0", Resources.ConfigurationStatus_None)};
                
                // add operators from mobile operator table
                foreach (DataRow dr in dataTable.DataSet.Tables["MOBILEOPERATOR"].Rows)
                {
                    // The key is the operator code as a string, matching what the bound row
                    // stores; the display text reads Name (Comment) - Code.
                    var op = new KeyValuePair<string,string>(Convert.ToString(dr["Code"]), string.Format("{0} ({1}) - {2}", (string)dr["Name"], dr["Comment"], Convert.ToString(dr["Code"])));
                    mobileOperators.Add(op);
                }
                
                // sort everything by value (name)
                mobileOperators.Sort(delegate(KeyValuePair<string, string> first, KeyValuePair<string, string> secodn) { return StringComparer.CurrentCulture.Compare(first.Value, secodn.Value); });

                // insert NONE operator value to the first place in the list
                mobileOperators.Insert(0, new KeyValuePair<string, string>("0", Resources.ConfigurationStatus_None) );

                // Selection is by Key, so the lookup's EditValue is the code string that lands in
                // t.
                homeOperatorComboBox.Properties.ValueMember = "Key";
                homeOperatorComboBox.Properties.DisplayMember = "Value";
                homeOperatorComboBox.Properties.DataSource = mobileOperators;
                homeOperatorComboBox.Properties.ShowHeader = false;
            }
            else
            {
                homeOperatorComboBox.Properties.Enabled = false;
                roamingOperatorListButton.Enabled = false;
            }

            base.PushData(dataTable, profileId, profileNum, configurationStatus, configurationId);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            // Clearing first keeps exactly one row, which PullData reads as Rows[0].
            t.Clear();

            DataRow dr = t.NewRow();

            //  set Operators List value
            var operatorsListValue = GetCurrentStatusParameterValue(OperatorsID, Telleza.Common.ConfigurationParameterCategory.CommunicationDataForMobileOperational) as string;
            
            if (operatorsListValue != null)
            {
                var operators = MobileOperatorsForm.ExtractMobileOpList(operatorsListValue);
            
                // An empty extracted list leaves the home code as an empty string.
                dr[HomeOperatorCode] = operators.Count > 0 ? operators[0] : "";  

                // Roaming editing is allowed only when parameter 271 holds a string value.
                roamingOperatorListButton.Enabled = true;
            }
            else
            {
                roamingOperatorListButton.Enabled = false;
            }

            t.Rows.Add(dr);

            _bindingSource = new BindingSource(t, string.Empty);

            // Old bindings are removed first because WinForms rejects a second binding on the same
            // EditValue property; OnPropertyChanged pushes each selection into the row at once.
            homeOperatorComboBox.DataBindings.Clear();
            homeOperatorComboBox.DataBindings.Add("EditValue", _bindingSource, HomeOperatorCode, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            var value = (string)GetCurrentStatusParameterValue(OperatorsID, Telleza.Common.ConfigurationParameterCategory.CommunicationDataForMobileOperational);
            var operators = MobileOperatorsForm.ExtractMobileOpList(value);
            // get home operator
            string homeOperator = "";
            // Example: [H, R1, R2] sends only [R1, R2] to the form; if the user returns [R3], the
            // stored list becomes [H, R3].
            if (operators.Count > 0)
            {
                homeOperator = operators[0];
                // keep only the rest
                operators.RemoveAt(0);
            }
            // convert only the roaming operators to string
            string data = MobileOperatorsForm.CompactMobileOpList(operators);

            using (var form = new MobileOperatorsForm(49))
            {
                // The form gets the profile and both operator tables from the same DataSet as
                // _table, plus the roaming codes only.
                form.LoadData(_profileId, _table.DataSet.Tables["PROFILEMOBILEOP"], _table.DataSet.Tables["MOBILEOPERATOR"], data);
            
                form.ShowDialog(this);

                if (form.DialogResult == DialogResult.OK)
                {
                    data = form.MobileOpCodes;
                    operators = MobileOperatorsForm.ExtractMobileOpList(data);
                    // The home operator goes back in front, as an empty entry if the list was
                    // empty before.
                    operators.Insert(0, homeOperator);
                    value = MobileOperatorsForm.CompactMobileOpList(operators);

                    SetCurrentStatusParameterValue(OperatorsID, value, Telleza.Common.ConfigurationParameterCategory.CommunicationDataForMobileOperational);
                }
            }
        }
    }
}
