/*
 * Turns ribbon and backstage clicks of the main form into work: opening dialogs, showing or hiding
 * dock panels, and starting a track, a report or an object filter. A track range comes from the
 * range dialog or a preset. It is stored in _dateFrom/_dateTo and in the two track editors, and
 * then the track is loaded by ShowTrackOnClick. OnTrackRangeChanged maps a range back to a preset
 * caption, using the selected object's last message time from GetObjectLastMessageTime. Reports go
 * through ReportManager.Instance in a fixed order: create the report, set InitialQueryData, then
 * ShowReport. The data filter pairs a type check item, which chooses the visible editors, with a
 * filter button, which reads those editors and runs one of three ObjectsForm queries.
 */
namespace tavl
{
    #region

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data;
    using System.Diagnostics;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Forms;

    using BalloonWindow;


    using DevExpress.Utils;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Docking;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraBars.Ribbon.ViewInfo;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid.Views.Grid;

    using Telleza.Common;
    using Telleza.Common.Track;
    using Telleza.Reporting;


    using Jalterex.Mapping;

    using tavl.Mapping;
    using tavl.Properties;
    using tavl.UserControls;
    using telleza;

    using Timer = System.Windows.Forms.Timer;

    #endregion

    partial class MainForm
    {
        #region Private Members

        #region Time-Range private values

        /// <summary>
        /// Shows the track for the range picked in the dialog. The range goes through the track
        /// editors, which pass it on to the track form and the range caption.
        /// </summary>
        private async void TrackRangeBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            // A preset item (its Tag names the range) sets its own range.
            if (e.Item.Tag != null)
            {
                // Control returns here so the range dialog below is not opened as well.
                SelectPeriodItemClick(sender, e);
                return;
            }

            // The dialog gets the track form and the selected object id, so it can start from the
            // current track and object.
            FormTrackRange frmTrackRange = new FormTrackRange(TrackForm, ObjectsForm.SelectedObjectId);

