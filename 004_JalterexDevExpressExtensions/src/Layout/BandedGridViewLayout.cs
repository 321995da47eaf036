using System.Xml.Serialization;

namespace Jalterex.DevExpressExtensions.Layout
{
    /// <summary>
    /// Stulpelių juostų layout nustatymai
    /// </summary>
    /// 
    [XmlRoot("Layout")]
    public class BandedGridViewLayout : ILayout
    {
        /// <summary>
        /// The band layout starts empty rather than null, so a layout with no BandLayout element
        /// still has a list to merge.
        /// </summary>
        public BandedGridViewLayout()
        {
            GridBandLayout = new GridBandLayout();
        }

        // 1st-level
        [XmlElement("BandLayout")]
        public GridBandLayout GridBandLayout { get; set; }

        /// <summary>
        /// Apjungia du tos pačios struktūros layout'us į vieną
        /// </summary>
        /// <param name="layout">
        /// Layout'as, kuris yra leidžiamas žemiau
        /// </param>
        /// <returns>
        /// Apjungtas layout'as
        /// </returns>
        public BandedGridViewLayout MergeLayout(BandedGridViewLayout layout)
        {
            // This instance (the stored layout) is the source and the argument is the target, so
            // the stored band and column order wins and target-only entries are fitted in around
            // it.
            return new BandedGridViewLayout
                {
                    GridBandLayout = GridBandLayout.MergeLayout(layout.GridBandLayout)
                };
        }
    }
}
