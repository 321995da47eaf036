using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace tavl.UserControls
{
    /// <summary>The device's service values: its odometers and pulse settings.</summary>
    public sealed class DevSer
    {
        public long Mileage { get; set; }

        public long Mileage2 { get; set; }

        public double GBMileage { get; set; }

        public int WheelRoll { get; set; }

        public int NrOfPulses { get; set; }

        public DateTime? LastUpdate { get; set; }
    }

    /// <summary>The answer of a diagnostic read: the device service group, or null when none came.</summary>
    public sealed class Union2
    {
        public DevSer N1 { get; set; }
    }

    /// <summary>
    /// Reads a device's diagnostic groups. The device is reached through the server: the
    /// "DeviceSer" group is made of the mileages the server keeps for the object.
    /// </summary>
    public sealed class Communicator
    {
        public static readonly Communicator Instance = new Communicator();

        private int _callsInProgress;

        /// <summary>True while a diagnostic read is running.</summary>
        public static bool CallInProgress()
        {
            return Instance._callsInProgress > 0;
        }

        public async Task<Union2> ReadDiagGroupAsync(int objectId, string group)
        {
            var result = new Union2();
            if (group != "DeviceSer")
            {
                return result;
            }
            _callsInProgress++;
            try
            {
                result.N1 = await Task.Run(() => new DevSer
                {
                    Mileage = (long)SessionData.Service.GetObjectOdometerMileage(objectId),
                    Mileage2 = (long)SessionData.Service.GetObjectCanMileage(objectId),
                    GBMileage = SessionData.Service.GetObjectGpsMileage(objectId),
                    LastUpdate = DateTime.Now
                });
            }
            finally
            {
                _callsInProgress--;
            }
            return result;
        }
    }

    /// <summary>The raw bytes of a message's data.</summary>
    public sealed class ByteArray
    {
        public ByteArray(byte[] bytes)
        {
            Bytes = bytes ?? new byte[0];
        }

        public byte[] Bytes { get; }

        public static explicit operator ByteArray(byte[] bytes)
        {
            return new ByteArray(bytes);
        }
    }

    /// <summary>Reads the vehicle identification number that a device sent in a message's data.</summary>
    public static class VinHandlerHelper
    {
        private const int VinLength = 17;

        /// <summary>
        /// The VIN in the data (its last 17 letters and digits, without the last digit when the
        /// object's device adds one), or the known VIN when the data holds none.
        /// </summary>
        public static string HandleVin(int objectId, string vin, string manufacturer, string number, byte? proto,
            DateTime? dateTime, ByteArray data, bool removeLastDigitWhenParsing)
        {
            if (data == null)
            {
                return vin;
            }
            var text = new string(Encoding.ASCII.GetString(data.Bytes).Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
            if (removeLastDigitWhenParsing && text.Length > 0 && char.IsDigit(text[text.Length - 1]))
            {
                text = text.Substring(0, text.Length - 1);
            }
            return text.Length < VinLength ? vin : text.Substring(text.Length - VinLength);
        }
    }

    /// <summary>The info-log messages kept for objects while the program runs.</summary>
    public sealed class ObjectHistoryData
    {
        public static readonly ObjectHistoryData Instance = new ObjectHistoryData();

        private readonly Dictionary<string, LastInfoLogMessage> _lastMessages = new Dictionary<string, LastInfoLogMessage>();

        public sealed class LastInfoLogMessage
        {
            public string Message { get; set; }

            public DateTime DateTime { get; set; }

            /// <summary>How important the message is; above zero it is shown to the user.</summary>
            public int Factor { get; set; }
        }

        public void AddInfoLogMessage(string objectNumber, LastInfoLogMessage message)
        {
            _lastMessages[objectNumber] = message;
        }

        /// <summary>The object's last info-log message, or null.</summary>
        public LastInfoLogMessage GetLastInfoLogMessage(string objectNumber)
        {
            LastInfoLogMessage message;
            return _lastMessages.TryGetValue(objectNumber, out message) ? message : null;
        }
    }

    public static class Toolbox
    {
        /// <summary>"(Short Time)" and "(Short Date)" give the culture's short forms; other formats are used as given.</summary>
        public static string DateTimeAsString(DateTime dateTime, string format)
        {
            switch (format)
            {
                case "(Short Time)":
                    return dateTime.ToShortTimeString();
                case "(Short Date)":
                    return dateTime.ToShortDateString();
                default:
                    return dateTime.ToString(format, CultureInfo.CurrentCulture);
            }
        }
    }

    /// <summary>The column of the object list that the object configuration panel has selected.</summary>
    public sealed class GridViewColumnElement
    {
        public GridColumn Column { get; set; }
    }

    /// <summary>The open object configuration panel, if any, and the list column it edits.</summary>
    public sealed class ObjectConfigurationPanel
    {
        public static ObjectConfigurationPanel Instance { get; set; }

        public GridViewColumnElement CurrentGridViewColumnElement { get; set; }
    }

    /// <summary>A small window with an object's device service values.</summary>
    public sealed class ObjectStatusPopupWindow : XtraForm
    {
        private readonly ListView _listView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public ObjectStatusPopupWindow()
        {
            _listView.Columns.Add(string.Empty, 160);
            _listView.Columns.Add(string.Empty, 160);
            Controls.Add(_listView);
            Size = new System.Drawing.Size(340, 220);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        public Task UpdateDataAsync(DevSer status, int objectId, string number, BindingSource objects, Form owner, GridView gridView)
        {
            Text = number;
            _listView.Items.Clear();
            _listView.Items.Add(new ListViewItem(new[] { "Mileage", status.Mileage.ToString(CultureInfo.CurrentCulture) }));
            _listView.Items.Add(new ListViewItem(new[] { "Mileage 2", status.Mileage2.ToString(CultureInfo.CurrentCulture) }));
            _listView.Items.Add(new ListViewItem(new[] { "GPS mileage", status.GBMileage.ToString("0.##", CultureInfo.CurrentCulture) }));
            _listView.Items.Add(new ListViewItem(new[] { "Wheel circumference", status.WheelRoll.ToString(CultureInfo.CurrentCulture) }));
            _listView.Items.Add(new ListViewItem(new[] { "Pulses", status.NrOfPulses.ToString(CultureInfo.CurrentCulture) }));
            _listView.Items.Add(new ListViewItem(new[] { "Updated", status.LastUpdate.HasValue ? status.LastUpdate.Value.ToString(CultureInfo.CurrentCulture) : string.Empty }));
            if (!Visible)
            {
                Show(owner);
            }
            return Task.FromResult(0);
        }
    }
}
