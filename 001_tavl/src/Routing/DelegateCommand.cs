/*
 * Wraps delegates as ICommand objects so bound WPF controls can run an action and ask whether it
 * is enabled. The plain command ignores the parameter a control passes, while the generic one
 * casts it to T for both the condition and the action. A command built without a condition counts
 * as enabled. Controls learn of a change in the enabled state through RaiseCanExecuteChanged,
 * which callers invoke after the condition's inputs change.
 */
using System;
using System.Windows.Input;

namespace tavl.Routing
{
    /// <summary>
    /// A command of the WPF views that runs an action, enabled while its condition holds.
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public DelegateCommand(Action execute, Func<bool> canExecute = null)
        {
            // Rejecting a null action here lets Execute call it without a check.
            if (execute == null) throw new ArgumentNullException("execute");
            _execute = execute;
            _canExecute = canExecute;
        }

        public static DelegateCommand Create(Action execute, Func<bool> canExecute)
        {
            return new DelegateCommand(execute, canExecute);
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // A null condition means the command is always enabled.
            return _canExecute == null || _canExecute();
        }

        public void Execute(object parameter)
        {
            _execute();
        }

        /// <summary>
        /// Tells the bound controls to ask <see cref="CanExecute"/> again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            // Reading the event into a local keeps the null check and the call on the same handler
            // list, even if subscribers change between them.
            var handler = CanExecuteChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// A command that runs an action on the parameter it is given.
    /// </summary>
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            if (execute == null) throw new ArgumentNullException("execute");
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // The cast throws if the parameter is not a T, and a null parameter throws when T is a
            // value type.
            return _canExecute == null || _canExecute((T)parameter);
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            var handler = CanExecuteChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }
    }
}
