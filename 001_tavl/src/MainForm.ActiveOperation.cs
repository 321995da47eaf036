/*
 * Switches the main window between its operation views (objects, track, events) and handles
 * commands from the map's context menu. Each Show method first calls SetActiveOperationForm, which
 * hides the map output of the previously active track, events or iButton window and then records
 * the new form in _activeOperationForm. After that, the method adjusts the dock panels and asks
 * the chosen form to draw its data. Map context commands either open a point or customer editor at
 * the clicked coordinates, or show a popup menu.
 */
using System;
using System.Collections.Immutable;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using Jalterex.IO;
using Telleza.Common.Track;
using Jalterex.IO.Zones;
using Jalterex.Logging;
using Jalterex.Gps;
using System.Collections.Concurrent;
using System.Web.Services.Protocols;
using System.Net.NetworkInformation;
using Jalterex.Chromium;
using Jalterex.Mapping;
using Jalterex.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using tavl.CustomerRouting;

namespace tavl
{
	internal partial class MainForm : RibbonForm
	{


        #region logic

        /// <summary>
        /// The hide calls run before the field is overwritten, so they compare against the
        /// previously active form. Passing the form that is already active still hides it first.
        /// Switching to ObjectsForm hides nothing for the objects view itself.
        /// </summary>
        private async Task SetActiveOperationForm(Form form)
        {
            if (TrackForm != null && _activeOperationForm == TrackForm)
            {
                await TrackForm.HideTrack();
            }
            if (EventsForm != null && _activeOperationForm == EventsForm)
            {
                await EventsForm.HideEvents();
            }
            if (IButtonForm != null && _activeOperationForm == IButtonForm)
            {
                await IButtonForm.HideIButton();
            }

            _activeOperationForm = form;
        }

        public async Task ShowObjects(bool showObjectsForm, bool repaint)
        {
            // The graphs panel is hidden whenever the objects view becomes active, even when the
            // objects panel itself is not shown.
            await SetActiveOperationForm(ObjectsForm);
            if (GraphsDockPanel.IsVisible())
            {
                GraphsDockPanel.HideDock();
            }

            if (showObjectsForm)
            {
                ObjectsDockPanel.ShowDockPanel();
            }

            // Repainting needs both a selected client and the repaint flag. A ClientId of 0 or -1
            // skips it.
            if (TrackData.ClientId > 0 && repaint)
            {
                await ObjectsForm.RepaintObjectsOnMap();
            }
        }


        public async Task ShowTrack()
        {
            await SetActiveOperationForm(TrackForm);
            await TrackForm.ShowTrack();
            // Brings the main window to the front once the track is drawn, then scrolls the
            // objects list to the selected object.
            Activate();
            ObjectsForm.EnsureSelectedObjectVisible();
        }

        public async Task ShowEvents()
        {
            await SetActiveOperationForm(EventsForm);
            if (GraphsDockPanel.Visibility == DockVisibility.Visible)
            {
                GraphsDockPanel.Hide();
            }
            EventsDockPanel.ShowDockPanel();
            // The window hides itself when it stops being the active view (HideEvents, also just
            // above when it was active already); a panel already shown does not show it again.
            EventsForm.Show();
            await EventsForm.ShowLocation();
        }

        /// <summary>
        /// Being async void, callers cannot await it. The GPS layer is cleared and the object list
        /// redrawn only while the track panel is hidden.
        /// </summary>
        public async void ShowObjects()
        {
            if (!TrackDockPanel.IsVisible())
            {
                await tavl.Mapping.MapsManager.Default.ClearGPSLayer(tavl.Mapping.ClearPushpinsMode.ClearAll, false);
                await ObjectsForm.ShowObjectList();
            }
        }

        private async void OnMapContextMenuCommand(MapContextMenuItemClickEventArgs e)
        {
            // Commands are compared in upper case, so "new-point" also matches. Commands not
            // listed here are ignored.
            switch (e.Command.ToUpperInvariant())
            {
                case "NEW-POINT":
                    // -1 marks that no client is selected. The user is warned and no editor is
                    // opened.
                    if (TrackData.ClientId == -1)
                    {
                        RtlAwareMessageBox.Show(this, Properties.Resources.YouMustSelectClientFirst, Properties.Resources.NoClientSelectedOnNewPointOfInterestTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    var pointsExplorer = POIExplorer.GetPointsExplorer();
                    await pointsExplorer.InitiateNew(e.Location.Lat, e.Location.Long);
                    pointsExplorer.Show(this);
                    break;
                case "NEW-CUSTOMER":
                    if (TrackData.ClientId == -1)
                    {
                        RtlAwareMessageBox.Show(this, Properties.Resources.YouMustSelectClientFirst, Properties.Resources.NoClientSelectedOnNewCustomerTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    var customerExplorer = POIExplorer.GetCustomerExplorer();
                    await customerExplorer.InitiateNew(e.Location.Lat, e.Location.Long);
                    customerExplorer.Show(this);
                    break;
                // An empty command opens the popup menu instead of an editor.
                case "":
                    // Each menu item keeps the click event, including its map location, in its
                    // Tag.
                    findInGoogleMapsBarButtonItem.Tag = e;
                    findAddressBarButtonItem.Tag = e;
                    addToRouteBarButtonItem.Tag = e;
                    addToRouteBarButtonItem.Visibility = BarItemVisibility.Never;
                    // Invoke runs ShowPopup on the form's UI thread, at the cursor position read
                    // when the lambda runs.
                    this.Invoke(() => openStreetMapPopupMenu.ShowPopup(MousePosition));
                    break;
            }
        }

        #endregion
    }
}
