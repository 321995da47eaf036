/*
 * Event data that carries a ReportState, set in the constructor and exposed read-only.
 */
using System;

namespace Telleza.Reporting
{
    public class EnableOperationsEventArgs : EventArgs
    {
        public EnableOperationsEventArgs(ReportState value)
        {
            Value = value;
        }

        public ReportState Value { get; private set; }
    }
}
