/*
 * Builds the GPRS settings panel: the constructor lays out the controls, fills the lookups and
 * spin ranges, then registers nine controls as configuration parameters with IDs 230 to 247 in the
 * Gprs category. The two SMS warning lookups start with placeholder entries, and
 * RefreshAuthNumbers later swaps in authorized numbers taken from the SMS panel of the hosting
 * form while keeping the chosen positions. The GPRS status value 1 enables the parameter group and
 * any other value disables it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tavl.Properties;

namespace tavl.FM4Configuration.FM55
{
    public partial class GprsPanel : ConfigurationPanel
    {
        /// <summary>
        /// The key is the stored parameter value; the change handler treats key 1 as enabled.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] GprsContextActivation = new[]
                                                                                 {
                                                                                     new KeyValuePair<int, string>(0, Resources.Disabled),
                                                                                     new KeyValuePair<int, string>(1, Resources.Enabled),
                                                                                 };

        private static readonly KeyValuePair<int, string>[] Protocol = new[]
                                                                       {
                                                                           new KeyValuePair<int, string>(0, Resources.TCP),
                                                                           new KeyValuePair<int, string>(1, Resources.UDP),
                                                                       };

        public GprsPanel()
        {
            InitializeComponent();
            // The controls are created in InitializeComponent, so they must exist before these two
            // calls configure them and wrap them as parameters.
            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }

        private void SetConfigurationControlsProperties()
        {
            // Eleven entries: key 0 shows the "none" text and keys 1 to 10 have empty text, so
            // positions 1 to 10 already exist before the real numbers are loaded.
            var smsSource = new KeyValuePair<int, string>[11];
            smsSource[0] = new KeyValuePair<int, string>(0, Resources.SymbolType_None);
            for (int i = 1; i < smsSource.Length; i++)
            {
                smsSource[i] = new KeyValuePair<int, string>(i, string.Empty);
            }

            gprsContextActivationLookUpEdit.Initialize(GprsContextActivation);
            protocolLookUpEdit.Initialize(Protocol);
            homeSmsLookUpEdit.Initialize(smsSource);
            roamingSmsLookUpEdit.Initialize(smsSource);

            timeoutSpinEdit.Numberize(30, 300, 1, 300);
            maxUploadHomeSpinEdit.Numberize(1, 10000, 1, 100);
            maxUploadRoamingSpinEdit.Numberize(1, 10000, 1, 10);
            portSpinEdit.Numberize(0, 65535, 1, 0);
        }

        private void SetConfigurationSection()
        {
            // The Domain entry passes typeof(string) and "Text", while the other eight entries use
            // the method's default arguments.
            ConfigurationSection = new ConfigurationSection
            (
                this,
                new List<ConfigurationParameterObject>
                {
                    timeoutSpinEdit.CreateParameterObject(230, "Server Response Timeout", global::Telleza.Common.ConfigurationParameterCategory.Gprs),
                    maxUploadHomeSpinEdit.CreateParameterObject(236, "Max Send Home", global::Telleza.Common.ConfigurationParameterCategory.Gprs),
                    maxUploadRoamingSpinEdit.CreateParameterObject(237, "Max Send Roaming", global::Telleza.Common.ConfigurationParameterCategory.Gprs),
                    homeSmsLookUpEdit.CreateParameterObject(238, "Send Warning in Home", global::Telleza.Common.ConfigurationParameterCategory.Gprs),
                    roamingSmsLookUpEdit.CreateParameterObject(239, "Send Warning in Roaming", global::Telleza.Common.ConfigurationParameterCategory.Gprs),
                    gprsContextActivationLookUpEdit.CreateParameterObject(240, "GPRS Status", global::Telleza.Common.ConfigurationParameterCategory.Gprs),
                    ipAddressControlTextEdit.CreateParameterObject(245, "Domain", global::Telleza.Common.ConfigurationParameterCategory.Gprs, typeof(string), "Text"),
                    portSpinEdit.CreateParameterObject(246, "Port", global::Telleza.Common.ConfigurationParameterCategory.Gprs),
                    protocolLookUpEdit.CreateParameterObject(247, "Protocol", global::Telleza.Common.ConfigurationParameterCategory.Gprs)
                },
                true
            );
        }

        private void SetAuthNumbers()
        {
            // The FM53 editor shows this panel too: the numbers come from the SMS panel of the
            // form the panel is shown on.
            var bindingSource = FindForm() is FM53.ConfigurationForm fm53 ? fm53.SmsPanel.AuthPhoneBindingSource : ConfigurationForm.Instance.SMSPanel.AuthPhoneBindingSource;
            // If no binding source is found, the lookups keep whatever list they already had.
            if (bindingSource == null)
            {
                return;
            }

            var dataView = ((System.Data.DataTable)bindingSource.DataSource).DefaultView;
            // The array holds one slot more than the table has rows, for key 0. For example, with
            // 3 rows the keys run from 0 to 3, and key i shows the SmsAuthNumber of row i - 1.
            var source = new KeyValuePair<int, string>[dataView.Count + 1];
            source[0] = new KeyValuePair<int, string>(0, Resources.SymbolType_None);
            for (int i = 1; i < dataView.Count + 1; i++)
            {
                source[i] = new KeyValuePair<int, string>(i, dataView[i - 1]["SmsAuthNumber"].ToString());
            }

            homeSmsLookUpEdit.Initialize(source);
            // The roaming lookup gets its own copy of the array. Because KeyValuePair is a struct,
            // the clone copies every entry.
            roamingSmsLookUpEdit.Initialize(source.Clone() as KeyValuePair<int, string>[], "Key", "Value");
        }

        public void RefreshAuthNumbers()
        {
            // The selections are saved by position before the lists are rebuilt and are set back
            // afterwards, so the same row numbers stay chosen even if the number texts change.
            var roamingValueBuffer = roamingSmsLookUpEdit.ItemIndex;
            var homeValueBuffer = homeSmsLookUpEdit.ItemIndex;
            SetAuthNumbers();
            roamingSmsLookUpEdit.ItemIndex = roamingValueBuffer;
            homeSmsLookUpEdit.ItemIndex = homeValueBuffer;
        }

        private void OnGprsContextActivationLookUpEditEditValueChanged(object sender, EventArgs e)
        {
            // Convert.ToInt16 turns a null EditValue into 0, so an empty selection disables the
            // group.
            var state = Convert.ToInt16(gprsContextActivationLookUpEdit.EditValue) == 1;
            parametersLayoutControlGroup.Enabled = state;
        }
    }
}
