/*
 * Edits one report parameter, the driver identification source, by binding a combo box to one row
 * of the inherited Parameters "PARAMETER" table and offering a reset button for that row. The
 * prefix constructor stores the name prefix and hooks Load, the combo's change event and the reset
 * button list. The bindings are built on Load, so Parameters must be filled by then. Each
 * selection is written back into the row and committed at once. After every parameter change, the
 * reset button is enabled only while the matching row has a ClientId or LoginId, and a click hands
 * that row to the base Reset method.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;

namespace Telleza.Reporting.Reports
{
    [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "RP")]
    public class DynamicParameters : ReportParametersBase
    {
        protected const string NameRowFilter = "Name = '{0}'";
        /// <summary>
        /// Joins prefix and suffix into a full parameter name, e.g. prefix "P" and suffix
        /// "DRIVERIDTYPE" give "P_DRIVERIDTYPE".
        /// </summary>
        protected const string ParamNameFormat = "{0}_{1}";
        /// <summary>
        /// Each button's Tag holds the parameter suffix it resets. Only the prefix constructors
        /// fill this list, so it is null after the parameterless constructor.
        /// </summary>
        protected List<SimpleButton> ResetButtons;
        private readonly string _paramNamePrefix;
        private IContainer components;

        protected GroupBox groupBox1;
        protected TableLayoutPanel tableLayoutPanel1;
        protected ToolTip toolTip;
        private SimpleButton resetButton1;
        private ComboBox RP_TRIPSTOP_DRIVERIDTYPEComboBox;
        private Label driverIdSourceLabel;

        public DynamicParameters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs after InitializeComponent through this(), so the controls exist before their events
        /// are hooked here.
        /// </summary>
        public DynamicParameters(string paramNamePrefix)
            : this()
        {
            _paramNamePrefix = paramNamePrefix;

            // Replaces the true value that InitializeComponent assigns to this inherited property.
            ResetButtonVisible = false;

            Load += TripStopParameters_Load;
            RP_TRIPSTOP_DRIVERIDTYPEComboBox.SelectedValueChanged += Control_SelectedValueChanged;
            ResetButtons = new List<SimpleButton> { resetButton1 };
        }

        public DynamicParameters(string paramNamePrefix, ReportParametersFlags paramFlags)
            : this(paramNamePrefix)
        {
            // The label, combo and reset button are shown together only when the
            // UseDriverIdentificationSource bit is set in paramFlags.
            driverIdSourceLabel.Visible =
                RP_TRIPSTOP_DRIVERIDTYPEComboBox.Visible =
                resetButton1.Visible = ((paramFlags & ReportParametersFlags.UseDriverIdentificationSource) != 0);
        }

        protected override void OnParametersChanged()
        {
            base.OnParametersChanged();
            // Runs after the base handling so the reset buttons follow the current row contents.
            CheckEnabledResetButtons();
        }

        /// <summary>
        /// Pushes the control's bound property into the first row of its DataView and ends the edit
        /// so the change is committed to the table. It then refreshes the shared binding source so
        /// other bindings see the value. It does nothing for a null control, a missing binding or
        /// an empty view. It assumes the binding's source is a DataView.
        /// </summary>
        protected void WriteValueToDataSource(Control control, string propertyName)
        {
            if (control != null
                && control.DataBindings[propertyName] != null
                && control.DataBindings[propertyName].DataSource != null
                && ((DataView)control.DataBindings[propertyName].DataSource).Count > 0)
            {
                control.DataBindings[propertyName].WriteValue();
                ((DataView)control.DataBindings[propertyName].DataSource)[0].EndEdit();

                ParametersBindingSource.CurrencyManager.Refresh();
            }
        }

        /// <summary>
        /// Example: prefix "P" with Tag "DRIVERIDTYPE" gives "Name = 'P_DRIVERIDTYPE'". A null Tag,
        /// or one whose text is empty, gives "Name = 'P'" and matches the bare prefix.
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

        private void TripStopParameters_Load(object sender, EventArgs e)
        {
            // DesignMode is true when the control is hosted in a designer, and there the parameter
            // table is not bound.
            if (!DesignMode)
            {
                AddControlDataBindings();
            }
        }

        private void AddControlDataBindings()
        {
            List<KeyValuePair<string, string>> dataSource;
            string rowFilter;

            // Keys are the integer enum values as invariant text, which is what SelectedValue
            // writes into ParamValue. The Tachograph text comes from resources, and the other two
            // entries show enum names.
            dataSource = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>(((int)DriverIdentificationType.Tachograph).ToString(CultureInfo.InvariantCulture), Properties.Resources.Tachograph),
                new KeyValuePair<string, string>(((int)DriverIdentificationType.iButton).ToString(CultureInfo.InvariantCulture), DriverIdentificationType.iButton.ToString()),
                new KeyValuePair<string, string>(((int)DriverIdentificationType.iButton2).ToString(CultureInfo.InvariantCulture), DriverIdentificationType.iButton2.ToString())
            };
            // Yields the same filter that GetRowFilter builds from resetButton1's Tag, so the
            // combo and its reset button address one row.
            rowFilter = String.Format(CultureInfo.InvariantCulture, "Name = '{0}'", String.Format(CultureInfo.InvariantCulture, "{0}_{1}", _paramNamePrefix, "DRIVERIDTYPE"));
            AddComboBoxDataBindings(RP_TRIPSTOP_DRIVERIDTYPEComboBox, dataSource, rowFilter);
        }

        /// <summary>
        /// DisplayMember and ValueMember are set before DataSource so the list binds with those
        /// members at once. The DataView shows only the filtered row, and SelectedValue is written
        /// to it on every property change.
        /// </summary>
        private void AddComboBoxDataBindings(ComboBox comboBox, List<KeyValuePair<string, string>> dataSource, string rowFilter)
        {
            comboBox.DisplayMember = "Value";
            comboBox.ValueMember = "Key";
            comboBox.DataSource = dataSource;

            DataView dataView = new DataView(Parameters.Tables["PARAMETER"])
            {
                RowFilter = rowFilter
            };
            comboBox.DataBindings.Add(new Binding("SelectedValue", dataView, "ParamValue", false, DataSourceUpdateMode.OnPropertyChanged));
            // With no matching row there is nothing to edit, so the combo stays disabled.
            comboBox.Enabled = (dataView.Count != 0);
        }

        /// <summary>
        /// Binds Value to ParamValue through decimal_Format and decimal_Parse, which convert
        /// between the text in the row and the decimal the control needs. The control is disabled
        /// when no row matches.
        /// </summary>
        private void AddNumericUpDownDataBindings(NumericUpDown numericUpDown, string rowFilter)
        {
            DataView dataView = new DataView(Parameters.Tables["PARAMETER"])
            {
                RowFilter = rowFilter
            };
            Binding binding = new Binding("Value", dataView, "ParamValue", true, DataSourceUpdateMode.OnPropertyChanged);
            binding.Parse += decimal_Parse;
            binding.Format += decimal_Format;
            numericUpDown.DataBindings.Add(binding);
            numericUpDown.Enabled = (dataView.Count != 0);
        }

        /// <summary>
        /// A button is enabled only when its row exists and the first match has a non-null ClientId
        /// or LoginId. Otherwise, including when no row matches, it is disabled.
        /// </summary>
        private void CheckEnabledResetButtons()
        {
            foreach (SimpleButton resetButton in ResetButtons)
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

        private void EnableResetButtons(bool enable)
        {
            foreach (SimpleButton resetButton in ResetButtons)
            {
                resetButton.Enabled = enable;
            }
        }

        #region Binding events

        /// <summary>
        /// Turns the row's text into a decimal using the current culture. If parsing fails, the
        /// value is left unchanged.
        /// </summary>
        private void decimal_Format(object sender, ConvertEventArgs e)
        {
            decimal decimalValue;
            if (e.DesiredType == typeof(decimal))
            {
                if (decimal.TryParse(e.Value.ToString(), out decimalValue))
                {
                    e.Value = decimalValue;
                }
            }
        }

        /// <summary>
        /// Stores a decimal back as text using the current culture.
        /// </summary>
        private void decimal_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is decimal)
            {
                e.Value = e.Value.ToString();
            }
        }

        /// <summary>
        /// Reads the stored value as invariant-culture kilometres and converts it to the report's
        /// current display units.
        /// </summary>
        private void distance_Format(object sender, ConvertEventArgs e)
        {
            decimal decimalValue;
            if (e.DesiredType == typeof(decimal))
            {
                if (decimal.TryParse(e.Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out decimalValue))
                {
                    e.Value = (decimal)Report.CurrentDisplayUnitsConverter.DisplayUnitsFromKm((double)decimalValue);
                }
            }
        }

        private void distance_Parse(object sender, ConvertEventArgs e)
        {
            if (e.DesiredType == typeof(string) && e.Value is decimal)
            {
                // Converts display units back to kilometres and rounds to a whole number.
                // Math.Round defaults to banker's rounding, so 12.5 is stored as "12" and 12.6 as
                // "13".
                e.Value = Math.Round(Report.CurrentDisplayUnitsConverter.KmFromDisplayUnits((double)(decimal)e.Value), 0).ToString("0", CultureInfo.InvariantCulture);
            }
        }

        private void Control_SelectedValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "SelectedValue");
        }

        private void Control_ValueChanged(object sender, EventArgs e)
        {
            WriteValueToDataSource(sender as Control, "Value");
        }

        /// <summary>
        /// Disables every reset button while Reset runs on the first matching row. The finally
        /// block re-evaluates the buttons even if Reset throws.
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

        #endregion |  Binding events |

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout places the label, combo and reset button in one table row. The reset
        /// button's Tag "DRIVERIDTYPE" is the suffix GetRowFilter uses to find the row it resets.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicParameters));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.resetButton1 = new SimpleButton();
            this.RP_TRIPSTOP_DRIVERIDTYPEComboBox = new ComboBox();
            this.driverIdSourceLabel = new Label();
            this.groupBox1 = new GroupBox();
            this.toolTip = new ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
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
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.RP_TRIPSTOP_DRIVERIDTYPEComboBox, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.driverIdSourceLabel, 0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "DRIVERIDTYPE";
            this.toolTip.SetToolTip(this.resetButton1, resources.GetString("resetButton1.ToolTip"));
            this.resetButton1.Click += new EventHandler(resetButton_Click);
            // 
            // RP_TRIPSTOP_DRIVERIDTYPEComboBox
            // 
            resources.ApplyResources(this.RP_TRIPSTOP_DRIVERIDTYPEComboBox, "RP_TRIPSTOP_DRIVERIDTYPEComboBox");
            this.RP_TRIPSTOP_DRIVERIDTYPEComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.RP_TRIPSTOP_DRIVERIDTYPEComboBox.FormattingEnabled = true;
            this.RP_TRIPSTOP_DRIVERIDTYPEComboBox.Name = "RP_TRIPSTOP_DRIVERIDTYPEComboBox";
            // 
            // driverIdSourceLabel
            // 
            resources.ApplyResources(this.driverIdSourceLabel, "driverIdSourceLabel");
            this.driverIdSourceLabel.Name = "driverIdSourceLabel";
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // DynamicParameters
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "DynamicParameters";
            this.ResetButtonVisible = true;
            this.Controls.SetChildIndex(this.cancelButton, 0);
            this.Controls.SetChildIndex(this.okButton, 0);
            this.Controls.SetChildIndex(this.resetButton, 0);
            this.Controls.SetChildIndex(this.applyButton, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
