/*
 * Shows the eco-driving entries from the settings the parent form receives in a grid, and shows
 * the focused row's entry in the `ecoDrivingSetting` editor. `OnSettingsReceived` passes the data
 * sources to the editor, binds the entry list and sets each column's visibility and caption from
 * `EcoDrivingEntry.Columns`. It then restores the focused row and binds that entry. The New button
 * appends an entry to the bound list. The editor's `Deleted` event removes the focused entry, so
 * both actions work on the list held in `_dataSource`.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using Telleza.Common;
using Telleza.Common.ObjectSettings.EcoDriving;

#endregion

namespace tavl.ObjectSettings.EcoDriving
{
	public partial class EcoDrivingSettingsControl : XtraUserControl
	{
		#region Private Members

		private IContainer components = null;
		/// <summary>
		/// Its DataSource is the entry list from the last received settings and stays null until
		/// settings arrive, so the add and delete paths return early until then.
		/// </summary>
		private readonly BindingSource _dataSource = new BindingSource();

		#endregion

		#region Public Methods

		public EcoDrivingSettingsControl()
		{
			InitializeComponent();
			mainGridControl.DataSource = _dataSource;
		}

		public EcoDrivingSettingsControl(ObjectSettingForm parentForm)
			: this()
		{
			// Only this constructor subscribes, so an instance built with the parameterless
			// constructor never gets entries.
			parentForm.SettingsReceived += OnSettingsReceived;
		}

		#endregion

		#region Event Handlers

		private void OnSettingsReceived(object sender, ObjectSettingEventArgs e)
		{
			// Detached so that replacing the list and restoring the focus do not rebind the editor
			// on every intermediate focus change; the finally block reattaches it even if binding
			// throws.
			mainGridView.FocusedRowChanged -= OnMainGridViewFocusedRowChanged;
			mainGridControl.BeginUpdate();
			try
			{
				simpleButtonNew.BringToFront();
				ecoDrivingSetting.SetDataSources(e.DataSources);
				/* Keep focused entry */
				var focusedRowHandle = mainGridView.FocusedRowHandle;
				_dataSource.DataSource = e.Settings.EcoDrivingEntries;
				RefreshGridView();
				// Restores the focused position, not the entry, so if the new list differs, the
				// row at that handle gets focus.
				mainGridView.FocusedRowHandle = focusedRowHandle;
				/* Bind focused entry */
				BindFocusedEntry();
			}
			finally
			{
				mainGridControl.EndUpdate();
				mainGridView.FocusedRowChanged += OnMainGridViewFocusedRowChanged;
			}
		}

		private void OnSimpleButtonNewClick(object sender, EventArgs e)
		{
			AddNewRow();
		}

		#endregion

		#region Private Methods

		private void AddNewRow()
		{
			var entries = (IList<EcoDrivingEntry>)_dataSource.DataSource;
			if (entries == null)
			{
				return;
			}
			var entry = new EcoDrivingEntry();
			entries.Add(entry);
		}

		private void OnMainGridViewFocusedRowChanged(
			object sender,
			FocusedRowChangedEventArgs e)
		{
			BindFocusedEntry();
		}

		private void RefreshGridView()
		{
			mainGridView.RefreshData();
			(from GridColumn c in mainGridView.Columns
			 join x in EcoDrivingEntry.Columns on c.FieldName equals x.Key
			 select new { Column = c, Property = x.Value })
			 .ForEach(x =>
			 {
				x.Column.Visible = x.Property.Key;
				x.Column.Caption = x.Property.Value;
			 });
		}

		private void BindFocusedEntry()
		{
			BindEntry(GetFocusedEntry());
		}

		private void BindEntry(EcoDrivingEntry entry = null)
		{
			ecoDrivingSetting.SetEntry(entry);
		}

		private EcoDrivingEntry GetFocusedEntry()
		{
			var rowHandle = mainGridView.FocusedRowHandle;
			// A negative handle means no usable data row is focused; returning null clears the
			// editor through `BindEntry`.
			if (rowHandle < 0)
			{
				return null;
			}
			return (EcoDrivingEntry)mainGridView.GetRow(rowHandle);
		}

		private void OnEntryDeleted(object sender, EventArgs e)
		{
			var entries = (IList<EcoDrivingEntry>)_dataSource.DataSource;
			if (entries == null)
			{
				return;
			}
			var entry = GetFocusedEntry();
			if (entry == null)
			{
				return;
			}
			entries.Remove(entry);
		}

		#endregion
	}
}
