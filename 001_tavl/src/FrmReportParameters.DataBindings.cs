/*
 * Connects the report-parameter controls of this form to rows of the PARAMETER table in the
 * parameters data set, so that edits flow both ways between the controls and the stored values.
 * AddControlDataBindings drives the setup. For each parameter it handles, it builds a DataView
 * filtered to that parameter's row and binds one control property to the row's ParamValue column.
 * BindControl covers plain controls, while inline code covers the combo boxes and the work-time
 * check box. Parse and Format handlers convert between the text kept in ParamValue and the typed
 * values the controls show; for example, times are stored as seconds since midnight. The remaining
 * helpers push a control's value back into its row, build row filters, and enable or disable reset
 * buttons and dependent controls from the current values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Telleza.Common;

namespace tavl
{
    /// <summary>
    /// Report parameters.
    /// </summary>
    public partial class FrmReportParameters : Form
    {
        /// <summary>
        /// Adds the data bindings to 
        /// the controls which need
        /// two-way data bindings.
        /// </summary>
        private void AddControlDataBindings()
        {
            #region ADD BINDINGS

            // Each call below gives one control its own filtered view of the parameter table. The
            // string is the bare parameter name, which BindControl combines with PARAMPREFIX. The
            // Type argument, not the control's runtime type, decides which property is bound and
            // which converters are attached.
            BindControl(dtp_RP_GL_MAXTIMEGAP, typeof(DateTimePicker), "MAXTIMEGAP");
            BindControl(numUD_RP_GL_MINFUELAMOUNT, typeof(NumericUpDown), "MINFUELAMOUNT");
            BindControl(numUD_RP_GL_MAXFUELRATE, typeof(NumericUpDown), "MAXFUELRATE");
            BindControl(numUD_RP_GL_GASTANKDELTA, typeof(NumericUpDown), "GASTANKDELTA");
            BindControl(numUD_RP_GL_MOVINGDELTA, typeof(NumericUpDown), "MOVINGDELTA");
            BindControl(numUD_RP_GL_FUELADJPOINTS1, typeof(NumericUpDown), "FUELADJPOINTS1");
            BindControl(numUD_RP_GL_FUELADJPOINTS2, typeof(NumericUpDown), "FUELADJPOINTS2");
            BindControl(dtp_RP_GL_FUELADJTIME, typeof(DateTimePicker), "FUELADJTIME");
            BindControl(dtp_RP_GL_NODATATIMEOUT, typeof(DateTimePicker), "NODATATIMEOUT");
            BindControl(dtp_RP_GL_MINSPEEDTIME, typeof(DateTimePicker), "MINSPEEDTIME");
            BindControl(dtp_RP_GL_MINENGINETIME, typeof(DateTimePicker), "MINENGINETIME");
            BindControl(dtp_RP_GL_MINSTOPTIME, typeof(DateTimePicker), "MINSTOPTIME");
            BindControl(dtp_RP_GL_DAYTIMEPOINT, typeof(DateTimePicker), "DAYTIMEPOINT");
            BindControl(dtp_RP_GL_NIGHTTIMEPOINT, typeof(DateTimePicker), "NIGHTTIMEPOINT");
            BindControl(dtp_RP_GL_WORKTIMEBEGINS, typeof(DateTimePicker), "WORKTIMEBEGINS");
            BindControl(dtp_RP_GL_WORKTIMEENDS, typeof(DateTimePicker), "WORKTIMEENDS");
            // Text boxes bind Text directly, so whatever string is typed goes into ParamValue as
            // it is, with no conversion handlers.
            BindControl(txt_RP_GL_MAPNAME, typeof(TextBox), "MAPNAME");
            BindControl(txt_RP_GL_GEOINFOFORMAT, typeof(TextBox), "GEOINFOFORMAT");
            BindControl(txt_RP_GL_GEOINFOFORMATPLACE, typeof(TextBox), "GEOINFOFORMATPLACE");
            BindControl(txt_RP_GL_GEOINFOFORMATADDRESS, typeof(TextBox), "GEOINFOFORMATADDRESS");
            BindControl(dtp_RP_GL_NODRIVERDELAY, typeof(DateTimePicker), "NODRIVERDELAY");
            // Check boxes keep their state in ParamValue as the invariant strings True or False,
            // through bool_Parse and bool_Format.
            BindControl(ckb_RP_GL_SHOWDOORS, typeof(CheckBox), "SHOWDOORS");
            BindControl(ckb_RP_GL_USEMINSTOPTIME, typeof(CheckBox), "USEMINSTOPTIME");
            BindControl(numUD_RP_GL_MINSTOPTIMEHOURS, typeof(NumericUpDown), "MINSTOPTIMEHOURS");
            BindControl(numUD_RP_GL_MINSTOPTIMEMINUTES, typeof(NumericUpDown), "MINSTOPTIMEMINUTES");
            BindControl(ckb_RP_GL_USEMAXSTOPTIME, typeof(CheckBox), "USEMAXSTOPTIME");
            BindControl(numUD_RP_GL_MAXSTOPTIMEHOURS, typeof(NumericUpDown), "MAXSTOPTIMEHOURS");
            BindControl(numUD_RP_GL_MAXSTOPTIMEMINUTES, typeof(NumericUpDown), "MAXSTOPTIMEMINUTES");
            BindControl(dtp_RP_GL_MINSTOPDURATIONINSIDEZONE, typeof(DateTimePicker), "MINSTOPDURATIONINSIDEZONE");
            BindControl(ckb_RP_GL_SHOWONLYACTIVE, typeof(CheckBox), "SHOWONLYACTIVE");
            BindControl(numUD_RP_GL_MAXROUTESEGMENTLENGTH, typeof(NumericUpDown), "MAXROUTESEGMENTLENGTH");
            BindControl(dtp_RP_GL_MAXROUTESEGMENTTIME, typeof(DateTimePicker), "MAXROUTESEGMENTTIME");
            BindControl(numUD_RP_GL_TEMPERATUREMIN, typeof(NumericUpDown), "TEMPERATUREMIN");
            BindControl(numUD_RP_GL_TEMPERATUREMAX, typeof(NumericUpDown), "TEMPERATUREMAX");
            BindControl(dtp_RP_GL_TEMPERATUREMINCHANGETIME, typeof(DateTimePicker), "TEMPERATUREMINCHANGETIME");
            BindControl(dtp_RP_GL_TEMPERATURESHOWPERIOD, typeof(DateTimePicker), "TEMPERATURESHOWPERIOD");
            BindControl(numUD_RP_GL_MAXDATATIMESPAN, typeof(NumericUpDown), "MAXDATATIMESPAN");
            BindControl(ckb_RP_GL_TEMPERATURESHOWERRORS, typeof(CheckBox), "TEMPERATURESHOWERRORS");

            #region COMBOBOX

            #region RGEOINFOSOURCE

            //HOW TO : http://www.codeproject.com/Tips/73364/How-to-use-Enum-in-combobox

            var ds = new List<KeyValuePair<string, string>>();

            // Builds the reverse geocoding source list from the members of RevGeocodingSource. A
            // member is left out when it carries extra-feature attributes the current user has no
            // rights to.
            foreach (object item in Enum.GetValues(typeof(RevGeocodingSource))) 
            {
                #region REFLECTION
                
                var enumType = typeof(RevGeocodingSource);
                var field = enumType.GetField(item.ToString());
                // Attributes on an enum member live on the static field of the same name, so the
                // field is looked up by the member's name before its
                // AssociatedExtraFeatureAttribute entries are read.
                var attributes = field.GetCustomAttributes(typeof(AssociatedExtraFeatureAttribute), true);

                #endregion

                // A member with no AssociatedExtraFeatureAttribute needs no rights check and is
                // always offered.
                if (attributes == null || attributes.Length == 0)
                {
                    // Key is the member's integer value as text, and that is what ends up stored
                    // in ParamValue. The label is a resource named from PARAMPREFIX,
                    // RGEOINFOSOURCE_ and that integer, so a member with value 3 uses a resource
                    // ending in RGEOINFOSOURCE_3.
                    ds.Add(new KeyValuePair<string, string>(((int)item).ToString(), Properties.Resources.ResourceManager.GetString(String.Format(CultureInfo.InvariantCulture, "{0}RGEOINFOSOURCE_{1}", PARAMPREFIX, (int)item))));
                }
                else
                {
                    // Starts true and is ANDed with each attribute's check. A member carrying
                    // several attributes is therefore offered only when the user has rights to
                    // every one of its features, and a single failure removes it.
                    bool hasRights = true;

                    foreach (object att in attributes)
                    {
                        var extraFeatureAttribute = (AssociatedExtraFeatureAttribute)att;
                        hasRights &= UserRights.HasRightsToExtraFeature(UserRights.GetInstance(), extraFeatureAttribute.ExtraFeature);
                    }

                    if (hasRights == true)
                    {
                        ds.Add(new KeyValuePair<string, string>(((int)item).ToString(), Properties.Resources.ResourceManager.GetString(String.Format(CultureInfo.InvariantCulture, "{0}RGEOINFOSOURCE_{1}", PARAMPREFIX, (int)item))));
                    }
                }
            }

            // This list keeps the code in Key and the label in Value, the reverse of the combo
            // lists further down. That is why DisplayMember and ValueMember are swapped here
            // compared with them.
            cmb_RP_GL_RGEOINFOSOURCE.DisplayMember = "Value";
            cmb_RP_GL_RGEOINFOSOURCE.ValueMember = "Key";
            cmb_RP_GL_RGEOINFOSOURCE.DataSource = ds;

            // A fresh DataView per control keeps each row filter independent. Bindings hold a
            // reference to their view, so changing the filter on a shared view would redirect
            // every binding that uses it.
            var parameterView = new DataView(parameters.Tables["PARAMETER"]);
            // The inner format builds the full parameter name from PARAMPREFIX and the suffix.
            // nameRowFilter then wraps that name into a filter expression selecting that
            // parameter's row.
            parameterView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, PARAMFORMAT, PARAMPREFIX, "RGEOINFOSOURCE"));
            // SelectedValue is bound to ParamValue with formatting off. OnPropertyChanged writes
            // each new selection into the row as soon as it changes, rather than waiting for
            // validation.
            cmb_RP_GL_RGEOINFOSOURCE.DataBindings.Add("SelectedValue", parameterView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            // With no row for this parameter the binding has nothing to read or write, so the
            // combo is disabled instead of being left editable.
            if (parameterView.Count == 0)
            {
                cmb_RP_GL_RGEOINFOSOURCE.Enabled = false;
            }
            else
            {
                cmb_RP_GL_RGEOINFOSOURCE.Enabled = true;
            }

            #endregion

            #region PLACEINFOSOURCE

            //SEE : http://www.codeproject.com/Articles/13896/Populate-Combobox-with-Name-Value-Pair

            //create data source for cmb.
            var placeInfoSourceDataSource = new List<KeyValuePair<string, string>>();
            // Here Key holds the localized label and Value holds the stored code: 0 for reverse
            // geocoding, 1 for geofencing and 2 for both.
            placeInfoSourceDataSource.AddRange(new[]
                {
                    new KeyValuePair<string, string>(Properties.Resources.ReversGeocoding, "0") ,
                    new KeyValuePair<string, string>(Properties.Resources.Geofencing, "1"),
                    new KeyValuePair<string, string>(Properties.Resources.Both, "2")
                });
            cmb_RP_GL_PLACEINFOSOURCE.DisplayMember = "Key";
            cmb_RP_GL_PLACEINFOSOURCE.ValueMember = "Value";
            cmb_RP_GL_PLACEINFOSOURCE.DataSource = placeInfoSourceDataSource;

            //create binding for cmb.
            parameterView = new DataView(parameters.Tables["PARAMETER"]);
            parameterView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, PARAMFORMAT, PARAMPREFIX, "PLACEINFOSOURCE"));
            // The combos below follow the same steps: a new view filtered to one parameter,
            // SelectedValue bound to ParamValue, and immediate write-back on each change.
            cmb_RP_GL_PLACEINFOSOURCE.DataBindings.Add("SelectedValue", parameterView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            // When the parameter row is missing, this combo is not disabled; it is only given a
            // default selection.
            if (parameterView.Count == 0)
            {
                cmb_RP_GL_PLACEINFOSOURCE.SelectedValue = 0;
            }

            #endregion

            #region SPEEDSOURCE

            //create data source for cmb.
            var speedSourceDataSource = new List<KeyValuePair<string, string>>();
            // Speed source codes are 0 for automatic, 1 for GPS and 2 for CAN speed, stored as
            // text in ParamValue.
            speedSourceDataSource.AddRange(new[]
                {
                    new KeyValuePair<string, string>(Properties.Resources.Auto, "0") ,
                    new KeyValuePair<string, string>(Properties.Resources.GPS_RP, "1"),
                    new KeyValuePair<string, string>(Properties.Resources.CAN_Speed, "2")
                });
            cmb_RP_GL_SPEEDSOURCE.DisplayMember = "Key";
            cmb_RP_GL_SPEEDSOURCE.ValueMember = "Value";
            cmb_RP_GL_SPEEDSOURCE.DataSource = speedSourceDataSource;

            //create binding for cmb.
            parameterView = new DataView(parameters.Tables["PARAMETER"]);
            parameterView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, PARAMFORMAT, PARAMPREFIX, "SPEEDSOURCE"));
            cmb_RP_GL_SPEEDSOURCE.DataBindings.Add("SelectedValue", parameterView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            if (parameterView.Count == 0)
            {
                cmb_RP_GL_SPEEDSOURCE.SelectedValue = 0;
            }

            #endregion

            #region DISTANCESOURCE

            //create data source for cmb.
            var distanceSourceDataSource = new List<KeyValuePair<string, string>>();
            // Distance source has the same first three codes as speed source, plus code 3 for the
            // odometer.
            distanceSourceDataSource.AddRange(new[]
                {
                    new KeyValuePair<string, string>(Properties.Resources.Auto, "0") ,
                    new KeyValuePair<string, string>(Properties.Resources.GPS_RP, "1"),
                    new KeyValuePair<string, string>(Properties.Resources.CAN_Distance, "2"),
                    new KeyValuePair<string, string>(Properties.Resources.Odometer, "3")
                });
            cmb_RP_GL_DISTANCESOURCE.DisplayMember = "Key";
            cmb_RP_GL_DISTANCESOURCE.ValueMember = "Value";
            cmb_RP_GL_DISTANCESOURCE.DataSource = distanceSourceDataSource;

            //create binding for cmb.
            parameterView = new DataView(parameters.Tables["PARAMETER"]);
            parameterView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, PARAMFORMAT, PARAMPREFIX, "DISTANCESOURCE"));
            cmb_RP_GL_DISTANCESOURCE.DataBindings.Add("SelectedValue", parameterView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            if (parameterView.Count == 0)
            {
                cmb_RP_GL_DISTANCESOURCE.SelectedValue = 0;
            }

            #endregion

            #region TRIPSTOP

            //create data source for TRIPSTOP cmb.
            var tripStopDataSource = new List<KeyValuePair<string, string>>();
            // Codes 0 to 3 choose how a trip stop is detected: by speed, by ignition, by either
            // one, or by both together.
            tripStopDataSource.AddRange(new[]
                {
                    new KeyValuePair<string, string>(Properties.Resources.BySpeed, "0") ,
                    new KeyValuePair<string, string>(Properties.Resources.ByIgnition, "1"),
                    new KeyValuePair<string, string>(Properties.Resources.BySpeedOrIgnition, "2"),
                    new KeyValuePair<string, string>(Properties.Resources.BySpeedAndIgnition, "3")
                });
            cmb_RP_GL_TRIPSTOP.DisplayMember = "Key";
            cmb_RP_GL_TRIPSTOP.ValueMember = "Value";
            cmb_RP_GL_TRIPSTOP.DataSource = tripStopDataSource;

            //create binding for TRIPSTOP cmb.
            parameterView = new DataView(parameters.Tables["PARAMETER"]);
            parameterView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, PARAMFORMAT, PARAMPREFIX, "TRIPSTOP"));
            cmb_RP_GL_TRIPSTOP.DataBindings.Add("SelectedValue", parameterView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            // Without a row, the detection method is given a default and locked. With a row,
            // EnableShiftTimers is called, and only after the binding has been added.
            if (parameterView.Count == 0)
            {
                cmb_RP_GL_TRIPSTOP.SelectedValue = 0; //by default.
                cmb_RP_GL_TRIPSTOP.Enabled = false;
            }
            else
            {
                //fetch actual stop detection method and disable appropriate controls.
                EnableShiftTimers();
            }


            #endregion

            #region FUELSOURCE

            //create data source for cmb.
            var fuelSourceDataSource = new List<KeyValuePair<string, string>>();
            // Fuel source codes run from 0 for no fuel data, through 1 for counter, 2 for CAN and
            // 3 for level readings.
            fuelSourceDataSource.AddRange(new[]
                {
                    new KeyValuePair<string, string>(Properties.Resources.NoFuelData, "0") ,
                    new KeyValuePair<string, string>(Properties.Resources.FuelCounterIfExists, "1"),
                    new KeyValuePair<string, string>(Properties.Resources.CanFuelIfExists, "2"),
                    new KeyValuePair<string, string>(Properties.Resources.FuelLevelIfExists, "3")
                });
            cmb_RP_GL_FUELSOURCE.DisplayMember = "Key";
            cmb_RP_GL_FUELSOURCE.ValueMember = "Value";
            cmb_RP_GL_FUELSOURCE.DataSource = fuelSourceDataSource;

            //create binding for cmb.
            parameterView = new DataView(parameters.Tables["PARAMETER"]);
            parameterView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, PARAMFORMAT, PARAMPREFIX, "FUELSOURCE"));
            cmb_RP_GL_FUELSOURCE.DataBindings.Add("SelectedValue", parameterView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            if (parameterView.Count == 0)
            {
                cmb_RP_GL_FUELSOURCE.SelectedValue = 0;
            }

            #endregion

            #region MAXSTOPSPEED

            var maxStopSpeedDataSource = new List<KeyValuePair<string, string>>();
            // These values are speed thresholds rather than list positions: 0, 5, 10 or 15,
            // matching the labels for speed equal to 0 and speed below 5, 10 and 15.
            maxStopSpeedDataSource.AddRange(new[]
                {
                    new KeyValuePair<string, string>(Properties.Resources.SpeedEqualTo0, "0") ,
                    new KeyValuePair<string, string>(Properties.Resources.SpeedLessThan5, "5"),
                    new KeyValuePair<string, string>(Properties.Resources.SpeedLessThan10, "10"),
                    new KeyValuePair<string, string>(Properties.Resources.SpeedLessThan15, "15")
                });
            cmb_RP_GL_MAXSTOPSPEED.DisplayMember = "Key";
            cmb_RP_GL_MAXSTOPSPEED.ValueMember = "Value";
            cmb_RP_GL_MAXSTOPSPEED.DataSource = maxStopSpeedDataSource;

            //create binding for cmb.
            parameterView = new DataView(parameters.Tables["PARAMETER"]);
            parameterView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, PARAMFORMAT, PARAMPREFIX, "MAXSTOPSPEED"));
            // Unlike the earlier combos, this binding and the SHOWLASTSTOP one are created with
            // formatting enabled.
            cmb_RP_GL_MAXSTOPSPEED.DataBindings.Add("SelectedValue", parameterView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);

            if (parameterView.Count == 0)
            {
                // Only this combo falls back to a nonzero value, the threshold 5, when the
                // parameter row is absent.
                cmb_RP_GL_MAXSTOPSPEED.SelectedValue = 5;
            }

            #endregion

            #region SHOWLASTSTOP

            var showlaststopSourceDataSource = new List<KeyValuePair<string, string>>();
            showlaststopSourceDataSource.AddRange(new[]
                {
                    new KeyValuePair<string, string>(Properties.Resources.DisableRP, "0") ,
                    new KeyValuePair<string, string>(Properties.Resources.LastStop, "1"),
                    new KeyValuePair<string, string>(Properties.Resources.LastMessage, "2")
                });
            cmb_RP_GL_SHOWLASTSTOP.DisplayMember = "Key";
            cmb_RP_GL_SHOWLASTSTOP.ValueMember = "Value";
            cmb_RP_GL_SHOWLASTSTOP.DataSource = showlaststopSourceDataSource;

            //create binding for cmb.
            parameterView = new DataView(parameters.Tables["PARAMETER"]);
            parameterView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, PARAMFORMAT, PARAMPREFIX, "SHOWLASTSTOP"));
            cmb_RP_GL_SHOWLASTSTOP.DataBindings.Add("SelectedValue", parameterView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);

            // No row means the option is reset and locked. Otherwise EnableShowLastStop sets the
            // minimum stop time picker from the bound choice.
            if (parameterView.Count == 0)
            {
                cmb_RP_GL_SHOWLASTSTOP.SelectedValue = 0;
                cmb_RP_GL_SHOWLASTSTOP.Enabled = false;
            }
            else
            {
                EnableShowLastStop();
            }

            #endregion

            #endregion

            #region COMPLEXBINDINGS

            // The work-time check box is bound by hand with the same bool converters BindControl
            // uses for check boxes. Its row also decides whether the two time-point pickers are
            // usable.
            parameterView = new DataView(parameters.Tables["PARAMETER"]);
            parameterView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, PARAMFORMAT, PARAMPREFIX, "SEPARATEWORKTIME"));
            var binding = new Binding("Checked", parameterView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += bool_Parse;
            binding.Format += bool_Format;
            ckb_RP_GL_SEPARATEWORKTIME.DataBindings.Add(binding);

            // A missing row disables the check box and both pickers that depend on it. Otherwise
            // EnableSeparateWorkTime matches the pickers to the checked state.
            if (parameterView.Count == 0)
            {
                ckb_RP_GL_SEPARATEWORKTIME.Enabled = false;
                dtp_RP_GL_DAYTIMEPOINT.Enabled = false;
                dtp_RP_GL_NIGHTTIMEPOINT.Enabled = false;
            }
            else
            {
                EnableSeparateWorkTime();
            }

            #endregion

            #endregion
        }

        /// <summary>
        /// Binds a control with value.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="type"></param>
        /// <param name="paramName"></param>
        private void BindControl(Control control, Type type, string paramName)
        {
            // Each call gets its own view, so the filter for one parameter never changes another
            // control's binding.
            var parameterView = new DataView(parameters.Tables["PARAMETER"]);
            parameterView.RowFilter = String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, PARAMFORMAT, PARAMPREFIX, paramName));

            Binding binding = null;

            // Dispatches on the name of the Type argument. A type not listed here produces no
            // binding, and the control is left unbound without any error.
            switch (type.Name)
            {
                case "CheckBox":

                    // Checked is a bool while ParamValue holds text, so bool_Parse and bool_Format
                    // convert in each direction.
                    binding = new Binding("Checked", parameterView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
                    binding.Parse += bool_Parse;
                    binding.Format += bool_Format;
                    break;

                case "NumericUpDown":

                    // NumericUpDown has no custom handlers; the binding's own formatting turns the
                    // stored text into the decimal Value and back.
                    binding = new Binding("Value", parameterView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
                    break;

                case "DateTimePicker":

                    // Times are kept in ParamValue as a count of seconds. The handlers turn that
                    // count into a DateTime for the picker and reduce the picker's value back to
                    // seconds.
                    binding = new Binding("Value", parameterView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
                    binding.Parse += binding_ParseDateTime;
                    binding.Format += binding_FormatDateTime;
                    break;

                case "TextBox":

                    binding = new Binding("Text", parameterView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
                    break;

                default:
                    break;

            }

            // Binding stays null only when the switch found no matching type name.
            if (binding != null)
            {
                control.DataBindings.Add(binding);
            }
        }

        /// <summary>
        /// Method used by binding control.
        /// </summary>
        private static void binding_ParseInteger(object sender, ConvertEventArgs e)
        {
            // Ensures the value being converted is an integer
            // and the conversion is for a string field.
            if (e.DesiredType == typeof(string) && e.Value is Int32)
            {
                // Uses the invariant culture, so the stored text does not depend on the user's
                // regional settings.
                e.Value = ((Int32)e.Value).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Method used by binding control.
        /// </summary>
        private static void binding_FormatInteger(object sender, ConvertEventArgs e)
        {
            //Ensures the value being converted
            //is a numeric string and
            //the conversion is for an integer field.
            var result = 0;
            // Only a value whose text parses as an int is replaced. For example, "42" becomes 42,
            // while "4.5" or an empty string is passed on unchanged.
            if (e.DesiredType == typeof(int) && int.TryParse(e.Value.ToString(), out result))
            {
                e.Value = result;
            }
        }

        /// <summary>
        /// Method used by binding control.
        /// </summary>
        private static void bool_Parse(object sender, ConvertEventArgs e)
        {
            // Ensures the value being converted is a boolean
            // and the conversion is for a string field.
            if (e.DesiredType == typeof(string) && e.Value is Boolean)
            {
                // Invariant ToString gives True or False, which is the form bool.TryParse in
                // bool_Format reads back.
                e.Value = ((Boolean)e.Value).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Method used by binding control.
        /// </summary>
        private static void bool_Format(object sender, ConvertEventArgs e)
        {
            //Ensures the value being converted
            //is a boolean string and
            //the conversion is for an boolean field.
            bool result;
            // TryParse accepts True or False in any letter case. Any other text leaves e.Value as
            // it was.
            if (e.DesiredType == typeof(bool) && bool.TryParse(e.Value.ToString(), out result))
            {
                e.Value = result;
            }
        }

        /// <summary>
        /// Method used by binding control.
        /// </summary>
        private static void binding_ParseDateTime(object sender, ConvertEventArgs e)
        {
            // Ensures the value being converted is a date/time
            // and the conversion is for a string field.
            if (e.DesiredType == typeof(string) && e.Value is DateTime)
            {
                var dt = (DateTime)e.Value;
                // Keeps only the time of day, as total seconds since midnight, and drops the date.
                // For example, 01:30:15 becomes 1*3600 + 30*60 + 15 = 5415.
                e.Value = (dt.Hour) * 60 * 60 + (dt.Minute) * 60 + (dt.Second);
            }
        }

        /// <summary>
        /// Method used by binding control.
        /// </summary>
        private static void binding_FormatDateTime(object sender, ConvertEventArgs e)
        {
            //Ensures the conversion
            //is for a date/time field.
            if (e.DesiredType == typeof(DateTime))
            {
                // The stored text is read in one of two ways: as a whole number of seconds, or as
                // a date/time string.
                var result = -1;
                if (!int.TryParse(e.Value.ToString(), out result))
                {
                    // Non-integer text is parsed with DateTime.Parse in the current culture, which
                    // throws if the text cannot be read as a date.
                    e.Value = DateTime.Parse(e.Value.ToString());
                }
                else
                {
                    // An integer is taken as seconds after midnight on today's date. For example,
                    // 5415 gives today at 01:30:15, and a value of 86400 or more runs into the
                    // next day.
                    e.Value = DateTime.Now.Date.Add(new TimeSpan(0, 0, int.Parse(e.Value.ToString())));
                }
            }
        }

        /// <summary>
        /// Pushes control's data to data source.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="propertyName"></param>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            // All four checks must pass: a control, a binding on that property, a data source, and
            // at least one row in the view. The cast assumes the source is a DataView, like every
            // binding source created in this file.
            if (control != null &&
                control.DataBindings[propertyName] != null &&
                control.DataBindings[propertyName].DataSource != null &&
                ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
            {
                // WriteValue pushes the control's current value through Parse into the row, and
                // EndEdit on the filtered row commits the pending edit. The refresh then makes
                // controls bound through parametersBindingSource re-read the committed values.
                control.DataBindings[propertyName].WriteValue();
                ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
                parametersBindingSource.CurrencyManager.Refresh();
            }
        }

        /// <summary>
        /// Gets the row filter if an object tag is not null.
        /// </summary>
        /// <param name="paramNamePrefix"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        protected string GetRowFilter(string paramNamePrefix, Object tag)
        {
            // A tag that is null, or whose text is empty, falls back to a filter on the prefix
            // alone. Otherwise the tag text is the parameter name, combined with the prefix
            // through PARAMFORMAT.
            if (tag != null && !String.IsNullOrEmpty(tag.ToString()))
            {
                return String.Format(CultureInfo.InvariantCulture, nameRowFilter, String.Format(CultureInfo.InvariantCulture, PARAMFORMAT, paramNamePrefix, tag.ToString()));
            }
            else
            {
                return String.Format(CultureInfo.InvariantCulture, nameRowFilter, paramNamePrefix);
            }
        }

        /// <summary>
        /// Enables/disables reset buttons.
        /// </summary>
        /// <param name="enable"></param>
        private void enableResetButtons(bool enable)
        {
            // Applies the same state to every button in resetButtons regardless of its parameter;
            // checkEnabledResetButtons decides per button instead.
            foreach (var item in resetButtons)
            {
                item.Enabled = enable;
            }
        }

        /// <summary>
        /// Enables each reset button whose parameter has a client or login value.
        /// </summary>
        private void checkEnabledResetButtons()
        {
            foreach (Button item in resetButtons)
            {
                // Each reset button's Tag names its parameter, and only the first row matching the
                // filter is examined.
                var rows = parameters.Tables["PARAMETER"].Select(GetRowFilter(PARAMPREFIX, item.Tag));
                if (rows.Length > 0)
                {

                    // A ClientId or LoginId value marks the row as a client- or login-specific
                    // setting that can be reset. A row with both null, or no row at all, leaves
                    // the button disabled.
                    if (rows[0]["ClientId"] != System.DBNull.Value || rows[0]["LoginId"] != System.DBNull.Value)
                    {
                        item.Enabled = true;
                    }
                    else
                    {
                        item.Enabled = false;
                    }
                }
                else
                {
                    item.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Enables/disables time point
        /// dt controls.
        /// </summary>
        private void EnableSeparateWorkTime()
        {
            // Both pickers follow the check box, so the day and night points can be edited only
            // while work time is split.
            dtp_RP_GL_DAYTIMEPOINT.Enabled = ckb_RP_GL_SEPARATEWORKTIME.Checked;
            dtp_RP_GL_NIGHTTIMEPOINT.Enabled = ckb_RP_GL_SEPARATEWORKTIME.Checked;
        }

        /// <summary>
        /// Event handlers to enable/disable controls belonging to it.
        /// </summary>
        private void EnableUSEMINSTOPTIME()
        {
            // The hours and minutes inputs are usable only while the minimum stop time check box
            // is ticked.
            numUD_RP_GL_MINSTOPTIMEHOURS.Enabled = ckb_RP_GL_USEMINSTOPTIME.Checked;
            numUD_RP_GL_MINSTOPTIMEMINUTES.Enabled = ckb_RP_GL_USEMINSTOPTIME.Checked;
        }

        /// <summary>
        /// Event handlers to enable/disable controls belonging to it.
        /// </summary>
        private void EnableUSEMAXSTOPTIME()
        {
            // Same rule as for the minimum: the maximum stop time hours and minutes follow their
            // own check box.
            numUD_RP_GL_MAXSTOPTIMEHOURS.Enabled = ckb_RP_GL_USEMAXSTOPTIME.Checked;
            numUD_RP_GL_MAXSTOPTIMEMINUTES.Enabled = ckb_RP_GL_USEMAXSTOPTIME.Checked;
        }

        /// <summary>
        /// Event handlers to enable/disable controls belonging to it.
        /// </summary>
        private void EnableShowLastStop()
        {
            int result;
            // Nothing changes when there is no selection or its value is not integer text, so the
            // picker keeps its previous enabled state.
            if (cmb_RP_GL_SHOWLASTSTOP.SelectedValue != null && int.TryParse(cmb_RP_GL_SHOWLASTSTOP.SelectedValue.ToString(), out result))
            {
                switch (result)
                {

                    // Codes 0 and 2 disable the minimum stop time picker; code 1, and any other
                    // integer, enables it.
                    case 0: //disable RP

                        dtp_RP_GL_MINSTOPTIME.Enabled = false;

                        break;

                    case 2: //last message

                        dtp_RP_GL_MINSTOPTIME.Enabled = false;

                        break;

                    default:

                        dtp_RP_GL_MINSTOPTIME.Enabled = true;

                        break;
                }
            }
        }
    }
}
