// Stand-in for the Crystal Reports viewer control (CrystalDecisions.Windows.Forms): the report
// engine is a renderer that is not available here. This control shows a report's tables.
using System.Windows.Forms;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
    }
}
