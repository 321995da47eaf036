/*
 * Hosts the MapPoint ActiveX control in a user control that it fills entirely, with docking and
 * adding done between BeginInit and EndInit. Map work goes through MapPointControl.
 */
using System.Windows.Forms;
using AxMapPoint;

namespace Jalterex.Mapping.MapPoint
{
    /// <summary>
    /// The map view: the MapPoint control filling it.
    /// </summary>
    public sealed class MapControl : UserControl
    {
        readonly AxMappointControl _mapPointControl;

        public MapControl()
        {
            _mapPointControl = new AxMappointControl();
            ((System.ComponentModel.ISupportInitialize)_mapPointControl).BeginInit();
            _mapPointControl.Dock = DockStyle.Fill;
            Controls.Add(_mapPointControl);
            ((System.ComponentModel.ISupportInitialize)_mapPointControl).EndInit();
        }

        public AxMappointControl MapPointControl
        {
            get { return _mapPointControl; }
        }
    }
}
