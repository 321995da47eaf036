using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTabbedMdi;

namespace tavl.Controls
{
    public class CustomTabbedMdiManager : XtraTabbedMdiManager
    {
        public CustomTabbedMdiManager()
        {
            // By default tab images stay as the base class made them. PageImageSize applies only
            // when UseDefaultPageImageSize is false.
            UseDefaultPageImageSize = true;
            PageImageSize = new Size(16,16);
        }

        public CustomTabbedMdiManager(IContainer container)
            : this()
        {
            // Adding to the container makes it dispose this manager along with itself.
            container.Add(this);
        }

        /// <summary>
        /// Gets or sets a value indicating the image size (16x16, 32x32) to display instead of the MDI child's original image size (16x16, 32x32).
        /// </summary>
        [DefaultValue(typeof(Size), "16,16")]
        public Size PageImageSize { get; set; }

        /// <summary>
        /// Gets or sets a value that indicates if the MdiTabPage image size will be resized to 16x16 or 32x32.
        /// </summary>
        [DefaultValue(true)]
        public bool UseDefaultPageImageSize { get; set; }

        /// <summary>
        /// Creates a new XtraMdiTabPage instance for a specific Form.
        /// </summary>
        /// <param name="child">The Form for which to create a new XtraMdiTabPage instance.</param>
        /// <returns>An XtraMdiTabPage control that corresponds to a specific Form.</returns>
        protected override XtraMdiTabPage CreateNewPage(Form child)
        {
            XtraMdiTabPage page = base.CreateNewPage(child);
            if (!UseDefaultPageImageSize && page.Image != null)
            {
                // An empty target size, or an image already at that size, keeps the original
                // image.
                if (PageImageSize.IsEmpty || page.Image.Size == PageImageSize) return page;
                    // The new image is drawn from the form's icon rather than page.Image, scaled
                    // to PageImageSize, for example 32x32 down to 16x16.
                    var b = new Bitmap(child.Icon.ToBitmap(), PageImageSize);
                    page.Image = b;
            }
            return page;
        }
    }
}
