using System.ComponentModel;
using System.Data;

namespace Telleza.Reporting
{
    /// <summary>
    /// Typed data set of the daily vehicle logbook that forms hold as a component; it has no
    /// tables of its own.
    /// </summary>
    [DesignerCategory("code")]
    [ToolboxItem(true)]
    public class VehicleLogbookDaily : DataSet
    {
        public VehicleLogbookDaily()
        {
            DataSetName = "VehicleLogbookDaily";
        }
    }
}
