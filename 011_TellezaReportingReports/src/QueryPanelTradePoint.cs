/*
 * Builds the query and report formulas for a one-day report, with an optional object filter and an
 * optional supervisor filter. SetData reads a supervisor group id from a report parameter whose
 * prefix depends on the report id. It binds every object to the object combo box and only the
 * group's members to the supervisor combo box. Each filter has its own check box: objectCheckBox
 * enables its combo and chkSupervisor shows its combo. GetQuery adds ObjectId or SupervisorId only
 * when the matching box is checked and something is selected. SetReportDocumentFields writes the
 * day bounds and, when the object filter is on, the object number into the Crystal report.
 */
namespace Telleza.Reporting.Reports
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using System.Xml;
	using CrystalDecisions.CrystalReports.Engine;
	using Jalterex.Logging;

	public class QueryPanelTradePoint : QueryPanel
	{
		private System.ComponentModel.IContainer components;
		protected System.Windows.Forms.Label label2;
		protected System.Windows.Forms.DateTimePicker dateFrom;
		private System.Windows.Forms.ComboBox objectsComboBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbSupervisor;
		private CheckBox chkSupervisor;
		protected CheckBox objectCheckBox;
	
		#region Constructor
		public QueryPanelTradePoint()
		{
			this.InitializeComponent();

			this.requireData = true;
			this.requireInitialQueryData = true;
			// The designer starts objectCheckBox checked, so the combo starts enabled. The
			// CheckedChanged handler keeps the two in step afterwards.
			this.objectsComboBox.Enabled = objectCheckBox.Checked;
			// Sets the picker to today.
			this.initData();
		}
		#endregion

		#region IQueryPanelBase members

		public override System.Data.DataSet GetQuery()
		{
			this.Query = base.GetQuery();

			// DateFrom is midnight of the picked day and DateTo its last second, both written with
			// XmlConvert in local time.
			this.Query.Tables["Query"].Rows.Add(new object[] { "DateFrom", XmlConvert.ToString(this.dateFrom.Value.Date, XmlDateTimeSerializationMode.Local) });
			this.Query.Tables["Query"].Rows.Add(new object[] { "DateTo", XmlConvert.ToString(this.endOfDay(), XmlDateTimeSerializationMode.Local) });

			// Without the tick, no ObjectId row is added even if the combo still holds a
			// selection.
			if (this.objectCheckBox.Checked && this.objectsComboBox.SelectedValue != null)
			{
				this.Query.Tables["Query"].Rows.Add(new object[] { "ObjectId", XmlConvert.ToString((int)this.objectsComboBox.SelectedValue) });
			}

			// SupervisorId carries the ObjectID of the chosen group member, because
			// cmbSupervisor's ValueMember is ObjectID.
			if (this.chkSupervisor.Checked && this.cmbSupervisor.SelectedValue != null)
			{
				this.Query.Tables["Query"].Rows.Add(new object[] { "SupervisorId", XmlConvert.ToString((int)this.cmbSupervisor.SelectedValue) });
			}
			return this.Query;
		}

		public override void SetData(DataSet queryData)
		{
			this.QueryData = queryData;
			if (queryData != null)
			{
				// Stays 0 when the parameter is missing or unparsable, because TryParse writes 0
				// on failure.
				int groupId = 0;

				var filterTmpl = "Name = '{0}'";
				var paramTmpl = "{0}_{1}";
				var paramBase = "RP_TRADEPOINT";
				var rps = base.Report.IReportDataSource.GetReportParameters(base.Report.ReportDescription.ReportId);
				// Report ids containing TRADEPOINTDAILY read
				// RP_TRADEPOINTDAILY_BASESUPERVISORGROUP; all others read
				// RP_TRADEPOINT_BASESUPERVISORGROUP.
				if (base.Report.ReportDescription.ReportId.Contains("TRADEPOINTDAILY"))
				{
					paramBase = "RP_TRADEPOINTDAILY";
				}

				var dataView = new DataView(rps.Tables["PARAMETER"]);
				dataView.RowFilter = string.Format(System.Globalization.CultureInfo.InvariantCulture, filterTmpl, string.Format(System.Globalization.CultureInfo.InvariantCulture, paramTmpl, paramBase, "BASESUPERVISORGROUP"));
				if (dataView.Count > 0)
				{
					int.TryParse(dataView[0]["ParamValue"].ToString(), out groupId);
				}

				if (queryData.Tables.Contains("OBJECT"))
				{
					// Clone copies only the schema. Group members are imported into both tables,
					// so objectsComboBox lists every object and cmbSupervisor only the members.
					var objectTable = queryData.Tables["OBJECT"].Clone();
					var objectSupervisorTable = queryData.Tables["OBJECT"].Clone();
					var hasGroup = false;
					DataRow[] groups;

					foreach (DataRow obj in queryData.Tables["OBJECT"].Rows)
					{
						hasGroup = false;
						// Membership means any child row through Object_GroupObject carries
						// groupId. GetChildRows throws if the relation is absent.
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
							objectTable.ImportRow(obj);
						}
						else
						{
							objectTable.ImportRow(obj);
						}
					}

					// Both lists sort by Number and use ObjectID as their value, which GetQuery
					// casts to int.
					objectTable.DefaultView.Sort = "Number";
					objectsComboBox.DataSource = objectTable.DefaultView;
					objectsComboBox.DisplayMember = "Number";
					objectsComboBox.ValueMember = "ObjectID";

					objectSupervisorTable.DefaultView.Sort = "Number";
					cmbSupervisor.DataSource = objectSupervisorTable.DefaultView;
					cmbSupervisor.DisplayMember = "Number";
					cmbSupervisor.ValueMember = "ObjectID";
					// DropDownList stops the user typing a supervisor that is not in the list.
					cmbSupervisor.DropDownStyle = ComboBoxStyle.DropDownList;
				}

				// The indexer yields null when INITQUERYDATA is absent. Find needs a primary key
				// and looks up the row keyed ObjectId.
				if (queryData.Tables["INITQUERYDATA"] != null)
				{
					var data = queryData.Tables["INITQUERYDATA"].Rows.Find("ObjectId");
					if (data != null)
					{
						this.objectsComboBox.SelectedValue = (int)data["Value"];
						// Falls back to the first row when the preselected object is not in the
						// list and the list has any rows.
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
			// Base fields go first. The catch hides any exception below it, and formulas not yet
			// reached keep their old text.
			base.SetReportDocumentFields();

			try
			{
				FormulaFieldDefinition field = this.Report.ReportDocument.DataDefinition.FormulaFields["DateTimeFrom"];
				// Gives a formula such as DateTime(Y, M, D, 0, 0, 0), with InvariantCulture
				// keeping locale separators out.
				field.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})", this.dateFrom.Value.Year, this.dateFrom.Value.Month, this.dateFrom.Value.Day, 0, 0, 0);
				this.Report.ReportDocument.DataDefinition.FormulaFields["DateTimeTo"].Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "DateTime({0}, {1}, {2}, {3}, {4}, {5})", this.endOfDay().Year, this.endOfDay().Month, this.endOfDay().Day, this.endOfDay().Hour, this.endOfDay().Minute, this.endOfDay().Second);
				// Uses the selected vehicle only when its checkbox is ticked, otherwise the field is
				// blank; with nothing selected the cast throws and the catch leaves the field at its old value.
				this.Report.ReportDocument.DataDefinition.FormulaFields["ObjectNumber"].Text = this.objectCheckBox.Checked ? string.Format(System.Globalization.CultureInfo.InvariantCulture, "'{0}'", ((DataRowView)this.objectsComboBox.SelectedItem)["Number"]) : "''";
			}
			catch
			{
			}
		}
		#endregion

		#region Private Methods
		private void QueryPanelTradePoint_Load(object sender, System.EventArgs e)
		{
			this.initData();
		}

		private void initData()
		{
			this.dateFrom.Value = DateTime.Now.Date;
		}

		private DateTime endOfDay()
		{
			// Next midnight minus one second, so a picked day D ends at D 23:59:59.
			return this.dateFrom.Value.Date.AddDays(1).AddSeconds(-1);
		}
		#endregion

		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			// Only toggles visibility. GetQuery reads the check box itself, so a hidden combo's
			// selection is ignored while unchecked.
			this.cmbSupervisor.Visible = chkSupervisor.Checked;
		}

		private void objectCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			// Disables rather than clears the combo, so its selection is kept for when the box is
			// ticked again.
			this.objectsComboBox.Enabled = objectCheckBox.Checked;
		}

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
		/// objectCheckBox is set checked before its CheckedChanged handler is attached, so that
		/// initial state raises no event.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryPanelTradePoint));
			this.label2 = new System.Windows.Forms.Label();
			this.dateFrom = new System.Windows.Forms.DateTimePicker();
			this.objectsComboBox = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkSupervisor = new System.Windows.Forms.CheckBox();
			this.cmbSupervisor = new System.Windows.Forms.ComboBox();
			this.objectCheckBox = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.objectCheckBox);
			this.groupBox1.Controls.Add(this.cmbSupervisor);
			this.groupBox1.Controls.Add(this.chkSupervisor);
			this.groupBox1.Controls.Add(this.objectsComboBox);
			this.groupBox1.Controls.Add(this.label1);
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
			// objectsComboBox
			// 
			this.objectsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.objectsComboBox.FormattingEnabled = true;
			resources.ApplyResources(this.objectsComboBox, "objectsComboBox");
			this.objectsComboBox.Name = "objectsComboBox";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// chkSupervisor
			// 
			resources.ApplyResources(this.chkSupervisor, "chkSupervisor");
			this.chkSupervisor.Name = "chkSupervisor";
			this.chkSupervisor.UseVisualStyleBackColor = true;
			this.chkSupervisor.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// cmbSupervisor
			// 
			this.cmbSupervisor.FormattingEnabled = true;
			resources.ApplyResources(this.cmbSupervisor, "cmbSupervisor");
			this.cmbSupervisor.Name = "cmbSupervisor";
			// 
			// objectCheckBox
			// 
			resources.ApplyResources(this.objectCheckBox, "objectCheckBox");
			this.objectCheckBox.Checked = true;
			this.objectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.objectCheckBox.Name = "objectCheckBox";
			this.objectCheckBox.UseVisualStyleBackColor = true;
			this.objectCheckBox.CheckedChanged += new System.EventHandler(this.objectCheckBox_CheckedChanged);
			// 
			// QueryPanelTradePoint
			// 
			this.Name = "QueryPanelTradePoint";
			resources.ApplyResources(this, "$this");
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
