/*
 * A settable user record implementing IUser. Fields default to id -1, an empty name, role 2 and
 * client AllClients (-1), and IsAdmin passes Role to UserRoles.IsSystemAdmin.
 */
namespace Telleza.Common
{
	public class User : IUser
	{
		/// <summary>
		/// The roles as UserRights names them: admin is the system admin, reseller the power user,
		/// read-only the disabled user and limited user the web user.
		/// </summary>
		public const int ROLE_ADMIN = UserRoles.SystemAdmin;
		public const int ROLE_RESELLER = UserRoles.PowerUser;
		public const int ROLE_READONLY = UserRoles.DisabledUser;
		public const int ROLE_LIMITED_USER = UserRoles.WebUser;

		/// <summary>
		/// Keeps the field defaults; ClientCode, ClientName and MasterGroupId stay null.
		/// </summary>
		public User() { }

		public User(int id, string name, int role, int client) 
        {
			this._id = id;
			this._name = name;
			this._role = role;
			this._client = client;
		}

		/// <summary>
		/// Chains to the four-argument constructor, assigns the same four fields again, then sets
		/// the master group.
		/// </summary>
		public User(int id, string name, int role, int client, int? masterGroupId)
			: this(id, name, role, client)
		{
			this._id = id;
			this._name = name;
			this._role = role;
			this._client = client;
			this._masterGroupId = masterGroupId;
		}

		public bool IsAdmin()
		{
			return UserRoles.IsSystemAdmin(this.Role);
		}

        private int _id = -1;
		public virtual int Id
		{
            get { return _id; }
            set { _id = value; }
		}

		private string _name = string.Empty;
		public virtual string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		private int _role = 2;
		public virtual int Role
		{
			get { return _role; }
			set { _role = value; }
		}

		/// <summary>
		/// A user built without client data therefore reports client -1, the AllClients value.
		/// </summary>
		private int _client = (int)ClientIdInterpretation.AllClients;
		public virtual int Client
		{
			get { return _client; }
			set { _client = value; }
		}

		private string _clientCode;
		public virtual string ClientCode
		{
			get { return _clientCode; }
			set { _clientCode = value; }
		}

		private string _clientName;
		public virtual string ClientName
		{
			get { return _clientName; }
			set { _clientName = value; }
		}

		private int? _masterGroupId;
		public virtual int? MasterGroupId
		{
			get { return _masterGroupId; }
			set { _masterGroupId = value; }
		}
	}
}
