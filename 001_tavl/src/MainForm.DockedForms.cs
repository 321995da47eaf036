using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using telleza;
using tavl.Graph;
using tavl.UserControls;
using tavl.Warnings;

namespace tavl
{
    /// <summary>
    /// The windows docked in the main window. Each is created on first use and placed in its dock
    /// panel; the panel then takes the window's caption (PanelOnControlAdded) and shows or hides
    /// it with itself (PanelOnVisibilityChanged).
    /// </summary>
    partial class MainForm
    {
        public FrmObjects ObjectsForm
        {
            get { return _frmObj ?? (_frmObj = AddToDockPanel(new FrmObjects(), ObjectsDockPanel)); }
        }

        /// <summary>
        /// The track window closes itself when another client is chosen (FrmTrack.OnClientChanged):
        /// a new one is made then, for the track period of the ribbon.
        /// </summary>
        public FrmTrack TrackForm
        {
            get
            {
                if (_frmTrack == null || _frmTrack.IsDisposed)
                {
                    bool closed = _frmTrack != null;
                    _frmTrack = AddToDockPanel(new FrmTrack(), TrackDockPanel);
                    if (closed)
                    {
                        _frmTrack.DateFrom = Convert.ToDateTime(trackFromBarEditItem.EditValue, System.Threading.Thread.CurrentThread.CurrentCulture);
                        _frmTrack.DateTo = Convert.ToDateTime(trackToBarEditItem.EditValue, System.Threading.Thread.CurrentThread.CurrentCulture);
                    }
                }
                return _frmTrack;
            }
        }

        public FrmEvents EventsForm
        {
            get { return _frmEvents ?? (_frmEvents = AddToDockPanel(new FrmEvents(), EventsDockPanel)); }
        }

        public FrmNewEvents NewEventsForm
        {
            get { return _frmNewEvents ?? (_frmNewEvents = AddToDockPanel(new FrmNewEvents(), NewEventsDockPanel)); }
        }

        /// <summary>
        /// The graphs window places itself in the graphs panel.
        /// </summary>
        public GraphsForm GraphsForm
        {
            get { return GraphsForm.Instance; }
        }

        public WarningConsole WarningConsole
        {
            get { return _frmWarningConsole ?? (_frmWarningConsole = AddToDockPanel(new WarningConsole(), WarningConsoleDockPanel)); }
        }

        public FrmIButton IButtonForm
        {
            get { return _frmIButton ?? (_frmIButton = AddToDockPanel(new FrmIButton(), IButtonDockPanel)); }
        }

        public GarminMailboxForm GarminMailBoxForm
        {
            get { return _garminMailBoxForm ?? (_garminMailBoxForm = AddToDockPanel(new GarminMailboxForm(), GarminMailBoxDockPanel)); }
        }

        public SmsXtraForm SmsXtraForm
        {
            get { return _smsXtraForm ?? (_smsXtraForm = AddToDockPanel(new SmsXtraForm(), SmsMailBoxDockPanel)); }
        }

        public LookUpAddressForm LookUpAddressForm
        {
            get { return _lookupAddressForm ?? (_lookupAddressForm = AddToDockPanel(new LookUpAddressForm(), LookUpAddressDockPanel)); }
        }

        public DetailsForm DetailsForm
        {
            get { return _detailsForm ?? (_detailsForm = AddToDockPanel(new DetailsForm(), DetailsDockPanel)); }
        }

        public FrmMaintenanceServiceManagement MaintenanceServiceManagementForm
        {
            get { return _maintenanceServiceFrm ?? (_maintenanceServiceFrm = AddToDockPanel(new FrmMaintenanceServiceManagement(), MaintenanceServiceDockPanel)); }
        }

        /// <summary>
        /// The SMS mail box is a window of its own.
        /// </summary>
        public FrmMailBox MailBoxForm
        {
            get
            {
                if (_frmMailBox == null || _frmMailBox.IsDisposed)
                    _frmMailBox = new FrmMailBox();
                return _frmMailBox;
            }
        }

        /// <summary>
        /// The GPRS mail box is a window of its own; a closed one is created again.
        /// </summary>
        public FrmGprsMailBox GprsMailBoxForm
        {
            get
            {
                if (_frmGprsMailBox == null || _frmGprsMailBox.IsDisposed)
                    _frmGprsMailBox = new FrmGprsMailBox();
                return _frmGprsMailBox;
            }
        }

        /// <summary>
        /// The view (objects, track, events or iButton) whose data is shown on the map.
        /// </summary>
        public Form ActiveOperationForm
        {
            get { return _activeOperationForm; }
        }

        private T AddToDockPanel<T>(T form, DockPanel panel) where T : Form
        {
            form.TopLevel = false;
            panel.Controls.Add(form);
            return form;
        }

        /// <summary>
        /// A window put in a panel fills it borderless, and the panel shows the window's caption.
        /// </summary>
        private void PanelOnControlAdded(object sender, ControlEventArgs e)
        {
            var panel = sender as DockPanel;
            var form = e.Control as Form;
            if (panel == null || form == null)
                return;

            form.FormBorderStyle = FormBorderStyle.None;
            form.Dock = DockStyle.Fill;
            panel.Text = form.Text;
            form.TextChanged += (o, args) => panel.Text = form.Text;
            if (panel.Visibility != DockVisibility.Hidden)
                form.Show();
        }

        /// <summary>
        /// The windows in a panel are shown while the panel is and hidden with it.
        /// </summary>
        private void PanelOnVisibilityChanged(object sender, VisibilityChangedEventArgs e)
        {
            var panel = sender as DockPanel;
            if (panel == null)
                return;

            DockPanelVisibilityChanged(sender, e);
            bool visible = e.Visibility != DockVisibility.Hidden;
            foreach (Form form in panel.Controls.OfType<Form>())
                form.Visible = visible;
        }

        /// <summary>
        /// A mail box panel made floating again opens centred on the main window, as when it was
        /// first created.
        /// </summary>
        private void DockPanel_DockChanged(object sender, EventArgs e)
        {
            var panel = sender as DockPanel;
            if (panel == null || panel.Dock != DockingStyle.Float)
                return;

            Size size = panel.FloatSize;
            panel.FloatLocation = new Point(Location.X + (Width - size.Width) / 2, Location.Y + (Height - size.Height) / 2);
        }
    }
}
