/*
 * Edits a single report parameter: the source used for distance, chosen from a two-entry drop-down
 * list. The list is bound to the PARAMETER row whose Name is the prefix plus "_DIFFERENCESOURCE".
 * The prefixed constructor builds the binding on Load and writes each selection straight back to
 * the row. It also wires the reset button, which locates its row by joining its Tag to the prefix
 * and restores it through the base class's Reset. After a reset, each button's enabled state is
 * recomputed from the row's ClientId and LoginId columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Windows.Forms;

namespace Telleza.Reporting.Reports
{
    public partial class SpeedometerRewindParameters : ReportParametersBase
    {
        /// <summary>
        /// Template for DataTable.Select and DataView.RowFilter expressions, with the parameter
        /// name quoted as a string literal.
        /// </summary>
        protected const string NameRowFilter = "Name = '{0}'";
        protected const string ParamNameFormat = "{0}_{1}";

        /// <summary>
        /// Buttons whose Tag holds a parameter-name suffix; they share one click handler and are
        /// enabled or disabled together.
        /// </summary>
        protected List<Button> ResetButtons;
        private readonly string _paramNamePrefix;

        public SpeedometerRewindParameters()
        {
            InitializeComponent();

            // Set after InitializeComponent so it replaces any size the resources applied to the
            // form.
            Size = new System.Drawing.Size(469, 175);
        }

        public SpeedometerRewindParameters(string paramNamePrefix) : this()
        {
            _paramNamePrefix = paramNamePrefix;

            // Bindings are built on Load rather than in the constructor, and are skipped in the
            // designer.
            Load += (sender, e) =>
            {
                if (! DesignMode)
                {
                    AddControlDataBindings();
                }
            };

            if (paramNamePrefix.StartsWith("RP_SPEEDOMETERREWIND"))
            {
                ResetButtons = new List<Button>{
                    resetButton1,
                    
                };
            }
            foreach (var resetButton in ResetButtons)
            {
                resetButton.Click += resetButton_Click;
            }
            // Detaches the shared click handler from every reset button when the form closes.
            FormClosing += (sender, e) =>
            {
                foreach (var resetButton in ResetButtons)
                {
                    resetButton.Click -= resetButton_Click;
                }
            };

            if (paramNamePrefix.StartsWith("RP_SPEEDOMETERREWIND"))
            {
                // Pushes the selection into the PARAMETER row as soon as it changes, rather than
                // waiting for the binding to validate.
                RP_DISTANCEDATASOURCE_Cmb.SelectedValueChanged +=
                    (sender, e) => WriteValueToDataSource(sender as Control, "SelectedValue");
            }
        }

        private void AddControlDataBindings()
        {
            // The display text is the key and the stored code is the value, so choosing GPS stores
            // "1" and choosing ODOMETER stores "3".
            var dataSource = new List<KeyValuePair<string, string>>();
            dataSource.AddRange(new[]
            {
                new KeyValuePair<string, string>("GPS",      "1"),
                new KeyValuePair<string, string>("ODOMETER", "3")
            });
            RP_DISTANCEDATASOURCE_Cmb.DisplayMember = "Key";
            RP_DISTANCEDATASOURCE_Cmb.ValueMember = "Value";
            RP_DISTANCEDATASOURCE_Cmb.DataSource = dataSource;

            // For the prefix "RP_SPEEDOMETERREWIND", the filter is "Name =
            // 'RP_SPEEDOMETERREWIND_DIFFERENCESOURCE'", so the view holds at most that row.
            var dt =
                new DataView(Parameters.Tables["PARAMETER"])
                {
                    RowFilter =
                        string.Format(CultureInfo.InvariantCulture, NameRowFilter,
                                      string.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix,
                                                    "DIFFERENCESOURCE"))
                };

            RP_DISTANCEDATASOURCE_Cmb.DataBindings.Add("SelectedValue", dt, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            // Without a matching row the combo still shows GPS, but nothing is stored because
            // WriteValueToDataSource returns early on an empty view.
            if (dt.Count == 0)
            {
                RP_DISTANCEDATASOURCE_Cmb.SelectedValue = "1";
            }
        }

        private void resetButton_Click(object sender, EventArgs e)
        {
            var sourceControl = sender as Control;
            if (sourceControl != null)
            {
                var dr = Parameters.Tables["PARAMETER"].Select(
                    GetRowFilter(_paramNamePrefix,
                                    sourceControl.Tag));
                if (dr.Length > 0)
                {
                    try
                    {
                        // The buttons stay disabled while Reset runs; the finally block recomputes
                        // their state even if Reset throws.
                        EnableResetButtons(false);

                        Reset(dr[0]);
                    }
                    finally
                    {
                        CheckEnabledResetButtons();
                    }
                }
            }
        }

        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            if (control == null)
            {
                return;
            }

            // WriteValue copies the control's value into the bound row and EndEdit commits it on
            // the view's first row. The refresh then updates the other controls bound through
            // ParametersBindingSource.
            var cb = control.DataBindings[propertyName];
            if (cb != null && cb.DataSource != null && ((DataView)cb.DataSource).Count > 0)
            {
                cb.WriteValue();
                ((DataView)cb.DataSource)[0].EndEdit();
                ParametersBindingSource.CurrencyManager.Refresh();
            }
        }

        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            // With the prefix "RP_SPEEDOMETERREWIND" and the tag "DIFFERENCESOURCE", this yields
            // "Name = 'RP_SPEEDOMETERREWIND_DIFFERENCESOURCE'". A null or empty tag yields "Name =
            // 'RP_SPEEDOMETERREWIND'".
            return tag != null && ! string.IsNullOrEmpty(tag.ToString())
                            ? string.Format(CultureInfo.InvariantCulture, NameRowFilter,
                                            string.Format(CultureInfo.InvariantCulture, ParamNameFormat, paramNamePrefix,
                                                          tag))
                            : string.Format(CultureInfo.InvariantCulture, NameRowFilter, paramNamePrefix);
        }

        private void EnableResetButtons(bool enable)
        {
            foreach (var resetButton in ResetButtons)
            {
                resetButton.Enabled = enable;
            }
        }

        private void CheckEnabledResetButtons()
        {
            DataRow[] dr;
            foreach (var resetButton in ResetButtons)
            {
                dr = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, resetButton.Tag));
                if (dr.Length > 0)
                {
                    // A button is enabled only when its row has a non-null ClientId or LoginId. If
                    // both are null, or no row matches, it is disabled.
                    if (dr[0]["ClientId"] != DBNull.Value || dr[0]["LoginId"] != DBNull.Value)
                    {
                        resetButton.Enabled = true;

                    }
                    else
                        resetButton.Enabled = false;
                }
                else
                    resetButton.Enabled = false;
            }
        }
    }
}
