/*
 * Lists the client's user logins in a list view and lets the operator add, edit or delete them
 * through FrmEditUser dialogs. On load, a users table is fetched from SessionData.Service into
 * _dtUsers, and ShowUsers rebuilds the list from it row by row, so list item i matches table row
 * i. Selecting an item caches that row's login ID, name and role, and the delete and edit handlers
 * then act on those cached values. Each FrmEditUser is constructed with this form, and isNewUser
 * is set before the dialog opens. Key presses in the list are routed to the same handlers as the
 * buttons.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress;
using Jalterex.Windows.Forms;
using Telleza.Common.Track;

namespace tavl
{
    partial class FrmUsers : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Replaced as a whole by UpdateUsers; ShowUsers and the selection handler both index into
        /// it by list position, so the list must be rebuilt whenever the table is refetched.
        /// </summary>
        private DataTable _dtUsers;

        private FrmEditUser _frmEditUser;

        /// <summary>
        /// Index of the selected list item, used as a row index into _dtUsers; it starts at 0, so
        /// Edit pressed before any selection opens the first row.
        /// </summary>
        private int selectedUser;
        /// <summary>
        /// LoginId of the selected row; Delete removes this ID.
        /// </summary>
        internal int selectedLoginID;

        private string username = "";
        private string comment = "";
        private int role;

        /// <summary>
        /// Set to true by New and to false by Edit and Delete before each acts.
        /// </summary>
        internal bool isNewUser = true;


        public FrmUsers()
        {
            this.InitializeComponent();
            this._dtUsers = new DataTable();
            this._dtUsers.Locale = System.Globalization.CultureInfo.InvariantCulture;
           
        }

        internal void UpdateUsers()
        {
            // Only the first table of the returned DataSet is kept; the list is not redrawn until
            // ShowUsers runs.
            _dtUsers = SessionData.Service.GetUsers(TrackData.ClientId).Tables[0];
        }

        private void btDelete_Click(System.Object sender, System.EventArgs e)
        {
            isNewUser = false;
            // username comes from the cached selection, so the prompt names the same row that
            // selectedLoginID identifies.
            var messageText = string.Format(
                CultureInfo.CurrentCulture,
                tavl.Properties.Resources.DeleteUserQ,
                username);

            DialogResult dr = RtlAwareMessageBox.Show(
                messageText,
                tavl.Properties.Resources.DeleteUser,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                // After a delete, the table is refetched and the list rebuilt so that list indices
                // again line up with table rows.
                SessionData.Service.DeleteUser(selectedLoginID);
                UpdateUsers();
                ShowUsers();
            }
        }

        private void btnClose_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void FrmUsers_Load(System.Object sender, System.EventArgs e)
        {
            UpdateUsers();
            ShowUsers();
        }

        internal void ShowUsers()
        {
            lvUsers.Items.Clear();
            int i = 0;
            int j = 1;
            lvUsers.Items.Clear();
            int role;
            foreach (DataRow currentRow in this._dtUsers.Rows)
            {
                // A null or non-numeric RoleId fails to parse and leaves role at 0; for example, a
                // DBNull value becomes "" and is labelled as a power user.
                Int32.TryParse(currentRow["RoleId"].ToString(), out role);
                lvUsers.Items.Add(currentRow["User"].ToString());
                // Role codes map as follows: 2 is disabled, 1 is user, 0 is power user and -1 is
                // system admin. Any other value adds no role subitem, so the comment shifts into
                // the Role column.
                if (role == 2) lvUsers.Items[i].SubItems.Add(tavl.Properties.Resources.RoleDisabledUser);
                else if (role == 1) lvUsers.Items[i].SubItems.Add(tavl.Properties.Resources.RoleUser);
                else if (role == 0) lvUsers.Items[i].SubItems.Add(tavl.Properties.Resources.RolePowerUser);
                else if (role == -1) lvUsers.Items[i].SubItems.Add(tavl.Properties.Resources.RoleSysAdmin);
                lvUsers.Items[i].SubItems.Add(currentRow["Comment"].ToString());
                // Tag holds the LoginId, but the selection handler reads the ID from _dtUsers
                // instead.
                lvUsers.Items[i].Tag = System.Convert.ToInt32(currentRow["LoginId"], System.Globalization.CultureInfo.InvariantCulture);

                // Rows alternate colours: odd indexes such as 1 and 3 get light blue, and even
                // ones get white.
                if (i % 2 == 1) lvUsers.Items[i].BackColor = System.Drawing.Color.FromArgb(231, 242, 254);
                else lvUsers.Items[i].BackColor = System.Drawing.Color.White;
                // System admins (-1) get image 0 and red text; every other role gets image 1.
                if (role == -1)
                {
                    j = 0;
                    lvUsers.Items[i].ForeColor = System.Drawing.Color.Red;
                }
                else j = 1;
                lvUsers.Items[i].ImageIndex = j;
                i++;
            }
        }

        private void btNew_Click(System.Object sender, System.EventArgs e)
        {
            isNewUser = true;
            _frmEditUser = new FrmEditUser(this);
            _frmEditUser.Text = tavl.Properties.Resources.NewUser;
            _frmEditUser.btSave.Text = tavl.Properties.Resources.AddUser;
            // A new user starts with the disabled role selected.
            _frmEditUser.rolesComboBox.SelectedItem = tavl.Properties.Resources.RoleDisabledUser;

            _frmEditUser.ShowDialog();
        }

        private void lvUsers_SelectedIndexChanged(System.Object sender, System.EventArgs e)
        {
            // When the selection is cleared, Count is 0 and the cached values keep the previous
            // row.
            if (lvUsers.SelectedIndices.Count > 0)
            {
                ListView.SelectedIndexCollection indices = lvUsers.SelectedIndices;
                selectedUser = indices[0];
                // These direct casts expect LoginId and RoleId to hold Int32 values; any other
                // boxed type throws InvalidCastException.
                this.selectedLoginID = (int)this._dtUsers.Rows[selectedUser]["LoginId"];
                username = this._dtUsers.Rows[selectedUser]["User"].ToString();

                role = (int)this._dtUsers.Rows[selectedUser]["RoleId"];
                // The logged-in user cannot delete their own login
                if (this.selectedLoginID ==  SessionData.ClientContext.User.Id) btDelete.Enabled = false;
                else
                {
                    btDelete.Enabled = true;
                }
            }
        }

        private void btEdit_Click(System.Object sender, System.EventArgs e)
        {
            // Guards against an index past the end of the table, for example when a refresh has
            // removed rows.
            if (this.selectedUser >= this._dtUsers.Rows.Count) return;
            isNewUser = false;
            _frmEditUser = new FrmEditUser(this);
            _frmEditUser.Text = tavl.Properties.Resources.EditUser;
            _frmEditUser.btSave.Text = tavl.Properties.Resources.SaveUser;
            username = this._dtUsers.Rows[selectedUser]["User"].ToString();
            comment = this._dtUsers.Rows[selectedUser]["Comment"].ToString();
            role = (int)this._dtUsers.Rows[selectedUser]["RoleId"];
            _frmEditUser.tbUser.Text = username;
            _frmEditUser.tbComment.Text = comment;
            _frmEditUser.loginId = (int)this._dtUsers.Rows[selectedUser]["LoginId"];
            // When editing your own login, the name and role fields are locked.
            if (_frmEditUser.loginId == SessionData.ClientContext.User.Id)
            {
                _frmEditUser.tbUser.Enabled = false;
                _frmEditUser.rolesComboBox.Enabled = false;
            }
            // A role of -1 matches none of these branches, so the combo box keeps whatever
            // selection FrmEditUser starts with.
            if (role == 2) _frmEditUser.rolesComboBox.SelectedItem = tavl.Properties.Resources.RoleDisabledUser;
            else if (role == 1) _frmEditUser.rolesComboBox.SelectedItem = tavl.Properties.Resources.RoleUser;
            else if (role == 0) _frmEditUser.rolesComboBox.SelectedItem = tavl.Properties.Resources.RolePowerUser;

            _frmEditUser.ShowDialog();
        }

        #region List view shortcut functions

        private void lvUsers_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch(e.KeyData)
            {
                case System.Windows.Forms.Keys.Delete:
                    {
                        // The Delete key honours the same block on deleting your own login as the
                        // button does.
                        if (btDelete.Enabled) btDelete_Click(null, null);
                        break;
                    }
                case System.Windows.Forms.Keys.Enter:
                    {
                        // Enter edits without checking that anything is selected, so it falls back
                        // to the cached selectedUser index.
                        btEdit_Click(null, null);
                        break;
                    }
                case System.Windows.Forms.Keys.Insert:
                    {
                        btNew_Click(null, null);
                        break;
                    }
            }
        }
        #endregion

    }
}
