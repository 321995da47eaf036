/*
 * A dialog that creates or edits a user account, with a role choice and a checklist of features.
 * The constructor picks the mode. The one taking the user list form serves insert or update
 * through that list. The one taking a login id loads the user from the service and locks name,
 * role and features. On Load the feature table is fetched, then filtered into the checklist by
 * role, the editor's own rights and the master group; a role change rebuilds it. Saving checks the
 * passwords, inserts or updates the user, writes changed feature flags and may offer to close the
 * main window.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Globalization;
using DevExpress.XtraEditors;

namespace tavl
{
	internal class FrmEditUser : XtraForm
	{
		 #region Delclarations
		/// <summary>
		/// Set only by the constructor taking the user list. When non-null, saving reads its
		/// isNewUser and selectedLoginID and refreshes the list afterwards.
		/// </summary>
		private FrmUsers _frmUsers;
		/// <summary>
		/// Rights of the signed-in editor, read once in the constructor to decide whether the
		/// power-user role is offered.
		/// </summary>
		private Telleza.Common.UserRights userRights;
		/// <summary>
		/// Feature rows with FeatureId, Name and Enabled columns, fetched in Load. It stays null
		/// until then, and LoadFeatures shows nothing while it is null.
		/// </summary>
		private DataTable features;

		/// <summary>
		/// Features the selected role allows but the editor's rights or the master group keep out
		/// of the list.
		/// </summary>
		private readonly System.Collections.Generic.HashSet<int> hiddenFeatures = new System.Collections.Generic.HashSet<int>();

		/// <summary>
		/// User id if editing existing user. Null if creating new user.
		/// </summary>
		internal int? loginId;

		/// <summary>
		/// Selected user role. 0:PowerUser, 1:User, 2:Disabled
		/// </summary>
		private int role;

		/// <summary>
		/// User name shown when the form was loaded.
		/// Used to find out whether the current user edits his own account.
		/// </summary>
		private string oldUserName;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private DevExpress.XtraEditors.SimpleButton btCancel;
		internal DevExpress.XtraEditors.SimpleButton btSave;
		internal System.Windows.Forms.TextBox tbUser;
		internal System.Windows.Forms.TextBox tbComment;
		internal System.Windows.Forms.TextBox tbPassword;
		internal System.Windows.Forms.TextBox tbRetypePassword;
		private System.Windows.Forms.Label label5;
		internal System.Windows.Forms.ComboBox rolesComboBox;
		private System.Windows.Forms.CheckedListBox featuresCheckedListBox;
		private System.Windows.Forms.Label label6;

		/// <summary>
		/// Helper class to store user feature settings.
		/// </summary>
		private class UserFeature
		{
			private int featureId;
			private string defaultName;
			private string specificName;

			public int FeatureId
			{
				get { return featureId; }
			}

			public string DefaultName
			{
				get { return defaultName; }
			}

			public string SpecificName
			{
				get { return specificName; }
			}

			/// <summary>
			/// The display name comes from a resource keyed "feature_" plus the id; for example, id
			/// 7 looks up "feature_7". An absent or empty resource falls back to the name from the
			/// row.
			/// </summary>
			public UserFeature(int id, string name)
			{
				string resourceName = Properties.Resources.ResourceManager.GetString("feature_" + id);
				featureId = id;
				defaultName = name;

				if (string.IsNullOrEmpty(resourceName))
				{
					specificName = name;
				}
				else
				{
					specificName = resourceName;
				}
			}

			public override string ToString()
			{
				return specificName;
			}

			/// <summary>
			/// Only a string equal to the default name matches, never another UserFeature.
			/// SaveFeatures relies on this when it passes a row's Name to CheckedItems.Contains.
			/// </summary>
			public override bool Equals(object other)
			{
				if (other == null)
				{
					return false;
				}

				string name = other as string;

				if (name == null)
				{
					return false;
				}

				return (name == this.defaultName);
			}

			public override int GetHashCode()
			{
				return base.GetHashCode();
			}
		}

		#endregion

		#region Constructor, Destructor

		/// <summary>
		/// Non parameterized constructor
		/// </summary>
		public FrmEditUser()
		{
			// This must run first, because rolesComboBox and the other controls are created inside
			// it.
			InitializeComponent();

			userRights = Telleza.Common.UserRights.GetInstance();
			// The disabled and user roles are always offered; the power-user role is added only
			// for SystemAdmin or Admin editors.
			rolesComboBox.Items.Add(tavl.Properties.Resources.RoleDisabledUser);
			rolesComboBox.Items.Add(tavl.Properties.Resources.RoleUser);

			if (userRights.Role == Telleza.Common.Track.TrackData.UserRoleId.SystemAdmin
				|| userRights.Role == Telleza.Common.Track.TrackData.UserRoleId.Admin)
			{
				rolesComboBox.Items.Add(tavl.Properties.Resources.RolePowerUser);
			}
		}

		/// <summary>
		/// Used when new user creating
		/// </summary>
		public FrmEditUser(FrmUsers frmUsers) : this()
		{
			_frmUsers = frmUsers;
		}

		/// <summary>
		/// Used when  editing user
		/// </summary>
		public FrmEditUser(int loginId) : this()
		{
			this.loginId = loginId;
			DataSet userSet = SessionData.Service.GetUser(loginId);
			// The first row of the first returned table is taken as the user, so the service must
			// return a row for this id.
			DataRow user = userSet.Tables[0].Rows[0];
			Text = tavl.Properties.Resources.EditUser;
			btSave.Text = tavl.Properties.Resources.SaveUser;
			role = (int)user["RoleId"];
			tbUser.Text = user["User"].ToString();
			tbUser.Enabled = false;
			tbComment.Text = user["Comment"].ToString();
			loginId = (int)user["LoginId"];

			if (role == Telleza.Common.Track.TrackData.UserRoleId.Inactive)
			{
				// Setting SelectedItem fires rolesComboBox_SelectedIndexChanged, which recomputes
				// role and calls LoadFeatures. At that point features is still null, so the list
				// stays empty until Load. A role matching none of the three branches leaves
				// nothing selected.
				rolesComboBox.SelectedItem = tavl.Properties.Resources.RoleDisabledUser;
			}
			else if (role == Telleza.Common.Track.TrackData.UserRoleId.User)
			{
				rolesComboBox.SelectedItem = tavl.Properties.Resources.RoleUser;
			}
			else if (role == Telleza.Common.Track.TrackData.UserRoleId.SystemAdmin)
			{
				rolesComboBox.SelectedItem = tavl.Properties.Resources.RolePowerUser;
			}

			// Role and features are locked in this mode. LoadFeatures, run again from Load,
			// re-enables the checklist unless the login being edited is the editor's own.
			rolesComboBox.Enabled = false;
			featuresCheckedListBox.Enabled = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}
		#endregion

		#region Event Handlers
		private void tbUser_TextChanged(object sender, EventArgs e)
		{
			 // Save is enabled only while the name is non-empty, and the title shows the typed
			 // name through the EditUserParams format.
			 if (tbUser.Text.Length != 0)
			{
				btSave.Enabled = true;
				Text = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.EditUserParams, tbUser.Text);
			}
			else
			{
				btSave.Enabled = false;
			}
		}

		private void btSave_Click(object sender, EventArgs e)
		{
			int id;

			// Checks run in order: the retyped password must match, then the password must be at
			// least 4 characters, then it must differ from the user name. Each failure clears both
			// password boxes and puts focus back on the first.
			if (tbPassword.Text != tbRetypePassword.Text)
			{
				string message = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.PasswordConfirmFailed, Environment.NewLine);
		        Jalterex.Windows.Forms.RtlAwareMessageBox.Show(message, tavl.Properties.Resources.UsersTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tbPassword.Text = tbRetypePassword.Text = string.Empty;
				tbPassword.Focus();
				return;
			}
			else
			{
				if (tbPassword.Text.Length == 0 || tbPassword.Text.Length < 4)
				{
					string message = string.Format(CultureInfo.CurrentCulture, tavl.Properties.Resources.PasswordNotValid, Environment.NewLine);
					Jalterex.Windows.Forms.RtlAwareMessageBox.Show(message, tavl.Properties.Resources.UsersTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
					tbPassword.Text = tbRetypePassword.Text = string.Empty;
					tbPassword.Focus();
					return;
				}
			}

			// The comparison ignores case with the invariant culture, so the user name "Admin"
			// with the password "admin" is rejected.
			if (tbPassword.Text.ToLower(CultureInfo.InvariantCulture) == tbUser.Text.ToLower(CultureInfo.InvariantCulture))
			{
				Jalterex.Windows.Forms.RtlAwareMessageBox.Show(tavl.Properties.Resources.UserNamePasswordCantBeSame, tavl.Properties.Resources.UsersTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
				tbPassword.Text = tbRetypePassword.Text = string.Empty;
				tbPassword.Focus();
				return;
			}

			int result = 0;

			if (_frmUsers != null)
			{
				// NOTE: _frmUsers is set on opening from user list
				if (_frmUsers.isNewUser)
				{
					// The insert passes -1 as its last argument, and result is set to 1 without
					// looking at the returned id. Features are therefore saved and the list
					// refreshed after every insert.
					id = SessionData.Service.InsertUser(tbUser.Text, tbComment.Text, tbPassword.Text, Telleza.Common.Track.TrackData.ClientId, role, -1);
					result = 1;
				}
				else
				{
					result = SessionData.Service.UpdateUser(Telleza.Common.Track.TrackData.ClientId,
					                                        _frmUsers.selectedLoginID,
															tbUser.Text,
															tbComment.Text,
																				tbPassword.Text, role,
															SessionData.ClientContext.User.MasterGroupId.HasValue ? SessionData.ClientContext.User.MasterGroupId.Value : -1);
					// The id is kept so it can be compared with the signed-in user's id below.
					id = _frmUsers.selectedLoginID; // NOTE: To check if need to update SessionData. If equal, need to update credentials
				}

				if (result == 1)
				{
					// credentials changed, update SessionData credentials
					// if user updating his own object - Id are same
					if (id == SessionData.ClientContext.User.Id)
					{
						// This keeps the session's stored name and password in step when the
						// editor changes their own account.
						SessionData.UpdateCredentials(tbUser.Text, tbPassword.Text);
					}
					// Feature flags are written only after a successful insert or update, and the
					// list is reloaded before it is redrawn.
					SaveFeatures(id);
					_frmUsers.UpdateUsers();
					_frmUsers.ShowUsers();
				}
		}
		else
		{
				// This branch needs loginId, which only the id constructor sets.
				result = SessionData.Service.UpdateUser(Telleza.Common.Track.TrackData.ClientId,
				                                        loginId.Value,
														tbUser.Text,
														tbComment.Text,
																			tbPassword.Text, role,
														SessionData.ClientContext.User.MasterGroupId.HasValue ? SessionData.ClientContext.User.MasterGroupId.Value : -1);

				if (result == 1)
				{
					// credentials changed, update SessionData credentials
					if (loginId.Value == SessionData.ClientContext.User.Id)
					{
						SessionData.UpdateCredentials(tbUser.Text, tbPassword.Text);
					}
					SaveFeatures(loginId.Value);
				}
			}

			// message displayed only after admin updates his own user
			if (result == 1
				&& oldUserName == Telleza.Common.Track.TrackData.UserName)
			{
				// if password or username changed
				if (tbUser.Text != Telleza.Common.Track.TrackData.UserName
					|| tbPassword.Text != SessionData.Service.AuthHeaderValue.Password)
				{
					// This is reached only when the save returned 1, the name shown at load equals
					// the signed-in user name, and either the name or the password differs from
					// the session's values. A typical case is an editor changing their own
					// password.
					string message = string.Format(CultureInfo.CurrentCulture,
					                               tavl.Properties.Resources.RestartAppMsg,
					                               Environment.NewLine);
			        DialogResult dlgr = Jalterex.Windows.Forms.RtlAwareMessageBox.Show(
						message,
						tavl.Properties.Resources.RestartAppTitle,
						MessageBoxButtons.YesNo,
						MessageBoxIcon.Warning,
						MessageBoxDefaultButton.Button1
					);

					if (dlgr == DialogResult.Yes)
					{
						// Yes closes the main window; No leaves the application running.
						MainForm.Instance.Close();
					}
				}
			}

			// The dialog closes after every save that passes the password checks, whether or not
			// the service returned 1.
			this.Close();
		}

		private void FrmEditUser_Load(object sender, EventArgs e)
		{
			// When loginId is null, the request is sent for -1.
			features = SessionData.Service.GetUserFeatures((loginId.HasValue ? loginId.Value : -1)).Tables[0];
			LoadFeatures();
			// This captures whatever tbUser holds at load: the stored name in edit-by-id mode. The
			// save step compares it with the signed-in name.
			oldUserName = tbUser.Text;
		}
		#endregion

		#region Functions

		/// <summary>
		/// Only differences are written. An enabled row that is unchecked calls DisableUserFeature,
		/// a disabled row that is checked calls EnableUserFeature, and unchanged rows make no call.
		/// Rows LoadFeatures skipped for having no rule or not fitting the role are not in
		/// hiddenFeatures, so they are compared as unchecked.
		/// </summary>
		private void SaveFeatures(int loginId)
		{
			foreach (DataRow item in features.Rows)
			{
				// Features kept out of the list by the editor's rights keep their stored state.
				if (hiddenFeatures.Contains((int)item["FeatureId"]))
				{
					continue;
				}

				if ((bool)item["Enabled"])
				{
					if (!featuresCheckedListBox.CheckedItems.Contains(item["Name"]))
					{
						SessionData.Service.DisableUserFeature(loginId, (int)item["FeatureId"]);
					}
				}
				else
				{
					if (featuresCheckedListBox.CheckedItems.Contains(item["Name"]))
					{
						SessionData.Service.EnableUserFeature(loginId, (int)item["FeatureId"]);
					}
				}
			}
		}

		/// <summary>
		/// Any text other than the three role names maps to Inactive. The list is then rebuilt for
		/// the new role.
		/// </summary>
		private void rolesComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (rolesComboBox.SelectedItem.ToString() == tavl.Properties.Resources.RoleDisabledUser)
			{
				role = Telleza.Common.Track.TrackData.UserRoleId.Inactive;
			}
			else if (rolesComboBox.SelectedItem.ToString() == tavl.Properties.Resources.RoleUser)
			{
				role = Telleza.Common.Track.TrackData.UserRoleId.User;
			}
			else if (rolesComboBox.SelectedItem.ToString() == tavl.Properties.Resources.RolePowerUser)
			{
				role = Telleza.Common.Track.TrackData.UserRoleId.SystemAdmin;
			}
			else
			{
				role = Telleza.Common.Track.TrackData.UserRoleId.Inactive;
			}

			LoadFeatures();
		}

		/// <summary>
		/// Load all features, that current user has acces to, to list for selection.
		/// Ads or disables current user item.
		/// </summary>
		private void LoadFeatures()
		{
			// The list is rebuilt from scratch on every call, so checks the editor changed are
			// lost on a role change. Each item's check comes back from the row's stored Enabled
			// value.
			featuresCheckedListBox.Items.Clear();
			hiddenFeatures.Clear();

			if (features == null)
			{
				return;
			}

			foreach (DataRow item in features.Rows)
			{
				int feature = (int)item["FeatureId"];
				Telleza.Common.PermissionRule rule = GetFeaturePermissionRule(feature);

				// None means the feature has no PermissionRuleAttribute; such a feature is neither
				// listed nor hidden.
				if (rule == Telleza.Common.PermissionRule.None)
				{
					continue;
				}

				// Check if feature is enabled for selected role
				bool enabledForRole = false;

				// Role filter: a power user needs the SystemAdminEnabled flag and a user needs
				// UserEnabled. Inactive matches neither, so a disabled user gets an empty list.
				// For example, a rule of UserEnabled alone is skipped for a power user.
				if (role == Telleza.Common.Track.TrackData.UserRoleId.SystemAdmin) // Power user.
				{
					if (((Telleza.Common.PermissionRule.SystemAdminEnabled) ==
							(rule & Telleza.Common.PermissionRule.SystemAdminEnabled)))
					{
						enabledForRole = true;
					}
				}
				else if (role == Telleza.Common.Track.TrackData.UserRoleId.User) // User.
				{
					if (((Telleza.Common.PermissionRule.UserEnabled) ==
							 (rule & Telleza.Common.PermissionRule.UserEnabled)))
					{
						enabledForRole = true;
					}
				}

				if (!enabledForRole)
				{
					continue;
				}

				// Check if current user has acces to this feature
				bool enabledForCurrent = false;

				// Editor filter: an admin editor needs AdminEnabled, and an editor with Role 0
				// needs SystemAdminEnabled. Any other editor gets every remaining feature hidden.
				if (SessionData.ClientContext.User.IsAdmin())
				{
					if (((Telleza.Common.PermissionRule.AdminEnabled) ==
							(rule & Telleza.Common.PermissionRule.AdminEnabled)))
					{
						enabledForCurrent = true;
					}
				}
				else if (SessionData.ClientContext.User.Role == 0) // User is system admin (power user).
				{
					 // For power user SystemAdminEnabled = AdminEnabled
					if (((Telleza.Common.PermissionRule.SystemAdminEnabled) ==
							(rule & Telleza.Common.PermissionRule.SystemAdminEnabled)))
					{
						enabledForCurrent = true;
					}
				}

				// Enable current user features
				if (enabledForCurrent)
				{
					// The feature must also appear in the session's Features array, or it is
					// hidden.
					if (!Array.Exists(SessionData.ClientContext.Features, match => feature == match))
					{
						enabledForCurrent = false;
					}
				}

				if (!enabledForCurrent)
				{
					hiddenFeatures.Add(feature);
					continue;
				}

				// Master group's features are also limited by user's master group (is limited or not).
				// Only users with no master group can have features unlimited.
				// Note: don't check if editing user has master group id, because admin user can always
				// enable a limited feature.
				bool featureLimitedInMasterGroup;

				// A feature is hidden only when the master group reports it as limited. When no
				// answer is available, it is listed.
				if (SessionData.ClientContext.TryGetIsFeatureLimitedInMasterGroup(feature, out featureLimitedInMasterGroup))
				{
					if (featureLimitedInMasterGroup)
					{
						hiddenFeatures.Add(feature);
						continue;
					}
				}

				featuresCheckedListBox.Items.Add(new UserFeature((int)item["FeatureId"], (string)item["Name"]), (bool)item["Enabled"]);
			}

			// For a new user, loginId is null and never equals the current id, so the checklist is
			// enabled.
			if (loginId == SessionData.ClientContext.User.Id)
			{
				featuresCheckedListBox.Enabled = false;
			}
			else
			{
				featuresCheckedListBox.Enabled = true;
			}
		}

		/// <summary>
		/// Gets feature permission rule by feature id.
		/// </summary>
		private static Telleza.Common.PermissionRule GetFeaturePermissionRule(int feature)
		{
			// Reflection scans the public int fields of Features and reads their values from a new
			// instance. It returns the Permission of the first field whose value equals the id and
			// carries a PermissionRuleAttribute, and None if no field qualifies.
			Telleza.Common.Features featuresValues = new Telleza.Common.Features();
			Type features = typeof(Telleza.Common.Features);

			foreach (FieldInfo fi in features.GetFields())
			{
				if (fi.FieldType != typeof(System.Int32))
				{
					continue;
				}

				int value = Convert.ToInt32(fi.GetValue(featuresValues));

				if (value != feature)
				{
					continue;
				}

				object[] attributes = fi.GetCustomAttributes(false);

				foreach (object o in attributes)
				{
					Telleza.Common.PermissionRuleAttribute pra = o as Telleza.Common.PermissionRuleAttribute;

					if (pra != null)
					{
						return pra.Permission;
					}
				}
			}

			return Telleza.Common.PermissionRule.None;
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEditUser));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tbUser = new System.Windows.Forms.TextBox();
			this.tbComment = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.tbRetypePassword = new System.Windows.Forms.TextBox();
			this.btSave = new DevExpress.XtraEditors.SimpleButton();
			this.btCancel = new DevExpress.XtraEditors.SimpleButton();
			this.label5 = new System.Windows.Forms.Label();
			this.rolesComboBox = new System.Windows.Forms.ComboBox();
			this.featuresCheckedListBox = new System.Windows.Forms.CheckedListBox();
			this.label6 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//
			// label3
			//
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			//
			// label4
			//
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			//
			// tbUser
			//
			resources.ApplyResources(this.tbUser, "tbUser");
			this.tbUser.Name = "tbUser";
			this.tbUser.TextChanged += new System.EventHandler(this.tbUser_TextChanged);
			//
			// tbComment
			//
			resources.ApplyResources(this.tbComment, "tbComment");
			this.tbComment.Name = "tbComment";
			//
			// tbPassword
			//
			resources.ApplyResources(this.tbPassword, "tbPassword");
			this.tbPassword.Name = "tbPassword";
			this.tbPassword.UseSystemPasswordChar = true;
			//
			// tbRetypePassword
			//
			resources.ApplyResources(this.tbRetypePassword, "tbRetypePassword");
			this.tbRetypePassword.Name = "tbRetypePassword";
			this.tbRetypePassword.UseSystemPasswordChar = true;
			//
			// btSave
			//
			resources.ApplyResources(this.btSave, "btSave");
			this.btSave.Name = "btSave";
			this.btSave.Click += new System.EventHandler(this.btSave_Click);
			//
			// btCancel
			//
			resources.ApplyResources(this.btCancel, "btCancel");
			this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btCancel.Name = "btCancel";
			//
			// label5
			//
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			//
			// rolesComboBox
			//
			resources.ApplyResources(this.rolesComboBox, "rolesComboBox");
			this.rolesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.rolesComboBox.FormattingEnabled = true;
			this.rolesComboBox.Name = "rolesComboBox";
			this.rolesComboBox.SelectedIndexChanged += new System.EventHandler(this.rolesComboBox_SelectedIndexChanged);
			//
			// featuresCheckedListBox
			//
			resources.ApplyResources(this.featuresCheckedListBox, "featuresCheckedListBox");
			this.featuresCheckedListBox.CheckOnClick = true;
			this.featuresCheckedListBox.FormattingEnabled = true;
			this.featuresCheckedListBox.Name = "featuresCheckedListBox";
			//
			// label6
			//
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			//
			// FrmEditUser
			//
			this.AcceptButton = this.btSave;
			this.CancelButton = this.btCancel;
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.label6);
			this.Controls.Add(this.featuresCheckedListBox);
			this.Controls.Add(this.rolesComboBox);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.btSave);
			this.Controls.Add(this.tbRetypePassword);
			this.Controls.Add(this.tbPassword);
			this.Controls.Add(this.tbComment);
			this.Controls.Add(this.tbUser);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.LookAndFeel.SkinName = "Blue";
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmEditUser";
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FrmEditUser_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
   }
}
