/*
 * Shows the session client's drivers in a grid next to two history grids (iButton and tacho driver
 * id), which follow whichever driver row is current. The toolbar and the right-click row menu run
 * create, edit and delete through dialogs or the session service. After each successful change,
 * UpdateDrivers reloads the whole data set, rebinds all three grids and raises DriversChanged. The
 * history grids also share a display-text handler that turns open-ended removal times into "-",
 * and all three grids share a handler that trims their built-in context menus.
 */
using System;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System.Data;
using DevExpress.XtraLayout.Converter;
using Telleza.Common;
using Telleza.Common.Track;
using DevExpress.XtraGrid;
using DevExpress.XtraBars;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Rows;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Localization;
using System.Drawing;
using DevExpress.Utils.Menu;

namespace tavl
{

	public partial class FrmDrivers2 : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Raised at the end of every UpdateDrivers call, including the first load from OnLoad, so
		/// subscribers also hear about the initial data.
		/// </summary>
		public event EventHandler DriversChanged;

		//------------------------------------------------------------

		public FrmDrivers2()
		{
			InitializeComponent();
		}

		//------------------------------------------------------------
		// Form
		//------------------------------------------------------------

		private void OnLoad(object sender, System.EventArgs e)
		{
			UpdateDrivers();
		}

		//------------------------------------------------------------
		// Drivers grid
		//------------------------------------------------------------

		private void OnDriversGridViewMouseUp(object sender, MouseEventArgs e)
		{
			// The menu opens only for a right-button release over a data row; clicks on headers or
			// empty space do nothing.
			if (e.Button != MouseButtons.Right)
				return;

			var gridView = sender as GridView;
			if (gridView == null)
				return;

			var point = new Point(e.X, e.Y);
			var info = gridView.CalcHitInfo(point);
			if (!info.InRow)
				return;

			// The hit test works in grid-control coordinates, but ShowPopup needs screen
			// coordinates, so the point is converted after the hit test.
			point = gridView.GridControl.PointToScreen(point);
			driversPopupMenu.ShowPopup(mainBarManager, point);
		}

		//------------------------------------------------------------

		private void OnCreateDriverBarButtonItemClick(object sender, ItemClickEventArgs e)
		{
			CreateDriver();
		}

		//------------------------------------------------------------

		private void OnDeleteDriverBarButtonItemClick(object sender, ItemClickEventArgs e)
		{
			DataRow dataRow = GetSelectedDriver();
			if (dataRow != null)
				DeleteDriver(dataRow);
		}

		//------------------------------------------------------------

		private void OnEditDriverBarButtonItemClick(object sender, ItemClickEventArgs e)
		{
			DataRow dataRow = GetSelectedDriver();
			if (dataRow != null)
				EditDriver(dataRow);
		}

		//------------------------------------------------------------

		private DataRow GetSelectedDriver()
		{
			// An empty or multi-row selection gives null, so edit and delete do nothing unless
			// exactly one driver is selected.
			var handles = driversGridView.GetSelectedRows();
			if (handles.Length != 1)
				return null;

			object row = driversGridView.GetRow(handles[0]);
			// Rows bound through a BindingSource over a DataSet come back as DataRowView, so the
			// underlying DataRow is unwrapped; a plain DataRow is also accepted.
			var dataRowView = row as DataRowView;
			if (dataRowView != null)
				return dataRowView.Row;

			var dataRow = row as DataRow;
			if (dataRow != null)
				return dataRow;

			return null;
		}

		//------------------------------------------------------------

		private void CreateDriver()
		{
			DialogResult res = FrmEditDriverExtensions.ShowCreateNewDriver(this);
			if (res == DialogResult.OK)
				UpdateDrivers();
		}

		//------------------------------------------------------------

		private void EditDriver(DataRow driverDataRow)
		{
			DialogResult res = FrmEditDriverExtensions.ShowEditDriver(this, driverDataRow);
			if (res == DialogResult.OK)
				UpdateDrivers();
		}

		//------------------------------------------------------------

