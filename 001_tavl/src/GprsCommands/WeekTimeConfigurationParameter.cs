/*
 * Stores a week schedule as text the device takes and edits it through a modal WeekDayMinutes
 * dialog instead of typing. The editor is a button bound to IsEnabled; a click opens the dialog
 * seeded with the current Value and Name, and only an OK result replaces Value with the dialog's
 * row value. SetValue copies from a same-Id parameter of this type, and GetCommandParameter adds
 * 1000 per profile to the Id.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace tavl.GprsCommands
{
    /// <summary>
    /// The week days and minutes a mode is active in, as the text <see cref="WeekDayMinutes"/>
    /// edits.
    /// </summary>
    [XmlType("WeekTime")]
    public sealed class WeekTimeConfigurationParameter : ConfigurationParameter
    {
        /// <summary>
        /// Starts empty so the dialog and the command text get empty text, not null, before any
        /// value is set.
        /// </summary>
        private string _value = string.Empty;

        public WeekTimeConfigurationParameter()
        {
        }

        public WeekTimeConfigurationParameter(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public override ConfigurationParameterType Type
        {
            get { return ConfigurationParameterType.WeekTime; }
        }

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

            var other = parameter as WeekTimeConfigurationParameter;
            if (other == null)
                return;

            IsEnabled = other.IsEnabled;
            Value = other.Value;
        }

        public override string GetCommandParameter(int profile)
        {
            // Example: Id 40 with profile 3 gives " 3040 " followed by the schedule text.
            return string.Format(" {0} {1}", Id + profile * 1000, Value);
        }

        protected override Control CreateValueControl()
        {
            // A minimum height of 0 leaves the button's height free; only the width is held at 200
            // pixels.
            var button = new Button { Text = "...", MinimumSize = new Size(200, 0) };
            button.DataBindings.Add(new Binding("Enabled", this, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged));
            button.Click += (sender, e) =>
            {
                // A new dialog is built and disposed on every click, so nothing of an earlier edit
                // carries over except through Value.
                using (var weekDayMinutes = new WeekDayMinutes(Value, Name))
                {
                    // The button's form owns the dialog; any result but OK leaves Value untouched.
                    if (weekDayMinutes.ShowDialog(button.FindForm()) == DialogResult.OK)
                        Value = weekDayMinutes.GetRowParameterValue();
                }
            };
            return button;
        }
    }
}
