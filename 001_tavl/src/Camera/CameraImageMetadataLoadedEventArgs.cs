/*
 * Event data holding a settable list of loaded image previews.
 */
using System;
using System.Collections.Generic;
using Jalterex.Mapping;

namespace tavl.Camera
{
	public class CameraImageMetadataLoadedEventArgs : EventArgs
	{
		public IList<ImagePreview> Images { get; set; }
	}
}
