/*
 * Lets the user choose a usage scenario code for the second digital output and binds that choice
 * to configuration parameter 921. The constructor builds the controls, fills the lookup from the
 * fixed UsageScenario table, then registers the lookup's EditValue with a new
 * ConfigurationSection. Each change of the selection runs OnUsageScenarioChanged, which shows the
 * iButton list button only for code 1 and then calls UpdateBytesUsed. GetUsedByteCount reports 2
 * bytes for any code above 0. Clicking the button requests IButtonListPanel through
 * OnSelectConfigurationPanel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tavl.Properties;
using Telleza.Common;

namespace tavl.FM4Configuration.FM53
{
    public partial class Dout2ScenarioPanel : ConfigurationPanel
    {
        #region ConfigurationParams

        /// <summary>
        /// Each code is paired with its display text, and the panel tests the code: only 1 shows
        /// the button, and both 1 and 2 count as 2 bytes.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] UsageScenario = new[]
        {
            new KeyValuePair<int, string>(0, Resources.None),
            new KeyValuePair<int, string>(1, Resources.AuthorizedDriving),
            new KeyValuePair<int, string>(2, Resources.Imobilizer)

        };

        #endregion

        private readonly ConfigurationXtraFormBase _parentForm;

        /// <summary>
        /// The parent form is stored after the setup calls, so nothing that those calls trigger can
        /// reach it yet.
        /// </summary>
        public Dout2ScenarioPanel(ConfigurationXtraFormBase parentForm)
        {
            InitializeComponent();
            // The lookup is filled before SetConfigurationSection binds it, and both steps need
            // the controls that InitializeComponent has just created.
            SetConfigurationControlsProperties();
            SetConfigurationSection();

            _parentForm = parentForm;
        }

        public override void ShowNewParams(bool isNewFirmware)
        {
        }

        private void SetConfigurationSection()
        {
            ConfigurationSection = new ConfigurationSection(this,
                                                            new List<ConfigurationParameterObject>
                                                                {
                                                                    new ConfigurationParameterObject
                                                                        {
                                                                            Id = 921,
                                                                            Name = "DOUT2 Scenario",
                                                                            Type = typeof (int),
                                                                            Control = usageScenarioLookUpEdit,
                                                                            ControlPropertyName = "EditValue",
                                                                            Category = ConfigurationParameterCategory.
                                                                                Dout
                                                                        }
                                                                }, true);
        }

        private void SetConfigurationControlsProperties()
        {
            usageScenarioLookUpEdit.Initialize(UsageScenario);
        }

        private void OnUsageScenarioChanged()
        {
            // Convert.ToInt32 maps a null EditValue to 0, so an empty selection behaves like code
            // 0 and hides the button.
            var usage = Convert.ToInt32(usageScenarioLookUpEdit.EditValue);

            ibuttonListSimpleButton.Visible = usage == 1;
            // The byte cost depends on the scenario, so it is refreshed after every change of
            // selection.
            UpdateBytesUsed();
        }

        private void ibuttonListButton_Click(object sender, EventArgs e)
        {
            // The FM53 and FM55 forms both open the requested panel on this event.
            OnSelectConfigurationPanel(typeof (IButtonListPanel));
        }

        private void usageScenarioLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            OnUsageScenarioChanged();
        }

        public override int GetUsedByteCount()
        {
            var usage = Convert.ToInt32(usageScenarioLookUpEdit.EditValue);
            // Any code above 0 costs 2 bytes. Code 2 gives 2, while code 0 or an empty value gives
            // 0.
            return usage > 0 ? 2 : 0;
        }
    }
}
