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
            var host = new ElementHost
            {
                Dock = DockStyle.Fill,
                Child = new RouteStopsControl()
            };
            Controls.Add(host);
        }
    }
}
