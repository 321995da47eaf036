using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Xml.Serialization;

namespace Jalterex.DevExpressExtensions.Layout
{
    /// <summary>
    /// <see cref="BandedGridView"/> juostos stulpelių layout'as
    /// </summary>
    #region XML pavyzdys

    /*
    <Column FieldName="Number" Width="58" Visible="true" />
    <Column FieldName="IsValid" Width="48" Visible="true" />
    <Column FieldName="SmsAlias" Width="108" Visible="true" />
    <Column FieldName="StatusTime" Width="140" Visible="true" />
    <Column FieldName="TransferDate" Width="140" Visible="true" />
    <Column FieldName="TransferReason" Width="108" Visible="true" />
    <Column FieldName="DeliveryTime" Width="108" Visible="true" />
    <Column FieldName="Longitude" Width="88" Visible="false" />
    <Column FieldName="Latitude" Width="108" Visible="true" />
    <Column FieldName="Altitude" Width="88" Visible="false" />
    <Column FieldName="Distance" Width="88" Visible="true" />
    <Column FieldName="MovementSpeedKmH" Width="108" Visible="true" />
    <Column FieldName="EcoScore" Width="88" Visible="true" />
    <Column FieldName="Angle" Width="88" Visible="true" />
    <Column FieldName="Satellites" Width="88" Visible="true" />
    <Column FieldName="MainPower" Width="88" Visible="true" />
    <Column FieldName="Battery" Width="88" Visible="false" />
    <Column FieldName="DeviceTemperature" Width="88" Visible="false" />
    <Column FieldName="IOStateString" Width="348" Visible="true" />
    <Column FieldName="LeddyIOState" Width="108" Visible="true" />
    <Column FieldName="Extra" Width="400" Visible="false" />
    <Column FieldName="Input1Count" Width="48" Visible="true" />
    <Column FieldName="Input2Count" Width="48" Visible="true" />
    <Column FieldName="Input3Count" Width="48" Visible="true" />
    <Column FieldName="DINOCount" Width="48" Visible="true" />
    <Column FieldName="DOUTCount" Width="48" Visible="true" />
    <Column FieldName="ADCCount" Width="48" Visible="true" />
     */
    #endregion
    public class GridBandColumnLayout : List<GridBandColumnLayoutItem>
    {
        /// <summary>
        /// The parameterless constructor is needed by XmlSerializer.
        /// </summary>
        public GridBandColumnLayout()
        {
        }

        /// <summary>
        /// Items are added in the order given. No duplicate FieldName check is made.
        /// </summary>
        public GridBandColumnLayout(IEnumerable<GridBandColumnLayoutItem> gridBandColumnLayoutItem)
        {
            this.AddRange(gridBandColumnLayoutItem);
        }

        /// <summary>
        /// Pridėti stulpelių juostos stulpelį į layout'ą
        /// </summary>
        /// <param name="fieldName">Stulpelio identifikatorius</param>
        /// <param name="width">Stulpelio plotis</param>
        /// <param name="visible">Ar stulpelis matomas</param>
        /// <returns></returns>
        public GridBandColumnLayoutItem AddItem(string fieldName, int width, bool visible = true)
        {
            // The item is appended at the end, and a duplicate FieldName is not rejected.
            var x = new GridBandColumnLayoutItem { FieldName = fieldName, Width = width, Visible = visible };
            this.Add(x);

            return x;
        }
    }

    public static class GridBandColumnLayoutExtensions
    {
        /// <summary>
        /// Perrikiuoja kolekcijos elementus, kad jiems seką nustatytų funkcija. Kolekciją rikiuoja pagal FieldName elementų savybių.
        /// </summary>
        /// <param name="targetLayout">Kolekcija, kurios elementai perrikiuojami.</param>
        /// <param name="names">Tvarka, pagal kurią perrikiuojami elementai.</param>
        public static void OrderBy(this GridBandColumnLayout targetLayout, IEnumerable<string> names)
        {
            // position marks the end of the already sorted prefix. The search starts there, so an
            // item that has already been placed is never moved again.
            var position = 0;
            // Repeated names are dropped, so each name can move at most one item.
            foreach (var name in names.Distinct().ToArray())
            {
                var indexOf = targetLayout.FindIndex(position, x => x.FieldName == name);
                // Names with no matching item are skipped and do not use up a position. Items
                // never named keep their relative order after the named ones. For example, names
                // [C,A] on [A,B,C] give [C,A,B].
                if (indexOf >= 0)
                {
                    var item = targetLayout[indexOf];
                    targetLayout.RemoveAt(indexOf);
                    targetLayout.Insert(position, item);
                    position++;
                }
            }
        }
    }

    [DebuggerDisplay("FieldName: {FieldName} Visible: {Visible}")]
    public class GridBandColumnLayoutItem : System.IEquatable<GridBandColumnLayoutItem>
    {
        /// <summary>
        /// Stulpelio identifikatorius
        /// </summary>
        /// <example>
        /// System.String FieldName
        /// FieldName="ClientId"
        /// </example>
        [XmlAttribute]
        public string FieldName { get; set; }

        /// <summary>
        /// Ar stulpelis matomas
        /// </summary>
        /// <example>
        /// System.Boolean Visible
        /// Visible="true"
        /// </example>
        [XmlAttribute]
        public bool Visible { get; set; }

        /// <summary>
        /// Stulpelio plotis
        /// </summary>
        /// <example>
        /// System.Int32 Width
        /// Width="1"
        /// </example>
        [XmlAttribute]
        public int Width { get; set; }

        /// <summary>
        /// Equality and hashing use FieldName only, and Width and Visible are ignored. Distinct,
        /// IndexOf and Contains in the merge code depend on this.
        /// </summary>
        public bool Equals(GridBandColumnLayoutItem other)
        {
            return this.FieldName == other.FieldName;
        }

        public override bool Equals(object obj)
        {
            var item = obj as GridBandColumnLayoutItem;
            if (item == null)
            {
                return false;
            }

            return this.FieldName == item.FieldName;
        }

        public override int GetHashCode()
        {
            return this.FieldName.GetHashCode();
        }


    }
}
