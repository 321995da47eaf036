using System.Collections.Generic;
using DevExpress.XtraEditors;

namespace Telleza.Reporting.Reports
{
    /// <summary>
    /// Parameter form of a report whose parameters are named "prefix_NAME": it holds the prefix,
    /// the name and filter formats and the per-row reset buttons the derived forms share.
    /// </summary>
    public class ReportParametersBase : Telleza.Reporting.ReportParametersBase
    {
        /// <summary>
        /// A row filter on the parameter name, e.g. "Name = 'RP_ROUTE_MAXIMUMJUMPDISTANCE'".
        /// </summary>
        protected const string NameRowFilter = "Name = '{0}'";

        /// <summary>
        /// A parameter name from the prefix and the name, e.g. "RP_ROUTE" and "MAXIMUMJUMPDISTANCE".
        /// </summary>
        protected const string ParamNameFormat = "{0}_{1}";

        protected string _paramNamePrefix;

        /// <summary>
        /// The reset buttons of single parameter rows; each one's Tag names its parameter.
        /// </summary>
        protected List<SimpleButton> ResetButtons;
    }
}
