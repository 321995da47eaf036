/*
 * Event data naming, by string id, the report whose query data is needed; the id can be passed to
 * the constructor or set later through the property.
 */
using System;

namespace Telleza.Reporting
{
    public class QueryDataRequiredEventArgs : EventArgs
    {
        private string reportId;

        //-----------------------------------------------------------------
        //	Public
        //-----------------------------------------------------------------

        public QueryDataRequiredEventArgs() { }

        /// <summary>
        /// Chains to the parameterless constructor, then stores the id as given, null included.
        /// </summary>
        public QueryDataRequiredEventArgs( string reportId )
            : this()
        {
            this.reportId = reportId;
        }

        //-----------------------------------------------------------------
        //	Properties
        //-----------------------------------------------------------------

        public string ReportId
        {
            get { return reportId; }
            set { reportId = value; }
        }
    }
}
