/*
 * Borderless popup, kept off the taskbar, that hosts an AddMyLocationControl at a screen point the
 * caller gives. Each Show overload sets the location, fills the control with an address or has it
 * search one from the coordinates, makes the form opaque, shows it if hidden and focuses the
 * title. Losing activation makes it fully transparent instead of hiding it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace tavl.UserControls
{
    public class TempAddMyLocPopupForm : DevExpress.XtraEditors.XtraForm
    {
        public AddMyLocationControl addMyLocationControl;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Set in OnActivated and cleared in OnDeactivate; OnVisibleChanged restores opacity only
        /// while it is true.
        /// </summary>
        bool _active = false;

        public TempAddMyLocPopupForm()
            : base()
        {
            InitializeComponent();

            Visible = false;
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);

            Interop.SetWindowParent(Handle, MainForm.Instance.Handle);
        }

        protected override void OnActivated(System.EventArgs e)
        {
            _active = true;
        }

        protected override void OnDeactivate(System.EventArgs e)
        {
            _active = false;

            // Visible stays true at opacity 0, so the next Show call skips Show() and only
            // restores opacity.
            Opacity = 0.0F;

            base.OnDeactivate(e);
        }

        protected override void OnVisibleChanged(System.EventArgs e)
        {
           if (Visible && _active)
            {
                Opacity = 1.0;
            }
            
            base.OnVisibleChanged(e);
        }

        public void Show(Point point, string address, double latitude, double longitude)
        {
            Location = point;

            addMyLocationControl.SetLocation(address, latitude, longitude);

            Opacity = 1.0;

            if (!Visible)
            {
                Show();
            }

            addMyLocationControl.FocusTitle();
        }

        public void Show(Point point, double latitude, double longitude)
        {
            Location = point;

            addMyLocationControl.SetLocation(string.Empty, latitude, longitude);
            addMyLocationControl.SearchAddress();

            Opacity = 1.0;

            if (!Visible)
            {
                Show();
            }

            addMyLocationControl.FocusTitle();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.addMyLocationControl = new AddMyLocationControl();
            this.SuspendLayout();
            // 
            // addMyLocationControl
            // 
            this.addMyLocationControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.addMyLocationControl.Appearance.Options.UseBackColor = true;
            this.addMyLocationControl.Location = new System.Drawing.Point(0, 0);
            this.addMyLocationControl.MinimumSize = new System.Drawing.Size(283, 104);
            this.addMyLocationControl.Name = "addMyLocationControl";
            this.addMyLocationControl.Padding = new System.Windows.Forms.Padding(5);
            this.addMyLocationControl.Size = new System.Drawing.Size(283, 115);
            this.addMyLocationControl.TabIndex = 0;
            // 
            // TempPopupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(283, 115);
            this.Controls.Add(addMyLocationControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TempPopupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "TempPopupForm";
            this.ResumeLayout(false);

        }
    }
}
