/*
 * Binds three device parameters to the panel's editors: record sorting order (1010), active data
 * link timeout (1011) and server response timeout (1012). The constructor builds the controls,
 * registers each editor with its parameter id and name in a ConfigurationSection, and then fills
 * the sorting lookup with two choices.
 */
namespace tavl.FM4Configuration.ON1110
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Windows.Forms;

    using Telleza.Common;

    using tavl.Properties;

    using KeyValuePairExtensions = Telleza.Common.KeyValuePair;

    #endregion
    
    public partial class RecordsPanel : ConfigurationPanel
    {
        #region Constants

        /// <summary>
        /// Each id is paired with the name passed next to it when the parameter object is created.
        /// </summary>
        private const int SortingId = 1010;
        private const string SortingName = "Sorting";
        private const int ActiveDataLinkTimeoutId = 1011;
        private const string ActiveDataLinkTimeoutName = "ActiveDataLinkTimeout";
        private const int ServerResponseTmoSourceId = 1012;
        private const string ServerResponseTmoSourceName = "StaticServerResponseTmoSource";
        #endregion
        #region Static Fields

        /// <summary>
        /// Lookup choices for the sorting parameter: value 0 shows the "from newest" text, value 1
        /// the "from oldest" text.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] Sorting = new[]
            {
                KeyValuePairExtensions.Create(0, Resources.from_newest),
                KeyValuePairExtensions.Create(1, Resources.from_oldest)
            };

        #endregion

        #region Constructors

        public RecordsPanel()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent, because the parameter objects are created from the
            // editor controls it builds.
            this.SetConfigurationSection();
            this.SetConfigurationControlsProperties();
        }

        #endregion


        #region Methods

        private void SetConfigurationSection()
        {
            this.ConfigurationSection = new ConfigurationSection(
                this,
                new List<ConfigurationParameterObject>
                    {
                        this.sortingComboBox.CreateParameterObject(
                            SortingId, SortingName, ConfigurationParameterCategory.Parameters),
                        this.activeDataLinkTimeoutNumericUpDown.CreateParameterObject(
                            ActiveDataLinkTimeoutId, ActiveDataLinkTimeoutName,
                            ConfigurationParameterCategory.Parameters),
                        this.serverResponseTimeoutNumericUpDown.CreateParameterObject(
                            ServerResponseTmoSourceId, ServerResponseTmoSourceName,
                            ConfigurationParameterCategory.Parameters),
                    },
                false);
        }

        private void SetConfigurationControlsProperties()
        {           
            // Loads the two Sorting pairs into the lookup as its selectable values.
            this.sortingComboBox.Initialize(Sorting);
        }

        #endregion

    }
}
