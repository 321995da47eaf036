using System;
using System.Windows.Forms;

namespace tavl
{
    /// <summary>
    /// The object's data as in ObjectDataForm, read again every 30 seconds up to the current time
    /// while the window is open.
    /// </summary>
    public class RealTimeObjectDataForm : ObjectDataForm
    {
        private readonly Timer _refreshTimer = new Timer { Interval = 30000 };

        public RealTimeObjectDataForm(FormVars formVars)
            : base(formVars)
        {
            _refreshTimer.Tick += (sender, e) =>
            {
                DateTo = DateTime.Now;
                RefreshData();
            };
            Shown += (sender, e) => _refreshTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _refreshTimer.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
