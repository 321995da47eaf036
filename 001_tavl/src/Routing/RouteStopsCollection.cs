/*
 * Keeps route stops in order and renumbers them from 1 on every collection change, so the index
 * passed to Add only chooses the insert position.
 */
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace tavl.Routing
{
    public sealed class RouteStopsCollection : ObservableCollection<RouteStop>
    {
        public void Add(int index, string name, double latitude, double longitude)
        {
            var stop = new RouteStop(index, name, latitude, longitude);
            Insert(index, stop);
        }

        public void Add(int index, string name)
        {
            Add(index, name, double.NaN, double.NaN);
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            int index = 0;
            foreach (RouteStop stop in Items)
            {
                // Inserting at position 0 before two stops yields indices 1, 2, 3.
                stop.Index = ++index;
            }
            base.OnCollectionChanged(e);
        }
    }
}
