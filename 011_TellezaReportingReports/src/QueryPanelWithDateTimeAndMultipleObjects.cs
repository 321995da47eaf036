/*
 * A report query panel that adds object, driver, minimum speed and minimum time filters to a
 * date-time range, shows only the filters chosen by its flags, and turns the user's choices into
 * indexed request parameters. SetData fills the unit tree and the driver list from the query data
 * set and preselects objects listed in INITQUERYDATA. SetRequestParameters later reads the
 * controls back into the request. For the REPORT.WORKTIME report, both methods share the stored
 * threshold data set held in _parameters, which SetData loads first and SetRequestParameters
 * compares against, saves and reloads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Telleza.Common;

namespace Telleza.Reporting.Reports
{
	public class QueryPanelWithDateTimeAndMultipleObjects : QueryPanelWithTimeRange
	{
		private string _reportId;
		private readonly bool _filterByObjects;
		private readonly bool _filterByDrivers;
		private readonly bool _filterByMinSpeed;
		private readonly bool _filterByMinTime;
		/// <summary>
		/// Stored report parameters, kept with changes accepted so that GetChanges later holds only
		/// edits made after the last load or save.
		/// </summary>
		private DataSet _parameters; 

		public QueryPanelWithDateTimeAndMultipleObjects()
		{
			InitializeComponent();
			requireData = true;
			requireInitialQueryData = true;
			requireInitialQueryData = true;
			InitRadioButtons();
		}

		public QueryPanelWithDateTimeAndMultipleObjects(string reportId)
			: this()
		{
			_reportId = reportId;
		}

		/// <summary>
		/// A flag left unset hides its filter controls, because Init copies each flag straight into
		/// the Visible properties.
		/// </summary>
		public QueryPanelWithDateTimeAndMultipleObjects(QueryPanelFlags queryPanelFlags)
			: this()
		{
			_filterByObjects = (queryPanelFlags & QueryPanelFlags.Objects) != 0;
			_filterByDrivers = (queryPanelFlags & QueryPanelFlags.Drivers) != 0;
			_filterByMinSpeed = (queryPanelFlags & QueryPanelFlags.MinSpeed) != 0;
			_filterByMinTime = (queryPanelFlags & QueryPanelFlags.MinTimeInMinutes) != 0;
			Init();
		}

		private void Init()
		{
			objectsCheckEdit.Visible = groupedUnitTree.Visible = _filterByObjects;
			driversCheckEdit.Visible = driversComboBoxEdit.Visible = _filterByDrivers;
			labelMinSpeed.Visible = numericUpDownMinSpeed.Visible = _filterByMinSpeed;
			labelMinTime.Visible = numericUpDownMinTime.Visible = _filterByMinTime;
			// With both filters shown, standard check boxes let objects and drivers be checked at
			// the same time; otherwise the single visible filter uses the radio style.
			if (_filterByObjects && _filterByDrivers)
			{
				objectsCheckEdit.Properties.CheckStyle = driversCheckEdit.Properties.CheckStyle =
					DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			}
			else
			{
				objectsCheckEdit.Properties.CheckStyle = driversCheckEdit.Properties.CheckStyle =
					DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			}
			if (!SessionData.IsValidServiceVersion(3, 2, 0, 19))
			{
				driversCheckEdit.Enabled = false;
			}
		}

		private void InitRadioButtons()
		{
			objectsCheckEdit.CheckedChanged += OnRadioButtonCheckedChanged;
			// The Tag links each check box to the control it enables; OnRadioButtonCheckedChanged
			// reads it back.
			objectsCheckEdit.Tag = groupedUnitTree;
			driversCheckEdit.CheckedChanged += OnRadioButtonCheckedChanged;
			driversCheckEdit.Tag = driversComboBoxEdit;
		}

	    public override void SetData(DataSet queryDatas)
		{
			QueryData = queryDatas;
			// The stored thresholds are shown before the user can change them, so a run saves only
			// a threshold the user changed.
			if (_filterByMinSpeed && _filterByMinTime && Report != null && Report.ReportDescription.ReportId == "REPORT.WORKTIME")
			{
				_parameters = Report.IReportDataSource.GetReportParameters(Report.ReportDescription.ReportId);
				_parameters.AcceptChanges();
				ShowThresholds();
			}
			if (QueryData != null)
			{
				if (QueryData.Tables.Contains("OBJECT"))
				{
					groupedUnitTree.Init(QueryData);
				}
				if (QueryData.Tables.Contains("DRIVER"))
				{
					// ToTable copies the view in its sorted order, so the driver list appears
					// sorted by name.
					QueryData.Tables["DRIVER"].DefaultView.Sort = "Name";
					driversComboBoxEdit.Properties.DisplayMember = "Key";
					driversComboBoxEdit.Properties.ValueMember = "Value";
					driversComboBoxEdit.Properties.DataSource = GetDriverList(QueryData.Tables["DRIVER"].DefaultView.ToTable());
				}
                DataTable initialQueryDataTable = QueryData.Tables["INITQUERYDATA"];
			    if (initialQueryDataTable != null)
			    {
			        // Rows whose first column begins with "ObjectId" carry an integer object id in
			        // the second column, and those objects are preselected in the tree.
			        List<int> selectedObjectIds = initialQueryDataTable.Rows.Cast<DataRow>().Where(r => r[0].ToString().StartsWith("ObjectId")).Select(n => (int)n[1]).ToList();
			        if (selectedObjectIds.Count > 0)
			        {
                        groupedUnitTree.SelectedItems = selectedObjectIds;
			        }
			    }
			}
		}

		protected override void SetRequestParameters()
		{
			base.SetRequestParameters();

			var workTimeParams = new List<IParameter>();

			// The object filter takes precedence: the driver selection is sent only when the tree
			// is hidden or disabled, and the tree is disabled while its check box is cleared.
			if (groupedUnitTree.Visible && groupedUnitTree.Enabled)
			{
				List<int> objectIds = groupedUnitTree.SelectedItems.ToList();
				if (objectIds.Any())
				{
					// Each selected object gets its own numbered name, so ids 12 and 40 become
					// ObjectId0=12 and ObjectId1=40.
					workTimeParams.AddRange(objectIds.Select((item, i) =>
						new Parameter(string.Format("ObjectId{0}", i), typeof(int), ParameterType.String, item)));
				}
				else
				{
					workTimeParams.Add(new Parameter("ObjectId", typeof(int), ParameterType.String, -1)); //individualiai pasirinktų objektų nėra
				}
			}
			else if (driversComboBoxEdit.EditValue != null && driversCheckEdit.Checked)
			{
				int i = 0;
				// The counter lives outside the lambda, so the checked drivers are numbered
				// DriverId0, DriverId1 and so on as they are enumerated.
				workTimeParams.AddRange(driversComboBoxEdit.Properties.Items.GetCheckedValues().Select(item => new Parameter(string.Format("DriverId{0}", i++), typeof(int), ParameterType.String, (int)item)));
			}

			if (_filterByMinSpeed && _filterByMinTime && Report.ReportDescription.ReportId == "REPORT.WORKTIME")
			{
				if (_parameters != null && _parameters.Tables[0].Rows.Count != 0)
				{
					// The stored values are the baseline, and only a spinner that differs from its
					// stored value is written back into the data set.
					decimal minSpeedValue = decimal.Parse(_parameters.Tables[0].Select("Name = 'RP_WORKTIME_MINSPEED'")[0]["ParamValue"].ToString());
					decimal minTimeValue = decimal.Parse(_parameters.Tables[0].Select("Name = 'RP_WORKTIME_MINTIME'")[0]["ParamValue"].ToString());
					if (numericUpDownMinSpeed.Value != minSpeedValue)
					{
						_parameters.Tables[0].Select("Name = 'RP_WORKTIME_MINSPEED'")[0]["ParamValue"] = numericUpDownMinSpeed.Value;
					}
					if (numericUpDownMinTime.Value != minTimeValue)
					{
						_parameters.Tables[0].Select("Name = 'RP_WORKTIME_MINTIME'")[0]["ParamValue"] = numericUpDownMinTime.Value;
					}
					if (numericUpDownMinSpeed.Value != minSpeedValue || numericUpDownMinTime.Value != minTimeValue)
					{
						// The reload and AcceptChanges after saving make the values just saved the
						// new baseline, so an unchanged second run saves nothing.
						BeforeSaveParameters(ref _parameters);
						DataSet parametersChanges = _parameters.GetChanges();
						if (parametersChanges != null)
						{
							Report.IReportDataSource.SaveReportParameters(parametersChanges);
							_parameters = Report.IReportDataSource.GetReportParameters(Report.ReportDescription.ReportId);
							_parameters.AcceptChanges();
						}
					}
				}
				else
				{
					// With none read yet or no stored rows, the thresholds are only reloaded without saving.
					_parameters = Report.IReportDataSource.GetReportParameters(Report.ReportDescription.ReportId);
					_parameters.AcceptChanges();
				}
				// Reloading can replace the user's values with the stored ones, so the spinners
				// are refreshed before they are read into the request below.
				ShowThresholds();
			}

			if (_filterByMinSpeed)
			{
				workTimeParams.Add(new Parameter("WorkTimeDetailedMinSpeed", typeof(int), ParameterType.String, numericUpDownMinSpeed.Value));
			}

			if (_filterByMinTime)
			{
				workTimeParams.Add(new Parameter("WorkTimeDetailedMinTime", typeof(int), ParameterType.String, numericUpDownMinTime.Value));
			}

			InsertOrUpdateRequestParameters(workTimeParams);
		}

		private void ShowThresholds()
		{
			// Both named rows must exist once the table has any rows, since Select(...)[0] is
			// indexed without a check.
			if (_parameters.Tables.Count != 0 && _parameters.Tables[0].Rows.Count != 0)
			{
				numericUpDownMinSpeed.Value = decimal.Parse(_parameters.Tables[0].Select("Name = 'RP_WORKTIME_MINSPEED'")[0]["ParamValue"].ToString());
				numericUpDownMinTime.Value = decimal.Parse(_parameters.Tables[0].Select("Name = 'RP_WORKTIME_MINTIME'")[0]["ParamValue"].ToString());
			}
		}

        /// <summary>
        /// A modified row with no ClientId and no LoginId is not edited in place. Its values are
        /// loaded as a new row under a fresh ParameterId, left pending as a change, and the
        /// original row is removed, so GetChanges carries the new row instead of the edit.
        /// </summary>
        protected virtual void BeforeSaveParameters(ref DataSet parameters)
        {
            for (int i = 0; i < parameters.Tables["Parameter"].Rows.Count; i++)
            {
                DataRow param = parameters.Tables["Parameter"].Rows[i];
                if (param.RowState == DataRowState.Modified && param["ClientId"] == DBNull.Value && param["LoginId"] == DBNull.Value)
                {
                    object[] items = param.ItemArray;
                    items[parameters.Tables["Parameter"].Columns.IndexOf("ParameterId")] =
                        GetNextId(parameters.Tables["PARAMETER"], "ParameterId");
                    parameters.Tables["Parameter"].LoadDataRow(items, false);
                    parameters.Tables["PARAMETER"].Rows.Remove(param);
                    // Removing the row shifts the later rows down one place, so the same index is
                    // checked again.
                    i--;
                }
            }
        }

        /// <summary>
        /// Returns the largest id plus one, found by sorting the rows in descending order: ids 3
        /// and 7 give 8, and an empty table or a null top value gives 1.
        /// </summary>
        private static int GetNextId(DataTable dataTable, string idColumnName)
        {
           var sortedDataRows = dataTable.Select(String.Empty, String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} DESC", idColumnName));
            if (sortedDataRows.Length > 0 && sortedDataRows[0][idColumnName] != DBNull.Value)
            {
                return (int)sortedDataRows[0][idColumnName] + 1;
            }
            else
            {
                return 1;
            }
        }

		protected override void SetReportDocumentFields()
		{
			base.SetReportDocumentFields();
		}

		private KeyValuePair<string, int>[] GetDriverList(DataTable driverTable)
		{
			// Each pair uses the name as the displayed key and DriverId as the value, which
			// matches the DisplayMember and ValueMember set in SetData.
			return driverTable.Rows.Cast<DataRow>().Select(row => new KeyValuePair<string, int>(row["Name"].ToString(), (int)row["DriverId"])).ToArray();
		}

		private void OnRadioButtonCheckedChanged(object sender, EventArgs e)
		{
			// The control paired through Tag, either the unit tree or the driver list, is enabled
			// only while its check box is checked.
			var checkEdit = (DevExpress.XtraEditors.CheckEdit)sender;
			((Control)checkEdit.Tag).Enabled = checkEdit.Checked;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// The designer limits the minimum speed to the range 1 to 200 and starts both threshold
		/// spinners at 5. The filter controls sit in one table row, and each check box is placed
		/// directly before the control it enables.
		/// </summary>
		private void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelWithDateTimeAndMultipleObjects));
			this.filterTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.numericUpDownMinTime = new System.Windows.Forms.NumericUpDown();
			this.labelMinTime = new System.Windows.Forms.Label();
			this.labelMinSpeed = new System.Windows.Forms.Label();
			this.numericUpDownMinSpeed = new System.Windows.Forms.NumericUpDown();
			this.driversCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.driversComboBoxEdit = new DevExpress.XtraEditors.CheckedComboBoxEdit();
			this.objectsCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.groupedUnitTree = new Jalterex.DevExpressExtensions.Controls.GroupedUnitTree();
			this.groupBox1.SuspendLayout();
			this.filterTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinSpeed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.driversCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.driversComboBoxEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.objectsCheckEdit.Properties)).BeginInit();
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
			this.groupBox1.Controls.Add(this.filterTableLayoutPanel);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.SetChildIndex(this.dateTo, 0);
			this.groupBox1.Controls.SetChildIndex(this.timeTo, 0);
			this.groupBox1.Controls.SetChildIndex(this.filterTableLayoutPanel, 0);
			this.groupBox1.Controls.SetChildIndex(this.label3, 0);
			this.groupBox1.Controls.SetChildIndex(this.timeFrom, 0);
			this.groupBox1.Controls.SetChildIndex(this.dateFrom, 0);
			// 
			// filterTableLayoutPanel
			// 
			resources.ApplyResources(this.filterTableLayoutPanel, "filterTableLayoutPanel");
			this.filterTableLayoutPanel.Controls.Add(this.numericUpDownMinTime, 7, 0);
			this.filterTableLayoutPanel.Controls.Add(this.labelMinTime, 6, 0);
			this.filterTableLayoutPanel.Controls.Add(this.labelMinSpeed, 4, 0);
			this.filterTableLayoutPanel.Controls.Add(this.numericUpDownMinSpeed, 5, 0);
			this.filterTableLayoutPanel.Controls.Add(this.driversCheckEdit, 2, 0);
			this.filterTableLayoutPanel.Controls.Add(this.driversComboBoxEdit, 3, 0);
			this.filterTableLayoutPanel.Controls.Add(this.objectsCheckEdit, 0, 0);
			this.filterTableLayoutPanel.Controls.Add(this.groupedUnitTree, 1, 0);
			this.filterTableLayoutPanel.Name = "filterTableLayoutPanel";
			// 
			// numericUpDownMinTime
			// 
			resources.ApplyResources(this.numericUpDownMinTime, "numericUpDownMinTime");
			this.numericUpDownMinTime.Name = "numericUpDownMinTime";
			this.numericUpDownMinTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// labelMinTime
			// 
			resources.ApplyResources(this.labelMinTime, "labelMinTime");
			this.labelMinTime.Name = "labelMinTime";
			// 
			// labelMinSpeed
			// 
			resources.ApplyResources(this.labelMinSpeed, "labelMinSpeed");
			this.labelMinSpeed.Name = "labelMinSpeed";
			// 
			// numericUpDownMinSpeed
			// 
			resources.ApplyResources(this.numericUpDownMinSpeed, "numericUpDownMinSpeed");
			this.numericUpDownMinSpeed.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
			this.numericUpDownMinSpeed.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.numericUpDownMinSpeed.Name = "numericUpDownMinSpeed";
			this.numericUpDownMinSpeed.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
			// 
			// driversCheckEdit
			// 
			resources.ApplyResources(this.driversCheckEdit, "driversCheckEdit");
			this.driversCheckEdit.Name = "driversCheckEdit";
			this.driversCheckEdit.Properties.AutoWidth = true;
			this.driversCheckEdit.Properties.Caption = resources.GetString("driversCheckEdit.Properties.Caption");
			this.driversCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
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
			this.objectsCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
			this.objectsCheckEdit.Properties.RadioGroupIndex = 0;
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
			this.Name = "QueryPanelWithDateTimeAndMultipleObjects";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.filterTableLayoutPanel.ResumeLayout(false);
			this.filterTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinSpeed)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.driversCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.driversComboBoxEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.objectsCheckEdit.Properties)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;
		private TableLayoutPanel filterTableLayoutPanel;
        private DevExpress.XtraEditors.CheckEdit driversCheckEdit;
        /// <summary>
        /// Protected, so that derived panels can reach the driver selection.
        /// </summary>
        protected DevExpress.XtraEditors.CheckedComboBoxEdit driversComboBoxEdit;
        private DevExpress.XtraEditors.CheckEdit objectsCheckEdit;
        private Label labelMinSpeed;
        private Label labelMinTime;
        private NumericUpDown numericUpDownMinSpeed;
        private NumericUpDown numericUpDownMinTime;
		private Jalterex.DevExpressExtensions.Controls.GroupedUnitTree groupedUnitTree;
	}
}
