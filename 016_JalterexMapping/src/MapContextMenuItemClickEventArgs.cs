using System;
using System.Drawing;
using Jalterex.Gps;

namespace Jalterex.Mapping
{
    /// <summary>
    /// Event args object for MapContextMenuItemClick event
    /// </summary>
    public class MapContextMenuItemClickEventArgs : EventArgs
    {
        /// <summary>
        /// Command name were clicked
        /// </summary>
        private readonly string _command;

        /// <summary>
        /// Points GPS coordinates, where context menu was opened
        /// </summary>
        private readonly IGpsLocation _location;

        /// <summary>
        /// Points pixel coordinates, where context menu was opened
        /// </summary>
        private readonly Point _point;

        /// <summary>
        /// Initializes a new instance of the <see cref="MapContextMenuItemClickEventArgs"/> class.
        /// </summary>
        /// <param name="command">Command name were clicked</param>
        /// <param name="location">Points GPS coordinates, where context menu was opened</param>
        /// <param name="point">Points pixel coordinates, where context menu was opened</param>
        public MapContextMenuItemClickEventArgs(string command, IGpsLocation location = null, Point point = default(Point))
        {
            // Both location and point are optional. Location may be null and point defaults to (0,
            // 0), so a handler cannot tell an omitted point from a click at the top-left pixel.
            _command = command;
            _location = location;
            // Stored once. These event args are read-only after construction.
            _point = point;
        }

        /// <summary>
        /// Gets the command name
        /// </summary>
        public string Command
        {
            get
            {
                return _command;
            }
        }

        /// <summary>
        /// Gets context menu opening coordinates
        /// </summary>
        public IGpsLocation Location
        {
            get
            {
                return _location;
            }
        }

        /// <summary>
        /// Gets context menu opening pixel coordinates
        /// </summary>
        public Point Point
        {
            get
            {
                return this._point;
            }
        }
    }
}
