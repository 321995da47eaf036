// Spare copies of class members: another piece of the class gives each one again, and that
// version is the one built (the piece each copy came from is named above it). Kept out of the build.
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.Win32;
using Jalterex.Avl;
using Jalterex.Gps;
using Jalterex.IO;
using Jalterex.Logging;
using Jalterex.Windows;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Properties;
using tavl.WebRef;
using DevExpress.XtraBars.Localization;
using System.Collections;
using System.Threading;
using System.Web.Services;
using System.Web.Services.Protocols;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors.Controls;
using Jalterex.Mapping;
using tavl.DataExplorer;
using tavl.Warnings;
using Jalterex.Common;
using tavl.Mapping;
using tavl.Geofencing;
using System.Runtime.CompilerServices;
using System.Resources;
using Telleza.Common.Conventions;
using Jalterex.Collections;
using Jalterex.Windows.Forms;
using tavl.Placemarks;
using Timer = System.Windows.Forms.Timer;
using DevExpress.Utils.Menu;
using tavl.Devices;
using System.IO;
using System.Xml;
using BalloonWindow;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraSplashScreen;
using global::tavl.Formatting;
using global::tavl.Formatting.Objects;
using tavl;
using Jalterex.Localization;
using GeometryCollection = NetTopologySuite.Geometries.GeometryCollection;
using System.Reactive.Disposables;
using JetBrains.Annotations;

namespace tavl.UserControls
{
    partial class FrmObjects
    {
        // from FrmObjects.cs
        private IContainer components;
        // from FrmObjects.cs
        //update grid view after data received from server
        private async Task UpdateGrid()
        {
            Contract.Assert(_objectsBindingSource != null);
            // Without a client the grid is unbound and the refreshing flag is cleared so later
            // refreshes are not blocked.
            if (SessionData.Client == null)
            {
                _objectsBindingSource.DataSource = null;
                _refreshing = false;
                return;
            }
            MainForm.Instance.SetInfoStatusStrip(Resources.ListingObjects, Color.Maroon);
            await Tasks.OnUiThreadAsync(SetBindingSource);
        }
        // from FrmObjects.cs
        private async void objectsBindingSource_CurrentChanged(object sender, EventArgs e)
        {
            await ShowCurrentObjectOnMap().ConfigureAwait(true);
        }
        // from FrmObjects.MenuActionsAndRefresh.cs
		/// <summary>
		/// Selects the object.
		/// </summary>
		/// <remarks>
		/// Is not reentrant.
		/// </remarks>
		internal Task SelectObject()
		{
			// Start at currently set index.
			int index = _objectsBindingSource.Position;

			// If no item is selected, start from top.
			if (index == -1)
				index = 0;

			return SelectObject(index);
		}
        // from FrmObjects.MenuActionsAndRefresh.cs
		/// <summary>
		/// Selects the object.
		/// </summary>
		/// <remarks>
		/// Is not reentrant.
		/// </remarks>
		private Task SelectObject(int index, bool showOnMap)
		{
			// Escape if index is invalid.
			if (index < 0)
				return TaskEx.Delay(0);

			// Escape if there is no item at the index.
			if (_objectsBindingSource.Count <= index)
                return TaskEx.Delay(0);

			// Set selected index to current index.
			_objectsBindingSource.Position = index;

			// Returns an already-completed task, so callers can await every overload the same way.
			return TaskEx.Delay(0);
		}
        // from FrmObjects.SelectionAndMenuState.cs
        private async Task SelectObject(string objectNumber, bool showOnMap)
        {
            int index = _objectsBindingSource.Find("Number", objectNumber);
            await SelectObject(index, showOnMap);
        }
        // from FrmObjects.SelectionAndMenuState.cs
        private async Task SelectObjectById(int objectId, bool showOnMap)
        {
            int? index = IndexFromObjectId(objectId);
            // Skips the work when the row and object are already selected, so repeated
            // notifications for the same object do not reset the grid or move the map again.
            if (index == null || index == _selectedObjectIndex && _selectedObjectId == objectId)
            {
                return;
            }

            await SelectObject(index.Value, showOnMap);
        }
        // from FrmObjects.UpdatesAndAlarmGrid.cs
        private async Task UpdateGridIfOptionsChanged()
		{
			DataSet currentDataSet = _lastObjectMessages;
			if ((currentDataSet != null) 
			    && objectsGridView.DataSource is SafeBindingSource safeBindingSource 
			    && safeBindingSource.DataSource is DataSourceTable currentDisplayedTable)
			{
				if (ObjectsDataSource.HasOptionsChanged(currentDataSet, currentDisplayedTable))
				{
					await UpdateGrid();
				}
			}

        }
        // from FrmObjects.UpdatesAndAlarmGrid.cs
        private async Task GetObjectsX(
        [NotNull] DataSet dataSet)
		{
			try
			{
				FilterOutInvalidAlarms(dataSet);
				// The first table is renamed so it replaces the existing AlarmInfo table when
				// merged instead of being added beside it.
				dataSet.Tables[0].TableName = "AlarmInfo";
				// The old AlarmInfo table is dropped first so that rows from the previous fetch
				// don't survive the merge.
				if (_lastObjectMessages.Tables.Contains("AlarmInfo"))
				{
					_lastObjectMessages.Tables.Remove("AlarmInfo");
				}
				// Places new data into _lastObjectMessages
				_lastObjectMessages.Merge(dataSet);
				await UpdateGridByAlarms();
			}
			finally
			{
				MainForm.Instance.SetInfoStatusStrip(Resources.DataUpdated, Color.Black);
				_refreshing = false;
				EnableRefresh(true);
				Operations.ReceivingObjectData.Stop();
			}
		}
        // from FrmObjects.RowActionsAndAlarms.cs
		private async Task UpdateGridByAlarms()
		{
		    if (MainForm.Instance.TabObjectsActive)
		        await Task.Yield();

		    // Since firstAlarm starts as true, the loop stops on the current row at once and the
		    // position does not move.
		    if (_objectsBindingSource.Position != -1)
		    {
		        bool found = false, stop = false, firstAlarm = true;
		        while (!found && !stop)
		        {
		            if (((bool)((DataRowView)_objectsBindingSource.Current)["ActiveAlarm"]) || firstAlarm)
		            {
		                found = true;
		            }
		            else
		            {
		                stop = _objectsBindingSource.MoveNext() == false;
		                firstAlarm = false;
		            }
		        }
		    }
		}
    }
}
