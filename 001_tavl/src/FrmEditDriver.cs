/*
 * Dialog for entering a driver's name, phone, notes and three identifiers (iButton, tachograph
 * driver id, RFID), each with an optional expiry date, and sending them to the session's service.
 * Save checks the tachograph id length and reads the form values. It then creates or updates the
 * driver depending on the owning list form, refreshes that list, reloads the client's static data
 * and closes. A SOAP error reporting a duplicate iButton or RFID is turned into a message naming
 * the conflicting driver; any other SOAP error is rethrown. An unchecked expiry box always means
 * DateTime.MaxValue, i.e. no expiry.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.ComponentModel;
using Telleza.Common;
using Telleza.Common.Track;
using tavl.Properties;
using System.Web.Services.Protocols;

namespace tavl
{
    [Obsolete]
    internal partial class FrmEditDriver : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// List form that opened this dialog; when null, saving always creates a driver and closes
        /// with DialogResult.OK without touching any list.
        /// </summary>
        private readonly FrmDrivers _frmDrivers;

        public long? Rfid
        {
            get
            {
                long val;

                // Text is read as hexadecimal, so "1A2B" gives 6699, while empty or non-hex text
                // gives null; the setter writes uppercase hex, so values round-trip.
                if ( long.TryParse(rfidIdTextBox.Text, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val) )
                    return val;

                return null;
            }
            set { rfidIdTextBox.Text = value.HasValue ? value.Value.ToString("X") : string.Empty; }
        }

        /// <summary>
        /// Unchecked means no expiry and reads back as DateTime.MaxValue.
        /// </summary>
        public DateTime RfidExpirationDate
        {
            get { return !rfidIdExpiresCheckBox.Checked ? DateTime.MaxValue : rfidIdDateTimePicker.Value; }
            set
            {
                // Only dates strictly inside the picker's range count as expiring;
                // DateTime.MaxValue lies outside it, so the box is unchecked and the getter
                // returns MaxValue again. Changing Checked raises CheckedChanged, which enables or
                // disables the picker.
                if (value > rfidIdDateTimePicker.MinDate && value < rfidIdDateTimePicker.MaxDate)
                {
                    rfidIdExpiresCheckBox.Checked = true;
                    rfidIdDateTimePicker.Value = value;
                }
                else
                {
                    rfidIdExpiresCheckBox.Checked = false;
                }
            }
        }

        public FrmEditDriver(FrmDrivers frmDrivers)
        {
            InitializeComponent();
            _frmDrivers = frmDrivers;
        }

        private void btSave_Click(object sender, EventArgs e)
        {
            try
            {
                // A non-empty tachograph id must be at least 16 characters once trimmed; the
                // return still runs the finally block that resets the cursor.
                if (!string.IsNullOrEmpty(tachoDriverIdTextBox.Text) && tachoDriverIdTextBox.Text.Trim().Length < 16)
                {
                    var message = string.Format(CultureInfo.CurrentCulture,
                        Resources.Drivers_TachoDriverIdLengthError);
                    MessageBox.Show(
                        message,
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                Cursor = Cursors.WaitCursor;

                // Notes are flattened to one line: "a\r\nb" becomes "a \rb" after the first
                // Replace and "a b" after the second.
                string notes = tbNotes.Text.Substring(0).Replace("\n", " ").Replace("\r", "");

                string IDButton_src = iButtonIdTextBox.Text;
                long iButtonId = Converter.Int64FromHexString(IDButton_src);

                // DateTime.MaxValue is the same no-expiry value that RfidExpirationDate returns
                // for an unchecked box.
                DateTime driverIdExpiration = DateTime.MaxValue;
                if (tachoDriverIdExpiresCheckBox.Checked)
                    driverIdExpiration = tachoDriverIdDateTimePicker.Value;

                DateTime iButtonIdExpiration = DateTime.MaxValue;
                if (iButtonIdExpirescheckBox.Checked)
                    iButtonIdExpiration = iButtonIdDateTimePicker.Value;

                try
                {
                    // Create when there is no list form or the list is in new-driver mode;
                    // otherwise update the selected driver. With no selection nothing is sent, but
                    // the list is still refreshed and the form closes.
                    if (_frmDrivers == null || _frmDrivers.CreatingNewDriver)
                    {
                        SessionData.Service.NewClientDriver(
                            tbName.Text.Trim(),
                            tbGSM.Text.Trim(),
                            notes.Trim(),
                            TrackData.ClientId,
                            iButtonId,
                            iButtonIdExpiration,
                            tachoDriverIdTextBox.Text.Trim(),
                            driverIdExpiration,
                            Rfid.GetValueOrDefault(),
                            RfidExpirationDate
                        );

                        // Returning here is required because the refresh below would dereference
                        // the null list form.
                        if (_frmDrivers == null)
                        {
                            DialogResult = DialogResult.OK;
                            Close();
                            return;
                        }
                    }
                    else
                    {
                        if (_frmDrivers.SelectedDriverId != null)
                        {
                            // Rfid.GetValueOrDefault() sends 0 when the RFID box is empty or holds
                            // invalid text.
                            SessionData.Service.UpdateClientDriver(
                                _frmDrivers.SelectedDriverId.Value,
                                tbName.Text.Trim(),
                                tbGSM.Text.Trim(),
                                notes.Trim(),
                                iButtonId,
                                iButtonIdExpiration,
                                tachoDriverIdTextBox.Text.Trim(),
                                driverIdExpiration,
                                Rfid.GetValueOrDefault(),
                                RfidExpirationDate
                            );
                        }
                    }

                    _frmDrivers.RefreshDriverList();

                    // Reloads the client's static data into the shared context so other views see
                    // the changed driver list.
                    ClientContext.Default.Generic = SessionData.Service.ReadClientStatic(TrackData.ClientId);
                    Close();
                }
                catch (SoapException ex)
                {
                    // The service reports ID conflicts only in the exception text, so these
                    // prefixes are matched exactly and ordinally.
                    const string iButtonMessage = "ERROR: this IButtonID is already occupied by another driver #";
                    const string rfidMessage = "ERROR: this RFID is already occupied by another driver #";

                    int a = ex.Message.IndexOf(iButtonMessage, StringComparison.Ordinal);
                    int b = ex.Message.IndexOf(rfidMessage, StringComparison.Ordinal);

                    if (a > -1)
                    {
                        // For a message containing "...driver #42# more", the text after the first
                        // '#' is "42# more", and cutting at the next '#' leaves "42".
                        string Details = ex.Message.Substring(a);
                        a = Details.IndexOf("#", StringComparison.Ordinal)+1;
                        Details = Details.Substring(a);
                        a = Details.IndexOf("#", StringComparison.Ordinal);
                        Details = Details.Substring(0, a);
                    
                        MessageBox.Show(
                            string.Format(
                                CultureInfo.CurrentCulture,
                                Resources.IButtonAssignErrorMessage,
                                (iButtonId).ToString(CultureInfo.InvariantCulture),
                                string.IsNullOrEmpty(Details) ? string.Empty : "(" + Details + ")"),
                            "SERVICE ALERT",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else if (b > -1)
                    {
                        // The prefix already ends in '#', so the driver number starts immediately
                        // after it; if no closing '#' follows, the rest of the message is kept.
                        int beginning = b + rfidMessage.Length;
                        string details = ex.Message.Substring(beginning);
                        int end = details.IndexOf("#", StringComparison.Ordinal);
                        if (end > -1)
                            details = details.Substring(0, end);

                        string message = string.Format(Resources.IButtonAssignErrorMessage,
                            Rfid.GetValueOrDefault(), string.IsNullOrEmpty(details) ? string.Empty : "(" + details + ")");

                        MessageBox.Show(this,
                            message,
                            "SERVICE ALERT",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                    else
                    {
                        // Unrecognised SOAP errors propagate after the outer finally restores the
                        // cursor.
                        throw;
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void iButtonIdTextBox_Validating(object sender, CancelEventArgs e)
        {
            var bad = false;

            try
            {
                bad = true;
            }
            catch (Exception)
            {
            }
            
            if (!string.IsNullOrEmpty(iButtonIdTextBox.Text) && !bad)
            {
                errorProvider.SetError(iButtonIdTextBox, Resources.IButtonNotValidHexNum);
                e.Cancel = true;
            }
            else
                errorProvider.SetError(iButtonIdTextBox, string.Empty);
        }

        private void tbName_Validating(object sender, CancelEventArgs e)
        {
            // The length is not trimmed, so a name of spaces passes here; the save call trims it.
            // Cancelling keeps focus in the box, and btCancel skips validation so the dialog can
            // still be dismissed.
            if (tbName.Text.Length == 0)
            {
                errorProvider.SetError(tbName, Resources.DriverNameBlank);
                e.Cancel = true;
            }
            else
            {
                errorProvider.SetError(tbName, string.Empty);
            }
        }

        private void driverIdExpiresCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The picker can be edited only while the expiry box is checked; save reads the box,
            // not the picker's Enabled state.
            tachoDriverIdDateTimePicker.Enabled = tachoDriverIdExpiresCheckBox.Checked;
        }

        private void iButtonIdExpirescheckBox_CheckedChanged(object sender, EventArgs e)
        {
            iButtonIdDateTimePicker.Enabled = iButtonIdExpirescheckBox.Checked;
        }

        private void rfidIdTextBox_Validating(object sender, CancelEventArgs e)
        {
            long val;
            var text = rfidIdTextBox.Text;

            // Uses the same hex parse as the Rfid getter, so any text accepted here gives a value
            // on save.
            if (!string.IsNullOrEmpty(text) && !long.TryParse(text, NumberStyles.HexNumber, CultureInfo.CurrentCulture, out val))
            {
                errorProvider.SetError(rfidIdTextBox, Resources.IButtonNotValidHexNum);
                e.Cancel = true;
            }
            else
                errorProvider.SetError(rfidIdTextBox, string.Empty);
        }

        private void rfidIdExpirescheckBox_CheckedChanged(object sender, EventArgs e)
        {
            rfidIdDateTimePicker.Enabled = rfidIdExpiresCheckBox.Checked;
        }
    }
}
