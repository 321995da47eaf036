/*
 * Grid that lists geofencing rules by name and comment, with the comment column filling the
 * remaining width. Its cell formatting turns numeric values in checkbox columns into booleans.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using tavl.DataExplorer;

namespace tavl.Warnings
{
	public class GeofencingRuleExplorerGrid : DataExplorerGridBase
	{
		private IContainer components;

		public GeofencingRuleExplorerGrid()
		{
			this.InitializeComponent();
			base.CellFormatting += new DataGridViewCellFormattingEventHandler(this.OnGeofencingRuleExplorerGridCellFormatting);
		}

		public override void CreateColumns()
		{
			base.CreateColumns();
			base.Columns.Add(new DataGridViewTextBoxColumn
			{
				DataPropertyName = "Name",
				HeaderText = global::tavl.Properties.Resources.GeofencingRuleGridColName,
				Name = "Name"
			});
			base.Columns.Add(new DataGridViewTextBoxColumn
			{
				DataPropertyName = "Comment",
				HeaderText = global::tavl.Properties.Resources.GeofencingRuleGridColComment,
				Name = "Comment",
				AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
			});
		}

		private void OnGeofencingRuleExplorerGridCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Only checkbox columns are converted; null and DBNull values are left to the grid's
			// default display.
			if (!(base.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn))
			{
				return;
			}
			if (e.Value == null || e.Value == DBNull.Value)
			{
				return;
			}
			// The value must be a boxed short, or the unboxing throws. A value of 1 becomes false
			// (unchecked), and any other number, such as 0, becomes true. Setting
			// FormattingApplied tells the grid that no further formatting is needed.
			e.Value = (short)e.Value != 1;
			e.FormattingApplied = true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new Container();
		}
	}
}
