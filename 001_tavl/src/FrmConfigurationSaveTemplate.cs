/*
 * A fixed yes/no dialog for saving a configuration template, with an option to also save events
 * and data from a source chosen in a drop-down list. The list is enabled only while the check box
 * is checked. An empty source list forces the box off and disables both controls. After the dialog
 * closes, the caller reads SaveEventsAndData and SelectedSource alongside the Yes or No result the
 * buttons set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telleza.Common;

namespace tavl
{
    public partial class FrmConfigurationSaveTemplate : DevExpress.XtraEditors.XtraForm
    {
        #region Fields
        /// <summary>
        /// Backing field for AvailableSources; the combo box is bound to this same list.
        /// </summary>
        List<ConfigurationStatus> availableSources;
        #endregion

        #region Constructors
        /// <summary>Initializes a new instance of the <see cref= "T:tavl.FrmConfigurationSaveTemplate"" ></see>.</summary>
        public FrmConfigurationSaveTemplate()
        {
            InitializeComponent();
        }

        /// <summary>Initializes a new instance of the <see cref= "T:tavl.FrmConfigurationSaveTemplate"" ></see>.</summary>
        public FrmConfigurationSaveTemplate(Boolean saveEventsAndData, List<ConfigurationStatus> availableSources, ConfigurationStatus selectedSource)
            : this()
        {
            // The order matters: the check box sets the enable states first, then the source list
            // binds the combo box and may force everything off, and only then can the selected
            // source be found among the bound items.
            SaveEventsAndData = saveEventsAndData;
            AvailableSources = availableSources;
            SelectedSource = selectedSource;
        }
        #endregion

        #region Public
        /// <summary>Indicates which source to save.</summary>
        public ConfigurationStatus SelectedSource
        {
            // SelectedItem is used directly, so this must be read only while an item is selected;
            // its text is parsed back into the enum value.
            get { return (ConfigurationStatus)Enum.Parse(typeof(ConfigurationStatus), sourceConfigurationComboBox.SelectedItem.ToString()); }
            set { sourceConfigurationComboBox.SelectedItem = value; }
        }

        /// <summary>The collection of available sources.</summary>
        public List<ConfigurationStatus> AvailableSources
        {
            get { return availableSources; }
            // Storing the list also rebinds the combo box and updates the enable states.
            set { availableSources = value; setAvailableSources(availableSources); }
        }

        /// <summary>Indicates if save events or save data.</summary>
        public Boolean SaveEventsAndData
        {
            get { return saveEventsAndDataCheckBox.Checked; }
            // Changing Checked also fires CheckedChanged, which sets the same Enabled state.
            set { saveEventsAndDataCheckBox.Checked = value; sourceConfigurationComboBox.Enabled = value; }
        }

        #endregion

        #region Private
        /// <summary>Sets the available sources data source.</summary>
        void setAvailableSources(List<ConfigurationStatus> availableSources)
        {
            sourceConfigurationComboBox.DataSource = availableSources;

            // Unchecking here also runs the CheckedChanged handler, which disables the list. The
            // check box is then disabled too, so the user cannot turn it back on.
            if (availableSources.Count == 0)
            {
                saveEventsAndDataCheckBox.Checked = false;
                sourceConfigurationComboBox.Enabled = false;
                saveEventsAndDataCheckBox.Enabled = false;
            } else
                saveEventsAndDataCheckBox.Enabled = true;
        }

        #endregion

        #region Events
        /// <summary>
        /// Keeps the source list usable only while events and data are to be saved.
        /// </summary>
        private void saveEventsAndDataCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            sourceConfigurationComboBox.Enabled = saveEventsAndDataCheckBox.Checked;
        }
        #endregion
    }
}
