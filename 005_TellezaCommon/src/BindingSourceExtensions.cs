using System;
using System.Windows.Forms;

namespace Telleza.Common
{
    public static class BindingSourceExtensions
    {
        /// <summary>
        /// Disables binding source notifications while running action and enables notifications afterwards.
        /// </summary>
        /// <param name="bindingSource">Binding source to be changed.</param>
        /// <param name="action">Action to be performed on binding source while notifications are disabled.</param>
        /// <returns>Binding source that was changed.</returns>
        /// <remarks>This cannot be used to disable notifications recursively. Just one call disables notifications on the binding source during this method execution.</remarks>
        public static BindingSource Do(this BindingSource bindingSource, Action<BindingSource> action)
        {
            if (bindingSource == null)
            {
                return null;
            }

            // The list-changed events that were muted are not replayed afterwards; callers that
            // need the bound controls refreshed should call ResetBindings after Do returns.
            bindingSource.RaiseListChangedEvents = false;
            try
            {
                action(bindingSource);
            }
            finally
            {
                // The flag is always set to true, not restored to its earlier value, so a nested
                // call turns events back on early.
                bindingSource.RaiseListChangedEvents = true;
            }

            return bindingSource;
        }
    }
}
