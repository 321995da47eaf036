/*
 * Shows a client's drivers in a grid, with two side grids listing the iButton and tacho driver id
 * assignment history of the selected driver. On load, the columns are built in code, and
 * GetDrivers fetches a DataSet from the session service. GetDrivers binds the driver grid and
 * chains the history grids to it through DataSet relations, so they follow the current driver row.
 * The context menu and the toolbar buttons call the same create, edit and delete handlers: create
 * and edit open FrmEditDriver modally, and delete calls the service and then reloads.
 * CreatingNewDriver is true only while the new-driver dialog is open.
 */
namespace tavl
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Globalization;
	using System.Windows.Forms;

	using DevExpress.XtraEditors;
	using DevExpress.XtraGrid;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Base;

	using tavl;

	using Telleza.Common;
	using Telleza.Common.Track;

	using tavl.Properties;
	using Jalterex.DevExpressExtensions;

	[Obsolete]
	public sealed class FrmDrivers : XtraForm
	{
		#region DriversChanged

		/// <summary>
		/// Starts with an empty handler so OnDriversChanged can raise the event without a null
		/// check when nobody has subscribed.
		/// </summary>
		public event EventHandler DriversChanged = (sender, e) => { };
		void OnDriversChanged()
		{
			this.DriversChanged(this, EventArgs.Empty);
		}

		#endregion

		public int? SelectedDriverId
		{
			get
			{
				// MultiSelect is off, so there is at most one selected row. The id is read from
				// the hidden DriverId column by name, which is why that column is created even
				// though it is invisible.
				if (driverDataGridView.SelectedRows.Count == 0)
					return null;

				return (int)driverDataGridView.SelectedRows[0].Cells["DriverId"].Value;
			}
		}

		/// <summary>
		/// Set and cleared by CreateNewDriver around the dialog. FrmEditDriver gets this form in
		/// its constructor, so it can tell a new driver from an edit.
		/// </summary>
		public bool CreatingNewDriver { get; private set; }

		readonly ContextMenu _driverContextMenu;

		public FrmDrivers()
		{
			InitializeComponent();

			this.CreatingNewDriver                   = false;
			// Runs after InitializeComponent, so it replaces the designer text; the brand icon
			// likewise replaces the designer icon, but only when one exists.
			this.Text                                = Resources.Drivers;
			System.Drawing.Icon brandIcon = tavl.Properties.BrandResources.Icon;
			if (brandIcon != null)	
			{
				Icon                                     = brandIcon;
			}
			// Columns are added by hand in the Load handler. With auto-generation off, the extra
			// DataSet columns such as TachoDriverId or RFID stay out of the grid.
			driverDataGridView.AutoGenerateColumns   = false;
			driverDataGridView.MultiSelect           = false;
			driverDataGridView.RowHeadersVisible     = false;
			driverDataGridView.AllowUserToResizeRows = false;
			driverDataGridView.AllowUserToAddRows    = false;
			driverDataGridView.AllowUserToDeleteRows = false;
			driverDataGridView.SelectionMode         = DataGridViewSelectionMode.FullRowSelect;
			tachoIdHistoryDataGridView.AutoGenerateColumns   = false;
			tachoIdHistoryDataGridView.MultiSelect           = false;
			tachoIdHistoryDataGridView.RowHeadersVisible     = false;
			tachoIdHistoryDataGridView.AllowUserToResizeRows = false;
			tachoIdHistoryDataGridView.AllowUserToResizeColumns = false;
			tachoIdHistoryDataGridView.AllowUserToAddRows    = false;
			tachoIdHistoryDataGridView.AllowUserToDeleteRows = false;
			tachoIdHistoryDataGridView.SelectionMode         = DataGridViewSelectionMode.FullRowSelect;
			iButtonHistoryDataGridView.AutoGenerateColumns   = false;
			iButtonHistoryDataGridView.MultiSelect           = false;
			iButtonHistoryDataGridView.RowHeadersVisible     = false;
			iButtonHistoryDataGridView.AllowUserToResizeRows = false;
			iButtonHistoryDataGridView.AllowUserToResizeColumns = false;
			iButtonHistoryDataGridView.AllowUserToAddRows    = false;
			iButtonHistoryDataGridView.AllowUserToDeleteRows = false;
			iButtonHistoryDataGridView.SelectionMode         = DataGridViewSelectionMode.FullRowSelect;
			// create drivers data grid context menu
			_driverContextMenu = new ContextMenu();
			// These items use the same handlers as the toolbar buttons, so both act on the driver
			// selected in the grid.
			_driverContextMenu.MenuItems.Add(new MenuItem(Resources.Drivers_NewDriver, this.CreateNewDriver));
			_driverContextMenu.MenuItems.Add(new MenuItem(Resources.Drivers_EditDriver, this.EditDriver));
			_driverContextMenu.MenuItems.Add(new MenuItem(Resources.Drivers_DeleteDriver, this.DeleteDriver));
		}

		/// <summary>
		/// Used after a delete. Subscribers are notified only after the grid has been rebound to
		/// fresh data.
		/// </summary>
		public void RefreshDriverList()
		{
			GetDrivers();
			OnDriversChanged();
		}

		/// <summary>
		/// All four are replaced on each GetDrivers call; the previous DataSet and binding sources
		/// are simply dropped.
		/// </summary>
		DataSet _driverDataSet;
		BindingSource _driverBindingSource;
		BindingSource _driverIButtonBindingSource;
		BindingSource _tachoDriverIdBindingSource;

		void GetDrivers()
		{
			_driverDataSet = SessionData.Service.GetClientDrivers(TrackData.ClientId);
			// The primary key lets Rows.Find(driverId) in EditDriver and DeleteDriver locate a
			// driver by its id.
			_driverDataSet.Tables["DRIVER"].SetPrimaryKey("DriverId");
			_driverBindingSource = new BindingSource { DataSource  = _driverDataSet, DataMember = "DRIVER" };
			driverDataGridView.DataSource = _driverBindingSource;
			// Sorting by the Name column needs that column to exist, so the columns must be
			// created before this runs, as the Load handler does.
			driverDataGridView.Sort(driverDataGridView.Columns["Name"], ListSortDirection.Ascending);
			// iButton bindings
			if (_driverDataSet.Relations.Contains("Driver_DriverIButton")) {
				// The parent binding source plus a relation name makes this a child list. Moving
				// to another driver row swaps in that driver's iButton rows, with the newest
				// assignment first.
				_driverIButtonBindingSource = new BindingSource {
					DataSource = _driverBindingSource,
					DataMember = "Driver_DriverIButton",
					Sort       = "AssignTime DESC"
				};
				iButtonHistoryDataGridView.DataSource = _driverIButtonBindingSource;
				iButtonHistoryDataGridView.Enabled    = true;
			} else {
				// Without the relation the grid is disabled. Any DataSource set on an earlier call
				// stays attached.
				iButtonHistoryDataGridView.Enabled = false;
			}
			// tacho bindings
			if (_driverDataSet.Relations.Contains("Driver_DriverTachoId")) {
				_tachoDriverIdBindingSource = new BindingSource {
					DataSource = _driverBindingSource,
					DataMember = "Driver_DriverTachoId",
					Sort       = "AssignTime DESC"
				};
				tachoIdHistoryDataGridView.DataSource = _tachoDriverIdBindingSource;
				tachoIdHistoryDataGridView.Enabled    = true;
			} else {
				tachoIdHistoryDataGridView.Enabled    = false;
			}

		}

		#region CreateColumns

		void CreateDriverDataGridViewColumns()
		{
			driverDataGridView.Columns.Add(new DataGridViewTextBoxColumn {
				DataPropertyName       = "DriverId",
				HeaderText             = "DriverId",
				Name                   = "DriverId",
				AutoSizeMode           = DataGridViewAutoSizeColumnMode.None,
				Visible                = false,
				ReadOnly               = true
			});
			driverDataGridView.Columns.Add(new DataGridViewTextBoxColumn {
				DataPropertyName       = "Name",
				HeaderText             = Resources.Name,
				Name                   = "Name",
				AutoSizeMode           = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly               = true
			});
			driverDataGridView.Columns.Add(new DataGridViewTextBoxColumn {
				DataPropertyName       = "GsmNumber",
				HeaderText             = Resources.GsmNumber,
				Name                   = "GsmNumber",
				AutoSizeMode           = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly               = true
			});
			driverDataGridView.Columns.Add(new DataGridViewTextBoxColumn {
				DataPropertyName       = "Notes",
				HeaderText             = Resources.Notes,
				Name                   = "Notes",
				AutoSizeMode           = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly               = true
			});
		}

		/// <summary>
		/// Fill weights 2, 1.5 and 1.5 split the width 40/30/30 between the id, the start time and
		/// the end time.
		/// </summary>
		void CreateIButtonDataGridViewColumns()
		{
			iButtonHistoryDataGridView.Columns.Add(new DataGridViewTextBoxColumn {
				DataPropertyName       = "IButtonId",
				HeaderText             = Resources.IButton,
				Name                   = "IButtonId",
				FillWeight             = 2,
				DefaultCellStyle       = { Alignment = DataGridViewContentAlignment.MiddleCenter},
				AutoSizeMode           = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly               = true
			});
			iButtonHistoryDataGridView.Columns.Add(new DataGridViewTextBoxColumn {
				DataPropertyName       = "AssignTime",
				HeaderText             = Resources.From,
				Name                   = "AssignTime",
				FillWeight             = 1.5f,
				DefaultCellStyle       = { Alignment = DataGridViewContentAlignment.MiddleCenter},
				AutoSizeMode           = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly               = true
			});
			iButtonHistoryDataGridView.Columns.Add(new DataGridViewTextBoxColumn {
				DataPropertyName       = "RemoveTime",
				HeaderText             = Resources.ToLabel,
				Name                   = "RemoveTime",
				FillWeight             = 1.5f,
				DefaultCellStyle       = { Alignment = DataGridViewContentAlignment.MiddleCenter},
				AutoSizeMode           = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly               = true
			});
		}

		/// <summary>
		/// Same layout as the iButton grid, with the same 40/30/30 split.
		/// </summary>
		void CreatesTachoIdDataGridViewColumns()
		{
			tachoIdHistoryDataGridView.Columns.Add(new DataGridViewTextBoxColumn {
				DataPropertyName       = "TachoDriverId",
				HeaderText             = Resources.DriverId,
				Name                   = "TachoDriverId",
                FillWeight             = 2,
				DefaultCellStyle       = { Alignment = DataGridViewContentAlignment.MiddleCenter},
				AutoSizeMode           = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly               = true
			});
			tachoIdHistoryDataGridView.Columns.Add(new DataGridViewTextBoxColumn {
				DataPropertyName       = "AssignTime",
				HeaderText             = Resources.From,
				Name                   = "AssignTime",
				FillWeight             = 1.5f,
				DefaultCellStyle       = { Alignment = DataGridViewContentAlignment.MiddleCenter},
				AutoSizeMode           = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly               = true
			});
			tachoIdHistoryDataGridView.Columns.Add(new DataGridViewTextBoxColumn {
				DataPropertyName       = "RemoveTime",
				HeaderText             = Resources.ToLabel,
				Name                   = "RemoveTime",
				FillWeight             = 1.5f,
				DefaultCellStyle       = { Alignment = DataGridViewContentAlignment.MiddleCenter},
				AutoSizeMode           = DataGridViewAutoSizeColumnMode.Fill,
				ReadOnly               = true
			});
		}
				
		#endregion
		void CreateNewDriver(object sender, EventArgs e)
		{
			// The finally clears the flag even if the dialog throws, so the flag never stays set
			// after the call.
			try
			{
				this.CreatingNewDriver = true;
				using (FrmEditDriver f = new FrmEditDriver(this))
				{
					f.Text = Resources.NewDriver;
					f.btSave.Text = Resources.AddDriver;
					f.ShowDialog(this);
				}
			}
			finally
			{
				this.CreatingNewDriver = false;
			}
		}

		void EditDriver(object sender, EventArgs e)
		{
			if (this.SelectedDriverId != null) {
				int driverId = this.SelectedDriverId.Value;

				using (FrmEditDriver f = new FrmEditDriver(this))
				{
					f.Text        = Resources.EditDriver;
					f.btSave.Text = Resources.SaveDriver;

					DataRow row = _driverDataSet.Tables["DRIVER"].Rows.Find(driverId);
					// Returning here still disposes the dialog, because the return is inside the
					// using block.
					if (row == null) return;

					var driverName = row["Name"].ToString();
					var gsmNumber  = row["GsmNumber"].ToString();
					var notes      = row["Notes"].ToString();
					var tachoId    = row["TachoDriverId"].ToString();
					DateTime tachoIdRemoveTime;
					// A DBNull cell turns into an empty string, which fails to parse and leaves
					// MinValue. The code below treats MinValue as "no removal time".
					DateTime.TryParse(row["TachoDriverIdRemoveTime"].ToString(), out tachoIdRemoveTime);
					DateTime iButtonIdRemoveTime;
					DateTime.TryParse(row["IButtonIdRemoveTime"].ToString(), out iButtonIdRemoveTime);
					var iButton = string.Empty;
					// The decimal text is a fallback. If the hex conversion throws
					// ArgumentException, the field shows the decimal id; otherwise it shows the
					// hex padded to 16 digits.
					if (row["IButtonId"] != DBNull.Value) {
						iButton = ((long)row["IButtonId"]).ToString(CultureInfo.CurrentCulture);
						try {
							iButton = Converter.HexStringFromInt64((long)row["IButtonId"]);
							iButton = this.AddZeros(iButton);
						} catch (ArgumentException) { }
					}
					DateTime rfidRemoveTime;
					DateTime.TryParse(row["RfidRemoveTime"].ToString(), out rfidRemoveTime);
					long? rfidValue = null;
					if (row["RFID"] != DBNull.Value) {
						rfidValue = (long)row["RFID"];
					}

					f.tbName.Text                     = driverName;
					f.tbGSM.Text                      = gsmNumber;
					f.tbNotes.Text                    = notes;
					f.iButtonIdTextBox.Text           = iButton;
					// A removal time counts as set only if its date is neither MinValue (missing)
					// nor the MaxValue date (open-ended). In that case the picker shows it and the
					// checkbox is ticked; otherwise the picker shows now and the checkbox is
					// cleared.
					f.iButtonIdDateTimePicker.Value   = (iButtonIdRemoveTime.Date != DateTime.MinValue && iButtonIdRemoveTime.Date != DateTime.MaxValue.Date) ? iButtonIdRemoveTime : DateTime.Now;
					f.iButtonIdExpirescheckBox.Checked= (iButtonIdRemoveTime.Date != DateTime.MinValue && iButtonIdRemoveTime.Date != DateTime.MaxValue.Date);
					f.tachoDriverIdTextBox.Text       = tachoId;
					f.tachoDriverIdDateTimePicker.Value= (tachoIdRemoveTime.Date != DateTime.MinValue && tachoIdRemoveTime.Date != DateTime.MaxValue.Date) ? tachoIdRemoveTime : DateTime.Now;
					f.tachoDriverIdExpiresCheckBox.Checked = (tachoIdRemoveTime.Date != DateTime.MinValue && tachoIdRemoveTime.Date != DateTime.MaxValue.Date);
					// Unlike the iButton and tacho fields, the RFID removal time is passed on as
					// parsed, so it may be MinValue.
					f.Rfid                            = rfidValue;
					f.RfidExpirationDate			  = rfidRemoveTime;
					f.ShowDialog(this);
				}
			}
		}

		string AddZeros(string ib)
		{
			// Pads on the left with zeros to 16 characters. For example, "1A2B" has length 4, gets
			// 12 zeros and becomes "0000000000001A2B". Empty input returns empty, and input of 16
			// or more characters returns unchanged because the loop does not run.
			if (ib.Length == 0) return ib;
			int leftZerosCount = 16 - ib.Length;
			string leftZeros = string.Empty;
			for (int i=0; i<leftZerosCount; i++) {
				leftZeros += "0";
			}
			leftZeros += ib;
			return leftZeros;
		}

		void DeleteDriver(object sender, EventArgs e)
		{
			// Looks up the name for the confirmation text. Nothing is deleted unless the user
			// answers Yes.
			if (this.SelectedDriverId != null) {
				int driverId = this.SelectedDriverId.Value;
				var row = _driverDataSet.Tables["DRIVER"].Rows.Find(driverId);
				if (row == null) return;

				string driverName = row["Name"].ToString();
				string message = string.Format(CultureInfo.CurrentCulture, Resources.DeleteDriverQ, driverName);
				DialogResult result = XtraMessageBox.Show(message, Resources.DeleteDriver, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (result == DialogResult.Yes) {
					try {
						// The finally restores the cursor even when the service call or the reload
						// throws; the exception still propagates.
						this.Cursor = Cursors.WaitCursor;
						SessionData.Service.DeleteClientDriver(driverId);
						RefreshDriverList();
					} finally {
						this.Cursor = Cursors.Default;
					}
				}
			}
		}


		#region Event handlers
		void driverDataGridView_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right) {
				// The point is relative to the grid. Right-clicking does not change the selection,
				// so the menu acts on the row already selected.
				_driverContextMenu.Show(driverDataGridView, new Point(e.X, e.Y));
			}
		}

		void tachoIdHistoryDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			// Columns after index 0 hold AssignTime and RemoveTime. A date on the MaxValue day is
			// shown as "-", and other values keep their normal formatting.
			if (e.ColumnIndex > 0 && e.DesiredType == typeof(string)) {
				var time = (DateTime)e.Value;
				if (time.Date == DateTime.MaxValue.Date) {
					e.Value = "-";
				}
			}
		}

		void iButtonHistoryDataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.ColumnIndex > 0 && e.DesiredType == typeof(string)) {
				DateTime removeTime;
				// This grid parses the value's text instead of casting it, so a value that isn't a
				// date is left as it is.
				if (DateTime.TryParse(e.Value.ToString(), out	removeTime)) {
					if (removeTime.Date == DateTime.MaxValue.Date) {
						e.Value = "-";
					}
				}
			} else if (e.ColumnIndex == 0 && e.Value != null) {
				// Column 0 shows the long iButton id as hex padded to 16 digits, the same form the
				// edit dialog shows.
				e.Value = AddZeros(Converter.HexStringFromInt64((long)e.Value));
			}
		}

		void FrmDrivers2_Load(object sender, EventArgs e)
		{
			// Columns first, then data, because GetDrivers sorts by the Name column.
			CreateDriverDataGridViewColumns();
			CreateIButtonDataGridViewColumns();
			CreatesTachoIdDataGridViewColumns();
			GetDrivers();
		}
		#endregion

		#region Designer

		IContainer components;
		DataGridView driverDataGridView;
		SplitContainer splitContainer1;
		DataGridView iButtonHistoryDataGridView;
		DataGridView tachoIdHistoryDataGridView;
		BindingNavigator bindingNavigator1;
		ToolStripButton bindingNavigatorAddNewItem;
		ToolStripButton bindingNavigatorDeleteItem;
		ToolStripButton bindingNavigatorEditItem;
		ToolStripSeparator toolStripSeparator1;

		/// <summary>
		/// Disposes the designer container, which owns the binding navigator, before the base form
		/// cleans up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the driver grid on the left and a split container holding the two history grids
		/// on the right. It wires the mouse-up, cell-formatting, toolbar-click and Load handlers.
		/// Its Text and Icon are later overwritten by the constructor.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new Container();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmDrivers));
			this.driverDataGridView = new DataGridView();
			this.splitContainer1 = new SplitContainer();
			this.iButtonHistoryDataGridView = new DataGridView();
			this.tachoIdHistoryDataGridView = new DataGridView();
			this.bindingNavigator1 = new BindingNavigator(this.components);
			this.bindingNavigatorAddNewItem = new ToolStripButton();
			this.bindingNavigatorDeleteItem = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.bindingNavigatorEditItem = new ToolStripButton();
			((ISupportInitialize)this.driverDataGridView).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((ISupportInitialize)this.iButtonHistoryDataGridView).BeginInit();
			((ISupportInitialize)this.tachoIdHistoryDataGridView).BeginInit();
			((ISupportInitialize)this.bindingNavigator1).BeginInit();
			this.bindingNavigator1.SuspendLayout();
			this.SuspendLayout();
			// 
			// driverDataGridView
			// 
			dataGridViewCellStyle1.BackColor = Color.White;
			dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			this.driverDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.driverDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.driverDataGridView.BackgroundColor = Color.FromArgb(221, 236, 254);
			this.driverDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = Color.FromArgb(231, 242, 254);
			dataGridViewCellStyle2.Font = new Font("Tahoma", 8.25f);
			dataGridViewCellStyle2.ForeColor = Color.FromArgb(32, 31, 53);
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.driverDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
			this.driverDataGridView.Location = new Point(12, 28);
			this.driverDataGridView.Name = "driverDataGridView";
			dataGridViewCellStyle3.BackColor = Color.FromArgb(231, 242, 254);
			dataGridViewCellStyle3.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = SystemColors.HighlightText;
			this.driverDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle3;
			this.driverDataGridView.Size = new Size(507, 539);
			this.driverDataGridView.TabIndex = 0;
			this.driverDataGridView.MouseUp += new MouseEventHandler(this.driverDataGridView_MouseUp);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			this.splitContainer1.Location = new Point(525, 12);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.iButtonHistoryDataGridView);
			this.splitContainer1.Panel2.Controls.Add(this.tachoIdHistoryDataGridView);
			this.splitContainer1.Size = new Size(331, 558);
			this.splitContainer1.SplitterDistance = 229;
			this.splitContainer1.TabIndex = 0;
			// 
			// iButtonHistoryDataGridView
			// 
			dataGridViewCellStyle4.BackColor = Color.White;
			dataGridViewCellStyle4.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle4.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = SystemColors.HighlightText;
			this.iButtonHistoryDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
			this.iButtonHistoryDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.iButtonHistoryDataGridView.BackgroundColor = Color.FromArgb(221, 236, 254);
			this.iButtonHistoryDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle5.BackColor = Color.FromArgb(231, 242, 254);
			dataGridViewCellStyle5.Font = new Font("Tahoma", 8.25f);
			dataGridViewCellStyle5.ForeColor = Color.FromArgb(32, 31, 53);
			dataGridViewCellStyle5.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle5.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
			this.iButtonHistoryDataGridView.DefaultCellStyle = dataGridViewCellStyle5;
			this.iButtonHistoryDataGridView.Location = new Point(4, 3);
			this.iButtonHistoryDataGridView.Name = "iButtonHistoryDataGridView";
			dataGridViewCellStyle6.BackColor = Color.FromArgb(231, 242, 254);
			dataGridViewCellStyle6.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
			this.iButtonHistoryDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle6;
			this.iButtonHistoryDataGridView.Size = new Size(324, 223);
			this.iButtonHistoryDataGridView.TabIndex = 2;
			this.iButtonHistoryDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.iButtonHistoryDataGridView_CellFormatting);
			// 
			// tachoIdHistoryDataGridView
			// 
			dataGridViewCellStyle7.BackColor = Color.White;
			dataGridViewCellStyle7.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle7.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle7.SelectionForeColor = SystemColors.HighlightText;
			this.tachoIdHistoryDataGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
			this.tachoIdHistoryDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tachoIdHistoryDataGridView.BackgroundColor = Color.FromArgb(221, 236, 254);
			this.tachoIdHistoryDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle8.BackColor = Color.FromArgb(231, 242, 254);
			dataGridViewCellStyle8.Font = new Font("Tahoma", 8.25f);
			dataGridViewCellStyle8.ForeColor = Color.FromArgb(32, 31, 53);
			dataGridViewCellStyle8.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle8.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
			this.tachoIdHistoryDataGridView.DefaultCellStyle = dataGridViewCellStyle8;
			this.tachoIdHistoryDataGridView.Location = new Point(4, 3);
			this.tachoIdHistoryDataGridView.Name = "tachoIdHistoryDataGridView";
			dataGridViewCellStyle9.BackColor = Color.FromArgb(231, 242, 254);
			dataGridViewCellStyle9.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle9.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle9.SelectionForeColor = SystemColors.HighlightText;
			this.tachoIdHistoryDataGridView.RowsDefaultCellStyle = dataGridViewCellStyle9;
			this.tachoIdHistoryDataGridView.Size = new Size(324, 319);
			this.tachoIdHistoryDataGridView.TabIndex = 3;
			this.tachoIdHistoryDataGridView.CellFormatting += new DataGridViewCellFormattingEventHandler(this.tachoIdHistoryDataGridView_CellFormatting);
			// 
			// bindingNavigator1
			// 
			this.bindingNavigator1.AddNewItem = null;
			this.bindingNavigator1.AutoSize = false;
			this.bindingNavigator1.BackColor = Color.FromArgb(221, 236, 254);
			this.bindingNavigator1.BackgroundImageLayout = ImageLayout.None;
			this.bindingNavigator1.CountItem = null;
			this.bindingNavigator1.DeleteItem = null;
			this.bindingNavigator1.Dock = DockStyle.None;
			this.bindingNavigator1.Items.AddRange(new ToolStripItem[] {
				this.bindingNavigatorAddNewItem,
				this.bindingNavigatorDeleteItem,
				this.toolStripSeparator1,
				this.bindingNavigatorEditItem});
			this.bindingNavigator1.Location = new Point(12, 1);
			this.bindingNavigator1.MoveFirstItem = null;
			this.bindingNavigator1.MoveLastItem = null;
			this.bindingNavigator1.MoveNextItem = null;
			this.bindingNavigator1.MovePreviousItem = null;
			this.bindingNavigator1.Name = "bindingNavigator1";
			this.bindingNavigator1.PositionItem = null;
			this.bindingNavigator1.Size = new Size(507, 25);
			this.bindingNavigator1.TabIndex = 1;
			this.bindingNavigator1.Text = "bindingNavigator1";
			// 
			// bindingNavigatorAddNewItem
			// 
			this.bindingNavigatorAddNewItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorAddNewItem.Image = Resources.DocumentHS;
			this.bindingNavigatorAddNewItem.Name = "bindingNavigatorAddNewItem";
			this.bindingNavigatorAddNewItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorAddNewItem.Size = new Size(23, 22);
			this.bindingNavigatorAddNewItem.Text = Resources.Drivers_NewDriver;
			this.bindingNavigatorAddNewItem.Click += new EventHandler(this.CreateNewDriver);
			// 
			// bindingNavigatorDeleteItem
			// 
			this.bindingNavigatorDeleteItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorDeleteItem.Image = (Image)resources.GetObject("bindingNavigatorDeleteItem.Image");
			this.bindingNavigatorDeleteItem.Name = "bindingNavigatorDeleteItem";
			this.bindingNavigatorDeleteItem.RightToLeftAutoMirrorImage = true;
			this.bindingNavigatorDeleteItem.Size = new Size(23, 22);
			this.bindingNavigatorDeleteItem.Text = Resources.Drivers_DeleteDriver;
			this.bindingNavigatorDeleteItem.Click += new EventHandler(this.DeleteDriver);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(6, 25);
			// 
			// bindingNavigatorEditItem
			// 
			this.bindingNavigatorEditItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
			this.bindingNavigatorEditItem.Image = Resources.EditTableHS;
			this.bindingNavigatorEditItem.Name = "bindingNavigatorEditItem";
			this.bindingNavigatorEditItem.Size = new Size(23, 22);
			this.bindingNavigatorEditItem.Text = Resources.Drivers_EditDriver;
			this.bindingNavigatorEditItem.Click += new EventHandler(this.EditDriver);
			// 
			// FrmDrivers
			// 
			this.AutoScaleDimensions = new SizeF(6f, 13f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(868, 582);
			this.Controls.Add(this.bindingNavigator1);
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.driverDataGridView);
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.MinimumSize = new Size(884, 450);
			this.Name = "FrmDrivers2";
			this.Text = "FrmDrivers2";
			this.Load += new EventHandler(this.FrmDrivers2_Load);
			((ISupportInitialize)this.driverDataGridView).EndInit();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((ISupportInitialize)this.iButtonHistoryDataGridView).EndInit();
			((ISupportInitialize)this.tachoIdHistoryDataGridView).EndInit();
			((ISupportInitialize)this.bindingNavigator1).EndInit();
			this.bindingNavigator1.ResumeLayout(false);
			this.bindingNavigator1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
