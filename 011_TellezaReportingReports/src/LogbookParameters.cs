/*
 * Lets the user choose the logbook report's speed source, distance source, movement detection,
 * minimum movement speed and location source, and writes each choice straight into a row of the
 * shared PARAMETER table. On Load, each combo box is filled with its choices, fixed lists or the
 * RevGeocodingSource values the user has rights to, and two-way bound to a DataView filtered to
 * the one row named prefix_KEY. Every selection change is pushed into that row and
 * ParametersBindingSource is refreshed. Reset buttons carry the same KEY in their Tag and pass the
 * matching row to Reset. After a reset or any parameter change, a button stays enabled only while
 * its row has ClientId or LoginId set.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Telleza.Common;
using Telleza.Reporting.Reports.Properties;

using Jalterex.Windows.Forms;

#endregion

namespace Telleza.Reporting.Reports
{
    public partial class LogbookParameters : ReportParametersBase
    {
        /// <summary>
        /// Filled only by the prefix constructor, so with the parameterless constructor it stays
        /// null.
        /// </summary>
        protected List<Button> resetButtons = null;
        /// <summary>
        /// Builds a parameter row name from prefix and key, e.g. prefix
        /// "RP_DRIVERLOGBOOKDAILYDETAILED" and key "SPEEDDATASOURCE" give
        /// "RP_DRIVERLOGBOOKDAILYDETAILED_SPEEDDATASOURCE".
        /// </summary>
        protected const string paramNameFormat = "{0}_{1}";
        /// <summary>
        /// Filter expression for DataView.RowFilter and DataTable.Select that matches the Name
        /// column exactly against one built parameter name.
        /// </summary>
        protected const string nameRowFilter = "Name = '{0}'";

        /// <summary>
        /// First part of every parameter name looked up here; AddControlDataBindings also compares
        /// it with "RP_DRIVERLOGBOOKDAILYDETAILED" to decide whether the location row is shown.
        /// </summary>
        private string paramNamePrefix;

        public LogbookParameters()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the designer controls exist before handlers
        /// are attached to them.
        /// </summary>
        public LogbookParameters(string paramNamePrefix)
            : this()
        {
            this.paramNamePrefix = paramNamePrefix;

            // Bindings are made on Load rather than here, and are skipped in the designer.
            this.Load += (sender, e) =>
            {
                if (!DesignMode)
                {
                    AddControlDataBindings();
                }
            };

            // Each button's Tag is the key of the parameter it resets; resetButton8's
            // "RGEODATASOURCE" is the key the location combo is bound to.
            resetButtons = new List<Button> { resetButton2, resetButton3, resetButton4, resetButton7, resetButton8 };
            foreach (var resetButton in resetButtons)
            {
                resetButton.Click += new EventHandler(resetButton_Click);
            }

            // Detaches the click handlers when the form closes.
            this.FormClosing += (sender, e) =>
            {
                foreach (var resetButton1 in resetButtons)
                {
                    resetButton1.Click -= new EventHandler(resetButton_Click);
                }
            };

            // Although the bindings update on property change, each handler also forces WriteValue
            // and EndEdit on the row and refreshes the shared binding source, so the choice is
            // committed at once.
            cmb_RP_SPEEDDATASOURCE.SelectedValueChanged += (sender, e) =>
            {
                WriteValueToDataSource(sender as Control, "SelectedValue");
            };

            cmb_RP_DISTANCEDATASOURCE.SelectedValueChanged += (sender, e) =>
            {
                WriteValueToDataSource(sender as Control, "SelectedValue");
            };
            cmb_RP_MOVEMENTSOURCE.SelectedValueChanged += (sender, e) =>
            {
                WriteValueToDataSource(sender as Control, "SelectedValue");
            };

            cmb_RP_MINMOVEMENTSPEED.SelectedValueChanged += (sender, e) =>
            {
                WriteValueToDataSource(sender as Control, "SelectedValue");
            };

             // This combo also has the SelectedIndexChanged handler wired by the designer.
             cmb_RP_LOCATIONSOURCE.SelectedValueChanged += (sender, e) =>
            {
                WriteValueToDataSource(sender as Control, "SelectedValue");
            };
        }

        /// <summary>
        /// For each setting, the item list and Display/Value members are set before the
        /// SelectedValue binding to ParamValue, so the stored value can be matched to an item; when
        /// the filtered view has no row, a default is selected or the combo is disabled.
        /// </summary>
        private void AddControlDataBindings()
        {
            #region Location source
            List<KeyValuePair<string, string>> enumValues = new List<KeyValuePair<string, string>>();
            // A value without AssociatedExtraFeatureAttribute is always listed; one with
            // attributes is listed only if the user has rights to every feature named. Keys are
            // the integer value as text and captions come from resources, e.g. value 2 uses
            // "RP_TRIPSTOP_RGEODATASOURCE_2".
            foreach (object items in Enum.GetValues(typeof(RevGeocodingSource)))
            {
                Type type = typeof(RevGeocodingSource);
                var field = type.GetField(items.ToString());
                var attribs = field.GetCustomAttributes(typeof(AssociatedExtraFeatureAttribute), true);

                if (attribs == null || attribs.Length == 0)
                {
                    enumValues.Add(new KeyValuePair<string, string>(((int)items).ToString(), Telleza.Reporting.Reports.Properties.Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, "RP_TRIPSTOP_RGEODATASOURCE_{0}", (int)items))));
                }
                else
                {
                    // Starts true and is ANDed per attribute, so a single missing right drops the
                    // value.
                    bool hasExtraFeature = true;
                    foreach (var item in attribs)
                    {
                        AssociatedExtraFeatureAttribute featurePair = (AssociatedExtraFeatureAttribute)item;
                        hasExtraFeature &= UserRights.HasRightsToExtraFeature(UserRights.GetInstance(), featurePair.ExtraFeature);
                    }
                    if (hasExtraFeature)
                    {
                        enumValues.Add(new KeyValuePair<string, string>(((int)items).ToString(), Telleza.Reporting.Reports.Properties.Resources.ResourceManager.GetString(string.Format(CultureInfo.InvariantCulture, "RP_TRIPSTOP_RGEODATASOURCE_{0}", (int)items))));
                    }
                }
            }
            // Display and value members are reversed compared with the other combos because these
            // pairs are (number, caption) rather than (caption, number).
            cmb_RP_LOCATIONSOURCE.DisplayMember = "Value";
            cmb_RP_LOCATIONSOURCE.ValueMember = "Key";
            cmb_RP_LOCATIONSOURCE.DataSource = enumValues;

            DataView dv = new DataView(Parameters.Tables["PARAMETER"]);
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, LogbookParameters.paramNameFormat, paramNamePrefix, "RGEODATASOURCE"));
            cmb_RP_LOCATIONSOURCE.DataBindings.Add("SelectedValue", dv, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            // With no stored row the location combo is disabled and, unlike the other combos, gets
            // no default selection.
            if (dv.Count == 0)
            {
                cmb_RP_LOCATIONSOURCE.Enabled = false;
            }
            else
            {
                cmb_RP_LOCATIONSOURCE.Enabled = true;
            }

            // Hides the whole location row for any other prefix; labelMinMovementSpeed sits in
            // that row of the table, beside the location combo. The binding made above stays in
            // place.
            if (!paramNamePrefix.Equals("RP_DRIVERLOGBOOKDAILYDETAILED"))
            {
                labelMinMovementSpeed.Visible = false;
                cmb_RP_LOCATIONSOURCE.Visible = false;
                resetButton8.Visible = false;
            }
            #endregion

            #region SpeedDataSource
            // Pairs here are (caption, stored value); the stored values are "0", "1" and "2".
            List<KeyValuePair<string, string>> speedItems = new List<KeyValuePair<string, string>>();
            speedItems.AddRange(new KeyValuePair<string, string>[] { 
                new KeyValuePair<string,string>(Telleza.Reporting.Reports.Properties.Resources.Auto, "0"),
                new KeyValuePair<string,string>(Telleza.Reporting.Reports.Properties.Resources.GPS, "1"),
                new KeyValuePair<string,string>(Telleza.Reporting.Reports.Properties.Resources.CAN_Speed,"2")
            });

            cmb_RP_SPEEDDATASOURCE.DisplayMember = "Key";
            cmb_RP_SPEEDDATASOURCE.ValueMember = "Value";
            cmb_RP_SPEEDDATASOURCE.DataSource = speedItems;

            dv = new DataView(Parameters.Tables["PARAMETER"]);
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, LogbookParameters.paramNameFormat, paramNamePrefix, "SPEEDDATASOURCE"));
            cmb_RP_SPEEDDATASOURCE.DataBindings.Add("SelectedValue", dv, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            // Shows Auto when no row exists; with no row WriteValueToDataSource writes nothing, so
            // this default is never stored.
            if (dv.Count == 0)
            {
                cmb_RP_SPEEDDATASOURCE.SelectedValue = "0";
            }
            #endregion

            #region DistanceDataSource
            List<KeyValuePair<string, string>> distanceItems = new List<KeyValuePair<string, string>>();
            distanceItems.AddRange(new KeyValuePair<string, string>[] { 
                new KeyValuePair<string,string>( Telleza.Reporting.Reports.Properties.Resources.Auto, "0" ),
                new KeyValuePair<string,string>( Telleza.Reporting.Reports.Properties.Resources.GPS,  "1" ),
                new KeyValuePair<string,string>( Telleza.Reporting.Reports.Properties.Resources.CAN_Distance, "2"),
                new KeyValuePair<string,string>( Telleza.Reporting.Reports.Properties.Resources.Odometer, "3")
            });

            cmb_RP_DISTANCEDATASOURCE.DisplayMember = "Key";
            cmb_RP_DISTANCEDATASOURCE.ValueMember = "Value";
            cmb_RP_DISTANCEDATASOURCE.DataSource = distanceItems;

            dv = new DataView(Parameters.Tables["PARAMETER"]);
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, LogbookParameters.paramNameFormat, paramNamePrefix, "DISTANCEDATASOURCE"));
            cmb_RP_DISTANCEDATASOURCE.DataBindings.Add("SelectedValue", dv, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            if (dv.Count == 0)
            {
                cmb_RP_DISTANCEDATASOURCE.SelectedValue = "0";
            }
            #endregion

            #region MovementSource
            List<KeyValuePair<string, string>> movementItems = new List<KeyValuePair<string, string>>();
            movementItems.AddRange(new KeyValuePair<string, string>[] { 
                new KeyValuePair<string,string>( Telleza.Reporting.Reports.Properties.Resources.BySpeed,  "0" ),
                new KeyValuePair<string,string>( Telleza.Reporting.Reports.Properties.Resources.ByIgnition, "1"),
                new KeyValuePair<string,string>( Telleza.Reporting.Reports.Properties.Resources.BySpeedOrIgnition, "2"),
                new KeyValuePair<string,string>( Telleza.Reporting.Reports.Properties.Resources.BySpeedAndIgnition, "3")
            });

            cmb_RP_MOVEMENTSOURCE.DisplayMember = "Key";
            cmb_RP_MOVEMENTSOURCE.ValueMember = "Value";
            cmb_RP_MOVEMENTSOURCE.DataSource = movementItems;

            dv = new DataView(Parameters.Tables["PARAMETER"]);
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, LogbookParameters.paramNameFormat, paramNamePrefix, "MOVEMENTSOURCE"));
            cmb_RP_MOVEMENTSOURCE.DataBindings.Add("SelectedValue", dv, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            // With no stored row, By speed is shown and the combo is disabled so it cannot be
            // changed.
            if (dv.Count == 0)
            {
                cmb_RP_MOVEMENTSOURCE.SelectedValue = "0";
                cmb_RP_MOVEMENTSOURCE.Enabled = false;
            }
            #endregion

            #region Minimal movement speed
            List<KeyValuePair<string, string>> minSpeedItems = new List<KeyValuePair<string, string>>();
            minSpeedItems.AddRange(new KeyValuePair<string, string>[]{
                new KeyValuePair<string, string>( Telleza.Reporting.Reports.Properties.Resources.SpeedEqualTo0, "0"),
                new KeyValuePair<string, string>( Telleza.Reporting.Reports.Properties.Resources.SpeedLessThan5, "5"),
                new KeyValuePair<string, string>( Telleza.Reporting.Reports.Properties.Resources.SpeedLessThan10, "10"),
                new KeyValuePair<string, string>( Telleza.Reporting.Reports.Properties.Resources.SpeedLessThan15, "15")
            });

            cmb_RP_MINMOVEMENTSPEED.DisplayMember = "Key";
            cmb_RP_MINMOVEMENTSPEED.ValueMember = "Value";
            cmb_RP_MINMOVEMENTSPEED.DataSource = minSpeedItems;

            dv = new DataView(Parameters.Tables["PARAMETER"]);
            dv.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, LogbookParameters.paramNameFormat, paramNamePrefix, "MINMOVEMENTSPEED"));
            // Unlike the other bindings, formatting is enabled here, so the Format and Parse
            // events of the Binding apply.
            cmb_RP_MINMOVEMENTSPEED.DataBindings.Add("SelectedValue", dv, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);

            // With no stored row, the "5" item is shown instead of the first one.
            if (dv.Count == 0)
            {
                cmb_RP_MINMOVEMENTSPEED.SelectedValue = "5";
            }
            #endregion
        }

        /// <summary>
        /// Turns an int back into invariant-culture text when the target type is string; any other
        /// value passes through unchanged.
        /// </summary>
        private void binding_ParseInteger(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string))
            {
                if (e.Value is int)
                {
                    e.Value = ((int)e.Value).ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Parses the value's text into an int when one is wanted, e.g. "15" becomes 15; unparsable
        /// text is left as it is.
        /// </summary>
        private void binding_FormatInteger(object sender, ConvertEventArgs e)
        {
            int intValue;

            if (e.DesiredType == typeof(int) && int.TryParse(e.Value.ToString(), out intValue))
            {
                e.Value = intValue;
            }
        }

        /// <summary>
        /// Stores a bool as "True" or "False" using the invariant culture.
        /// </summary>
        private void bool_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string))
            {
                if (e.Value is bool)
                {
                    e.Value = ((bool)e.Value).ToString(CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Accepts the text bool.TryParse understands, case-insensitive "true" or "false"; anything
        /// else is left unchanged.
        /// </summary>
        private void bool_Format(object sender, ConvertEventArgs e)
        {
            bool boolValue;

            if (e.DesiredType == typeof(bool) && bool.TryParse(e.Value.ToString(), out boolValue))
            {
                e.Value = boolValue;
            }
        }

        /// <summary>
        /// Reduces a DateTime to seconds since midnight and drops the date, e.g. 01:30:15 gives
        /// 3600 + 1800 + 15 = 5415.
        /// </summary>
        private void binding_ParseDateTime(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string))
            {
                if (e.Value is DateTime)
                {
                    DateTime dt = (DateTime)e.Value;

                    e.Value = dt.Hour * 3600 + dt.Minute * 60 + dt.Second;
                }
            }
        }

        /// <summary>
        /// Rebuilds a time from a count of seconds on today's date, e.g. 5415 gives today at
        /// 01:30:15; int.Parse throws on text that is not an integer.
        /// </summary>
        private void binding_FormatDateTime(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(DateTime))
            {
                e.Value = DateTime.Now.Date.Add(new TimeSpan(0, 0, int.Parse(e.Value.ToString())));
            }
        }

        /// <summary>
        /// Acts only if the control has a binding on the property, that binding's source is set and
        /// the source, which is cast to DataView, holds at least one row. WriteValue pushes the
        /// control's value, EndEdit on the first row commits the pending edit, and refreshing the
        /// CurrencyManager makes every control bound through ParametersBindingSource redisplay.
        /// </summary>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            if (control != null && control.DataBindings[propertyName] != null && control.DataBindings[propertyName].DataSource != null && ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
            {
                control.DataBindings[propertyName].WriteValue();
                ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();

                //refresh all bindings
                ParametersBindingSource.CurrencyManager.Refresh();
            }
        }

        /// <summary>
        /// With prefix P and tag "MOVEMENTSOURCE" this gives "Name = 'P_MOVEMENTSOURCE'"; with a
        /// null or empty tag it filters on the prefix alone.
        /// </summary>
        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            if (tag != null && !string.IsNullOrEmpty(tag.ToString()))
            {
                return string.Format(CultureInfo.InvariantCulture, LogbookParameters.nameRowFilter, string.Format(CultureInfo.InvariantCulture, LogbookParameters.paramNameFormat, paramNamePrefix, tag.ToString()));
            }
            return string.Format(CultureInfo.InvariantCulture, LogbookParameters.nameRowFilter, paramNamePrefix);
        }

        /// <summary>
        /// Switches every reset button at once.
        /// </summary>
        private void enableResetButtons(bool enable)
        {
            foreach (Button resetButton in resetButtons)
            {
                resetButton.Enabled = enable;
            }
        }

        /// <summary>
        /// A button is enabled only when a row matches its tag and that first matching row has a
        /// non-null ClientId or LoginId; with no matching row it is disabled.
        /// </summary>
        private void checkEnabledResetButtons()
        {
            DataRow[] rows;

            foreach (Button resetButton in resetButtons)
            {
                rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, resetButton.Tag));
                if (rows.Length > 0)
                {
                    if (rows[0]["ClientId"] != DBNull.Value || rows[0]["LoginId"] != DBNull.Value)
                    {
                        resetButton.Enabled = true;
                    }
                    else
                    {
                        resetButton.Enabled = false;
                    }
                }
                else
                {
                    resetButton.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Clicks whose row cannot be found do nothing.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            Control ctrl = sender as Control;

            if (ctrl != null)
            {
                DataRow[] rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, ctrl.Tag));

                if (rows.Length > 0)
                {
                    try
                    {
                        // Every reset button is disabled while Reset runs, and the finally block
                        // recomputes their states even if Reset throws.
                        enableResetButtons(false);
                        Reset(rows[0]);
                    }
                    finally
                    {
                        checkEnabledResetButtons();
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the reset buttons after the base class has handled the change.
        /// </summary>
        protected override void OnParametersChanged()
        {
            base.OnParametersChanged();
            checkEnabledResetButtons();
        }

        private void cmb_RP_LOCATIONSOURCE_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;

            int intValue;
            if (cmb != null && int.TryParse(cmb.SelectedValue.ToString(), out intValue))
            {
            }
        }
    }
}
