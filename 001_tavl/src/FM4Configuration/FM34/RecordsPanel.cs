/*
 * Exposes three device settings (record sorting, active data link timeout and server response
 * timeout) as one configuration section, pairing each editor with a numeric parameter id and a
 * parameter name. The designer limits the spin editors (server response 1 to 300, active data link
 * up to 259200), and the constructor fills the sorting lookup with its two choices.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using KeyValuePair = Telleza.Common.KeyValuePair;

namespace tavl.FM4Configuration.FM34
{
    public partial class RecordsPanel : ConfigurationPanel
    {
        /// <summary>
        /// The sorting lookup stores value 0 for the from_newest text and value 1 for the
        /// from_oldest text.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] Sorting = new[]
            {
                KeyValuePair.Create(0, Properties.Resources.from_newest),
                KeyValuePair.Create(1, Properties.Resources.from_oldest)
            };

        private const int SortingId = 1010;
        private const string SortingName = "Sorting";
        private const int ActiveDataLinkTimeoutId = 1011;
        private const string ActiveDataLinkTimeoutName = "ActiveDataLinkTimeout";
        private const int ServerResponseTimeoutId = 1012;
        private const string ServerResponseTmoSourceName = "StaticServerResponseTmoSource";


        public RecordsPanel()
        {
            // The controls must exist before SetConfigurationSection reads them to build parameter
            // objects.
            InitializeComponent();
            SetConfigurationSection();
            SetConfigurationControlsProperties();
            
        }

        private void SetConfigurationSection()
        {
            ConfigurationSection = new ConfigurationSection(this, new List<ConfigurationParameterObject>
            {
                sortingLookUpEdit.CreateParameterObject(SortingId, SortingName),
                activeDataLinkTimeoutSpinEdit.CreateParameterObject(
                    ActiveDataLinkTimeoutId, ActiveDataLinkTimeoutName),
                serverResponseTimeoutSpinEdit.CreateParameterObject(ServerResponseTimeoutId, ServerResponseTmoSourceName)
            }, false);
        }

        private void SetConfigurationControlsProperties()
        {
            sortingLookUpEdit.Initialize(Sorting);
        }
    }
}
