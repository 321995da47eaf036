/*
 * Reuses the FM11 geofence form with only two parameter numbers changed: the frame border size id
 * becomes 1020 and the configuration id base becomes 1030.
 */
using System.Windows.Forms;
using tavl.FM4Configuration.FM11;

namespace tavl.FM4Configuration.ON1110
{
    public class GeoFenceForm : FM11.GeoFenceForm
    {
        public GeoFenceForm()
        {
        }

        public GeoFenceForm(int objectId, string objectNumber) : base(objectId, objectNumber)
        {
        }

        public override int GeoFenceFrameBorderSizeId => 1020;

        public override int GeoFenceConfigurationIdBase => 1030;
    }
}
