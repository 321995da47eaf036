/*
 * Base dialog for editing a report's stored parameter rows. On load it reads the rows for the
 * report id from Report.IReportDataSource and keys the PARAMETER table by ParameterId. It then
 * wraps that table in a BindingSource that derived forms bind to. OK and Apply send only changed
 * rows through SaveReportParameters, and Apply then rereads the data. Reset deletes a client- or
 * login-specific row. Report must be set before the form loads, and Parameters stays null until
 * then.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Globalization;

namespace Telleza.Reporting
{
	public partial class ReportParametersBase : XtraForm
	{
		protected System.Windows.Forms.BindingSource ParametersBindingSource;
		protected System.Data.DataSet Parameters;

		public ReportParametersBase()
		{
			InitializeComponent();

			resetButton.Enabled = false;

			Load += ReportParametersBase_Load;
		}

		public Report Report { get; set; }

		public bool ResetButtonVisible
		{
			get
			{
				return resetButton.Visible;
			}

			set
			{
				resetButton.Visible = value;
			}
		}

		/// <summary>
		/// Only rows with a ClientId or LoginId can be reset. The row is copied into an empty clone
		/// and deleted there, so the save sends just that deletion. The local row is then dropped,
		/// and a fresh read is merged in with preserveChanges set so other unsaved edits are kept.
		/// </summary>
		public void Reset(DataRow row)
		{
			if (Parameters != null && row != null)
			{
				if (row["ClientId"] != DBNull.Value || row["LoginId"] != DBNull.Value)
				{
					DataSet set = Parameters.Clone();
					set.Tables["PARAMETER"].ImportRow(row);
					set.Tables["PARAMETER"].Rows[0].Delete();

					Save(set);

					Parameters.Tables["PARAMETER"].Rows.Remove(row);
					Parameters.Merge(ReadData(), true);

					OnParametersChanged();
				}
			}
		}

		protected virtual DataSet ReadParameters()
		{
			return Report.IReportDataSource.GetReportParameters(Report.ReportDescription.ReportId);
		}

		protected virtual void ApplyRelations(ref DataSet parameters)
		{
			if (parameters.Tables.Contains("PARAMETER"))
			{
				parameters.Tables["PARAMETER"].PrimaryKey = new DataColumn[] { parameters.Tables["PARAMETER"].Columns["ParameterId"] };
			}
		}

		/// <summary>
		/// A modified row whose ClientId and LoginId are both null is not saved in place. Its
		/// values are loaded as a new Added row with the next ParameterId, and the original is
		/// removed, so GetChanges yields a new row; with ids up to 7, editing row 3 gives an added
		/// row 8. The index steps back because removal shifts the rows, and the appended row is
		/// Added, so it is not handled twice.
		/// </summary>
		protected virtual void BeforeSaveParameters(ref DataSet parameters)
		{
			for (int i = 0; i < parameters.Tables["Parameter"].Rows.Count; ++i)
			{
				DataRow row = parameters.Tables["Parameter"].Rows[i];
				if ((row.RowState == DataRowState.Modified) && (row["ClientId"] == DBNull.Value && row["LoginId"] == DBNull.Value))
				{
					object[] row_values = row.ItemArray;
					row_values[parameters.Tables["Parameter"].Columns.IndexOf("ParameterId")] = GetNextId(parameters.Tables["PARAMETER"], "ParameterId");

					parameters.Tables["Parameter"].LoadDataRow(row_values, false);
					parameters.Tables["PARAMETER"].Rows.Remove(row);
					--i;
				}
			}
		}

		protected virtual void OnParametersChanged()
		{
			CheckIfResetEnabled();
			CheckIfApplyEnabled();
		}

		private DataSet ReadData()
		{
			DataSet parameters = ReadParameters();
			ApplyRelations(ref parameters);

			return parameters;
		}

		private void SetData(DataSet parameters)
		{
			ParametersBindingSource = new BindingSource(parameters, "Parameter");
			ParametersBindingSource.CurrentItemChanged += new EventHandler(OnParametersBindingSourceCurrentItemChanged);
		}

		/// <summary>
		/// GetChanges returns null when nothing changed, and then no save call is made.
		/// </summary>
		protected void Save(DataSet parameters)
		{
			BeforeSaveParameters(ref parameters);

			DataSet changes = parameters.GetChanges();
			if (changes != null)
			{
				Report.IReportDataSource.SaveReportParameters(changes);
			}
		}

		private void CheckIfResetEnabled()
		{
			if (ParametersBindingSource != null && ParametersBindingSource.Current != null)
			{
				if (((DataRowView)ParametersBindingSource.Current)["ClientId"] != DBNull.Value || ((DataRowView)ParametersBindingSource.Current)["LoginId"] != DBNull.Value)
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

		private void CheckIfApplyEnabled()
		{
			if (Parameters != null && Parameters.HasChanges())
			{
				applyButton.Enabled = true;
			}
			else
			{
				applyButton.Enabled = false;
			}
		}

		/// <summary>
		/// Sorts the whole table by the id column in descending order and returns the top value
		/// plus one. It returns 1 when the table is empty or the top id is null.
		/// </summary>
		private static int GetNextId(DataTable dataTable, string idColumnName)
		{
            DataRow[] rows = dataTable.Select(string.Empty, string.Format(CultureInfo.InvariantCulture, "{0} DESC", idColumnName));

			if (rows.Length > 0 && rows[0][idColumnName] != DBNull.Value)
			{
				return (int)rows[0][idColumnName] + 1;
			}
			else
			{
				return 1;
			}
		}

		private void ReportParametersBase_Load(object sender, EventArgs e)
		{
			if (DesignMode)
			{
				return;
			}

			Parameters = ReadData();
			SetData(Parameters);
			OnParametersChanged();
		}

		private void OnSaveButtonClick(object sender, EventArgs e)
		{
			Save(Parameters);
			Close();
		}

		private void OnCancelButtonClick(object sender, EventArgs e)
		{
			Close();
		}

		private void OnParametersBindingSourceCurrentItemChanged(object sender, EventArgs e)
		{
			CheckIfResetEnabled();
			CheckIfApplyEnabled();
		}

		private void OnResetButtonClick(object sender, EventArgs e)
		{
			if (ParametersBindingSource != null && ParametersBindingSource.Current != null)
			{
				Reset(((DataRowView)ParametersBindingSource.Current).Row);
			}
		}

		/// <summary>
		/// Rows still marked Added after the save are deleted, which removes them outright and
		/// shifts the index, before AcceptChanges runs. The merge, without preserveChanges, then
		/// refills the set from the data source.
		/// </summary>
		private void OnApplyButtonClick(object sender, EventArgs e)
		{
			Save(Parameters);

			for (int i = 0; i < Parameters.Tables["PARAMETER"].Rows.Count; ++i)
			{
				DataRow row = Parameters.Tables["PARAMETER"].Rows[i];
				if (row.RowState == DataRowState.Added)
				{
					row.Delete();
					--i;
				}
			}

			Parameters.AcceptChanges();
			Parameters.Merge(ReadData());

			OnParametersChanged();
		}
	}
}
