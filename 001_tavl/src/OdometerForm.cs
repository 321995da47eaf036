/*
 * Shows read-only odometer data for one object in a two-column grid of captions and text boxes.
 * The caller sets the properties before showing the form, and OnLoad copies them into the boxes,
 * so later changes are not displayed. InitializeComponent builds the two odometer rows, OnLoad
 * appends the GPS, wheel and pulse rows, and focus lands on the odometer that
 * SelectFirstOdometerValue picks.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using tavl.Properties;

namespace tavl
{
    /// <summary>
    /// The odometer readings the device reported for an object: both odometers, the GPS-based
    /// mileage, the wheel circumference and pulse count they are counted from, and when they were
    /// last updated. The odometer of the clicked column is selected when the window opens.
    /// </summary>
    public class OdometerForm : XtraForm
    {
        private TableLayoutPanel _layout;
        private TextBox _mileageTextBox;
        private TextBox _mileage2TextBox;

        public OdometerForm()
        {
            InitializeComponent();
        }

        internal MainForm MainForm { get; set; }

        public int ObjectId { get; set; }

        public string Number { get; set; }

        /// <summary>
        /// True focuses and selects the first odometer box on load; false focuses and selects the
        /// second.
        /// </summary>
        public bool SelectFirstOdometerValue { get; set; }

        public long Mileage { get; set; }

        public long Mileage2 { get; set; }

        public long GBMileage { get; set; }

        public int WheelCircumference { get; set; }

        public int NrOfPulses { get; set; }

        public DateTime? LastUpdate { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            Text = Resources.Odometer + " - " + Number;
            _mileageTextBox.Text = Mileage.ToString(CultureInfo.CurrentCulture);
            _mileage2TextBox.Text = Mileage2.ToString(CultureInfo.CurrentCulture);
            AddRow("GPS", GBMileage.ToString(CultureInfo.CurrentCulture));
            AddRow("WheelCircumference", WheelCircumference.ToString(CultureInfo.CurrentCulture));
            AddRow("NrOfPulses", NrOfPulses.ToString(CultureInfo.CurrentCulture));
            // A missing LastUpdate shows as an empty box rather than a default date.
            AddRow("LastUpdate", LastUpdate.HasValue ? LastUpdate.Value.ToString(CultureInfo.CurrentCulture) : string.Empty);

            var selected = SelectFirstOdometerValue ? _mileageTextBox : _mileage2TextBox;
            ActiveControl = selected;
            selected.SelectAll();
        }

        /// <summary>
        /// Appends a caption label and a read-only box; the panel has two columns, so each pair of
        /// adds fills one row, and the order of calls sets the order of rows.
        /// </summary>
        private TextBox AddRow(string caption, string value)
        {
            var textBox = new TextBox { ReadOnly = true, Dock = DockStyle.Fill, Text = value };
            _layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
            _layout.Controls.Add(textBox);
            return textBox;
        }

        private void InitializeComponent()
        {
            _layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, Padding = new Padding(8), AutoScroll = true };
            _layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            _mileageTextBox = AddRow(Resources.Odometer + " 1", string.Empty);
            _mileage2TextBox = AddRow(Resources.Odometer + " 2", string.Empty);

            SuspendLayout();
            Controls.Add(_layout);
            ClientSize = new Size(340, 220);
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }
    }
}
