/*
 * Builds the query panel for the speedometer rewind report. On top of the inherited time range, it
 * lets the user pick either objects from a grouped tree or drivers from a checked combo box, plus
 * a minimum difference value. SetData fills both pickers from the OBJECT and DRIVER tables of the
 * returned data set and re-selects the objects listed in INITQUERYDATA. The two check edits enable
 * or disable the picker stored in their Tag. SetRequestParameters reads that state: it sends
 * object ids when the tree is visible and enabled, otherwise any checked driver ids, and in every
 * case the minimum difference.
 */
namespace Telleza.Reporting.Reports
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using Common;
    using DevExpress.XtraEditors.Controls;

    /// <summary>
    /// Speedometer rewind report query panel.
    /// </summary>
    public class QueryPanelWithDateTimeAndMultipleObjectsRewind : QueryPanelWithTimeRange
    {
        private string _reportId;

        #region Components

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.CheckEdit driversCheckEdit;
        protected DevExpress.XtraEditors.CheckedComboBoxEdit driversComboBoxEdit;
        private DevExpress.XtraEditors.CheckEdit objectsCheckEdit;
        private Label label1;
        private NumericUpDown minDifferenceNumericUpDown;
        /// <summary>
        /// Object picker; its SelectedItems holds object ids, both for restoring an earlier
        /// selection and for building the ObjectId parameters.
        /// </summary>
        private Jalterex.DevExpressExtensions.Controls.GroupedUnitTree groupedUnitTree;

        #endregion

        /// <summary>
        /// Speedometer rewind report query panel constructor.
        /// </summary>
        public QueryPanelWithDateTimeAndMultipleObjectsRewind()
        {
            InitializeComponent();
            this.requireData = true;
            this.requireInitialQueryData = true;

            // If, during query, DB returns any object informaiton, which was used previously
            // as request parameter, that object is marked as selected
            this.requireInitialQueryData = true;
            
            // Must run after InitializeComponent, since it subscribes to and tags controls created
            // there.
            this.InitRadioButtons();

            // Init minimal difference control every time on query panel initialization.
            // The default one should be 20 km/h.
            this.minDifferenceNumericUpDown.Minimum = 0;
            // Minimum and Maximum are set before Value because NumericUpDown throws
            // ArgumentOutOfRangeException for a Value outside its current range.
            this.minDifferenceNumericUpDown.Maximum = 10000;
            this.minDifferenceNumericUpDown.Value = 20;            
        }

        /// <summary>
        /// Delegates all control setup to the parameterless constructor, then only records the
        /// report id.
        /// </summary>
        public QueryPanelWithDateTimeAndMultipleObjectsRewind(string reportId)
            : this()
        {
            this._reportId = reportId;
        }

        /// <summary>
        /// QueryPanelWithDateTimeAndMultipleObjectsRewind constructor for user to be able to specify which controls he would need.
        /// </summary>
        /// <param name="queryPanelFlags"> Query Panel Flags Object </param>
        ///
        public QueryPanelWithDateTimeAndMultipleObjectsRewind(QueryPanelFlags queryPanelFlags)
            : this()
        {
            // A control group is shown only when its flag bit is set; for example, passing Objects
            // alone hides both the driver check edit and the driver combo box.
            var objectsEnabled = (queryPanelFlags & QueryPanelFlags.Objects) == QueryPanelFlags.Objects;
            this.objectsCheckEdit.Visible = this.groupedUnitTree.Visible = objectsEnabled;

            var driversEnabled = (queryPanelFlags & QueryPanelFlags.Drivers) == QueryPanelFlags.Drivers;
            this.driversCheckEdit.Visible = this.driversComboBoxEdit.Visible = driversEnabled;

            // With both pickers visible, the check edits use the check-box look; with one visible,
            // they are drawn as radio buttons. Their shared RadioGroupIndex of 0 from
            // InitializeComponent keeps them mutually exclusive either way.
            if (objectsEnabled && driversEnabled)
                this.objectsCheckEdit.Properties.CheckStyle = this.driversCheckEdit.Properties.CheckStyle = CheckStyles.Default;
            else
                this.objectsCheckEdit.Properties.CheckStyle = this.driversCheckEdit.Properties.CheckStyle = CheckStyles.Radio;

            // Driver selection requires service version 3.2.0.19
            if (!SessionData.IsValidServiceVersion(3, 2, 0, 19))
                this.driversCheckEdit.Enabled = false;
        }

        /// <summary>
        /// Each check edit stores the picker it controls in its Tag, which
        /// OnRadioButtonCheckedChanged reads to enable or disable that picker, so a new toggle and
        /// picker pair needs both lines here.
        /// </summary>
        private void InitRadioButtons()
        {
            this.objectsCheckEdit.CheckedChanged += this.OnRadioButtonCheckedChanged;
            this.objectsCheckEdit.Tag = this.groupedUnitTree;

            this.driversCheckEdit.CheckedChanged += this.OnRadioButtonCheckedChanged;
            this.driversCheckEdit.Tag = this.driversComboBoxEdit;
        }

        /// <summary>
        /// A null data set is stored but leaves both pickers untouched.
        /// </summary>
        public override void SetData(DataSet queryDatas)
        {
            this.QueryData = queryDatas;

            if (this.QueryData != null)
            {
                if (this.QueryData.Tables.Contains("OBJECT"))
                    this.groupedUnitTree.Init(this.QueryData);

                if (this.QueryData.Tables.Contains("DRIVER"))
                {
                    // Sorting the default view by Name and copying it with ToTable hands
                    // GetDriverList the drivers in name order; the table needs Name and DriverId
                    // columns.
                    this.QueryData.Tables["DRIVER"].DefaultView.Sort = "Name";
                    this.driversComboBoxEdit.Properties.DisplayMember = "Key";
                    this.driversComboBoxEdit.Properties.ValueMember = "Value";
                    this.driversComboBoxEdit.Properties.DataSource =
                        this.GetDriverList(this.QueryData.Tables["DRIVER"].DefaultView.ToTable());
                }

                // The table indexer returns null for a missing name, so without INITQUERYDATA no
                // earlier selection is restored.
                DataTable initQueryData = this.QueryData.Tables["INITQUERYDATA"];
                if (initQueryData == null)
                    return;

                // Rows whose first column starts with ObjectId hold a previously sent object id in
                // their second column, which must be an int for the cast.
                List<int> objects = (from DataRow r in initQueryData.Rows
                                     where r[0].ToString().StartsWith("ObjectId")
                                     select (int)r[1]).ToList();
                if (objects.Count > 0)
                    this.groupedUnitTree.SelectedItems = objects;
            }
        }

        /// <summary>
        /// Set query panel request parameters.
        /// </summary>
        protected override void SetRequestParameters()
        {
            // Runs first so the inherited time range parameters are set before the ones below.
            base.SetRequestParameters();

            List<IParameter> requestParams = new List<IParameter>();
            // The tree takes priority: while it is visible and enabled, drivers are ignored even
            // if some are checked.
            if (this.groupedUnitTree.Visible && this.groupedUnitTree.Enabled)
            {
                // Object selection
                List<int> objs = this.groupedUnitTree.SelectedItems.ToList();
                // Selected objects 7, 9 and 12 give ObjectId0=7, ObjectId1=9 and ObjectId2=12; an
                // empty selection sends a single ObjectId of -1 instead.
                if (objs.Any())
                    requestParams.AddRange(objs.Select((item, i) => new Parameter($"ObjectId{i}", typeof(int), ParameterType.Output, item)));
                else
                    requestParams.Add(new Parameter("ObjectId", typeof(int), ParameterType.Output, -1));
            }
            // Driver selection
            else if (this.driversComboBoxEdit.EditValue != null && this.driversCheckEdit.Checked)
            {
                // The counter is captured by the lambda and incremented as AddRange enumerates, so
                // checked drivers become DriverId0, DriverId1 and so on, in check-list order.
                int i = 0;
                requestParams.AddRange(this.driversComboBoxEdit.Properties.Items.GetCheckedValues().Cast<object>().Select(item => new Parameter($"DriverId{i++}", typeof(int), ParameterType.Output, (int)item)));
            }

            // Added after both branches, so it is sent whichever picker is active, and also when
            // neither is.
            requestParams.Add(new Parameter("RP_SPEEDOMETERREWIND_MINIMUMDIFFERENCE", typeof(int), ParameterType.Output, this.minDifferenceNumericUpDown.Value));

            this.InsertOrUpdateRequestParameters(requestParams);
        }

        protected override void SetReportDocumentFields()
        {
            base.SetReportDocumentFields();
        }

        /// <summary>
        /// Takes given input - driver table - and creates pairs of driver name and id
        /// </summary>
        private KeyValuePair<string, int>[] GetDriverList(DataTable driverTable)
        {
            // The Name column becomes the display Key and DriverId the Value, matching the
            // DisplayMember and ValueMember set in SetData; a DBNull DriverId would fail the int
            // cast.
            return (from DataRow row in driverTable.Rows
                    select
                        new KeyValuePair<string, int>(row["Name"].ToString(), (int)row["DriverId"])).ToArray();
        }

        private void OnRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            // The sender's Tag must be a Control, as set in InitRadioButtons; the picker is
            // enabled exactly while its check edit is checked.
            DevExpress.XtraEditors.CheckEdit control = (DevExpress.XtraEditors.CheckEdit)sender;
            ((Control)control.Tag).Enabled = control.Checked;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelWithDateTimeAndMultipleObjectsRewind));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.driversCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.driversComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.objectsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.minDifferenceNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupedUnitTree = new Jalterex.DevExpressExtensions.Controls.GroupedUnitTree();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.driversCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.minDifferenceNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // timeTo
            // 
            resources.ApplyResources(this.timeTo, "timeTo");
            // 
            // timeFrom
            // 
            resources.ApplyResources(this.timeFrom, "timeFrom");
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            // 
            // dateTo
            // 
            resources.ApplyResources(this.dateTo, "dateTo");
            // 
            // dateFrom
            // 
            resources.ApplyResources(this.dateFrom, "dateFrom");
            // 
            // groupBox1
            // 
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.SetChildIndex(this.dateTo, 0);
            this.groupBox1.Controls.SetChildIndex(this.timeTo, 0);
            this.groupBox1.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.groupBox1.Controls.SetChildIndex(this.label3, 0);
            this.groupBox1.Controls.SetChildIndex(this.timeFrom, 0);
            this.groupBox1.Controls.SetChildIndex(this.dateFrom, 0);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupedUnitTree, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.driversCheckEdit, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.driversComboBoxEdit, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.objectsCheckEdit, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.minDifferenceNumericUpDown, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // driversCheckEdit
            // 
            resources.ApplyResources(this.driversCheckEdit, "driversCheckEdit");
            this.driversCheckEdit.Name = "driversCheckEdit";
            this.driversCheckEdit.Properties.AutoWidth = true;
            this.driversCheckEdit.Properties.Caption = resources.GetString("driversCheckEdit.Properties.Caption");
            this.driversCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.driversCheckEdit.Properties.RadioGroupIndex = 0;
            this.driversCheckEdit.TabStop = false;            
            // 
            // driversComboBoxEdit
            // 
            resources.ApplyResources(this.driversComboBoxEdit, "driversComboBoxEdit");
            this.driversComboBoxEdit.Name = "driversComboBoxEdit";
            this.driversComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("driversComboBoxEdit.Properties.Buttons"))))});
            // 
            // objectsCheckEdit
            // 
            resources.ApplyResources(this.objectsCheckEdit, "objectsCheckEdit");
            this.objectsCheckEdit.Name = "objectsCheckEdit";
            this.objectsCheckEdit.Properties.AutoWidth = true;
            this.objectsCheckEdit.Properties.Caption = resources.GetString("objectsCheckEdit.Properties.Caption");
            this.objectsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Default;
            this.objectsCheckEdit.Properties.RadioGroupIndex = 0;

            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // minDifferenceNumericUpDown
            // 
            resources.ApplyResources(this.minDifferenceNumericUpDown, "minDifferenceNumericUpDown");
            this.minDifferenceNumericUpDown.Name = "minDifferenceNumericUpDown";
            // 
            // groupedUnitTree
            // 
            resources.ApplyResources(this.groupedUnitTree, "groupedUnitTree");
            this.groupedUnitTree.Name = "groupedUnitTree";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.MinimumSize = new System.Drawing.Size(729, 45);
            this.Name = "QueryPanelWithDateTimeAndMultipleObjectsRewind";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.driversCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objectsCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.minDifferenceNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
