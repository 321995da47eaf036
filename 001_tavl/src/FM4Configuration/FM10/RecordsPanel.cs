/*
 * Binds three editors to static configuration parameters 1010, 1011 and 1012: a sort-order lookup
 * and two timeout spin editors. The constructor first creates the controls, then registers them
 * with a ConfigurationSection, then fills the lookup with its two choices. Registration calls
 * CreateParameterObject on the editors, so InitializeComponent has to run before it. In the
 * designer, the server response timeout editor is limited to 1–300 and the active data link
 * timeout editor to at most 259200.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using Properties=tavl.Properties;

namespace tavl.FM4Configuration.FM10
{
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public partial class RecordsPanel : ConfigurationPanel
    {
        #region Fields

        /// <summary>
        /// Each id is paired with the name next to it when it is handed to CreateParameterObject
        /// for its editor. The name used for id 1012 is StaticServerResponseTmoSource.
        /// </summary>
        private const int SortingId = 1010;
        private const string SortingName = "Sorting";

        private const int ActiveDataLinkTimeoutId = 1011;
        private const string ActiveDataLinkTimeoutName = "ActiveDataLinkTimeout";

        private const int ServerResponseTimeoutId = 1012;
        private const string ServerResponseTmoSourceName = "StaticServerResponseTmoSource";

        /// <summary>
        /// Choices for the sorting lookup: stored value 0 shows the from_newest resource text and
        /// value 1 shows from_oldest.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] Sorting = new[]
                                                                          {
                                                                              KeyValuePair.Create(0,
                                                                                                  Properties.Resources.
                                                                                                      from_newest),
                                                                              KeyValuePair.Create(1,
                                                                                                  Properties.Resources.
                                                                                                      from_oldest)
                                                                          };

        #endregion

        #region Constructors and destructors

        public RecordsPanel()
        {
            InitializeComponent();

            SetConfigurationSection();
            SetConfigurationControlsProperties();
        }

        #endregion

        #region Private methods

        private void SetConfigurationSection()
        {
            // All three parameters are registered in the Static category. The sorting lookup comes
            // first, then the active data link timeout, then the server response timeout.
            ConfigurationSection = new ConfigurationSection(this,
                                                            new List<ConfigurationParameterObject>
                                                                {
                                                                    sortingLookUpEdit.CreateParameterObject(SortingId,
                                                                                                            SortingName,
                                                                                                            ConfigurationParameterCategory
                                                                                                                .Static),
                                                                    activeDataLinkTimeoutSpinEdit.CreateParameterObject
                                                                        (ActiveDataLinkTimeoutId,
                                                                         ActiveDataLinkTimeoutName,
                                                                         ConfigurationParameterCategory.Static),
                                                                    serverResponseTimeoutSpinEdit.CreateParameterObject
                                                                        (ServerResponseTimeoutId,
                                                                         ServerResponseTmoSourceName,
                                                                         ConfigurationParameterCategory.Static)
                                                                }, false);
        }

        private void SetConfigurationControlsProperties()
        {
            // Supplies the Sorting key/text pairs to the lookup editor, whose parameter object was
            // already created in SetConfigurationSection.
            sortingLookUpEdit.Initialize(Sorting);
        }

        #endregion
    }
}
