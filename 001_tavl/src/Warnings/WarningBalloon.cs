/*
 * A shared, topmost balloon that shows a list of key/message pairs one at a time. Instance creates
 * the window when it is first read. AddList replaces the list and shows its first pair, and
 * AppendList adds only pairs not already in it. The four link handlers move _current and _counter
 * together. DisplayCurrent then writes the pair, a "position of total" line and the link states,
 * so every change of the list or position must end with a call to it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using tavl.Properties;

namespace tavl.Warnings
{
    public partial class WarningBalloon : BalloonWindow.BalloonWindow
    {
        /// <summary>
        /// _current is the node on screen and _counter is its 1-based position, kept in step by
        /// hand: the third node goes with 3. _current is null only while the list is empty.
        /// </summary>
        private LinkedListNode<KeyValuePair<string, string>> _current;
        private LinkedList<KeyValuePair<string, string>> _list;
        private int _counter;

        private static WarningBalloon _instance;

        public WarningBalloon()
        {
            InitializeComponent();

            _list = new LinkedList<KeyValuePair<string, string>>();
        }

        public static WarningBalloon Instance
        {
            get
            {
                if (_instance == null)
                {
                    // The window is built hidden, kept out of the taskbar and topmost, with the
                    // new-warnings title, until a caller shows it.
                    _instance = new WarningBalloon();
                    _instance.Title = Resources.WarningBalloonTitleNewWarnings;
                    _instance.ShowInTaskbar = false;
                    _instance.Visible = false;
                    _instance.TopMost = true;
                }

                return _instance;
            }
        }

        public string Title
        {
            get { return topLabel.Text; }
            set { topLabel.Text = value; }
        }

        public void AddList(IEnumerable<KeyValuePair<string, string>> enumerable)
        {
            // Clearing drops earlier pairs and the old position. With empty input _current becomes
            // null, so DisplayCurrent disables all four links and the labels keep their last text.
            _list.Clear();
            foreach (var kvp in enumerable) _list.AddLast(kvp);
            _current = _list.First;
            _counter = 1;
            DisplayCurrent();
        }

        /// <summary>
        /// Adds only pairs not already present (same key and value), then refreshes so the total
        /// and next/last links include them. _current and _counter are not moved unless the list
        /// was empty, in which case the first pair is shown.
        /// </summary>
        public void AppendList(IEnumerable<KeyValuePair<string, string>> enumerable)
        {
            // Contains scans the whole list and compares both key and value, so appending costs
            // time in proportion to the list's length for each pair.
            foreach (var kvp in enumerable)
                if (!_list.Contains(kvp))
                    _list.AddLast(kvp);
            if (_current == null)
            {
                _current = _list.First;
                _counter = 1;
            }
            DisplayCurrent();
        }

        public virtual void ShowRightBottom()
        {
            // Passes the base Show a point 20 pixels in from the right of the working area and 1
            // pixel above its bottom.
            Show(new Point(SystemInformation.WorkingArea.Width - 20, SystemInformation.WorkingArea.Height - 1));
        }

        private void backLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_current != null && _current.Previous != null)
            {
                _current = _current.Previous;
                _counter--;
                DisplayCurrent();
            }
        }

        private void nextLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_current != null && _current.Next != null)
            {
                _current = _current.Next;
                _counter++;
                DisplayCurrent();
            }
        }

        private void lastLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The guard makes this a no-op at the end of the list. The last node's position equals
            // Count, so five pairs give 5.
            if (_current != null && _current.Next != null)
            {
                _current = _list.Last;
                _counter = _list.Count;
                DisplayCurrent();
            }
        }

        private void firstLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Mirrors the last handler: nothing happens at the first node, and the counter resets
            // to 1.
            if (_current != null && _current.Previous != null)
            {
                _current = _list.First;
                _counter = 1;
                DisplayCurrent();
            }
        }

        private void DisplayCurrent()
        {
            if (_current == null)
            {
                backLinkLabel.Enabled = false;
                nextLinkLabel.Enabled = false;
                firstLinkLabel.Enabled = false;
                lastLinkLabel.Enabled = false;
                return;
            }

            descriptionLabel.Text = _current.Value.Key;
            messageTextBox.Text = _current.Value.Value;
            // For the second of five pairs, 2 and 5 fill the resource's format string, using the
            // invariant culture.
            bottomLabel.Text = string.Format(CultureInfo.InvariantCulture, Resources.BallonWindowCounter, _counter, _list.Count);
            // Next and last are enabled only when a later node exists, and back and first only
            // when an earlier one does. A single pair therefore disables all four links.
            nextLinkLabel.Enabled = _current.Next != null;
            lastLinkLabel.Enabled = _current.Next != null;
            backLinkLabel.Enabled = _current.Previous != null;
            firstLinkLabel.Enabled = _current.Previous != null;
        }
    }
}
