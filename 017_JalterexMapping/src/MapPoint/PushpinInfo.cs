using System;
using System.Drawing;
using MapPoint;
using Colors = System.Drawing.Color;
using Icon = System.Drawing.Icon;

namespace Jalterex.Mapping.MapPoint
{
    using Pushpin = global::MapPoint.Pushpin;

    /// <summary>
    /// Pushpin object.
    /// </summary>
    public sealed class PushpinInfo
    {
        /// <summary>
        /// Wraps an existing MapPoint pushpin; the wrapper never creates or deletes it.
        /// </summary>
        readonly Pushpin _pushpin;

        /// <summary>
        /// Initializes a new instance of the <seealso cref="PushpinInfo"/> class.
        /// </summary>
        public PushpinInfo(Pushpin pushpin) 
        {
            // Rejecting null here keeps Pushpin non-null for the object's whole life.
            if (pushpin == null)
                throw new ArgumentNullException("pushpin");

            _pushpin = pushpin;
        }

        /// <summary>
        /// Gets the pushpin.
        /// </summary>
        public Pushpin Pushpin
        {
            get { return _pushpin; }
        }

    }
}
