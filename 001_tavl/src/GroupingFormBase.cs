/*
 * Edits which members of one kind belong to a chosen group of the client. On load, the checked
 * list is filled with the members, and then the group combo box is bound to the client's group
 * table. Each change of group reads that group's member ids into _groupMemberIds and sets the
 * ticks from that set. Saving compares each tick with the set and sends an add or a delete only
 * where they differ. The set is updated after each call, so it keeps matching what the server has
 * accepted. Subclasses supply the member kind and the member list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Telleza.Common.Track;
using tavl.Properties;

namespace tavl
{
    /// <summary>
    /// Kind of the members a group holds, as the server's group member calls take it.
    /// </summary>
    public enum GroupMemberType
    {
        Object = 0,
        Driver = 1,
        Login = 2
    }

    /// <summary>
    /// Puts members (objects, drivers or users) into the client's groups: pick a group, tick its
    /// members and save. Only the ticks that changed are sent, one add or delete call each.
    /// </summary>
    public abstract class GroupingFormBase : XtraForm
    {
        private ComboBox _groupComboBox;
        private CheckedListBox _membersCheckedListBox;
        private Button _saveButton;
        /// <summary>
        /// These are the member ids of the selected group, as last read or saved; Save compares the
        /// ticks against this set.
        /// </summary>
        private HashSet<int> _groupMemberIds = new HashSet<int>();

        protected GroupingFormBase()
        {
            InitializeComponent();
            Load += OnLoad;
        }

        protected abstract GroupMemberType MemberType { get; }

        /// <summary>
        /// The members the client has, as id and name pairs.
        /// </summary>
        protected abstract IEnumerable<KeyValuePair<int, string>> ReadMembers(int clientId);

        private void OnLoad(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Members are sorted by name before they are added, so the list shows them
                // alphabetically.
                foreach (var member in ReadMembers(TrackData.ClientId).OrderBy(x => x.Value))
                {
                    _membersCheckedListBox.Items.Add(new Member(member.Key, member.Value));
                }

                var groups = SessionData.Service.GetClientGroupList(TrackData.ClientId).Tables["GROUP"];
                // DisplayMember and ValueMember are set before DataSource, so that when binding
                // selects the first group, SelectedValue is already its GroupId and the members
                // are filled in to be ticked.
                _groupComboBox.DisplayMember = "Name";
                _groupComboBox.ValueMember = "GroupId";
                _groupComboBox.DataSource = groups;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private int? SelectedGroupId
        {
            // This is null when nothing is selected or the value is not an int, and both Save and
            // the tick loading then treat it as having no group.
            get { return _groupComboBox.SelectedValue is int ? (int?)(int)_groupComboBox.SelectedValue : null; }
        }

        private void OnGroupSelectedIndexChanged(object sender, EventArgs e)
        {
            var groupId = SelectedGroupId;
            // The set is reset first, so with no group selected every tick is cleared.
            _groupMemberIds = new HashSet<int>();
            if (groupId.HasValue)
            {
                var table = SessionData.Service.GetGroupMembers(groupId.Value, (int)MemberType).Tables[0];
                // Convert.ToInt32 accepts whichever numeric type the MemberId column holds.
                _groupMemberIds = new HashSet<int>(table.AsEnumerable().Select(x => Convert.ToInt32(x["MemberId"])));
            }

            for (var i = 0; i < _membersCheckedListBox.Items.Count; i++)
            {
                _membersCheckedListBox.SetItemChecked(i, _groupMemberIds.Contains(((Member)_membersCheckedListBox.Items[i]).Id));
            }

            _saveButton.Enabled = groupId.HasValue;
        }

        private void OnSaveButtonClick(object sender, EventArgs e)
        {
            var groupId = SelectedGroupId;
            // Save has nothing to send without a group, even though the button is disabled in that
            // case.
            if (!groupId.HasValue)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;
            try
            {
                for (var i = 0; i < _membersCheckedListBox.Items.Count; i++)
                {
                    var memberId = ((Member)_membersCheckedListBox.Items[i]).Id;
                    var isChecked = _membersCheckedListBox.GetItemChecked(i);
                    if (isChecked && !_groupMemberIds.Contains(memberId))
                    {
                        SessionData.Service.AddGroupMember(groupId.Value, (int)MemberType, memberId);
                        // Recording each change right after its call stops a second Save from
                        // resending it. If a later call throws, the changes already sent stay
                        // recorded.
                        _groupMemberIds.Add(memberId);
                    }
                    else if (!isChecked && _groupMemberIds.Contains(memberId))
                    {
                        SessionData.Service.DeleteGroupMember(groupId.Value, (int)MemberType, memberId);
                        _groupMemberIds.Remove(memberId);
                    }
                }
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void InitializeComponent()
        {
            _groupComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
            _groupComboBox.SelectedIndexChanged += OnGroupSelectedIndexChanged;
            _membersCheckedListBox = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            _saveButton = new Button { Text = Resources.SaveData, Dock = DockStyle.Bottom, Enabled = false };
            _saveButton.Click += OnSaveButtonClick;
            var closeButton = new Button { Text = Resources.Cancel, Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };

            SuspendLayout();
            Controls.Add(_membersCheckedListBox);
            Controls.Add(_groupComboBox);
            Controls.Add(_saveButton);
            Controls.Add(closeButton);
            CancelButton = closeButton;
            ClientSize = new Size(360, 480);
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
        }

        /// <summary>
        /// This is a list item that carries the member id; ToString supplies the name that the
        /// CheckedListBox displays.
        /// </summary>
        private sealed class Member
        {
            public Member(int id, string name)
            {
                Id = id;
                Name = name;
            }

            public int Id { get; private set; }

            public string Name { get; private set; }

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
