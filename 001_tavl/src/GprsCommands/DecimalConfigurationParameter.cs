/*
 * Represents one decimal-valued setting that copies its value and enabled state from a matching
 * parameter, writes itself as a command fragment, and builds a NumericUpDown bound to its own
 * properties. XmlSerializer can build instances through the parameterless constructor and restore
 * Value, but Default, Min and Max then stay zero.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace tavl.GprsCommands
{
    [XmlType("Decimal")]
    public sealed class DecimalConfigurationParameter : ConfigurationParameter
    {
        public DecimalConfigurationParameter()
        {
        }

        /// <summary>
        /// Without explicit bounds the allowed range spans the whole decimal type.
        /// </summary>
        public DecimalConfigurationParameter(int id, string name, decimal @default)
            : this(id, name, @default, Decimal.MinValue, Decimal.MaxValue)
        {
        }

        public DecimalConfigurationParameter(int id, string name, decimal @default, decimal min, decimal max)
        {
            Id = id;
            Name = name;
            Default = @default;
            Min = min;
            Max = max;
            // Value starts at the default; the default is not checked against Min or Max.
            Value = @default;
        }

        public override ConfigurationParameterType Type
        {
            get { return ConfigurationParameterType.Float; }
        }

        [XmlIgnore]
        public decimal Default { get; set; }

        [XmlIgnore]
        public decimal Min { get; set; }

        [XmlIgnore]
        public decimal Max { get; set; }

        [XmlElement]
        public decimal Value { get; set; }

        public override void SetValue(ConfigurationParameter parameter)
        {
            // A parameter with a different id or of another class is silently ignored, leaving
            // this one unchanged.
            if (parameter.Id != Id)
                return;

            DecimalConfigurationParameter other = parameter as DecimalConfigurationParameter;
            if (other == null)
                return;
            // Any exception thrown while setting IsEnabled or Value is swallowed, so a copy can
            // stop partway.
            try
            {
                IsEnabled = other.IsEnabled;
                Value = other.Value;
            }
            catch
            { }
        }

        public override string GetCommandParameter(int profile)
        {
            // Parameter ids are offset by 1000 per profile, e.g. id 12 in profile 2 becomes 2012.
            // The value is formatted with the invariant culture, so the decimal separator is always a dot.
            return string.Format(CultureInfo.InvariantCulture, " {0} {1}", Id + profile * 1000, Value);
        }

        protected override Control CreateValueControl()
        {
            NumericUpDown valueControl = new NumericUpDown();
            valueControl.Minimum = Min;
            valueControl.Maximum = Max;
            // Steps of 0.000001 match the six displayed decimal places.
            valueControl.Increment = 0.000001m;
            valueControl.DecimalPlaces = 6;

            // OnPropertyChanged writes each edit straight back to Value and IsEnabled rather than
            // waiting for validation.
            valueControl.DataBindings.Add(new Binding("Value", this, "Value", true, DataSourceUpdateMode.OnPropertyChanged));
            valueControl.DataBindings.Add(new Binding("Enabled", this, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));

            // Keeps the current minimum height and widens the control to at least 200 pixels.
            valueControl.MinimumSize = new Size(200, valueControl.MinimumSize.Height);
            return valueControl;
        }
    }
}
