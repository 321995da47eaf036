/*
 * Abstract base for one configuration setting that is stored as XML and edited in a Windows Forms
 * panel as a label control and a value control. The XmlInclude list lets the serializer read and
 * write each listed subclass through this base type. Only Id and IsEnabled are serialized, so
 * Name, Group and SubGroup must be set again after loading. Each setter raises PropertyChanged so
 * bound controls follow code changes, and both controls are built once on first request and then
 * reused.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace tavl.GprsCommands
{
    /// <summary>
    /// A new subclass needs its own XmlInclude here, or serializing it through a
    /// ConfigurationParameter member fails.
    /// </summary>
    [XmlInclude(typeof(OperatorsConfigurationParameter))]
    [XmlInclude(typeof(WeekTimeConfigurationParameter))]
    [XmlInclude(typeof(DecimalConfigurationParameter))]
    [XmlInclude(typeof(IntegerConfigurationParameter))]
    [XmlInclude(typeof(StringConfigurationParameter))]
    [XmlInclude(typeof(EnumConfigurationParameter))]
    public abstract class ConfigurationParameter : INotifyPropertyChanged
    {
        [XmlIgnore]
        public abstract ConfigurationParameterType Type { get; }

        private int _id;
        [XmlElement]
        public int Id
        {
            get { return _id; }
            set { _id = value; RaisePropertyChanged("Id"); }
        }

        private bool _isEnabled;
        public event PropertyChangedEventHandler PropertyChanged;
        // Mono's bindings follow a source property by its <name>Changed event, not PropertyChanged.
        public event EventHandler IsEnabledChanged;

        [XmlElement]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            // Both notifications fire on every assignment, even when the value does not change.
            set { _isEnabled = value; RaisePropertyChanged("IsEnabled"); if (IsEnabledChanged != null) IsEnabledChanged(this, EventArgs.Empty); }
        }

        private Control _labelControl;
        private Control _valueControl;

        private string _name;
        [XmlIgnore]
        public string Name
        {
            get { return _name; }
            set { _name = value; RaisePropertyChanged("Name"); }
        }

        private string _group;
        [XmlIgnore]
        public string Group
        {
            get { return _group; }
            set { _group = value; RaisePropertyChanged("Group"); }
        }

        private string _subgroup;
        [XmlIgnore]
        public string SubGroup
        {
            get { return _subgroup; }
            set { _subgroup = value; RaisePropertyChanged("SubGroup"); }
        }

        /// <summary>
        /// Raises two separate PropertyChanged notifications, Group first and then SubGroup.
        /// </summary>
        public void SetGroup(string group, string subgroup)
        {
            Group = group;
            SubGroup = subgroup;
        }

        public Control GetLabelControl()
        {
            // Built on the first call and cached, so a label created before Name is set keeps its
            // old text.
            if (_labelControl == null)
            {
                _labelControl = CreateLabelControl();
            }

            return _labelControl;
        }

        public Control GetValueControl()
        {
            if (_valueControl == null)
            {
                _valueControl = CreateValueControl();
            }

            return _valueControl;
        }

        public abstract string GetCommandParameter(int profile);
        public abstract void SetValue(ConfigurationParameter parameter);

        protected virtual Control CreateLabelControl()
        {
            var control = new CheckBox();
            control.SuspendLayout();
            // Text is copied once, so later changes to Name do not reach the box.
            control.Text = Name;
            control.AutoSize = true;

            // Binding updates IsEnabled as soon as the box is ticked, and PropertyChanged on
            // IsEnabled (IsEnabledChanged under Mono) moves a code change back into the box.
            control.DataBindings.Add("Checked", this, "IsEnabled", true, DataSourceUpdateMode.OnPropertyChanged);

            return control;
        }

        protected abstract Control CreateValueControl();

        protected void RaisePropertyChanged(string propertyName)
        {
            // Copying to a local keeps the null check and the call on the same delegate, even if a
            // handler detaches in between.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
