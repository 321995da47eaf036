/*
 * Report-parameter panel with a single setting, the distance calculation source, stored in the
 * PARAMETER table of the inherited Parameters data set as the row named prefix_DISTCALCDATASOURCE.
 * The prefix constructor binds the combo box at Load, writes each selection back to that row at
 * once, and wires a DevExpress SimpleButton, whose Tag names the parameter, to the base Reset. The
 * button is enabled only while that row has a ClientId or LoginId, and this is checked after each
 * reset and whenever the base reports changed parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;

namespace Telleza.Reporting.Reports
{
    public class DistanceCalcParameters : ReportParametersBase
    {
        /// <summary>
        /// Exact-match filter on the Name column, used by both DataView.RowFilter and
        /// DataTable.Select.
        /// </summary>
        protected const string nameRowFilter = "Name = '{0}'";
        /// <summary>
        /// Joins prefix and suffix with an underscore, e.g. "TRIP" and "DISTCALCDATASOURCE" give
        /// "TRIP_DISTCALCDATASOURCE".
        /// </summary>
        protected const string paramNameFormat = "{0}_{1}";

        /// <summary>
        /// Holds the single reset button; null unless the prefix constructor ran.
        /// </summary>
        protected List<SimpleButton> resetButtons;
        
        /// <summary>
        /// Leading part of the parameter name this panel reads, writes and resets.
        /// </summary>
        private string paramNamePrefix;

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.SimpleButton resetButton1;
        private System.Windows.Forms.ComboBox RP_DISTANCEDATASOURCE_Cmb;
        private System.Windows.Forms.Label distanceDataSourceLabel;

        /// <summary>
        /// Designer layout; the Tag "DISTCALCDATASOURCE" on resetButton1 is the suffix the reset
        /// logic looks up.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DistanceCalcParameters));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.resetButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.RP_DISTANCEDATASOURCE_Cmb = new System.Windows.Forms.ComboBox();
            this.distanceDataSourceLabel = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            // 
            // resetButton
            // 
            resources.ApplyResources(this.resetButton, "resetButton");
            // 
            // applyButton
            // 
            resources.ApplyResources(this.applyButton, "applyButton");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.RP_DISTANCEDATASOURCE_Cmb, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.distanceDataSourceLabel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton1.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "DISTCALCDATASOURCE";
            // 
            // RP_DISTANCEDATASOURCE_Cmb
            // 
            resources.ApplyResources(this.RP_DISTANCEDATASOURCE_Cmb, "RP_DISTANCEDATASOURCE_Cmb");
            this.RP_DISTANCEDATASOURCE_Cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RP_DISTANCEDATASOURCE_Cmb.FormattingEnabled = true;
            this.RP_DISTANCEDATASOURCE_Cmb.Name = "RP_DISTANCEDATASOURCE_Cmb";
            // 
            // distanceDataSourceLabel
            // 
            resources.ApplyResources(this.distanceDataSourceLabel, "distanceDataSourceLabel");
            this.distanceDataSourceLabel.Name = "distanceDataSourceLabel";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "DistanceCalcParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        public DistanceCalcParameters()
        {
            InitializeComponent();
        }

        public DistanceCalcParameters(string paramNamePrefix) :
            this()
        {
            this.paramNamePrefix = paramNamePrefix;

            // Binding waits for Load and is skipped in the designer, since it reads the PARAMETER
            // table.
            Load += delegate(object sender, EventArgs e)
            {
                if (!this.DesignMode)
                {
                    AddControlDataBindings();
                }
            };

            resetButtons = new List<SimpleButton>();

            resetButtons.AddRange(new SimpleButton[] {
                this.resetButton1
            });

            foreach (SimpleButton resetButton in resetButtons)
            {
                resetButton.Click += new System.EventHandler(this.resetButton_Click);
            }

            // Removes the Click handlers attached in this constructor when the form closes.
            FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                foreach (SimpleButton resetButton in resetButtons)
                {
                    resetButton.Click -= new System.EventHandler(this.resetButton_Click);
                }
            };

            // Do other events
            this.RP_DISTANCEDATASOURCE_Cmb.SelectedValueChanged += delegate(object sender, EventArgs e)
            {
                // Commits each selection to the parameter row immediately.
                WriteValueToDataSource(sender as Control, "SelectedValue");
            };
        }

        /// <summary>
        /// The combo shows "GPS", "CAN" or "ODOMETER" and stores "1", "2" or "3" in ParamValue of
        /// the row named prefix_DISTCALCDATASOURCE; the list is assigned before the binding so that
        /// the bound value can match an item.
        /// </summary>
        private void AddControlDataBindings()
        {
            List<KeyValuePair<string, string>> distanceCalcSourceList =
                                        new List<KeyValuePair<string, string>>();
            distanceCalcSourceList.AddRange(new KeyValuePair<string, string>[] { 
                   new KeyValuePair<string, string>("GPS", "1"),
                   new KeyValuePair<string, string>("CAN", "2"),
                   new KeyValuePair<string, string>("ODOMETER", "3")
            });

            RP_DISTANCEDATASOURCE_Cmb.DisplayMember = "Key";
            RP_DISTANCEDATASOURCE_Cmb.ValueMember = "Value";
            RP_DISTANCEDATASOURCE_Cmb.DataSource = distanceCalcSourceList;
            DataView distCalcSourceView = new DataView(this.Parameters.Tables["PARAMETER"]);
            distCalcSourceView.RowFilter =
                    String.Format(System.Globalization.CultureInfo.InvariantCulture, nameRowFilter,
                        String.Format(System.Globalization.CultureInfo.InvariantCulture, paramNameFormat,
                                paramNamePrefix, "DISTCALCDATASOURCE")
                    );

            RP_DISTANCEDATASOURCE_Cmb.DataBindings.Add("SelectedValue",
                distCalcSourceView, "ParamValue", false,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // When no matching row exists, nothing is bound, so a selection is set directly on the
            // combo box.
            if (distCalcSourceView.Count == 0)
                RP_DISTANCEDATASOURCE_Cmb.SelectedValue = 0;

        }

        /// <summary>
        /// Writes the bound property into the DataView, ends the edit on the view's first row and
        /// refreshes the currency manager. It skips null controls, missing bindings and empty
        /// views, and it expects a DataView as the binding source.
        /// </summary>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            if (control != null && control.DataBindings[propertyName] != null)
            {
                if (control.DataBindings[propertyName].DataSource != null)
                {
                    if (((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
                    {
                        control.DataBindings[propertyName].WriteValue();
                        ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();
                        this.ParametersBindingSource.CurrencyManager.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// With a non-empty tag the filter names prefix_tag; otherwise it names the bare prefix,
        /// e.g. "Name = 'TRIP'".
        /// </summary>
        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            if (tag != null && !String.IsNullOrEmpty(tag.ToString()))
                return
                    String.Format(System.Globalization.CultureInfo.InvariantCulture, nameRowFilter,
                            String.Format(System.Globalization.CultureInfo.InvariantCulture, paramNameFormat,
                                            paramNamePrefix, tag.ToString())
                        );

            else
                return
                        String.Format(System.Globalization.CultureInfo.InvariantCulture, nameRowFilter,
                                        paramNamePrefix);
        }

        private void enableResetButtons(bool enable)
        {
            foreach (SimpleButton button in resetButtons)
                button.Enabled = enable;
        }

        /// <summary>
        /// Checks the parameter table to see if a parameter was ever changed,
        /// so that the reset button would be enabled or disabled according to that info.
        /// </summary>         
        private void checkEnabledResetButtons()
        {
            // The button is enabled only if the first matching row has a non-null ClientId or
            // LoginId; no row, or a row where both are DBNull, disables it.
            foreach (SimpleButton button in resetButtons)
            {
                DataRow[] rows = this.Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, button.Tag));

                if (rows.Length > 0)
                {
                    if (rows[0]["ClientId"] != DBNull.Value ||
                            rows[0]["LoginId"] != DBNull.Value)
                        button.Enabled = true;

                    else
                        button.Enabled = false;
                }

                else
                    button.Enabled = false;
            }
        }

        /// <summary>
        /// Looks up the row for the button's Tag and passes the first match to the base Reset;
        /// nothing happens when no row matches.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                DataRow[] rows = this.Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, control.Tag));

                if (rows.Length > 0)
                {
                    try
                    {                        
                        // The finally block restores the button state from the table even if Reset
                        // throws.
                        this.enableResetButtons(false);
                        base.Reset(rows[0]);
                    }
                    finally
                    {
                        checkEnabledResetButtons();
                    }
                }
            }
        }

        /// <summary>
        /// Called when parameters get changed, i.e. when viewer set them.
        /// </summary>
        protected override void OnParametersChanged()
        {
            // Recomputes the button state once the base has handled the change.
            base.OnParametersChanged();
            this.checkEnabledResetButtons();
        }
    }
}