            // Cancel leaves the stored range, the editors and the shown track as they were.
            if (frmTrackRange.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // SpecifyKind keeps the ticks and only marks them as local time, so the picked
            // wall-clock times are passed on unchanged.
            _dateFrom = DateTime.SpecifyKind(frmTrackRange.DateFrom, DateTimeKind.Local);
            _dateTo = DateTime.SpecifyKind(frmTrackRange.DateTo, DateTimeKind.Local);

            // The editors are set before the track loads, so ShowTrackOnClick and the range
            // caption see the new period.
            trackFromBarEditItem.EditValue = _dateFrom;
            trackToBarEditItem.EditValue = _dateTo;

            // The wait cursor stays through the awaited load, and the finally block restores it
            // even if loading throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                await ShowTrackOnClick();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Sets the range sub-item caption to the preset whose bounds the given range matches, or
        /// to the custom text. Each preset is checked in turn and the first match wins. Both ends
        /// must lie within one second of the preset's start and end.
        /// </summary>
        private void OnTrackRangeChanged(DateTime dateFrom, DateTime dateTo)
        {
            // Preset ends are the last second of their period. For example, today runs from
            // midnight to one second before the next midnight (23:59:59).
            DateTime today = DateTime.Today;
            DateTime todayStart = today;
            DateTime todayEnd = today.AddDays(1).AddSeconds(-1);

            // yesterdayStart is yesterday plus one day, which is today's midnight, so yesterdayEnd
            // is yesterday at 23:59:59. The start compared below is yesterday itself.
            DateTime yesterday = today.AddDays(-1);
            DateTime yesterdayStart = yesterday.AddDays(1);
            DateTime yesterdayEnd = yesterdayStart.AddSeconds(-1);

            // The week starts on the culture's first day. Example: today is a Wednesday (3) and
            // the week starts on Monday (1), so 3 - 1 = 2 days are taken off, which gives Monday.
            // The end is the following Monday minus one second, Sunday 23:59:59.
            var firstDayOfCulture = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
            DateTime firstDayOfWeek = today.AddDays(-(DateTime.Today.DayOfWeek - firstDayOfCulture));
            DateTime lastDayOfWeek = firstDayOfWeek.AddDays(7);
            DateTime lastDayEnd = lastDayOfWeek.AddSeconds(-1);

            // The previous week is the same calculation moved back seven days, so it ends one
            // second before this week's start.
            DateTime prevFirstDayOfWeek = today.AddDays(-(DateTime.Today.DayOfWeek - firstDayOfCulture) - 7);
            DateTime prevLastDayOfWeek = prevFirstDayOfWeek.AddDays(7);
            DateTime prevLastDayEnd = prevLastDayOfWeek.AddSeconds(-1);

            // Subtracting Day - 1 days lands on the 1st. For example, the 15th minus 14 days is
            // the 1st, and the month ends one second before the next month's 1st.
            var firstDayOfMonth = today.AddDays(1 - today.Day);
            DateTime lastDayOfMonth = firstDayOfMonth.AddMonths(1);
            DateTime lastDayOfMonthEnd = lastDayOfMonth.AddSeconds(-1);

            // The previous month starts from the same day one month back, reduced to its 1st, and
            // ends one second before this month's 1st.
            var prevMonth = today.AddMonths(-1);
            DateTime prevFirstDayOfMonth = prevMonth.AddDays(1 - prevMonth.Day);
            DateTime prevLastDayOfMonth = prevFirstDayOfMonth.AddMonths(1);
            DateTime prevLastDayOfMonthEnd = prevLastDayOfMonth.AddSeconds(-1);

            // The last-24-hours preset is measured back from the object's newest message, not from
            // now. When that time is unknown it is DateTime.MaxValue, and no ordinary range then
            // matches this preset.
            DateTime objectLastMessageTime = GetObjectLastMessageTime(ObjectsForm.SelectedObjectId);
            DateTime last24hStart = objectLastMessageTime.AddDays(-1);

            // The one-second tolerance accepts ends that differ only by milliseconds from the
            // preset bounds.
            if (Math.Abs((dateFrom - todayStart).TotalSeconds) < 1 && Math.Abs((dateTo - todayEnd).TotalSeconds) < 1)
            {
                trackRangeBarSubItem.Caption = trackRangeTodayBarButtonItem.Caption;
            }
            else if (Math.Abs((dateFrom - yesterday).TotalSeconds) < 1 &&
                     Math.Abs((dateTo - yesterdayEnd).TotalSeconds) < 1)
            {
                trackRangeBarSubItem.Caption = trackRangeYesterdayBarButtonItem.Caption;
            }
            else if (Math.Abs((dateFrom - firstDayOfWeek).TotalSeconds) < 1 &&
                     Math.Abs((dateTo - lastDayEnd).TotalSeconds) < 1)
            {
                trackRangeBarSubItem.Caption = trackRangeThisWeekBarButtonItem.Caption;
            }
            else if (Math.Abs((dateFrom - prevFirstDayOfWeek).TotalSeconds) < 1 &&
                     Math.Abs((dateTo - prevLastDayEnd).TotalSeconds) < 1)
            {
                trackRangeBarSubItem.Caption = trackRangeLastWeekBarButtonItem.Caption;
            }
            else if (Math.Abs((dateFrom - firstDayOfMonth).TotalSeconds) < 1 &&
                     Math.Abs((dateTo - lastDayOfMonthEnd).TotalSeconds) < 1)
            {
                trackRangeBarSubItem.Caption = trackRangeThisMonthBarButtonItem.Caption;
            }
            else if (Math.Abs((dateFrom - prevFirstDayOfMonth).TotalSeconds) < 1 &&
                     Math.Abs((dateTo - prevLastDayOfMonthEnd).TotalSeconds) < 1)
            {
                trackRangeBarSubItem.Caption = trackRangeLastMonthBarButtonItem.Caption;
            }
            else if ((Math.Abs((dateFrom - last24hStart).TotalSeconds) < 1) &&
                     (Math.Abs((dateTo - objectLastMessageTime).TotalSeconds) < 1))
            {
                trackRangeBarSubItem.Caption = trackRangeLast24BarButtonItem.Caption;
            }
            else
            {
                // Any range that matches no preset is shown with the custom caption.
                trackRangeBarSubItem.Caption = Resources.TrackTimeSpanCustom;
            }
        }

        #endregion

        private async void TrackFindBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            // Reloads the track for the period already in the editors, without opening the range
            // dialog.
            await this.ShowTrackOnClick();
        }


