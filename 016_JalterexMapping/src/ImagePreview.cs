/*
 * Serializable record for one image preview: integer identifiers, Lat and Long values, the preview
 * image URI, its Size and a DateTime, all freely settable without checks.
 */
using System;
using System.Drawing;

namespace Jalterex.Mapping
{
    [Serializable]
    public class ImagePreview
    {
        public int Id { get; set; }
        
        public int PuhpinId { get; set; }
        
        public int ImageId { get; set; }
        
        public int ObjectId { get; set; }
        
        public double Lat { get; set; }
        
        public double Long { get; set; }
        
        /// <summary>
        /// Reference type, so it stays null unless a caller sets it.
        /// </summary>
        public Uri PreviewImageUrl { get; set; }
        
        public Size Size { get; set; }
        
        public DateTime DateTime { get; set; }
    }
}
