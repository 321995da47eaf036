/*
 * Holds one device setting whose value is a free-text list of operator codes, stored under the XML
 * type name Operators. SetValue copies enable state and text from a parameter with the same Id and
 * type, GetCommandParameter writes the text into a command with a profile offset, and
 * CreateValueControl gives a text box bound both ways to Value and IsEnabled.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace tavl.GprsCommands
{
    /// <summary>
    /// The preferred mobile operator codes, in the compact list form the device takes.
    /// </summary>
    [XmlType("Operators")]
    public sealed class OperatorsConfigurationParameter : ConfigurationParameter
    {
        /// <summary>
        /// Starts empty so a new parameter formats and binds as empty text rather than null.
        /// </summary>
        private string _value = string.Empty;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances when reading.
        /// </summary>
        public OperatorsConfigurationParameter()
        {
        }

        public OperatorsConfigurationParameter(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public override ConfigurationParameterType Type
        {
            get { return ConfigurationParameterType.Operators; }
        }

        [XmlElement]
        public string Value
        {
            get { return _value; }
            // Raising PropertyChanged after storing lets the bound text box show values set from
            // code, such as by SetValue.
            set { _value = value; RaisePropertyChanged("Value"); }
        }

        public override void SetValue(ConfigurationParameter parameter)
        {
            if (parameter.Id != Id)
                return;

            var other = parameter as OperatorsConfigurationParameter;
            if (other == null)
                return;

            IsEnabled = other.IsEnabled;
            Value = other.Value;
        }

        public override string GetCommandParameter(int profile)
        {
            // Example: Id 12 with profile 2 gives " 2012 " followed by the text.
            return string.Format(" {0} {1}", Id + profile * 1000, Value);
        }

        protected override Control CreateValueControl()
        {
            var valueControl = new TextBox();
            valueControl.DataBindings.Add(new Binding("Text", this, "Value", true, DataSourceUpdateMode.OnPropertyChanged));
            valueControl.DataBindings.Add(new Binding("Enabled", this, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            // Only the minimum width changes, to 200 pixels; the text box keeps its own minimum
            // height.
            valueControl.MinimumSize = new Size(200, valueControl.MinimumSize.Height);
            return valueControl;
        }
    }
}
