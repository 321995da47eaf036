/*
 * Builds a query panel for a time-range report that can be narrowed to one object. SetData fills
 * the drop-down from the OBJECT table in Number order and preselects the ObjectId given in
 * INITQUERYDATA. While the check box is ticked the drop-down is disabled, no ObjectId request
 * parameter is sent, and the ObjectNumber formula field gets an empty string literal.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Telleza.Reporting.Reports
{
	public partial class QueryPanelWithDateTimeAndOptionalObject : QueryPanelWithTimeRange
	{
		public QueryPanelWithDateTimeAndOptionalObject()
		{
			InitializeComponent();

			requireData = true;
			requireInitialQueryData = true;

			// This syncs the drop-down with the check state loaded from resources. CheckedChanged
			// is attached only after ApplyResources, so it reports only later changes.
			objectsComboBox.Enabled = !objectCheckBox.Checked;
			requireInitialQueryData = true;
		}

		public QueryPanelWithDateTimeAndOptionalObject(string reportId)
		{
			InitializeComponent();

			requireData = true;
			requireInitialQueryData = true;

			objectsComboBox.Enabled = !objectCheckBox.Checked;
			requireInitialQueryData = true;
		}

		public QueryPanelWithDateTimeAndOptionalObject(bool singleObject)
			: this()
		{
			objectCheckBox.Enabled = false;
			// The choice is locked here. True leaves the box unticked, so the drop-down stays
			// usable; false ticks it, and CheckedChanged then disables the drop-down.
			objectCheckBox.Checked = !singleObject;
		}

        public override void SetData(DataSet queryData)
		{
			QueryData = queryData;

			if (queryData != null)
			{
				if (queryData.Tables.Contains("OBJECT"))
				{
					queryData.Tables["OBJECT"].DefaultView.Sort = "Number";
					// Sorting the default view and copying it with ToTable gives rows in Number
					// order. Each row becomes a pair shown by Number (Key), with ObjectId (Value)
					// as the selected value.
					objectsComboBox.DataSource = GetObjectList(queryData.Tables["OBJECT"].DefaultView.ToTable());
					objectsComboBox.DisplayMember = "Key";
					objectsComboBox.ValueMember = "Value";
				}

				DataTable initialData = queryData.Tables["INITQUERYDATA"];

				if (initialData != null)
				{
					// Find looks the row up by primary key, so INITQUERYDATA must have one. If
					// there is no ObjectId row, the selection is left as it is.
					DataRow startDataRow = initialData.Rows.Find("ObjectId");

					if (startDataRow != null)
					{
						objectsComboBox.SelectedValue = (int)startDataRow["Value"];
					}
				}
			}
		}
 
		protected override void SetRequestParameters()
		{
			base.SetRequestParameters();

			// Create the list of request parameters.
			var requestParameters = new List<Telleza.Common.IParameter>();

			// A selected value of -1 counts as no selection, so the request then carries no
			// ObjectId.
			if (!objectCheckBox.Checked && objectsComboBox.SelectedValue != null && (int)objectsComboBox.SelectedValue != -1)
			{
				requestParameters.Add(new Telleza.Common.Parameter("ObjectId", typeof(int), Telleza.Common.ParameterType.Input, objectsComboBox.SelectedValue));
			}

			InsertOrUpdateRequestParameters(requestParameters);
		}

		protected override void SetReportDocumentFields()
		{
			base.SetReportDocumentFields();

			try
			{
				string objectNumber = objectCheckBox.Checked ? String.Empty : ((KeyValuePair<string,int>)objectsComboBox.SelectedItem).Key;
				// Single quotes are doubled so the number stays one formula string literal, e.g.
				// AB'1 becomes 'AB''1'.
				Report.ReportDocument.DataDefinition.FormulaFields["ObjectNumber"].Text = String.Format(CultureInfo.InvariantCulture, "'{0}'", (objectNumber ?? String.Empty).Replace("'", "''"));
			}
			catch (Exception)
			{

			}
		}

		// Event handling methods.

        private void objectCheckBox_CheckedChanged(object sender, EventArgs e)
		{
			objectsComboBox.Enabled = !objectCheckBox.Checked;
		}

        private KeyValuePair<string, int>[] GetObjectList(DataTable objectTable)
        {
            return objectTable.Rows.Cast<DataRow>().Select(row => new KeyValuePair<string, int>(row["Number"].ToString(), (int)row["ObjectId"])).ToArray();
        }
	}
}
