using System.Threading.Tasks;
using System.Windows.Forms;
using Telleza.Common.Track;

namespace tavl
{
    /// <summary>Application-wide helpers the object list calls: the selection state and balloon notices.</summary>
    internal static class AppDelegate
    {
        internal enum BalloonIconType
        {
            None,
            Info,
            Warning,
            Error
        }

        /// <summary>Whether a client is selected, and whether a real object group is selected.</summary>
        public static Task<(bool clientIsSet, bool groupIsSet)> ClientAndGroupIsSetAsync()
        {
            return Task.FromResult((TrackData.ClientId != -1, TrackData.SelectedObjectGroupId > 0));
        }

        /// <summary>Shows the text in a balloon over the grid view's control for a few seconds.</summary>
        public static void ShowBalloon(DevExpress.XtraGrid.Views.Base.BaseView view, string text, BalloonIconType iconType)
        {
            ShowBalloon(view.GridControl, text, iconType);
        }

        /// <summary>Shows the text in a balloon over the control for a few seconds.</summary>
        public static void ShowBalloon(Control control, string text, BalloonIconType iconType)
        {
            var toolTip = new ToolTip { IsBalloon = true, ToolTipIcon = (ToolTipIcon)iconType };
            toolTip.Show(text, control, control.Width / 2, control.Height / 2, 5000);
        }
    }
}
