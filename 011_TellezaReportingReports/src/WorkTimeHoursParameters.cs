/*
 * Edits the work-time report settings by binding combo boxes, time pickers and a checkbox to rows
 * of the inherited Parameters table "PARAMETER". Each row is matched by a Name built from a prefix
 * and a setting suffix. The prefixed constructor wires the change handlers and one reset button
 * per setting, while the bindings themselves are built on Load. Every edit is pushed straight into
 * its row through WriteValueToDataSource, and some edits also switch dependent controls on or off.
 * Times are stored as seconds since midnight and the flag as text, converted by the binding Parse
 * and Format handlers; reset buttons are rechecked after parameter changes and resets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
	public partial class WorkTimeHoursParameters : ReportParametersBase
	{
		/// <summary>
		/// Row filter used both as DataView.RowFilter and with DataTable.Select; the placeholder
		/// receives a full parameter name, so the name must not contain a single quote or the
		/// filter expression breaks.
		/// </summary>
		protected const string NameRowFilter = "Name = '{0}'";
		/// <summary>
		/// Joins prefix and setting suffix, so prefix "X" and suffix "MAXSTOPSPEED" give
		/// "X_MAXSTOPSPEED", and with the filter above "Name = 'X_MAXSTOPSPEED'".
		/// </summary>
		protected const string ParamNameFormat = "{0}_{1}";

		/// <summary>
		/// Prefix of every parameter name this form reads and writes; it is set only by the
		/// prefixed constructor.
		/// </summary>
		private readonly string _paramNamePrefix;
		private IContainer components;
		/// <summary>
		/// Per-setting reset buttons, each tagged in the designer with its setting suffix, which
		/// GetRowFilter turns into the row to reset.
		/// </summary>
		protected List<SimpleButton> ResetButtons;

		/// <summary>
		/// Builds only the designer controls, with no bindings, change handlers or reset-button
		/// list.
		/// </summary>
		public WorkTimeHoursParameters()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runtime constructor: runs InitializeComponent through this(), so every control exists
		/// before the handlers below are attached.
		/// </summary>
		public WorkTimeHoursParameters(string paramNamePrefix)
			: this()
		{
			_paramNamePrefix = paramNamePrefix;

			// Bindings are created on Load rather than here, so Parameters is read only when the
			// form is shown and never inside the designer.
			Load += (sender, e) =>
			        	{
			        		if (!DesignMode)
			        		{
			        			AddControlDataBindings();
			        		}
			        	};

			ResetButtons = new List<SimpleButton>();
			// The order here does not matter; each button finds its row through its own Tag, not
			// through its position.
			ResetButtons.AddRange(new[]
			                      	{
			                      		resetButton2,
			                      		resetButton3,
			                      		resetButton4,
			                      		resetButton5,
			                      		resetButton6,
			                      		resetButton7,
			                      		resetButton8,
			                      		resetButton9,
			                      		resetButton10,
			                      		resetButton11,
			                      		resetButton12,
			                      	});

			foreach (var button in ResetButtons)
			{
			    button.Click += resetButton_Click;
			}
			// Handlers are detached on closing so the buttons no longer call resetButton_Click
			// once the form is going away.
			FormClosing += (sender, e) =>
			{
				foreach(var button in ResetButtons)
				{
					button.Click -= resetButton_Click;
				}
			};
			// Each handler pushes the new value into the bound row at once, instead of waiting for
			// the binding to commit on focus loss.
			cmb_RP_SPEEDDATASOURCE.SelectedValueChanged += (sender, e) => WriteValueToDataSource(sender as Control, "SelectedValue");
			cmb_RP_DISTANCEDATASOURCE.SelectedValueChanged += (sender, e) => WriteValueToDataSource(sender as Control, "SelectedValue");
			// The dependent controls are switched first, then the value is written; the order of
			// the two calls does not affect the stored value.
			cmb_RP_MOVEMENTSOURCE.SelectedValueChanged += (sender, e) =>
				                                              {
				                                                  EnableShiftTimers();
				                                                  WriteValueToDataSource(sender as Control, "SelectedValue");
				                                              };
			dtp_RP_SPEEDSHIFTTIME.ValueChanged += (sender, e) => WriteValueToDataSource(sender as Control, "Value");
			dtp_RP_ENGINESHIFTTIME.ValueChanged += (sender, e) => WriteValueToDataSource(sender as Control, "Value");
			cmb_RP_MAXSTOPSPEED.SelectedValueChanged += (sender, e) => WriteValueToDataSource(sender as Control, "SelectedValue");
			// Enables or disables the last-stop duration picker to match the new choice before
			// writing it.
			cmb_RP_SHOWLASTSTOP.SelectedValueChanged += (sender, e) =>
			{
				EnableShowLastStop();
				WriteValueToDataSource(sender as Control, "SelectedValue");
			};
			dtp_RP_MINLASTSTOPDURATION.ValueChanged += (sender, e) => WriteValueToDataSource(sender as Control, "Value");
			// Day and night hour pickers follow the checkbox state before the flag itself is
			// written.
			ckb_RP_SEPARATEWORKTIME.CheckedChanged += (sender, e) =>
			{
				EnableSeparateWorkTime();
				WriteValueToDataSource(sender as Control, "Checked");
			};
			dtp_RP_DAYWORKHOUR.ValueChanged += (sender, e) => WriteValueToDataSource(sender as Control, "Value");
			dtp_RP_NIGHTWORKHOUR.ValueChanged += (sender, e) => WriteValueToDataSource(sender as Control, "Value");
		}
	
		#region Dispose

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Managing binding

		/// <summary>
		/// Builds every list and binding in turn; each setting gets its own DataView filtered to
		/// one parameter row, so an absent row leaves the control bound to an empty view.
		/// </summary>
		private void AddControlDataBindings()
		{
			var enumValues = new List<KeyValuePair<string, string>>();
			// Collects the reverse-geocoding source choices as (numeric value, localized text)
			// pairs, the text resource being named "{prefix}_RGEODATASOURCE_{n}".
			foreach (var enumValue in Enum.GetValues(typeof(RevGeocodingSource)))
			{
				Type enumType = typeof(RevGeocodingSource);
				var memInfo = enumType.GetField(enumValue.ToString());
				var attr = memInfo.GetCustomAttributes(typeof(AssociatedExtraFeatureAttribute),true);
				// Enum members without an AssociatedExtraFeatureAttribute are always listed.
				if (attr == null || attr.Length == 0)
				{
					enumValues.Add(
						new KeyValuePair<string, string>(((int)enumValue).ToString(),
						                                 Resources.ResourceManager.GetString(string.Format(System.Globalization.CultureInfo.InvariantCulture,"{0}_RGEODATASOURCE_{1}", _paramNamePrefix, (int)enumValue))));
				}
				else
				{
					// A member with attributes is listed only when the current user has rights to
					// every extra feature named by them; a single missing right excludes it.
					var hasRights = true;
					for (int i = 0; i < attr.Length; i++)
					{
						var item = (AssociatedExtraFeatureAttribute)attr[i];
						hasRights =hasRights& UserRights.HasRightsToExtraFeature(UserRights.GetInstance(), item.ExtraFeature);
					}
					if (hasRights)
					{
						enumValues.Add(
							new KeyValuePair<string, string>(((int)enumValue).ToString(),
						                                 	Resources.ResourceManager.GetString(string.Format(System.Globalization.CultureInfo.InvariantCulture,"{0}_RGEODATASOURCE_{1}", _paramNamePrefix, (int)enumValue))));
					
					}
				
				}
				
			}
			var speedValues = new List<KeyValuePair<string, string>>();

                // For the combo lists below, Key is the localized display text and Value is the
                // code stored in ParamValue.
                speedValues.AddRange( new [] {
                                                 new KeyValuePair<string, string>( Resources.Auto, "0" ),
                                                 new KeyValuePair<string, string>( Resources.GPS, "1" ),
                                                 new KeyValuePair<string, string>( Resources.CAN_Speed, "2" )
                                             } );


                cmb_RP_SPEEDDATASOURCE.DisplayMember = "Key";
                cmb_RP_SPEEDDATASOURCE.ValueMember = "Value";
                // The data source is set after DisplayMember and ValueMember so the items are
                // shown and valued through those members from the start.
                cmb_RP_SPEEDDATASOURCE.DataSource = speedValues;

                DataView labelDataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter, string.Format(System.Globalization.CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "SPEEDDATASOURCE")) };
                // Binding SelectedValue to ParamValue keeps the stored code and the combo in step;
                // with DataSourceUpdateMode.OnPropertyChanged each selection is written back
                // without waiting for validation.
                cmb_RP_SPEEDDATASOURCE.DataBindings.Add("SelectedValue", labelDataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
                // No stored row: fall back to the first choice, "0"; WriteValueToDataSource then
                // writes nothing because the view is empty.
                if (labelDataView.Count == 0)
                    cmb_RP_SPEEDDATASOURCE.SelectedValue = "0";


                var distanceValues = new List<KeyValuePair<string, string>>();

                distanceValues.AddRange( new [] {
                                                 new KeyValuePair<string, string>( Resources.Auto, "0" ),
                                                 new KeyValuePair<string, string>( Resources.GPS, "1" ),
                                                 new KeyValuePair<string, string>( Resources.CAN_Distance, "2" ),
                                                 new KeyValuePair<string, string>( Resources.Odometer, "3" )
                                             } );
            
                cmb_RP_DISTANCEDATASOURCE.DisplayMember = "Key";
                cmb_RP_DISTANCEDATASOURCE.ValueMember = "Value";
                cmb_RP_DISTANCEDATASOURCE.DataSource = distanceValues;

                labelDataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter, string.Format(System.Globalization.CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "DISTANCEDATASOURCE")) };
                cmb_RP_DISTANCEDATASOURCE.DataBindings.Add("SelectedValue", labelDataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
                if (labelDataView.Count == 0)
                    cmb_RP_DISTANCEDATASOURCE.SelectedValue = "0";

                var movementValues = new List<KeyValuePair<string, string>>();

                movementValues.AddRange( new [] {
                                                new KeyValuePair<string, string>( Resources.BySpeed, "0" ),
                                                new KeyValuePair<string, string>( Resources.ByIgnition, "1" ),
                                                new KeyValuePair<string, string>( Resources.BySpeedOrIgnition, "2" ),
                                                new KeyValuePair<string, string>( Resources.BySpeedAndIgnition, "3" )
                                             } );

                cmb_RP_MOVEMENTSOURCE.DisplayMember = "Key";
                cmb_RP_MOVEMENTSOURCE.ValueMember = "Value";
                cmb_RP_MOVEMENTSOURCE.DataSource = movementValues;

                
                labelDataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter, string.Format(System.Globalization.CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "MOVEMENTSOURCE")) };
                cmb_RP_MOVEMENTSOURCE.DataBindings.Add("SelectedValue", labelDataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
                // Without a stored movement source the combo shows "0" and is locked; setting
                // SelectedValue still raises the handler attached in the constructor, which
                // switches the shift timers.
                if (labelDataView.Count == 0)
                {
                    cmb_RP_MOVEMENTSOURCE.SelectedValue = "0";
                    cmb_RP_MOVEMENTSOURCE.Enabled = false;
                }
                else
                    EnableShiftTimers();
                
                labelDataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter, string.Format(System.Globalization.CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "SPEEDSHIFTTIME")) };
                // Formatting is enabled so the Parse and Format handlers convert between stored
                // seconds and the picker's DateTime.
                var binding = new Binding("Value", labelDataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
                binding.Parse += binding_ParseDateTime;
                binding.Format += binding_FormatDateTime;
                dtp_RP_SPEEDSHIFTTIME.DataBindings.Add(binding);

                labelDataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter, string.Format(System.Globalization.CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "ENGINESHIFTTIME")) };
                binding = new Binding("Value", labelDataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
                binding.Parse += binding_ParseDateTime;
                binding.Format += binding_FormatDateTime;
                dtp_RP_ENGINESHIFTTIME.DataBindings.Add(binding);

                var stopValues = new List<KeyValuePair<string, string>>();

                stopValues.AddRange( new [] {
                                                new KeyValuePair<string, string>( Resources.SpeedEqualTo0, "0" ),
                                                new KeyValuePair<string, string>( Resources.SpeedLessThan5, "5" ),
                                                new KeyValuePair<string, string>( Resources.SpeedLessThan10, "10" ),
                                                new KeyValuePair<string, string>( Resources.SpeedLessThan15, "15" )
                                             } );

                cmb_RP_MAXSTOPSPEED.DisplayMember = "Key";
                cmb_RP_MAXSTOPSPEED.ValueMember = "Value";
                cmb_RP_MAXSTOPSPEED.DataSource = stopValues;

                labelDataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter, string.Format(System.Globalization.CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "MAXSTOPSPEED")) };
                cmb_RP_MAXSTOPSPEED.DataBindings.Add("SelectedValue", labelDataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
                // Missing row defaults the stop threshold to the "5" choice.
                if (labelDataView.Count == 0)
                    cmb_RP_MAXSTOPSPEED.SelectedValue = "5";

                labelDataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter, string.Format(System.Globalization.CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "MINLASTSTOPDURATION")) };
                binding = new Binding("Value", labelDataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
                binding.Parse += binding_ParseDateTime;
                binding.Format += binding_FormatDateTime;
                dtp_RP_MINLASTSTOPDURATION.DataBindings.Add(binding);

                var lastStopValues = new List<KeyValuePair<string, string>>();

                lastStopValues.AddRange( new [] {
                                                    new KeyValuePair<string, string>( Resources.Disable, "0" ),
                                                    new KeyValuePair<string, string>( Resources.LastStop, "1" ),
                                                    new KeyValuePair<string, string>( Resources.LastMessage, "2" )
                                                } );

                cmb_RP_SHOWLASTSTOP.DisplayMember = "Key";
                cmb_RP_SHOWLASTSTOP.ValueMember = "Value";
                cmb_RP_SHOWLASTSTOP.DataSource = lastStopValues;

                labelDataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter, string.Format(System.Globalization.CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "SHOWLASTSTOP")) };
                cmb_RP_SHOWLASTSTOP.DataBindings.Add("SelectedValue", labelDataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
                // Without a stored row the combo shows "0" and is locked, and the last-stop
                // duration picker is switched through the change handler.
                if (labelDataView.Count == 0)
                {
                    cmb_RP_SHOWLASTSTOP.SelectedValue = "0";
                    cmb_RP_SHOWLASTSTOP.Enabled = false;
                }
                else
                    EnableShowLastStop();

                labelDataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter, string.Format(System.Globalization.CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "SEPARATEWORKTIME")) };
                // The checkbox Checked state is stored as text, converted by bool_Parse and
                // bool_Format.
                var booleanBinding = new Binding("Checked", labelDataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
                booleanBinding.Parse += bool_Parse;
                booleanBinding.Format += bool_Format;
                ckb_RP_SEPARATEWORKTIME.DataBindings.Add(booleanBinding);

                // A missing flag row locks the checkbox and both hour pickers together; otherwise
                // the pickers follow the checkbox.
                if (labelDataView.Count == 0)
                {
                    ckb_RP_SEPARATEWORKTIME.Enabled = false;
                    dtp_RP_DAYWORKHOUR.Enabled = false;
                    dtp_RP_NIGHTWORKHOUR.Enabled = false;
                }
                else
                    EnableSeparateWorkTime();

                labelDataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter, string.Format(System.Globalization.CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "DAYWORKHOUR")) };
                binding = new Binding("Value", labelDataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
                binding.Parse += binding_ParseDateTime;
                binding.Format += binding_FormatDateTime;
                dtp_RP_DAYWORKHOUR.DataBindings.Add(binding);

                labelDataView = new DataView(Parameters.Tables["PARAMETER"]) { RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter, string.Format(System.Globalization.CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "NIGHTWORKHOUR")) };
                binding = new Binding("Value", labelDataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
                binding.Parse += binding_ParseDateTime;
                binding.Format += binding_FormatDateTime;
                dtp_RP_NIGHTWORKHOUR.DataBindings.Add(binding);
		}

		/// <summary>
		/// Converts an int coming from a control into invariant text for the data source; other
		/// values pass through unchanged.
		/// </summary>
		private void binding_ParseInteger(object sender, ConvertEventArgs e)
		{
			if (e.DesiredType == typeof(string) && e.Value is int)
			{
				e.Value = ((int)e.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Turns stored text into an int for the control when it parses; text that does not parse
		/// is left as it is.
		/// </summary>
		private void binding_FormatInteger(object sender, ConvertEventArgs e)
		{
			int value;

			if (e.DesiredType == typeof(int) && int.TryParse(e.Value.ToString(), out value))
			{
				e.Value = value;
			}
		}

		/// <summary>
		/// Writes true or false as "True" or "False" into ParamValue.
		/// </summary>
		private void bool_Parse(object sender, ConvertEventArgs e)
		{
			if (e.DesiredType == typeof(string) && e.Value is bool)
			{
				e.Value = ((bool)e.Value).ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
            
		}

        /// <summary>
        /// Reads "True" or "False" in any letter case back into a bool; unparsable text is left
        /// unconverted.
        /// </summary>
        private void bool_Format(object sender, ConvertEventArgs e)
	    {
			bool value;

			if (e.DesiredType == typeof(bool) && bool.TryParse(e.Value.ToString(), out value))
			{
				e.Value = value;
			}
	    }

		/// <summary>
		/// Stores only the time of day as seconds since midnight, dropping the date: 17:00:00 gives
		/// 17*3600 = 61200, and 00:05:00 gives 300.
		/// </summary>
		private void binding_ParseDateTime(object sender, ConvertEventArgs e)
		{
			if (e.DesiredType == typeof(string) && e.Value is DateTime)
			{
				var dateTime = (DateTime)e.Value;

				e.Value = dateTime.Hour * 3600 + dateTime.Minute * 60 + dateTime.Second;
			}
		}

		/// <summary>
		/// Rebuilds a DateTime as today's midnight plus the stored seconds, so "1800" shows
		/// 00:30:00; int.Parse throws on text that is not an integer, and 86400 or more rolls into
		/// the next day, which the time-only picker does not show.
		/// </summary>
		private void binding_FormatDateTime(object sender, ConvertEventArgs e)
		{
			if (e.DesiredType == typeof(DateTime))
			{
				e.Value = DateTime.Now.Date.Add(new TimeSpan(0, 0, int.Parse(e.Value.ToString())));
			}
		}

		/// <summary>
		/// Commits a control's bound property into its parameter row: the binding writes the value,
		/// the first row of the view ends its edit, and the shared binding source is refreshed.
		/// </summary>
		protected void WriteValueToDataSource(Control control, string propertyName)
		{
			// Skips controls without that binding or whose view holds no row, so settings with no
			// stored row are never written.
			if (control != null && control.DataBindings[propertyName] != null &&
			    control.DataBindings[propertyName].DataSource != null &&
			    ((DataView) control.DataBindings[propertyName].DataSource).Count > 0)
			{
				control.DataBindings[propertyName].WriteValue();
				((DataView) control.DataBindings[propertyName].DataSource)[0].EndEdit();
				ParametersBindingSource.CurrencyManager.Refresh();
			}
		}

		/// <summary>
		/// Builds the Name filter for a button tag: tag "DAYWORKHOUR" with prefix "X" gives "Name =
		/// 'X_DAYWORKHOUR'"; a null or empty tag matches the bare prefix instead.
		/// </summary>
		protected string GetRowFilter(string paramNamePrefix, object tag)
		{
			if (tag != null && !string.IsNullOrEmpty(tag.ToString()))
			{
				return string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter,
			            string.Format(System.Globalization.CultureInfo.InvariantCulture, ParamNameFormat, paramNamePrefix, tag));
			}
			else
			{
				return string.Format(System.Globalization.CultureInfo.InvariantCulture, NameRowFilter,
					paramNamePrefix);
			}
		}

		/// <summary>
		/// Sets every reset button to the same state; used to block further resets while one runs.
		/// </summary>
		private void EnableResetButtons(bool enable)
		{
			foreach (var button in ResetButtons)
			{
				button.Enabled = enable;
			}
		}

		/// <summary>
		/// A button is enabled only when its row exists and has a ClientId or LoginId value; a row
		/// with both null, or no row, leaves it disabled.
		/// </summary>
		private void CheckEnabledResetButtons()
		{
			DataRow[] rows;
			foreach (var button in ResetButtons)
			{
				rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, button.Tag));
				if(rows.Length > 0)
				{
					if (rows[0]["ClientId"] != DBNull.Value ||
					    rows[0]["LoginId"] != DBNull.Value)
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
		/// Both hour pickers are usable only while separate work time is checked.
		/// </summary>
		private void EnableSeparateWorkTime()
		{
            dtp_RP_DAYWORKHOUR.Enabled = ckb_RP_SEPARATEWORKTIME.Checked;
            dtp_RP_NIGHTWORKHOUR.Enabled = ckb_RP_SEPARATEWORKTIME.Checked;

		}

        /// <summary>
        /// Value 0 and value 2 disable the duration picker, value 1 or any other integer enables
        /// it; a null or non-numeric selection leaves it as it is.
        /// </summary>
        private void EnableShowLastStop()
        {
            int showLastStop;
            if (cmb_RP_SHOWLASTSTOP.SelectedValue != null && int.TryParse(cmb_RP_SHOWLASTSTOP.SelectedValue.ToString(), out showLastStop))
            {
                if (showLastStop == 0)
                {
                    dtp_RP_MINLASTSTOPDURATION.Enabled = false;
                    return;
                }
                dtp_RP_MINLASTSTOPDURATION.Enabled = !(showLastStop == 2);
            }
        }
        /// <summary>
        /// Value 0 enables the speed settings and disables the engine timer, 1 the reverse, 2 and 3
        /// enable all three, and any other integer disables all; a null or non-numeric selection
        /// changes nothing.
        /// </summary>
        private void EnableShiftTimers()
        {
            int movementSource;

            if (cmb_RP_MOVEMENTSOURCE.SelectedValue != null && int.TryParse(cmb_RP_MOVEMENTSOURCE.SelectedValue.ToString(), out movementSource))
            {
                switch (movementSource)
                {
                    case 0://by speed
                        dtp_RP_SPEEDSHIFTTIME.Enabled = true;
                        cmb_RP_MAXSTOPSPEED.Enabled = true;
                        dtp_RP_ENGINESHIFTTIME.Enabled = false;
                        break;
                    case 1://by ignition
                        dtp_RP_ENGINESHIFTTIME.Enabled = true;
                        dtp_RP_SPEEDSHIFTTIME.Enabled = false;
                        cmb_RP_MAXSTOPSPEED.Enabled = false;
                        break;
                    case 2://by speed or ignition
                    case 3://by speed and ignition
                        dtp_RP_SPEEDSHIFTTIME.Enabled = true;
                        cmb_RP_MAXSTOPSPEED.Enabled = true;
                        dtp_RP_ENGINESHIFTTIME.Enabled = true;
                        break;
                    default:
                        dtp_RP_SPEEDSHIFTTIME.Enabled = false;
                        cmb_RP_MAXSTOPSPEED.Enabled = false;
                        dtp_RP_ENGINESHIFTTIME.Enabled = false;
                        break;
                }
            }
        }

		/// <summary>
		/// Resets the row named by the clicked button's Tag; nothing happens if no row matches.
		/// </summary>
		private void resetButton_Click(object sender, EventArgs e)
		{
			var button = sender as Control;

			if (button != null)
			{
				var rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, button.Tag));

				if(rows.Length > 0)
				{
					try
					{
						// All buttons are disabled during Reset, and the finally block restores
						// each one from its row even if Reset throws.
						EnableResetButtons(false);
						Reset(rows[0]);

					}
					finally
					{
						CheckEnabledResetButtons();
					}
				}
			}
		}

		/// <summary>
		/// Reset-button states are rechecked after the base class has handled the change, so they
		/// reflect the current rows.
		/// </summary>
		protected override void OnParametersChanged()
		{
			base.OnParametersChanged();
			CheckEnabledResetButtons();
		}
		#endregion


		/// <summary>
		/// Attached in the designer to the last-stop combo's SelectedIndexChanged; it reads the
		/// selected value as an integer.
		/// </summary>
		private void cmb_RP_SHOWLASTDAYSTOP_SelectedIndexChanged(object sender, EventArgs e)
		{
			var combobox = sender as ComboBox;
			int intValue;
			if (combobox != null && int.TryParse(combobox.SelectedValue.ToString(), out intValue))
			{
				switch (intValue)
				{


				}
                
			}
		}
	}
}
