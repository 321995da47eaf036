/*
 * Builds the query and report formulas for a one-day report on a single object, filtered by a
 * stored minimum time. SetData takes the lookup data set and reads a supervisor group id from a
 * report parameter. It removes objects in that group and binds the rest to the object combo box.
 * GetQuery turns the picked day, the selected object and the stored minimum time into name/value
 * rows. SetReportDocumentFields writes the same day bounds and object number into the Crystal
 * report. The minimum time lives in ReportConfig, which the spinner updates and saves on every
 * change.
 */
namespace Telleza.Reporting.Reports
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using System.Xml;
	using CrystalDecisions.CrystalReports.Engine;
	using Jalterex.Logging;

	public class QueryPanelRailroadWorktime : QueryPanel
	{
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.DateTimePicker dateFrom;
		protected System.Windows.Forms.Label label1;
		protected System.Windows.Forms.ComboBox objectsComboBox;
		protected System.Windows.Forms.NumericUpDown minTimeNumericUpDown;
		protected System.Windows.Forms.Label label5;

		#region Constructor
		public QueryPanelRailroadWorktime()
		{
			this.InitializeComponent();

			this.requireData = true;
			this.requireInitialQueryData = true;

			// The ValueChanged handler is already attached here, so a stored value other than the
			// designer's 15 fires it and saves the same value again.
			this.minTimeNumericUpDown.Value = ReportConfig.Default.WorkTimeDetailedMinTime;

			// Load calls initData again, so the picker is reset to today when the panel loads.
			this.initData();
		}
		#endregion

		#region IQueryPanelBase members

		public override System.Data.DataSet GetQuery()
		{
			// Starts from the base query and appends one name/value row per parameter. XmlConvert
			// keeps the values independent of the UI culture.
			this.Query = base.GetQuery();

			this.Query.Tables["Query"].Rows.Add(new object[] { "DateFrom", XmlConvert.ToString(this.dateFrom.Value.Date, XmlDateTimeSerializationMode.Local) });
			// DateTo is one second before the next midnight, so a picked day D gives D 00:00:00 to
			// D 23:59:59 in local time.
			this.Query.Tables["Query"].Rows.Add(new object[] { "DateTo", XmlConvert.ToString(this.endOfDay(), XmlDateTimeSerializationMode.Local) });

			// No ObjectId row is added when nothing is selected, for example when SetData found no
			// OBJECT table.
			if (this.objectsComboBox.SelectedValue != null)
			{
				this.Query.Tables["Query"].Rows.Add(new object[] { "ObjectId", XmlConvert.ToString((int)this.objectsComboBox.SelectedValue) });
			}

			// Reads ReportConfig, not the spinner; the two agree because the spinner's handler
			// stores every change.
			this.Query.Tables["Query"].Rows.Add(new object[] { "RailroadWorkTimeMinTime", XmlConvert.ToString((int)ReportConfig.Default.WorkTimeDetailedMinTime) });
			return this.Query;
		}

		public override void SetData(DataSet queryData)
		{
			this.QueryData = queryData;
			if (queryData != null)
			{
				// Stays 0 when the parameter is missing or its value does not parse, because
				// int.TryParse writes 0 on failure.
				int groupId = 0;

				var filterTmpl = "Name = '{0}'";
				var paramTmpl = "{0}_{1}";
				var paramBase = "RP_TRADEPOINT";
				var rps = base.Report.IReportDataSource.GetReportParameters(base.Report.ReportDescription.ReportId);
				var dataView = new DataView(rps.Tables["PARAMETER"]);
				// The filter becomes Name = 'RP_TRADEPOINT_BASESUPERVISORGROUP', and only the
				// first match is read.
				dataView.RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, filterTmpl, string.Format(System.Globalization.CultureInfo.InvariantCulture, paramTmpl, paramBase, "BASESUPERVISORGROUP"));
				if (dataView.Count > 0)
				{
					int.TryParse(dataView[0]["ParamValue"].ToString(), out groupId);
				}

				if (queryData.Tables.Contains("OBJECT"))
				{
					// Clone copies only the schema, so rows are imported one by one below, each
					// into exactly one of the two tables.
					var objectTable = queryData.Tables["OBJECT"].Clone();
					var objectSupervisorTable = queryData.Tables["OBJECT"].Clone();
					var hasGroup = false;
					DataRow[] groups;

					foreach (DataRow obj in queryData.Tables["OBJECT"].Rows)
					{
						hasGroup = false;
						// An object is in the group when any child row through Object_GroupObject
						// has that GroupId. GetChildRows throws if queryData lacks this relation.
						groups = obj.GetChildRows("Object_GroupObject");
						foreach (var group in groups)
						{
							if ((int)group["GroupId"] == groupId)
							{
								hasGroup = true;
							}
						}						

						if (hasGroup)
						{
							objectSupervisorTable.ImportRow(obj);
						}
						else
						{
							objectTable.ImportRow(obj);
						}
					}

					objectTable.DefaultView.Sort = "Number";
					// Only objects outside the group reach the combo box, sorted by Number. Their
					// ObjectID is the value that GetQuery casts to int.
					objectsComboBox.DataSource = objectTable.DefaultView;
					objectsComboBox.DisplayMember = "Number";
					objectsComboBox.ValueMember = "ObjectID";
				}

				// The indexer yields null when INITQUERYDATA is absent. Find needs a primary key
				// on that table and looks up the row keyed ObjectId.
				if (queryData.Tables["INITQUERYDATA"] != null)
				{
					var data = queryData.Tables["INITQUERYDATA"].Rows.Find("ObjectId");
					if (data != null)
					{
						this.objectsComboBox.SelectedValue = (int)data["Value"];
						// When the preselected id is not among the bound rows, the first listed
						// object is chosen instead.
						if (this.objectsComboBox.SelectedIndex < 0 && this.objectsComboBox.Items.Count > 0)
						{
							this.objectsComboBox.SelectedIndex = 0;
						}
					}
				}
			}
		}

		#endregion

		#region Override Methods

		/// <summary>
		/// Sets the report document fields.
		/// </summary>
		protected override void SetReportDocumentFields()
		{
			// Base fields are set first. The block below stops at the first exception and the
			// catch hides it, so later formulas keep their old text. For example, with no object
			// selected the cast yields null, the indexer throws, and ObjectNumber keeps its
			// previous text.
			base.SetReportDocumentFields();

			try
			{
				FormulaFieldDefinition field = this.Report.ReportDocument.DataDefinition.FormulaFields["DateTimeFrom"];
				// Gives a formula such as DateTime(Y, M, D, 0, 0, 0). InvariantCulture keeps
				// locale separators out of the numbers.
				field.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})", this.dateFrom.Value.Year, this.dateFrom.Value.Month, this.dateFrom.Value.Day, 0, 0, 0);
				this.Report.ReportDocument.DataDefinition.FormulaFields["DateTimeTo"].Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})", this.endOfDay().Year, this.endOfDay().Month, this.endOfDay().Day, this.endOfDay().Hour, this.endOfDay().Minute, this.endOfDay().Second);
				// Single quotes make the number a string literal in the formula.
				this.Report.ReportDocument.DataDefinition.FormulaFields["ObjectNumber"].Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}'", ((DataRowView)this.objectsComboBox.SelectedItem)["Number"]);
			}
			catch
			{
			}
		}
		#endregion

		#region Private Methods
		private void QueryPanelRailroadWorktime_Load(object sender, System.EventArgs e)
		{
			this.initData();
		}

		private void initData()
		{
			this.dateFrom.Value = DateTime.Now.Date;
		}

		private DateTime endOfDay()
		{
			// The last second of the picked day: next midnight minus one second.
			return this.dateFrom.Value.Date.AddDays(1).AddSeconds(-1);
		}

		private void minTimeNumericUpDown_ValueChanged(object sender, EventArgs e)
		{
			// The decimal is cast to uint and saved at once, so the value persists and feeds the
			// next GetQuery.
			ReportConfig.Default.WorkTimeDetailedMinTime = (uint)minTimeNumericUpDown.Value;
			ReportConfig.Default.Save();
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The ValueChanged handler is attached only after the designer sets 15, so that first
		/// assignment does not save the config.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelRailroadWorktime));
			this.label2 = new System.Windows.Forms.Label();
			this.dateFrom = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.objectsComboBox = new System.Windows.Forms.ComboBox();
			this.minTimeNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.minTimeNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.minTimeNumericUpDown);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.objectsComboBox);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.dateFrom);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// dateFrom
			// 
			this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			resources.ApplyResources(this.dateFrom, "dateFrom");
			this.dateFrom.Name = "dateFrom";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// objectsComboBox
			// 
			resources.ApplyResources(this.objectsComboBox, "objectsComboBox");
			this.objectsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.objectsComboBox.FormattingEnabled = true;
			this.objectsComboBox.Name = "objectsComboBox";
			// 
			// minTimeNumericUpDown
			// 
			resources.ApplyResources(this.minTimeNumericUpDown, "minTimeNumericUpDown");
			this.minTimeNumericUpDown.Name = "minTimeNumericUpDown";
			this.minTimeNumericUpDown.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
			this.minTimeNumericUpDown.ValueChanged += new System.EventHandler(this.minTimeNumericUpDown_ValueChanged);
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// QueryPanelRailroadWorktime
			// 
			this.MinimumSize = new System.Drawing.Size(528, 45);
			this.Name = "QueryPanelRailroadWorktime";
			resources.ApplyResources(this, "$this");
			this.Load += new System.EventHandler(this.QueryPanelRailroadWorktime_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.minTimeNumericUpDown)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
