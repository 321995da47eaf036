/*
 * Builds a user control for three GSM communication settings and registers each editor as a
 * numbered configuration parameter. The designer code creates the controls and caps the
 * auto-answer editor at 255 and the minimum-saved-records editor at 25. The constructor then fills
 * the protocol lookup with its two choices and wraps all three editors in one ConfigurationSection
 * under IDs 1230 to 1232. The steps must run in that order, because both later steps use the
 * editors the designer creates.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using tavl.Properties;
using Telleza.Common;
using Jalterex.DevExpressExtensions;

namespace tavl.FM4Configuration
{
    /// <summary>
    /// GSM panel is used to set and get GSM parameters from configuration
    /// </summary>
    public partial class GsmPanel : ConfigurationPanel
    {
        #region " Protcol parameter properties (ID and name) "

        /// <summary>
        /// Auto answer parameter id
        /// </summary>
        private const int GSMAUTOANSWER_PROP_ID = 1230;

        /// <summary>
        /// Auto answer parameter name
        /// </summary>
        private const string GSMAUTOANSWER_PROP_NAME = "GsmAutoAnswer";

        /// <summary>
        /// Protcol parameter id
        /// </summary>
        private const int GSMPROTO_PROP_ID = 1231;

        /// <summary>
        /// Protcol parameter name
        /// </summary>
        private const string GSMPROTO_PROP_NAME = "GsmProtocol";

        /// <summary>
        /// Min saved records parameter id
        /// </summary>
        private const int GSMMINRECORDS_PROP_ID = 1232;

        /// <summary>
        /// Min saved records parameter name
        /// </summary>
        private const string GSMMINRECORDS_PROP_NAME = "GsmMinSavedRecords";

        #endregion

        #region " Protcol ID "

        /// <summary>
        /// TCP protcol
        /// </summary>
        private const int TCP_PROTO_ID = 0;

        /// <summary>
        /// UDP protocol
        /// </summary>
        private const int UDP_PROTO_ID = 1;

        #endregion


        /// <summary>
        /// Initializes a new instance of the <see cref="GsmPanel" /> class.
        /// </summary>
        public GsmPanel()
        {
            // Runs first because every editor field stays null until the designer code creates it;
            // calling either later step before this would fail on those fields.
            InitializeComponent();
            // Fills the protocol lookup before the section is built, so the lookup already holds
            // its items when its parameter object is created from it.
            SetConfigurationControlsProperties();
            SetConfigurationSection();
        }


        /// <summary>
        /// Sets the configuration controls properties.
        /// </summary>
        private void SetConfigurationControlsProperties()
        {
            // Each pair uses a localized resource string as the displayed text and the protocol
            // constant as the value, so choosing TCP maps to 0 and choosing UDP maps to 1;
            // Proto_TCP and Proro_UDP are resource names as they stand.
            protocolLookUpEdit.Initialize(new[]
                                              {
                                                  new KeyValuePair<string, int>(Resources.Proto_TCP, TCP_PROTO_ID),
                                                  new KeyValuePair<string, int>(Resources.Proro_UDP, UDP_PROTO_ID),
                                              });
        }

        /// <summary>
        /// Sets the configuration section.
        /// </summary>
        private void SetConfigurationSection()
        {
            // Groups the three editors in one section, all under the Communication category, with
            // IDs 1230, 1231 and 1232 matched to their parameter names. The two numeric editors
            // also pass typeof(string) and the "Value" property name, while the protocol lookup
            // passes only ID, name and category. The final argument is true.
            ConfigurationSection = new ConfigurationSection(this,
                                                            new List<ConfigurationParameterObject>()
                                                                {
                                                                    autoAnswerNumericUpDown.CreateParameterObject(
                                                                        GSMAUTOANSWER_PROP_ID,
                                                                        GSMAUTOANSWER_PROP_NAME,
                                                                        ConfigurationParameterCategory.Communication,
                                                                        typeof (string),
                                                                        "Value"),
                                                                    protocolLookUpEdit.CreateParameterObject(
                                                                        GSMPROTO_PROP_ID,
                                                                        GSMPROTO_PROP_NAME,
                                                                        ConfigurationParameterCategory.Communication),
                                                                    minSavedRecordsNumericUpDown.CreateParameterObject(
                                                                        GSMMINRECORDS_PROP_ID,
                                                                        GSMMINRECORDS_PROP_NAME,
                                                                        ConfigurationParameterCategory.Communication,
                                                                        typeof(string),
                                                                        "Value")
                                                                },
                                                            true);
        }
    }
}
