using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

namespace tavl.Routing
{
    /// <summary>
    /// The route panel of the main window: hosts the route stops view, which binds itself to
    /// <see cref="RouteManager.Instance"/>.
    /// </summary>
    public class RouteControl : UserControl
    {
        public RouteControl()
        {
            try
            {
                AddRouteStops();
            }
            catch (Exception ex)
            {
                // Without WPF (as under Mono) the route stops view cannot be shown; the panel says why.
                Controls.Add(new Label { Text = ex.Message, Dock = DockStyle.Fill });
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddRouteStops()
        {
            var host = new ElementHost
            {
                Dock = DockStyle.Fill,
                Child = new RouteStopsControl()
            };
            Controls.Add(host);
        }
    }
}
