using System.Xml.Serialization;

namespace Jalterex.DevExpressExtensions.Layout
{
    /// <summary>
    /// Serialized as XML under the root element Layout, holding the selected tab page's caption.
    /// </summary>
    [XmlRoot("Layout")]
    public class TabbedMdiManagerLayout : ILayout
    {
        public string SelectedPageName { get; set; }
    }
}
