using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace tavl.Graph
{
    // The range form of Show, and the switching off of redrawing while the rows are rebuilt, so the
    // window repaints once.
    public sealed partial class FrmGraphInfo : XtraForm
    {
        private const int WM_SETREDRAW = 0x000B;

        /// <summary>
        /// Shows the values of the selected data sources over the messages of a date range.
        /// </summary>
        internal Task Show(IEnumerable<DataSource> dataSources, RangeType rangeType, DateTime dateFrom, DateTime dateTo, MessagesAroundSelection messages)
        {
            Show(messages.Get(dateFrom, dateTo), dataSources);
            return Task.CompletedTask;
        }

        private void SuspendRedraw()
        {
            var message = System.Windows.Forms.Message.Create(Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
            DefWndProc(ref message);
        }

        private void ResumeRedraw()
        {
            var message = System.Windows.Forms.Message.Create(Handle, WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
            DefWndProc(ref message);
            Refresh();
        }
    }
}
