/*
 * Edits one report's settings, each held as a row of the PARAMETER table whose Name is the report
 * prefix, an underscore and a field name. The prefix constructor wires everything: on Load, each
 * editor control is bound to its own DataView filtered to its row. Every edit is written straight
 * back through WriteValueToDataSource. Each reset button's Tag holds the field name, so one click
 * handler finds the right row and passes it to Reset. Reset buttons are enabled only for rows
 * carrying a ClientId or LoginId, and this is rechecked after each reset and each
 * OnParametersChanged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using ReportParametersBase = Telleza.Reporting.Reports.ReportParametersBase;

namespace Telleza.Reporting.Reports
{
  /// <summary>
  /// Parametrai geležinkelio darbo laiko ataskaitoms.
  /// </summary>
  public partial class RailwayWorktimeParameters : ReportParametersBase
  {
        #region Fields

        /// <summary>
        /// Parametrų filtravimo pagal pavadinimą šablonas
        /// </summary>
        protected const string nameRowFilter = "Name = '{0}'";
        /// <summary>
        /// Parametro pavadinimo formatas: prefiksas ir pavadinimas
        /// </summary>
        protected const string paramNameFormat = "{0}_{1}";
        /// <summary>
        /// Atnaujinimo mygtukų sarašas
        /// </summary>
        protected List<Button> resetButtons;

        /// <summary>
        /// Text placed before the underscore in every parameter name. The default constructor
        /// leaves this and resetButtons unset, and it does not hook Load, so no bindings are made.
        /// </summary>
        private string paramNamePrefix;
        
        /// <summary>
        /// Numbers stored as strings for the STOPSOURCE parameter through RP_STOPSOURCE_Cmb.
        /// </summary>
        enum StopSource
        {
            Speed = 0,
            Ignition = 1,
            SpeedAndIgnition = 2,
            SpeedOrIgnition = 3,
        } 

        #endregion
        #region Constructors
        /// <summary>
        /// Default constructor.
        /// </summary>
        public RailwayWorktimeParameters()
        {
            // Builds the designer controls. The prefix constructor chains here, so the controls
            // exist before it attaches handlers to them.
            InitializeComponent();
            
        }
        /// <summary>
        /// Second constructor.
        /// </summary>
        /// <param name="paramNamePrefix">param name prefix for this report. All parameters will be in format {0}_{1}.</param>
        public RailwayWorktimeParameters(string paramNamePrefix)
            : this()
        {
            this.paramNamePrefix = paramNamePrefix;
            // Bindings wait for Load instead of being made here, and are skipped when DesignMode
            // is true.
            Load += (sender, e) =>
            {
                if (!DesignMode)
                    AddControlDataBindings();
            };
            //create reset button event handlers
            resetButtons = new List<Button>();
            // The order does not matter: each button is matched to its row by its Tag, not by its
            // place in the list.
            resetButtons.AddRange(new Button[] { resetButton1, resetButton2, resetButton3, resetButton4, resetButton5, resetButton6 });
            foreach (Button btn in resetButtons)
            {
                btn.Click += new EventHandler(resetButton_Click);
            }
            // Takes off the click handlers when the form closes. A new EventHandler for the same
            // instance and method counts as equal, so -= removes the one added above.
            FormClosing += (sender, e) =>
            {
                foreach (Button btn in resetButtons)
                    btn.Click -= new EventHandler(resetButton_Click);
            };
            //configure fields
            RP_DISTANCEDATASOURCE_Cmb.SelectedValueChanged += (sender, e) => { WriteValueToDataSource(sender as Control, "SelectedValue"); };
            // Each edit is pushed to the row at once, not on OK or Apply. The property name given
            // must be the one bound in AddControlDataBindings, or the lookup in
            // WriteValueToDataSource finds no binding and nothing is written.
            RP_STOPSOURCE_Cmb.SelectedValueChanged += (sender, e) => { WriteValueToDataSource(sender as Control, "SelectedValue"); };
            RP_MINIMALMOVEMENTTIME_Dtp.ValueChanged += (sender, e) => { WriteValueToDataSource(sender as Control, "Value"); };
            RP_MINIMALSTOPTIME_Dtp.ValueChanged += (sender, e) => { WriteValueToDataSource(sender as Control, "Value"); };
            RP_MINIMALMOVEMENTSPEED_nud.ValueChanged += (sender, e) => { WriteValueToDataSource(sender as Control, "Value"); };
            RP_SHOWONLYACTIVE_chb.CheckedChanged += (sender, e) => { WriteValueToDataSource(sender as Control, "Checked"); };
        }
        #endregion

        #region Methods
        /// <summary>
        /// Creates data bindings
        /// </summary>
        private void AddControlDataBindings()
        {
            // RP_STOPSOURCE_Cmb
            var stopSource = new List<KeyValuePair<string, string>>();
            // Key is the text shown and Value is the stored string. For example, "Speed and
            // Ignition" is stored as "2".
            stopSource.AddRange(new KeyValuePair<string, string>[] {
                new KeyValuePair<string, string>("Speed", ((int)StopSource.Speed).ToString()),
                new KeyValuePair<string, string>("Ignition", ((int)StopSource.Ignition).ToString()),
                new KeyValuePair<string, string>("Speed and Ignition", ((int)StopSource.SpeedAndIgnition).ToString()),
                new KeyValuePair<string, string>("Speed or Ignition", ((int)StopSource.SpeedOrIgnition).ToString())
            });
            RP_STOPSOURCE_Cmb.DisplayMember = "Key";
            RP_STOPSOURCE_Cmb.ValueMember = "Value";
            RP_STOPSOURCE_Cmb.DataSource = stopSource;
            // Each control gets its own view filtered to a single Name, so its binding reads and
            // writes only that row. For example, a prefix of X matches Name = 'X_STOPSOURCE'.
            DataView filteredView = new DataView(Parameters.Tables["PARAMETER"]);
            filteredView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "STOPSOURCE"));
            // Formatting is off, so ParamValue and SelectedValue are compared as they are, with no
            // Parse or Format step.
            RP_STOPSOURCE_Cmb.DataBindings.Add("SelectedValue", filteredView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            if (filteredView.Count == 0)
            {
                // With no stored row the default is Speed. The list values are strings, so the value
                // assigned here is one too, or it would match none of them.
                RP_STOPSOURCE_Cmb.SelectedValue = ((int)StopSource.Speed).ToString();
            }

            // RP_DISTANCEDATASOURCE_Cmb
            var distanceSource = new List<KeyValuePair<string, string>>();
            // The distance source is stored as "1", "2" or "3".
            distanceSource.AddRange(new KeyValuePair<string, string>[] {
                new KeyValuePair<string, string>("GPS", "1"),
                new KeyValuePair<string, string>("CAN", "2"),
                new KeyValuePair<string, string>("ODOMETER", "3")
            });
            RP_DISTANCEDATASOURCE_Cmb.DisplayMember = "Key";
            RP_DISTANCEDATASOURCE_Cmb.ValueMember = "Value";
            RP_DISTANCEDATASOURCE_Cmb.DataSource = distanceSource;
            filteredView = new DataView(Parameters.Tables["PARAMETER"]);
            filteredView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "DISTANCEDATASOURCE"));
            RP_DISTANCEDATASOURCE_Cmb.DataBindings.Add("SelectedValue", filteredView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            if (filteredView.Count == 0)
            {
                RP_DISTANCEDATASOURCE_Cmb.SelectedValue = 0;
            }
            // RP_MINIMALMOVEMENTTIME_Dtp
            filteredView = new DataView(Parameters.Tables["PARAMETER"]);
            filteredView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "MINIMALMOVEMENTTIME"));
            // Formatting is on here so that the Parse and Format handlers convert between the
            // stored seconds and the picker's DateTime.
            Binding bindingDateTime = new Binding("Value", filteredView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            bindingDateTime.Parse += new ConvertEventHandler(binding_ParseDateTime);
            bindingDateTime.Format += new ConvertEventHandler(binding_FormatDateTime);
            // add bindings
            RP_MINIMALMOVEMENTTIME_Dtp.DataBindings.Add(bindingDateTime);

            // RP_MINIMALSTOPTIME_Dtp
            filteredView = new DataView(Parameters.Tables["PARAMETER"]);
            filteredView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "MINIMALSTOPTIME"));
            bindingDateTime = new Binding("Value", filteredView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            bindingDateTime.Parse += new ConvertEventHandler(binding_ParseDateTime);
            bindingDateTime.Format += new ConvertEventHandler(binding_FormatDateTime);
            // add bindings
            RP_MINIMALSTOPTIME_Dtp.DataBindings.Add(bindingDateTime);
            
            // RP_MINIMALMOVEMENTSPEED_nud
            filteredView = new DataView(Parameters.Tables["PARAMETER"]);
            filteredView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "MINIMALMOVEMENTSPEED"));
            // Passing true turns on formatting so the integer Parse and Format handlers below take
            // part in the conversion.
            Binding bindingInteger = new Binding("Value", filteredView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            bindingInteger.Parse += new ConvertEventHandler(binding_ParseInteger);
            bindingInteger.Format += new ConvertEventHandler(binding_FormatInteger);
            // add bindings
            RP_MINIMALMOVEMENTSPEED_nud.DataBindings.Add(bindingInteger);
            
            // RP_SHOWONLYACTIVE_chb
            filteredView = new DataView(Parameters.Tables["PARAMETER"]);
            filteredView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, "SHOWONLYACTIVE"));
            Binding bindingBoolean = new Binding("Checked", filteredView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            // Stores the check state as the invariant text "True" or "False". Format reads it back
            // with bool.TryParse, and leaves any value that does not parse unchanged.
            bindingBoolean.Parse += (sender, e) => { if (e.DesiredType == typeof(string) && e.Value is bool) e.Value = (((bool)e.Value).ToString(CultureInfo.InvariantCulture)); };
            bindingBoolean.Format += (sender, e) => { bool val; if (e.DesiredType == typeof(bool) && bool.TryParse(e.Value.ToString(), out val)) e.Value = val; };
            // add bindings
            RP_SHOWONLYACTIVE_chb.DataBindings.Add(bindingBoolean);
        }

        /// <summary>
        /// Runs when the control's value goes back to ParamValue. An int becomes invariant text,
        /// and any other value passes through unchanged.
        /// </summary>
        private void binding_ParseInteger(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is int)
                e.Value = ((int)e.Value).ToString(CultureInfo.InvariantCulture);
        }

        private void binding_FormatInteger(object sender, ConvertEventArgs e)
        {
            int value;
            // Converts stored text to an int for the control only when the target type is int and
            // the text parses, for example "5" becomes 5. Otherwise the value is left as it is.
            if (e.DesiredType == typeof(int) && int.TryParse(e.Value.ToString(), out value))
                e.Value = value;
        }

        /// <summary>
        /// Drops the date and keeps the time of day as whole seconds. For example, 00:02:00 is
        /// stored as 2*60 = 120.
        /// </summary>
        private void binding_ParseDateTime(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is DateTime)
            {
                DateTime value = (DateTime)e.Value;
                e.Value = (value.Hour * 3600 + value.Minute * 60 + value.Second);
            }
        }

        private void binding_FormatDateTime(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(DateTime))
            {
                // Puts the stored seconds on today's date, so "20" shows as 00:00:20. Stored text
                // that is not an integer makes int.Parse throw.
                e.Value = DateTime.Now.Date.Add(new TimeSpan(0, 0, int.Parse(e.Value.ToString())));
            }
        }

        /// <summary>
        /// Įrašo valdiklio savybės reikšmę į susietą duomenų šaltinį
        /// </summary>
        /// <param name="control"></param>
        /// <param name="propertyName"></param>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            // Writes nothing unless the bound view still holds a row. A parameter with no stored
            // row is never created from here.
            if (control != null && control.DataBindings[propertyName] != null && control.DataBindings[propertyName].DataSource != null && (control.DataBindings[propertyName].DataSource as DataView).Count > 0)
            {
                // Copies the control's value into the row and ends the edit on it, so the change
                // is committed rather than left pending. The refresh then lets other bindings on
                // ParametersBindingSource see the new value.
                control.DataBindings[propertyName].WriteValue();
                (control.DataBindings[propertyName].DataSource as DataView)[0].EndEdit();
                ParametersBindingSource.CurrencyManager.Refresh();
            }

            
        }

        /// <summary>
        ///  Sugeneruoja filtrinį reiksmę remdamasi argumentais
        /// </summary>
        /// <param name="paramNamePrefix"></param>
        /// <param name="tag"></param>
        /// <returns></returns>
        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            // With a field name in the tag, this returns, for example, Name = 'X_MINIMALSTOPTIME'.
            // With a null or empty tag it falls back to matching the bare prefix.
            if (tag != null && !string.IsNullOrEmpty(tag.ToString()))
            {
                return string.Format(CultureInfo.InvariantCulture, nameRowFilter,
                  string.Format(CultureInfo.InvariantCulture, paramNameFormat, paramNamePrefix, tag.ToString()));
            }
            return string.Format(CultureInfo.InvariantCulture, nameRowFilter, paramNamePrefix);
        }


        /// <summary>
        /// Įjungia/išjungia atnaujinimo mygtukus
        /// </summary>
        /// <param name="enable"></param>
        private void enableResetButtons(bool enable)
        {
            foreach(Button btn in resetButtons)
                btn.Enabled = enable;
        }
        /// <summary>
        /// Patikrina ar atnaujinimo mygtukai turi būti įjungti
        /// </summary>
        private void checkEnabledResetButtons()
        {  
            // A button is enabled only when its row exists and has a ClientId or LoginId. It is
            // disabled when there is no row or when both are DBNull.
            foreach (Button btn in resetButtons)
            {
                DataRow[] dataRow = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, btn.Tag));
                if (dataRow.Length > 0)
                {
                    if (dataRow[0]["ClientId"] != System.DBNull.Value || dataRow[0]["LoginId"] != System.DBNull.Value)
                    {
                        btn.Enabled = true;
                    }
                    else
                    {
                        btn.Enabled = false;
                    }
                }
                else
                {
                    btn.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Atlieka atnaujinimą pagal paspaustą atnaujinimo mygtuką.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void resetButton_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                DataRow[] filteredView = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, control.Tag));
                if (filteredView.Length > 0)
                {
                    try
                    {
                        // Every reset button is disabled while Reset runs. The finally block then
                        // works out each button's state again, even if Reset throws.
                        enableResetButtons(false);
                        Reset(filteredView[0]);
                    }
                    finally
                    {
                        checkEnabledResetButtons();
                    }
                }
            }
        }
        /// <summary>
        ///  Iškviečiamas pasikeitus parametrams
        /// </summary>
        protected override void OnParametersChanged()
        {
            base.OnParametersChanged();
            // Checks the buttons again after the base handling, so they match the current rows.
            checkEnabledResetButtons();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when called from Dispose, not from a finalizer.
            // Then it lets the base class release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
#pragma warning restore 1591
