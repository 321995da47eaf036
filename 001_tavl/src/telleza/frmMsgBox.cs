/*
 * Shows a short caption in a DevExpress wait form over the main form and closes it after a set
 * time. One static, non-repeating timer serves every call. While it runs, a new Show keeps the
 * open form, replaces its caption and restarts the countdown with the new time, instead of opening
 * a second form.
 */
using System;
using System.ComponentModel;
using System.Timers;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraWaitForm;
using tavl;
using tavl.Properties;
using Timer = System.Timers.Timer;

namespace telleza {
    public sealed class FrmMsgBox : WaitForm {
        /// <summary>
        /// Enabled doubles as the flag that a form is shown, and it turns false on its own when the
        /// single interval ends.
        /// </summary>
        private static readonly Timer Timer = new Timer {
            Interval = DefaultShowTime,
            AutoReset = false
        };

        public const int DefaultShowTime = 700;

        private IContainer components;
        private Label captionLabel;
        private PanelControl panelControl1;

        public FrmMsgBox() {
            InitializeComponent();
        }

        private void OnLoad(object sender, System.EventArgs e) {
            // Detaching first keeps one handler on the static timer, however many times a form
            // loads.
            Timer.Elapsed -= OnTimerElapsed;
            Timer.Elapsed += OnTimerElapsed;
        }

        private static void OnTimerElapsed(object sender, ElapsedEventArgs e) {
            SplashScreenManager.CloseForm(false);
        }

        public override void SetCaption(string caption) {
            captionLabel.Text = caption;
            base.SetCaption(caption);
        }

        public static void ShowLocationNa() {
            Show(Resources.LocationNA, DefaultShowTime);
        }

        public static void Show(string caption, int showTime = DefaultShowTime) {
            const bool showFadeIn = false;
            const bool showFadeOut = true;

            // Example: Show("A") and then, 300 ms later, Show("B", 2000) keeps the form open and
            // closes it 2000 ms after the second call.
            if (Timer.Enabled) {
                Timer.Enabled = false;
            } else {
                SplashScreenManager.ShowForm(MainForm.Instance, typeof(FrmMsgBox), showFadeIn, showFadeOut, false);
            }

            SplashScreenManager.Default.SetWaitFormCaption(caption);

            Timer.Interval = showTime;
            Timer.Start();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMsgBox));
            this.captionLabel = new System.Windows.Forms.Label();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // captionLabel
            // 
            resources.ApplyResources(this.captionLabel, "captionLabel");
            this.captionLabel.ImageKey = Resources.AppConfigMinSatellitesInTrackDescription;
            this.captionLabel.Name = "captionLabel";
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("panelControl1.Appearance.BackColor")));
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl1.Controls.Add(this.captionLabel);
            this.panelControl1.LookAndFeel.SkinName = "Blue";
            this.panelControl1.Name = "panelControl1";
            // 
            // FrmMsgBox
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelControl1);
            this.Name = "FrmMsgBox";
            this.Load += new System.EventHandler(this.OnLoad);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
