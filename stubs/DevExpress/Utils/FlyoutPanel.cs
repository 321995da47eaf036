// Stands in for DevExpress (DevExpress.Utils.FlyoutPanel): a panel that shows over its owner control
// at a place given by its options, and hides again.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Win;

namespace DevExpress.Utils
{
    public class FlyoutPanelOptions
    {
        public PopupToolWindowAnchor AnchorType { get; set; }
        public PopupToolWindowAnimation AnimationType { get; set; }
        public int HorzIndent { get; set; }
        public int VertIndent { get; set; }
        /// <summary>Where the panel stands in its owner when AnchorType is Manual (else taken as given too).</summary>
        public Point Location { get; set; }
    }

    public class FlyoutPanel : XtraEditors.PanelControl
    {
        public FlyoutPanel() { Visible = false; }

        public FlyoutPanelOptions Options { get; } = new FlyoutPanelOptions();
        public Control OwnerControl { get; set; }
        public new Form ParentForm { get; set; }

        /// <summary>Shows the panel over its owner, placed by the anchor and indents (or at Options.Location).</summary>
        public void ShowPopup()
        {
            var owner = OwnerControl ?? Parent;
            if (owner == null) return;
            if (Parent != owner) owner.Controls.Add(this);
            Location = PlaceIn(owner.ClientSize);
            Visible = true;
            BringToFront();
        }

        public void HidePopup(bool immediate) => Visible = false;

        Point PlaceIn(Size owner)
        {
            if (Options.Location != Point.Empty || Options.AnchorType == PopupToolWindowAnchor.Manual) return Options.Location;
            int centreX = (owner.Width - Width) / 2, centreY = (owner.Height - Height) / 2;
            switch (Options.AnchorType)
            {
                case PopupToolWindowAnchor.Left: return new Point(Options.HorzIndent, centreY);
                case PopupToolWindowAnchor.Right: return new Point(owner.Width - Width - Options.HorzIndent, centreY);
                case PopupToolWindowAnchor.Bottom: return new Point(centreX, owner.Height - Height - Options.VertIndent);
                case PopupToolWindowAnchor.Center: return new Point(centreX, centreY);
                default: return new Point(centreX, Options.VertIndent);
            }
        }
    }
}
