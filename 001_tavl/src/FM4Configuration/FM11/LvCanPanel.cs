/*
 * Builds the LvCan configuration page: one element row for each entry in CanParameters, stacked in
 * a table, plus a read-only box showing the bytes still available. The parameter objects of all
 * rows are gathered in row order into a single ConfigurationSection. Any row's UsedBytesChanged
 * leads to UpdateBytesUsed, and GetUsedByteCount sums the rows' UsedBytes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using tavl.Properties;

namespace tavl.FM4Configuration.FM11
{
	public partial class LvCanPanel : ConfigurationPanel
	{
		/// <summary>
		/// Array order sets the row order on screen and in the section, not the id order. The ids
		/// are 10 apart, which leaves room for the per-element offsets 0 to 3, so ids 1000 through
		/// 1073 never collide.
		/// </summary>
		public static readonly LvCanParameter[] CanParameters =
		{
			new LvCanParameter( LvCanVehicleDistance, "VehicleDistance", Resources.TotalVehicleDistance, 5, 0, 2145000000, Resources.Meters ),
			new LvCanParameter( LvCanTotalFuelUsed, "TotalFuelUsed", Resources.TotalFuelUsed, 5, 0, 99999999, Resources.Liters ),
			new LvCanParameter( LvCanFuelLevelPercent, "FuelLevelPercent", Resources.FuelLevel, 5, 0, 100, "%" ),
			new LvCanParameter( LvCanFuelLevel, "FluelLevel", Resources.FuelLevel, 5, 0, 100, Resources.Liters ),
			new LvCanParameter( LvCanEngineRpm, "EngineRpm", Resources.EngineRpm, 5, 0, 8200, "rpm" ),
			new LvCanParameter( LvCanSpeed, "Speed", Resources.Speed, 2, 0, 250, "km/h" ),
			new LvCanParameter( LvCanAcceleratorPedalPosition, "AcceleratorPedalPosition", Resources.AcceleratorPedalPosition, 5, 0, 100, "%" ),
			new LvCanParameter( LvCanProgramNumber, "ProgramNumber", Resources.ProgramNumber, 5, 0, 999, string.Empty )
		};

		private const int LvCanSpeed = 1000;
		private const int LvCanAcceleratorPedalPosition = 1010;
		private const int LvCanTotalFuelUsed = 1020;
		private const int LvCanFuelLevel = 1030;
		private const int LvCanEngineRpm = 1040;
		private const int LvCanVehicleDistance = 1050;
		private const int LvCanFuelLevelPercent = 1060;
		private const int LvCanProgramNumber = 1070;

		private List<LvCanElementUserControl> _canElementUserControls;

		public LvCanPanel()
		{
			InitializeComponent();
			topLabel.Text = Resources.LvCan;

			// The rows must exist before SetConfigurationSection runs, because it reads
			// _canElementUserControls.
			CreateLvCanParameters();
			SetConfigurationSection();

			lowLabel.Text = Resources.Low;
			highLabel.Text = Resources.High;
		}

		private void CreateLvCanParameters()
		{
			_canElementUserControls = new List<LvCanElementUserControl>();

			foreach ( var canParameter in CanParameters )
			{
				LvCanElementUserControl userControl = new LvCanElementUserControl( canParameter );
				// Add returns the index of the new style, and that index is used as the row, so
				// each parameter gets its own row.
				var rowStyleIndex = elementsTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );

				elementsTableLayoutPanel.Controls.Add( userControl, 0, rowStyleIndex );
				// Spanning every column gives the element the full row width for its own
				// five-column layout.
				elementsTableLayoutPanel.SetColumnSpan( userControl, elementsTableLayoutPanel.ColumnCount );
				userControl.Dock = DockStyle.Fill;
				
				_canElementUserControls.Add( userControl );

				userControl.UsedBytesChanged += elementUserControl_UsedBytesChanged;
			}

			// The last empty row consumes the empty space of window.
			elementsTableLayoutPanel.RowStyles.Add( new RowStyle( SizeType.AutoSize ) );
		}

		private void SetConfigurationSection()
		{
			List<ConfigurationParameterObject> parameterObjects = new List<ConfigurationParameterObject>();

			foreach ( var elementUserControl in _canElementUserControls )
				parameterObjects.AddRange( elementUserControl.GetConfigurationParameterObjects() );

			ConfigurationSection = new ConfigurationSection( this, parameterObjects, false );
			// Called once here so the byte count reflects the starting send modes before any
			// change event fires.
			UpdateBytesUsed();
		}

		private void elementUserControl_UsedBytesChanged( object sender, EventArgs e )
		{
			UpdateBytesUsed();
		}

		public override void UpdateBytesAvailable( int bytesAvailable )
		{
			bytesAvailableTextBox.Text = bytesAvailable.ToString( CultureInfo.CurrentCulture );
		}

		public override int GetUsedByteCount()
		{
			// For example, if only Speed (size 2) and EngineRpm (size 5) are sending, the sum is
			// 7. If all eight are sending, it is 7*5+2 = 37.
			return _canElementUserControls.Sum( x => x.UsedBytes );
		}
	}
}
