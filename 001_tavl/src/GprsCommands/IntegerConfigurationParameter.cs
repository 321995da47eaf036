/*
 * Holds one whole-number setting, saves it to XML as an Integer element, edits it in a bounded
 * number box, and turns it into command text. Only Value is written to XML, so Min, Max and
 * Default exist only when the constructor sets them, not after deserialization.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace tavl.GprsCommands
{
    [XmlType("Integer")]
    public sealed class IntegerConfigurationParameter : ConfigurationParameter
    {
        private long _value;

        public IntegerConfigurationParameter()
        {
        }

        public IntegerConfigurationParameter(int id, string name, long @default, long min, long max)
        {
            Id = id;
            Name = name;
            Default = @default;
            Min = min;
            Max = max;
            // Assigning through the property raises the change notice, so a bound control shows
            // the default.
            Value = @default;
        }

        public override ConfigurationParameterType Type
        {
            get { return ConfigurationParameterType.Integer; }
        }

        [XmlIgnore]
        public long Default { get; set; }

        [XmlIgnore]
        public long Min { get; set; }

        [XmlIgnore]
        public long Max { get; set; }

        [XmlElement]
        public long Value
        {
            get { return _value; }
            set { _value = value; RaisePropertyChanged("Value"); }
        }

        public override void SetValue(ConfigurationParameter parameter)
        {
            // Only a parameter with the same id and type is copied.
            if (parameter.Id != Id)
                return;

            var other = parameter as IntegerConfigurationParameter;
            if (other == null)
                return;

            IsEnabled = other.IsEnabled;
            Value = other.Value;
        }

        public override string GetCommandParameter(int profile)
        {
            // The id is offset by 1000 for each profile. For example, Id 5, profile 2 and Value 30
            // give " 2005 30", where the leading space separates it from the preceding text.
            return string.Format(" {0} {1}", Id + profile * 1000, Value);
        }

        protected override Control CreateValueControl()
        {
            var valueControl = new NumericUpDown();
            // The range is copied only once, when the control is built, so later changes to Min or
            // Max do not reach an existing control.
            valueControl.Minimum = Min;
            valueControl.Maximum = Max;
            valueControl.DecimalPlaces = 0;

            // Both bindings push every edit back at once, which keeps Value and IsEnabled in step
            // with the box.
            valueControl.DataBindings.Add(new Binding("Value", this, "Value", true, DataSourceUpdateMode.OnPropertyChanged));
            valueControl.DataBindings.Add(new Binding("Enabled", this, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));

            valueControl.MinimumSize = new Size(200, valueControl.MinimumSize.Height);
            return valueControl;
        }
    }
}
