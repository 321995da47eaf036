using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraTab;

using Telleza.Common;
using Telleza.Common.Track;

namespace tavl
{
    using tavl.UserControls;

    /// <summary>
    /// Main form of SMS sending module
    /// </summary>
    public partial class SmsXtraForm : XtraForm
    {
        /// <summary>
        /// Client that the driver data was last loaded for; compared with the current tracking
        /// client to decide when to reload.
        /// </summary>
        private int _clientId;

        public SmsXtraForm()
        {
            InitializeComponent();
            AcceptButton = smsXtraUserControl1.DefaultButton;
            // Tab pages are enabled per user right, so a user may see a page they cannot open.
            locRequestxtraTabPage.PageEnabled = UserRights.GetInstance().CanRequestLocation();
            smsMailBoxxtraTabPage.PageEnabled = UserRights.GetInstance().CanUseSmsMailBox();
            _clientId = TrackData.ClientId;
            VisibleChanged += SmsXtraForm_VisibleChanged;
        }

        /// <summary>
        /// Disables/enables AcceptButton if SMS Mailbox or Location request page is selected
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void smsxtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (e.Page == null)
            {
                return;
            }

            // The mailbox page sends with its own default button; any other page uses the location
            // request button.
            AcceptButton = (e.Page.Name.Equals(smsMailBoxxtraTabPage.Name))
                               ? smsXtraUserControl1.DefaultButton
                               : locRequestXtraUserControl1.DefaultButton;
        }

        private void SmsXtraForm_ResizeEnd(object sender, EventArgs e)
        {
            // Drivers are refreshed after a resize only while the mailbox page is shown.
            if (this.smsxtraTabControl.SelectedTabPage == this.smsMailBoxxtraTabPage)
            {
                RefreshDrivers();
            }
        }

        private void SmsXtraForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
        }

        /// <summary>
        /// Gathers driver data from Monitoring when form is made visible and
        /// the client changed in monitoring.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void SmsXtraForm_VisibleChanged(object sender, EventArgs e)
        {
            // Reloads only when the form becomes visible, is not being disposed, and the tracking
            // client has changed since the last load; the id is updated first so a second show
            // during the await does not reload again.
            if (!Disposing && Visible && _clientId != TrackData.ClientId)
            {
                _clientId = TrackData.ClientId;
                await smsXtraUserControl1.UserControlLoad();
                locRequestXtraUserControl1.UserControl_Load();
            }
        }


        private void RefreshDrivers()
        {
            smsXtraUserControl1.RefreshDriverPool();
        }

        /// <summary>
        /// Used when drivers are changed in monitoring.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void DriversChanged(object sender, EventArgs e)
        {
            // The driver update is awaited before the pool refresh so the refresh sees the new
            // drivers.
            await smsXtraUserControl1.UpdateDrivers();
            RefreshDrivers();
        }
    }
}
