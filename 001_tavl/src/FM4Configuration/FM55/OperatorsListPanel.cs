/*
 * Lets the user view and edit a profile's mobile operator list, held as a string parameter under
 * OperatorsId in the Main category. SetDataBindings and PushData decide whether the edit button is
 * enabled. PullData and the click handler both pass the string through ExtractMobileOpList and
 * then CompactMobileOpList before storing it back. The click handler opens MobileOperatorsForm
 * with the profile's PROFILEMOBILEOP and MOBILEOPERATOR tables and saves its result only on OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Jalterex.Windows.Forms;
using LegacyCategory = Telleza.Common.ConfigurationParameterCategory;

namespace tavl.FM4Configuration.FM55
{
    /// <summary>
    /// Operators list panel.
    /// </summary>
    public class OperatorsListPanel : ConfigurationPanel
    {
        private System.ComponentModel.IContainer components;
        private SimpleButton button1;

        public OperatorsListPanel()
        {
            InitializeComponent();
        }

        public override void ShowNewParams(bool isNewFirmware)
        {}

        /// <summary>
        /// If <see cref="_table"/> is empty for current profile,
        /// does nothing. Else, retrieves the operators list of current profile,
        /// compacts it and saves the result back into current profile.
        /// </summary>
        public override void PullData()
        {
            base.PullData();

            // Returns early when there is no table or it has no rows, so the stored parameter is
            // left untouched.
            if (_table == null || _table != null && _table.Rows.Count == 0)
                return;

            var strValue = GetCurrentProfileParameterValue(ParameterId.OperatorsId, LegacyCategory.Main) as string;
            // The `as string` cast gives null for a missing or non-string value, which also leaves
            // the parameter as it is.
            if (strValue == null)
                return;

            var operators = MobileOperatorsForm.ExtractMobileOpList(strValue);
            strValue = MobileOperatorsForm.CompactMobileOpList(operators);

            SetCurrentProfileParameterValue(ParameterId.OperatorsId, strValue, LegacyCategory.Main);
        }

        public override void PushData(DataTable dataTable, int profileId, int profileNum, int configurationStatus, int configurationId)
        {
            if (dataTable.DataSet.Tables.Contains("MOBILEOPERATOR"))
            {
                // Each pair is keyed by Code and shown as "Name (Comment) - Code"; for example
                // Name "Alpha", Comment "X" and Code 7 give "Alpha (X) - 7".
                var operatorsList = (from DataRow opRow in dataTable.DataSet.Tables["MOBILEOPERATOR"].Rows
                                     select new KeyValuePair<string, string>(Convert.ToString(opRow["Code"]),
                                                                              (string)opRow["Name"] + " (" +
                                                                              opRow["Comment"] + ") - " +
                                                                              Convert.ToString(opRow["Code"]))).ToList();
                operatorsList.Sort((first, secodn) => StringComparer.CurrentCulture.Compare(first.Value, secodn.Value));
            }
            else
                button1.Enabled = false;

            base.PushData(dataTable, profileId, profileNum, configurationStatus, configurationId);
        }

        /// <summary>
        /// Enables the operators button when current profile has an operators list.
        /// </summary>
        protected override void SetDataBindings()
        {
            base.SetDataBindings();
            var strValue = GetCurrentProfileParameterValue(ParameterId.OperatorsId, LegacyCategory.Main) as string;
            if (strValue != null)
            {
                var operators = MobileOperatorsForm.ExtractMobileOpList(strValue);
                // Any string value enables the button, including an empty one.
                button1.Enabled = true;
            }
            else
            {
                button1.Enabled = false;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // This is a direct cast, unlike the `as` casts above, so a non-string value throws
            // here.
            var strValue = (string)GetCurrentProfileParameterValue(ParameterId.OperatorsId, LegacyCategory.Main);
            var operators = MobileOperatorsForm.ExtractMobileOpList(strValue);
            var opCodes = MobileOperatorsForm.CompactMobileOpList(operators);
            // The form is given FM53_MAX_OPERATORS as its limit.
            using (var opListF = new MobileOperatorsForm(Constants.FM53_MAX_OPERATORS))
            { 
                // The compacted codes go to the form as the current selection.
                opListF.LoadData(_profileId, _table.DataSet.Tables["PROFILEMOBILEOP"], _table.DataSet.Tables["MOBILEOPERATOR"], opCodes);
                opListF.ShowDialog(this);
                // Only OK writes back; any other result leaves the profile unchanged.
                if (opListF.DialogResult == DialogResult.OK)
                {
                    opCodes = opListF.MobileOpCodes;
                    // The form's codes are re-extracted and compacted, so the stored string goes
                    // through the same steps as in PullData.
                    operators = MobileOperatorsForm.ExtractMobileOpList(opCodes);
                    strValue = MobileOperatorsForm.CompactMobileOpList(operators);
                    SetCurrentProfileParameterValue(ParameterId.OperatorsId, strValue, LegacyCategory.Main);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(OperatorsListPanel));
            button1 = new SimpleButton();
            panel.SuspendLayout();
            SuspendLayout();
            // 
            // topLabel
            // 
            resources.ApplyResources(topLabel, "topLabel");
            // 
            // panel
            // 
            resources.ApplyResources(panel, "panel");
            panel.Controls.Add(button1);
            // 
            // button1
            // 
            resources.ApplyResources(button1, "button1");
            button1.Name = "button1";
            button1.Click += new EventHandler(button1_Click);
            // 
            // OperatorsListPanel
            // 
            resources.ApplyResources(this, "$this");
            Name = "OperatorsListPanel";
            panel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
