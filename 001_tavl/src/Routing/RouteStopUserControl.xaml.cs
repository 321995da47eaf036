/*
 * Edits one bound RouteStop, where typing a name drives an address search and the control also
 * serves as a drag source for reordering. Each data context change builds a reactive pipeline over
 * the stop's PropertyChanged events. It runs the nested Query's geocoder search off the UI thread
 * and hands the results back on the dispatcher to OnSearchDone. That method applies a single
 * match, alerts on no match or a failure, or shows a list to pick from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Jalterex.Nominatim.Geocoding;
using RoutedEventArgs = System.Windows.RoutedEventArgs;

namespace tavl.Routing
{
    public partial class RouteStopUserControl : UserControl
    {
        /// <summary>
        /// Queries must be longer than this, so at least four characters after trimming.
        /// </summary>
        private const int MinQueryLength = 3;

        private readonly Query _query = new Query();
        private bool _startDragging;
        private IDisposable _subscription;

        public RouteStopUserControl()
        {
            InitializeComponent();
        }

        public RouteStop RouteStop
        {
            get { return DataContext as RouteStop; }
            set { DataContext = value; }
        }

        private void OnClearButtonClick(object sender, RoutedEventArgs e)
        {
            RouteManager.Instance.Remove(RouteStop);
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only on a move that follows a left press on this control. The flag is
            // cleared after every move, so one press yields at most one drag.
            if (e.LeftButton == MouseButtonState.Pressed && _startDragging)
            {
                RouteManager.Instance.BeginDrag();
                DragDrop.DoDragDrop(this, RouteStop, DragDropEffects.Move);
            }
            _startDragging = false;
        }

        private void OnMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                _startDragging = true;
            }
        }

        private void OnTextBoxGotFocus(object sender, RoutedEventArgs e)
        {
            var element = sender as TextBox;
            if (element != null)
            {
                element.SelectAll();
            }
        }

        private void OnResultsSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var stop = ResultsListBox.SelectedItem as RouteStop;
            if (stop != null)
            {
                // Copies the chosen result into the bound stop, which makes it valid, so the
                // pipeline's HasErrors filter stops further searches.
                RouteStop.Set(stop);
                ResultsListBox.Visibility = Visibility.Collapsed;
                RouteManager.Instance.Zoom(RouteStop);
            }
        }

        private void OnSearchDone(RouteStop[] results)
        {
            if (results == null)
            {
                // A null array is how Query reports a failed geocoder call.
                MainForm.Instance.ShowAlert(
                    Properties.Resources.AddressSearchFailed,
                    Properties.Resources.AddressSearchProviderError, null, 10000);
                return;
            }

            switch (results.Length)
            {
                case 1:
                    var result = results[0];
                    RouteStop.Set(result);
                    RouteManager.Instance.Zoom(RouteStop);
                    break;

                case 0:
                    MainForm.Instance.ShowAlert(
                        Properties.Resources.AddressSearchFailed,
                        Properties.Resources.FindAddressNoResults.Replace("\\n", Environment.NewLine),
                            null, 5000);
                    break;

                default:
                    ResultsListBox.ItemsSource = results;
                    break;
            }

            // The list stays visible only when there are several results.
            ResultsListBox.Visibility = results.Length > 1 ?
                Visibility.Visible : Visibility.Collapsed;
        }

        private void OnDataContextChanged(object sender,
            DependencyPropertyChangedEventArgs e)
        {
            // Disposing the old subscription stops searches for the previously bound stop.
            if (_subscription != null)
            {
                _subscription.Dispose();
                _subscription = null;
            }
            var stop = e.NewValue as RouteStop;
            if (stop != null)
            {
                // Waits for one second without changes, goes on only while the coordinates are
                // invalid (as right after editing Name), and drops a trimmed name equal to the
                // previous one. Typing "Main Street" and pausing triggers one search.
                var queries =
                    Observable.FromEventPattern<PropertyChangedEventArgs>(stop, "PropertyChanged")
                    .Throttle(TimeSpan.FromSeconds(1))
                    .Where(x => stop.HasErrors)
                    .Select(x => stop.Name.Trim())
                    .DistinctUntilChanged()
                    .ObserveOnDispatcher()
                    .SubscribeOnDispatcher()
                    .Where(x => !string.IsNullOrEmpty(x) && x.Length > MinQueryLength);
                // ToAsync runs DoSearch on a background scheduler, and the from-from query
                // flattens each call's single result into one stream.
                var search = Observable.ToAsync<string, RouteStop[]>(_query.DoSearch);
                var o = from query in queries
                        from result in search(query)
                        select result;
                // The subscription is disposed when the data context changes, so only the stop
                // currently bound triggers searches.
                _subscription = o.ObserveOnDispatcher().Subscribe(OnSearchDone);
            }
        }

        private sealed class Query
        {
            private RouteStop[] _stops;
            private string _query;

            /// <summary>
            /// Caches per control: a repeated query returns the last array, which is null if that
            /// search failed. A new query first narrows the previous results to names equal to it,
            /// skipping the geocoder when any remain. The narrowed array replaces the cache even
            /// when it is empty.
            /// </summary>
            public RouteStop[] DoSearch(string query)
            {
                if (_query == query)
                {
                    // the same query requested, so skip it and return the old data
                    return _stops;
                }

                _query = query;

                if (_stops != null)
                {
                    _stops = _stops.Where(x => x.Name == query).ToArray();
                    if (_stops.Length > 0)
                    {
                        return _stops;
                    }
                }

                // Each hit becomes an unindexed stop; a null response is returned as null and
                // leaves the cache unchanged.
                var results = Nominatim.Default.Search(query, false, true, 50, (CultureInfo)null);

                return results == null ? null : (_stops = results
                    .Select(x => new RouteStop(-1, x.DisplayName, x.Latitude, x.Longitude)).ToArray());
            }
        }
    }
}
