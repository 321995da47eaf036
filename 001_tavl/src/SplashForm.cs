/*
 * Shows a borderless, topmost splash window with no taskbar entry. It holds a brand image, an
 * optional loading caption painted above a progress bar, and a progress value that other threads
 * can set. Close and UpdateProgress move onto the form's own thread when needed: Close
 * asynchronously, UpdateProgress synchronously. A click on the form or its image closes it.
 * NotifySmsSendingStatus asks the web service whether SMS sending is allowed for the client and
 * shows an information box owned by the form for any result except CheckFailure.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System.Windows.Forms;


namespace tavl
{
    internal class SplashForm : Form
    {
        internal static readonly Jalterex.Logging.ILog log = Jalterex.Logging.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private string loadHeader = null;
        public SplashForm()
        {
            InitializeComponent();
            
            // Brand resources can be absent. A missing image falls back to the built-in GPS
            // picture, a null colour keeps the designer blue, and an empty caption adds no paint
            // handler.
            loadHeader = Properties.BrandResources.SplashLoadingText;
            
            Bitmap splashImage = Properties.BrandResources.SplashScreen;
            if (splashImage != null)
            {
                pictureBox1.BackgroundImage = splashImage;
            }
            else
            {
                pictureBox1.BackgroundImage = Properties.Resources.GPS;
            }
            pictureBox1.BackgroundImageLayout = ImageLayout.Center;
            
            Color? splashBackgroundColor = Properties.BrandResources.SplashScreenBackgroundColor;
            if (splashBackgroundColor != null)
            {
                this.BackColor = (Color)splashBackgroundColor;
                progressBar.StartColor = (Color)splashBackgroundColor;
                progressBar.EndColor = (Color)splashBackgroundColor;
            }

            if (!String.IsNullOrEmpty(loadHeader))
            {
                pictureBox1.Paint += delegate(object sender, PaintEventArgs e)
                {
                    using (Font font = new Font("Microsoft Sans Serif", 12))
                    {
                        // The caption wraps within the bar's width and at most 150 pixels of
                        // height. Its box spans the image less 20 pixels on each side and ends 17
                        // pixels above the bar. Example: a bar top at 300 and a 40-pixel text give
                        // a box from 243 to 283.
                        SizeF sizeMeasurer = new SizeF(progressBar.Width, 150);

                        SizeF textSize = e.Graphics.MeasureString(loadHeader, font, sizeMeasurer);

                        RectangleF rect = new RectangleF(20, progressBar.Location.Y - textSize.Height - 17, pictureBox1.Width - 40, textSize.Height);
                        StringFormat stringFormat = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };

                        using (SolidBrush textBrush = new SolidBrush(Color.FromArgb(0, 87, 164)))
                            e.Graphics.DrawString(loadHeader, font, textBrush, rect, stringFormat);
                    }
                };
            }

            TopMost = true;
        }     

        /// <summary>
        /// Hides Form.Close, so calls made through a Form reference skip the thread check. From
        /// another thread it posts itself and returns before the form has closed.
        /// </summary>
        public void Close()
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new CloseHandler(Close));
                return;
            }

            base.Close();
        }

        public void UpdateProgress(int value)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the form's thread has set the value.
                this.Invoke(new UpdateProgressDelegate(UpdateProgress), value);
            }
            else
            {
                progressBar.Value = value;
                // Painted now: the thread that builds the main window handles no message until
                // the window is shown, so the bar's invalidation alone was never drawn.
                progressBar.Update();
            }
        }

        private void SplashForm_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void label1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            Close();
        }

        public void NotifySmsSendingStatus()
        {
            // Starts as CheckFailure, so a SoapException leaves it there and no box is shown;
            // exceptions of other types are not caught here.
            Telleza.Common.SmsSendingStatus status = Telleza.Common.SmsSendingStatus.CheckFailure;

            try
            {
                WebRef.SmsSendingStatus serviceStatus = WebRef.SmsSendingStatus.SendingDisabled;

                SessionData.Service.CheckIfSmsSendingAllowed(Telleza.Common.Track.TrackData.ClientId, out serviceStatus);

                // The service value is cast by number into the shared enum, so both enums must
                // keep the same numbering.
                status = (Telleza.Common.SmsSendingStatus)serviceStatus;
            }
            catch (SoapException exc)
            {
                log.ErrorFormat("NotifySmsSendingStatus() {0}", exc);
            }

            if (status != Telleza.Common.SmsSendingStatus.CheckFailure)
            {
                string message = String.Empty;

                // Expired and out of SMS, which the server sends as its own value, has its own
                // message. A value with no case leaves the message empty, but the box is still
                // shown.
                switch (status)
                {
                    case Telleza.Common.SmsSendingStatus.DisabledInDatabase:
                        message = Properties.Resources.SmsSendingDisabled;
                        break;
                    case Telleza.Common.SmsSendingStatus.LimitReached:
                        message = Properties.Resources.SmsLimitReached;
                        break;
                    case Telleza.Common.SmsSendingStatus.Expired:
                        message = Properties.Resources.SmsSendingExpired;
                        break;
                    case Telleza.Common.SmsSendingStatus.ExpiredOutOfSms:
                        message = Properties.Resources.SendingExpiredOutOfSms;
                        break;
                }

                MethodInvoker showMessageAction = () =>
                    {
                        Jalterex.Windows.Forms.RtlAwareMessageBox.Show(this, message, Properties.Resources.NotificationDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    };

                // Invoke keeps the caller waiting until the user dismisses the box.
                if (this.InvokeRequired)
                {
                    this.Invoke(showMessageAction);
                }
                else
                {
                    showMessageAction();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout: sizes and positions come from the form's resource file
        /// through ApplyResources. Besides the form's own Click, only the image's Click is wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashForm));
            this.progressBar = new Jalterex.Windows.Forms.ProgressBarUserControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.BackColor = System.Drawing.Color.Transparent;
            this.progressBar.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(87)))), ((int)(((byte)(164)))));
            this.progressBar.InProgress = false;
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            this.progressBar.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(87)))), ((int)(((byte)(164)))));
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // SplashForm
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(87)))), ((int)(((byte)(164)))));
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SplashForm";
            this.ShowInTaskbar = false;
            this.Click += new System.EventHandler(this.SplashForm_Click);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private Jalterex.Windows.Forms.ProgressBarUserControl progressBar;
        private System.Windows.Forms.PictureBox pictureBox1;

        private delegate void UpdateProgressDelegate(int value);
        private delegate void CloseHandler();
    }
}
