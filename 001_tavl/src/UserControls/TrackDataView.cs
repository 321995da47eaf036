/*
 * Extension methods that keep a DevExpress banded grid's columns in step with a DataTable's
 * columns. InitTrackView adds or updates one read-only column for each table column outside the
 * excluded set and puts it in the band TrackDataFormatter names. It then removes or hides grid
 * columns the table no longer has, and hides bands left with no visible column. The column Tag
 * decides removal: DBNull or the dynamic marker means the column was created here and may be
 * removed, while any other Tag means it is only hidden. DateTime and Speed columns are never
 * removed or hidden by either method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using Jalterex.DevExpressExtensions;

namespace tavl.UserControls
{
	public static class TrackDataView
	{
		private const string DynamicColumnTag = "_$$dynamic";
		private const string DataSourceKey = "DataSource";

		private static readonly ISet<string> ConstantFields = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase) { "DateTime", "Speed" };
		/// <summary>
		/// Table columns with these names are skipped and never get a grid column from the table.
		/// </summary>
		private static readonly ISet<string> InvalidFields = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase) { "MessageId", "ClientId", "ObjectId", "Number", "Comment", "EngineOn", "Status", "ObjectActivity", "Rewind" };

		public static bool IsConstantField(string fieldName)
		{
			return ConstantFields.Contains(fieldName);
		}

		public static void InitTrackView(this BandedGridView gridView, DataTable dataTable)
		{
			if (dataTable == null) return;

			var loadedColumns = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);
			BandedGridColumnCollection columns = gridView.Columns;
			foreach (DataColumn dataTableColumn in dataTable.Columns.Cast<DataColumn>())
			{
				string fieldName = dataTableColumn.ColumnName;

				if (InvalidFields.Contains(fieldName)) continue;

				BandedGridColumn gridColumn = columns.ColumnByFieldName(fieldName);
				if (gridColumn == null)
				{
					gridColumn = new BandedGridColumn
					{
						FieldName = fieldName,
						Name = fieldName,
						Caption = GetGridColumnName(dataTableColumn),
						Visible = true,
						OwnerBand = gridView.Bands[GetGridColumnBandName(dataTableColumn)],
						Tag = DBNull.Value
					};

					// Marks per-source columns so the cleanup loop below removes them, while
					// ClearView only hides them.
					if (gridColumn.FieldName.StartsWith("DataSource_")) gridColumn.Tag = DynamicColumnTag;
					gridColumn.OptionsColumn.AllowEdit = false;
					gridColumn.OptionsColumn.ReadOnly = true;
					gridColumn.OptionsColumn.AllowFocus = false;
					gridColumn.OptionsFilter.AllowFilter = false;
					gridColumn.OptionsFilter.AllowAutoFilter = false;

					columns.Add(gridColumn);
				}
				else
				{
					gridColumn.Caption = GetGridColumnName(dataTableColumn);
					gridColumn.Visible = true;
					gridColumn.OwnerBand = gridView.Bands[GetGridColumnBandName(dataTableColumn)];
				}

				gridColumn.OptionsColumn.ShowInCustomizationForm = true;
				gridColumn.OptionsColumn.AllowShowHide = true;

				loadedColumns.Add(fieldName);
			}

			// Adding the excluded names here keeps the loop below from hiding or removing existing
			// grid columns for those fields.
			loadedColumns.UnionWith(InvalidFields);
			for (int i = 0; i < columns.Count; i++)
			{
				var column = columns[i];
				if (ConstantFields.Contains(column.FieldName) || loadedColumns.Contains(column.FieldName)) continue;

				if (column.Tag is System.DBNull || (column.Tag is string && (string)column.Tag == DynamicColumnTag))
				{
					// Decrementing i revisits this index, since the next column shifts into it
					// after removal.
					columns.RemoveAt(i--);
					continue;
				}

				column.OptionsColumn.ShowInCustomizationForm = false;
				column.OptionsColumn.AllowShowHide = false;
				column.Visible = false;
			}

			foreach (GridBand band in gridView.Bands)
			{
				// A band is shown only while at least one of its columns is visible.
				band.Visible = band.Columns.VisibleColumnCount > 0;
			}
		}

		private static string GetGridColumnBandName(DataColumn dataTableColumn)
		{
			// Columns without a band from the formatter go to the Object band.
			return TrackDataFormatter.GetColumnBandName(dataTableColumn) ?? "Object";
		}

		public static void ClearView(this GridView gridView)
		{
			var columns = gridView.Columns;
			// Walks backward so RemoveAt does not shift columns still to be visited.
			for (int i = columns.Count - 1; 0 <= i; i--)
			{
				var column = columns[i];
				if (ConstantFields.Contains(column.FieldName)) continue;

				if (column.Tag is System.DBNull) columns.RemoveAt(i);
				else column.Visible = false;
			}
		}

		private static string GetGridColumnName(DataColumn dataTableColumn)
		{
			var dataSource = dataTableColumn.ExtendedProperties[DataSourceKey] as TrackDataFormatter.DataSource;
			if (dataSource != null)
			{
				var name = dataSource.Name;
				var units = dataSource.Units;
				// For example, name Fuel with units l gives "Fuel (l)", while blank units or "-"
				// give just "Fuel".
				return !string.IsNullOrWhiteSpace(units) && units != "-" ? name + " (" + units + ")" : name;
			}

			string caption = dataTableColumn.Caption;
			return !string.IsNullOrWhiteSpace(caption) ? caption : dataTableColumn.ColumnName;
		}
	}
}
