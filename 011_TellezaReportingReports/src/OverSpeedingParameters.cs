/*
 * Edits one overspeeding report setting, the data source for distance calculation, by binding a
 * combo box to the PARAMETER row named from the prefix plus "DISTCALCDATASOURCE". A reset button
 * restores that row. The prefix constructor wires Load, the reset click (removed again on
 * FormClosing) and the combo change, and the bindings are built only on Load outside design mode.
 * Selections are committed to the row at once. Resets go through the base Reset method, and the
 * button states are re-evaluated afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "RP")]
    public class OverSpeedingParameters : ReportParametersBase
    {
        protected const string NameRowFilter = "Name = '{0}'";
        protected const string ParamNameFormat = "{0}_{1}";

        /// <summary>
        /// Each button's Tag is the parameter suffix it resets. The list is filled only by the
        /// prefix constructor.
        /// </summary>
        protected List<Button> ResetButtons;

        private readonly string _paramNamePrefix;
        private IContainer components;

        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel1;
        private Button resetButton1;
        private ComboBox RP_DISTANCEDATASOURCE_Cmb;
        private Label distanceDataSourceLabel;

        public OverSpeedingParameters()
        {
            InitializeComponent();
        }

        public OverSpeedingParameters(string paramNamePrefix)
            : this()
        {
            _paramNamePrefix = paramNamePrefix;
            
            // Bindings need the filled Parameters table, so they are built on Load, and skipped in
            // the designer.
            Load += (sender, e) =>
            {
                if (!DesignMode)
                {
                    AddControlDataBindings();
                }
            };
            ResetButtons = new List<Button> { resetButton1 };
            foreach (var resetButton in ResetButtons)
            {
                resetButton.Click += resetButton_Click;
            }
            // Detaches the click handlers attached above when the form closes.
            FormClosing += (sender, e) =>
            {
                foreach (var resetButton in ResetButtons)
                {
                    resetButton.Click -= resetButton_Click;
                }
            };
            // Commits every new selection straight into the bound parameter row.
            RP_DISTANCEDATASOURCE_Cmb.SelectedValueChanged += (sender, e) =>
                WriteValueToDataSource(sender as Control, "SelectedValue");
        }

        private void AddControlDataBindings()
        {
            DataView dataView;
            List<KeyValuePair<string, string>> calculationDataSource = new List<KeyValuePair<string, string>>();

            // Each pair is display text and stored code, e.g. "GPS" is stored as "1".
            calculationDataSource.AddRange(
                new KeyValuePair<string, string>[]
                {
                    new KeyValuePair<string, string>("Auto", "0"),
                    new KeyValuePair<string, string>("GPS", "1"),
                    new KeyValuePair<string, string>("CAN", "2"),
                    new KeyValuePair<string, string>("ODOMETER", "3"),
                }
            );

            // Key is shown and Value is stored, the reverse of the pairs' usual order. Both
            // members are set before DataSource.
            RP_DISTANCEDATASOURCE_Cmb.DisplayMember = "Key";
            RP_DISTANCEDATASOURCE_Cmb.ValueMember = "Value";
            RP_DISTANCEDATASOURCE_Cmb.DataSource = calculationDataSource;

            dataView = new DataView(Parameters.Tables["PARAMETER"]);
            dataView.RowFilter = String.Format(CultureInfo.InvariantCulture, NameRowFilter, String.Format(CultureInfo.InvariantCulture, ParamNameFormat, _paramNamePrefix, "DISTCALCDATASOURCE"));
            // Binds with formatting off and writes SelectedValue to ParamValue on every change.
            RP_DISTANCEDATASOURCE_Cmb.DataBindings.Add("SelectedValue", dataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            if (dataView.Count == 0)
            {
                // With no row to bind to, the combo shows "Auto" by default.
                // WriteValueToDataSource skips writing because the view is empty.
                RP_DISTANCEDATASOURCE_Cmb.SelectedValue = "0";
            }
        }

        /// <summary>
        /// Disables the reset buttons while Reset runs on the first matching row, and re-checks
        /// them in finally even if Reset throws. A click on a button with no matching row does
        /// nothing.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            if (control != null)
            {
                DataRow[] rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, control.Tag));
                if (rows.Length > 0)
                {
                    try
                    {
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
        /// Writes the bound property into the first row of the DataView, ends the edit to commit
        /// it, and refreshes the shared binding source. It assumes the binding's source is a
        /// DataView and skips null controls, missing bindings and empty views.
        /// </summary>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            if (control == null)
            {
                return;
            }

            Binding binding = control.DataBindings[propertyName];
            if(binding != null
                && binding.DataSource != null
                && ((DataView)binding.DataSource).Count > 0)
            {
                binding.WriteValue();
                ((DataView)binding.DataSource)[0].EndEdit();

                ParametersBindingSource.CurrencyManager.Refresh();
            }
        }

        /// <summary>
        /// Example: prefix "P" with Tag "DISTCALCDATASOURCE" gives "Name = 'P_DISTCALCDATASOURCE'".
        /// An empty or null Tag gives "Name = 'P'".
        /// </summary>
        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            if (tag != null && !String.IsNullOrEmpty(tag.ToString()))
            {
                return String.Format(CultureInfo.InvariantCulture, NameRowFilter, String.Format(CultureInfo.InvariantCulture, ParamNameFormat, paramNamePrefix, tag));
            }
            else
            {
                return String.Format(CultureInfo.InvariantCulture, NameRowFilter, paramNamePrefix);
            }
        }

        #region Reset parameter values

        private void EnableResetButtons(bool enable)
        {
            foreach (Button resetButton in ResetButtons)
            {
                resetButton.Enabled = enable;
            }
        }

        /// <summary>
        /// Enables a button only if its row exists and the first match has a non-null ClientId or
        /// LoginId. Otherwise it is disabled.
        /// </summary>
        private void CheckEnabledResetButtons()
        {
            foreach (Button resetButton in ResetButtons)
            {
                DataRow[] rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(_paramNamePrefix, resetButton.Tag));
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

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout puts the label, combo and reset button in one row. The button's Tag
        /// supplies the suffix GetRowFilter uses to find the row it resets.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OverSpeedingParameters));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.resetButton1 = new System.Windows.Forms.Button();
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
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "DISTCALCDATASOURCE";
            this.resetButton1.UseVisualStyleBackColor = true;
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
            // OverSpeedingParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "OverSpeedingParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
