/*
 * Keeps the home mobile operator and the roaming operator list in one shared device parameter (id
 * 1141), treating element 0 of the extracted list as the home operator code and the rest as
 * roaming operators. PushData fills the home-operator lookup from the MOBILEOPERATOR table, and
 * SetDataBindings loads element 0 into a one-row local table bound to that lookup. PullData writes
 * the edited code back into element 0. The roaming button opens a dialog on the list without
 * element 0, then puts the home code back in front before saving.
 */
namespace tavl.FM4Configuration.ON1110
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;

    using DevExpress.XtraEditors.Repository;

    using Telleza.Common;

    using tavl.Properties;

    #endregion

    public partial class OperatorsListPanel : ConfigurationPanel
    {
        #region Constants

        private const int OperatorsId = 1141;
        private const string HomeOperatorCode = "HomeOperatorCode";

        #endregion

        #region Fields

        /// <summary>
        /// One-row, one-column table holding the home code; the lookup edits it through the binding
        /// source.
        /// </summary>
        private readonly DataTable _t;
        private BindingSource _bindingSource;

        #endregion

        #region Constructors

        public OperatorsListPanel()
        {
            this.InitializeComponent();

            this._t = new DataTable { Locale = CultureInfo.InvariantCulture };
            this._t.Columns.Add(HomeOperatorCode, typeof(string));
        }

        #endregion

        #region Methods

        public override void PullData()
        {
            base.PullData();

            // Nothing is written back when the base table is missing or empty.
            if (this._table == null || (this._table != null && this._table.Rows.Count == 0))
            {
                return;
            }

            // A null binding source means SetDataBindings has not run yet, so there is no edited
            // value to read.
            if (this._bindingSource == null)
            {
                return;
            }

            // Commits any pending edit into the row of the local table before the row is read.
            this._bindingSource.EndEdit();

            var opListString = this.GetCurrentStatusParameterValue(OperatorsId, ConfigurationParameterCategory.Parameters) as string;

            if (opListString == null)
            {
                return;
            }

            var operators = MobileOperatorsForm.ExtractMobileOpList(opListString);

            // Only slot 0 changes: a parameter giving ["A","B"] with "C" selected becomes
            // ["C","B"]; an empty list becomes ["C"].
            if (operators.Count == 0)
            {
                operators.Add(Convert.ToString(this._t.Rows[0][HomeOperatorCode]));
            }
            else
            {
                operators[0] = Convert.ToString(this._t.Rows[0][HomeOperatorCode]);
            }

            opListString = MobileOperatorsForm.CompactMobileOpList(operators);

            this.SetCurrentStatusParameterValue(OperatorsId, opListString, ConfigurationParameterCategory.Parameters);
        }

        public override void PushData(DataTable dataTable, int profileId, int profileNum, int configurationStatus, int configurationId)
        {
            if (dataTable.DataSet.Tables.Contains("MOBILEOPERATOR"))
            {
                // Each entry pairs the operator code with the text "Name (Comment) - Code" shown
                // in the lookup.
                var homeMobileOperators =
                    dataTable.DataSet.Tables["MOBILEOPERATOR"].Rows.Cast<DataRow>().Select(
                        opRow => new KeyValuePair<string, string>(
                            Convert.ToString(opRow["Code"]),
                            (string)opRow["Name"] + " (" + opRow["Comment"] + ") - " + Convert.ToString(opRow["Code"]))).ToList();

               
                // sort home operators alphabeticaly
                homeMobileOperators.Sort((first, secodn) => StringComparer.CurrentCulture.Compare(first.Value, secodn.Value));

                // Inserted after sorting so the "0"/None entry stays at the top.
                homeMobileOperators.Insert(0, new KeyValuePair<string, string>("0", Resources.ConfigurationStatus_None));

                this.homeOperatorComboBox.Properties.ValueMember = "Key";
                this.homeOperatorComboBox.Properties.DisplayMember = "Value";
                this.homeOperatorComboBox.Properties.DataSource = homeMobileOperators;
                this.homeOperatorComboBox.Properties.ShowHeader = false;
            }
            else
            {
                // Without operator data both editors are disabled.
                this.homeOperatorComboBox.Properties.Enabled = false;
                this.roamingOperatorListButton.Enabled = false;
            }

            base.PushData(dataTable, profileId, profileNum, configurationStatus, configurationId);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            this._t.Clear();
            var row = this._t.NewRow();

            // A missing parameter leaves the row at its default value and disables the roaming
            // button.
            var v = this.GetCurrentStatusParameterValue(OperatorsId, ConfigurationParameterCategory.Parameters) as string;
            if (v != null)
            {
                var operators = MobileOperatorsForm.ExtractMobileOpList(v);

                if (operators.Count > 0)
                {
                    row[HomeOperatorCode] = operators[0];
                }
                else
                {
                    row[HomeOperatorCode] = string.Empty;
                }
                this.roamingOperatorListButton.Enabled = true;
            }
            else
            {
                this.roamingOperatorListButton.Enabled = false;
            }

            this._t.Rows.Add(row);

            // A new binding source is made on each call; clearing the old bindings first keeps the
            // lookup from being bound twice.
            this._bindingSource = new BindingSource(this._t, string.Empty);
            this.homeOperatorComboBox.DataBindings.Clear();
            // OnPropertyChanged writes each selection into the local table at once.
            this.homeOperatorComboBox.DataBindings.Add("EditValue", this._bindingSource, HomeOperatorCode, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The direct cast relies on the button being enabled only when SetDataBindings found a
            // string value.
            var opListString = (string)this.GetCurrentStatusParameterValue(OperatorsId, ConfigurationParameterCategory.Parameters);

            var operators = MobileOperatorsForm.ExtractMobileOpList(opListString);

            // Splits off the home code so the dialog sees only roaming entries: ["H","R1","R2"]
            // gives home "H" and R1, R2 to edit.
            var home = string.Empty;
            if (operators.Count > 0)
            {
                home = operators[0];
                operators.RemoveAt(0);
            }

            var compactList = MobileOperatorsForm.CompactMobileOpList(operators);

            var form = new MobileOperatorsForm(49);
            using (form)
            {
                form.LoadData(this._profileId, this._table.DataSet.Tables["PROFILEMOBILEOP"], this._table.DataSet.Tables["MOBILEOPERATOR"], compactList);

                form.ShowDialog(this);
                // A cancelled dialog leaves the parameter untouched.
                if (form.DialogResult == DialogResult.OK)
                {
                    compactList = form.MobileOpCodes;

                    operators = MobileOperatorsForm.ExtractMobileOpList(compactList);

                    // Puts the saved home code back in front; if the dialog returns R3, the
                    // parameter becomes ["H","R3"], or ["","R3"] when the list was empty.
                    operators.Insert(0, home);

                    opListString = MobileOperatorsForm.CompactMobileOpList(operators);

                    this.SetCurrentStatusParameterValue(OperatorsId, opListString, ConfigurationParameterCategory.Parameters);
                }
            }
        }

        #endregion

    }
}