		private void DeleteDriver(DataRow driverDataRow)
		{
			// The id and name are read before the prompt, so the confirmation text can name the
			// driver and the service call can use the id.
			int driverId = driverDataRow.Field<int>("DriverId");
			string name = driverDataRow.Field<string>("Name");

			string msg = String.Format(Properties.Resources.DeleteDriverQ, name);
			DialogResult res = XtraMessageBox.Show(msg, Properties.Resources.DeleteDriver, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (res == DialogResult.Yes)
			{
				// The finally block restores the cursor even if the service call or the reload
				// throws; the exception still propagates to the caller.
				try
				{
					Cursor = Cursors.WaitCursor;
					SessionData.Service.DeleteClientDriver(driverId);
					UpdateDrivers();
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			}
		}

		//------------------------------------------------------------
		// Implementation
		//------------------------------------------------------------

		public void UpdateDrivers()
		{
			var driversDataSet = SessionData.Service.GetClientDrivers(TrackData.ClientId);
			driversDataSet.Tables["DRIVER"].SetPrimaryKey("DriverId");

			var driversBindingSource = new BindingSource
			{
				DataSource = driversDataSet,
				DataMember = "DRIVER"
			};
			driversGridControl.DataSource = driversBindingSource;

			// Update iButton history
			if (driversDataSet.Relations.Contains("Driver_DriverIButton"))
			{
				// Binding to the drivers BindingSource with the relation name as DataMember makes
				// this list show only the child rows of the current driver row, newest assignment
				// first.
				var ibuttonsBindingSource = new BindingSource
				{
					DataSource = driversBindingSource,
					DataMember = "Driver_DriverIButton",
					Sort = "AssignTime DESC"
				};
				ibuttonHistoryGridControl.DataSource = ibuttonsBindingSource;
				ibuttonHistoryGridControl.Enabled = true;
			}
			else
			{
				// Without the relation the grid is only disabled; its DataSource is not replaced.
				ibuttonHistoryGridControl.Enabled = false;
			}

			// Update tacho driver Id history
			if (driversDataSet.Relations.Contains("Driver_DriverTachoId"))
			{
				var tachoDriverIdsBindingSource = new BindingSource
				{
					DataSource = driversBindingSource,
					DataMember = "Driver_DriverTachoId",
					Sort = "AssignTime DESC"
				};
				tachoDriverIdHistoryGridControl.DataSource = tachoDriverIdsBindingSource;
				tachoDriverIdHistoryGridControl.Enabled = true;
			}
			else
			{
				tachoDriverIdHistoryGridControl.Enabled = false;
			}

			OnDriversChanged();
		}

		//------------------------------------------------------------

		private void OnDriversChanged()
		{
			if (DriversChanged != null)
				DriversChanged(this, EventArgs.Empty);
		}

		//------------------------------------------------------------

		private void OnCustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
		{
			// Only the RemoveTime columns are touched. A non-DateTime value such as DBNull shows
			// "-". So does any time whose date part is the first or last representable day, for
			// example a value late on the final day of DateTime.MaxValue.
			if (e.Column.FieldName == "RemoveTime")
			{
				object value = e.Value;
				if (value is DateTime)
				{
					DateTime date = ((DateTime)value).Date;
					if (date == DateTime.MinValue.Date || date == DateTime.MaxValue.Date)
						e.DisplayText = "-";
				}
				else
					e.DisplayText = "-";
			}
		}

		//------------------------------------------------------------
		// Grid Popup Menu
		//------------------------------------------------------------

		private void OnGridViewPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			// The three captions are fetched from the active localizer so that the comparison
			// matches the grid's current language.
			var names = GridLocalizer.Active;
			string repositoryItemCheckEditTrue = names.GetLocalizedString(GridStringId.RepositoryItemCheckEditTrue);
			string checkBoxFormatStringChecked = names.GetLocalizedString(GridStringId.CheckBoxFormatStringChecked);
			string checkBoxFormatStringUnchecked = names.GetLocalizedString(GridStringId.CheckBoxFormatStringUnchecked);

			var collection = ((DevExpress.Utils.Menu.DXSubMenuItem)e.Menu).Items;
			collection.BeginUpdate();
			for (int i = 0; i < collection.Count; i++)
			{
				string caption = collection[i].Caption;
				bool remove =
					caption == repositoryItemCheckEditTrue ||
					caption == checkBoxFormatStringChecked ||
					caption == checkBoxFormatStringUnchecked;
				// Items whose caption matches none of the three strings are removed; i is
				// decremented because RemoveAt shifts the next item into index i.
				if (!remove)
				{
					collection.RemoveAt(i);
					i--;
				}
			}
			collection.EndUpdate();

			// If every item was removed, for example a menu of five items that match nothing,
			// Count is 0 and the menu is not shown at all.
			e.Allow = (collection.Count > 0);
		}

		//------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//------------------------------------------------------------
	}
}
