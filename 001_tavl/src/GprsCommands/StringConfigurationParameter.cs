/*
 * Edits and sends a device setting held as free text, with an optional default, length limit and
 * whole-text pattern. Default, MaxLength and Expression are XmlIgnore, so after deserializing they
 * are null or 0 unless set again in code, and only Value persists from this class. SetValue copies
 * enable state and text from a same-Id parameter of the same type, GetCommandParameter formats it
 * with a profile offset, and CreateValueControl builds a bound text box that applies the limit and
 * pattern.
 */
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace tavl.GprsCommands
{
    [XmlType("String")]
    public sealed class StringConfigurationParameter : ConfigurationParameter
    {
        /// <summary>
        /// Starts null; the constructors with an id set it to the default, but the parameterless
        /// one leaves it null until deserialization or SetValue fills it.
        /// </summary>
        private string _value;

        public StringConfigurationParameter()
        {
        }

        public StringConfigurationParameter(int id, string name)
            : this(id, name, string.Empty)
        {
        }

        public StringConfigurationParameter(int id, string name, string @default)
        {
            Id = id;
            Name = name;
            Default = @default;
            // Value starts equal to Default; the two-argument constructor passes an empty default.
            Value = @default;
        }

        public override ConfigurationParameterType Type
        {
            get { return ConfigurationParameterType.String; }
        }

        [XmlIgnore]
        public string Default { get; set; }

        /// <summary>
        /// Longest text the device accepts; 0 means no limit.
        /// </summary>
        [XmlIgnore]
        public int MaxLength { get; set; }

        /// <summary>
        /// Pattern the whole text must match (e.g. 16 hex digits); none when null or empty.
        /// </summary>
        [XmlIgnore]
        public string Expression { get; set; }

        [XmlElement]
        public string Value
        {
            get { return _value; }
            set { _value = value; RaisePropertyChanged("Value"); }
        }

        public override void SetValue(ConfigurationParameter parameter)
        {
            if (parameter.Id != Id)
                return;

            var other = parameter as StringConfigurationParameter;
            if (other == null)
                return;

            IsEnabled = other.IsEnabled;
            Value = other.Value;
        }

        public override string GetCommandParameter(int profile)
        {
            // Example: Id 5 with profile 1 gives " 1005 " and then the text; a null Value formats
            // as nothing after the space.
            return string.Format(" {0} {1}", Id + profile * 1000, Value);
        }

        protected override Control CreateValueControl()
        {
            var valueControl = new TextBox();
            // A MaxLength of 0 leaves the TextBox's own limit in place.
            if (MaxLength > 0)
                valueControl.MaxLength = MaxLength;

            valueControl.DataBindings.Add(new Binding("Text", this, "Value", true, DataSourceUpdateMode.OnPropertyChanged));
            valueControl.DataBindings.Add(new Binding("Enabled", this, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));

            // Text that does not match the expression keeps the focus in the editor.
            valueControl.Validating += (sender, e) =>
            {
                // The pattern is wrapped in ^(?: )$ so it must match the whole text: with
                // expression "b", the text "abc" is rejected although it contains a match. The
                // check reads the control's text, before the binding has to agree.
                if (!string.IsNullOrEmpty(Expression) && !Regex.IsMatch(valueControl.Text, "^(?:" + Expression + ")$"))
                    e.Cancel = true;
            };

            valueControl.MinimumSize = new Size(200, valueControl.MinimumSize.Height);
            return valueControl;
        }
    }
}
