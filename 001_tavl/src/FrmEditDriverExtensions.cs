/*
 * Extension methods on a parent window that show the driver dialog modally, either empty for a new
 * driver or prefilled from a data row. Only when the user confirms with OK are the entered values
 * sent to the session service, which creates or updates the client driver. Null text fields become
 * empty strings before the service call. Any other dialog result is returned at once and the
 * service is not called.
 */
using System;
using System.Data;
using System.Windows.Forms;
using tavl.Properties;
using Telleza.Common.Track;

namespace tavl
{
    public static class FrmEditDriverExtensions
    {
        public static DialogResult ShowCreateNewDriver(this IWin32Window parentWindow)
        {
            using (var form = new FrmEditDriver2())
            {
                form.Text = Resources.NewDriver;
                form.SetSubmitText(Resources.AddDriver);
                DialogResult result = form.ShowDialog(parentWindow);
                if (result != DialogResult.OK)
                {
                    return result;
                }

                // The new driver is tied to TrackData.ClientId, which Login.SetContext fills from
                // the logged-in user's client.
                SessionData.Service.NewClientDriver(
                    form.DriverName, form.GsmNumber ?? string.Empty, form.Notes ?? string.Empty,
                    TrackData.ClientId, form.IButton, form.IButtonExpirationDate,
                    form.DriverId ?? string.Empty, form.DriverIdExpirationDate, form.Rfid,
                    form.RfidExpirationDate);

                return result;
            }
        }

        public static DialogResult ShowEditDriver(this IWin32Window parentWindow, DataRow driverDataRow)
        {
            using (var form = new FrmEditDriver2())
            {
                // The key is read before the dialog opens, so the update always targets this row's
                // driver whatever the user edits.
                int driverId = driverDataRow.Field<int>("DriverId");
                form.Text = Resources.EditDriver;
                form.SetSubmitText(Resources.SaveDriver);
                form.DriverName = driverDataRow.Field<string>("Name");
                form.GsmNumber = driverDataRow.Field<string>("GsmNumber");
                form.Notes = driverDataRow.Field<string>("Notes");
                // Null columns are given defaults the form can show: a missing IButton or RFID
                // becomes 0, and a missing remove time becomes DateTime.MaxValue.
                form.IButton = driverDataRow.Field<long?>("IButtonId") ?? 0L;
                form.IButtonExpirationDate = driverDataRow.Field<DateTime?>(
                    "IButtonIdRemoveTime") ?? DateTime.MaxValue;
                form.DriverId = driverDataRow.Field<string>("TachoDriverId");
                form.DriverIdExpirationDate = driverDataRow.Field<DateTime?>(
                    "TachoDriverIdRemoveTime") ?? DateTime.MaxValue;
                form.Rfid = driverDataRow.Field<long?>("RFID") ?? 0L;
                form.RfidExpirationDate = driverDataRow.Field<DateTime?>(
                    "RfidRemoveTime") ?? DateTime.MaxValue;
                DialogResult result = form.ShowDialog(parentWindow);
                if (result != DialogResult.OK)
                {
                    return result;
                }

                // The update sends the form's values only; the DataRow passed in is left
                // unchanged.
                SessionData.Service.UpdateClientDriver(
                    driverId, form.DriverName, form.GsmNumber ?? string.Empty, 
                    form.Notes ?? string.Empty, form.IButton,
                    form.IButtonExpirationDate, form.DriverId ?? string.Empty,
                    form.DriverIdExpirationDate, form.Rfid, form.RfidExpirationDate);

                return result;
            }
        }
    }
}
