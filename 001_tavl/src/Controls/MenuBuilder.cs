/*
 * Builds a DevExpress popup menu where each entry calls its action with one bound item, used
 * fluently as item.Popup().Add(...).Show(...). Once the shown popup hides, the builder disposes
 * itself and its menu, and any later Add or Show throws ObjectDisposedException.
 */
namespace tavl.Controls {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils.Menu;
    using Action = System.Action;

    public sealed class MenuBuilder<T> : IDisposable {
        private readonly T _item;
        private readonly DXPopupMenu _menu;
        private Boolean _isDisposed;

        public MenuBuilder(T item) {
            this._item = item;
            this._menu = new DXPopupMenu();
        }

        public MenuBuilder<T> Add(String name, Action<T> action) {
            if (this._isDisposed) {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            // The click handler ignores sender and args and passes the captured _item to the
            // action.
            this._menu.Items.Add(new DXMenuItem(
                                         name,
                                         (o, e) => action(this._item)));
            return this;
        }

        public void Show(IDXMenuManager manager, Control control, Point position) {
            if (this._isDisposed) {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            this._menu.Show(manager, control, position);
            // Once the popup closes, the builder disposes its menu, so each builder can be shown
            // only once.
            this._menu.PopupHide += (o, e) => this.Dispose(true);
        }

        #region IDisposable and etc...

        ~MenuBuilder() {
            this.Dispose(false);
        }

        void IDisposable.Dispose() {
            this.Dispose(true);
        }

        /// <summary>
        /// On explicit disposal the finalizer is suppressed; from the finalizer only the menu
        /// disposal and the flag run.
        /// </summary>
        private void Dispose(Boolean isDisposing) {
            if (isDisposing) {
                GC.SuppressFinalize(this);
            }
            this._menu.Dispose();
            this._isDisposed = true;
        }
        #endregion
    }

    public static class MenuBuilderExtensions {
        /// <summary>
        /// Any value, including null, becomes the item passed to every action.
        /// </summary>
        public static MenuBuilder<T> Popup<T>(this T item) {
            return new MenuBuilder<T>(item);
        }
    }
}
