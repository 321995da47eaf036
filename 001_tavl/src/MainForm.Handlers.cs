using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using Jalterex.Mapping;
using tavl.AppSettings;
using tavl.Routing;

namespace tavl
{
    /// <summary>
    /// Handlers of main window items: the map popup menu, settings import and export, the data
    /// filter options, the ribbon logo and closing of dock panels.
    /// </summary>
    partial class MainForm
    {
        private const string SettingsFileFilter = "XML (*.xml)|*.xml";

        /// <summary>
        /// Looks up the address of the clicked map point and offers it as one of the user's
        /// locations.
        /// </summary>
        private void FindAddressBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            var args = e.Item.Tag as MapContextMenuItemClickEventArgs;
            if (args == null || args.Location == null)
                return;

            ShowAddMyLocationControl(args.Point, string.Empty, args.Location);
        }

        /// <summary>
        /// Adds the clicked map point as a stop of the planned route and shows the route panel.
        /// </summary>
        private void AddToRouteBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            var args = e.Item.Tag as MapContextMenuItemClickEventArgs;
            if (args == null || args.Location == null)
                return;

            string name = string.Format(CultureInfo.InvariantCulture, "{0:0.######}, {1:0.######}", args.Location.Lat, args.Location.Long);
            RouteManager.Instance.Add(new RouteStop(name: name, latitude: args.Location.Lat, longitude: args.Location.Long));
            RouteManager.Instance.ShowRouteControl();
        }

        /// <summary>
        /// Opens the clicked map point in Google Maps in the web browser.
        /// </summary>
        private void FindInGoogleMapsBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            var args = e.Item.Tag as MapContextMenuItemClickEventArgs;
            if (args == null || args.Location == null)
                return;

            string url = string.Format(CultureInfo.InvariantCulture, "https://maps.google.com/maps?q={0},{1}", args.Location.Lat, args.Location.Long);
            Process.Start(url);
        }

        /// <summary>
        /// Saves the program's settings to an XML file the user chooses.
        /// </summary>
        private void barButtonItemExportSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = SettingsFileFilter, DefaultExt = "xml" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                Helpers.GetLast().ToXDocument().Save(dialog.FileName);
            }
        }

        /// <summary>
        /// Reads settings from an exported XML file the user chooses into the user's settings.
        /// </summary>
        private void barButtonItemImportSettings_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = SettingsFileFilter })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;

                Helpers.Import(dialog);
            }
        }

        /// <summary>
        /// The message type menu shows the chosen type.
        /// </summary>
        private void filterDataTypeCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var item = e.Item as BarCheckItem;
            if (item == null || !item.Checked)
                return;

            filterDataTypeBarSubItem.Caption = item.Caption;
            filterDataTypeBarSubItem.Description = item.Description;
        }

        /// <summary>
        /// One data channel is chosen at a time, and the channel menu shows it.
        /// </summary>
        private void filterDataChannelCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            var item = e.Item as BarCheckItem;
            if (item == null || !item.Checked)
                return;

            BarCheckItem other = item == filterDataChannelAnyBarCheckItem ? filterDataChannelGprsBarCheckItem : filterDataChannelAnyBarCheckItem;
            other.Checked = false;
            filterDataChannelBarSubItem.Caption = item.Caption;
            filterDataChannelBarSubItem.Description = item.Description;
        }

        /// <summary>
        /// Gives the data filter editors usable values: an empty start is today, an empty end is
        /// now, a start after the end is swapped with it, and the message count is at least zero.
        /// </summary>
        private void CheckFilterDataValues()
        {
            DateTime from = filterDataFromBarEditItem.EditValue == null ? DateTime.Today : Convert.ToDateTime(filterDataFromBarEditItem.EditValue);
            DateTime to = filterDataToBarEditItem.EditValue == null ? DateTime.Now : Convert.ToDateTime(filterDataToBarEditItem.EditValue);
            if (from > to)
            {
                DateTime swap = from;
                from = to;
                to = swap;
            }
            filterDataFromBarEditItem.EditValue = from;
            filterDataToBarEditItem.EditValue = to;

            int count = filterDataMessageCountBarEditItem.EditValue == null ? 0 : Convert.ToInt32(filterDataMessageCountBarEditItem.EditValue);
            filterDataMessageCountBarEditItem.EditValue = Math.Max(0, count);
        }

        /// <summary>
        /// Draws the brand logo at the right end of the ribbon's caption area.
        /// </summary>
        private void MainRibbonControlPaint(object sender, PaintEventArgs e)
        {
            Image logo = MainFormLogo;
            var ribbon = sender as Control;
            if (logo == null || ribbon == null)
                return;

            int height = Math.Min(logo.Height, ribbon.Height);
            int width = logo.Width * height / Math.Max(1, logo.Height);
            e.Graphics.DrawImage(logo, new Rectangle(ribbon.Width - width - 4, 0, width, height));
        }

        /// <summary>
        /// A panel being closed becomes the active one, so the close and the layout change act on
        /// it (as ClosingDockPanel does for the panels that subscribe to it).
        /// </summary>
        private void mainDockManager_ClosingPanel(object sender, DockPanelCancelEventArgs e)
        {
            if (mainDockManager.ActivePanel != e.Panel)
                mainDockManager.ActivePanel = e.Panel;
        }
    }
}
