/*
 * Hosts the list of route stops and the route commands, taking its commands and state from the
 * RouteManager singleton, to which it registers itself. The manager's PropertyChanged events drive
 * it on the dispatcher. Throttled HasRoute changes refresh the distance and duration panel, and
 * HasObject changes toggle a prompt. Dragging reorders stops or inserts a stop from an address
 * lookup before the stop under the pointer. Focus inside a stop's control makes that stop the
 * manager's current one.
 */
using System;
using System.ComponentModel;
using System.Reactive;
using System.Reactive.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static tavl.UserControls.LookUpAddressForm;
using Jalterex.Mapping.GoogleMaps;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using RoutedEventArgs = System.Windows.RoutedEventArgs;
using Jalterex.Globalization;

namespace tavl.Routing
{
    public partial class RouteStopsControl : UserControl
    {
        public RouteStopsControl()
        {
            InitializeComponent();

            AddRouteStopButton.Content = Properties.Resources.RouteStopControlAddRouteStop;
            SearchRouteButton.Content = Properties.Resources.RouteStopControlSearchForRoute;
            CreateGeoTunnelButton.Content = Properties.Resources.RouteStopControlCreateGeotunnel;

            RouteManager.Instance.RouteStopsControl = this;

            var changes = Observable.FromEventPattern<PropertyChangedEventArgs>(RouteManager.Instance,
                "PropertyChanged").Select(x => x.EventArgs.PropertyName);

            // The 0.1 second throttle collapses a burst of HasRoute changes into one refresh that
            // reads the latest route.
            changes.Where(x => x == "HasRoute").Throttle(TimeSpan.FromSeconds(0.1))
                   .ObserveOnDispatcher()
                   .SubscribeOnDispatcher()
                   .Subscribe(x => OnRouteChanged());

            // Reads the live HasObject value and skips repeats, so the prompt updates only when
            // the value flips.
            changes.Where(x => x == "HasObject").Select(x => RouteManager.Instance.HasObject).DistinctUntilChanged()
                   .ObserveOnDispatcher()
                   .SubscribeOnDispatcher()
                   .Subscribe(OnHasObjectChanged);

            // Markup bindings resolve against this control's properties, which forward to the
            // manager.
            DataContext = this;

            // execute manually first time
            OnHasObjectChanged(RouteManager.Instance.HasObject);
        }

        public System.Windows.Input.ICommand SaveRoute
        {
            get { return RouteManager.Instance.SaveRouteCommand; }
        }

        public System.Windows.Input.ICommand SearchRoute
        {
            get { return RouteManager.Instance.SearchRouteCommand; }
        }

        public System.Windows.Input.ICommand AddStop
        {
            get { return RouteManager.Instance.AddStopCommand; }
        }

        public System.Windows.Input.ICommand CreateGeoTunnel
        {
            get { return RouteManager.Instance.CreateGeoTunnelCommand; }
        }

        public bool CanDoDragDrop
        {
            get { return RouteManager.Instance.CanDoDragDrop; }
        }

        public bool HasObject
        {
            get { return RouteManager.Instance.HasObject; }
        }

        private void OnRouteLocationsDragEnter(object sender, DragEventArgs e)
        {
            // Refuses any drop while the manager disallows drag and drop. Otherwise a dragged stop
            // allows a move and an address location allows a copy, and any other payload leaves
            // the effects as they were.
            if (!CanDoDragDrop)
            {
                e.Effects = System.Windows.DragDropEffects.None;
            }
            else
            {
                var o = e.Data.GetData(typeof(RouteStop));
                if (o != null)
                {
                    e.Effects = e.AllowedEffects & System.Windows.DragDropEffects.Move;
                }
                else
                {
                    o = e.Data.GetData(typeof(AddressLocation));
                    if (o != null)
                    {
                        e.Effects = e.AllowedEffects & System.Windows.DragDropEffects.Copy;
                    }
                }
            }
        }

