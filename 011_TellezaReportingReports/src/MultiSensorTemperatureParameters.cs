/*
 * A WinForms panel that edits a multi-sensor temperature report's parameters, binding a
 * reverse-geocoding source combo box and min/max numeric boxes to rows of the shared Parameters
 * "PARAMETER" table, each row found by a Name filter. The prefix-taking constructor wires the
 * handlers and collects three reset buttons, and the Load event creates the bindings outside
 * design mode. Each edit is written straight into its row through WriteValueToDataSource. A reset
 * button's Tag names the row it reverts through base Reset. A reset button is enabled only while
 * its row has a ClientId or LoginId, and this is rechecked on every parameter change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using Telleza.Common;
using Telleza.Reporting.Reports.Properties;

namespace Telleza.Reporting.Reports
{
    public class MultiSensorTemperatureParameters : ReportParametersBase
    {
        #region constants

        /// <summary>
        /// Filled with a full parameter name; "P_MIN" gives "Name = 'P_MIN'".
        /// </summary>
        protected const string nameRowFilter = "Name = '{0}'";
        /// <summary>
        /// Joins prefix and suffix: "P" and "MIN" give "P_MIN".
        /// </summary>
        protected const string paramNameFormat = "{0}_{1}";

        #endregion

        #region fields

        /// <summary>
        /// Filled only by the prefix-taking constructor; each button's Tag is the suffix of the
        /// parameter it resets.
        /// </summary>
        protected List<Button> resetButtons;
    	protected GroupBox groupBox1;
		protected TableLayoutPanel tableLayoutPanel1;
        private Label RGEODATASOURCEComboBox;
        private Button resetButton3;
        private ComboBox RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox;
        private Label label1;
        private Label label2;
        private NumericUpDown minNumericUpDown;

        private Button button2;
        private Button button1;
        private NumericUpDown maxNumericUpDown;

        /// <summary>
        /// First part of the parameter names looked up here; set only by the second constructor.
        /// </summary>
        private String paramNamePrefix;

        #endregion

        #region constructors and destructors

        /// <summary>
        /// Builds the controls only; no bindings or handlers are attached.
        /// </summary>
        public MultiSensorTemperatureParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to this() runs InitializeComponent first, so the controls exist before handlers
        /// are attached; ResetButtonVisible = false overrides the true set in InitializeComponent.
        /// </summary>
        public MultiSensorTemperatureParameters(string paramNamePrefix)
            :this()
        {
            this.paramNamePrefix = paramNamePrefix;
            this.ResetButtonVisible = false;

            // Bindings are deferred to Load and skipped in design mode.
            this.Load += new EventHandler(TripStopParameters_Load);
            RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox.SelectedValueChanged += new EventHandler(Control_SelectedValueChanged);
            resetButton3.Click += new EventHandler(resetButton_Click);
            // All three buttons share one handler, which tells them apart by Tag.
            this.button1.Click += new EventHandler(resetButton_Click);
            this.button2.Click += new EventHandler(resetButton_Click);

            resetButtons = new List<Button>();
            resetButtons.Add(resetButton3);
            resetButtons.Add(this.button1);
            resetButtons.Add(this.button2);
        }

        #endregion

        #region overriden methods

        /// <summary>
        /// After the base has handled the change, re-evaluates which reset buttons apply.
        /// </summary>
        protected override void OnParametersChanged()
        {
            base.OnParametersChanged();

            checkEnabledResetButtons();
        }

        #endregion

        #region methods

        /// <summary>
        /// Pushes the bound property into the first row of its DataView, calls EndEdit to commit
        /// that row, then refreshes the ParametersBindingSource currency manager so other bindings
        /// see it; does nothing for a null control, an unbound property, no data source or an empty
        /// view.
        /// </summary>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            if (control != null && control.DataBindings[propertyName] != null && control.DataBindings[propertyName].DataSource != null &&
                ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
            {
                control.DataBindings[propertyName].WriteValue();

                ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();

                ParametersBindingSource.CurrencyManager.Refresh();
            }
        }

        /// <summary>
        /// Prefix "P" and tag "MIN" give "Name = 'P_MIN'"; a null or empty tag gives "Name = 'P'".
        /// </summary>
        protected string GetRowFilter(string paramNamePrefix, object tag)
        {
            if (tag != null && !string.IsNullOrEmpty(tag.ToString()))
            {
                return string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat,
                            paramNamePrefix, tag.ToString()));
            }
            else
            {
                return string.Format(CultureInfo.InvariantCulture, nameRowFilter, paramNamePrefix);
            }
        }

        #endregion

        #region private methods

        private void TripStopParameters_Load(object sender, EventArgs e)
        {
            if (DesignMode == false)
            {
                addControlDataBindings();
            }
        }

        /// <summary>
        /// Builds the combo's items from the RevGeocodingSource values, then binds the combo and
        /// the two numeric boxes to their PARAMETER rows, disabling any control whose row is
        /// absent.
        /// </summary>
        private void addControlDataBindings()
        {
            List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
            foreach (object revGeocodingSource in Enum.GetValues(typeof(RevGeocodingSource)))
            {
                Type type = typeof(RevGeocodingSource);
                System.Reflection.FieldInfo fieldInfo = type.GetField(revGeocodingSource.ToString());
                object[] attr = fieldInfo.GetCustomAttributes(typeof(AssociatedExtraFeatureAttribute), true);
                if (attr == null || attr.Length == 0)
                {
                    // Prefix "P" and value 2 give key "2" and the resource name
                    // "P_RGEODATASOURCE_2" for the display text.
                    items.Add(new KeyValuePair<string, string>(((int)revGeocodingSource).ToString(),
                                    Resources.ResourceManager.GetString(
                                    string.Format(CultureInfo.InvariantCulture, "{0}_RGEODATASOURCE_{1}", paramNamePrefix, (int)revGeocodingSource))));
                }
                else
                {
                    // Starts true and is ANDed, so lacking any one listed extra feature hides the
                    // value.
                    bool authorized = true;
                    foreach (AssociatedExtraFeatureAttribute extrafeature in attr)
                    {
                        authorized &= UserRights.HasRightsToExtraFeature(UserRights.GetInstance(), extrafeature.ExtraFeature);
                    }
                    if (authorized)
                    {
                        items.Add(new KeyValuePair<string, string>(((int)revGeocodingSource).ToString(),
                                    Resources.ResourceManager.GetString(
                                    string.Format(CultureInfo.InvariantCulture, "{0}_RGEODATASOURCE_{1}", paramNamePrefix, (int)revGeocodingSource))));
                    }
                }
            }
            // DisplayMember and ValueMember are set before DataSource, so items show the resource
            // text and SelectedValue yields the Key string.
            RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox.DisplayMember = "Value";
            RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox.ValueMember = "Key";
            RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox.DataSource = items;

            // The binding uses the first row of this view; OnPropertyChanged writes back on each
            // selection.
            DataView dataView = new DataView(Parameters.Tables["PARAMETER"]);

            dataView.RowFilter = string.Format(CultureInfo.InvariantCulture, nameRowFilter, string.Format(CultureInfo.InvariantCulture, paramNameFormat,
                            paramNamePrefix, "RGEODATASOURCE"));

            RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox.DataBindings.Add("SelectedValue", dataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);

            if (dataView.Count == 0)
            {
                RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox.Enabled = false;
            }
            else
            {
                RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox.Enabled = true;
            }

            DataView dataView2;
            // The min and max rows are found by fixed names rather than by paramNamePrefix; a
            // binding is added only when the row exists.
            dataView2 = new DataView(Parameters.Tables["PARAMETER"], "Name='RP_MULTISENSORTEMPERATURE_MIN'", null, DataViewRowState.CurrentRows);

            if (dataView2.Count > 0)
            {
                this.minNumericUpDown.Enabled = true;
                this.minNumericUpDown.DataBindings.Add("Value", dataView2, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                this.minNumericUpDown.Enabled = false;
            }

            DataView dataView3;
            dataView3 = new DataView(Parameters.Tables["PARAMETER"], "Name='RP_MULTISENSORTEMPERATURE_MAX'", null, DataViewRowState.CurrentRows);

            if (dataView3.Count > 0)
            {
                this.maxNumericUpDown.Enabled = true;
                this.maxNumericUpDown.DataBindings.Add("Value", dataView3, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged);
            }
            else
            {
                this.maxNumericUpDown.Enabled = false;
            }
        }

        /// <summary>
        /// For each button, looks up the row named by prefix plus Tag; enabled only when that row's
        /// ClientId or LoginId is not DBNull, and disabled when no row matches.
        /// </summary>
        private void checkEnabledResetButtons()
        {
            foreach (Button button in resetButtons) 
            {
                DataRow[] rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, button.Tag));

                if (rows.Length > 0)
                {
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
        /// Used to disable every reset button while a reset runs.
        /// </summary>
        private void enableResetButtons(bool enable)
        {
            foreach (Button button in resetButtons)
            {
                button.Enabled = enable;
            }
        }

        /// <summary>
        /// Turns the stored string into a decimal via a current-culture TryParse; an unparsable
        /// value is left unchanged.
        /// </summary>
        private void decimal_Format(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(decimal))
            {
                decimal value;
                if (decimal.TryParse(e.Value.ToString(), out value))
                {
                    e.Value = value;
                }
            }
        }

        /// <summary>
        /// Writes a decimal back as a string using the current culture.
        /// </summary>
        private void decimal_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string))
            {
                if (e.Value is decimal)
                {
                    e.Value = e.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Reads the stored value as invariant-culture kilometres and converts it to display units
        /// through Report.CurrentDisplayUnitsConverter.
        /// </summary>
        private void distance_Format(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(decimal))
            {
                decimal value;
                if (decimal.TryParse(e.Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                {
                    e.Value = (decimal)Report.CurrentDisplayUnitsConverter.DisplayUnitsFromKm((double)value);
                }
            }
        }

        /// <summary>
        /// Converts display units back to kilometres and rounds to a whole number; Math.Round
        /// rounds halves to even, so 12.5 km stores "12" and 13.5 km stores "14".
        /// </summary>
        private void distance_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string))
            {
                if (e.Value is decimal)
                {
                    e.Value = Math.Round(Report.CurrentDisplayUnitsConverter.KmFromDisplayUnits((double)(decimal)e.Value), 0).ToString("0", CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Writes the new selection into its row at once.
        /// </summary>
        private void Control_SelectedValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "SelectedValue");
        }

        private void Control_ValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "Value");
        }

        /// <summary>
        /// Finds the row for the sender's Tag, disables all reset buttons, then calls base Reset on
        /// it; the finally block re-derives each button's state even if Reset throws.
        /// </summary>
        private void resetButton_Click(object sender, EventArgs e)
        {
            Control control = sender as Control;

            if (control != null)
            {
                DataRow[] rows = Parameters.Tables["PARAMETER"].Select(GetRowFilter(paramNamePrefix, control.Tag));

                if (rows.Length > 0)
                {
                    try
                    {
                        enableResetButtons(false);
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
        /// Lays out a three-row table of label, editor and reset button; the reset buttons' Tags
        /// "RGEODATASOURCE", "MIN" and "MAX" are the suffixes GetRowFilter appends. In
        /// decimal(int[]) the last element holds scale and sign, so the numeric boxes step by 0.1
        /// within -1000 to 1000, showing two decimals.
        /// </summary>
        private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiSensorTemperatureParameters));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox = new System.Windows.Forms.ComboBox();
			this.resetButton3 = new System.Windows.Forms.Button();
			this.RGEODATASOURCEComboBox = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.minNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.maxNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.groupBox1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.minNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.maxNumericUpDown)).BeginInit();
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
			this.tableLayoutPanel1.Controls.Add(this.button2, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.button1, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.resetButton3, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.RGEODATASOURCEComboBox, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.minNumericUpDown, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.maxNumericUpDown, 1, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// button2
			// 
			resources.ApplyResources(this.button2, "button2");
			this.button2.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.button2.Name = "button2";
			this.button2.Tag = "MAX";
			this.button2.UseVisualStyleBackColor = true;
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.button1.Name = "button1";
			this.button1.Tag = "MIN";
			this.button1.UseVisualStyleBackColor = true;
			// 
			// RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox
			// 
			resources.ApplyResources(this.RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox, "RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox");
			this.RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox.FormattingEnabled = true;
			this.RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox.Name = "RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox";
			this.RP_MUSLTISENSORTEMPERATURE_RGEODATASOURCEComboBox.SelectedIndexChanged += new System.EventHandler(this.dataSourceComboBox_SelectedIndexChanged);
			// 
			// resetButton3
			// 
			resources.ApplyResources(this.resetButton3, "resetButton3");
			this.resetButton3.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
			this.resetButton3.Name = "resetButton3";
			this.resetButton3.Tag = "RGEODATASOURCE";
			this.resetButton3.UseVisualStyleBackColor = true;
			// 
			// RGEODATASOURCEComboBox
			// 
			resources.ApplyResources(this.RGEODATASOURCEComboBox, "RGEODATASOURCEComboBox");
			this.RGEODATASOURCEComboBox.Name = "RGEODATASOURCEComboBox";
			this.RGEODATASOURCEComboBox.Tag = "RGEODATASOURCE";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// minNumericUpDown
			// 
			resources.ApplyResources(this.minNumericUpDown, "minNumericUpDown");
			this.minNumericUpDown.DecimalPlaces = 2;
			this.minNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.minNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.minNumericUpDown.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
			this.minNumericUpDown.Name = "minNumericUpDown";
			this.minNumericUpDown.ValueChanged += new System.EventHandler(this.minNumericUpDown_ValueChanged);
			// 
			// maxNumericUpDown
			// 
			resources.ApplyResources(this.maxNumericUpDown, "maxNumericUpDown");
			this.maxNumericUpDown.DecimalPlaces = 2;
			this.maxNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			this.maxNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
			this.maxNumericUpDown.Minimum = new decimal(new int[] {
            1000,
            0,
            0,
            -2147483648});
			this.maxNumericUpDown.Name = "maxNumericUpDown";
			this.maxNumericUpDown.ValueChanged += new System.EventHandler(this.maxNumericUpDown_ValueChanged);
			// 
			// MultiSensorTemperatureParameters
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.groupBox1);
			this.Name = "MultiSensorTemperatureParameters";
			this.ResetButtonVisible = true;
			this.Controls.SetChildIndex(this.cancelButton, 0);
			this.Controls.SetChildIndex(this.okButton, 0);
			this.Controls.SetChildIndex(this.resetButton, 0);
			this.Controls.SetChildIndex(this.applyButton, 0);
			this.Controls.SetChildIndex(this.groupBox1, 0);
			this.groupBox1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.minNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.maxNumericUpDown)).EndInit();
			this.ResumeLayout(false);

        }

        /// <summary>
        /// Empty; selection changes are written by Control_SelectedValueChanged instead.
        /// </summary>
        private void dataSourceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Routes to Control_ValueChanged, which writes the "Value" binding into its row.
        /// </summary>
        private void minNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Control_ValueChanged(sender, e);
        }

        /// <summary>
        /// Same path as the min box, for the max row.
        /// </summary>
        private void maxNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            Control_ValueChanged(sender, e);
        }


        #endregion
        
    }
}
