using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace Jalterex.DevExpressExtensions.Layout
{
    /// <summary>
    /// <see cref="BandedGridView"/> juostos layout'as
    /// </summary>
    public class GridBandLayout : List<GridBandLayoutItem>
    {
        /// <summary>
        /// The parameterless constructor is needed by XmlSerializer.
        /// </summary>
        public GridBandLayout()
        {
        }

        public GridBandLayout(IEnumerable<GridBandLayoutItem> collection)
        {
            this.AddRange(collection);
        }

        /// <summary>
        /// Pridėti stulpelių juostą į layout'ą
        /// </summary>
        /// <param name="name">Stulpelių juostos identifikatorius</param>
        /// <param name="visible">Ar stulpelių juosta matoma</param>
        /// <returns>Stulpelių juostos layout'as</returns>
        public GridBandLayoutItem AddItem(string name, bool visible = true)
        {
            // The item is appended at the end, and a duplicate Name is not rejected.
            var result = new GridBandLayoutItem
            {
                Name = name,
                Visible = visible,
            };
            this.Add(result);

            return result;
        }

        /// <summary>
        /// Apjungia du layout'us į bendrą. Tikrina, kad sąrašo elementai būtų perrikiuoti ir kad nebūtų kolizijų.
        /// </summary>
        /// <param name="layout">Apjungiamas layout'as</param>
        /// <returns>Apjungtas layout'as</returns>
        internal GridBandLayout MergeLayout(GridBandLayout layout)
        {
            //Pereinam per abu layoutu ir sudedam i nauja layout'a.
            var mergedAndSorted = this.Join(layout, x => x.Name, y => y.Name,
                (x, y) => new GridBandLayoutItem
                    {
                        Name = x.Name,
                        Visible = x.Visible,
                        GridBandColumnLayout = GridBandColumnLayoutMergeExtensions.MergeLayout(x.GridBandColumnLayout, y.GridBandColumnLayout),
                    })
                          .ToArray();

            //Layout'as sudarytas pagal produkto layout'u
            var baseLayoutNames = mergedAndSorted.Select(x => x.Name).ToArray();

            // Bands that exist only in the argument layout are added with their own visibility and
            // columns, without a column merge.
            var addToBaseVisible = layout.Where(x => x.Visible && !baseLayoutNames.Contains(x.Name)).ToArray();

            var addToBaseNonVisible = layout.Where(x => !x.Visible && !baseLayoutNames.Contains(x.Name)).ToArray();

            var sorted = new List<GridBandLayoutItem>();
            // The resulting order is: shared visible bands, new visible bands, shared hidden
            // bands, then new hidden bands. Hidden bands therefore always end up after visible
            // ones.
            sorted.AddRange(mergedAndSorted.Where(x => x.Visible));
            sorted.AddRange(addToBaseVisible);
            sorted.AddRange(mergedAndSorted.Where(x => !x.Visible));
            sorted.AddRange(addToBaseNonVisible);

            return new GridBandLayout(sorted);
        }
    }

    [DebuggerDisplay("Name: {Name} Visible: {Visible}")]
    public class GridBandLayoutItem
    {
        /// <summary>
        /// The column list starts empty so that column merging never gets a null list for a band
        /// without Column elements.
        /// </summary>
        public GridBandLayoutItem()
        {
            this.GridBandColumnLayout = new GridBandColumnLayout();
        }

        /// <summary>
        /// Stulpelių juostos identifikatorius
        /// </summary>
        /// <example>
        /// System.String Name
        /// Name="Client"
        /// </example>
        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Ar stulpelių juosta matoma
        /// </summary>
        /// <example>
        /// System.Boolean Visible
        /// Visible="true"
        /// </example>
        [XmlAttribute]
        public bool Visible { get; set; }

        /// <summary>
        /// Stulpelių juostos stulpelių layout'as
        /// </summary>
        [XmlElement("Column")]
        public GridBandColumnLayout GridBandColumnLayout { get; set; }
    }
}