        private void OnRouteStopDrop(object sender, System.Windows.DragEventArgs e)
        {
            var allowMove = (e.AllowedEffects & System.Windows.DragDropEffects.Move) == System.Windows.DragDropEffects.Move;
            var allowCopy = (e.AllowedEffects & System.Windows.DragDropEffects.Copy) == System.Windows.DragDropEffects.Copy;

            var point = e.GetPosition(RouteStopsListBox);
            // The target is the stop under the pointer, or null when the drop lands outside every
            // stop control.
            var target = GetRouteStop(point);

            var o = e.Data.GetData(typeof(RouteStop));
            if (o != null)
            {
                var item = (RouteStop)o;
                // A stop payload without the move effect falls through to the address check below.
                if (allowMove)
                {
                    RouteManager.Instance.MoveInFront(item, target);
                    RouteManager.Instance.EndDrag();
                    return;
                }
            }

            var data = e.Data;
            data.GetFormats(true);

            o = data.GetData(typeof(AddressLocation));
            if (o != null)
            {
                if (allowCopy)
                {
                    var location = (AddressLocation)o;
                    // An address location becomes a new unindexed stop, placed in front of the
                    // target.
                    var item = new RouteStop(-1, location.Name, location.Latitude, location.Longitude);
                    RouteManager.Instance.MoveInFront(item, target);
                }
            }
        }

        private RouteStop GetRouteStop(Point point)
        {
            // Hit testing returns the innermost element, so walking up the visual tree finds the
            // stop control that contains it.
            var dependencyObject = RouteStopsListBox.InputHitTest(point) as DependencyObject;
            if (dependencyObject == null)
            {
                return null;
            }

            var element = dependencyObject.FindVisualParent<RouteStopUserControl>();
            if (element == null)
            {
                return null;
            }

            return element.DataContext as RouteStop;
        }

        private void OnRouteChanged()
        {
            var hasRoute = RouteManager.Instance.HasRoute;
            var route = RouteManager.Instance.Route;
            if (hasRoute)
            {
                var units = Utilities.Converter.DistanceUnits;
                // The quotient is what MiFromKm takes as kilometres, e.g. 12500 gives 12.5.
                var distance = route.Distance / 1000.0;
                var duration = route.Duration;

                // Any system other than metric gets miles, paired with the units text read above.
                if (AppConfig.Default.MeasurementSystem != MeasurementSystem.Metric)
                {
                    distance = UnitsConverter.MiFromKm(distance);
                }

                RouteInfoPanel.Visibility = Visibility.Visible;
                DurationTextBlock.Text = String.Format("{0}: {1}", Properties.Resources.Duration, duration);
                DistanceTextBlock.Text = String.Format("{0}: {1} {2}", Properties.Resources.Distance, distance, units);
            }
            else
            {
                RouteInfoPanel.Visibility = Visibility.Collapsed;
            }
        }

        private void OnRouteStopMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            var stop = RouteStopsListBox.SelectedItem as RouteStop;
            if (stop != null)
            {
                RouteManager.Instance.Zoom(stop);
            }
        }

        private void OnHasObjectChanged(bool hasObject)
        {
            if (hasObject)
            {
                // Hidden, unlike Collapsed, keeps the prompt's layout space.
                PromptControl.Visibility = Visibility.Hidden;
                PromptTextBlock.Text = "";
            }
            else
            {
                PromptControl.Visibility = Visibility.Visible;
                PromptTextBlock.Text = Properties.Resources.RoutesPlaceSelecteObjectPrompt;
            }
        }

        private void OnGotFocus(object sender, RoutedEventArgs e)
        {
            var dependencyObject = e.OriginalSource as DependencyObject;
            if (dependencyObject == null)
            {
                return;
            }

            var element = dependencyObject.FindVisualParent<RouteStopUserControl>();
            if (element == null)
            {
                return;
            }

            // Focus anywhere inside a stop's control, such as its name box, makes that stop
            // current.
            RouteManager.Instance.Current = element.RouteStop;
        }
    }
}
