/*
 * Base for settings objects that raise PropertyChanging before a field changes and PropertyChanged
 * after it. Derived setters call RaiseAndSetIfChanged, which compares the values with
 * EqualityComparer<T>.Default, assigns only when they differ, and takes the property name from the
 * calling member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace Telleza.Common.ObjectSettings.EcoDriving
{
    [SuppressMessage("ReSharper", "ExplicitCallerInfoArgument")]
    public abstract class SettingsPart : INotifyPropertyChanged, INotifyPropertyChanging
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;

        protected Boolean RaiseAndSetIfChanged<T>(ref T field, T value, [CallerMemberName] String propertyName = null)
        {
            // Despite its name, changed is true when the old and new values are equal; the method
            // returns true only when it assigned.
            var changed = EqualityComparer<T>.Default.Equals(field, value);
            if (!changed)
            {
                OnPropertyChanging(propertyName);
                field = value;
                OnPropertyChanged(propertyName);
            }

            return !changed;
        }

        protected void OnPropertyChanged(String propertyName)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
            var propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        protected void OnPropertyChanging(String propertyName)
        {
            var propertyChanged = PropertyChanging;
            if (propertyChanged != null)
            {
                propertyChanged(this, new PropertyChangingEventArgs(propertyName));
            }
        }
    }
}
