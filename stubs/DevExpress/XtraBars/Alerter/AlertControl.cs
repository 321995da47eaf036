// Stands in for DevExpress (DevExpress.XtraBars.Alerter): a small notice window shown at the
// bottom right of the screen for a while.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public class AlertInfo
    {
        public AlertInfo(string caption, string text) { Caption = caption; Text = text; }
        /// <summary>
        /// In this stub Caption and Text are read-only and visible only inside this assembly; the
        /// DevExpress AlertInfo exposes them as public properties that can be set.
        /// </summary>
        internal string Caption { get; }
        internal string Text { get; }
        public Image Image { get; set; }
    }

    public class AlertControl : Component
    {
        /// <summary>How long (ms) a notice stays before it closes itself.</summary>
        public int AutoFormDelay { get; set; } = 7000;

        public void Show(Form owner, AlertInfo info)
        {
            var form = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false, TopMost = true,
                StartPosition = FormStartPosition.Manual, Text = info.Caption, ClientSize = new Size(300, 90),
            };
            var picture = new PictureBox { Image = info.Image, Dock = DockStyle.Left, Width = info.Image != null ? 56 : 0, SizeMode = PictureBoxSizeMode.CenterImage };
            var label = new Label { Text = info.Text, Dock = DockStyle.Fill, Padding = new Padding(6) };
            form.Controls.Add(label);
            form.Controls.Add(picture);
            var area = Screen.FromControl(owner ?? form).WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            var timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += (s, e) => { timer.Dispose(); form.Close(); };
            form.FormClosed += (s, e) => { timer.Dispose(); form.Dispose(); };
            label.Click += (s, e) => form.Close();
            form.Show(owner);
            timer.Start();
        }
    }
}