        private void TrackReportBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            // The down-state handler is called directly first, so its work runs before the report
            // is opened.
            trackReportBarButtonItem_DownChanged(sender, e);
            // The report opens only when the button ends up pressed. Releasing it does not open a
            // report.
            if (trackReportBarButtonItem.Down)
            {
                StartTrackReport(BuildInitialQueryData());
            }
        }

        /// <summary>
        /// Opens the work time report of the selected objects and drivers for the period of the
        /// track editors, through the report manager as the Reports menu opens a report.
        /// </summary>
        private void StartTrackReport(InitialQueryData queryData)
        {
            // Only a report id known to the report manager is opened. An unknown id makes the
            // click do nothing.
            const string reportId = "REPORT.WORKTIME";
            if (!ReportManager.Instance.ReportDescriptions.ContainsKey(reportId))
            {
                return;
            }
            // Both editors must hold DateTime values, because a null or any other type makes the
            // cast throw.
            ReportManager.LastDateFrom = (DateTime)trackFromBarEditItem.EditValue;
            ReportManager.LastDateTo = (DateTime)trackToBarEditItem.EditValue;
            // The report takes the track period set above, whatever RememberLastReportPeriod says.
            Report report = ReportManager.Instance.CreateReportExt(reportId, true);
            // The query data is set on the created report before ShowReport, so the report opens
            // with the chosen objects and drivers.
            report.InitialQueryData = queryData;
            ReportManager.Instance.ShowReport(reportId, TrackData.ClientName);
        }

        private void TrackAdvancedBarCheckItemCheckedChanged(object sender, ItemClickEventArgs e)
        {
            // The check state is copied straight to the track form on every change.
            TrackForm.IsAdvancedTrack = trackAdvancedBarCheckItem.Checked;
        }


        #endregion

        /// <summary>
        /// Returns the GPS time of the first message row for the object in the objects form's
        /// last-message data. DateTime.MaxValue means unknown: no objects form, no data set, no
        /// object row or no message row.
        /// </summary>
        private static DateTime GetObjectLastMessageTime(int objectId)
        {
            UserControls.FrmObjects frmObjects = Instance.ObjectsForm;
            if (frmObjects == null)
            {
                return DateTime.MaxValue;
            }

            // The data set is expected to hold tables named "Object" and "Message".
            DataSet ds = frmObjects.LastObjectMessages;
            if (ds == null)
            {
                return DateTime.MaxValue;
            }

            // Rows.Find looks the id up by primary key, so the Object table needs one. Otherwise
            // the DataTable throws instead of returning null.
            DataRow rowObject = ds.Tables["Object"].Rows.Find(objectId);
            if (rowObject == null)
            {
                return DateTime.MaxValue;
            }

            // object.Equals compares the boxed int with the cell, so a row matches only when its
            // ObjectId cell is an Int32 equal to the id. The first such row in table order is
            // used.
            DataRow rowMessage =
                ds.Tables["Message"].Rows.OfType<DataRow>().FirstOrDefault(
                    x => object.Equals(objectId, x["ObjectId"]));
            if (rowMessage == null)
            {
                return DateTime.MaxValue;
            }

            // Convert.ToDateTime throws if GpsTime holds DBNull or a value that can't be
            // converted.
            return Convert.ToDateTime(rowMessage["GpsTime"]);
        }


        #region Lokacijos perkrovimas ///////////////////////////

