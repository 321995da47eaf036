/*
 * Edits one CAN value as a row of four inputs: a send mode, a data-acquisition mode, and low and
 * high bounds that are limited to the parameter's minimum and maximum. The four inputs become
 * configuration parameter objects. These are built once, with ids at the parameter id plus 0 to 3,
 * and the same objects are reused afterwards. Changing the send mode raises UsedBytesChanged so
 * the owning panel can recount. The row costs the parameter size whenever sending is not disabled.
 */
using System;
using System.Collections.Generic;
using Telleza.Common;
using System.Windows.Forms;
using tavl.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace tavl.FM4Configuration.FM11
{
	public partial class LvCanElementUserControl : UserControl
	{
		/// <summary>
		/// Key 0 means sending is off. UsedBytes treats any key above 0 as costing the full element
		/// size.
		/// </summary>
		private static readonly KeyValuePair<int, string>[] SendDataStatus =
		{
			new KeyValuePair<int, string>( 0, Resources.Disable ),
			new KeyValuePair<int, string>( 1, Resources.SendToServer_OnLow ),
			new KeyValuePair<int, string>( 2, Resources.SendToServer_OnHigh ),
			new KeyValuePair<int, string>( 3, Resources.SendToServer_OnPanic )
		};

		private static readonly KeyValuePair<int, string>[] DataAcquisitionStatus =
		{
			new KeyValuePair<int, string>( 0, Resources.EventOnExit ),
			new KeyValuePair<int, string>( 1, Resources.EventOnEntrance ),
			new KeyValuePair<int, string>( 2, Resources.EventOnBoth ),
			new KeyValuePair<int, string>( 3, Resources.Monitoring ),
			new KeyValuePair<int, string>( 4, Resources.Hysteresis ),
			new KeyValuePair<int, string>( 5, Resources.OnChange )
		};

		/// <summary>
		/// Stays null until the first call to GetConfigurationParameterObjects. Every later call
		/// returns that same list.
		/// </summary>
		private List<ConfigurationParameterObject> _configurationParameterObjects;

		private readonly int _id;
		private readonly string _internalName;
		private readonly int _elementSize;

		public LvCanElementUserControl( LvCanParameter canParameter )
		{
			InitializeComponent();
			_id = canParameter.Id;
			_internalName = canParameter.InternalName;

			sendDataLookUpEdit.Initialize( SendDataStatus );
			dataAcquisitionLookUpEdit.Initialize( DataAcquisitionStatus );
			// Only the send mode affects UsedBytes, so the acquisition and bound editors are not
			// wired to the event.
			sendDataLookUpEdit.EditValueChanged += sendDataLookUpEdit_EditValueChanged;

			lowSpinEdit.Properties.MinValue = canParameter.Minimum;
			lowSpinEdit.Properties.MaxValue = canParameter.Maximum;

			highSpinEdit.Properties.MinValue = canParameter.Minimum;
			highSpinEdit.Properties.MaxValue = canParameter.Maximum;

			ParameterName = string.Format( "{0} ({1})", canParameter.Name, canParameter.Units );

			_elementSize = canParameter.Size;
		}

		private void sendDataLookUpEdit_EditValueChanged( object sender, EventArgs e )
		{
			OnUsedBytesChanged();
		}

		public string ParameterName
		{
			get => nameLabelControl.Text;
			private set => nameLabelControl.Text = value;
		}

		public int UsedBytes
		{
			get
			{
				// Convert.ToInt32 turns a null EditValue into 0, so a row with no selection counts
				// as disabled. For example, with size 5, key 2 gives 5 and key 0 gives 0.
				if ( Convert.ToInt32( sendDataLookUpEdit.EditValue ) <= 0 )
					return 0;

				return _elementSize;
			}
		}

		public event EventHandler UsedBytesChanged;

		protected virtual void OnUsedBytesChanged()
		{
			UsedBytesChanged?.Invoke( this, EventArgs.Empty );
		}

		public List<ConfigurationParameterObject> GetConfigurationParameterObjects()
		{
			if ( _configurationParameterObjects != null )
				return _configurationParameterObjects;

			// The order and offsets fix the ids. For id 1000 and internal name Speed this gives
			// 1000 Speed_SendData, 1001 Speed_Priority, 1002 Speed_Low and 1003 Speed_High.
			_configurationParameterObjects = new List<ConfigurationParameterObject>
			{
				CreateParameterObject( sendDataLookUpEdit, 0, "_SendData" ),
				CreateParameterObject( dataAcquisitionLookUpEdit, 1, "_Priority" ),
				CreateParameterObject( lowSpinEdit, 2, "_Low" ),
				CreateParameterObject( highSpinEdit, 3, "_High" )
			};

			return _configurationParameterObjects;
		}

		private ConfigurationParameterObject CreateParameterObject( Control control, int idOffset, string parameter )
		{
			return control.CreateParameterObject( _id + idOffset, _internalName + parameter,
				ConfigurationParameterCategory.Basic );
		}
	}
}
