/*
 * Report-parameter panel that lets the user pick a distance calculation source and a reverse
 * geocoding source, and stores each choice in the PARAMETER table of the inherited Parameters data
 * set under a name built from a prefix. The prefix constructor wires the events: on Load it fills
 * both combo boxes and binds their SelectedValue to a filtered DataView over the row named
 * prefix_DISTCALCDATASOURCE or prefix_RGEODATASOURCE, and each selection change is written
 * straight back to that row. Two reset buttons, linked to their parameter by Tag, pass the
 * matching row to the base Reset. Their enabled state is recomputed after a reset and whenever the
 * base reports changed parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Telleza.Common;

namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// Only the constructor taking a prefix wires loading, writing and resetting; the parameterless
    /// one just builds the controls.
    /// </summary>
    public class DistGeoParameters : ReportParametersBase
    {
        /// <summary>
        /// Row filter used by both DataTable.Select and DataView.RowFilter; the name sits inside
        /// single quotes, so it matches one parameter name exactly.
        /// </summary>
        protected const string nameRowFilter = "Name = '{0}'";
        /// <summary>
        /// Joins prefix and suffix with an underscore, e.g. prefix "TRIP" and suffix
        /// "RGEODATASOURCE" give "TRIP_RGEODATASOURCE".
        /// </summary>
        protected const string paramNameFormat = "{0}_{1}";

        /// <summary>
        /// Reset buttons whose Tag holds the parameter-name suffix they restore; filled only by the
        /// prefix constructor, so it is null after the parameterless one.
        /// </summary>
        protected List<Button> resetButtons;

        /// <summary>
        /// Leading part of every parameter name this panel reads and writes, and of the resource
        /// keys for geocoding source labels.
        /// </summary>
        private string paramNamePrefix;
        private System.Windows.Forms.ComboBox RP_DISTANCEDATASOURCE_Cmb;
        private System.Windows.Forms.Label distanceDataSourceLabel;
        private System.Windows.Forms.ComboBox RP_RGEODATASOURCE_Cmb;
        private System.Windows.Forms.Label geodatasourceLabel;
        private System.Windows.Forms.Button resetButton2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Button resetButton1;

        public DistGeoParameters()
        {
            InitializeComponent();
        }

        public DistGeoParameters(string paramNamePrefix) :
            this()
        {
            this.paramNamePrefix = paramNamePrefix;

            // Bindings are built at Load rather than here, and are skipped in the designer,
            // because they read the PARAMETER table from Parameters.
            Load += delegate(object sender, EventArgs e)
            {
                if (!this.DesignMode)
                {
                    AddControlDataBindings();
                }
            };

            resetButtons = new List<Button>();

            resetButtons.AddRange(new Button[] {
                this.resetButton1, this.resetButton2
            });

            foreach (Button resetButton in resetButtons)
            {
                resetButton.Click += new System.EventHandler(this.resetButton_Click);
            }

            // Detaches the Click handlers attached in this constructor when the form closes.
            FormClosing += delegate(object sender, FormClosingEventArgs e)
            {
                foreach (Button resetButton in resetButtons)
                {
                    resetButton.Click -= new System.EventHandler(this.resetButton_Click);
                }
            };

            // Do other events
            this.RP_DISTANCEDATASOURCE_Cmb.SelectedValueChanged += delegate(object sender, EventArgs e)
            {
                // Pushes each new selection into the bound parameter row at once, through
                // WriteValueToDataSource.
                WriteValueToDataSource(sender as Control, "SelectedValue");
            };

            this.RP_RGEODATASOURCE_Cmb.SelectedValueChanged += delegate(object sender, EventArgs e)
            {
                WriteValueToDataSource(sender as Control, "SelectedValue");
            };
        }

        /// <summary>
        /// Fills both combo boxes and binds each one to the PARAMETER row for its setting; each
        /// item list is assigned as DataSource before SelectedValue is bound, so the bound value
        /// has items to match against.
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

            // Here the Key is the text shown to the user and the Value ("1", "2" or "3") is what
            // gets stored in ParamValue.
            RP_DISTANCEDATASOURCE_Cmb.DisplayMember = "Key";
            RP_DISTANCEDATASOURCE_Cmb.ValueMember = "Value";
            RP_DISTANCEDATASOURCE_Cmb.DataSource = distanceCalcSourceList;
            // The view keeps only rows named prefix_DISTCALCDATASOURCE; WriteValueToDataSource
            // later ends the edit on its first row.
            DataView distCalcSourceView = new DataView(this.Parameters.Tables["PARAMETER"]);
            distCalcSourceView.RowFilter =
                    String.Format(System.Globalization.CultureInfo.InvariantCulture, nameRowFilter,
                        String.Format(System.Globalization.CultureInfo.InvariantCulture, paramNameFormat,
                                paramNamePrefix, "DISTCALCDATASOURCE")
                    );

            RP_DISTANCEDATASOURCE_Cmb.DataBindings.Add("SelectedValue",
                distCalcSourceView, "ParamValue", false,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // When no matching row exists, nothing is bound to show, so a selection is set
            // directly on the combo box.
            if (distCalcSourceView.Count == 0)
                RP_DISTANCEDATASOURCE_Cmb.SelectedValue = 0;

            /* List reverse geocoding sources which need no extra features,
             * or whose extra features the user has rights to. */
            List<KeyValuePair<string, string>> rgeoSourceDict = new List
                <KeyValuePair<string, string>>();
            // Each enum member becomes an item keyed by its integer value as text, and its label
            // is read from the resource key prefix_RGEODATASOURCE_n, e.g. "TRIP_RGEODATASOURCE_2"
            // for value 2.
            foreach (object enumVal in Enum.GetValues(typeof(RevGeocodingSource)))
            {
                Type type = typeof(RevGeocodingSource);
                FieldInfo memberInfo = type.GetField(enumVal.ToString());
                // Members without AssociatedExtraFeatureAttribute are always listed; members with
                // it are listed only if the rights check passes for every attached feature.
                Object[] attributes = memberInfo.GetCustomAttributes(typeof(AssociatedExtraFeatureAttribute), true);
                if (attributes == null || attributes.Length == 0)
                {
                    rgeoSourceDict.Add(new KeyValuePair<string, string>(((int)enumVal).ToString(),
                    Properties.Resources.ResourceManager.GetString(String.Format(CultureInfo.InvariantCulture,
                    "{0}_RGEODATASOURCE_{1}", paramNamePrefix, (int)enumVal))));
                }
                else
                {
                    // Starts true and is ANDed with each feature check, so a single failing
                    // feature leaves the source out.
                    Boolean rightsExist = true;
                    foreach (Object attribute in attributes)
                    {
                        AssociatedExtraFeatureAttribute extraFeatureAttr =
                            (AssociatedExtraFeatureAttribute)attribute;
                        rightsExist &= UserRights.HasRightsToExtraFeature(UserRights.GetInstance(), extraFeatureAttr.ExtraFeature);
                    }
                    if (rightsExist)
                        rgeoSourceDict.Add(new KeyValuePair<string, string>(((int)enumVal).ToString(),
                            Properties.Resources.ResourceManager.GetString(String.Format(CultureInfo.InvariantCulture,
                            "{0}_RGEODATASOURCE_{1}", paramNamePrefix, (int)enumVal))));
                }
            }
            // Unlike in the distance list, Key here is the stored value and Value is the label
            // shown.
            RP_RGEODATASOURCE_Cmb.DisplayMember = "Value";
            RP_RGEODATASOURCE_Cmb.ValueMember = "Key";
            RP_RGEODATASOURCE_Cmb.DataSource = rgeoSourceDict;


            DataView rgeoDataSourceView = new DataView(this.Parameters.Tables["PARAMETER"]);
            rgeoDataSourceView.RowFilter =
                    String.Format(System.Globalization.CultureInfo.InvariantCulture, nameRowFilter,
                        String.Format(System.Globalization.CultureInfo.InvariantCulture, paramNameFormat,
                        paramNamePrefix, "RGEODATASOURCE")
                    );

            RP_RGEODATASOURCE_Cmb.DataBindings.Add("SelectedValue",
                rgeoDataSourceView, "ParamValue", false,
                System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // Without a matching parameter row there is nowhere to store a choice, so the combo
            // box is disabled.
            if (rgeoDataSourceView.Count == 0)
            {
                RP_RGEODATASOURCE_Cmb.Enabled = false;
            }
            else
            {
                RP_RGEODATASOURCE_Cmb.Enabled = true;
            }
        }

        /// <summary>
        /// Copies the control's property into its bound DataView row, commits the edit on the
        /// view's first row and refreshes the base ParametersBindingSource's currency manager so
        /// other bindings see the change. It does nothing for a null control, a missing binding or
        /// an empty view, and it expects the binding's DataSource to be a DataView, as
        /// AddControlDataBindings sets up.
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
        /// Builds the Select filter for a reset button: with tag "RGEODATASOURCE" and prefix "TRIP"
        /// it gives "Name = 'TRIP_RGEODATASOURCE'", and with a null or empty tag the prefix alone
        /// is the name, "Name = 'TRIP'".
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

        /// <summary>
        /// Sets every reset button at once; used to disable them all while a reset runs.
        /// </summary>
        private void enableResetButtons(bool enable)
        {
            foreach (Button button in resetButtons)
                button.Enabled = enable;
        }

        /// <summary>
        /// Checks the parameter table to see if a parameter was ever changed,
        /// so that the reset button would be enabled or disabled according to that info.
        /// </summary>         
        private void checkEnabledResetButtons()
        {
            // A button is enabled only when its parameter row exists and has a non-null ClientId
            // or LoginId; a row where both are DBNull, or no row at all, disables it.
            foreach (Button button in resetButtons)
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
        /// Resets the parameter named by the clicked button's Tag by passing the first matching row
        /// to the base Reset; a click whose Tag matches no row does nothing.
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
                        // Buttons stay disabled while the reset runs, and the finally block
                        // recomputes their state even if Reset throws.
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
            // Base handling runs first, then the button state is recomputed from the updated
            // table.
            base.OnParametersChanged();
            this.checkEnabledResetButtons();
        }
        
        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not when called with
            // disposing false.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Designer container of components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Designer generated code

        /// <summary>
        /// Designer layout; the Tag set on each reset button here is the suffix GetRowFilter looks
        /// up: "DISTCALCDATASOURCE" for resetButton1 and "RGEODATASOURCE" for resetButton2.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DistGeoParameters));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.geodatasourceLabel = new System.Windows.Forms.Label();
            this.resetButton1 = new System.Windows.Forms.Button();
            this.RP_DISTANCEDATASOURCE_Cmb = new System.Windows.Forms.ComboBox();
            this.distanceDataSourceLabel = new System.Windows.Forms.Label();
            this.RP_RGEODATASOURCE_Cmb = new System.Windows.Forms.ComboBox();
            this.resetButton2 = new System.Windows.Forms.Button();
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
            this.tableLayoutPanel1.Controls.Add(this.geodatasourceLabel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.resetButton1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.RP_DISTANCEDATASOURCE_Cmb, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.distanceDataSourceLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.RP_RGEODATASOURCE_Cmb, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.resetButton2, 2, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // geodatasourceLabel
            // 
            resources.ApplyResources(this.geodatasourceLabel, "geodatasourceLabel");
            this.geodatasourceLabel.Name = "geodatasourceLabel";
            // 
            // resetButton1
            // 
            resources.ApplyResources(this.resetButton1, "resetButton1");
            this.resetButton1.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton1.Name = "resetButton1";
            this.resetButton1.Tag = "DISTCALCDATASOURCE";
            this.resetButton1.UseVisualStyleBackColor = true;
            this.resetButton1.Click += new System.EventHandler(this.resetButton_Click);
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
            // RP_RGEODATASOURCE_Cmb
            // 
            resources.ApplyResources(this.RP_RGEODATASOURCE_Cmb, "RP_RGEODATASOURCE_Cmb");
            this.RP_RGEODATASOURCE_Cmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RP_RGEODATASOURCE_Cmb.FormattingEnabled = true;
            this.RP_RGEODATASOURCE_Cmb.Name = "RP_RGEODATASOURCE_Cmb";
            // 
            // resetButton2
            // 
            resources.ApplyResources(this.resetButton2, "resetButton2");
            this.resetButton2.Image = global::Telleza.Reporting.Reports.Properties.Resources.Edit_UndoHS;
            this.resetButton2.Name = "resetButton2";
            this.resetButton2.Tag = "RGEODATASOURCE";
            this.resetButton2.UseVisualStyleBackColor = true;
            this.resetButton2.Click += new System.EventHandler(this.resetButton_Click);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "DistGeoParameters";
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

        #endregion
    }
}
