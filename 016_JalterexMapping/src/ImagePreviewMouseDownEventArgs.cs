/*
 * Event arguments whose only payload is a settable, possibly null ImagePreview.
 */
using System;

namespace Jalterex.Mapping
{
    public sealed class ImagePreviewMouseDownEventArgs : EventArgs
    {
        public ImagePreview ImagePreview { get; set; }
    }
}
