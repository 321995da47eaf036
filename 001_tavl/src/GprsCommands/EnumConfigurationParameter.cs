/*
 * A parameter whose value is one string chosen from a fixed list. In a command it is sent as that
 * string's index, with its id offset by the profile. It is edited through a drop-down bound to
 * Value and IsEnabled.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace tavl.GprsCommands
{
	[XmlType("Enum")]
	public sealed class EnumConfigurationParameter : ConfigurationParameter
	{
		/// <summary>
		/// Default and Values are not written to XML; only Value is.
		/// </summary>
		[XmlIgnore]
		public string Default
		{
			get
			{
				return this._default;
			}
			set
			{
				this._default = value;
				base.RaisePropertyChanged("Default");
			}
		}

		[XmlElement]
		public string Value
		{
			get
			{
				return this._value;
			}
			set
			{
				this._value = value;
				base.RaisePropertyChanged("Value");
			}
		}

		[XmlIgnore]
		public string[] Values
		{
			get
			{
				return this._values;
			}
			set
			{
				this._values = value;
				base.RaisePropertyChanged("Values");
			}
		}

		public override ConfigurationParameterType Type
		{
			get
			{
				return ConfigurationParameterType.Enum;
			}
		}

		public EnumConfigurationParameter()
		{
		}

		/// <summary>
		/// values[defaultIndex] is evaluated before the other constructor runs, so a bad index
		/// throws before any field is set.
		/// </summary>
		public EnumConfigurationParameter(int id, string name, int defaultIndex, string[] values) : this(id, name, values[defaultIndex], values)
		{
		}

		/// <summary>
		/// Default is assigned before Value = Default, so every new parameter starts at its
		/// default.
		/// </summary>
		public EnumConfigurationParameter(int id, string name, string @default, string[] values)
		{
			this.Id = id;
			this.Default = @default;
			this.Values = values;
			this.Value = this.Default;
			this.Name = name;
		}

		/// <summary>
		/// Ignores parameters with another id or another type. An exception from either setter is
		/// swallowed, and a failure on IsEnabled leaves Value uncopied.
		/// </summary>
		public override void SetValue(ConfigurationParameter parameter)
		{
			if (parameter.Id != this.Id)
			{
				return;
			}
			EnumConfigurationParameter enumConfigurationParameter = parameter as EnumConfigurationParameter;
			if (enumConfigurationParameter == null)
			{
				return;
			}
			try
			{
				this.IsEnabled = enumConfigurationParameter.IsEnabled;
				this.Value = enumConfigurationParameter.Value;
			}
			catch
			{
			}
		}

		public override string GetCommandParameter(int profile)
		{
			// Each match maps to its index and every other entry to -1, and Max takes the highest,
			// so duplicate strings give the last index. No match gives -1, and an empty Values
			// makes Max throw InvalidOperationException.
			int choiceIndex = this.Values.Select((string x, int i) => (!(x == this.Value)) ? -1 : i).Max();
			if (choiceIndex < 0)
			{
				throw new Exception("Unable to generate value.");
			}
			// For example, id 240 with profile 1 and Value "Enable" in {"Disable","Enable"} gives
			// " 1240 1".
			return string.Format(" {0} {1}", this.Id + 1000 * profile, choiceIndex);
		}

		protected override Control CreateValueControl()
		{
			ComboBox comboBox = new ComboBox();
			comboBox.SuspendLayout();
			comboBox.DataSource = this.Values;
			comboBox.DataBindings.Add("SelectedItem", this, "Value", true, DataSourceUpdateMode.OnPropertyChanged);
			// Mono writes such a binding back only on the control's <name>Changed event, and a
			// combo box has no SelectedItemChanged.
			comboBox.SelectedIndexChanged += (sender, e) => comboBox.DataBindings["SelectedItem"].WriteValue();
			comboBox.DataBindings.Add("Enabled", this, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
			// DropDownList blocks typed text, so Value can only become an item of Values.
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.MinimumSize = new System.Drawing.Size(200, comboBox.MinimumSize.Height);
			return comboBox;
		}

		private string _default;

		private string _value;

		private string[] _values;
	}
}
