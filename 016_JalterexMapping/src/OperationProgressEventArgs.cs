/*
 * Carries a percentage and a message for progress events; a null message is stored as an empty
 * string.
 */
using System;

namespace Jalterex.Mapping {
    public class OperationProgressEventArgs : EventArgs {
        public OperationProgressEventArgs(int percentDone, string message = null) {
            PercentDone = percentDone;
            Message = message ?? string.Empty;
        }

        public string Message { get; set; }

        public int PercentDone { get; set; }
    }
}