        private void reloadMapBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // With no active map the click does nothing.
            IInterMap map = MapsManager.Default.GetActiveMap();
            if (map != null)
            {
                map.Reload();
            }
        }

        #endregion

        #region Backstage View Control ///////////////////////////

        /// <summary>
        /// Lets the user pick a binary data file and hands a buffered read stream over it to the
        /// import dialog. The file stays open until the dialog closes.
        /// </summary>
        private void avlDataImportBackstageViewButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            // The .bin filter is listed first, so it is selected when the dialog opens.
            openFileDialog.Filter = "Binary Files (*.bin)|*.bin|All files (*.*)|*.*";

            DialogResult dialogResult = openFileDialog.ShowDialog();

            if (dialogResult == DialogResult.OK && File.Exists(openFileDialog.FileName))
            {
                // FileMode.Open needs the file to exist. The File.Exists check above keeps out a
                // path that was removed after it was picked.
                using (FileStream fileStream = new FileStream(openFileDialog.FileName, FileMode.Open))
                {
                    // The nested using blocks dispose the import form first, then the 4 KB buffer,
                    // then the file.
                    using (BufferedStream bufferedStream = new BufferedStream(fileStream, 4 * 1024))
                    {
                        try
                        {
                            // The import form reads from the stream while it is shown, so the
                            // stream must stay open until ShowDialog returns.
                            using (FrmAvlDataImport frm = new FrmAvlDataImport(bufferedStream))
                            {
                                frm.StartPosition = FormStartPosition.CenterParent;
                                frm.ShowDialog();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors from the import form are logged only, and the user sees no
                            // message.
                            if (Log.IsErrorEnabled)
                            {
                                Log.Error("Error in FrmAvlDataImport", ex);
                            }
                        }
                    }
                }
            }
        }

        private void userManualBackstageViewButtonItem_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            // The manual is looked up again on each click, so files added while the program runs
            // are found.
            OpenUserManual(GetUserManualFile());
        }

        private void OpenUserManual(string file)
        {
            // File.Exists is false for null or empty paths, so a missing manual directory or an
            // empty one ends here with the not-found message.
            if (!File.Exists(file))
            {
                MessageBox.Show(Resources.FileNotFound);
                return;
            }

            try
            {
                // Process.Start hands the path to the system to open. Errors are logged with the
                // path and shown as a generic error.
                Process.Start(file);
            }
            catch (Exception e)
            {
                Log.ErrorFormat("OpenUserManual({0}) -> {1}", file, e.Message);
                MessageBox.Show(Resources.Error);
            }
        }

        /// <summary>
        /// Looks for a manual in UserManual under the program directory. For any UI culture other
        /// than neutral English it first tries a subfolder named by the two-letter language code.
        /// For example, de-DE tries UserManual\de, then falls back to UserManual itself.
        /// </summary>
        private string GetUserManualFile()
        {
            string userManualDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserManual");
            CultureInfo currentUiCulture = CultureInfo.CurrentUICulture;
            // Only the neutral "en" culture skips the language folder. A specific culture such as
            // en-US is not equal to it and tries UserManual\en first.
            if (Equals(currentUiCulture, CultureInfo.GetCultureInfo("en")) == false)
            {
                string path = Path.Combine(userManualDir, currentUiCulture.TwoLetterISOLanguageName);
                string file = CheckUserManualDir(path);
                if (!string.IsNullOrEmpty(file))
                {
                    return file;
                }
            }
            // An empty or missing language folder falls through to the shared folder.
            return CheckUserManualDir(userManualDir);
        }

        /// <summary>
        /// Returns null when the folder doesn't exist, an empty string when it has no matching
        /// file, and otherwise the path of the first file found.
        /// </summary>
        private string CheckUserManualDir(string userManualDir)
        {
            if (!Directory.Exists(userManualDir))
            {
                return null;
            }

            // Extensions are tried in the order of AllowedHelpFileTypes, so an earlier extension
            // wins over a later one. Within one extension, the order of Directory.GetFiles
            // decides.
            string userManualFileName = AllowedHelpFileTypes.SelectMany(ext => Directory.GetFiles(userManualDir, ext))
                .FirstOrDefault();
            if (userManualFileName == null)
            {
                return string.Empty;
            }
            // Directory.GetFiles already returns paths that include the absolute folder, and
            // Path.Combine keeps a rooted second path unchanged.
            return Path.Combine(userManualDir, userManualFileName);
        }

        private void exitBackstageViewButtonItem_ItemClick(object sender, BackstageViewItemEventArgs e)
        {
            Close();
        }

        #endregion

        #region MaintenanceService ///////////////////////////

        /// <summary>
        /// Without the maintenance right the click is ignored, and the panel is neither shown nor
        /// hidden.
        /// </summary>
        private void maintenanceServiceBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!_userRights.CanUseMaintenanceServices())
            {
                return;
            }

            if (MaintenanceServiceManagementForm != null)
            {
                // A button that can't stay down shows the panel on every click. A toggle button
                // shows it when pressed and hides it when released.
                bool show = (!maintenanceServiceBarButtonItem.CanDown) || (maintenanceServiceBarButtonItem.Down);
                if (show)
                {
                    ShowMaintenanceServiceManagement();
                    return;
                }
            }
            // This point is also reached when the management form is null, so the panel is hidden
            // then too.
            DockPanelExtensions.HideDock(MaintenanceServiceDockPanel);
        }

        #endregion

        #region FM4 ///////////////////////////

        private void driversBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (FrmDrivers2 frm = new FrmDrivers2())
            {
                // The field is read once, so the same SMS form is subscribed and later
                // unsubscribed even if the field changes meanwhile.
                SmsXtraForm smsForm = _smsXtraForm;
                if (smsForm != null)
                {
                    frm.DriversChanged += smsForm.DriversChanged;
                }

                frm.ShowDialog(this);

                // Unsubscribing after the dialog closes means the disposed drivers form keeps no
                // link to the SMS form.
                if (smsForm != null)
                {
                    frm.DriversChanged -= smsForm.DriversChanged;
                }
            }
        }

        private void usersBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (var frm = new FrmUsers())
            {
                frm.ShowDialog(this);
            }
        }

        private void commonSettingsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            FrmOptions frm = new FrmOptions();
            // The options form is not disposed here. OnFrmOptionsClosed runs when it closes, and
            // ShowDialog returns only after that.
            frm.FormClosed += OnFrmOptionsClosed;
            frm.ShowDialog(this);
        }

        private void workTimeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (WorkTimeForm frm = new WorkTimeForm())
            {
                frm.ShowDialog(this);
            }
        }

        private void workTimeWindowBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (FrmWorkTimeWindow frm = new FrmWorkTimeWindow())
            {
                frm.ShowDialog(this);
            }
        }

        private void machinistBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (FrmMachinist frm = new FrmMachinist())
            {
                frm.ShowDialog(this);
            }
        }

        private void mailStatusStaticItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The SMS mail box (messages of the drivers, reply) opens from the status that counts them.
            if (MailBoxForm.Visible)
                MailBoxForm.Focus();
            else
                MailBoxForm.Show(this);
        }

        private void serviceStatusBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The service status is set for the object selected in the object list.
            if (ObjectsForm.ObjectsBindingSource == null || ObjectsForm.ObjectsBindingSource.Current == null)
                return;
            // The current item of the binding source must be a DataRowView. The dialog gets its
            // underlying row.
            using (ServiceStatusForm frm = new ServiceStatusForm(((DataRowView)ObjectsForm.ObjectsBindingSource.Current).Row))
            {
                frm.ShowDialog(this);
            }
        }

        #endregion

        #region Groups ///////////////////////////

        private void groupsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The explorer is created first because the open-form check goes by its Name. When a
            // form with that name is already open, the new explorer is dropped.
            GroupManagementExplorer explorer = new GroupManagementExplorer();
            if (IsFormAlreadyOpened(explorer.Name))
            {
                return;
            }
            // DoEvents processes pending window messages before the data source is created and the
            // explorer is shown.
            Application.DoEvents();
            explorer.DataSource = new GroupManagementDataSource();
            explorer.ShowDialog(this);
        }

        private void userGroupingBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (LoginGroupingForm frm = new LoginGroupingForm())
            {
                frm.ShowDialog(this);
            }
        }

        private void driverGroupingBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (DriverGroupingForm frm = new DriverGroupingForm())
            {
                frm.ShowDialog(this);
            }
        }

        private void objectGroupingBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (ObjectGroupingForm frm = new ObjectGroupingForm())
            {
                frm.ShowDialog(this);
            }
        }

        #endregion

        #region Configuration

        private void bulkConfigurationBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (tavl.FM4Configuration.BulkConfigurationForm f = new tavl.FM4Configuration.BulkConfigurationForm())
            {
                f.ShowDialog(this);
            }
        }

        #endregion

        #region LookUpAddress ///////////////////////////

        private void lookUpAddressBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Reading Handle creates the form's window handle if it has none yet.
            if (LookUpAddressForm.Handle == IntPtr.Zero)
            {
                return;
            }

            // Same toggle rule as the other panels: a plain button always shows, a toggle button
            // shows when down and hides when up.
            bool show = (!lookUpAddressBarButtonItem.CanDown) || (lookUpAddressBarButtonItem.Down);
            if (show)
            {
                DockPanelExtensions.ShowDockPanelLast(LookUpAddressDockPanel);
                return;
            }
            DockPanelExtensions.HideDock(LookUpAddressDockPanel);
        }

        #endregion

        #region Sendas ///////////////////////////

        private void SmsBarButtonItemItemClick(object sender, ItemClickEventArgs e)
        {
            if (SmsXtraForm != null)
            {
                // When the SMS form is null the panel is hidden, whatever the button state.
                bool show = (!smsBarButtonItem.CanDown) || (smsBarButtonItem.Down);
                if (show)
                {
                    DockPanelExtensions.ShowDockPanel(SmsMailBoxDockPanel);

                    return;
                }
            }
            DockPanelExtensions.HideDock(SmsMailBoxDockPanel);
        }

        #endregion

        #region Garmin ///////////////////////////

        private void sendGarminMessageBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Without the Garmin messaging right the click is ignored.
            if (!_userRights.CanUseGarminMessaging())
            {
                return;
            }

            using (SendGarminMessageForm frm = new SendGarminMessageForm())
            {
                frm.ShowDialog(this);
            }
        }

        private void garminMailBoxBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same toggle rule. ShowGarminMailBox does the showing, and hiding goes straight to
            // the dock panel.
            bool show = (!garminMailBoxBarButtonItem.CanDown) || (garminMailBoxBarButtonItem.Down);
            if (show)
            {
                ShowGarminMailBox();
                return;
            }
            DockPanelExtensions.HideDock(GarminMailBoxDockPanel);
        }

        private void garminDestinationsBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!_userRights.CanUseGarminDestinations())
            {
                return;
            }

            using (FrmGarminDestinationList frm = new FrmGarminDestinationList())
            {
                frm.ShowDialog(this);
            }
        }

        private void GarminEtaBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (!_userRights.CanUseGarminEta())
            {
                return;
            }

            using (FrmGarminEtaRequest frm = new FrmGarminEtaRequest())
            {
                frm.ShowDialog(this);
            }
        }

        #endregion

        #region ExtraTracking ///////////////////////////

        private void extraTrackingBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (tavl.ExtraTracking.SmsExtraTrackingForm frm = new tavl.ExtraTracking.SmsExtraTrackingForm())
            {
                frm.ShowDialog(this);
            }
        }

        #endregion

        #region GPRS ///////////////////////////

        private void gprsCommandsBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowFrmGprsObj();
        }

        private void gprsMailBoxBarButtonItem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ShowGprsMailBox();
        }

        #endregion

        #region I-Button ///////////////////////////

        private void iButtonBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool show = false;

            // The graphs panel is hidden first, so it and the I-Button panel are not shown
            // together. It also stays hidden when the I-Button panel is being hidden.
            if (GraphsDockPanel.Visibility == DockVisibility.Visible)
            {
                DockPanelExtensions.HideDock(GraphsDockPanel);
            }

            if ((!iButtonBarButtonItem.CanDown) || (iButtonBarButtonItem.Down))
            {
                show = true;
            }

            if (show)
            {
                DockPanelExtensions.ShowDockPanel(IButtonDockPanel);
                // Activate puts focus back on the main form after the panel is shown.
                Activate();
            }
            else
            {
                DockPanelExtensions.HideDock(IButtonDockPanel);
            }
        }

        #endregion

        #region EventsAndZones Tree Actions ///////////////////////////

        private async void eventsFindBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Runs the same path as a change of the message list filter.
            await MessageListFilterChanged(sender, e);
        }

        #endregion

        #region WarningConsole ///////////////////////////

        private void warningConsoleBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Same toggle rule, with ShowWarningConsole doing the showing.
            bool show = (!warningConsoleBarButtonItem.CanDown) || (warningConsoleBarButtonItem.Down);
            if (show)
            {
                ShowWarningConsole();
                return;
            }
            DockPanelExtensions.HideDock(WarningConsoleDockPanel);
        }

        #endregion

        #region Geofencing ///////////////////////////

        private void geofencingRulesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowOldGeofencingRules();
        }

        private void zonesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowZones();
        }

        private void zoneGroupBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowZoneGroups();
        }

        private void tradeRoutesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The trade route form is modeless and not disposed here, so each click opens another
            // instance.
            new FrmTradeRoute().Show(this);
        }

        private void poiRoutesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The explorer is shown before its data is set. DoEvents lets it paint, and the data
            // source is then attached.
            var routesExplorer = new CustomerRouting.RoutesExplorer(CustomerRouting.POIType.PointOfInterest);
            routesExplorer.Show(this);
            Application.DoEvents();
            routesExplorer.DataSource = new CustomerRouting.POIRoutesDataSource();
        }

        private void warningRecipientBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowWarningRecipients();
        }

        private void WarningPoliciesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowWarningPolicies();
        }

        private void warningRulesBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowWarningRules();
        }

        #endregion

        #region Report ///////////////////////////

        /// <summary>
        /// Opens the report whose ReportDescription is in the clicked item's Tag. An item without
        /// one is only logged at debug level.
        /// </summary>
        private void OnReportBarItemClicked(object sender, ItemClickEventArgs e)
        {
            ReportDescription reportDescription = e.Item.Tag as ReportDescription;
            if (reportDescription == null)
            {
                if (Log.IsDebugEnabled)
                {
                    Log.DebugFormat("OnReportBarItemClicked() ReportBarItem {0} has no report set.", e.Item.Name);
                }
                return;
            }

            try
            {
                // A driven-distance form that is still alive but hidden is shown again instead of
                // creating a new report.
                if ((_drivenDistanceForm != null) && (!_drivenDistanceForm.Visible) &&
                    (!_drivenDistanceForm.IsDisposed) && reportDescription.ReportId.Equals("REPORT.DRIVENDISTANCE"))
                {
                    _drivenDistanceForm.Show();
                }
                else
                {
                    // The driver logbook is opened by its own form instead of the report manager.
                    // The finally block still resets the cursor on this return.
                    if (reportDescription.ReportId.Equals("REPORT.DRIVERLOGBOOK"))
                    {
                        OpenDiverLogBook();
                        return;
                    }

                    Cursor = Cursors.AppStarting;

                    // The report gets the service address, credentials and session, the proxy
                    // settings, the measurement system and the remember-period option. The session
                    // id is null when there is no session header.
                    Report report = ReportManager.Instance.CreateReport(
                        reportDescription.ReportId,
                        SessionData.Service.Url,
                        TrackData.ClientId,
                        SessionData.Service.AuthHeaderValue.UserName,
                        SessionData.Service.AuthHeaderValue.Password,
                        SessionData.Service.SessionHeaderValue != null
                            ? SessionData.Service.SessionHeaderValue.SessionID
                            : null,
                        AppConfig.Default.UseCustomProxyServer,
                        AppConfig.Default.CustomProxyServerAddress,
                        AppConfig.Default.CustomProxyServerPort,
                        AppConfig.Default.CustomProxyServerReqAuth,
                        AppConfig.Default.CustomProxyServerUserName,
                        AppConfig.Default.CustomProxyServerPassword,
                        AppConfig.Default.MeasurementSystem,
                        AppConfig.Default.RememberLastReportPeriod);

                    // The query data must be set before ShowReport, so the report opens with the
                    // current selection.
                    report.InitialQueryData = BuildInitialQueryData();

                    ReportManager.Instance.ShowReport(reportDescription.ReportId, TrackData.ClientName);
                }
            }
            finally
            {
                // The cursor is reset on every exit from the try, including the driven-distance
                // and logbook paths.
                Cursor = Cursors.Default;
            }
        }
        #endregion

        #region Settings ///////////////////////////

        private void filterObjectListBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (ObjectFilter frm = new ObjectFilter(this))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Reads the filter editors and runs the query of the checked filter type. When all-clients
        /// is off and no client is current (ClientId -1), nothing runs.
        /// </summary>
        private void filterDataBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            bool allClients = filterDataAllClientsBarCheckItem.Checked;
            bool currentClientOnly = TrackData.ClientId != -1;

            if (!allClients && !currentClientOnly)
            {
                return;
            }

            // A client id of -1 is passed to mean all clients.
            int clientId = allClients ? -1 : TrackData.ClientId;

            // Convert.ToDateTime turns a null editor value into DateTime.MinValue, so an empty
            // editor gives the earliest possible date and not an error.
            DateTime dateFrom = DateTime.SpecifyKind(Convert.ToDateTime(filterDataFromBarEditItem.EditValue), DateTimeKind.Local);
            DateTime dateTo = DateTime.SpecifyKind(Convert.ToDateTime(filterDataToBarEditItem.EditValue), DateTimeKind.Local);

            // The channel is GPRS only when its check item is on, and SMS in every other case.
            DataChannel dataChannel = filterDataChannelGprsBarCheckItem.Checked ? DataChannel.Gprs : DataChannel.Sms;

            SmsType smsType = filterDataTypeDeliveryReportBarCheckItem.Checked ? SmsType.DeliveryReport : SmsType.Default;
            bool outgoing = filterDataOutgoingBarCheckItem.Checked;

            // Convert.ToInt32 turns a null editor into 0.
            int minMessageCount = Convert.ToInt32(filterDataMessageCountBarEditItem.EditValue);

            CheckFilterDataValues();

            // The three types are checked in order and the first checked one runs. When none is
            // checked, no query runs.
            if (filterDataNoDataBarCheckItem.Checked)
            {
                ObjectsForm.ShowObjectsWithoutData(clientId, dateFrom, dateTo, dataChannel);
            }
            else if (filterDataNoSmsBarCheckItem.Checked)
            {
                ObjectsForm.ShowObjectsWithoutSms(clientId, dateFrom, smsType, outgoing);
            }
            else if (filterDataLessDataBarCheckItem.Checked)
            {
                ObjectsForm.ShowObjectsWithLessData(clientId, dateFrom, dateTo, minMessageCount);
            }
        }

        /// <summary>
        /// Shows the editors the chosen filter type uses and hides the rest, then puts the type on
        /// the sub-item's caption. The visible editors match the values that
        /// filterDataBarButtonItem_ItemClick passes for that type.
        /// </summary>
        private void filterDataTypeBarCheckItem_CheckedChanged(object sender, ItemClickEventArgs e)
        {
            // A null Tag becomes an empty string, which falls to the default branch.
            string tag = (e.Item.Tag ?? string.Empty).ToString();
            switch (tag)
            {
                // No Data uses the period and the channel.
                case "No Data":
                    filterDataFromBarEditItem.Visibility = BarItemVisibility.OnlyInRuntime;
                    filterDataToBarEditItem.Visibility = BarItemVisibility.OnlyInRuntime;
                    filterDataChannelBarSubItem.Visibility = BarItemVisibility.OnlyInRuntime;
                    filterDataTypeBarSubItem.Visibility = BarItemVisibility.Never;
                    filterDataOutgoingBarCheckItem.Visibility = BarItemVisibility.Never;
                    filterDataMessageCountBarEditItem.Visibility = BarItemVisibility.Never;
                    break;
                // No SMS uses the start date, the SMS type and the direction.
                case "No SMS":
                    filterDataTypeBarSubItem.Visibility = BarItemVisibility.OnlyInRuntime;
                    filterDataOutgoingBarCheckItem.Visibility = BarItemVisibility.OnlyInRuntime;
                    filterDataFromBarEditItem.Visibility = BarItemVisibility.OnlyInRuntime;
                    filterDataChannelBarSubItem.Visibility = BarItemVisibility.Never;
                    filterDataToBarEditItem.Visibility = BarItemVisibility.Never;
                    filterDataMessageCountBarEditItem.Visibility = BarItemVisibility.Never;
                    break;
                // Less Data uses the period and the minimum message count.
                case "Less Data":
                    filterDataToBarEditItem.Visibility = BarItemVisibility.OnlyInRuntime;
                    filterDataMessageCountBarEditItem.Visibility = BarItemVisibility.OnlyInRuntime;
                    filterDataFromBarEditItem.Visibility = BarItemVisibility.OnlyInRuntime;
                    filterDataChannelBarSubItem.Visibility = BarItemVisibility.Never;
                    filterDataTypeBarSubItem.Visibility = BarItemVisibility.Never;
                    filterDataOutgoingBarCheckItem.Visibility = BarItemVisibility.Never;
                    break;
                // An unknown tag changes no visibility and leaves the caption and description as
                // they were.
                default:
                    if (Log.IsWarnEnabled)
                    {
                        Log.WarnFormat("Unknown filter data type \"{0}\"", tag);
                    }
                    return;
            }
            // The editor values are checked again after the visibility change.
            CheckFilterDataValues();

            // Caption and description are copied from the clicked item, so the sub-item shows the
            // active filter type.
            filterTypeBarSubItem.Caption = e.Item.Caption;
            filterTypeBarSubItem.Description = e.Item.Description;
        }

        #endregion

    }
}
