using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Windows.Forms;

using Jalterex.Globalization;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
	/// <summary>
	/// Parameters for eco driving report.
	/// </summary>
	public partial class EcoDrivingParameters : ReportParametersBase
	{
		/// <summary>
		/// Filtering clause.
		/// </summary>
		protected const string NameRowFilter = "Name = '{0}'";

		/// <summary>
		/// Formats full parameter name if constructed from
		/// prefix and tag.
		/// </summary>
		protected const string ParamNameFormat = "{0}_{1}";

		/// <summary>
		/// Reset buttons list.
		/// </summary>
		protected List<DevExpress.XtraEditors.SimpleButton> ResetButtons;

		/// <summary>
		/// Converter.
		/// </summary>
		protected DisplayUnitsConverter DisplayUnitsConverterConverter;

		/// <summary>
		/// Parameter name prefix.
		/// </summary>
		private readonly string _paramNamePrefix;

		/// <summary>
		/// Initializes a new instance of the <see cref="EcoDrivingParameters"/> class.
		/// </summary>
		public EcoDrivingParameters()
		{
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="EcoDrivingParameters"/> class.
		/// </summary>
		/// <param name="paramNamePrefix">Parameter name prefix.</param>
		public EcoDrivingParameters(string paramNamePrefix)
			: this()
		{
			_paramNamePrefix = paramNamePrefix;
			// Runs after InitializeComponent, so it overrides the designer's true.
			ResetButtonVisible = false;
			DisplayUnitsConverterConverter = new DisplayUnitsConverter(ReportConfig.Default.MeasurementSystem);
			var speedUnits = this.DisplayUnitsConverterConverter.SpeedUnits;
			this.stopSpeedLabel.Text = string.Format("{0} ({1})", Resources.StopSpeed, speedUnits);
			this.optimalSpeedLabel.Text = string.Format("{0} ({1})", Resources.OptimalSpeed, speedUnits);
			// Binding waits until Load so Parameters is read when the panel is shown, not at
			// construction.
			this.Load += this.EcoDrivingParameters_Load;
			this.speedStopNumericUpDown.ValueChanged += this.Control_ValueChanged;
			// The Tag holds the Units value. FormatParamValue and ParseBidingValue convert a value
			// only when the control's Tag is Units, so untagged numerics keep their stored value
			// as-is.
			this.speedStopNumericUpDown.Tag = this.DisplayUnitsConverterConverter.GetSpeedUnits();
			this.speedOptimalNumericUpDown.ValueChanged += this.Control_ValueChanged;
			// Same as the stop speed: the stored value is converted between the stored and display
			// speed units in both directions.
			this.speedOptimalNumericUpDown.Tag = this.DisplayUnitsConverterConverter.GetSpeedUnits();
			this.rpmOptimalHighNumericUpDown.ValueChanged += this.Control_ValueChanged;
			this.rpmOptimalLowNumericUpDown.ValueChanged += this.Control_ValueChanged;
			this.harshBrakingLimitNumericUpDown.ValueChanged += this.Control_ValueChanged;
			this.extremeBrakingLimitNumericUpDown.ValueChanged += this.Control_ValueChanged;
			this.harshAccelerationNumericUpDown.ValueChanged += this.Control_ValueChanged;
			this.dataTimeoutTimeEdit.EditValueChanged += this.Control_EditValueChanged;
			this.ResetButtons = new List<DevExpress.XtraEditors.SimpleButton>
			{
				this.resetButton1,
				this.resetButton2,
				this.resetButton3,
				this.resetButton4,
				this.resetButton5,
				this.resetButton6,
				this.resetButton7,
				this.resetButton8,
			};
		}

		#region Overrided methods of ReportParametersBase.

		/// <summary>
		/// Raises the <see cref="BaseClasses.IReportParameters.ParametersChanged"/> event.
		/// </summary>
		protected override void OnParametersChanged()
		{
			base.OnParametersChanged();
			// Reset button states follow the data after every parameter change.
			CheckEnabledResetButtons();
		}

		#endregion

		#region Inherited methods.

		/// <summary>
		/// Writes the current value in the control bound to this binding.
		/// </summary>
		/// <param name="control">Checked control.</param>
		/// <param name="propertyName">Checked property name.</param>
		protected void WriteValueToDataSource(Control control, string propertyName)
		{
			// Skips controls without a binding, and skips an empty view where no parameter row
			// matched. The DataView cast assumes the binding was made by AddControlDataBindings.
			if ((control != null) && (control.DataBindings[propertyName] != null) &&
				(control.DataBindings[propertyName].DataSource != null) &&
				(((DataView)control.DataBindings[propertyName].DataSource).Count > 0))
			{
				// Order matters. Push the control value into the row, commit the row edit, then
				// refresh the currency manager so other bindings see the new value.
				control.DataBindings[propertyName].WriteValue();
				((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
				ParametersBindingSource.CurrencyManager.Refresh();
			}
		}

		/// <summary>
		/// Gets row filter for selecting parameter from parameters table.
		/// </summary>
		/// <param name="paramNamePrefix">Param name prefix.</param>
		/// <param name="tag">Tag.</param>
		/// <returns>Parameter name from prefix and tag.</returns>
		protected string GetRowFilter(string paramNamePrefix, object tag)
		{
			if ((tag != null) && !string.IsNullOrEmpty(tag.ToString()))
			{
				// Produces a filter such as "Name = 'prefix_SPEED_STOP'". Without a tag, the
				// prefix alone is the full parameter name.
				return string.Format(CultureInfo.InvariantCulture, NameRowFilter, string.Format(CultureInfo.InvariantCulture, ParamNameFormat, paramNamePrefix, tag));
			}

			return string.Format(CultureInfo.InvariantCulture, NameRowFilter, paramNamePrefix);
		}

		#endregion

		#region Event handling.

		/// <summary>
		/// Occurs when control is loaded.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void EcoDrivingParameters_Load(object sender, EventArgs e)
		{
			// The designer has no Parameters table, so binding is skipped there.
			if (!this.DesignMode)
			{
				BindParamterControls();
			}
		}

		#endregion

		#region Controls biding.

		/// <summary>
		/// Binds parameter controls.
		/// </summary>
		private void BindParamterControls()
		{
			this.BindControlToParameter(this.speedStopNumericUpDown, "SPEED_STOP");
			this.BindControlToParameter(this.speedOptimalNumericUpDown, "SPEED_OPTIMAL");
			this.BindControlToParameter(this.rpmOptimalHighNumericUpDown, "RPM_OPTIMAL_HIGH");
			this.BindControlToParameter(this.rpmOptimalLowNumericUpDown, "RPM_OPTIMAL_LOW");
			this.BindControlToParameter(this.harshBrakingLimitNumericUpDown, "HARSH_BRAKING_LIMIT");
			this.BindControlToParameter(this.extremeBrakingLimitNumericUpDown, "EXTREME_BRAKING_LIMIT");
			this.BindControlToParameter(this.harshAccelerationNumericUpDown, "HARSH_ACCELERATION_LIMIT");
			this.BindControlToParameter(this.dataTimeoutTimeEdit, "MAX_MESSAGE_GAP", "EditValue");
		}

		/// <summary>
		/// Binds control to parameter.
		/// </summary>
		/// <param name="control">Checked control.</param>
		/// <param name="parameterName">Parameter name.</param>
		/// <param name="propertyName">Control property name.</param>
		private void BindControlToParameter(Control control, string parameterName, string propertyName = "Value")
		{
			// Must build the same name as GetRowFilter so the bound row and the reset row are the
			// same.
			var rowFilter = string.Format(CultureInfo.InvariantCulture, NameRowFilter, string.Format(CultureInfo.InvariantCulture, ParamNameFormat, this._paramNamePrefix, parameterName));
			this.AddControlDataBindings(control, rowFilter, propertyName);
		}

		/// <summary>
		/// Adds control data bindings.
		/// </summary>
		/// <param name="control">Checked control.</param>
		/// <param name="rowFilter">Row filter.</param>
		/// <param name="propertyName">Bound control property name.</param>
		private void AddControlDataBindings(Control control, string rowFilter, string propertyName)
		{
			// Each control gets its own filtered view, so row 0 is always that control's
			// parameter.
			var dataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = rowFilter };

			// OnPropertyChanged writes each change at once, in addition to the explicit write in
			// the ValueChanged handlers.
			var binding = new Binding(
				propertyName,
				dataView,
				"ParamValue",
				true,
				DataSourceUpdateMode.OnPropertyChanged);

			binding.Parse += this.ParseBidingValue;
			binding.Format += this.FormatParamValue;
			control.DataBindings.Add(binding);
			// A control with no matching parameter row is disabled so its edits have nowhere to
			// go.
			control.Enabled = !(dataView.Count == 0);
		}

		#endregion //Controls biding.

		#region Reset parameters.

		/// <summary>
		/// Checks if reset buttons are enabled.
		/// </summary>
		private void CheckEnabledResetButtons()
		{
			foreach (var button in this.ResetButtons)
			{
				// A button without a Tag filters on the prefix alone.
				var rows = Parameters.Tables["PARAMETER"].Select(this.GetRowFilter(_paramNamePrefix, button.Tag));

				if (rows.Length > 0)
				{
					// Reset is enabled only when the matching row has a ClientId or LoginId value.
					// A row with both null cannot be reset.
					if (rows[0]["ClientId"] != DBNull.Value || rows[0]["LoginId"] != DBNull.Value)
					{
						button.Enabled = true;
					}
					else
					{
						button.Enabled = false;
					}
				}
				else
				{
					button.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Enables or disables reset buttons.
		/// </summary>
		/// <param name="enable">If set to <c>true</c> enables reset buttons.</param>
		private void EnableResetButtons(bool enable)
		{
			foreach (var button in this.ResetButtons)
			{
				button.Enabled = enable;
			}
		}

		#endregion

		#region Parameter value formatting.

		/// <summary>
		/// Formats the parameter value.
		/// </summary>
		/// <param name="sender">The event sender.</param>
		/// <param name="e">The <see cref="ConvertEventArgs"/> instance containing the event data.</param>
		[SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Ok here")]
		private void FormatParamValue(object sender, ConvertEventArgs e)
		{
			decimal val;

			// Convert from db value to control value.
			if (e.DesiredType == typeof(decimal))
			{
				// Stored values are strings in invariant culture. If parsing fails, e.Value is
				// left unchanged for the binding to handle.
				if (decimal.TryParse(e.Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out val))
				{
					var binding = sender as Binding;

					if ((binding != null) && (binding.Control != null) && (binding.Control.Tag != null) && (binding.Control.Tag is Units))
					{
						var unit = (Units)binding.Control.Tag;

						var ret = DisplayUnitsConverterConverter.FromDisplayUnits((double)val, unit);

						// Converts the stored value into the user's measurement system before
						// display.
						e.Value = (decimal)ret;
					}
					else
					{
						e.Value = val;
					}
				}
			}
			else
			{
				int minutes;
				if (e.DesiredType == typeof(object) &&
					int.TryParse(e.Value.ToString(), NumberStyles.Integer, CultureInfo.InvariantCulture, out minutes))
				{
					// The stored gap is a whole number of minutes, shown as today's date plus that
					// many minutes so the TimeEdit displays a time of day. For example, "90" is
					// shown as 01:30.
					e.Value = DateTime.Now.Date.AddMinutes(minutes);
				}
			}
		}

		/// <summary>
		/// Parses the biding value.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="ConvertEventArgs"/> instance containing the event data.</param>
		private void ParseBidingValue(object sender, ConvertEventArgs e)
		{
			if ((e.DesiredType == typeof(string)) && e.Value is decimal)
			{
				var binding = sender as Binding;

				if ((binding != null) && (binding.Control != null) && (binding.Control.Tag != null) && (binding.Control.Tag is Units))
				{
					var unit = (Units)binding.Control.Tag;

					// Converts the displayed value back to stored units, kept as an
					// invariant-culture string.
					var ret = DisplayUnitsConverterConverter.DisplayUnitsFrom(unit, (double)(decimal)e.Value);

					e.Value = ret.ToString(CultureInfo.InvariantCulture);
				}
				else
				{
					e.Value = ((decimal)e.Value).ToString(CultureInfo.InvariantCulture);
				}
			}
			else if ((e.DesiredType == typeof(string)) && (e.Value != null))
			{
				// Any other non-null value headed for a string is taken to be a DateTime from the
				// TimeEdit.
				var time = (DateTime)e.Value;

				var tod = time.TimeOfDay;
				// The int cast drops seconds, and only the time of day is read, so 01:30:45 is
				// stored as "90".
				var val = (int)tod.TotalMinutes;

				e.Value = val.ToString(CultureInfo.InvariantCulture);
			}
		}
		#endregion

		#region Control event handling.

		/// <summary>
		/// Controls the value changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		private void Control_ValueChanged(object sender, EventArgs e)
		{
			WriteValueToDataSource(sender as Control, "Value");
		}

		/// <summary>
		/// Control edit value changed.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">Arguments.</param>
		private void Control_EditValueChanged(object sender, EventArgs e)
		{
			WriteValueToDataSource(sender as Control, "EditValue");
		}

		/// <summary>
		/// Resets the button_ click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
		private void resetButton_Click(object sender, EventArgs e)
		{
			var button = sender as Control;

			if (button != null)
			{
				var rows = Parameters.Tables["PARAMETER"].Select(this.GetRowFilter(_paramNamePrefix, button.Tag));

				if (rows.Length > 0)
				{
					try
					{
						// Disabled first so repeated clicks cannot start a second reset while this
						// one runs.
						this.EnableResetButtons(false);
						Reset(rows[0]);
					}
					finally
					{
						// Runs in finally so button states are rebuilt from the table even if
						// Reset throws.
						this.CheckEnabledResetButtons();
					}
				}
			}
		}
		#endregion
	}
}
