using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common;
using Telleza.Common.ObjectSettings;
using Telleza.Common.ObjectSettings.EcoDriving;

namespace tavl.ObjectSettings.EcoDriving
{
	/// <summary>
	/// Editor of one eco-driving entry: its criterion, name, the sensor and validator data
	/// sources, the value and duration limits and the penalty. Each field is bound to the entry,
	/// so edits change it at once. The delete button asks the owner to remove the entry.
	/// </summary>
	[ProvideProperty("BoundPropertyName", typeof(Control))]
	public class EcoDrivingSettingControl : XtraUserControl, IExtenderProvider
	{
		private readonly Dictionary<Control, string> _boundPropertyNames = new Dictionary<Control, string>();
		private readonly List<Control> _editors = new List<Control>();
		private TableLayoutPanel _layout;
		private ComboBox _criterionComboBox;
		private ComboBox _sensorComboBox;
		private ComboBox _validatorComboBox;
		private Button _deleteButton;

		public EcoDrivingSettingControl()
		{
			InitializeComponent();
			SetEntry(null);
		}

		public event EventHandler Deleted;

		/// <summary>
		/// Offers the object's data sources as sensors and validators.
		/// </summary>
		public void SetDataSources(IList<ObjectDataSource> dataSources)
		{
			var list = (dataSources ?? new List<ObjectDataSource>()).ToList();
			_sensorComboBox.DataSource = list.ToList();
			_validatorComboBox.DataSource = list.ToList();
		}

		/// <summary>
		/// Binds the editors to the entry; with no entry they are emptied and disabled.
		/// </summary>
		public void SetEntry(EcoDrivingEntry entry)
		{
			foreach (Control editor in _editors)
			{
				editor.ClearBindings();
				editor.Enabled = entry != null;
			}
			_deleteButton.Enabled = entry != null;
			if (entry == null)
				return;

			foreach (Control editor in _editors)
			{
				var property = (string)editor.Tag;
				editor.DataBindings.Add(GetBindingProperty(editor), entry, property, true, DataSourceUpdateMode.OnPropertyChanged);
			}
		}

		public bool CanExtend(object extendee)
		{
			return extendee is Control;
		}

		public string GetBoundPropertyName(Control control)
		{
			string name;
			return _boundPropertyNames.TryGetValue(control, out name) ? name : string.Empty;
		}

		public void SetBoundPropertyName(Control control, string value)
		{
			_boundPropertyNames[control] = value;
		}

		private static string GetBindingProperty(Control editor)
		{
			if (editor is CheckBox) return "Checked";
			if (editor is NumericUpDown) return "Value";
			if (editor is ComboBox) return "SelectedValue";
			return "Text";
		}

		private void AddEditor(string property, Control editor)
		{
			KeyValuePair<bool, string> column;
			string caption = EcoDrivingEntry.Columns.TryGetValue(property, out column) ? column.Value : property;
			editor.Tag = property;
			editor.Dock = DockStyle.Fill;
			_layout.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left });
			_layout.Controls.Add(editor);
			_editors.Add(editor);
		}

		private static NumericUpDown CreateNumber(int decimalPlaces)
		{
			return new NumberUpDown { Minimum = -1000000, Maximum = 1000000, DecimalPlaces = decimalPlaces };
		}

		/// <summary>
		/// Mono's up-down box leaves ChangingText set where its own text update left the text as it
		/// was (a whole number, its decimal places set), and so takes the user's next typing for its
		/// own: the number typed was shown but never taken. It is cleared, as .NET does.
		/// </summary>
		private class NumberUpDown : NumericUpDown
		{
			protected override void UpdateEditText()
			{
				base.UpdateEditText();
				ChangingText = false;
			}
		}

		private static ComboBox CreateDataSourceComboBox()
		{
			return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name", ValueMember = "DataSourceId" };
		}

		private void InitializeComponent()
		{
			_layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
			_layout.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
			_layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

			_criterionComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
			_criterionComboBox.DataSource = Enum.GetValues(typeof(EcoDrivingCriterion))
			                                    .Cast<EcoDrivingCriterion>()
			                                    .Select(x => new { Name = x.ToString(), Value = x })
			                                    .ToList();
			_criterionComboBox.DisplayMember = "Name";
			_criterionComboBox.ValueMember = "Value";
			_sensorComboBox = CreateDataSourceComboBox();
			_validatorComboBox = CreateDataSourceComboBox();

			SuspendLayout();
			AddEditor("Criterion", _criterionComboBox);
			AddEditor("Name", new TextBox());
			AddEditor("Sensor", _sensorComboBox);
			AddEditor("Min", CreateNumber(2));
			AddEditor("Max", CreateNumber(2));
			AddEditor("Penalty", CreateNumber(0));
			AddEditor("Validator", _validatorComboBox);
			AddEditor("Multiplier", new CheckBox());
			AddEditor("MinDuration", CreateNumber(0));
			AddEditor("MaxDuration", CreateNumber(0));
			AddEditor("MinSpeed", CreateNumber(0));
			AddEditor("MaxSpeed", CreateNumber(0));

			_deleteButton = new Button { Text = Properties.Resources.DeleteRow, AutoSize = true };
			_deleteButton.Click += (sender, e) =>
			{
				var handler = Deleted;
				if (handler != null)
					handler(this, EventArgs.Empty);
			};
			_layout.Controls.Add(_deleteButton);

			Controls.Add(_layout);
			Name = "EcoDrivingSettingControl";
			Size = new Size(320, 380);
			ResumeLayout(false);
		}
	}
}
