using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tavl.ObjectSettings.Requests
{
	/// <summary>
	/// Page of the object settings window for the requests a T100 device answers: the latest date
	/// of system log records to request and whether I/O status requests are on. The editors are
	/// bound to the received settings' Requests, so edits change them at once and are saved with
	/// the other settings.
	/// </summary>
	public class RequestsSettingsControl : XtraUserControl
	{
		private TableLayoutPanel _layout;
		private DateTimePicker _systemLogMaxDatePicker;
		private CheckBox _ioStatusEnabledCheckBox;

		public RequestsSettingsControl()
		{
			InitializeComponent();
		}

		public RequestsSettingsControl(ObjectSettingForm parentForm)
			: this()
		{
			parentForm.SettingsReceived += OnSettingsReceived;
		}

		private void OnSettingsReceived(object sender, ObjectSettingEventArgs e)
		{
			var requests = e.Settings.Requests;

			_systemLogMaxDatePicker.DataBindings.Clear();
			_ioStatusEnabledCheckBox.DataBindings.Clear();
			// A date never set is DateTime.MinValue, which the picker cannot show: it starts at
			// today instead.
			if (requests.SystemLogMaxDate < _systemLogMaxDatePicker.MinDate)
			{
				requests.SystemLogMaxDate = DateTime.Today;
			}

			_systemLogMaxDatePicker.DataBindings.Add("Value", requests, "SystemLogMaxDate", false, DataSourceUpdateMode.OnPropertyChanged);
			_ioStatusEnabledCheckBox.DataBindings.Add("Checked", requests, "IoStatusEnabled", false, DataSourceUpdateMode.OnPropertyChanged);
		}

		private void InitializeComponent()
		{
			_layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
			_layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			_layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

			_systemLogMaxDatePicker = new DateTimePicker { Format = DateTimePickerFormat.Short };
			_ioStatusEnabledCheckBox = new CheckBox();

			SuspendLayout();
			_layout.Controls.Add(new Label { Text = "SystemLogMaxDate", AutoSize = true, Anchor = AnchorStyles.Left });
			_layout.Controls.Add(_systemLogMaxDatePicker);
			_layout.Controls.Add(new Label { Text = "IoStatusEnabled", AutoSize = true, Anchor = AnchorStyles.Left });
			_layout.Controls.Add(_ioStatusEnabledCheckBox);

			Controls.Add(_layout);
			Name = "RequestsSettingsControl";
			ResumeLayout(false);
		}
	}
}
