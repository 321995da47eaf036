/*
 * Shows one CAN parameter as a row of editors: a name label with its units, a send-data choice, a
 * data-acquisition choice, and low and high spin edits limited to the parameter's minimum and
 * maximum. The constructor keeps the parameter's id, internal name and size. Changes to the
 * send-data choice raise UsedBytesChanged so a containing panel can recount.
 * GetConfigurationParameterObjects turns the four editors into parameters at fixed offsets from
 * the id; the list is built once and then reused.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using tavl.Properties;

namespace tavl.FM4Configuration.FM55
{
    public partial class LvCanElementUserControl : UserControl
    {
        public string ParameterName
        {
            get { return nameLabelControl.Text; }
            private set { nameLabelControl.Text = value; }
        }

        public int UsedBytes
        {
            get
            {
                // Convert.ToInt32 turns a null EditValue into 0, so an unset editor counts like
                // key 0 (Disable), while keys 1 to 3 count the full element size.
                if (Convert.ToInt32(sendDataLookUpEdit.EditValue) <= 0)
                {
                    return 0;
                }
                return _elementSize;
            }
        }

        /// <summary>
        /// Built on the first call to GetConfigurationParameterObjects and returned unchanged
        /// afterwards.
        /// </summary>
        private List<ConfigurationParameterObject> _configurationParameterObjects;
        private readonly int _id;
        private readonly string _internalName;
        private readonly int _elementSize;

        public LvCanElementUserControl(LvCanParameter canParameter)
        {
            InitializeComponent();
            
            _id = canParameter.Id;
            _internalName = canParameter.InternalName;

            sendDataLookUpEdit.Initialize(SendDataStatus);
            dataAcquisitionLookUpEdit.Initialize(DataAcquisitionStatus);

            // Only the send-data editor is watched because it alone decides UsedBytes.
            sendDataLookUpEdit.EditValueChanged += sendDataLookUpEdit_EditValueChanged;
            lowSpinEdit.Properties.MinValue = canParameter.Minimum;
            lowSpinEdit.Properties.MaxValue = canParameter.Maximum;
            highSpinEdit.Properties.MinValue = canParameter.Minimum;
            highSpinEdit.Properties.MaxValue = canParameter.Maximum;

            ParameterName = string.Format("{0} ({1})", canParameter.Name, canParameter.Units);
            _elementSize = canParameter.Size;
        }

        private void sendDataLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            OnUsedBytesChanged();
        }

        /// <summary>
        /// Keys are the stored send-data values, and 0 is the only key that makes UsedBytes zero.
        /// </summary>
        private static readonly KeyValuePair<int, string>[] SendDataStatus =
        {
            new KeyValuePair<int, string>(0, Resources.Disable),
            new KeyValuePair<int, string>(1, Resources.SendToServer_OnLow),
            new KeyValuePair<int, string>(2, Resources.SendToServer_OnHigh),
            new KeyValuePair<int, string>(3, Resources.SendToServer_OnPanic)
        };

        private static readonly KeyValuePair<int, string>[] DataAcquisitionStatus =
        {
            new KeyValuePair<int, string>(0, Resources.Monitoring),
            new KeyValuePair<int, string>(1, Resources.OnChange),
            new KeyValuePair<int, string>(2, Resources.Hysteresis),
            new KeyValuePair<int, string>(3, Resources.EventOnExit),
            new KeyValuePair<int, string>(4, Resources.EventOnEntrance),
            new KeyValuePair<int, string>(5, Resources.EventOnBoth)
        };

        public List<ConfigurationParameterObject> GetConfigurationParameterObjects()
        {
            // Later calls return the first list, so CreateParameterObject runs only once for each
            // editor.
            if (_configurationParameterObjects != null)
            {
                return _configurationParameterObjects;
            }

            // Ids are offsets from the parameter id. For id 4000, send data is 4000, high is 4002,
            // low is 4003 and priority is 4004; offset 1 is not used.
            _configurationParameterObjects = new List<ConfigurationParameterObject>
            {
                sendDataLookUpEdit.CreateParameterObject(_id, _internalName + "_SendData"),
                dataAcquisitionLookUpEdit.CreateParameterObject(_id + 4, _internalName + "_Priority"),
                lowSpinEdit.CreateParameterObject(_id + 3, _internalName + "_Low"),
                highSpinEdit.CreateParameterObject(_id + 2, _internalName + "_High")
            };

            return _configurationParameterObjects;
        }

        protected virtual void OnUsedBytesChanged()
        {
            // The delegate is copied before the null check, so the call uses the same handler list
            // that was tested.
            var handler = UsedBytesChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public event EventHandler UsedBytesChanged;
    }
}
