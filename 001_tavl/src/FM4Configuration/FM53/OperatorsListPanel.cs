/*
 * Keeps profile parameter 271, a mobile-operator code list held as one string, in compacted form
 * and lets the user edit it in a MobileOperatorsForm dialog. PullData and the dialog's OK path
 * both pass the string through ExtractMobileOpList and then CompactMobileOpList before writing it
 * back under the Edit category. SetDataBindings turns the button on only when the parameter
 * exists, and PushData turns it off when the data set has no MOBILEOPERATOR table. The dialog
 * reads the PROFILEMOBILEOP and MOBILEOPERATOR tables from the same DataSet that backs _table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
    public class OperatorsListPanel : ConfigurationPanel
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton button1;
        public OperatorsListPanel()
        {
            this.InitializeComponent();
        }

        public override void ShowNewParams(bool isNewFirmware)
        {
        }
        public override void PullData()
        {
            base.PullData();
            // With no loaded rows there is no profile to read, so nothing is normalized.
            if (_table == null || (_table != null && _table.Rows.Count == 0))
            {
                return;
            }
            string param = GetCurrentProfileParameterValue(271, ConfigurationParameterCategory.Edit) as string;
            if (param == null)
            {
                return;
            }
            // Splitting the string into codes and compacting them again writes back the parameter
            // in the same form the button's OK path produces.
            var mobileOpCodes = MobileOperatorsForm.ExtractMobileOpList(param);

            param = MobileOperatorsForm.CompactMobileOpList(mobileOpCodes);
            SetCurrentProfileParameterValue(271, param, ConfigurationParameterCategory.Edit);
        }
        public override void PushData(DataTable dataTable, int profileId, int profileNum, int configurationStatus, int configurationId)
        {
            if (dataTable.DataSet.Tables.Contains("MOBILEOPERATOR"))
            {
                // Each entry is keyed by the operator code and shown as "Name (Comment) - Code",
                // sorted by the current culture's string order.
                var mobileOperatorList = new List<KeyValuePair<string, string>>();

                KeyValuePair<string, string> mobileOperator;
                foreach (DataRow mobileOperatorRow in dataTable.DataSet.Tables["MOBILEOPERATOR"].Rows)
                {
                    mobileOperator = new KeyValuePair<string, string>(
                        Convert.ToString(mobileOperatorRow["Code"]),
                        (string)mobileOperatorRow["Name"]
                            + " (" + mobileOperatorRow["Comment"] + ") - "
                            + Convert.ToString(mobileOperatorRow["Code"]));

                    mobileOperatorList.Add(mobileOperator);
                }

                mobileOperatorList.Sort((first, secodn) =>
                {
                    return StringComparer.CurrentCulture.Compare(first.Value, secodn.Value);
                });
            }
            else
            {
                // Without the MOBILEOPERATOR table the dialog would have no operators to offer, so
                // the button is disabled here.
                this.button1.Enabled = false;
            }
            // The base call comes after the button state is set, and base PushData leads on to
            // SetDataBindings, which may enable the button again.
            base.PushData(dataTable, profileId, profileNum, configurationStatus, configurationId);
        }

        protected override void SetDataBindings()
        {
            base.SetDataBindings();

            string param = GetCurrentProfileParameterValue(271, ConfigurationParameterCategory.Edit) as string;
            // The button is usable only when parameter 271 holds a string.
            if (param != null)
            {
                var mobileOpCodes = MobileOperatorsForm.ExtractMobileOpList(param);
                this.button1.Enabled = true;
            }
            else
            {
                this.button1.Enabled = false;
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // The direct cast expects a string or null; the button is enabled by SetDataBindings
            // only when the value was a string.
            string param = (string)GetCurrentProfileParameterValue(271, ConfigurationParameterCategory.Edit);
            var mobileOpCodes = MobileOperatorsForm.ExtractMobileOpList(param);

            string mobileOpList = MobileOperatorsForm.CompactMobileOpList(mobileOpCodes);

            // 50, as need 4x codes + commas + "0000" (not yet stored in DB) = 4*5+3+4 = 27 but not to take any chances we use 50 which matches backend maximum length => 50
            using (MobileOperatorsForm form = new MobileOperatorsForm(50))
            {
                form.LoadData(
                    this._profileId,
                    this._table.DataSet.Tables["PROFILEMOBILEOP"],
                    this._table.DataSet.Tables["MOBILEOPERATOR"],
                    mobileOpList);
                form.ShowDialog(this);
                // Only OK writes back; on any other result parameter 271 keeps its earlier value.
                if (form.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    mobileOpList = form.MobileOpCodes;
                    mobileOpCodes = MobileOperatorsForm.ExtractMobileOpList(mobileOpList);
                    param = MobileOperatorsForm.CompactMobileOpList(mobileOpCodes);
                    SetCurrentProfileParameterValue(271, param, ConfigurationParameterCategory.Edit);
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer-generated layout that places button1 on the inherited panel and attaches
        /// button1_Click.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OperatorsListPanel));
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // topLabel
            // 
            resources.ApplyResources(this.topLabel, "topLabel");
            // 
            // panel
            // 
            resources.ApplyResources(this.panel, "panel");
            this.panel.Controls.Add(this.button1);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // OperatorsListPanel
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "OperatorsListPanel";
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
