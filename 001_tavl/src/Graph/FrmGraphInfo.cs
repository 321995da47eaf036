/*
 * Shows a single reusable tool window that lists, for a chosen set of messages, one summary line
 * per data source, with the time span as the group title. Show empties the previous contents
 * through Clear. It then builds a caption and a LabelControl for each source inside one suspended
 * layout update and displays the window owned by MainForm. A user close only hides the window, so
 * the same instance and its items are reused on the next Show.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using tavl;

namespace tavl.Graph
{
    public sealed partial class FrmGraphInfo : XtraForm
    {
        private Message[] _messages;
        private DataSource[] _dataSources;

        /// <summary>
        /// Tracks the items added by Show so that Clear can remove and dispose them. The designer's
        /// emptySpaceItem is not in this list and is never removed.
        /// </summary>
        private readonly IList<LayoutControlItem> _layoutItems = new List<LayoutControlItem>();

        private static FrmGraphInfo _instance;

        private FrmGraphInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A new form is created only when none exists yet or the previous one was disposed. That
        /// happens after a close that was not cancelled.
        /// </summary>
        public static FrmGraphInfo Instance
        {
            get
            {
                if (_instance == null || _instance.IsDisposed)
                {
                    _instance = new FrmGraphInfo();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Null or empty input hides the window after clearing it, so stale values are never left
        /// on screen.
        /// </summary>
        public void Show(IEnumerable<Message> messages, IEnumerable<DataSource> dataSources)
        {
            Clear();
            if (messages == null || dataSources == null)
            {
                Hide();
                return;
            }

            _messages = messages.ToArray();
            _dataSources = dataSources.ToArray();
            if (_messages.Length < 1 || _dataSources.Length < 1)
            {
                Hide();
                return;
            }

            Message first = _messages[0];
            Message last = _messages[_messages.Length - 1];
            // The messages are assumed to be in time order. Their first and last times form the
            // title, and a single time is shown when both are equal.
            rootLayoutControlGroup.Text = (first.DateTime != last.DateTime)
                ? String.Format("{0} - {1}", first.DateTime, last.DateTime)
                : String.Format("{0}", first.DateTime);

            SuspendLayout();
            SuspendRedraw();
            rootLayoutControlGroup.BeginUpdate();
            try
            {
                foreach (DataSource dataSource in _dataSources)
                {
                    string value = dataSource.GetValue(_messages);
                    string valueType = dataSource.GetValueTypeString();

                    string caption;
                    // With one message every type of value is just that value, so the type suffix
                    // is added only for two or more messages with a non-empty type string.
                    if (String.IsNullOrWhiteSpace(valueType) || _messages.Length <= 1)
                    {
                        caption = dataSource.Name + ":";
                    }
                    else
                    {
                        caption = String.Format("{0} ({1}) :", dataSource.Name, valueType);
                    }

                    var label = new LabelControl { Text = value };
                    // Each new item is placed at the top of the designer's empty space item.
                    LayoutControlItem item = rootLayoutControlGroup.AddItem(caption, label, emptySpaceItem, InsertType.Top);
                    item.TextVisible = true;
                    _layoutItems.Add(item);
                }
            }
            finally
            {
                rootLayoutControlGroup.EndUpdate();
                ResumeLayout();
                ResumeRedraw();
            }

            if (!Visible)
            {
                Show(MainForm.Instance);
            }

            rootLayoutControlGroup.Invalidate();
            Invalidate(true);
        }

        /// <summary>
        /// Each item is removed from the group before its label and the item itself are disposed.
        /// The arrays are reset so that a Show that stops early keeps nothing from the last call.
        /// </summary>
        private void Clear()
        {
            rootLayoutControlGroup.BeginUpdate();
            try
            {
                _messages = null;
                _dataSources = null;
                foreach (LayoutControlItem item in _layoutItems)
                {
                    rootLayoutControlGroup.Remove(item);
                    if (item.Control != null && !item.Control.IsDisposed)
                    {
                        item.Control.Dispose();
                    }

                    if (!item.IsDisposing)
                    {
                        item.Dispose();
                    }
                }

                _layoutItems.Clear();
            }
            finally
            {
                rootLayoutControlGroup.EndUpdate();
            }
        }

        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user close is cancelled, so the instance survives. Other close reasons go
            // ahead and dispose the form, and Instance then builds a new one.
            e.Cancel = (e.CloseReason == CloseReason.UserClosing);
            if (Visible)
            {
                Hide();
            }
        }
    }
}
