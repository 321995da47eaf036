/*
 * Adapts the optional-object panel for a zone visitor report, with the time controls disabled.
 * SetData also keeps the UserName value from INITQUERYDATA. SetReportDocumentFields writes it into
 * the UserName formula field as a quoted string with single quotes doubled.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Telleza.Reporting.Reports
{
	public partial class QueryPanelZoneVisitor : QueryPanelWithDateTimeAndOptionalObject
	{
		public QueryPanelZoneVisitor()
		{
			InitializeComponent();

			requireInitialQueryData = true;
			EnableTimeControls(false);
		}

		public override void SetData(DataSet queryData)
		{
			base.SetData(queryData);

			DataTable initialData = queryData.Tables["INITQUERYDATA"];

			DataRow startDataRow = initialData.Rows.Find("UserName");

			if (startDataRow != null)
			{
				_userName = (string)startDataRow["Value"];
			}
		}

		protected override void SetReportDocumentFields()
		{
			base.SetReportDocumentFields();

			try
			{
				Report.ReportDocument.DataDefinition.FormulaFields["UserName"].Text = "'" + (_userName ?? String.Empty).Replace("'", "''") + "'";
			}
			catch (Exception)
			{

			}
		}

		private string _userName = null;
	}
}
