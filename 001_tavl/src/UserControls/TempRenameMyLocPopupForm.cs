/*
 * Borderless popup hosting the rename control, which hides by dropping to zero opacity after a
 * rename or on losing focus, rather than closing.
 */
using System;
using System.Windows.Forms;

namespace tavl.UserControls {
    public partial class TempRenameMyLocPopupForm : DevExpress.XtraEditors.XtraForm {
        public TempRenameMyLocPopupForm() {
            this.InitializeComponent();
            // Starts hidden until shown by its owner.
            this.Visible = false;
            this.renameLocationControl.RenameButtonClick += this.renameLocationControl_RenameButtonClick;
        }

        void renameLocationControl_RenameButtonClick(object sender, EventArgs e) {
            this.Opacity = 0;
        }

        protected override void OnDeactivate(EventArgs e) {
            this.Opacity = 0;
            base.OnDeactivate(e);
        }

        protected override void OnVisibleChanged(EventArgs e) {
            if (this.Visible) {
                // Becoming visible restores full opacity after an earlier fade to zero.
                this.Opacity = 1;
            }
            base.OnVisibleChanged(e);
        }

    }
}
