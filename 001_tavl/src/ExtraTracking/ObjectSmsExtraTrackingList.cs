/*
 * BindingList of extra tracking rows; its sort override only defers to the base implementation.
 */
using System.ComponentModel;

namespace tavl.ExtraTracking {
    internal class ObjectSmsExtraTrackingList : BindingList<ObjectSmsExtraTracking> {

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction) {
            base.ApplySortCore(prop, direction);
        }
    }
}
